/*
 * Checks challenge lists and stat trackers fed with a minimal GameEvent whose type and source are
 * set directly and whose values sit in a dictionary. A ChallengeList counts only events whose type
 * is in ChallengeIds, stops at requiredCount, and restores its count from its dictionary form. A
 * StatTracker counts either every matching event or each distinct attacker.
 */
using System.Collections.Generic;
using Xunit;

public class ChallengesTests
{
	private sealed class Event : GameEvent
	{
		public ConnectionHandle EventType { get; set; }

		public ConnectionInfo Source { get; set; }

		public Dictionary<string, object> Values = new Dictionary<string, object>();

		public object GetValue(string key) => Values.TryGetValue(key, out object value) ? value : null;

		public Dictionary<string, object> ToDictionary() => Values;

		public void FromDictionary(Dictionary<string, object> data) => Values = data;
	}

	[Fact]
	public void MatchingEventsBringAChallengeToItsRequiredCountAndItsStateRoundTrips()
	{
		var list = new ChallengeList { requiredCount = 3 };
		list.ChallengeIds.Add((int)ConnectionHandle.Score);

		// A non-matching type returns false; each matching one returns true and adds one until the
		// count reaches 3, after which the list refuses more.
		Assert.False(list.HandleEvent(new Event { EventType = ConnectionHandle.GameEnd }));
		for (int i = 1; i <= 3; i++)
		{
			Assert.True(list.HandleEvent(new Event { EventType = ConnectionHandle.Score }));
			Assert.Equal(i, list.CurrentCount);
		}
		Assert.False(list.HandleEvent(new Event { EventType = ConnectionHandle.Score }));

		var restored = new ChallengeList();
		restored.ChallengeIds.Add((int)ConnectionHandle.Score);
		// The restored list takes its count and maximum from the dictionary alone, so it refuses
		// at once, and Reset lets it count again.
		restored.FromDictionary(list.ToDictionary());
		Assert.Equal(3, restored.CurrentCount);
		Assert.Equal(3, restored.MaxCount);
		Assert.False(restored.HandleEvent(new Event { EventType = ConnectionHandle.Score }));
		restored.Reset();
		Assert.True(restored.HandleEvent(new Event { EventType = ConnectionHandle.Score }));
	}

	[Fact]
	public void AStatCountsEventsOrDistinctAttackersByItsKind()
	{
		var unique = new StatTracker { StatType = StatTracker.StatKind.UniqueAttackerCount };
		var count = new StatTracker { StatType = StatTracker.StatKind.Count };
		unique.TrackedIds.Add((int)ConnectionHandle.ElminatedOtherPlayer);
		count.TrackedIds.Add((int)ConnectionHandle.ElminatedOtherPlayer);
		foreach (long attacker in new long[] { 1, 1, 2 })
		{
			var hit = new Event { EventType = ConnectionHandle.ElminatedOtherPlayer, Source = new ConnectionInfo(attacker) };
			foreach (StatTracker tracker in new[] { unique, count })
			{
				Assert.True(tracker.HandleEvent(hit));
			}
		}
		Assert.False(count.HandleEvent(new Event { EventType = ConnectionHandle.Score }));

		// From attackers 1, 1 and 2 the unique kind counts 2 and the plain kind 3; the unique
		// tracker's first entry has amount 2 as a float, matching the two hits by attacker 1.
		Assert.Equal(2, unique.ToDictionary()["value"]);
		Assert.Equal(3, count.ToDictionary()["value"]);
		var entries = (List<object>)unique.ToDictionary()["entries"];
		Assert.Equal(2f, ((Dictionary<string, object>)entries[0])["amount"]);
	}
}
