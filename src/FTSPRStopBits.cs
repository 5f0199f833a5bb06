/*
 * Stop bit choices as uint values: one is 0, one and a half 1, two 2.
 */
using System.ComponentModel;
namespace SelroLix.SPR
{
	[System.ComponentModel.Description("")]
	public enum FTSPRStopBits : uint
	{
		[Description("")]
		ftsprStopBitsOne = 0,
		[Description("")]
		ftsprStopBitsOne5,
		[Description("")]
		ftsprStopBitsTwo
	};
}
