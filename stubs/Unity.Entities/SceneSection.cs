// Stand-in for Unity.Entities.SceneSection: the shared component naming the section of a scene an
// entity was loaded with (by section number only).
using System;

namespace Unity.Entities
{
	public struct SceneSection : ISharedComponentData, IEquatable<SceneSection>
	{
		public int Section;

		public bool Equals(SceneSection other) => Section == other.Section;

		public override bool Equals(object obj) => obj is SceneSection other && Equals(other);

		public override int GetHashCode() => Section;
	}
}
