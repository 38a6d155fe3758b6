/*
 * Keeps a growable set of non-negative ints as bits in a list of 64-bit words, where index i lives
 * in word i >> 6 at bit i & 63. SetBit adds zero words as needed and keeps Capacity (words times
 * 64) and Length (one past the highest index ever set). ResetBit and ResetAll clear bits but never
 * lower Capacity or Length; only Compact trims trailing zero words and recomputes both. IsSet
 * treats negative or out-of-range indexes as unset, and enumeration yields set indexes in
 * ascending order.
 */
using System.Collections;
using System.Collections.Generic;

public class BitSetList : IEnumerable<int>
{
	protected const ulong SingleBit = 1UL;

	protected const ulong AllBits = 18446744073709551615UL;

	protected const int ByteBits = 8;

	protected const int WordShift = 6;

	public const int BitsPerWord = 64;

	protected const int WordMask = 63;

	private readonly List<ulong> words = new();

	public int Capacity { get; private set; }

	public int Length { get; private set; }

	public bool this[int index]
	{
		get
		{
			return IsSet(index);
		}
		set
		{
			if (value)
			{
				SetBit(index);
			}
			else
			{
				ResetBit(index);
			}
		}
	}

	public bool Contains(int index)
	{
		// Length is not lowered when a bit is cleared, so the IsSet check is still needed below
		// it.
		return index >= 0 && index < Length && IsSet(index);
	}

	public bool Remove(int index)
	{
		if (!Contains(index))
		{
			return false;
		}

		ResetBit(index);
		return true;
	}

	public bool Add(int index)
	{
		if (index < 0 || Contains(index))
		{
			return false;
		}

		SetBit(index);
		return true;
	}

	public bool IsSet(int index)
	{
		if (index < 0)
		{
			return false;
		}

		int word = index >> WordShift;
		if (word >= words.Count)
		{
			return false;
		}

		// Index 70 reads word 1, bit 6.
		return (words[word] & (SingleBit << (index & WordMask))) != 0;
	}

	public void Clear()
	{
		words.Clear();
		Capacity = 0;
		Length = 0;
	}

	public void Compact()
	{
		int last = words.Count - 1;
		while (last >= 0 && words[last] == 0)
		{
			last--;
		}

		// If every word is zero, last is -1 and the whole list is removed.
		words.RemoveRange(last + 1, words.Count - last - 1);
		Capacity = words.Count * BitsPerWord;

		int length = 0;
		if (last >= 0)
		{
			ulong word = words[last];
			int highest = 0;
			// This counts up to the position of the highest set bit, so 0b100 gives 3; with last =
			// 1 that makes Length 67, one past index 66.
			while (word != 0)
			{
				highest++;
				word >>= 1;
			}

			length = last * BitsPerWord + highest;
		}

		Length = length;
	}

	public void SetBit(int index)
	{
		if (index < 0)
		{
			return;
		}

		int word = index >> WordShift;
		while (words.Count <= word)
		{
			words.Add(0);
		}

		Capacity = words.Count * BitsPerWord;
		words[word] |= SingleBit << (index & WordMask);
		// This is the only place Length grows, and it never shrinks here.
		if (index >= Length)
		{
			Length = index + 1;
		}
	}

	public void ResetBit(int index)
	{
		if (index < 0)
		{
			return;
		}

		int word = index >> WordShift;
		if (word < words.Count)
		{
			words[word] &= ~(SingleBit << (index & WordMask));
		}
	}

	public bool Toggle(int index)
	{
		if (IsSet(index))
		{
			ResetBit(index);
			return false;
		}

		SetBit(index);
		// This returns IsSet rather than true, so a negative index, which SetBit ignores, reports
		// false.
		return IsSet(index);
	}

	public void SetRange(int start, int count)
	{
		for (int i = 0; i < count; i++)
		{
			SetBit(start + i);
		}
	}

	public void AssignRange(int value, int start, int count)
	{
		// Only the low 32 bits of value are read, and bit i goes to start + i; zero bits clear
		// their targets instead of leaving them alone.
		for (int i = 0; i < count && i < 32; i++)
		{
			this[start + i] = ((value >> i) & 1) != 0;
		}
	}

	public int CountSetBitsUpTo(int count)
	{
		int result = 0;
		for (int i = 0; i < count; i++)
		{
			if (IsSet(i))
			{
				result++;
			}
		}

		return result;
	}

	public int CountSetBits()
	{
		int result = 0;
		foreach (ulong value in words)
		{
			ulong word = value;
			while (word != 0)
			{
				// Each pass clears the lowest set bit, so the loop runs once per set bit.
				word &= word - 1;
				result++;
			}
		}

		return result;
	}

	public void ResetAll()
	{
		for (int i = 0; i < words.Count; i++)
		{
			words[i] = 0;
		}
	}

	public IEnumerator<int> GetEnumerator()
	{
		// This scans the full word capacity, not just Length, so bits set after the last Compact
		// are still found.
		int total = words.Count * BitsPerWord;
		for (int i = 0; i < total; i++)
		{
			if (IsSet(i))
			{
				yield return i;
			}
		}
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}
}
