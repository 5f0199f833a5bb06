/*
 * Stand-in for the native API ftsprapi.dll and the service behind it.
 *
 * It keeps the service's settings in the memory of the process: whether the program is enabled,
 * the virtual ports, the shared physical ports, the client and server SSL settings, the last error
 * and the registered callback. It makes no serial device and sends nothing over the network. The
 * physical ports are the numbers listed in the environment variable FTSPR_PHYSICAL_PORTS ("1,2"
 * for COM1 and COM2). The licence is a demo licence, and no key lifts it.
 *
 * Built with gcc -shared -fPIC into libftsprapi.so, which Mono loads for DllImport("ftsprapi.dll").
 */
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* FTSPRErrorCode (src/FTSPRErrorCode.cs) */
enum
{
	ftsprErrorOk = 0,
	ftsprErrorInvalidParameter = 4,
	ftsprErrorAlreadyInitialized = 5,
	ftsprErrorLicenseQuotaExceeded = 101,
	ftsprErrorNoMoreItems = 200,
	ftsprErrorPortAlreadyExists,
	ftsprErrorNoSuchPort,
	ftsprErrorIncompatibleApiVersion,
	ftsprErrorSslClnApplyingSettings,
	ftsprErrorSslClnCertFileNotFound,
	ftsprErrorSslClnKeyFileNotFound,
	ftsprErrorSslClnTrustedCertFileNotFound,
	ftsprErrorSslClnInvalidCertFile,
	ftsprErrorSslClnInvalidKeyFile,
	ftsprErrorSslClnInvalidTrustedCertFile,
	ftsprErrorSslSrvApplyingSettings,
	ftsprErrorSslSrvCertFileNotFound,
	ftsprErrorSslSrvKeyFileNotFound,
	ftsprErrorSslSrvCertClientListFileNotFound,
	ftsprErrorSslSrvCertChainFileNotFound,
	ftsprErrorSslSrvRevocationListFileNotFound,
	ftsprErrorSslSrvInvalidCertFile,
	ftsprErrorSslSrvInvalidKeyFile,
	ftsprErrorSslSrvInvalidCertClientListFile,
	ftsprErrorSslSrvInvalidCertChainFile,
	ftsprErrorSslSrvInvalidRevocationListFile,
	ftsprErrorSslSrvForceResetting
};

/* The Description texts of src/FTSPRErrorCode.cs */
static const struct { uint32_t code; const char *text; } messages[] =
{
	{ 0, "OK" },
	{ 1, "Service is not available. It seems it has not been started successfully or been stopped." },
	{ 2, "Internal service error." },
	{ 3, "Internal API error." },
	{ 4, "Invalid parameter." },
	{ 5, "API is already initialized." },
	{ 100, "Trial period is expired. Program is disabled now." },
	{ 101, "Current license key allows to add specified number of virtual ports only." },
	{ 102, "Program has detected excess of allowed number of licenses in the network. Program is disabled now." },
	{ 200, "There is no object (possible reason: index is too high)." },
	{ 201, "This port (or ports pair) is already exists." },
	{ 202, "There is no such port (or ports pair)." },
	{ 203, "API DLL version is not compatible with the version that requiers service" },
	{ 204, "Error while applying client SSL settings" },
	{ 205, "Client authentication certificate file not found" },
	{ 206, "Client private key file not found" },
	{ 207, "Client trusted authority certificate file not found" },
	{ 208, "Client certificate file is not certificate file in PEM format" },
	{ 209, "Client private key file is not key file in PEM format" },
	{ 210, "Client trusted certificate file is not certificate file in PEM format" },
	{ 211, "Error while applying server SSL settings" },
	{ 212, "Server authentication certificate file not found" },
	{ 213, "Server private key file not found" },
	{ 214, "Client authentication certificate list file not found" },
	{ 215, "Certification Authorities chain file not found" },
	{ 216, "Client Revocation List file is not found" },
	{ 217, "Server authentication certificate file is not certificate file in PEM format" },
	{ 218, "Server private key file is not key file in PEM format" },
	{ 219, "Client authentication certificate list file is not a file in PEM format" },
	{ 220, "Certification Authorities chain file is not a file in PEM format" },
	{ 221, "Client Revocation List file doesn't contain revoked certificates" },
	{ 222, "There are some ports with enabled SSL" }
};

