/*
 * Declares cdecl P/Invoke entry points in ftsprapi.dll for reading and setting certificate and SSL
 * settings, and turns native error codes into an FTSPRException that carries both the code and the
 * library's own message text. Fire raises each handler of a delegate in turn. When a handler's
 * target implements ISynchronizeInvoke and needs marshaling, Fire runs that handler on the
 * target's own thread.
 */
namespace SelroLix.SPR
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;
	using System.Text;

	internal class sprCommon
	{
		[DllImport("ftsprapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
		public static extern FTSPRErrorCode FtSprGetLastError();

		[DllImport("ftsprapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
		public static extern uint FtSprGetErrorMessageW(FTSPRErrorCode ErrorCode, IntPtr ErrorMessage, uint MessageLength);

		[DllImport("ftsprapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
		public static extern bool FtSprSetAuthorityCertW(bool Enable, [MarshalAs(UnmanagedType.LPWStr)] string CertPath);

		/// <summary>
		/// The A getters fill a StringBuilder as ANSI text up to BufferLen, because ANSI is the
		/// default DllImport charset. The matching setters pass wide strings instead.
		/// </summary>
		[DllImport("ftsprapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
		public static extern bool FtSprGetAuthorityCertA(ref bool Enabled, StringBuilder Buffer, uint BufferLen);

		[DllImport("ftsprapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
		public static extern bool FtSprSetAuthenticationCertW(bool Enable, [MarshalAs(UnmanagedType.LPWStr)] string CertPath);

		[DllImport("ftsprapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
		public static extern bool FtSprGetAuthenticationCertA(ref bool Enabled, StringBuilder Buffer, uint BufferLen);
		
		[DllImport("ftsprapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
		public static extern int FtSprGetClientSSLSettingsA(ref bool EnableCert, StringBuilder BufCert, uint BufCertLen, StringBuilder BufKey, uint BufKeyLen, ref bool EnableTrustedCert, StringBuilder BufTrustedCert, uint BufTrustedCertLen);

		[DllImport("ftsprapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
		public static extern int FtSprSetClientSSLSettingsW(bool EnableCert, [MarshalAs(UnmanagedType.LPWStr)] string CertPath, [MarshalAs(UnmanagedType.LPWStr)] string KeyPath, bool EnableTrustedCert, [MarshalAs(UnmanagedType.LPWStr)] string TrustedCertPath);

		/// <summary>
		/// These are raw IntPtr buffers, so the caller must allocate and free them, and no buffer
		/// lengths are passed with them.
		/// </summary>
		[DllImport("ftsprapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
		public static extern int FtSprGetServerSSLSettingsW(ref bool EnableCert, IntPtr BufCert, IntPtr BufKey, ref bool EnableChain, IntPtr BufChainCert, ref bool EnableClient, IntPtr BufClientList, ref bool EnableRevocation, IntPtr BufRevocList);

		[DllImport("ftsprapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
		public static extern int FtSprSetServerSSLSettingsW(bool ForceResetSSL, bool EnableCert, [MarshalAs(UnmanagedType.LPWStr)] string CertPath, [MarshalAs(UnmanagedType.LPWStr)] string KeyPath, bool EnableChain, [MarshalAs(UnmanagedType.LPWStr)] string ChainCertPath, bool NeedCheckChain, bool EnableAuthClient, [MarshalAs(UnmanagedType.LPWStr)] string ClientListCert, bool NeedCheckClient, bool EnableCLR, [MarshalAs(UnmanagedType.LPWStr)] string PathCLR, bool NeedCheckCLR);

		/// <summary>
		/// Returns silently for ftsprErrorOk. Any other code always ends in an FTSPRException, so
		/// callers can pass native results straight through.
		/// </summary>
		public void CreateExceptionAndError(FTSPRErrorCode EC)
		{
			if (EC == FTSPRErrorCode.ftsprErrorOk)
				return;

			// The length is counted in characters, not bytes. Because a C# char is 2 bytes, the
			// allocation is 250 * 2 = 500 bytes.
			int MessageLength = 250;
			IntPtr lpMessageBuf;
			string FTErrorMessage = null;

			lpMessageBuf = Marshal.AllocHGlobal(MessageLength * sizeof(char));

			uint res;
			try
			{
				// The return value is taken as the number of characters written. A positive value
				// reads exactly that many characters back from the buffer.
				res = FtSprGetErrorMessageW(EC, lpMessageBuf, (uint)MessageLength);
				if (res > 0)
					FTErrorMessage = Marshal.PtrToStringAuto(lpMessageBuf, (int)res);
			}
			finally
			{
				// The buffer is freed in finally, so it is released even if the native call
				// throws, and before either exception below is raised.
				Marshal.FreeHGlobal(lpMessageBuf);
			}

			// A zero return means no message text was obtained. A fixed fallback text is used
			// then, and the original error code is still carried.
			if (res > 0)
			{
				throw new FTSPRException(EC, FTErrorMessage);
			}
			else
				throw new FTSPRException(EC, "!!!Error calling FtSprGetErrorMessage API function!!!");
		}

		/// <summary>
		/// A null delegate or an empty invocation list does nothing. The args array goes unchanged
		/// to every handler.
		/// </summary>
		public static void Fire(Delegate del, bool async, params object[] args)
		{
			if (del == null)
				return;

			Delegate[] devs = del.GetInvocationList();

			if (devs == null || devs.Length == 0)
				return;

			for (int i = 0; i < devs.Length; i++)
			{
				Delegate dev = devs[i];

				System.ComponentModel.ISynchronizeInvoke si = null;

				try
				{
					// A static handler has a null Target, so the cast yields null. A target that
					// does not implement ISynchronizeInvoke throws on the cast, which is caught
					// and treated the same as null.
					si = (System.ComponentModel.ISynchronizeInvoke)dev.Target;
				}
				catch
				{
					si = null;
				}

				// With no synchronizing target, or when already on its thread, the handler runs
				// directly on the calling thread. Otherwise Invoke blocks until the handler has
				// run on the owner's thread. An exception from any handler stops the remaining
				// handlers from running.
				if (si == null || !si.InvokeRequired)
					dev.DynamicInvoke(args);
				else
					si.Invoke(dev, args);
			}
		}
	}

	[DescriptionAttribute("FTSPRControl exception class")]
	public class FTSPRException : System.Exception
	{
		/// <summary>
		/// These fields keep the native error code and its message text. ErrorMessage holds the
		/// same text that is passed to the base Message.
		/// </summary>
		FTSPRErrorCode FErrorCode;
		string FErrorMessage;

		public FTSPRException(FTSPRErrorCode FTErrorCode, string FTErrorMessage) : base(FTErrorMessage)
		{
			FErrorCode = FTErrorCode;
			FErrorMessage = FTErrorMessage;
		}

		public FTSPRErrorCode ErrorCode
		{
			get
			{
				return FErrorCode;
			}
		}

		public string ErrorMessage
		{
			get
			{
				return FErrorMessage;
			}
		}
	}
}
