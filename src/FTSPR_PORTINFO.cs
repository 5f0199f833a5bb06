using System;
using System.ComponentModel;

namespace SelroLix.SPR
{
	/// <summary>
	/// Virtual serial port information
	/// </summary>
	[System.ComponentModel.Description("Virtual serial port information")]
	internal struct FTSPR_PORTINFO
	{
		///<summary>
		///<para>Settings for the virtual serial port.</para>
		///</summary>
		[Description("Settings for the virtual serial port.")]
		public FTSPR_PORT Port;
		///<summary>
		///<para>If set to TRUE, virtual serial port is plugged and active.</para>
		///</summary>
		[Description("If set to TRUE, virtual serial port is plugged and active.")]
		public bool bEnabled;
		///<summary>
		///<para>If set to TRUE, the port is opened by an application.</para>
		///</summary>
		[Description("If set to TRUE, the port is opened by an application.")]
		public bool bOpened;
		///<summary>
		///<para>If virtual serial port is opened, it contains PID of the application that opened the port.</para>
		///</summary>
		[Description("If virtual serial port is opened, it contains PID of the application that opened the port.")]
		public UInt32 dwPid;
		///<summary>
		///<para>Current state of network connection.</para>
		///</summary>
		[Description("Current state of network connection.")]
		public FTSPRConnectionState State;
		///<summary>
		///<para>TRUE if virtual serial port is overlapped.</para>
		///</summary>
		[Description("TRUE if virtual serial port is overlapped.")]
		public bool bOverlapped;
	};
}