/* The structs as the library marshals them (src/FTSPR*.cs, FTSPRApiVersion in src/FTSPRSecurity.cs) */
typedef struct
{
	uint32_t unPortNo;
	char cRemoteAddress[255];
	uint16_t unTcpPort;
	uint32_t Protocol;
	int32_t bAutoReconnect;
	uint32_t ulReconnectInterval;
	int32_t bCacheData;
	int32_t bOpenString;
	char OpenString[255];
	int32_t bCloseString;
	char CloseString[255];
	int32_t bCts, bDsr, bDcd, bRing;
	int32_t bBitrateEmulation;
	int32_t bFixedBaudRate;
	uint32_t ulBaudRate;
	int32_t bFixedLineControl;
	uint32_t DataBits, Parity, StopBits;
	int32_t bFixedFlowControl;
	uint32_t FlowControl;
	int32_t bUseSSL;
	int32_t bServer;
	int32_t bUseKeepAlive;
	uint32_t ulKeepAliveInterval;
	int32_t bAcceptIncommingConnection;
	int32_t bDropConnectionOnPortClose;
	int32_t bUsePhysicalPortAsServer;
	int32_t bUsbComAdapterTroubleshooting;
	uint32_t TelnetMode;
	int32_t bUseTimerDataAccumulation;
	uint32_t ulTimerDataAccumulation;
	int32_t bUseCountDataAccumulation;
	uint32_t ulCountDataAccumulation;
	int32_t bSkipCheckCN;
} FTSPR_PORT;

typedef struct
{
	FTSPR_PORT Port;
	int32_t bEnabled;
	int32_t bOpened;
	uint32_t dwPid;
	uint32_t State;
	int32_t bOverlapped;
} FTSPR_PORTINFO;

typedef struct
{
	uint32_t unPortNo;
	char cRemoteAddress[255];
	uint16_t unTcpPort;
	uint32_t Protocol;
	int32_t bCacheData;
	int32_t bFixedBaudRate;
	uint32_t ulBaudRate;
	int32_t bFixedLineControl;
	uint32_t DataBits, Parity, StopBits;
	int32_t bFixedFlowControl;
	uint32_t FlowControl;
	int32_t bUseSSL;
	int32_t bServer;
	int32_t bUsbComAdapterTroubleshooting;
	int32_t bUseKeepAlive;
	uint32_t ulKeepAliveInterval;
	int32_t bSkipCheckClientCN;
} FTSPR_PHYSICAL_PORT;

typedef struct
{
	FTSPR_PHYSICAL_PORT Port;
	int32_t bEnabled;
	int32_t bOpened;
	uint32_t State;
	int32_t bUsePhysicalPort;
} FTSPR_PHYSICAL_PORTINFO;

typedef struct
{
	uint32_t lServiceVersion, lBusVersion, lFuncVersion, lAppVersion;
	char cAppVersion[32];
} FTSPRVersionInfo;

typedef struct
{
	FTSPRVersionInfo Version;
	uint32_t LicenseType;
	uint32_t unNumberOfLicenses;
	uint32_t unNumberOfPorts;
	char cLicensedUser[255];
	char cLicensedCompany[255];
	char cExpirationDate[64];
} FTSPRInfo;

typedef struct
{
	uint32_t lApiVersion;
	char cApiVersion[32];
} FTSPRApiVersion;

typedef void (*LPFNSPREVENTS)(uint32_t Event, void *ulValue, void *Context);

