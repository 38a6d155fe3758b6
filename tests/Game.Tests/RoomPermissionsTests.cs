/*
 * Tests the room permission cache. Answers come first from defaults and then, once the local
 * player is host, from the options written on that participant. A bit in PermissionMask switches
 * the matching permission off. Writes through the cache reach other participants, and Reset clears
 * a finished vote-kick. Other tests cover mapping records to access groups and formatting catalog
 * values. RoomManager, VoteKickSession and PermissionMask are shared singletons or statics, so
 * Dispose resets them after every test.
 */
using System;
using System.Collections.Generic;
using BelriTro.PrefParsers;
using RecNet;
using RecNet.Permissions;
using Unity.Entities;
using Xunit;
using static AccessGroupRegistry;

public class RoomPermissionsTests : IDisposable
{
	/// <summary>
	/// Low bits 5 combined with the host flag. GetAccessGroup reads back only the flag bits, as the
	/// access-group test shows.
	/// </summary>
	private static readonly Record Host = new Record(5 | (int)AccessGroup.AG_HOST);

	private readonly PermissionCache cache = new PermissionCache();

	/// <summary>
	/// xUnit builds a new instance per test and disposes it afterwards, so this keeps state in the
	/// singletons from leaking into the next test.
	/// </summary>
	public void Dispose()
	{
		PermissionMask.Value = 0;
		RoomManager.Instance.Dispose();
		VoteKickSession.Instance.Clear();
	}

	/// <summary>
	/// Setting LocalRecord to the host record is what makes the cache read the host's own room
	/// options.
	/// </summary>
	private static RoomParticipant JoinAsHost()
	{
		var local = new RoomParticipant(new Entity { Index = 1 }, "me", Host);
		RoomManager.Instance.Join(local);
		RoomManager.Instance.LocalRecord = Host;
		return local;
	}

	[Fact]
	public void DefaultsAnswerFirstThenTheHostsRoomOptionsAndTheMaskGatesHighIdsToo()
	{
		VoteKickSession.Instance.IsPending = true;
		// With no one joined, the defaults decide: INVALID and CAN_TALK are false and
		// CAN_USE_MAKER_PEN is true.
		Assert.False(cache.HasPermission(RoomPermission.INVALID));
		Assert.True(cache.HasPermission(RoomPermission.CAN_USE_MAKER_PEN));
		Assert.False(cache.HasPermission(RoomPermission.CAN_TALK));

		RoomParticipant local = JoinAsHost();
		// The last argument is the value later read back, as the asserts below show: CAN_TALK
		// becomes true and CAN_INVITE false.
		local.WriteOption(RoomPermission.CAN_TALK, false, true);
		local.WriteOption(RoomPermission.CAN_INVITE, false, false);
		local.WriteOption(RoomPermission.CAN_START_GAMES, false, true);

		Assert.True(cache.HasPermission(RoomPermission.CAN_TALK));
		Assert.False(cache.HasPermission(RoomPermission.CAN_INVITE));
		Assert.Equal((true, (object)true), cache.ResolveBoxedPermission(RoomPermission.CAN_TALK));
		Assert.True(cache.HasPermission(RoomPermission.CAN_START_GAMES));
		// Setting the bit at CAN_START_GAMES's index turns that permission off although its option
		// is true. CAN_TALK's bit is clear, so it stays true.
		PermissionMask.Value = 1 << (int)RoomPermission.CAN_START_GAMES;
		Assert.False(cache.HasPermission(RoomPermission.CAN_START_GAMES));
		Assert.True(cache.HasPermission(RoomPermission.CAN_TALK));
	}

