/*
 * Checks room-synced values through RoomSyncContext across LoadBalancingClients that join one
 * named room. A Binding written through one context is read through the other context's Binding of
 * the same key. A MASTER key refuses a write from the non-master. A value set by a client that has
 * not yet joined reaches the room once it joins. A PairSlot is sent only when TryCommit runs, and
 * a disconnected SyncedBehaviour list catches up on ConnectAll.
 */
using System.Collections.Generic;
using Photon.Realtime;
using Xunit;

public class SyncedValueTests
{
	[Fact]
	public void AValueAssignedOnOneContextReachesItsSubscriberAndAMasterOnlyValueRefusesANonMaster()
	{
		LoadBalancingClient master = InRoom("sync-values");
		LoadBalancingClient guest = InRoom("sync-values");
		using var onMaster = new RoomSyncContext(master);
		using var onGuest = new RoomSyncContext(guest);
		int changes = 0;
		// The callback counts changes seen on the guest; the final count of 1 means binding with 0
		// did not count and the master's 5 did.
		Binding<int> scoreOnGuest = new SyncDescriptor(null, "score", AccessMode.ANYONE, () => changes++, onGuest).ToBinding(0);
		Binding<int> scoreOnMaster = new SyncDescriptor(null, "score", AccessMode.ANYONE, null, onMaster).ToBinding(0);
		Binding<string> phaseOnGuest = SyncDescriptor.Create(null, "phase", AccessMode.MASTER, null, onGuest).ToBinding("lobby");
		Binding<string> phaseOnMaster = SyncDescriptor.Create(null, "phase", AccessMode.MASTER, null, onMaster).ToBinding("lobby");

		scoreOnMaster.Value = 5;
		// The guest is not the master, so this write to a MASTER key is expected to be dropped:
		// the master still reads lobby afterwards.
		phaseOnGuest.Value = "race";
		string phaseAfterGuest = phaseOnMaster.Value;
		phaseOnMaster.Value = "race";

		Assert.Equal(5, scoreOnGuest.Value);
		Assert.Equal(1, changes);
		Assert.True(phaseOnGuest.IsReadOnly);
		Assert.Equal("lobby", phaseAfterGuest);
		Assert.Equal("race", phaseOnGuest.Value);
		master.Disconnect();
		guest.Disconnect();
	}

	[Fact]
	public void AValueSetBeforeTheHostJoinsReachesTheRoomWhenItJoins()
	{
		LoadBalancingClient guest = InRoom("sync-offline");
		var host = new LoadBalancingClient();
		// The host connects but does not join, so its write below is made outside the room.
		host.ConnectUsingSettings(new NetworkConnector().GetAppSettings(null));
		using var onHost = new RoomSyncContext(host);
		using var onGuest = new RoomSyncContext(guest);
		Binding<int> levelOnHost = new SyncDescriptor(null, "level", AccessMode.ANYONE, null, onHost).ToBinding(0);
		Binding<int> levelOnGuest = new SyncDescriptor(null, "level", AccessMode.ANYONE, null, onGuest).ToBinding(0);

		levelOnHost.Value = 77;
		int beforeJoin = levelOnGuest.Value;
		host.OpJoinOrCreateRoom(new EnterRoomParams { RoomName = "sync-offline" });

		Assert.Equal(0, beforeJoin);
		Assert.Equal(77, levelOnGuest.Value);
		host.Disconnect();
		guest.Disconnect();
	}

	[Fact]
	public void ASlotIsSentOnlyOnCommitAndADisconnectedListCatchesUpWhenConnected()
	{
		LoadBalancingClient master = InRoom("sync-slots");
		LoadBalancingClient guest = InRoom("sync-slots");
		using var onMaster = new RoomSyncContext(master);
		using var onGuest = new RoomSyncContext(guest);
		var descriptor = new SyncDescriptor(null, "spawn", AccessMode.ANYONE, null, onMaster);
		// Both copies keep the key spawn; the slot stays on the master's context while the
		// binding's Scope moves it to the guest's.
		PairSlot<int, int> slot = new SyncDescriptor(descriptor).ToSlot(0, 0);
		Binding2<int, int> seen = new SyncDescriptor(descriptor) { Scope = onGuest }.ToBinding(0, 0);
		var behaviours = new List<SyncedBehaviour> { seen };

		slot.Value = (1, 2);
		(int, int) beforeCommit = seen.Value;
		bool committed = slot.TryCommit();
		(int, int) afterCommit = seen.Value;
		behaviours.DisconnectAll();
		slot.Value = (3, 4);
		slot.TryCommit();
		(int, int) whileDisconnected = seen.Value;
		behaviours.ConnectAll();

		Assert.Equal((0, 0), beforeCommit);
		Assert.True(committed);
		Assert.Equal((1, 2), afterCommit);
		Assert.Equal((1, 2), whileDisconnected);
		Assert.Equal((3, 4), seen.Value);
		master.Disconnect();
		guest.Disconnect();
	}

	private static LoadBalancingClient InRoom(string room)
	{
		var client = new LoadBalancingClient();
		client.ConnectUsingSettings(new NetworkConnector().GetAppSettings(null));
		client.OpJoinOrCreateRoom(new EnterRoomParams { RoomName = room });
		return client;
	}
}
