// Stand-in for Unity.Entities.LookupCache: the stand-in's lookups need no cache; callers pass one.
namespace Unity.Entities
{
	internal struct LookupCache
	{
	}
}
