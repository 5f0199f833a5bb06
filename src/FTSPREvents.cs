using System.ComponentModel;
namespace SelroLix.SPR
{
	/// <summary>
	/// Callback events
	/// </summary>
	[System.ComponentModel.Description("Callback events")]
	public enum FTSPREvents : uint
	{
		/// <summary>
		/// Only this type of callback used just now
		/// </summary>
		[Description("Only this type of callback used just now")]
		ftsprEventGeneral = 0,
		/// <summary>
		/// Numbered implicitly from zero, so values follow declaration order; inserting or
		/// reordering members changes the codes exchanged with the service.
		/// </summary>
		[Description("")]
		ftsprEventAppState,
		[Description("")]
		ftsprEventPortState,
		[Description("")]
		ftsprEventPortSettings,
		[Description("")]
		ftsprEventLicense,
		[Description("")]
		ftsprEventPortSSL,
	};
}
