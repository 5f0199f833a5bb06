/*
 * Wraps a native API for virtual and physical serial ports bound to TCP endpoints as a
 * designer-visible component, covering port enumeration and configuration, the program enable
 * switch, license keys and version queries. At runtime the constructor registers a static native
 * callback together with an IUnknown pointer to the instance. The callback turns that pointer back
 * into the instance to raise its events, and ApiUninit undoes the registration from Dispose or the
 * finalizer. Most wrapper methods and properties call one native export, and on failure pass the
 * native last error to the sprCommon helper, then return a fallback such as 0, false or an empty
 * string. Fixed char buffers from native code become strings char by char, and outgoing strings
 * are copied into zero-terminated 255-char buffers.
 */
namespace SelroLix.SPR
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;

    [ToolboxBitmap(typeof(FTSPRControl), "spr-16")]
    [Description("FTSPRControl component class")]
    public class FTSPRControl : System.ComponentModel.Component
    {
        /// <summary>
        /// FtSprApiInit reports its result as an FTSPRErrorCode, while the other imports return
        /// bool, where false means failure. Every import is Cdecl with SetLastError set, and the
        /// wrappers read the failure reason through sprCommon.FtSprGetLastError.
        /// </summary>
        [DllImport("ftsprapi.dll", EntryPoint = "FtSprApiInit", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern FTSPRErrorCode FtSprApiInit(LPFNSPREVENTS lpfnOnEvent, IntPtr Context);

        /// <summary>
        /// Takes the same Context pointer that was given to FtSprApiInit, which is why ApiInit
        /// keeps it in pIUnknown.
        /// </summary>
        [DllImport("ftsprapi.dll", EntryPoint = "FtSprApiUninit", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprApiUninit(IntPtr Context);

        /// <summary>
        /// Fills an FTSPRInfo in place. Seven properties below each call this afresh, so reading
        /// several of them costs one native call per read.
        /// </summary>
        [DllImport("ftsprapi.dll", EntryPoint = "FtSprGetInfo", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprGetInfo(ref FTSPRInfo Info);

        /// <summary>
        /// According to the Description attributes, the Enum call refreshes the native port list
        /// and returns its count, and FtSprGetPhysical then turns an index into a port number.
        /// </summary>
        [DllImport("ftsprapi.dll", EntryPoint = "FtSprEnumPhysical", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprEnumPhysical(ref uint PortsCount);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprGetPhysical", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprGetPhysical(uint Index, ref uint PortNo);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprEnumVirtual", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprEnumVirtual(ref uint PortsCount);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprGetVirtual", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprGetVirtual(uint Index, ref uint PortNo);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprGetVirtualInfo", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprGetVirtualInfo(uint PortNo, ref FTSPR_PORTINFO PortInfo);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprGetPhysicalInfo", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprGetPhysicalInfo(uint PortNo, ref FTSPR_PHYSICAL_PORTINFO PortInfo);

        /// <summary>
        /// RemoteAddress is marshaled as a zero-terminated ANSI string.
        /// </summary>
        [DllImport("ftsprapi.dll", EntryPoint = "FtSprSetVirtual", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprSetVirtual(uint PortNo, [MarshalAs(UnmanagedType.LPStr)]string RemoteAddress, ushort TcpPort, FTSPRProtocol Protocol);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprSetVirtualSrv", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprSetVirtualSrv(uint PortNo, ushort TcpPort, FTSPRProtocol Protocol);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprSetPhysicalSrv", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprSetPhysicalSrv(uint PortNo, ushort TcpPort, FTSPRProtocol Protocol);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprSetVirtualEx", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprSetVirtualEx(ref FTSPR_PORT Port);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprSetPhysicalEx", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprSetPhysicalEx(ref FTSPR_PHYSICAL_PORT Port);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprRemovePort", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprRemovePort(uint PortNo);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprRemoveAll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprRemoveAll();

        /// <summary>
        /// bool arguments and results use default P/Invoke marshaling, a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("ftsprapi.dll", EntryPoint = "FtSprEnable", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprEnable(bool Enable);

        /// <summary>
        /// The enabled state comes back through the ref argument, while the return value only
        /// signals whether the query succeeded.
        /// </summary>
        [DllImport("ftsprapi.dll", EntryPoint = "FtSprIsEnabled", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprIsEnabled(ref bool Enabled);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprUseAccumulateDataSettings", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprUseAccumulateDataSettings(uint PortNo, bool UseTimeAccumulation, uint TimeAccumulation, bool UseSizeAccumulation, uint SizeAccumulation);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprUseAutoReconnectSettings", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprUseAutoReconnectSettings(uint PortNo, bool UseAutoReconnect, uint ReconnectInterval, bool CacheDataWhenBroken);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprUseKeepAliveSettings", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprUseKeepAliveSettings(uint PortNo, bool UseKeepAlive, uint KeepAliveInterval);

        /// <summary>
        /// The key is marshaled as UTF-16, unlike the ANSI remote address in FtSprSetVirtual.
        /// KeyStatus is passed by reference so the native side can fill it.
        /// </summary>
        [DllImport("ftsprapi.dll", EntryPoint = "FtSprApplyTextKey", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprApplyTextKey([MarshalAs(UnmanagedType.LPWStr)]string Key, ref FTSPRLicenseKeyStatus KeyStatus);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprGetApiVersion", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprGetApiVersion(ref FTSPRApiVersion ver);

        [DllImport("ftsprapi.dll", EntryPoint = "FtSprGetRequiredApiVersion", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern bool FtSprGetRequiredApiVersion(ref FTSPRApiVersion ver);

        /// <summary>
        /// Shape of the callback handed to FtSprApiInit. Native code calls it with an event code, a
        /// value and the Context pointer given at init. It must stay Cdecl to match the import.
        /// </summary>
        [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
        private delegate void LPFNSPREVENTS(FTSPREvents Event, IntPtr ulValue, IntPtr Context);

        /// <summary>
        /// Held in a field so the delegate stays reachable as long as the component does, since
        /// native code keeps only a function pointer to it.
        /// </summary>
        private LPFNSPREVENTS lpFnSprEvents;

        /// <summary>
        /// Set only after FtSprApiInit returns ok or already-initialized, and cleared only after
        /// FtSprApiUninit succeeds. Both ApiInit and ApiUninit check it, so repeated calls do
        /// nothing.
        /// </summary>
        private bool bApiInitialized;

        /// <summary>
        /// The IUnknown pointer given to FtSprApiInit, kept for FtSprApiUninit.
        /// </summary>
        private IntPtr pIUnknown;

        /// <summary>
        /// Returns true at once when already registered. Otherwise it registers the callback and
        /// returns true only if the native init accepted it.
        /// </summary>
        private bool ApiInit()
        {
            if (!bApiInitialized)
            {
                // The callback's Context must be a pointer that FNSPREvents can map back to this
                // instance with Marshal.GetObjectForIUnknown.
                pIUnknown = Marshal.GetIUnknownForObject(this);
                FTSPRErrorCode res = FtSprApiInit(lpFnSprEvents, pIUnknown);
                // The reference is released at once, so it does not keep this object alive. The
                // pointer stays valid for as long as the object lives.
                Marshal.Release(pIUnknown);
                // ftsprErrorAlreadyInitialized is treated like ftsprErrorOk, so the flag is set in
                // both cases.
                if (res != FTSPRErrorCode.ftsprErrorOk && res != FTSPRErrorCode.ftsprErrorAlreadyInitialized)
                {
                    // The error detail comes from the native last error, not from res. If
                    // CreateExceptionAndError returns, the flag stays false and a later ApiInit
                    // call registers again.
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                    return false;
                }
				bApiInitialized = true;
            }
			return true;
        }

        /// <summary>
        /// Unregisters only when ApiInit succeeded earlier.
        /// </summary>
        private void ApiUninit()
        {
            if (bApiInitialized)
			{
				// The flag is cleared only when the native uninit succeeds. After a failed uninit
				// the flag stays set, and a later call tries again.
				if (FtSprApiUninit(pIUnknown))
				{
					bApiInitialized = false;
				}
			}
            return;
        }

        /// <summary>
        /// Instance helper used for error reporting. FtSprGetLastError and Fire are static members
        /// of the same type.
        /// </summary>
        private sprCommon _common = new sprCommon();

        /// <summary>
        /// The delegate is created before ApiInit because FtSprApiInit receives it as the event
        /// callback.
        /// </summary>
        public FTSPRControl()
        {
            bApiInitialized = false;

            // Create the event delegates
            this.lpFnSprEvents = new LPFNSPREVENTS(FNSPREvents);

            // LicenseManager.UsageMode is Designtime while the component is hosted in a designer,
            // so only a running program registers with the native API.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                // We are at runtime
                ApiInit();
            }
            else
            {
                // bApiInitialized was just set to false, so this call does nothing, and the
                // design-time component stays unregistered.
                ApiUninit();
            }
        }

        /// <summary>
        /// Unregisters a component that is collected without being disposed. It runs on the
        /// finalizer thread.
        /// </summary>
        ~FTSPRControl()
        {
            ApiUninit();
        }

        /// <summary>
        /// Dispose turns the finalizer off, so it unregisters here as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unregistering before base.Dispose stops native events from reaching a component that
            // is being torn down. The flag makes a repeated call harmless.
            ApiUninit();
            base.Dispose(disposing);
        }

        #region control implementation

        /// <summary>
        /// Static, so the delegate carries no instance. The target component is recovered from
        /// Context, the pointer that ApiInit passed to FtSprApiInit.
        /// </summary>
        static void FNSPREvents(FTSPREvents Event, IntPtr ulValue, IntPtr Context)
        {
            // Get target from context
            FTSPRControl pTarget = (FTSPRControl)Marshal.GetObjectForIUnknown(Context);

            // Each known event code maps to one event. An event with no handler is skipped, and a
            // code not listed here falls through with no action.
            switch (Event)
            {
                case FTSPREvents.ftsprEventGeneral:
                    if (pTarget.OnGeneral != null)
                    {
                        // The empty argument array matches the parameterless delegate types below.
                        sprCommon.Fire(pTarget.OnGeneral, true, new object[0]);
                    }
                    break;
                case FTSPREvents.ftsprEventAppState:
                    if (pTarget.OnAppState != null)
                    {
                        sprCommon.Fire(pTarget.OnAppState, true, new object[0]);
                    }
                    break;
                case FTSPREvents.ftsprEventLicense:
                    if (pTarget.OnLicense != null)
                    {
                        sprCommon.Fire(pTarget.OnLicense, true, new object[0]);
                    }
                    break;
                case FTSPREvents.ftsprEventPortSettings:
                    if (pTarget.OnPortSettings != null)
                    {
                        sprCommon.Fire(pTarget.OnPortSettings, true, new object[0]);
                    }
                    break;
                case FTSPREvents.ftsprEventPortSSL:
                    if (pTarget.OnPortSSL != null)
                    {
                        sprCommon.Fire(pTarget.OnPortSSL, true, new object[0]);
                    }
                    break;
                case FTSPREvents.ftsprEventPortState:
                    if (pTarget.OnPortState != null)
                    {
                        sprCommon.Fire(pTarget.OnPortState, true, new object[0]);
                    }
                    break;
            }
        }

        #endregion

        //
        // Component methods
        //
        [Description("Refreshes information about physical serial ports (or third-party virtual serial ports) and returns their number.")]
        public uint EnumPhysical()
        {
            // cnt starts at 0, and the early return also yields 0, so a failure gives 0 whenever
            // the error helper returns.
            uint cnt = 0;
            if (!FtSprEnumPhysical(ref cnt))
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                return 0;
            }
            return cnt;
        }

        [Description("Retrieves information about physical serial port by index.")]
        public uint GetPhysical(uint Index)
        {
            // There is no early return here. After a failure the method still returns PortNo,
            // which started at 0, once the error helper returns.
            uint PortNo = 0;
            if (!FtSprGetPhysical(Index, ref PortNo))
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
            }
            return PortNo;
        }

        [Description("Refreshes information about virtual serial ports and returns their number.")]
        public uint EnumVirtual()
        {
            uint cnt = 0;
            if (!FtSprEnumVirtual(ref cnt))
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                return 0;
            }
            return cnt;
        }

        [Description("Retrieves the virtual serial port numbers by index.")]
        public uint GetVirtual(uint Index)
        {
            // Same pattern as GetPhysical: PortNo starts at 0 and is returned even after a
            // reported failure.
            uint PortNo = 0;
            if (!FtSprGetVirtual(Index, ref PortNo))
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
            }
            return PortNo;
        }

        [Description("Retrieves detailed information about virtual serial port.")]
        public void GetVirtualInfo(uint PortNo, ref FTSPRPortInfo PortInfo)
        {
            // A null PortInfo skips everything, with no native call and no error report.
            if (PortInfo != null)
            {
                // The native side fills a fresh struct, and its fields are copied into the
                // caller's existing object. The ref variable itself is never reassigned.
                FTSPR_PORTINFO port_info = new FTSPR_PORTINFO();
                if (!FtSprGetVirtualInfo(PortNo, ref port_info)) 
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                    return;
                }

                PortInfo.Enabled = port_info.bEnabled;
                PortInfo.Opened = port_info.bOpened;
                PortInfo.Overlapped = port_info.bOverlapped;
                PortInfo.PID = port_info.dwPid;
                PortInfo.State = port_info.State;
                PortInfo.Port.AutoReconnect = port_info.Port.bAutoReconnect;
                PortInfo.Port.BaudRate = port_info.Port.ulBaudRate;
                PortInfo.Port.BitrateEmulation = port_info.Port.bBitrateEmulation;
                PortInfo.Port.CacheData = port_info.Port.bCacheData;

                // Converts the zero-terminated char buffer by appending chars up to the first
                // zero. For example, 'C','O','M','1',0,'x' gives "COM1". A buffer with no zero is
                // copied whole.
                PortInfo.Port.CloseString = "";
                for (int i = 0; i < port_info.Port.CloseString.Length; i++)
                {
                    if (port_info.Port.CloseString[i] == 0)
                    {
                        break;
                    }
                    PortInfo.Port.CloseString += port_info.Port.CloseString[i];
                }
                PortInfo.Port.Cts = port_info.Port.bCts;
                PortInfo.Port.DataBits = port_info.Port.DataBits;
                PortInfo.Port.Dcd = port_info.Port.bDcd;
                PortInfo.Port.Dsr = port_info.Port.bDsr;
                PortInfo.Port.FixedBaudRate = port_info.Port.bFixedBaudRate;
                PortInfo.Port.FixedFlowControl = port_info.Port.bFixedFlowControl;
                PortInfo.Port.FixedLineControl = port_info.Port.bFixedLineControl;
                PortInfo.Port.FlowControl = port_info.Port.FlowControl;
                // OpenString is cleared here, and the loop further down fills it with the same
                // stop-at-first-zero rule.
                PortInfo.Port.OpenString = "";
                PortInfo.Port.UseSSL = port_info.Port.bUseSSL;
                PortInfo.Port.UseKeepAlive = port_info.Port.bUseKeepAlive;
                PortInfo.Port.KeepAliveInterval = port_info.Port.ulKeepAliveInterval;

                for (int i = 0; i < port_info.Port.OpenString.Length; i++)
                {
                    if (port_info.Port.OpenString[i] == 0)
                    {
                        break;
                    }
                    PortInfo.Port.OpenString += port_info.Port.OpenString[i];
                }
                    PortInfo.Port.Parity = port_info.Port.Parity;
                PortInfo.Port.PortNo = port_info.Port.unPortNo;
                PortInfo.Port.Protocol = port_info.Port.Protocol;
                PortInfo.Port.ReconnectInterval = port_info.Port.ulReconnectInterval;
                PortInfo.Port.RemoteAddress = "";
                // The remote address buffer is converted in the same way, stopping at the first
                // zero char.
                for (int i = 0; i < port_info.Port.cRemoteAddress.Length; i++)
                {
                    if (port_info.Port.cRemoteAddress[i] == 0)
                    {
                        break;
                    }
                    PortInfo.Port.RemoteAddress += port_info.Port.cRemoteAddress[i];
                }
                PortInfo.Port.Ring = port_info.Port.bRing;
                PortInfo.Port.StopBits = port_info.Port.StopBits;
                PortInfo.Port.TcpPort = port_info.Port.unTcpPort;
                PortInfo.Port.UseCloseString = port_info.Port.bCloseString;
                PortInfo.Port.UseOpenString = port_info.Port.bOpenString;
                // Server, the accept and drop-connection switches and the physical-server flag are
                // copied one-to-one, with no checks between them.
                PortInfo.Port.Server = port_info.Port.bServer;
                PortInfo.Port.AcceptIncommingConnection = port_info.Port.bAcceptIncommingConnection;
                PortInfo.Port.DropConnectionOnPortClose = port_info.Port.bDropConnectionOnPortClose;
                PortInfo.Port.UsePhysicalPortAsServer = port_info.Port.bUsePhysicalPortAsServer;
                PortInfo.Port.UsbComAdapterTroubleshooting = port_info.Port.bUsbComAdapterTroubleshooting;
                PortInfo.Port.TelnetMode = port_info.Port.TelnetMode;
                PortInfo.Port.UseTimerDataAccumulation = port_info.Port.bUseTimerDataAccumulation;
                PortInfo.Port.TimerDataAccumulation = port_info.Port.ulTimerDataAccumulation;
                PortInfo.Port.UseCountDataAccumulation = port_info.Port.bUseCountDataAccumulation;
                PortInfo.Port.CountDataAccumulation = port_info.Port.ulCountDataAccumulation;
                PortInfo.Port.SkipCheckCN = port_info.Port.bSkipCheckCN;
            }
        }

        [Description("Retrieves detailed information about physical serial port.")]
        public void GetPhysicalInfo(uint PortNo, ref FTSPRPhysicalPortInfo PortInfo)
        {
            // As in GetVirtualInfo, a null PortInfo makes the method return without calling native
            // code.
            if (PortInfo != null)
            {
                // The physical port struct has fewer fields than the virtual one, so only
                // RemoteAddress needs a string conversion here.
                FTSPR_PHYSICAL_PORTINFO port_info = new FTSPR_PHYSICAL_PORTINFO();
                if (!FtSprGetPhysicalInfo(PortNo, ref port_info))
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                    return;
                }

                PortInfo.Enabled = port_info.bEnabled;
                PortInfo.Opened = port_info.bOpened;
                PortInfo.UsePhysicalPort = port_info.bUsePhysicalPort;
                PortInfo.State = port_info.State;

                PortInfo.Port.BaudRate = port_info.Port.ulBaudRate;
                PortInfo.Port.CacheData = port_info.Port.bCacheData;
                PortInfo.Port.DataBits = port_info.Port.DataBits;
                PortInfo.Port.FixedBaudRate = port_info.Port.bFixedBaudRate;
                PortInfo.Port.FixedFlowControl = port_info.Port.bFixedFlowControl;
                PortInfo.Port.FixedLineControl = port_info.Port.bFixedLineControl;
                PortInfo.Port.FlowControl = port_info.Port.FlowControl;

                PortInfo.Port.UseSSL = port_info.Port.bUseSSL;
                PortInfo.Port.UseKeepAlive = port_info.Port.bUseKeepAlive;
                PortInfo.Port.KeepAliveInterval = port_info.Port.ulKeepAliveInterval;

                PortInfo.Port.Parity = port_info.Port.Parity;
                PortInfo.Port.PortNo = port_info.Port.unPortNo;
                PortInfo.Port.Protocol = port_info.Port.Protocol;
                // Stops at the first zero char, so 'h','o','s','t',0 gives "host".
                PortInfo.Port.RemoteAddress = "";
                for (int i = 0; i < port_info.Port.cRemoteAddress.Length; i++)
                {
                    if (port_info.Port.cRemoteAddress[i] == 0)
                    {
                        break;
                    }
                    PortInfo.Port.RemoteAddress += port_info.Port.cRemoteAddress[i];
                }
                PortInfo.Port.StopBits = port_info.Port.StopBits;
                PortInfo.Port.TcpPort = port_info.Port.unTcpPort;
                PortInfo.Port.Server = port_info.Port.bServer;
                PortInfo.Port.UsbComAdapterTroubleshooting = port_info.Port.bUsbComAdapterTroubleshooting;
                PortInfo.Port.SkipCheckClientCN = port_info.Port.bSkipCheckClientCN;
            }
        }

        [Description("Creates virtual serial with default setting. If the port already exists, it overrides it's settings.")]
        public void SetVirtual(uint PortNo, string RemoteAddress, ushort TcpPort, FTSPRProtocol Protocol)
        {
            // The method has no result value, so a failure is reported solely through
            // CreateExceptionAndError.
            if (!FtSprSetVirtual(PortNo, RemoteAddress, TcpPort, Protocol))
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
            }
        }

        [Description("Creates virtual COM port that listens on specified TCP-port for incoming connections.")]
        public void SetVirtualSrv(uint PortNo, ushort TcpPort, FTSPRProtocol Protocol)
        {
            // Like SetVirtual, but without a remote address. The port is set up to listen on
            // TcpPort instead of connecting out.
            if (!FtSprSetVirtualSrv(PortNo, TcpPort, Protocol))
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
            }
        }

        [Description("Set physical COM port that listens on specified TCP-port for incoming connections.")]
        public void SetPhysicalSrv(uint PortNo, ushort TcpPort, FTSPRProtocol Protocol)
        {
            // The same server setup as SetVirtualSrv, applied to a physical port number.
            if (!FtSprSetPhysicalSrv(PortNo, TcpPort, Protocol))
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
            }
        }

        [Description("Creates virtual serial port. If the port already exists, it overrides port's settings.")]
        public void SetVirtualEx(ref FTSPRPort Port)
        {
            // Builds the native struct field by field from Port. Port is passed by ref but is only
            // read, never written back.
            FTSPR_PORT ftsprp = new FTSPR_PORT();

            ftsprp.bAutoReconnect = Port.AutoReconnect;
            ftsprp.ulBaudRate = Port.BaudRate;
            ftsprp.bBitrateEmulation = Port.BitrateEmulation;
            ftsprp.bCacheData = Port.CacheData;
            // Each string goes into a new 255-char buffer followed by a zero. "ATZ" fills indexes
            // 0 to 2, puts the zero at index 3, and leaves the rest zero. A 254-char string just
            // fits with its zero at index 254. A string of 255 chars or more throws
            // IndexOutOfRangeException, and a null string throws NullReferenceException, before
            // any native call.
            ftsprp.CloseString = new char[255];
            for (int i = 0; i < Port.CloseString.Length; i++)
            {
                ftsprp.CloseString[i] = Port.CloseString[i];
            }
            // The terminator goes at index Length, so this write, not the loop, is what first
            // exceeds the buffer for a 255-char string.
            ftsprp.CloseString[Port.CloseString.Length] = '\0';
            ftsprp.bCts = Port.Cts;
            ftsprp.DataBits = Port.DataBits;
            ftsprp.bDcd = Port.Dcd;
            ftsprp.bDsr = Port.Dsr;
            ftsprp.bFixedBaudRate = Port.FixedBaudRate;
            ftsprp.bFixedFlowControl = Port.FixedFlowControl;
            ftsprp.bFixedLineControl = Port.FixedLineControl;
            ftsprp.FlowControl = Port.FlowControl;
            ftsprp.bUseSSL = Port.UseSSL;
            ftsprp.bUseKeepAlive = Port.UseKeepAlive;
            ftsprp.ulKeepAliveInterval = Port.KeepAliveInterval;
            // OpenString follows the same 255-char buffer and length rule as CloseString.
            ftsprp.OpenString = new char[255];
            for (int i = 0; i < Port.OpenString.Length; i++)
            {
                ftsprp.OpenString[i] = Port.OpenString[i];
            }
            ftsprp.OpenString[Port.OpenString.Length] = '\0';
            ftsprp.Parity = Port.Parity;
            ftsprp.unPortNo = Port.PortNo;
            ftsprp.Protocol = Port.Protocol;
            ftsprp.ulReconnectInterval = Port.ReconnectInterval;
            // RemoteAddress follows the same rule, so addresses must stay under 255 chars.
            ftsprp.cRemoteAddress = new char[255];
            for (int i = 0; i < Port.RemoteAddress.Length; i++)
            {
                ftsprp.cRemoteAddress[i] = Port.RemoteAddress[i];
            }
            ftsprp.cRemoteAddress[Port.RemoteAddress.Length] = '\0';
            ftsprp.bRing = Port.Ring;
            ftsprp.StopBits = Port.StopBits;
            ftsprp.unTcpPort = Port.TcpPort;
            ftsprp.bCloseString = Port.UseCloseString;
            ftsprp.bOpenString = Port.UseOpenString;
            ftsprp.bServer = Port.Server;
            ftsprp.bAcceptIncommingConnection = Port.AcceptIncommingConnection;
            ftsprp.bDropConnectionOnPortClose = Port.DropConnectionOnPortClose;
            ftsprp.bUsePhysicalPortAsServer = Port.UsePhysicalPortAsServer;
            ftsprp.bUsbComAdapterTroubleshooting = Port.UsbComAdapterTroubleshooting;
            ftsprp.TelnetMode = Port.TelnetMode;
            ftsprp.bUseTimerDataAccumulation = Port.UseTimerDataAccumulation;
            ftsprp.ulTimerDataAccumulation = Port.TimerDataAccumulation;
            ftsprp.bUseCountDataAccumulation = Port.UseCountDataAccumulation;
            ftsprp.ulCountDataAccumulation = Port.CountDataAccumulation;
            ftsprp.bSkipCheckCN = Port.SkipCheckCN;

            // The whole struct is passed by reference in one call, so every field must be set
            // before this point.
            if (!FtSprSetVirtualEx(ref ftsprp))
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
            }
        }

        [Description("Configures server physical serial port. If the port already exists, it overrides port's settings.")]
        public void SetPhysicalEx(ref FTSPRPhysicalPort Port)
        {
            // Builds the physical port struct from Port. Port is only read, and nothing is copied
            // back after the call.
            FTSPR_PHYSICAL_PORT ftsprp = new FTSPR_PHYSICAL_PORT();
            
            ftsprp.ulBaudRate = Port.BaudRate;
            ftsprp.bCacheData = Port.CacheData;
            ftsprp.DataBits = Port.DataBits;
            ftsprp.bFixedBaudRate = Port.FixedBaudRate;
            ftsprp.bFixedFlowControl = Port.FixedFlowControl;
            ftsprp.bFixedLineControl = Port.FixedLineControl;
            ftsprp.FlowControl = Port.FlowControl;

            ftsprp.bUseSSL = Port.UseSSL;
            ftsprp.Parity = Port.Parity;
            ftsprp.unPortNo = Port.PortNo;
            ftsprp.Protocol = Port.Protocol;
            // The only string field here follows the same 255-char, zero-terminated buffer rule as
            // in SetVirtualEx, with the same exceptions for long or null input.
            ftsprp.cRemoteAddress = new char[255];
            for (int i = 0; i < Port.RemoteAddress.Length; i++)
            {
                ftsprp.cRemoteAddress[i] = Port.RemoteAddress[i];
            }
            ftsprp.cRemoteAddress[Port.RemoteAddress.Length] = '\0';
            ftsprp.StopBits = Port.StopBits;
            ftsprp.unTcpPort = Port.TcpPort;
            ftsprp.bServer = Port.Server;
            ftsprp.bUsbComAdapterTroubleshooting = Port.UsbComAdapterTroubleshooting;
            ftsprp.bUseKeepAlive = Port.UseKeepAlive;
            ftsprp.ulKeepAliveInterval = Port.KeepAliveInterval;
            ftsprp.bSkipCheckClientCN = Port.SkipCheckClientCN;

            // A failure is reported through the error helper, and the method returns normally if
            // the helper does.
            if (!FtSprSetPhysicalEx(ref ftsprp))
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
            }
        }

        [Description("Removes virtual serial port.")]
        public void RemovePort(uint PortNo)
        {
            // The port number is passed straight through, and a failure goes to the error helper.
            if (!FtSprRemovePort(PortNo))
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
            }
        }

        [Description("Removes all virtual serial ports.")]
        public void RemoveAll()
        {
            // Takes no argument, so it acts on every port the native side holds.
            if (!FtSprRemoveAll())
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
            }
        }

        [Description("Enables/disables the program. When enabled, virtual serial port are active. When disabled, virtual serial ports are not active.")]
        public void Enable(bool Enable)
        {
            // The parameter shares its name with the method. Inside the body, Enable refers to the
            // bool argument.
            if (!FtSprEnable(Enable))
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
            }
        }

        [Description("Retrieves current state of the program (whether program enabled or disabled).")]
        public bool IsEnabled()
        {
            // Starts false, so both a reported failure and a disabled program return false.
            bool isEnabled = false;
            if (!FtSprIsEnabled(ref isEnabled))
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                return false;
            }
            return isEnabled;
        }

        public bool ApplyKey(string sKey, ref FTSPRLicenseKeyStatus KeyStatus)
        {
            // KeyStatus is passed straight through by reference, so the native call writes
            // directly into the caller's variable. The bool result only tells whether the call
            // succeeded.
            if (!FtSprApplyTextKey(sKey, ref KeyStatus))
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each Use* method changes one group of settings on an existing port by number. It returns
        /// true on success, or false after the failure has been passed to the error helper.
        /// </summary>
        public bool UseAccumulateDataSettings(uint PortNo, bool UseTimeAccumulation, uint TimeAccumulation, bool UseSizeAccumulation, uint SizeAccumulation)
        {
            if (!FtSprUseAccumulateDataSettings(PortNo, UseTimeAccumulation, TimeAccumulation, UseSizeAccumulation, SizeAccumulation)) 
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                return false;
            }
            return true;
        }

        public bool UseAutoReconnectSettings(uint PortNo, bool UseAutoReconnect, uint ReconnectInterval, bool CacheDataWhenBroken)
        {
            // The reconnect interval and the caching switch are passed without checks, so the
            // native side decides which values are valid.
            if (!FtSprUseAutoReconnectSettings(PortNo, UseAutoReconnect, ReconnectInterval, CacheDataWhenBroken))
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                return false;
            }
            return true;
        }

        public bool UseKeepAliveSettings(uint PortNo, bool UseKeepAlive, uint KeepAliveInterval)
        {
            // Same pattern for the keep-alive group: true on success, false after the failure has
            // been reported.
            if (!FtSprUseKeepAliveSettings(PortNo, UseKeepAlive, KeepAliveInterval))
            {
                _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                return false;
            }
            return true;
        }

        //
        // Component properties
        //

        [Description("String containing program version number.")]
        public string Version
        {
            get
            {
                // Each read fetches a fresh FTSPRInfo from native code.
                FTSPRInfo ftsprp = new FTSPRInfo();
                if (!FtSprGetInfo(ref ftsprp))
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                    return "";
                }
                String sRet = "";
                for (int i = 0; i < ftsprp.Version.cAppVersion.Length; i++)
                {
                    // Zero chars are skipped rather than ending the loop, so every non-zero char
                    // in the buffer is kept. For example, '1','.',0,'2' gives "1.2".
                    if (ftsprp.Version.cAppVersion[i] != 0)
                    {
                        sRet += ftsprp.Version.cAppVersion[i];
                    }
                }
                return sRet;
            }
        }

        [Description("License type. Refer to FTSPRLicenseType.")]
        public FTSPRLicenseType LicenseType
        {
            get
            {
                FTSPRInfo ftsprp = new FTSPRInfo();
                if (!FtSprGetInfo(ref ftsprp))
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                    // Falls back to ftsprLicenseDemo when the info query fails.
                    return FTSPRLicenseType.ftsprLicenseDemo;
                }
                return ftsprp.LicenseType;
            }
        }
        [Description("Number of computers that are allowed to install SPR to according to the license. If set to zero, the number of computers is unlimited.")]
        public uint NumberOfLicenses
        {
            get
            {
                FTSPRInfo ftsprp = new FTSPRInfo();
                if (!FtSprGetInfo(ref ftsprp))
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                    // Falls back to 0 when the info query fails.
                    return 0;
                }
                return ftsprp.unNumberOfLicenses;
            }
        }
        [Description("Number of ports that are allowed to be created according to the license. If set to zero, the number of ports is unlimited.")]
        public uint NumberOfPorts
        {
            get
            {
                FTSPRInfo ftsprp = new FTSPRInfo();
                if (!FtSprGetInfo(ref ftsprp))
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                    // Falls back to 0 when the info query fails.
                    return 0;
                }
                return ftsprp.unNumberOfPorts;
            }
        }
        [Description("Name of the person that is the owner of license. This string can be empty.")]
        public string LicensedUser
        {
            get
            {
                FTSPRInfo ftsprp = new FTSPRInfo();
                if (!FtSprGetInfo(ref ftsprp))
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                    return "";
                }
                string sRet = "";
                for (int i = 0; i < ftsprp.cLicensedUser.Length; i++)
                {
                    // Like Version, this skips zero chars across the whole buffer instead of
                    // stopping at the first one.
                    if (ftsprp.cLicensedUser[i] != 0)
                    {
                        sRet += ftsprp.cLicensedUser[i];
                    }
                }
                return sRet;
            }
        }

        [Description("Name of the company that is the owner of license. This string can be empty.")]
        public string LicensedCompany
        {
            get
            {
                FTSPRInfo ftsprp = new FTSPRInfo();
                if (!FtSprGetInfo(ref ftsprp))
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                    return "";
                }
                string sRet = "";
                for (int i = 0; i < ftsprp.cLicensedCompany.Length; i++)
                {
                    // Same skip-zeros conversion as LicensedUser.
                    if (ftsprp.cLicensedCompany[i] != 0)
                    {
                        sRet += ftsprp.cLicensedCompany[i];
                    }
                }
                return sRet;
            }
        }


        [Description("String that contains date of trial expiration. Format of the date depends on system locale. If the string is emtpy, trial period is unlimited.")]
        public string ExpirationDate
        {
            get
            {
                FTSPRInfo ftsprp = new FTSPRInfo();
                if (!FtSprGetInfo(ref ftsprp))
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                    return "";
                }
                string sRet = "";
                for (int i = 0; i < ftsprp.cExpirationDate.Length; i++)
                {
                    // Same skip-zeros conversion. An all-zero buffer gives an empty string.
                    if (ftsprp.cExpirationDate[i] != 0)
                    {
                        sRet += ftsprp.cExpirationDate[i];
                    }
                }
                return sRet;
            }
        }

        [Description("String containing API version number.")]
        public string ApiVersion
        {
            get
            {
                FTSPRApiVersion ver = new FTSPRApiVersion();
                if (!FtSprGetApiVersion(ref ver))
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                    return "";
                }
                String sRet = "";
                for (int i = 0; i < ver.cApiVersion.Length; i++)
                {
                    // Unlike the info-based getters, this stops at the first zero, so 'A',0,'B'
                    // gives "A".
                    if (ver.cApiVersion[i] == 0)
                    {
                        break;
                    }
                    sRet += ver.cApiVersion[i];
                }
                return sRet;
            }
        }

        [Description("String containing API version number, which is required service.")]
        public string RequiredApiVersion
        {
            get
            {
                FTSPRApiVersion ver = new FTSPRApiVersion();
                if (!FtSprGetRequiredApiVersion(ref ver))
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                    return "";
                }
                String sRet = "";
                for (int i = 0; i < ver.cApiVersion.Length; i++)
                {
                    // Same stop-at-first-zero conversion as ApiVersion, but applied to the version
                    // that FtSprGetRequiredApiVersion reports.
                    if (ver.cApiVersion[i] == 0)
                    {
                        break;
                    }
                    sRet += ver.cApiVersion[i];
                }
                return sRet;
            }
        }

        /// <summary>
        /// The only public event. FNSPREvents raises it for ftsprEventGeneral.
        /// </summary>
        public event _ONGENERAL OnGeneral;
        public delegate void _ONGENERAL();

        /// <summary>
        /// This event and its delegate have no access modifier, so they are private to the class,
        /// as are the four that follow.
        /// </summary>
        event _ONAPPSTATE OnAppState;
        delegate void _ONAPPSTATE();

        event _ONPORTSTATE OnPortState;
        delegate void _ONPORTSTATE();

        event _ONPORTSETINGS OnPortSettings;
        delegate void _ONPORTSETINGS();

        event _ONLICENSE OnLicense;
        delegate void _ONLICENSE();

        event _ONPORTSSL OnPortSSL;
        delegate void _ONPORTSSL();
    }    
}
