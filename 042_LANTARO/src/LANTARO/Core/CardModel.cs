using LANTARO.Data;

namespace LANTARO.Core
{
	/// <summary>
	/// The model of one card in a list or picker.
	/// </summary>
	public class CardModel : ModelBase
	{
	}
}