#define NUMBER_OF_PORTS 4	/* the demo licence's quota of virtual ports */
#define MAX_PHYSICAL 256
#define PATH_LEN 260		/* characters of a path, with its terminator */
#define ftsprEventGeneral 0
#define ftsprStateDisconnected 0
#define ftsprLicenseDemo 0
#define ftsprLicenseKeyInvalid 3

static uint32_t last_error;
static LPFNSPREVENTS callback;
static void *context;
static int32_t enabled = 1;

static FTSPR_PORT virtuals[NUMBER_OF_PORTS];	/* in ascending order of number */
static uint32_t virtual_count;

static uint32_t physical[MAX_PHYSICAL];			/* the last enumeration */
static uint32_t physical_count;
static FTSPR_PHYSICAL_PORT shared[MAX_PHYSICAL];	/* the shared physical ports */
static uint32_t shared_count;

static int32_t cln_cert, cln_trusted;
static char cln_cert_path[PATH_LEN], cln_key_path[PATH_LEN], cln_trusted_path[PATH_LEN];

static int32_t srv_cert, srv_chain, srv_client, srv_revocation;
static char srv_cert_path[PATH_LEN], srv_key_path[PATH_LEN], srv_chain_path[PATH_LEN];
static char srv_client_path[PATH_LEN], srv_revocation_path[PATH_LEN];

static int32_t fail(uint32_t code)
{
	last_error = code;
	return 0;
}

static int32_t succeed(void)
{
	last_error = ftsprErrorOk;
	return 1;
}

/* A call that changed the state succeeds and notifies the registered callback. */
static int32_t changed(void)
{
	if (callback)
		callback(ftsprEventGeneral, 0, context);
	return succeed();
}

static void copy_text(char *to, size_t size, const char *from)
{
	snprintf(to, size, "%s", from ? from : "");
}

/* UTF-16 from the library into UTF-8 of at most size bytes; NULL gives "". */
static void from_wide(char *to, size_t size, const uint16_t *from)
{
	size_t n = 0;
	to[0] = 0;
	if (!from)
		return;
	while (from[n])
		n++;
	iconv_t cd = iconv_open("UTF-8", "UTF-16LE");
	char *in = (char *)from, *out = to;
	size_t in_left = n * 2, out_left = size - 1;
	iconv(cd, &in, &in_left, &out, &out_left);
	iconv_close(cd);
	*out = 0;
}

/* UTF-8 into a UTF-16 buffer of PATH_LEN characters, zero-terminated. */
static void to_wide(uint16_t *to, const char *from)
{
	iconv_t cd = iconv_open("UTF-16LE", "UTF-8");
	char *in = (char *)from, *out = (char *)to;
	size_t in_left = strlen(from), out_left = (PATH_LEN - 1) * 2;
	iconv(cd, &in, &in_left, &out, &out_left);
	iconv_close(cd);
	*(uint16_t *)out = 0;
}

/* ftsprErrorOk where the file exists and holds marker, else not_found or invalid. */
static uint32_t check_file(const char *path, const char *marker, uint32_t not_found, uint32_t invalid)
{
	FILE *f = fopen(path, "rb");
	if (!f)
		return not_found;
	char *data = NULL;
	size_t size = 0, got;
	char block[4096];
	while ((got = fread(block, 1, sizeof block, f)) > 0)
	{
		data = realloc(data, size + got + 1);
		memcpy(data + size, block, got);
		size += got;
		data[size] = 0;
	}
	fclose(f);
	int found = data && strstr(data, marker);
	free(data);
	return found ? ftsprErrorOk : invalid;
}

#define CERTIFICATE "-----BEGIN CERTIFICATE-----"
#define PRIVATE_KEY "PRIVATE KEY-----"
#define CRL "-----BEGIN X509 CRL-----"

