using System.ComponentModel;
namespace SelroLix.SPR
{
	/// <summary>
	/// FTSPRErrorCode
	/// </summary>
	[System.ComponentModel.Description("FTSPRErrorCode")]
	public enum FTSPRErrorCode : uint
	{
		/// <summary>
		/// OK
		/// </summary>
		[Description("OK")]
		ftsprErrorOk = 0,
		/// <summary>
		/// Service is not available. It seems it has not been started successfully or been stopped.
		/// </summary>
		[Description("Service is not available. It seems it has not been started successfully or been stopped.")]
		ftsprErrorServiceUnavailable,
		/// <summary>
		/// Internal service error.
		/// </summary>
		[Description("Internal service error.")]
		ftsprErrorServiceInternalError,
		/// <summary>
		/// Internal API error.
		/// </summary>
		[Description("Internal API error.")]
		ftsprErrorApiInternalError,
		/// <summary>
		/// Invalid parameter.
		/// </summary>
		[Description("Invalid parameter.")]
		ftsprErrorInvalidParameter,
		/// <summary>
		/// API is already initialized.
		/// </summary>
		[Description("API is already initialized.")]
		ftsprErrorAlreadyInitialized,
		/// <summary>
		/// Trial period is expired. Program is disabled now.
		/// </summary>
		[Description("Trial period is expired. Program is disabled now.")]
		ftsprErrorTrialExpired = 100,
		/// <summary>
		/// Current license key allows to add specified number of virtual ports only.
		/// </summary>
		[Description("Current license key allows to add specified number of virtual ports only.")]
		ftsprErrorLicenseQuotaExceeded,
		/// <summary>
		/// Program has detected excess of allowed number of licenses in the network. Program is disabled now.
		/// </summary>
		[Description("Program has detected excess of allowed number of licenses in the network. Program is disabled now.")]
		ftsprErrorPortLimitExceeded,
		/// <summary>
		/// There is no object (possible reason: index is too high).
		/// </summary>
		[Description("There is no object (possible reason: index is too high).")]
		ftsprErrorNoMoreItems = 200,
		/// <summary>
		/// This port (or ports pair) is already exists.
		/// </summary>
		[Description("This port (or ports pair) is already exists.")]
		ftsprErrorPortAlreadyExists,
		/// <summary>
		/// There is no such port (or ports pair).
		/// </summary>
		[Description("There is no such port (or ports pair).")]
		ftsprErrorNoSuchPort,
		/// <summary>
		/// API DLL version is not compatible with the version that requiers service
		/// </summary>
		[Description("API DLL version is not compatible with the version that requiers service")]
		ftsprErrorIncompatibleApiVersion,
		/// <summary>
		/// Error while applying client SSL settings
		/// </summary>
		[Description("Error while applying client SSL settings")]
		ftsprErrorSslClnApplyingSettings,
		/// <summary>
		/// Client authentication certificate file not found
		/// </summary>
		[Description("Client authentication certificate file not found")]
		ftsprErrorSslClnCertFileNotFound,
		/// <summary>
		/// Client private key file not found
		/// </summary>
		[Description("Client private key file not found")]
		ftsprErrorSslClnKeyFileNotFound,
		/// <summary>
		/// Client trusted authority certificate file not found
		/// </summary>
		[Description("Client trusted authority certificate file not found")]
		ftsprErrorSslClnTrustedCertFileNotFound,
		/// <summary>
		/// Client certificate file is not certificate file in PEM format
		/// </summary>
		[Description("Client certificate file is not certificate file in PEM format")]
		ftsprErrorSslClnInvalidCertFile,
		/// <summary>
		/// Client private key file is not key file in PEM format
		/// </summary>
		[Description("Client private key file is not key file in PEM format")]
		ftsprErrorSslClnInvalidKeyFile,
		/// <summary>
		/// Client trusted certificate file is not certificate file in PEM format
		/// </summary>
		[Description("Client trusted certificate file is not certificate file in PEM format")]
		ftsprErrorSslClnInvalidTrustedCertFile,
		/// <summary>
		/// Error while applying server SSL settings
		/// </summary>
		[Description("Error while applying server SSL settings")]
		ftsprErrorSslSrvApplyingSettings,
		/// <summary>
		/// Server authentication certificate file not found
		/// </summary>
		[Description("Server authentication certificate file not found")]
		ftsprErrorSslSrvCertFileNotFound,
		/// <summary>
		/// Server private key file not found
		/// </summary>
		[Description("Server private key file not found")]
		ftsprErrorSslSrvKeyFileNotFound,
		/// <summary>
		/// Client authentication certificate list file not found
		/// </summary>
		[Description("Client authentication certificate list file not found")]
		ftsprErrorSslSrvCertClientListFileNotFound,
		/// <summary>
		/// Certification Authorities chain file not found
		/// </summary>
		[Description("Certification Authorities chain file not found")]
		ftsprErrorSslSrvCertChainFileNotFound,
		/// <summary>
		/// Client Revocation List file is not found
		/// </summary>
		[Description("Client Revocation List file is not found")]
		ftsprErrorSslSrvRevocationListFileNotFound,
		/// <summary>
		/// Server authentication certificate file is not certificate file in PEM format
		/// </summary>
		[Description("Server authentication certificate file is not certificate file in PEM format")]
		ftsprErrorSslSrvInvalidCertFile,
		/// <summary>
		/// Server private key file is not key file in PEM format
		/// </summary>
		[Description("Server private key file is not key file in PEM format")]
		ftsprErrorSslSrvInvalidKeyFile,
		/// <summary>
		/// Client authentication certificate list file is not a file in PEM format
		/// </summary>
		[Description("Client authentication certificate list file is not a file in PEM format")]
		ftsprErrorSslSrvInvalidCertClientListFile,
		/// <summary>
		/// Certification Authorities chain file is not a file in PEM format
		/// </summary>
		[Description("Certification Authorities chain file is not a file in PEM format")]
		ftsprErrorSslSrvInvalidCertChainFile,
		/// <summary>
		/// Client Revocation List file doesn't contain revoked certificates
		/// </summary>
		[Description("Client Revocation List file doesn't contain revoked certificates")]
		ftsprErrorSslSrvInvalidRevocationListFile,
		/// <summary>
		/// There are some ports with enabled SSL
		/// </summary>
		[Description("There are some ports with enabled SSL")]
		ftsprErrorSslSrvForceResetting
	};
}
