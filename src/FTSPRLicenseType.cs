using System.ComponentModel;
namespace SelroLix.SPR
{
	/// <summary>
	/// FTSPRLicenseType
	/// </summary>
	[System.ComponentModel.Description("FTSPRLicenseType")]
	public enum FTSPRLicenseType : uint
	{
		/// <summary>
		/// Demo license.
		/// </summary>
		[Description("Demo license.")]
		ftsprLicenseDemo = 0,
		/// <summary>
		/// Full license.
		/// </summary>
		[Description("Full license.")]
		ftsprLicenseFull,
		/// <summary>
		/// OEM license.
		/// </summary>
		[Description("OEM license.")]
		ftsprLicenseOem,
		/// <summary>
		/// Site license.
		/// </summary>
		[Description("Site license.")]
		ftsprLicenseSite
	};
}
