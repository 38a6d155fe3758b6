// Stand-in for UnityEngine.HeaderAttribute: an inspector heading above a field; no behaviour here.
namespace UnityEngine
{
	public class HeaderAttribute : PropertyAttribute
	{
		public readonly string header;

		public HeaderAttribute(string header)
		{
			this.header = header;
		}
	}
}
