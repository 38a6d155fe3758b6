namespace LANTARO.Data
{
	/// <summary>
	/// Names one overlay of a screen by its id.
	/// </summary>
	public class OverlayHandle
	{
		public string Id { get; }

		public OverlayHandle(string id)
		{
			Id = id;
		}
	}
}