/* Reads FTSPR_PHYSICAL_PORTS again into physical[]. */
static void enum_physical(void)
{
	const char *list = getenv("FTSPR_PHYSICAL_PORTS");
	physical_count = 0;
	while (list && *list && physical_count < MAX_PHYSICAL)
	{
		char *end;
		unsigned long no = strtoul(list, &end, 10);
		if (end == list)
			end++;
		else if (no)
			physical[physical_count++] = (uint32_t)no;
		list = end;
	}
}

static int is_physical(uint32_t no)
{
	enum_physical();
	for (uint32_t i = 0; i < physical_count; i++)
		if (physical[i] == no)
			return 1;
	return 0;
}

static FTSPR_PORT *find_virtual(uint32_t no)
{
	for (uint32_t i = 0; i < virtual_count; i++)
		if (virtuals[i].unPortNo == no)
			return &virtuals[i];
	return NULL;
}

static FTSPR_PHYSICAL_PORT *find_shared(uint32_t no)
{
	for (uint32_t i = 0; i < shared_count; i++)
		if (shared[i].unPortNo == no)
			return &shared[i];
	return NULL;
}

/* The checks that virtual and physical port settings share. */
static int valid_settings(uint16_t tcp_port, uint32_t protocol, uint32_t data_bits, uint32_t parity,
	uint32_t stop_bits, uint32_t flow_control, int32_t server, const char *address)
{
	return tcp_port != 0 && protocol <= 1 && data_bits >= 5 && data_bits <= 8 && parity <= 4
		&& stop_bits <= 2 && flow_control <= 2 && (server || address[0]);
}

/* FTSPRPort's defaults (src/FTSPRSecurity.cs) */
static void default_port(FTSPR_PORT *p, uint32_t no, uint16_t tcp_port, uint32_t protocol)
{
	memset(p, 0, sizeof *p);
	p->unPortNo = no;
	p->unTcpPort = tcp_port;
	p->Protocol = protocol;
	p->ulReconnectInterval = 10;
	p->bCts = p->bDsr = p->bDcd = 1;
	p->bBitrateEmulation = 1;
	p->ulBaudRate = 9600;
	p->DataBits = 8;
	p->ulTimerDataAccumulation = 100;
}

/* FTSPRPhysicalPort's defaults (src/FTSPRSecurity.cs) */
static void default_physical(FTSPR_PHYSICAL_PORT *p, uint32_t no)
{
	memset(p, 0, sizeof *p);
	p->unPortNo = no;
	p->unTcpPort = 19200;
	p->Protocol = 1;
	p->ulBaudRate = 9600;
	p->DataBits = 8;
}

static int32_t set_virtual(const FTSPR_PORT *p)
{
	if (p->unPortNo == 0 || !valid_settings(p->unTcpPort, p->Protocol, p->DataBits, p->Parity,
		p->StopBits, p->FlowControl, p->bServer, p->cRemoteAddress) || p->TelnetMode > 1)
		return fail(ftsprErrorInvalidParameter);
	if (is_physical(p->unPortNo))
		return fail(ftsprErrorPortAlreadyExists);
	FTSPR_PORT *old = find_virtual(p->unPortNo);
	if (old)
		*old = *p;
	else
	{
		if (virtual_count >= NUMBER_OF_PORTS)
			return fail(ftsprErrorLicenseQuotaExceeded);
		uint32_t i = virtual_count++;
		for (; i > 0 && virtuals[i - 1].unPortNo > p->unPortNo; i--)
			virtuals[i] = virtuals[i - 1];
		virtuals[i] = *p;
	}
	return changed();
}

static int32_t set_physical(const FTSPR_PHYSICAL_PORT *p)
{
	if (!is_physical(p->unPortNo))
		return fail(ftsprErrorNoSuchPort);
	if (!valid_settings(p->unTcpPort, p->Protocol, p->DataBits, p->Parity, p->StopBits,
		p->FlowControl, p->bServer, p->cRemoteAddress))
		return fail(ftsprErrorInvalidParameter);
	FTSPR_PHYSICAL_PORT *old = find_shared(p->unPortNo);
	if (!old)
		old = &shared[shared_count++];
	*old = *p;
	return changed();
}

