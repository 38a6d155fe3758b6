/*
 * Exercises the room-migration path and the types around it. A DataEnvelope becomes a RoomContext,
 * and TryLoadSnapshot remaps the view ids of active entries in place, records old-to-new pairs in
 * MergedView and prunes ids the IRoomDataProvider does not list. It reports a migrator's exception
 * as an error string instead of throwing. Further tests cover IdentifierMap fallback,
 * HandlerRegistry remapping an item's payloads, PoseTransform agreeing with Unity matrix products,
 * and session validity.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf;
using UnityEngine;
using Xunit;

public class RoomMigrationTests
{
	/// <summary>
	/// Throws from InitializeNewGraph so the second half of the migration test can check that
	/// TryLoadSnapshot returns false and surfaces the exception message as its error.
	/// </summary>
	private sealed class FailingMigrator : IGraphMigrator
	{
		public void InitializeNewGraph(GraphSettings settings, out Dictionary<int, int> idToIndexMappings) => throw new InvalidOperationException("graph too old");

		public void RunPreInitializationMigration(IClientIdentity client, MigrationOptions options)
		{
		}
	}

	/// <summary>
	/// Supplies the valid key, currency and consumable ids. "stale" appears in none of them, so the
	/// test expects it to be removed from an entry's Currencies.
	/// </summary>
	private sealed class Bag : IRoomDataProvider
	{
		public IEnumerable<ByteString> GetValidRoomKeyReplicationIds() => new[] { ByteString.CopyFromUtf8("key") };

		public IEnumerable<ByteString> GetValidRoomCurrencies() => new[] { ByteString.CopyFromUtf8("gold") };

		public IEnumerable<ByteString> GetValidRoomConsumables() => new[] { ByteString.CopyFromUtf8("potion") };
	}

	[Fact]
	public void AMigrationMapsOldViewIdsToNewOnesAndPointsTheItemsAtThem()
	{
		// first.Request targets b, the old view id of second, so the test can check that
		// cross-references follow the remap rather than keeping the old id.
		Guid a = Guid.NewGuid(), b = Guid.NewGuid(), c = Guid.NewGuid();
		var first = new EntryItem { ViewId = a, IsActive = true, Request = new RequestPayload { TargetId = b } };
		foreach (string id in new[] { "potion", "gold", "key", "stale" })
		{
			first.Currencies.Add(ByteString.CopyFromUtf8(id));
		}
		var second = new EntryItem { ViewId = b, IsActive = true };
		// IsActive is left at its default, and this entry is expected to keep its id c and stay
		// out of MergedView.
		var inactive = new EntryItem { ViewId = c };
		// This payload's ViewId is asserted to still be a afterwards, so loading leaves wrapped
		// payloads untouched while the entries themselves change.
		var payloads = new[] { new Wrapper<Payload> { Id = a, Value = new Payload { ViewId = a } } };
		var envelope = new DataEnvelope(new Header(), new[] { first, second, inactive }, new EntryItem[0], payloads, ByteString.Empty);
		RoomContext context = RoomMigrationHelper.CreateContext(envelope);

		Assert.True(RoomMigrationHelper.TryLoadSnapshot(context, new EntityState { Bag = new Bag() }, out PersistenceSnapshot snapshot, out string error));

		Assert.Null(error);
		// MergedView is keyed by old id and holds the new id, with exactly one pair per active
		// entry, two here.
		Assert.Equal(2, snapshot.MergedView.Count);
		Assert.Equal(first.ViewId, snapshot.MergedView[a]);
		Assert.Equal(second.ViewId, snapshot.MergedView[b]);
		Assert.NotEqual(a, first.ViewId);
		Assert.Equal(c, inactive.ViewId);
		// The request that pointed at b now points at second's new id.
		Assert.Equal(second.ViewId, first.Request.TargetId);
		Assert.Equal(first.ViewId, first.View.ViewId);
		Assert.Equal(a, payloads[0].Value.ViewId);
		// Valid ids survive in their original order (potion, gold, key), whichever provider list
		// they come from.
		Assert.Equal(new[] { "potion", "gold", "key" }, first.Currencies.ConvertAll(id => id.ToStringUtf8()));

		var failing = new EntityState { Attributes = new FailingMigrator() };
		// A fresh context is built from the same envelope, with Attributes set to the failing
		// migrator.
		Assert.False(RoomMigrationHelper.TryLoadSnapshot(RoomMigrationHelper.CreateContext(envelope), failing, out snapshot, out error));
		Assert.Equal("graph too old", error);
	}

	[Fact]
	public void AnIdentifierMapResolvesMappedIdsAndFallsBackAsAsked()
	{
		Guid a = Guid.NewGuid(), b = Guid.NewGuid(), other = Guid.NewGuid();
		IdentifierMap map = IdentifierMap.FromPairs(new Dictionary<Guid, Guid> { { a, b } });

		// With false, an unmapped id comes back unchanged. With true, an unmapped id yields some
		// other id. TryResolveId reports a miss as false plus Guid.Empty.
		Assert.Equal(b, map.ResolveId(a, false));
		Assert.Equal(other, map.ResolveId(other, false));
		Assert.NotEqual(other, map.ResolveId(other, true));
		Assert.False(map.TryResolveId(other, out Guid none));
		Assert.Equal(Guid.Empty, none);
	}

	[Fact]
	public void TheHandlersRegisteredForAnItemRemapItsPayloadsAndSeedIt()
	{
		Guid old = Guid.NewGuid(), fresh = Guid.NewGuid(), kept = Guid.NewGuid();
		var item = new EntryItem
		{
			Request = new RequestPayload { TargetId = old },
			Response = new ResponsePayload { SourceId = kept },
			Status = new StatusPayload { ViewId = old }
		};

		// Ids present in the mapping are rewritten on the request and status payloads, while the
		// response's SourceId has no mapping entry and is kept. Attaching also leaves a non-zero
		// Seed on the item.
		HandlerRegistry.Attach(item, new Dictionary<Guid, Guid> { { old, fresh } });

		Assert.Equal(fresh, item.Request.TargetId);
		Assert.Equal(kept, item.Response.SourceId);
		Assert.Equal(fresh, item.Status.ViewId);
		Assert.NotEqual(0, item.Seed);
	}

	[Fact]
	public void APoseFromATrsMatrixGivesThatMatrixBackAndCombinesAsMatricesMultiply()
	{
		// A unit-length rotation with uniform scale, since a PoseTransform carries one float scale
		// and so can only represent uniform scaling.
		var rotation = new Quaternion(0.1825742f, 0.3651484f, 0.5477226f, 0.7302967f);
		Matrix4x4 trs = Matrix4x4.TRS(new Vector3(1f, 2f, 3f), rotation, new Vector3(2f, 2f, 2f));
		var other = new PoseTransform(new Vector3(-4f, 0.5f, 2f), new Quaternion(0f, 0.7071068f, 0f, 0.7071068f), 0.5f);

		// Round trip: matrix to pose back to the same matrix. Combine(a, b) matches a.Matrix *
		// b.Matrix, ApplyMatrix(m) matches m * Matrix, and ToFrame().ToPose() preserves the pose.
		AssertClose(trs, PoseTransform.FromMatrix(trs).Matrix);
		AssertClose(trs * other.Matrix, PoseTransform.Combine(PoseTransform.FromMatrix(trs), other).Matrix);
		AssertClose(trs * other.Matrix, other.ApplyMatrix(trs).Matrix);
		AssertClose(other.Matrix, other.ToFrame().ToPose().Matrix);
	}

	/// <summary>
	/// Compares all 16 entries to four decimal places, because extracting rotation and scale from a
	/// matrix is not exact in floats.
	/// </summary>
	private static void AssertClose(Matrix4x4 expected, Matrix4x4 actual)
	{
		for (int i = 0; i < 16; i++)
		{
			Assert.Equal(expected[i], actual[i], 4);
		}
	}

	/// <summary>
	/// Empty identity, only so the session has a Client.
	/// </summary>
	private sealed class Client : IClientIdentity
	{
	}

	[Fact]
	public void ASessionIsValidOnlyWhenReadyAndEveryCachedViewWasRemapped()
	{
		Guid old = Guid.NewGuid(), fresh = Guid.NewGuid();
		var session = new SessionSnapshot
		{
			Client = new Client(),
			IsReady = true,
			Mapping = new Dictionary<Guid, Guid> { { old, fresh } },
			ViewCache = new ViewCache { Views = { new Payload { ViewId = fresh } } }
		};
		// Valid while ready and every cached view carries a new id. Adding a view that still has
		// the old id makes the session invalid.
		Assert.True(SessionValidator.IsSessionValid(session));
		session.ViewCache.Views.Add(new Payload { ViewId = old });
		Assert.False(SessionValidator.IsSessionValid(session));

		// ResolveId maps an aliased old id to its new one and returns an id that is already new
		// unchanged.
		var state = new SessionState { Aliases = session.Mapping };
		Assert.Equal(fresh, state.ResolveId(old));
		Assert.Equal(fresh, state.ResolveId(fresh));
		// IsActive alone is not enough to count as alive. A Meta header must be present too.
		Assert.False(new EntityState { IsActive = true }.IsAlive);
		Assert.True(new EntityState { IsActive = true, Meta = new Header() }.IsAlive);
	}
}
