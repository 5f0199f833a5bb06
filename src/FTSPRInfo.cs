/*
 * Marshal-ready record of the version block, license type, license and port counts, and fixed-size
 * text for licensed user, company and expiration date.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SelroLix.SPR
{
	/// <summary>
	/// Contains information about program version and license type.
	/// </summary>
	[System.ComponentModel.Description("Contains information about program version and license type.")]
	internal struct FTSPRInfo
	{
		public FTSPRVersionInfo Version;
		public FTSPRLicenseType LicenseType;
		public UInt32 unNumberOfLicenses;
		public UInt32 unNumberOfPorts;
		/// <summary>
		/// Each text field is an inline array of exactly SizeConst elements, and an array of any
		/// other length fails to marshal.
		/// </summary>
		[ MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)] 
		public char[] cLicensedUser;
		[ MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)] 
		public char[] cLicensedCompany;
		[ MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)] 
		public char[] cExpirationDate;
	};
}
