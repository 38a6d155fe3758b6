using System.Collections.Generic;

/// <summary>
/// The log channels of named tags: one channel a tag, made on first use. A tag naming a log
/// category gets that category's channel; the others (the object model's systems) ObjectModel's.
/// </summary>
public static class LogManager
{
	private static readonly Dictionary<string, LogChannel> tags = new Dictionary<string, LogChannel>();

	public static LogChannel GetOrAddTag(string tag)
	{
		lock (tags)
		{
			if (!tags.TryGetValue(tag, out LogChannel channel))
			{
				channel = LogChannel.FromSource(System.Enum.TryParse(tag, out LogCategory category) ? category : LogCategory.ObjectModel);
				tags.Add(tag, channel);
			}
			return channel;
		}
	}
}
