/*
 * Tests GlobalPool.Shared: an instance acquired for an original is a clone, active and parented
 * under the pool, and once deactivated and released it is the next one handed out for that
 * original. A second test fills the pool through ObjectPoolPreFill from a prefab provider and then
 * acquires by a child tagged PrefillInstance.
 */
using System.Collections.Generic;
using System.Text;
using BelriTro.Core.Pools;
using UnityEngine;
using Xunit;

public class PoolTests
{
	/// <summary>
	/// Hands ObjectPoolPreFill its prefab through IPrefabProvider.
	/// </summary>
	public class Provider : MonoBehaviour, ObjectPoolPreFill.IPrefabProvider
	{
		public GameObject prefab;

		public GameObject Prefab => prefab;
	}

	public class Trail : MonoBehaviour
	{
		public List<Transform> points;
	}

	[Fact]
	public void ReleasedInstanceIsTheNextAcquired()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		Transform original = new GameObject("Bullet").transform;
		var trail = original.gameObject.AddComponent<Trail>();
		trail.points = new List<Transform> { original };

		Transform taken = GlobalPool.Shared.Acquire(original);
		// The clone's Trail points at the clone, not the original, so references inside the copied
		// hierarchy are remapped, while the original's list still holds the original.
		Assert.Same(taken, taken.GetComponent<Trail>().points[0]);
		Assert.Same(original, trail.points[0]);
		Assert.True(taken.gameObject.activeSelf);
		Assert.Same(GlobalPool.Shared.transform, taken.parent);
		// The instance is deactivated before Release, which returns true; Acquire then hands back
		// the same instance and reactivates it.
		taken.gameObject.SetActive(false);
		Assert.True(GlobalPool.Shared.Release(taken));
		Assert.Same(taken, GlobalPool.Shared.Acquire(original));
		Assert.True(taken.gameObject.activeSelf);
	}

	[Fact]
	public void PrefilledInstanceGoesBackToItsPool()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var coin = new GameObject("Coin");
		var mesh = new GameObject("Mesh") { tag = "PrefillInstance" };
		mesh.transform.SetParent(coin.transform);
		var provider = new GameObject("Provider").AddComponent<Provider>();
		provider.prefab = coin;
		var prefill = new GameObject("Prefill").AddComponent<ObjectPoolPreFill>();
		prefill.PrefillData = new List<ObjectPoolPreFill.PrefillDataEntry> { new ObjectPoolPreFill.PrefillDataEntry { prefab = provider, numInstances = 1 } };
		// One tick lets the prefill component run, creating one instance of the provider's prefab
		// before anything is acquired.
		EngineHost.Tick();

		Transform taken = GlobalPool.Shared.Acquire(mesh.transform);
		Assert.Same(GlobalPool.Shared.transform, taken.parent);
		taken.gameObject.SetActive(false);
		Assert.True(GlobalPool.Shared.Release(taken));
		Assert.Same(taken, GlobalPool.Shared.Acquire(mesh.transform));
	}

	[Fact]
	public void JoinBytesAsStringIsHmacSha256Hex()
	{
		// Same inputs and expected hex as the digest test in PhysicsTests, but here the key comes
		// first and the data second.
		string hex = ByteStringConverter.JoinBytesAsString(Encoding.ASCII.GetBytes("Jefe"), Encoding.ASCII.GetBytes("what do ya want for nothing?"));

		Assert.Equal("5bdcc146bf60754e6a042426089575c75a003f089d2739839dec58b964ec3843", hex);
	}
}
