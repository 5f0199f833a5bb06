/*
 * Flow control choices for a port, stored as uint values: hardware 0, XON/XOFF 1, none 2.
 */
using System.ComponentModel;
namespace SelroLix.SPR
{
	[System.ComponentModel.Description("")]
	public enum FTSPRFlowControl : uint
	{
		[Description("")]
		ftsprFlowHardware = 0,
		[Description("")]
		ftsprFlowXonXoff,
		[Description("")]
		ftsprFlowNone
	};
}
