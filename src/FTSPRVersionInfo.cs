/*
 * Version numbers as four unsigned 32-bit fields plus a text form of the application version,
 * embedded as the first field of FTSPRInfo.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SelroLix.SPR
{
	/// <summary>
	/// Extended program version information.
	/// </summary>
	[System.ComponentModel.Description("Extended program version information.")]
	internal struct FTSPRVersionInfo
	{
		public UInt32 lServiceVersion;
		public UInt32 lBusVersion;
		public UInt32 lFuncVersion;
		public UInt32 lAppVersion;
		/// <summary>
		/// Inline array of exactly 32 elements, so the managed array must be allocated at that
		/// length.
		/// </summary>
		[ MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] 
		public char[] cAppVersion;
	};
}