uint32_t FtSprGetLastError(void)
{
	return last_error;
}

uint32_t FtSprGetErrorMessageW(uint32_t ErrorCode, char *ErrorMessage, uint32_t MessageLength)
{
	for (size_t i = 0; i < sizeof messages / sizeof messages[0]; i++)
		if (messages[i].code == ErrorCode && MessageLength > 0)
		{
			copy_text(ErrorMessage, MessageLength, messages[i].text);
			return (uint32_t)strlen(ErrorMessage);
		}
	return 0;
}

uint32_t FtSprApiInit(LPFNSPREVENTS lpfnOnEvent, void *Context)
{
	if (callback)
		return last_error = ftsprErrorAlreadyInitialized;
	callback = lpfnOnEvent;
	context = Context;
	return last_error = ftsprErrorOk;
}

int32_t FtSprApiUninit(void *Context)
{
	if (!callback || Context != context)
		return fail(ftsprErrorInvalidParameter);
	callback = NULL;
	context = NULL;
	return succeed();
}

int32_t FtSprGetInfo(FTSPRInfo *Info)
{
	memset(Info, 0, sizeof *Info);
	Info->Version.lServiceVersion = Info->Version.lBusVersion = 1;
	Info->Version.lFuncVersion = Info->Version.lAppVersion = 1;
	copy_text(Info->Version.cAppVersion, sizeof Info->Version.cAppVersion, "1.0 stand-in");
	Info->LicenseType = ftsprLicenseDemo;
	Info->unNumberOfLicenses = 1;
	Info->unNumberOfPorts = NUMBER_OF_PORTS;
	return succeed();
}

static int32_t api_version(FTSPRApiVersion *ver)
{
	memset(ver, 0, sizeof *ver);
	ver->lApiVersion = 1;
	copy_text(ver->cApiVersion, sizeof ver->cApiVersion, "1.0");
	return succeed();
}

int32_t FtSprGetApiVersion(FTSPRApiVersion *ver)
{
	return api_version(ver);
}

int32_t FtSprGetRequiredApiVersion(FTSPRApiVersion *ver)
{
	return api_version(ver);
}

int32_t FtSprApplyTextKey(const uint16_t *Key, uint32_t *KeyStatus)
{
	if (!Key || !Key[0])
		return fail(ftsprErrorInvalidParameter);
	*KeyStatus = ftsprLicenseKeyInvalid;
	return succeed();
}

int32_t FtSprEnable(int32_t Enable)
{
	enabled = Enable != 0;
	return changed();
}

int32_t FtSprIsEnabled(int32_t *Enabled)
{
	*Enabled = enabled;
	return succeed();
}

int32_t FtSprEnumPhysical(uint32_t *PortsCount)
{
	enum_physical();
	*PortsCount = physical_count;
	return succeed();
}

int32_t FtSprGetPhysical(uint32_t Index, uint32_t *PortNo)
{
	if (Index >= physical_count)
		return fail(ftsprErrorNoMoreItems);
	*PortNo = physical[Index];
	return succeed();
}

int32_t FtSprGetPhysicalInfo(uint32_t PortNo, FTSPR_PHYSICAL_PORTINFO *PortInfo)
{
	if (!is_physical(PortNo))
		return fail(ftsprErrorNoSuchPort);
	FTSPR_PHYSICAL_PORT *p = find_shared(PortNo);
	memset(PortInfo, 0, sizeof *PortInfo);
	if (p)
		PortInfo->Port = *p;
	else
		default_physical(&PortInfo->Port, PortNo);
	PortInfo->bEnabled = 1;
	PortInfo->State = ftsprStateDisconnected;
	PortInfo->bUsePhysicalPort = p != NULL;
	return succeed();
}

