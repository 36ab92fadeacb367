/*
 * Synthesis enums for result grade, warning kind and success size, each counting up from 0.
 */
namespace Synthesis
{
	public enum ResultSuccess
	{
		Normal = 0,
		Great,
		Perfect,
		Failure,
	}

	public enum Warning
	{
		None = 0,
		Rarity,			// レア度が３以下に行なおうとしていた場合
	}

	public enum SuccessType
	{
		Small = 0,
		Medium,
		Large,
	}
}
