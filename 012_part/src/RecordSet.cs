using System.Collections.Generic;

/// <summary>
/// Base of the challenge records (ChallengeList, StatTracker): game events come in through
/// HandleEvent, and the state goes out and back in as a dictionary.
/// </summary>
public abstract class RecordSet : IDictionarySerializable
{
	public abstract ChallengeRules DefaultStyle { get; }

	public abstract DataSource Metadata { get; }

	protected abstract void OnCleared();

	/// <summary>
	/// Takes one game event; true when it counted toward this record.
	/// </summary>
	protected abstract bool ValidateRequest(GameEvent gameEvent);

	public abstract void Reset();

	public abstract Dictionary<string, object> ToDictionary();

	protected abstract void LoadState(Dictionary<string, object> data);

	/// <summary>
	/// Passes a game event to the record; true when it counted.
	/// </summary>
	public bool HandleEvent(GameEvent gameEvent)
	{
		return ValidateRequest(gameEvent);
	}

	/// <summary>
	/// Empties the record.
	/// </summary>
	public void Clear()
	{
		OnCleared();
	}

	public void FromDictionary(Dictionary<string, object> data)
	{
		LoadState(data);
	}
}
