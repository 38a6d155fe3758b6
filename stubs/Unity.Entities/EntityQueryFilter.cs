// Stand-in for Unity.Entities.EntityQueryFilter: the change version a query's system last saw and
// the shared-component values (up to two) its chunks must hold.
namespace Unity.Entities
{
	internal unsafe struct EntityQueryFilter
	{
		public uint RequiredChangeVersion;
		public int SharedCount;
		public fixed int SharedTypeIndex[2];
		public fixed int SharedValue[2];

		public bool RequiresMatchesFilter => SharedCount > 0;

		/// <summary>True if the archetype holds every shared-component type the filter names.</summary>
		public bool MatchesFilter(Archetype* archetype)
		{
			for (int i = 0; i < SharedCount; i++)
			{
				if (archetype->IndexOf(SharedTypeIndex[i]) < 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>True if the chunk holds the shared-component values the filter names.</summary>
		public bool MatchesChunk(Chunk* chunk)
		{
			for (int i = 0; i < SharedCount; i++)
			{
				int column = chunk->Archetype->IndexOf(SharedTypeIndex[i]);
				if (column < 0 || chunk->SharedComponentValueArray[column] != SharedValue[i])
				{
					return false;
				}
			}
			return true;
		}
	}
}
