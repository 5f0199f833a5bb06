using System.ComponentModel;

namespace SelroLix.SPR
{
	/// <summary>
	/// Physical serial port information
	/// </summary>
	[System.ComponentModel.Description("Physical serial port information")]
	internal struct FTSPR_PHYSICAL_PORTINFO
	{
		///<summary>
		///<para>Settings for the physical serial port.</para>
		///</summary>
		[Description("Settings for the physical serial port.")]
		public FTSPR_PHYSICAL_PORT Port;
		///<summary>
		///<para>If set to TRUE, physical serial port is plugged and active.</para>
		///</summary>
		[Description("If set to TRUE, physical serial port is plugged and active.")]
		public bool bEnabled;
		///<summary>
		///<para>If set to TRUE, the port is opened by an application.</para>
		///</summary>
		[Description("If set to TRUE, the port is opened by an application.")]
		public bool bOpened;
		///<summary>
		///<para>Current state of network connection.</para>
		///</summary>
		[Description("Current state of network connection.")]
		public FTSPRConnectionState State;
		///<summary>
		///<para>TRUE if physical serial port is used for any type of SPR connection.</para>
		///</summary>
		[Description("TRUE if physical serial port is used for any type of SPR connection.")]
		public bool bUsePhysicalPort;
	};
}
