/*
 * Exposes Count indexed data sources with matching Hash128 keys, plus one transform source and one
 * material source per provider.
 */
using UnityEngine;
using UnityEngine.Jobs;

public interface IBatchProvider
{
	// Properties
	int Count { get; }

	// Methods
	IDataSource GetDataSource(int index);

	Hash128 GetKey(int index);

	ClusterVolume GetTransformSource();

	ClusterStyleKey GetMaterialSource();
}
