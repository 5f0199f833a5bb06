/*
 * Exposes the SSL settings held behind sprCommon as properties, and defines plain data types that
 * describe virtual and physical ports. In FTSPRSecurity, every getter (other than ForceResetSSL)
 * first re-reads a whole settings group into private fields and then returns one of them. Every
 * setter changes one field and writes the whole group back, so the fields act as a staging area
 * shared by all properties of that group. Client settings travel through GetClientData and
 * SetClientData, except the authentication certificate pair, which uses its own get/set calls;
 * server settings travel through GetServerData and SetServerData. The port and port-info classes
 * are unvalidated field holders with constructor defaults, and the enums fix the numeric codes for
 * connection state and data bits.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace SelroLix.SPR
{
    /// <summary>
    /// Contains security settings for virtual serial port.
    /// </summary>
    [Description("Contains security settings for virtual serial port.")]
    public class FTSPRSecurity
    {
        /// <summary>
        /// Used only to report failures: every failed sprCommon call passes the code from
        /// FtSprGetLastError to CreateExceptionAndError on this instance.
        /// </summary>
        private sprCommon _common = new sprCommon();
        /// <summary>
        /// Client group cache: these five values are filled by GetClientData and sent together by
        /// SetClientData. Both client write paths also send bEnabledAuthenticationCert and
        /// sAuthenticationCertPath, so those two fields are shared by both paths.
        /// </summary>
        private bool bEnabledAuthorityCert = false;
        private bool bEnabledAuthenticationCert = false;
        private string sAuthorityCertPath = "";
        private string sAuthenticationCertPath = "";
        private string sAuthorityPrivateKeyPath = "";
        /// <summary>
        /// Server group cache: these nine values are filled by GetServerData and sent together by
        /// SetServerData. Changing one server property therefore resends all the others as they
        /// were last read or set.
        /// </summary>
        private bool bEnableSrvAuthorityCert = false;
        private bool bEnableSrvCertAuthorityChain = false;
        private bool bEnableSrvClientAuthenticationCert = false;
        private bool bEnableSrvClientRevocationCert = false;
        private string sSrvAuthorityCertPath = "";
        private string sSrvAuthorityPrivateKeyPath = "";
        private string sSrvCertAuthorityChainPath = "";
        private string sSrvAuthenticationClientCertPath = "";
        private string sSrvClientRevocationCertPath = "";
        /// <summary>
        /// Held only in this object and never read back from sprCommon; SetServerData sends it and
        /// also uses it to compute the last argument.
        /// </summary>
        private bool bForceResetSSL = false;

        /// <summary>
        /// Reads the client group in one call. It returns true and refreshes the five cached fields
        /// only when sprCommon reports 0; on any other result the fields keep their earlier values
        /// and false is returned.
        /// </summary>
        private bool GetClientData()
        {
            // The same size value is passed for all three path buffers, although each
            // StringBuilder is created with capacity 4096.
            UInt32 nBufferSize = 255;
            System.Text.StringBuilder sbAuthorityCertificatePath = new System.Text.StringBuilder(4096);
            System.Text.StringBuilder sbAuthorityPrivateKeyPath = new System.Text.StringBuilder(4096);
            System.Text.StringBuilder sbAuthenticationCertificatePath = new System.Text.StringBuilder(4096);

            // These locals shadow the fields of the same name, so the fields are touched only
            // after the call succeeds.
            bool bEnabledAuthorityCert = false;
            bool bEnabledAuthenticationCert = false;

            if(sprCommon.FtSprGetClientSSLSettingsA(ref bEnabledAuthorityCert, sbAuthorityCertificatePath, nBufferSize, sbAuthorityPrivateKeyPath, 
                nBufferSize, ref bEnabledAuthenticationCert, sbAuthenticationCertificatePath, nBufferSize) == 0)
            {
                // The this. prefix is needed here to reach the fields past the shadowing locals.
                this.bEnabledAuthorityCert = bEnabledAuthorityCert;
                this.bEnabledAuthenticationCert = bEnabledAuthenticationCert;
                sAuthorityCertPath = sbAuthorityCertificatePath.ToString();
                sAuthenticationCertPath = sbAuthenticationCertificatePath.ToString();
                sAuthorityPrivateKeyPath = sbAuthorityPrivateKeyPath.ToString();
                return true;
            }

            // The caller decides how to report this; every property getter passes the last error
            // to CreateExceptionAndError.
            return false;
        }

        /// <summary>
        /// Writes all five client values from the cached fields in one call, with 0 meaning
        /// success. A setter must assign its field before calling this, or the old value would be
        /// resent.
        /// </summary>
        private bool SetClientData()
        {
             if(sprCommon.FtSprSetClientSSLSettingsW(bEnabledAuthorityCert, this.sAuthorityCertPath, 
                 sAuthorityPrivateKeyPath, bEnabledAuthenticationCert, sAuthenticationCertPath) == 0)
             {
                 return true;
             }

            return false;
        }

        /// <summary>
        /// Reads the server group into five unmanaged string buffers and four flags. The cached
        /// fields change only when sprCommon reports 0.
        /// </summary>
        private bool GetServerData()
        {
            // Each buffer is 520 bytes; read as two-byte characters by PtrToStringUni, that is
            // room for 260 characters including the terminating null. AllocHGlobal does not clear
            // the memory, which is why the strings are read only on success.
            IntPtr ptrAuthorityCertificatePath = Marshal.AllocHGlobal(520);
            IntPtr ptrAuthorityPrivateKeyPath = Marshal.AllocHGlobal(520);
            IntPtr ptrCertificateAuthorityChainPath = Marshal.AllocHGlobal(520);
            IntPtr ptrAuthenticationClientCertificatePath = Marshal.AllocHGlobal(520);
            IntPtr ptrClientRevocationCertificatePath = Marshal.AllocHGlobal(520);
            bool bAuthorityCert = false;
            bool bCerificateAuthorityChain = false;
            bool bAuthenticationClientCert = false;
            bool bClientRevocationCert = false;

            try
            {
                // The flags are passed by reference and the buffers by pointer, so the call fills
                // both in place.
                if (sprCommon.FtSprGetServerSSLSettingsW(ref bAuthorityCert, ptrAuthorityCertificatePath, ptrAuthorityPrivateKeyPath, 
                    ref bCerificateAuthorityChain, ptrCertificateAuthorityChainPath, ref bAuthenticationClientCert, ptrAuthenticationClientCertificatePath,
                    ref bClientRevocationCert, ptrClientRevocationCertificatePath) == 0)
                {
                    bEnableSrvAuthorityCert = bAuthorityCert;
                    bEnableSrvCertAuthorityChain = bCerificateAuthorityChain;
                    bEnableSrvClientAuthenticationCert = bAuthenticationClientCert;
                    bEnableSrvClientRevocationCert = bClientRevocationCert;
                    // Each PtrToStringUni builds a managed string, so the results stay valid after
                    // the finally block frees the buffers.
                    sSrvAuthorityCertPath = Marshal.PtrToStringUni(ptrAuthorityCertificatePath);
                    sSrvAuthorityPrivateKeyPath = Marshal.PtrToStringUni(ptrAuthorityPrivateKeyPath);
                    sSrvCertAuthorityChainPath = Marshal.PtrToStringUni(ptrCertificateAuthorityChainPath);
                    sSrvAuthenticationClientCertPath = Marshal.PtrToStringUni(ptrAuthenticationClientCertificatePath);
                    sSrvClientRevocationCertPath = Marshal.PtrToStringUni(ptrClientRevocationCertificatePath);
                    return true;
                }

                return false;
            }
            finally
            {
                // All five buffers are freed on every path, including the false return and any
                // exception thrown during the call or the conversions.
                Marshal.FreeHGlobal(ptrAuthorityCertificatePath);
                Marshal.FreeHGlobal(ptrAuthorityPrivateKeyPath);
                Marshal.FreeHGlobal(ptrCertificateAuthorityChainPath);
                Marshal.FreeHGlobal(ptrAuthenticationClientCertificatePath);
                Marshal.FreeHGlobal(ptrClientRevocationCertificatePath);
            }
        }

        /// <summary>
        /// Sends all nine cached server values plus bForceResetSSL, and derives three extra flags
        /// from them. Argument 7 is authority &amp;&amp; chain, and argument 10 is authority
        /// &amp;&amp; client authentication. The last argument is true only when ForceResetSSL is
        /// false and the authority, client authentication and revocation flags are all true.
        /// </summary>
        private bool SetServerData()
        {
            // Example: with authority, chain and client authentication true and revocation false,
            // the derived flags are true, true and false. Setting revocation true then makes the
            // last flag true, unless ForceResetSSL is set, which forces it to false.
            if(sprCommon.FtSprSetServerSSLSettingsW(bForceResetSSL, bEnableSrvAuthorityCert, this.sSrvAuthorityCertPath, sSrvAuthorityPrivateKeyPath,
                bEnableSrvCertAuthorityChain, sSrvCertAuthorityChainPath, bEnableSrvAuthorityCert && bEnableSrvCertAuthorityChain, bEnableSrvClientAuthenticationCert,
                sSrvAuthenticationClientCertPath, bEnableSrvAuthorityCert && bEnableSrvClientAuthenticationCert, bEnableSrvClientRevocationCert, sSrvClientRevocationCertPath,
                (bForceResetSSL==false)&&bEnableSrvAuthorityCert && bEnableSrvClientAuthenticationCert && bEnableSrvClientRevocationCert) == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Seeds every cached field by reading each property, so construction makes fourteen reads
        /// through sprCommon, and any failed read goes through CreateExceptionAndError while the
        /// object is being built.
        /// </summary>
        public FTSPRSecurity()
        {
            // EnableAuthorityCert, AuthorityCertPath and AuthorityPrivateKeyPath each call
            // GetClientData, while EnableAuthenticationCert and AuthenticationCertPath use
            // FtSprGetAuthenticationCertA. Each getter has already stored its value in the field
            // before this assignment repeats it.
            this.bEnabledAuthorityCert = this.EnableAuthorityCert;
            this.bEnabledAuthenticationCert = this.EnableAuthenticationCert;
            this.sAuthorityCertPath = this.AuthorityCertPath;
            this.sAuthenticationCertPath = this.AuthenticationCertPath;
            this.sAuthorityPrivateKeyPath = this.AuthorityPrivateKeyPath;
            // Set before the server reads, though the reads do not use it; it starts false for
            // every new instance whatever was used earlier.
            this.bForceResetSSL = false;
            // Nine server properties, each of which calls GetServerData once.
            this.bEnableSrvAuthorityCert = this.EnableSrvAuthorityCert;
            this.bEnableSrvCertAuthorityChain = this.EnableSrvCertAuthorityChain;
            this.bEnableSrvClientAuthenticationCert = this.EnableSrvClientAuthenticationCert;
            this.bEnableSrvClientRevocationCert = this.EnableSrvClientRevocationCert;
            this.sSrvAuthorityCertPath = this.SrvAuthorityCertPath;
            this.sSrvAuthorityPrivateKeyPath = this.SrvAuthorityPrivateKeyPath;
            this.sSrvCertAuthorityChainPath = this.SrvAuthorityChainCertPath;
            this.sSrvAuthenticationClientCertPath = this.SrvAuthenticationCertListPath;
            this.sSrvClientRevocationCertPath = this.SrvClientRevocationListPath;
        }

        /// <summary>
        /// Client property: reading refreshes the whole client group, and writing resends the whole
        /// group with the new path.
        /// </summary>
        [Description("String that contains a path to authority certificate file.")]
        public string AuthorityCertPath
        {
            get
            {
                // If CreateExceptionAndError returns instead of throwing, the getter falls through
                // and returns whatever the field held before.
                if(GetClientData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }

                return sAuthorityCertPath;
            }
            set 
            {
                // Assigned before SetClientData because that method sends the fields, not the
                // value. The field keeps the new value even if the write fails.
                sAuthorityCertPath = value;
                if (SetClientData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
            }
        }

        /// <summary>
        /// Same read-all/write-all pattern as AuthorityCertPath, for the private key path field.
        /// </summary>
        [Description("String that contains a path to authority private key file.")]
        public string AuthorityPrivateKeyPath
        {
            get
            {
                if (GetClientData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
                return sAuthorityPrivateKeyPath;
            }
            set
            {
                sAuthorityPrivateKeyPath = value;
                if (SetClientData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
            }
        }

        /// <summary>
        /// Same pattern for the authority flag; setting it resends both stored paths together with
        /// the flag.
        /// </summary>
        [Description("If TRUE, AuthorityCertPath is used as a path to file that contains authority certificate.")]
        public bool EnableAuthorityCert
        {
            get
            {
                if (GetClientData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
                return bEnabledAuthorityCert;
            }
            set
            {
                bEnabledAuthorityCert = value;
                if (SetClientData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
            }
        }

        /// <summary>
        /// Uses FtSprGetAuthenticationCertA and FtSprSetAuthenticationCertW, which return bool
        /// instead of a 0 status, rather than the client group calls. The field it updates is also
        /// sent by SetClientData.
        /// </summary>
        [Description("String that contains a path to authentication certificate file.")]
        public string AuthenticationCertPath
        {
            get
            {
                UInt32 nBufferSize = 255;
                System.Text.StringBuilder sbAuthenticationCertificatePath = new System.Text.StringBuilder(4096);
                // This local shadows the field, so the flag this read returns is discarded and
                // only the path is cached.
                bool bEnabledAuthenticationCert = false;
                
                // Success here is true, unlike the group calls where success is 0.
                if(sprCommon.FtSprGetAuthenticationCertA(ref bEnabledAuthenticationCert, sbAuthenticationCertificatePath, nBufferSize)==false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }

                // Runs even after a failed read, so on failure the field takes whatever the
                // builder holds.
                sAuthenticationCertPath = sbAuthenticationCertificatePath.ToString();
                return sAuthenticationCertPath;            
            }
            set
            {
                // The new path is sent with the cached enabled flag, which may be stale if
                // EnableAuthenticationCert was not read or set since.
                if (sprCommon.FtSprSetAuthenticationCertW(bEnabledAuthenticationCert, value)==false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
                // Unlike the client group setters, the field is updated only after the call, and
                // still updated if CreateExceptionAndError returns after a failure.
                sAuthenticationCertPath = value;
            }
        }

        /// <summary>
        /// Reads and writes the authentication flag through the same pair of calls as
        /// AuthenticationCertPath.
        /// </summary>
        [Description("If TRUE, AuthenticationCertPath is used as a path to file that contains authentication certificate.")]
        public bool EnableAuthenticationCert
        {
            get
            {
                UInt32 nBufferSize = 255;
                System.Text.StringBuilder sbAuthenticationCertificatePath = new System.Text.StringBuilder(4096);
                // The field itself is passed by reference, so the call writes the flag straight
                // into the cache even when it reports failure. The path it returns is discarded.
                if(sprCommon.FtSprGetAuthenticationCertA(ref bEnabledAuthenticationCert, sbAuthenticationCertificatePath, nBufferSize) == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
                return bEnabledAuthenticationCert; 
            }
            set
            {
                // The flag is sent with the cached path from the last read or write of
                // AuthenticationCertPath.
                if(sprCommon.FtSprSetAuthenticationCertW(value, sAuthenticationCertPath) == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
                bEnabledAuthenticationCert = value;
            }
        }

        /// <summary>
        /// Server group property: reading refreshes all nine server values, and writing resends
        /// them. This flag also feeds all three derived flags in SetServerData.
        /// </summary>
        [Description("If TRUE, SrvAuthorityCertPath is used as a path to file that contains authority certificate.")]
        public bool EnableSrvAuthorityCert
        {
            get
            {
                if (GetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
                return bEnableSrvAuthorityCert;
            }
            set
            {
                // Assigned before SetServerData so the new value is included; the field keeps it
                // even if the write fails.
                bEnableSrvAuthorityCert = value;
                if (SetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
            }
        }
        /// <summary>
        /// Also feeds the derived flag for argument 7 in SetServerData.
        /// </summary>
        [Description("If TRUE, SrvAuthorityChainCertPath is used as a path to file that contains certification authorities chain.")]
        public bool EnableSrvCertAuthorityChain
        {
            get
            {
                if (GetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
                return bEnableSrvCertAuthorityChain;
            }
            set
            {
                bEnableSrvCertAuthorityChain = value;
                if (SetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
            }
        }
        /// <summary>
        /// Also feeds the derived flags for arguments 10 and 13 in SetServerData.
        /// </summary>
        [Description("If TRUE, SrvAuthenticationCertListPath is used as a path to file that contains client authentication certificate list.")]
        public bool EnableSrvClientAuthenticationCert
        {
            get
            {
                if (GetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
                return bEnableSrvClientAuthenticationCert;
            }
            set
            {
                bEnableSrvClientAuthenticationCert = value;
                if (SetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
            }
        }
        /// <summary>
        /// Only affects the derived last argument in SetServerData, and then only while
        /// ForceResetSSL is false.
        /// </summary>
        [Description("If TRUE, SrvClientRevocationListPath is used as a path to file that contains authority certificate revocation list.")]
        public bool EnableSrvClientRevocationCert
        {
            get
            {
                if (GetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
                return bEnableSrvClientRevocationCert;
            }
            set
            {
                bEnableSrvClientRevocationCert = value;
                if (SetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
            }
        }

        /// <summary>
        /// Local only: setting it calls nothing and only affects the next server property write.
        /// Reading it never consults sprCommon.
        /// </summary>
        [Description("If TRUE, Apply SSL settings even if there are some ports connected through SSL.")]
        public bool ForceResetSSL
        {
            get 
            {
                return bForceResetSSL;
            }
            set
            {
                // Changing this alone has no effect until a server setter runs SetServerData.
                bForceResetSSL = value;
            }
        }

        /// <summary>
        /// Server counterpart of AuthorityCertPath; it reads and writes through the server group,
        /// not the client group.
        /// </summary>
        [Description("String that contains a path to authority certificate file.")]
        public string SrvAuthorityCertPath
        {
            get
            {
                if (GetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
                return sSrvAuthorityCertPath;
            }
            set
            {
                // Stored first so that SetServerData sends the new path along with the other eight
                // cached values.
                sSrvAuthorityCertPath = value;
                if (SetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }

            }
        }
        /// <summary>
        /// Same server read-all/write-all pattern, for the server private key path.
        /// </summary>
        [Description("String that contains a path to authority private key file.")]
        public string SrvAuthorityPrivateKeyPath
        {
            get
            {
                if (GetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
                return sSrvAuthorityPrivateKeyPath;
            }
            set
            {
                sSrvAuthorityPrivateKeyPath = value;
                if (SetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
            }
        }
        /// <summary>
        /// Backed by sSrvCertAuthorityChainPath; the property and field names differ.
        /// </summary>
        [Description("String that contains a path to certification authorities chain file.")]
        public string SrvAuthorityChainCertPath
        {
            get
            {
                if (GetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
                return sSrvCertAuthorityChainPath;
            }
            set
            {
                sSrvCertAuthorityChainPath = value;
                if (SetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
            }
        }
        /// <summary>
        /// Backed by sSrvAuthenticationClientCertPath.
        /// </summary>
        [Description("String that contains a path to client authentication certificate list file.")]
        public string SrvAuthenticationCertListPath
        {
            get
            {
                if (GetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
                return sSrvAuthenticationClientCertPath;
            }
            set
            {
                sSrvAuthenticationClientCertPath = value;
                if (SetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
            }
        }
        /// <summary>
        /// Backed by sSrvClientRevocationCertPath.
        /// </summary>
        [Description("String that contains a path to certificate revocation list file.")]
        public string SrvClientRevocationListPath
        {
            get
            {
                if (GetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
                return sSrvClientRevocationCertPath;
            }
            set
            {
                sSrvClientRevocationCertPath = value;
                if (SetServerData() == false)
                {
                    _common.CreateExceptionAndError(sprCommon.FtSprGetLastError());
                }
            }
        }
    }

    /// <summary>
    /// Api version information.
    /// </summary>
     [Description("Api version information.")]
     internal struct FTSPRApiVersion
     {
         /// <summary>
         /// Marshalled first, ahead of the fixed character array.
         /// </summary>
         public UInt32 lApiVersion;
         /// <summary>
         /// ByValArray with SizeConst 32 lays the array out inline as exactly 32 elements rather
         /// than as a pointer.
         /// </summary>
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
         public char[] cApiVersion;
     };

    /// <summary>
    /// FTSPRPort class
    /// </summary>
    [Description("FTSPRPort class")]
    public class FTSPRPort
    {
        /// <summary>Property for the AutoReconnect</summary>    
        private bool FAutoReconnect;
        /// <summary>Property for the BaudRate</summary>    
        private UInt32 FBaudRate;
        /// <summary>Property for the BitrateEmulation</summary>    
        private bool FBitrateEmulation;
        /// <summary>Property for the CacheData</summary>    
        private bool FCacheData;
        /// <summary>Property for the CloseString</summary>    
        private String FCloseString;
        /// <summary>Property for the Cts</summary>    
        private bool FCts;
        /// <summary>Property for the DataBits</summary>    
        private FTSPRDataBits FDataBits;
        /// <summary>Property for the Dcd</summary>    
        private bool FDcd;
        /// <summary>Property for the Dsr</summary>    
        private bool FDsr;
        /// <summary>Property for the FixedBaudRate</summary>    
        private bool FFixedBaudRate;
        /// <summary>Property for the FixedFlowControl</summary>    
        private bool FFixedFlowControl;
        /// <summary>Property for the FixedLineControl</summary>    
        private bool FFixedLineControl;
        /// <summary>Property for the FlowControl</summary>    
        private FTSPRFlowControl FFlowControl;
        /// <summary>Property for the OpenString</summary>    
        private String FOpenString;
        /// <summary>Property for the Parity</summary>    
        private FTSPRParity FParity;
        /// <summary>Property for the PortNo</summary>    
        private UInt32 FPortNo;
        /// <summary>Property for the Protocol</summary>    
        private FTSPRProtocol FProtocol;
        /// <summary>Property for the ReconnectInterval</summary>    
        private UInt32 FReconnectInterval;
        /// <summary>Property for the RemoteAddress</summary>    
        private String FRemoteAddress;
        /// <summary>Property for the Ring</summary>    
        private bool FRing;
        /// <summary>Property for the StopBits</summary>    
        private FTSPRStopBits FStopBits;
        /// <summary>Property for the TcpPort</summary>    
        private UInt16 FTcpPort;
        /// <summary>Property for the UseCloseString</summary>    
        private bool FUseCloseString;
        /// <summary>Property for the UseOpenString</summary>    
        private bool FUseOpenString;
        /// <summary>Property for the UseSSL</summary>    
        private bool FUseSSL;
        /// <summary>Property for the Server</summary>    
        private bool FServer;
        /// <summary>Property for the UseKeepAlive</summary>    
        private bool FUseKeepAlive;
        /// <summary>Property for the KeepAliveInterval</summary>    
        private UInt32 FKeepAliveInterval;
        /// Property for the AcceptIncomingConnection
        private bool FAcceptIncommingConnection;
        /// Property for the DropConnectionOnPortClose
        private bool FDropConnectionOnPortClose;
        /// Property for the UsePhysicalPortAsServer
        private bool FUsePhysicalPortAsServer;
        /// <summary>Property for the UsbComAdapterTroubleshooting</summary>    
        private bool FUsbComAdapterTroubleshooting;
        /// <summary>Property for the TelnetMode</summary>    
        private FTSPRTelnetProtocolSubtype FTelnetMode;
        /// <summary>Property for the UseTimerDataAccumulation</summary>    
        private bool FUseTimerDataAccumulation;
        /// <summary>Property for the TimerDataAccumulation</summary>    
        private UInt32 FTimerDataAccumulation;
        /// <summary>Property for the UseCountDataAccumulation</summary>    
        private bool FUseCountDataAccumulation;
        /// <summary>Property for the CountDataAccumulation</summary>    
        private UInt32 FCountDataAccumulation;

        /// <summary>
        /// Defaults to false in the constructor and is exposed only through SkipCheckCN.
        /// </summary>
        private bool FSkipCheckCN;
        /// <summary>
        /// Constructor for the class FTSPRPort
        /// </summary>      
        public FTSPRPort()
            :base()
        {
            // Only defaults are set here; nothing in this class checks values or links one setting
            // to another.
            this.FAutoReconnect = false;
            // Non-zero by default, while AutoReconnect starts false.
            this.FReconnectInterval = 10;
            this.FCacheData = false;
            this.FUseOpenString = false;
            this.FOpenString = "";
            this.FUseCloseString = false;
            this.FCloseString = "";
            // The Cts, Dsr and Dcd flags start true, while Ring starts false.
            this.FCts = true;
            this.FDsr = true;
            this.FDcd = true;
            this.FRing = false;
            this.FBitrateEmulation = true;
            this.FFixedBaudRate = false;
            // The baud rate starts at 9600 even though FixedBaudRate is false.
            this.FBaudRate = 9600;
            this.FFixedLineControl = false;
            // Together with the next two lines, the line settings default to 8 data bits, no
            // parity and one stop bit.
            this.FDataBits = FTSPRDataBits.ftsprDataBits8;
            this.FParity = FTSPRParity.ftsprParityNone;
            this.FStopBits = FTSPRStopBits.ftsprStopBitsOne;
            this.FFixedFlowControl = false;
            this.FFlowControl = FTSPRFlowControl.ftsprFlowHardware;
            this.FUseSSL = false;
            this.FServer = false;
            this.FUseKeepAlive = false;
            // Starts at 0, while UseKeepAlive is false.
            this.FKeepAliveInterval = 0;
            this.FAcceptIncommingConnection = false;
            this.FDropConnectionOnPortClose = false;
            this.FUsePhysicalPortAsServer = false;
            this.FUsbComAdapterTroubleshooting = false;
            this.FTelnetMode = FTSPRTelnetProtocolSubtype.ftsprTelnetProtoBinary;
            this.FUseTimerDataAccumulation = false;
            // The timer value starts at 100 while its use flag is false; the count value starts at
            // 0.
            this.FTimerDataAccumulation = 100;
            this.FUseCountDataAccumulation = false;
            this.FCountDataAccumulation = 0;
            // FPortNo, FProtocol, FRemoteAddress and FTcpPort are not set here. They keep their
            // type defaults: 0, the zero enum value, null and 0.
            this.FSkipCheckCN = false;
        }

        /// <summary>
        /// Property for the AcceptIncommingConnection
        /// </summary>    
        public bool AcceptIncommingConnection
        {
            get { return FAcceptIncommingConnection; }
            set { FAcceptIncommingConnection = value; }
        }

        /// <summary>
        /// Property for the DropConnectionOnPortClose
        /// </summary>    
        public bool DropConnectionOnPortClose
        {
            get { return FDropConnectionOnPortClose; }
            set { FDropConnectionOnPortClose = value; }
        }

        /// <summary>
        /// Property for the UsePhysicalPortAsServer
        /// </summary>  
        public bool UsePhysicalPortAsServer
        {
            get { return FUsePhysicalPortAsServer; }
            set { FUsePhysicalPortAsServer = value; }
        }

        /// <summary>
        /// Property for the UsbComAdapterTroubleshooting
        /// </summary>    
        public bool UsbComAdapterTroubleshooting
        {
            get { return FUsbComAdapterTroubleshooting; }
            set { FUsbComAdapterTroubleshooting = value; }
        }
        /// <summary>
        /// Property for the AutoReconnect
        /// </summary>    
        public bool AutoReconnect
        {
            get { return FAutoReconnect; }
            set { FAutoReconnect = value; }
        }

        /// <summary>
        /// Property for the BaudRate
        /// </summary>    
        public UInt32 BaudRate
        {
            // Any UInt32 is accepted; nothing checks it against FixedBaudRate or any list of
            // rates.
            get { return FBaudRate; }
            set { FBaudRate = value; }
        }

        /// <summary>
        /// Property for the BitrateEmulation
        /// </summary>    
        public bool BitrateEmulation
        {
            get { return FBitrateEmulation; }
            set { FBitrateEmulation = value; }
        }

        /// <summary>
        /// Property for the CacheData
        /// </summary>    
        public bool CacheData
        {
            get { return FCacheData; }
            set { FCacheData = value; }
        }

        /// <summary>
        /// Property for the CloseString
        /// </summary>    
        public String CloseString
        {
            get { return FCloseString; }
            set { FCloseString = value; }
        }

        /// <summary>
        /// Property for the Cts
        /// </summary>    
        public bool Cts
        {
            get { return FCts; }
            set { FCts = value; }
        }

        /// <summary>
        /// Property for the DataBits
        /// </summary>    
        public FTSPRDataBits DataBits
        {
            get { return FDataBits; }
            set { FDataBits = value; }
        }
        /// <summary>
        /// Property for the Dcd
        /// </summary>    
        public bool Dcd
        {
            get { return FDcd; }
            set { FDcd = value; }
        }

        /// <summary>
        /// Property for the Dsr
        /// </summary>    
        public bool Dsr
        {
            get { return FDsr; }
            set { FDsr = value; }
        }

        /// <summary>
        /// Property for the FixedBaudRate
        /// </summary>    
        public bool FixedBaudRate
        {
            get { return FFixedBaudRate; }
            set { FFixedBaudRate = value; }
        }

        /// <summary>
        /// Property for the FixedFlowControl
        /// </summary>    
        public bool FixedFlowControl
        {
            get { return FFixedFlowControl; }
            set { FFixedFlowControl = value; }
        }

        /// <summary>
        /// Property for the FixedLineControl
        /// </summary>    
        public bool FixedLineControl
        {
            get { return FFixedLineControl; }
            set { FFixedLineControl = value; }
        }
        /// <summary>
        /// Property for the FlowControl
        /// </summary>    
        public FTSPRFlowControl FlowControl
        {
            get { return FFlowControl; }
            set { FFlowControl = value; }
        }

        /// <summary>
        /// Property for the OpenString
        /// </summary>    
        public String OpenString
        {
            get { return FOpenString; }
            set { FOpenString = value; }
        }

        /// <summary>
        /// Property for the Parity
        /// </summary>    
        public FTSPRParity Parity
        {
            get { return FParity; }
            set { FParity = value; }
        }

        /// <summary>
        /// Property for the PortNo
        /// </summary>    
        public UInt32 PortNo
        {
            // Starts at 0 because the constructor never sets it.
            get { return FPortNo; }
            set { FPortNo = value; }
        }

        /// <summary>
        /// Property for the Protocol
        /// </summary>    
        public FTSPRProtocol Protocol
        {
            // Starts as default(FTSPRProtocol), the zero value, whereas FTSPRPhysicalPort starts
            // with ftsprProtoRfc2217.
            get { return FProtocol; }
            set { FProtocol = value; }
        }

        /// <summary>
        /// Property for the ReconnectInterval
        /// </summary>    
        public UInt32 ReconnectInterval
        {
            get { return FReconnectInterval; }
            set { FReconnectInterval = value; }
        }

        /// <summary>
        /// Property for the RemoteAddress
        /// </summary>    
        public String RemoteAddress
        {
            // Starts as null, unlike OpenString and CloseString, which start empty, and unlike
            // FTSPRPhysicalPort.RemoteAddress.
            get { return FRemoteAddress; }
            set { FRemoteAddress = value; }
        }

        /// <summary>
        /// Property for the Ring
        /// </summary>    
        public bool Ring
        {
            get { return FRing; }
            set { FRing = value; }
        }

        /// <summary>
        /// Property for the StopBits
        /// </summary>    
        public FTSPRStopBits StopBits
        {
            get { return FStopBits; }
            set { FStopBits = value; }
        }

        /// <summary>
        /// Property for the TcpPort
        /// </summary>    
        public UInt16 TcpPort
        {
            // Starts at 0 here, while FTSPRPhysicalPort defaults to 19200.
            get { return FTcpPort; }
            set { FTcpPort = value; }
        }

        /// <summary>
        /// Property for the UseCloseString
        /// </summary>    
        public bool UseCloseString
        {
            get { return FUseCloseString; }
            set { FUseCloseString = value; }
        }

        /// <summary>
        /// Property for the UseOpenString
        /// </summary>    
        public bool UseOpenString
        {
            get { return FUseOpenString; }
            set { FUseOpenString = value; }
        }

        /// <summary>
        /// Property for the UseSSL
        /// </summary>    
        public bool UseSSL
        {
            get { return FUseSSL; }
            set { FUseSSL = value; }
        }

        /// <summary>
        /// Property for the Server
        /// </summary>    
        public bool Server
        {
            get { return FServer; }
            set { FServer = value; }
        }

        /// <summary>
        /// Property for the UseKeepAlive
        /// </summary>    
        public bool UseKeepAlive
        {
            get { return FUseKeepAlive; }
            set { FUseKeepAlive = value; }
        }

        /// <summary>
        /// Property for the KeepAliveInterval
        /// </summary>    
        public UInt32 KeepAliveInterval
        {
            get { return FKeepAliveInterval; }
            set { FKeepAliveInterval = value; }
        }

        /// <summary>
        /// Property for the TelnetMode
        /// </summary>    
        public FTSPRTelnetProtocolSubtype TelnetMode
        {
            get { return FTelnetMode; }
            set { FTelnetMode = value; }
        }

        /// <summary>
        /// Property for the UseTimerDataAccumulation
        /// </summary>    
        public bool UseTimerDataAccumulation
        {
            get { return FUseTimerDataAccumulation; }
            set { FUseTimerDataAccumulation = value; }
        }

        /// <summary>
        /// Property for the TimerDataAccumulation
        /// </summary>    
        public UInt32 TimerDataAccumulation
        {
            get { return FTimerDataAccumulation; }
            set { FTimerDataAccumulation = value; }
        }

        /// <summary>
        /// Property for the UseCountDataAccumulation
        /// </summary>    
        public bool UseCountDataAccumulation
        {
            get { return FUseCountDataAccumulation; }
            set { FUseCountDataAccumulation = value; }
        }

        /// <summary>
        /// Property for the CountDataAccumulation
        /// </summary>    
        public UInt32 CountDataAccumulation
        {
            get { return FCountDataAccumulation; }
            set { FCountDataAccumulation = value; }
        }

        /// <summary>
        /// Plain flag, false by default.
        /// </summary>
        public bool SkipCheckCN
        {
            get { return FSkipCheckCN; }
            set { FSkipCheckCN = value; }
        }    
    }


    /// <summary>
    /// FTSPRPortInfo class
    /// </summary>
    [Description("FTSPRPortInfo class")]
    public class FTSPRPortInfo
    {
        /// <summary>Property for the Port</summary>    
        private FTSPRPort FPort;
        /// <summary>Property for the Enabled</summary>    
        private bool FEnabled;
        /// <summary>Property for the Opened</summary>    
        private bool FOpened;
        /// <summary>Property for the Overlapped</summary>    
        private bool FOverlapped;
        /// <summary>Property for the PID</summary>    
        private UInt32 FPID;
        /// <summary>Property for the State</summary>    
        private FTSPRConnectionState FState;

        /// <summary>
        /// Constructor for the class FTSPRPortInfo
        /// </summary>
        public FTSPRPortInfo()
            : base()
        {
            // Each info object owns a fresh FTSPRPort with that class's defaults, so Port is
            // non-null until a caller assigns otherwise.
            this.FPort = new FTSPRPort();
            this.FEnabled = false;
            this.FOpened = false;
            this.FOverlapped = false;
            // Starts at UInt32.MaxValue, 4294967295, rather than 0.
            this.FPID = UInt32.MaxValue;
            // ftsprStateDisconnected is the enum's 0 value.
            this.FState = FTSPRConnectionState.ftsprStateDisconnected;
        }

        /// <summary>
        /// Property for the Port
        /// </summary>    
        public FTSPRPort Port
        {
            // Stores the reference as given, so the caller and this object share one FTSPRPort,
            // and null is accepted.
            get { return FPort; }
            set { FPort = value; }
        }

        /// <summary>
        /// Property for the Enabled
        /// </summary>    
        public bool Enabled
        {
            get { return FEnabled; }
            set { FEnabled = value; }
        }

        /// <summary>
        /// Property for the Opened
        /// </summary>    
        public bool Opened
        {
            get { return FOpened; }
            set { FOpened = value; }
        }

        /// <summary>
        /// Property for the Overlapped
        /// </summary>    
        public bool Overlapped
        {
            get { return FOverlapped; }
            set { FOverlapped = value; }
        }

        /// <summary>
        /// Property for the PID
        /// </summary>    
        public UInt32 PID
        {
            get { return FPID; }
            set { FPID = value; }
        }

        /// <summary>
        /// Property for the State
        /// </summary>    
        public FTSPRConnectionState State
        {
            get { return FState; }
            set { FState = value; }
        }
    }

    /// <summary>
    /// FTSPRPhysicalPort class
    /// </summary>
    [Description("FTSPRPhysicalPort class")]
    public class FTSPRPhysicalPort
    {
        /// <summary>Property for the PortNo</summary>    
        private UInt32 FPortNo;
        /// <summary>Property for the RemoteAddress</summary>    
        private string FRemoteAddress;
        /// <summary>Property for the TcpPort</summary>    
        private UInt16 FTcpPort;
        /// <summary>Property for the Protocol</summary>    
        private FTSPRProtocol FProtocol;
        /// <summary>Property for the CacheData</summary>    
        private bool FCacheData;
        /// <summary>Property for the FixedBaudRate</summary>    
        private bool FFixedBaudRate;
        /// <summary>Property for the BaudRate</summary>    
        private UInt32 FBaudRate;
        /// <summary>Property for the FixedLineControl</summary>    
        private bool FFixedLineControl;
        /// <summary>Property for the DataBits</summary>    
        private FTSPRDataBits FDataBits;
        /// <summary>Property for the Parity</summary>    
        private FTSPRParity FParity;
        /// <summary>Property for the StopBits</summary>    
        private FTSPRStopBits FStopBits;
        /// <summary>Property for the FixedFlowControl</summary>    
        private bool FFixedFlowControl;
        /// <summary>Property for the FlowControl</summary>    
        private FTSPRFlowControl FFlowControl;  
        /// <summary>Property for the UseSSL</summary>    
        private bool FUseSSL;
        /// <summary>Property for the Server</summary>    
        private bool FServer;
        /// <summary>Property for the UsbComAdapterTroubleshooting</summary>    
        private bool FUsbComAdapterTroubleshooting;
        /// <summary>Property for the UseKeepAlive</summary>    
        private bool FUseKeepAlive;
        /// <summary>Property for the KeepAliveInterval</summary>    
        private UInt32 FKeepAliveInterval;
        /// Property for the SkipCheckClientCN
        private bool bSkipCheckClientCN;

        /// <summary>
        /// Constructor for the class FTSPRPhysicalPort
        /// </summary>      
        public FTSPRPhysicalPort()
            : base()
        {
            // Unlike FTSPRPort, this constructor sets every field, including the address, TCP port
            // and protocol.
            this.FPortNo = 0;
            this.FRemoteAddress = "";
            // 19200 is the default TCP port number here.
            this.FTcpPort = 19200;
            this.FCacheData = false;
            this.FFixedBaudRate = false;
            this.FBaudRate = 9600;
            this.FFixedLineControl = false;
            this.FDataBits = FTSPRDataBits.ftsprDataBits8;
            this.FParity = FTSPRParity.ftsprParityNone;
            this.FStopBits = FTSPRStopBits.ftsprStopBitsOne;
            this.FFixedFlowControl = false;
            this.FFlowControl = FTSPRFlowControl.ftsprFlowHardware;
            // The physical port defaults to the ftsprProtoRfc2217 member.
            this.FProtocol = FTSPRProtocol.ftsprProtoRfc2217;
            this.FUseSSL = false;
            this.FServer = false;
            this.FUsbComAdapterTroubleshooting = false;
            this.FUseKeepAlive = false;
            this.FKeepAliveInterval = 0;
            // The flag starts false and is exposed as SkipCheckClientCN.
            this.bSkipCheckClientCN = false;
        }

        /// <summary>
        /// Property for the BaudRate
        /// </summary>    
        public UInt32 BaudRate
        {
            get { return FBaudRate; }
            set { FBaudRate = value; }
        }

        /// <summary>
        /// Property for the CacheData
        /// </summary>    
        public bool CacheData
        {
            get { return FCacheData; }
            set { FCacheData = value; }
        }

        /// <summary>
        /// Property for the DataBits
        /// </summary>    
        public FTSPRDataBits DataBits
        {
            get { return FDataBits; }
            set { FDataBits = value; }
        }

        /// <summary>
        /// Property for the FixedBaudRate
        /// </summary>    
        public bool FixedBaudRate
        {
            get { return FFixedBaudRate; }
            set { FFixedBaudRate = value; }
        }

        /// <summary>
        /// Property for the FixedFlowControl
        /// </summary>    
        public bool FixedFlowControl
        {
            get { return FFixedFlowControl; }
            set { FFixedFlowControl = value; }
        }

        /// <summary>
        /// Property for the FixedLineControl
        /// </summary>    
        public bool FixedLineControl
        {
            get { return FFixedLineControl; }
            set { FFixedLineControl = value; }
        }

        /// <summary>
        /// Property for the FlowControl
        /// </summary>    
        public FTSPRFlowControl FlowControl
        {
            get { return FFlowControl; }
            set { FFlowControl = value; }
        }

        /// <summary>
        /// Property for the Parity
        /// </summary>    
        public FTSPRParity Parity
        {
            get { return FParity; }
            set { FParity = value; }
        }

        /// <summary>
        /// Property for the PortNo
        /// </summary>    
        public UInt32 PortNo
        {
            get { return FPortNo; }
            set { FPortNo = value; }
        }

        /// <summary>
        /// Property for the Protocol
        /// </summary>    
        public FTSPRProtocol Protocol
        {
            get { return FProtocol; }
            set { FProtocol = value; }
        }

        /// <summary>
        /// Property for the RemoteAddress
        /// </summary>    
        public string RemoteAddress
        {
            get { return FRemoteAddress; }
            set { FRemoteAddress = value; }
        }

        /// <summary>
        /// Property for the StopBits
        /// </summary>    
        public FTSPRStopBits StopBits
        {
            get { return FStopBits; }
            set { FStopBits = value; }
        }

        /// <summary>
        /// Property for the TcpPort
        /// </summary>    
        public UInt16 TcpPort
        {
            get { return FTcpPort; }
            set { FTcpPort = value; }
        }

        /// <summary>
        /// Property for the UseSSL
        /// </summary>    
        public bool UseSSL
        {
            get { return FUseSSL; }
            set { FUseSSL = value; }
        }

        /// <summary>
        /// Property for the Server
        /// </summary>    
        public bool Server
        {
            get { return FServer; }
            set { FServer = value; }
        }

        /// <summary>
        /// Property for the UsbComAdapterTroubleshooting
        /// </summary>    
        public bool UsbComAdapterTroubleshooting
        {
            get { return FUsbComAdapterTroubleshooting; }
            set { FUsbComAdapterTroubleshooting = value; }
        }

        /// <summary>
        /// Property for the UseKeepAlive
        /// </summary>    
        public bool UseKeepAlive
        {
            get { return FUseKeepAlive; }
            set { FUseKeepAlive = value; }
        }

        /// <summary>
        /// Property for the KeepAliveInterval
        /// </summary>    
        public UInt32 KeepAliveInterval
        {
            get { return FKeepAliveInterval; }
            set { FKeepAliveInterval = value; }
        }

        /// <summary>
        /// Plain flag backed by bSkipCheckClientCN.
        /// </summary>
        public bool SkipCheckClientCN
        {
            get { return bSkipCheckClientCN; }
            set { bSkipCheckClientCN = value; }
        }    
    }

    /// <summary>
    /// FTSPRPhysicalPortInfo class
    /// </summary>
    [Description("FTSPRPhysicalPortInfo class")]
    public class FTSPRPhysicalPortInfo
    {
        /// <summary>Property for the Port</summary>    
        private FTSPRPhysicalPort FPort;
        /// <summary>Property for the Enabled</summary>    
        private bool FEnabled;
        /// <summary>Property for the Opened</summary>    
        private bool FOpened;
        /// <summary>Property for the State</summary>    
        private FTSPRConnectionState FState;
        /// <summary>Property for the UsePhysicalPort</summary>    
        private bool FUsePhysicalPort;

        /// <summary>
        /// Constructor for the class FTSPRPhysicalPortInfo
        /// </summary>        
        public FTSPRPhysicalPortInfo()
            : base()
        {
            // Starts with its own FTSPRPhysicalPort, so Port is non-null until replaced; the
            // setter accepts null.
            this.FPort = new FTSPRPhysicalPort();
            this.FEnabled = false;
            this.FOpened = false;
            this.FState = FTSPRConnectionState.ftsprStateDisconnected;
            // Starts false, like Enabled and Opened, with State at the disconnected value.
            this.FUsePhysicalPort = false;
        }

        /// <summary>
        /// Property for the Port
        /// </summary>    
        public FTSPRPhysicalPort Port
        {
            get { return FPort; }
            set { FPort = value; }
        }

        /// <summary>
        /// Property for the Enabled
        /// </summary>    
        public bool Enabled
        {
            get { return FEnabled; }
            set { FEnabled = value; }
        }

        /// <summary>
        /// Property for the Opened
        /// </summary>    
        public bool Opened
        {
            get { return FOpened; }
            set { FOpened = value; }
        }

        /// <summary>
        /// Property for the State
        /// </summary>    
        public FTSPRConnectionState State
        {
            get { return FState; }
            set { FState = value; }
        }

        /// <summary>
        /// Property for the UsePhysicalPort
        /// </summary>    
        public bool UsePhysicalPort
        {
            get { return FUsePhysicalPort; }
            set { FUsePhysicalPort = value; }
        }
    }

    /// ConnectionState enum
    [Description("")]
    public enum FTSPRConnectionState : uint
    {
        /// <summary>
        /// Values are fixed at 0 through 3 on a uint base, so each member converts to and from a
        /// stable number. The zero value, ftsprStateDisconnected, is also
        /// default(FTSPRConnectionState).
        /// </summary>
        [Description("")]
        ftsprStateDisconnected = 0,

        [Description("")]
        ftsprStateConnected = 1,

        [Description("")]
        ftsprStateConnecting = 2,

        [Description("")]
        ftsprStateBroken = 3
    }

    /// DataBits enum
    [Description("")]
    public enum FTSPRDataBits : uint
    {
        /// <summary>
        /// Each member's value equals its bit count, so casting to uint gives 5 to 8 directly. No
        /// member is 0, so default(FTSPRDataBits) is unnamed, which is why both port constructors
        /// set ftsprDataBits8 explicitly.
        /// </summary>
        [Description("")]
        ftsprDataBits5 = 5,

        [Description("")]
        ftsprDataBits6 = 6,

        [Description("")]
        ftsprDataBits7 = 7,

        [Description("")]
        ftsprDataBits8 = 8
    }
}
