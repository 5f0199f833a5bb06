/*
 * Parity choices as uint values 0 to 4, in the order none, odd, even, mark, space.
 */
using System.ComponentModel;
namespace SelroLix.SPR
{
	[System.ComponentModel.Description("")]
	public enum FTSPRParity : uint
	{
		[Description("")]
		ftsprParityNone = 0,
		[Description("")]
		ftsprParityOdd,
		[Description("")]
		ftsprParityEven,
		[Description("")]
		ftsprParityMark,
		[Description("")]
		ftsprParitySpace
	};
}
