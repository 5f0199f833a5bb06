/*
 * Settings for one virtual serial port laid out for marshaling: network endpoint and protocol,
 * reconnect behavior, strings sent on open and close, preset modem signals for the raw protocol,
 * optional fixed line settings, server and SSL options, and data accumulation limits. Many
 * settings come as a bool switch followed by the value it enables, such as bOpenString with
 * OpenString and bUseTimerDataAccumulation with ulTimerDataAccumulation. Field order fixes the
 * marshaled layout, so fields must not be reordered or inserted. The struct is embedded as Port in
 * FTSPR_PORTINFO.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SelroLix.SPR
{
	/// <summary>
	/// Virtual serial port configuration
	/// </summary>
	[System.ComponentModel.Description("Virtual serial port configuration")]
	internal struct FTSPR_PORT
	{
		///<summary>
		///<para>Number of virtual serial port</para>
		///</summary>
		[Description("Number of virtual serial port")]
		public UInt32 unPortNo;
		/// <summary>
		/// Exactly 255 inline elements; a managed array of another length makes marshaling throw,
		/// so allocate the full size even for a short address.
		/// </summary>
		[ MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)] 
		[Description("Remote IP address or computer name.")]
		public char[] cRemoteAddress;
		/// <summary>
		/// Unsigned 16-bit TCP port, covering 0 to 65535.
		/// </summary>
		[Description("TCP-port.")]
		public UInt16 unTcpPort;
		[Description("Data protocol.")]
		public FTSPRProtocol Protocol;
		/// <summary>
		/// Paired with ulReconnectInterval below, whose Description gives its unit as seconds.
		/// </summary>
		[Description("Auto-reconnect if network connection is broken.")]
		public bool bAutoReconnect;
		[Description("Period of time (in seconds) used when connection is lost or connection with remote computer cannot be established.")]
		public UInt32 ulReconnectInterval;
		[Description("If TRUE, cache data written to serial port when connection is broken")]
		public bool bCacheData;
		[Description("If TRUE, OpenString data will be sent to the remote side each time when communications application opens virtual serial port.")]
		public bool bOpenString;
		/// <summary>
		/// Sent only when bOpenString is true, per its Description, and bound by the same fixed
		/// 255-element array rule.
		/// </summary>
		[ MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)] 
		[Description("Data that will be sent on the remote side on port opening.")]
		public char[] OpenString;
		[Description("If TRUE, CloseString data will be sent to the remote side each time when communications application closes virtual serial port.")]
		public bool bCloseString;
		/// <summary>
		/// Same fixed 255-element rule as OpenString, and paired with bCloseString.
		/// </summary>
		[ MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)] 
		[Description("Data that will be sent on the remote side on port closing.")]
		public char[] CloseString;
		///<summary>
		///<para>Only for ftsprProtoRaw protocol.</para>
		///</summary>
		[Description("Preset value of CTS signal (for RAW protocol).")]
		public bool bCts;
		///<summary>
		///<para>Only for ftsprProtoRaw protocol.</para>
		///</summary>
		[Description("Preset value of Dsr signal (for RAW protocol).")]
		public bool bDsr;
		///<summary>
		///<para>Only for ftsprProtoRaw protocol.</para>
		///</summary>
		[Description("Preset value of Dcd signal (for RAW protocol).")]
		public bool bDcd;
		///<summary>
		///<para>Only for ftsprProtoRaw protocol.</para>
		///</summary>
		[Description("Preset value of Ring signal (for RAW protocol).")]
		public bool bRing;
		[Description("Bitrate emulation (TRUE if bitrate emulation is enabled)")]
		public bool bBitrateEmulation;
		/// <summary>
		/// The fixed flags pair up the same way: bFixedBaudRate enables ulBaudRate,
		/// bFixedLineControl enables DataBits, Parity and StopBits, and bFixedFlowControl enables
		/// FlowControl.
		/// </summary>
		[Description("If TRUE, BaudRate setting is used as baudrate communications parameter.")]
		public bool bFixedBaudRate;
		[Description("Baudrate setting for virtual COM port")]
		public UInt32 ulBaudRate;
		[Description("If TRUE, DataBits, Parity and Stopbits setting are used as communications parameters.")]
		public bool bFixedLineControl;
		[Description("Data bits setting for virtual COM port")]
		public FTSPRDataBits DataBits;
		[Description("Parity setting for virtual COM port")]
		public FTSPRParity Parity;
		[Description("StopBits setting for virtual COM port.")]
		public FTSPRStopBits StopBits;
		[Description("If TRUE, FlowControl setting is used as flow control communications parameter.")]
		public bool bFixedFlowControl;
		[Description("Flow control setting for virtual COM port.")]
		public FTSPRFlowControl FlowControl;
		[Description("If TRUE, this port uses SSL to connect to remote side.")]
		public bool bUseSSL;
		[Description("If TRUE, this virtual COM port listens on specified TCP-port for incoming connections.")]
		public bool bServer;
		[Description("If TRUE, UseKeepAlive enabled.")]
		public bool bUseKeepAlive;
		[Description("Setting interval for UseKeepAlive.")]
		public UInt32 ulKeepAliveInterval;
		/// <summary>
		/// This flag and bDropConnectionOnPortClose apply only to a server port, that is when
		/// bServer is true, per their Descriptions.
		/// </summary>
		[Description("If TRUE, accept incomming connection even if virtual port is not opened by application (for server port only).")]
		public bool bAcceptIncommingConnection;
		[Description("If TRUE, drop network connection if application closes virtual serial port (for server port only).")]
		public bool bDropConnectionOnPortClose;
		[Description("If True - use physical port as server")]
		public bool bUsePhysicalPortAsServer;
		[Description("Use troubleshooting mode for USB-to-COM adapters")]
		public bool bUsbComAdapterTroubleshooting;
		[Description("Telnet protocol subtype.")]
		public FTSPRTelnetProtocolSubtype TelnetMode;
		/// <summary>
		/// Two accumulation switches, each followed by its limit: a time value and then a count
		/// value.
		/// </summary>
		[Description("If TRUE, Buffer data during enabled.")]
		public bool bUseTimerDataAccumulation;
		[Description("Buffer data during value.")]
		public UInt32 ulTimerDataAccumulation;
		[Description("If TRUE, Buffer data up to enabled.")]
		public bool bUseCountDataAccumulation;
		[Description("Buffer data up to.")]
		public UInt32 ulCountDataAccumulation;
		[Description("SSL Security - Skip common name (CN) checking.")]
		public bool bSkipCheckCN;
	};
}
