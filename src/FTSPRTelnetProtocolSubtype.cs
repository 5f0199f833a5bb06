/*
 * Telnet subtype setting stored as a uint, with binary as 0 and ASCII as 1.
 */
using System.ComponentModel;
namespace SelroLix.SPR
{
	/// <summary>
	/// Telnet protocol subtype
	/// </summary>
	[System.ComponentModel.Description("Telnet protocol subtype")]
	public enum FTSPRTelnetProtocolSubtype : uint
	{
		[Description("")]
		ftsprTelnetProtoBinary = 0,
		[Description("")]
		ftsprTelnetProtoAscii,
	};
}