	[Fact]
	public void APermissionSetThroughTheCacheIsReadBackAndSentToTheOtherPlayers()
	{
		RoomParticipant local = JoinAsHost();
		var guest = new RoomParticipant(new Entity { Index = 2 }, "guest", new Record(6));
		RoomManager.Instance.Join(guest);
		// An ongoing vote against entity 9 is set before the kick mode is changed.
		VoteKickSession.Instance.Current = (new Entity { Index = 9 }, RoomPermission.VOTE_KICK_PERMISSION);

		Assert.True(cache.CreatePermission(RoomPermission.CAN_TALK, true, true));
		Assert.True(cache.SetPermission(RoomPermission.VOTE_KICK_PERMISSION, false, KickMode.Instant));
		// CreatePermission refuses CAN_USE_MAKER_PEN while accepting CAN_TALK.
		Assert.False(cache.CreatePermission(RoomPermission.CAN_USE_MAKER_PEN, false, true));

		Assert.Equal((true, true), cache.ResolveBoxedPermission<bool>(RoomPermission.CAN_TALK));
		// The guest sees the new CanTalk value, but only the local participant's VoteKickMode
		// changes and the guest keeps Vote.
		Assert.True(guest.CanTalk);
		Assert.Equal(KickMode.Instant, local.VoteKickMode);
		Assert.Equal(KickMode.Vote, guest.VoteKickMode);

		// A string is refused for a bool permission, and the stored true is kept.
		Assert.False(cache.SetPermission(RoomPermission.CAN_TALK, true, "yes"));
		Assert.Equal((true, true), cache.ResolveBoxedPermission<bool>(RoomPermission.CAN_TALK));

		Assert.True(cache.SetPermission(RoomPermission.CAN_TALK, true, false));
		Assert.True(cache.SetPermission(RoomPermission.VOTE_KICK_PERMISSION, false, KickMode.Off));
		// A participant joining after the changes does not undo them for the existing ones.
		RoomManager.Instance.Join(new RoomParticipant(new Entity { Index = 3 }, "late", new Record(7)));
		Assert.False(cache.HasPermission(RoomPermission.CAN_TALK));
		Assert.False(guest.CanTalk);
		Assert.Equal(KickMode.Off, local.VoteKickMode);
	}

	[Fact]
	public void ResetLeavesAnActiveVoteAndClearsAFinishedOneOnceNoPlayersRemain()
	{
		VoteKickSession session = VoteKickSession.Instance;
		session.Current = (new Entity { Index = 3 }, RoomPermission.VOTE_KICK_PERMISSION);
		session.Voters.Add(new Entity { Index = 4 });
		session.Status = SessionStatus.Voting;

		// Reset leaves the voter in place while the status is Voting. After Finished, it empties
		// the voters, clears the target and sets the status to None.
		cache.Reset();
		Assert.Single(session.Voters);

		session.Status = SessionStatus.Finished;
		cache.Reset();
		Assert.Empty(session.Voters);
		Assert.Null(session.Current.Target);
		Assert.Equal(SessionStatus.None, session.Status);
	}

	[Fact]
	public void AccessGroupsMapARecordToItsGroupsAndGuid()
	{
		// Record 42 carrying both host and moderator flags. A record with no flag bits maps to
		// AG_EVERYONE.
		var moderatingHost = new Record(42 | (int)AccessGroup.AG_HOST | (int)AccessGroup.AG_MODERATOR);

		Assert.Equal(AccessGroup.AG_HOST | AccessGroup.AG_MODERATOR, GetAccessGroup(moderatingHost));
		Assert.Equal(AccessGroup.AG_EVERYONE, GetAccessGroup(new Record(42)));
		Assert.Equal(ToHandle(AccessGroup.AG_HOST), GetHandle(GetGuid(Host)));
		Assert.Equal(PrimaryGuid, GetGuid(moderatingHost));
	}

	[Fact]
	public void AKickModeKeyAndARoleListFormatAndParseBackAndAnExcludedPermissionHasNoMember()
	{
		// A catalog built with mask 0 excludes nothing. Setting the bit at CAN_TALK's index makes
		// LookupValue return null for that permission.
		SerializableMember member = new ItemCatalog(0).LookupValue(RoomPermission.VOTE_KICK_PERMISSION);

		string key = member.Format(KickMode.Instant);
		Assert.True(member.TryParse(key, out object mode));
		Assert.Equal(KickMode.Instant, mode);
		Assert.Null(new ItemCatalog(1L << (int)RoomPermission.CAN_TALK).LookupValue(RoomPermission.CAN_TALK));

		// Role lists format as comma-joined names and parse back into the same list.
		SerializableMember roles = new ItemCatalog(0).LookupValue(RoomPermission.AUTO_ASSIGNED_GAME_ROLES);
		Assert.Equal("red,blue", roles.Format(new List<string> { "red", "blue" }));
		Assert.True(roles.TryParse("red,blue", out object parsed));
		Assert.Equal(new List<string> { "red", "blue" }, parsed);
	}
}