int32_t FtSprSetPhysicalSrv(uint32_t PortNo, uint16_t TcpPort, uint32_t Protocol)
{
	FTSPR_PHYSICAL_PORT p;
	default_physical(&p, PortNo);
	p.unTcpPort = TcpPort;
	p.Protocol = Protocol;
	p.bServer = 1;
	return set_physical(&p);
}

int32_t FtSprSetPhysicalEx(FTSPR_PHYSICAL_PORT *Port)
{
	FTSPR_PHYSICAL_PORT p = *Port;
	p.cRemoteAddress[sizeof p.cRemoteAddress - 1] = 0;
	return set_physical(&p);
}

int32_t FtSprEnumVirtual(uint32_t *PortsCount)
{
	*PortsCount = virtual_count;
	return succeed();
}

int32_t FtSprGetVirtual(uint32_t Index, uint32_t *PortNo)
{
	if (Index >= virtual_count)
		return fail(ftsprErrorNoMoreItems);
	*PortNo = virtuals[Index].unPortNo;
	return succeed();
}

int32_t FtSprGetVirtualInfo(uint32_t PortNo, FTSPR_PORTINFO *PortInfo)
{
	FTSPR_PORT *p = find_virtual(PortNo);
	if (!p)
		return fail(ftsprErrorNoSuchPort);
	memset(PortInfo, 0, sizeof *PortInfo);
	PortInfo->Port = *p;
	PortInfo->bEnabled = enabled;
	PortInfo->dwPid = 0xFFFFFFFF;
	PortInfo->State = ftsprStateDisconnected;
	return succeed();
}

int32_t FtSprSetVirtual(uint32_t PortNo, const char *RemoteAddress, uint16_t TcpPort, uint32_t Protocol)
{
	FTSPR_PORT p;
	default_port(&p, PortNo, TcpPort, Protocol);
	copy_text(p.cRemoteAddress, sizeof p.cRemoteAddress, RemoteAddress);
	return set_virtual(&p);
}

int32_t FtSprSetVirtualSrv(uint32_t PortNo, uint16_t TcpPort, uint32_t Protocol)
{
	FTSPR_PORT p;
	default_port(&p, PortNo, TcpPort, Protocol);
	p.bServer = 1;
	return set_virtual(&p);
}

int32_t FtSprSetVirtualEx(FTSPR_PORT *Port)
{
	FTSPR_PORT p = *Port;
	p.cRemoteAddress[sizeof p.cRemoteAddress - 1] = 0;
	return set_virtual(&p);
}

int32_t FtSprUseAccumulateDataSettings(uint32_t PortNo, int32_t UseTimeAccumulation, uint32_t TimeAccumulation,
	int32_t UseSizeAccumulation, uint32_t SizeAccumulation)
{
	FTSPR_PORT *p = find_virtual(PortNo);
	if (!p)
		return fail(ftsprErrorNoSuchPort);
	p->bUseTimerDataAccumulation = UseTimeAccumulation;
	p->ulTimerDataAccumulation = TimeAccumulation;
	p->bUseCountDataAccumulation = UseSizeAccumulation;
	p->ulCountDataAccumulation = SizeAccumulation;
	return changed();
}

int32_t FtSprUseAutoReconnectSettings(uint32_t PortNo, int32_t UseAutoReconnect, uint32_t ReconnectInterval,
	int32_t CacheDataWhenBroken)
{
	FTSPR_PORT *p = find_virtual(PortNo);
	if (!p)
		return fail(ftsprErrorNoSuchPort);
	p->bAutoReconnect = UseAutoReconnect;
	p->ulReconnectInterval = ReconnectInterval;
	p->bCacheData = CacheDataWhenBroken;
	return changed();
}

