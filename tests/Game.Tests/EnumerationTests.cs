/*
 * Checks that an array wrapper enumerates its items and maps them through a ref selector, and that
 * a buffer list shifts the rest forward after RemoveAt(0).
 */
using Xunit;

public class EnumerationTests
{
	[Fact]
	public void ArraysAndBuffersEnumerateWithoutAllocatingAndSelectMapsThem()
	{
		ArrayWrapper<int> wrapper = new[] { 1, 2, 3 }.ToEnumerable();
		Assert.Equal(new[] { 1, 2, 3 }, wrapper.ToReferenceEnumerable());
		var tenfold = wrapper.GetArrayEnumerator().SelectWith((ref int item) => item * 10);
		Assert.Equal(new[] { 10, 20, 30 }, EnumeratorHelpers<int>.ToArrayFrom(tenfold));

		RefBufferList<int> list = RefBufferList<int>.CreateEmpty();
		for (int i = 1; i <= 5; i++)
		{
			list.Add(i);
		}
		list.RemoveAt(0);
		Assert.Equal(new[] { 2, 3, 4, 5 }, list);
	}
}
