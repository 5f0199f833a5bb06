/*
 * Settings for one physical serial port in a layout meant for marshaling: port number, network
 * endpoint and protocol, optional fixed line settings, and server, SSL and keep-alive options. The
 * Description texts tie each value field to the bFixed flag before it, so ulBaudRate, the line
 * control fields and FlowControl are used only when their flag is true. Field order defines the
 * marshaled layout, so moving or inserting a field shifts every later offset.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SelroLix.SPR
{
	/// <summary>
	/// Physical serial port configuration
	/// </summary>
	[System.ComponentModel.Description("Physical serial port configuration")]
	internal struct FTSPR_PHYSICAL_PORT
	{
		///<summary>
		///<para>Number of physical serial port</para>
		///</summary>
		[Description("Number of physical serial port")]
		public UInt32 unPortNo;
		/// <summary>
		/// Inline array of exactly 255 elements for the address text; an array of any other length
		/// fails to marshal.
		/// </summary>
		[ MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
		[Description("Remote IP address or computer name.")]
		public char[] cRemoteAddress;
		/// <summary>
		/// Unsigned 16-bit, so any TCP port from 0 to 65535 fits.
		/// </summary>
		[Description("TCP-port.")]
		public UInt16 unTcpPort;
		[Description("Data protocol.")]
		public FTSPRProtocol Protocol;
		[Description("If TRUE, cache data written to serial port when connection is broken")]
		public bool bCacheData;
		[Description("If TRUE, BaudRate setting is used as baudrate communications parameter.")]
		public bool bFixedBaudRate;
		[Description("Baudrate setting for physical COM port")]
		public UInt32 ulBaudRate;
		[Description("If TRUE, DataBits, Parity and Stopbits setting are used as communications parameters.")]
		public bool bFixedLineControl;
		[Description("Data bits setting for physical COM port")]
		public FTSPRDataBits DataBits;
		[Description("Parity setting for physical COM port")]
		public FTSPRParity Parity;
		[Description("StopBits setting for physical COM port.")]
		public FTSPRStopBits StopBits;
		[Description("If TRUE, FlowControl setting is used as flow control communications parameter.")]
		public bool bFixedFlowControl;
		[Description("Flow control setting for physical COM port.")]
		public FTSPRFlowControl FlowControl;
		[Description("If TRUE, this port uses SSL to connect to remote side.")]
		public bool bUseSSL;
		[Description("If TRUE, this physical COM port listens on specified TCP-port for incoming connections.")]
		public bool bServer;
		[Description("if TRUE - use non-overlapped operations. FALSE - use overlapped operations.")]
		public bool bUsbComAdapterTroubleshooting;
		[Description("If TRUE, UseKeepAlive enabled.")]
		public bool bUseKeepAlive;
		[Description("Setting interval for UseKeepAlive.")]
		public UInt32 ulKeepAliveInterval;
		[Description("SSL Security - Skip common name (CN) checking.")]
		public bool bSkipCheckClientCN;
	};
}