int32_t FtSprUseKeepAliveSettings(uint32_t PortNo, int32_t UseKeepAlive, uint32_t KeepAliveInterval)
{
	FTSPR_PORT *p = find_virtual(PortNo);
	if (!p)
		return fail(ftsprErrorNoSuchPort);
	p->bUseKeepAlive = UseKeepAlive;
	p->ulKeepAliveInterval = KeepAliveInterval;
	return changed();
}

int32_t FtSprRemovePort(uint32_t PortNo)
{
	FTSPR_PORT *p = find_virtual(PortNo);
	FTSPR_PHYSICAL_PORT *s = find_shared(PortNo);
	if (p)
	{
		memmove(p, p + 1, (size_t)(virtuals + virtual_count - (p + 1)) * sizeof *p);
		virtual_count--;
	}
	else if (s)
		*s = shared[--shared_count];
	else
		return fail(ftsprErrorNoSuchPort);
	return changed();
}

int32_t FtSprRemoveAll(void)
{
	virtual_count = 0;
	return changed();
}

int32_t FtSprGetClientSSLSettingsA(int32_t *EnableCert, char *BufCert, uint32_t BufCertLen, char *BufKey,
	uint32_t BufKeyLen, int32_t *EnableTrustedCert, char *BufTrustedCert, uint32_t BufTrustedCertLen)
{
	*EnableCert = cln_cert;
	copy_text(BufCert, BufCertLen, cln_cert_path);
	copy_text(BufKey, BufKeyLen, cln_key_path);
	*EnableTrustedCert = cln_trusted;
	copy_text(BufTrustedCert, BufTrustedCertLen, cln_trusted_path);
	return last_error = ftsprErrorOk;
}

int32_t FtSprSetClientSSLSettingsW(int32_t EnableCert, const uint16_t *CertPath, const uint16_t *KeyPath,
	int32_t EnableTrustedCert, const uint16_t *TrustedCertPath)
{
	char cert[PATH_LEN], key[PATH_LEN], trusted[PATH_LEN];
	from_wide(cert, PATH_LEN, CertPath);
	from_wide(key, PATH_LEN, KeyPath);
	from_wide(trusted, PATH_LEN, TrustedCertPath);

	/* A write checks only what it switches on; a refused write stores nothing. */
	uint32_t res = ftsprErrorOk;
	if (EnableCert)
	{
		res = check_file(cert, CERTIFICATE, ftsprErrorSslClnCertFileNotFound, ftsprErrorSslClnInvalidCertFile);
		if (!res)
			res = check_file(key, PRIVATE_KEY, ftsprErrorSslClnKeyFileNotFound, ftsprErrorSslClnInvalidKeyFile);
	}
	if (!res && EnableTrustedCert)
		res = check_file(trusted, CERTIFICATE, ftsprErrorSslClnTrustedCertFileNotFound,
			ftsprErrorSslClnInvalidTrustedCertFile);
	if (res)
		return (int32_t)(last_error = res);

	cln_cert = EnableCert != 0;
	copy_text(cln_cert_path, PATH_LEN, cert);
	copy_text(cln_key_path, PATH_LEN, key);
	cln_trusted = EnableTrustedCert != 0;
	copy_text(cln_trusted_path, PATH_LEN, trusted);
	changed();
	return ftsprErrorOk;
}

int32_t FtSprGetAuthenticationCertA(int32_t *Enabled, char *Buffer, uint32_t BufferLen)
{
	*Enabled = cln_trusted;
	copy_text(Buffer, BufferLen, cln_trusted_path);
	return succeed();
}

/* The trusted-cert pair of the client settings */
int32_t FtSprSetAuthenticationCertW(int32_t Enable, const uint16_t *CertPath)
{
	char trusted[PATH_LEN];
	from_wide(trusted, PATH_LEN, CertPath);
	uint32_t res = Enable ? check_file(trusted, CERTIFICATE, ftsprErrorSslClnTrustedCertFileNotFound,
		ftsprErrorSslClnInvalidTrustedCertFile) : ftsprErrorOk;
	if (res)
		return fail(res);
	cln_trusted = Enable != 0;
	copy_text(cln_trusted_path, PATH_LEN, trusted);
	return changed();
}

