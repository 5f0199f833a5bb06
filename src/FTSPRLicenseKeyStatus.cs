/*
 * States a license key can be in, as uint values from 0 for ok through 3 for invalid.
 */
using System.ComponentModel;
namespace SelroLix.SPR
{
	/// <summary>
	/// License key status
	/// </summary>
	[System.ComponentModel.Description("License key status")]
	public enum FTSPRLicenseKeyStatus : uint
	{
		[Description("")]
		ftsprLicenseKeyOk = 0,
		[Description("")]
		ftsprLicenseKeyBlocked,
		[Description("")]
		ftsprLicenseKeyExpired,
		[Description("")]
		ftsprLicenseKeyInvalid
	};
}
