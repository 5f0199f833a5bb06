/*
 * Data protocol for a port: raw is 0 and RFC 2217 is 1.
 */
using System.ComponentModel;
namespace SelroLix.SPR
{
	[System.ComponentModel.Description("")]
	public enum FTSPRProtocol : uint
	{
		[Description("")]
		ftsprProtoRaw = 0,
		[Description("")]
		ftsprProtoRfc2217
	};
}