int32_t FtSprGetServerSSLSettingsW(int32_t *EnableCert, uint16_t *BufCert, uint16_t *BufKey, int32_t *EnableChain,
	uint16_t *BufChainCert, int32_t *EnableClient, uint16_t *BufClientList, int32_t *EnableRevocation,
	uint16_t *BufRevocList)
{
	*EnableCert = srv_cert;
	to_wide(BufCert, srv_cert_path);
	to_wide(BufKey, srv_key_path);
	*EnableChain = srv_chain;
	to_wide(BufChainCert, srv_chain_path);
	*EnableClient = srv_client;
	to_wide(BufClientList, srv_client_path);
	*EnableRevocation = srv_revocation;
	to_wide(BufRevocList, srv_revocation_path);
	return last_error = ftsprErrorOk;
}

int32_t FtSprSetServerSSLSettingsW(int32_t ForceResetSSL, int32_t EnableCert, const uint16_t *CertPath,
	const uint16_t *KeyPath, int32_t EnableChain, const uint16_t *ChainCertPath, int32_t NeedCheckChain,
	int32_t EnableAuthClient, const uint16_t *ClientListCert, int32_t NeedCheckClient, int32_t EnableCLR,
	const uint16_t *PathCLR, int32_t NeedCheckCLR)
{
	char cert[PATH_LEN], key[PATH_LEN], chain[PATH_LEN], client[PATH_LEN], revocation[PATH_LEN];
	from_wide(cert, PATH_LEN, CertPath);
	from_wide(key, PATH_LEN, KeyPath);
	from_wide(chain, PATH_LEN, ChainCertPath);
	from_wide(client, PATH_LEN, ClientListCert);
	from_wide(revocation, PATH_LEN, PathCLR);

	uint32_t res = ftsprErrorOk;
	if (!ForceResetSSL)
	{
		for (uint32_t i = 0; i < virtual_count; i++)
			if (virtuals[i].bUseSSL)
				res = ftsprErrorSslSrvForceResetting;
		for (uint32_t i = 0; i < shared_count; i++)
			if (shared[i].bUseSSL)
				res = ftsprErrorSslSrvForceResetting;
	}
	if (!res && EnableCert)
	{
		res = check_file(cert, CERTIFICATE, ftsprErrorSslSrvCertFileNotFound, ftsprErrorSslSrvInvalidCertFile);
		if (!res)
			res = check_file(key, PRIVATE_KEY, ftsprErrorSslSrvKeyFileNotFound, ftsprErrorSslSrvInvalidKeyFile);
	}
	if (!res && NeedCheckChain)
		res = check_file(chain, CERTIFICATE, ftsprErrorSslSrvCertChainFileNotFound,
			ftsprErrorSslSrvInvalidCertChainFile);
	if (!res && NeedCheckClient)
		res = check_file(client, CERTIFICATE, ftsprErrorSslSrvCertClientListFileNotFound,
			ftsprErrorSslSrvInvalidCertClientListFile);
	if (!res && NeedCheckCLR)
		res = check_file(revocation, CRL, ftsprErrorSslSrvRevocationListFileNotFound,
			ftsprErrorSslSrvInvalidRevocationListFile);
	if (res)
		return (int32_t)(last_error = res);

	srv_cert = EnableCert != 0;
	srv_chain = EnableChain != 0;
	srv_client = EnableAuthClient != 0;
	srv_revocation = EnableCLR != 0;
	copy_text(srv_cert_path, PATH_LEN, cert);
	copy_text(srv_key_path, PATH_LEN, key);
	copy_text(srv_chain_path, PATH_LEN, chain);
	copy_text(srv_client_path, PATH_LEN, client);
	copy_text(srv_revocation_path, PATH_LEN, revocation);
	changed();
	return ftsprErrorOk;
}
