using System;
using System.Collections.Generic;

/// <summary>
/// A keyword index over a list of items; an item can have several keywords.
/// </summary>
public class SearchFilter
{
	private readonly List<string> keywords = new List<string>();

	private readonly List<int> itemIndices = new List<int>();

	public void Add(int itemIndex, string keyword)
	{
		if (keyword != null)
		{
			keywords.Add(keyword);
			itemIndices.Add(itemIndex);
		}
	}

	/// <summary>
	/// The keywords that hold every term (case-insensitive); no terms match every keyword.
	/// </summary>
	public IReadOnlyList<SearchMatch> Find(IReadOnlyCollection<string> terms)
	{
		var matches = new List<SearchMatch>();
		for (int i = 0; i < keywords.Count; i++)
		{
			bool all = true;
			foreach (string term in terms)
			{
				if (keywords[i].IndexOf(term, StringComparison.OrdinalIgnoreCase) < 0)
				{
					all = false;
					break;
				}
			}
			if (all)
			{
				matches.Add(new SearchMatch(itemIndices[i]));
			}
		}
		return matches;
	}
}
