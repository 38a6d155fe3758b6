// Stand-in for Unity.Entities.SceneTag: the shared component naming the scene an entity was loaded with.
using System;

namespace Unity.Entities
{
	public struct SceneTag : ISharedComponentData, IEquatable<SceneTag>
	{
		public Entity SceneEntity;

		public bool Equals(SceneTag other) => SceneEntity == other.SceneEntity;

		public override bool Equals(object obj) => obj is SceneTag other && Equals(other);

		public override int GetHashCode() => SceneEntity.GetHashCode();
	}
}
