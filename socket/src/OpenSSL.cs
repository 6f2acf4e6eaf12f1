/*
 * Binds a native OpenSSL build (libeay32, ssleay32) and a companion helper library through
 * P/Invoke, then wraps a few of those calls into .NET-friendly helpers. Init loads
 * architecture-specific copies of the three DLLs first, so that later imports resolve against
 * them. After that, callers create contexts and sessions with the raw imports and use the wrappers
 * to get strings back. Native char pointers become strings through PtrToString, which caps its
 * scan at 1024 bytes, and settings that OpenSSL exposes only as macros go through SSL_CTX_ctrl
 * with the matching SslCtrl command.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace socket {
	public static class OpenSSL {
		#region enums
		/// <summary>
		/// Bit flags for SSL_CTX_set_options; values may be OR-combined, e.g. SSL_OP_NO_SSLv2 |
		/// SSL_OP_NO_SSLv3 gives 0x03000000, and the combined value is cast to int as the ctrl
		/// argument.
		/// </summary>
		public enum SslOptions {
			SSL_OP_MICROSOFT_SESS_ID_BUG = 0x00000001,
			SSL_OP_NETSCAPE_CHALLENGE_BUG = 0x00000002,
			SSL_OP_NETSCAPE_REUSE_CIPHER_CHANGE_BUG = 0x00000008,
			SSL_OP_SSLREF2_REUSE_CERT_TYPE_BUG = 0x00000010,
			SSL_OP_MICROSOFT_BIG_SSLV3_BUFFER = 0x00000020,
			SSL_OP_MSIE_SSLV2_RSA_PADDING = 0x00000040,
			SSL_OP_ssleay_080_CLIENT_DH_BUG = 0x00000080,
			SSL_OP_TLS_D5_BUG = 0x00000100,
			SSL_OP_TLS_BLOCK_PADDING_BUG = 0x00000200,
			SSL_OP_DONT_INSERT_EMPTY_FRAGMENTS = 0x00000800,
			/// <summary>
			/// Covers every bit from 0x001 to 0x800, so it includes all the flags listed above it
			/// but not SSL_OP_NO_QUERY_MTU or anything higher.
			/// </summary>
			SSL_OP_ALL = 0x00000FFF,
			SSL_OP_NO_QUERY_MTU = 0x00001000,
			SSL_OP_COOKIE_EXCHANGE = 0x00002000,
			SSL_OP_NO_SESSION_RESUMPTION_ON_RENEGOTIATION = 0x00010000,
			SSL_OP_SINGLE_ECDH_USE = 0x00080000,
			SSL_OP_SINGLE_DH_USE = 0x00100000,
			SSL_OP_EPHEMERAL_RSA = 0x00200000,
			SSL_OP_CIPHER_SERVER_PREFERENCE = 0x00400000,
			SSL_OP_TLS_ROLLBACK_BUG = 0x00800000,
			SSL_OP_NO_SSLv2 = 0x01000000,
			SSL_OP_NO_SSLv3 = 0x02000000,
			SSL_OP_NO_TLSv1 = 0x04000000,
			SSL_OP_PKCS1_CHECK_1 = 0x08000000,
			SSL_OP_PKCS1_CHECK_2 = 0x10000000,
			SSL_OP_NETSCAPE_CA_DN_BUG = 0x20000000,
			SSL_OP_NETSCAPE_DEMO_CIPHER_CHANGE_BUG = 0x40000000
		}

		/// <summary>
		/// Flags for SSL_CTX_set_mode, also combinable with bitwise OR.
		/// </summary>
		public enum SslMode {
			SSL_MODE_ENABLE_PARTIAL_WRITE = 0x00000001,
			SSL_MODE_ACCEPT_MOVING_WRITE_BUFFER = 0x00000002,
			SSL_MODE_AUTO_RETRY = 0x00000004,
			SSL_MODE_NO_AUTO_CHAIN = 0x00000008
		}

		/// <summary>
		/// Mode bits for SSL_set_verify; see the note after that import for which ones combine.
		/// </summary>
		public enum SslVerify {
			SSL_VERIFY_NONE = 0x00,
			SSL_VERIFY_PEER = 0x01,
			SSL_VERIFY_FAIL_IF_NO_PEER_CERT = 0x02,
			SSL_VERIFY_CLIENT_ONCE = 0x04
		}

		/// <summary>
		/// Encoding selector passed as the mode argument of SSL_CTX_use_PrivateKey_file.
		/// </summary>
		public enum X509Filetype {
			X509_FILETYPE_PEM = 1,
			X509_FILETYPE_ASN1 = 2,
			X509_FILETYPE_DEFAULT = 3
		}

		/// <summary>
		/// Codes returned by SSL_get_error after a failed SSL_read, SSL_write, SSL_connect or
		/// SSL_accept.
		/// </summary>
		public enum SslError {
			SSL_ERROR_NONE = 0,
			SSL_ERROR_SSL = 1,
			SSL_ERROR_WANT_READ = 2,
			SSL_ERROR_WANT_WRITE = 3,
			SSL_ERROR_WANT_X509_LOOKUP = 4,
			SSL_ERROR_SYSCALL = 5,
			SSL_ERROR_ZERO_RETURN = 6,
			SSL_ERROR_WANT_CONNECT = 7,
			SSL_ERROR_WANT_ACCEPT = 8
		}

		/// <summary>
		/// Plain int copies, so the int result of SSL_get_error can be compared without a cast;
		/// WANT_READ and WANT_WRITE mean the same call should be retried once the socket is ready.
		/// </summary>
		public const int SSL_ERROR_WANT_READ = (int)SslError.SSL_ERROR_WANT_READ, SSL_ERROR_WANT_WRITE = (int)SslError.SSL_ERROR_WANT_WRITE;
		/// <summary>
		/// Evaluates to 1, for use as the file type when loading a PEM key.
		/// </summary>
		public const int atype_pem = (int)X509Filetype.X509_FILETYPE_PEM;

		/// <summary>
		/// Session cache settings; BOTH works out to 0x0001 | 0x0002 = 0x0003 and NO_INTERNAL to
		/// 0x0100 | 0x0200 = 0x0300.
		/// </summary>
		public enum SslCacheCache {
			SSL_SESS_CACHE_OFF = 0x0000,
			SSL_SESS_CACHE_CLIENT = 0x0001,
			SSL_SESS_CACHE_SERVER = 0x0002,
			SSL_SESS_CACHE_BOTH = (SSL_SESS_CACHE_CLIENT | SSL_SESS_CACHE_SERVER),
			SSL_SESS_CACHE_NO_AUTO_CLEAR = 0x0080,
			SSL_SESS_CACHE_NO_INTERNAL_LOOKUP = 0x0100,
			SSL_SESS_CACHE_NO_INTERNAL_STORE = 0x0200,
			SSL_SESS_CACHE_NO_INTERNAL = (SSL_SESS_CACHE_NO_INTERNAL_LOOKUP | SSL_SESS_CACHE_NO_INTERNAL_STORE)
		}

		/// <summary>
		/// Command numbers for SSL_CTX_ctrl, used by the wrappers that stand in for OpenSSL macros.
		/// </summary>
		public enum SslCtrl {
			SSL_CTRL_SET_TMP_DH = 3,
		   SSL_CTRL_OPTIONS = 32,
		   SSL_CTRL_MODE = 33,
		   SSL_CTRL_SET_SESS_CACHE_MODE = 44,
		}
		#endregion

		/// <summary>
		/// Bare file names that DllImport resolves on the first call of each import; Init has to
		/// load the architecture-specific copies before that first call for these names to bind to
		/// them.
		/// </summary>
		const string ssleay = "ssleay32.dll";
		const string libeay = "libeay32.dll";
		const string helperdll = "OpenSSL.dll";

		/*
		* Imports from dynamic link libraries
		*/
		[DllImport("kernel32.dll")]
		public static extern IntPtr LoadLibraryA(string dllToLoad);

		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern void CRYPTO_free(IntPtr p);
		/// <summary>
		/// file and line are the source-location arguments OpenSSL records with the allocation for
		/// debugging.
		/// </summary>
		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr CRYPTO_malloc(int num, IntPtr file, int line);
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern void SSL_load_error_strings();
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern void SSL_library_init();
		/// <summary>
		/// Private; callers go through SSL_version, which turns the returned pointer into a string.
		/// </summary>
		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr SSLeay_version(int type);
		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RAND_status();

		/// <summary>
		/// Converts an error code from ERR_get_error into readable text; GetError pairs the two.
		/// </summary>
		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr ERR_error_string(int err, IntPtr buff);

		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int ERR_get_error();

		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern void OPENSSL_add_all_algorithms_noconf();

		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern void OpenSSL_add_all_ciphers();

		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern void OpenSSL_add_all_digests();

		/// <summary>
		/// Helper export that fills both buffers and writes the produced lengths into privlen and
		/// publen; the string wrapper further down treats a return of 0 as failure.
		/// </summary>
		[DllImport(helperdll, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int DH1080_gen(byte[] priv_key, ref int privlen, byte[] pub_key, ref int publen);
		/// <summary>
		/// Takes both keys as ANSI strings and writes the secret into secret_key and its length
		/// into secretlen; the wrapper accepts only a return of 1.
		/// </summary>
		[DllImport(helperdll, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int DH1080_comp(
			[MarshalAs(UnmanagedType.LPStr)] string priv_key,
			[MarshalAs(UnmanagedType.LPStr)] string otherpub_key,
			[MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] byte[] secret_key,
			ref int secretlen);
		#region bio

		/// <summary>
		/// Returns a BIO handle that must be released with BIO_free.
		/// </summary>
		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr BIO_new_file([In, MarshalAs(UnmanagedType.LPStr)] String filename, [In, MarshalAs(UnmanagedType.LPStr)] String mode);

		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr BIO_new_mem_buf([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] byte[] buf, int len);

		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr BIO_s_mem();
		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr BIO_new(IntPtr type);
		/// <summary>
		/// SizeParamIndex = 2 tells the marshaller that len gives the element count of buf.
		/// </summary>
		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int BIO_read(IntPtr b, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 2)] byte[] buf, int len);
		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int BIO_write(IntPtr b, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 2)] byte[] buf, int len);
		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int BIO_puts(IntPtr b, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] byte[] buf);
		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int BIO_gets(IntPtr b, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 2)] byte[] buf, int len);
		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern void BIO_free(IntPtr bio);

		#endregion

		/// <summary>
		/// Reads DH parameters from a BIO; the result can be handed to SSL_CTX_set_tmp_dh.
		/// </summary>
		[DllImport(libeay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr PEM_read_bio_DHparams(IntPtr bp, IntPtr x, IntPtr cb, IntPtr u);

		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_CTX_use_certificate_chain_file(IntPtr ctx, [In, MarshalAs(UnmanagedType.LPStr)] String filename);
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_CTX_use_PrivateKey_file(IntPtr ctx, [In, MarshalAs(UnmanagedType.LPStr)] String filename, int mode);
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_CTX_check_private_key(IntPtr ctx);

		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr SSL_CTX_new(IntPtr method);
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern void SSL_CTX_free(IntPtr ctx);
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_CTX_set_default_verify_paths(IntPtr ssl);
		/// <summary>
		/// Generic control entry point; larg carries numeric settings and parg a pointer such as DH
		/// parameters.
		/// </summary>
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_CTX_ctrl(IntPtr ctx, int cmd, int args, IntPtr parg);

		/// <summary>
		/// This is a macro in the library, so it is sent through SSL_CTX_ctrl from ssleay.
		/// </summary>
		public static int SSL_CTX_set_tmp_dh(IntPtr ctx, IntPtr dh) {
			// The DH pointer travels in parg, with larg left at 0.
			return SSL_CTX_ctrl(ctx, (int)SslCtrl.SSL_CTRL_SET_TMP_DH, 0, dh);
		}

		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_pending(IntPtr ssl);
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr SSL_new(IntPtr sslctx);
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern void SSL_free(IntPtr ssl);
		/// <summary>
		/// Overload taking an already marshalled native string; the overload below marshals a .NET
		/// string as ANSI instead.
		/// </summary>
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_set_cipher_list(IntPtr ssl, IntPtr cipherlist);
		/// <summary>
		/// Binds the session to an existing socket descriptor; this has to happen before
		/// SSL_connect or SSL_accept.
		/// </summary>
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_set_fd(IntPtr ssl, int sock);
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_connect(IntPtr ssl);
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_accept(IntPtr ssl);
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_shutdown(IntPtr ssl);
		/// <summary>
		/// ret_code is the value just returned by the failed SSL call; the result maps onto
		/// SslError.
		/// </summary>
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_get_error(IntPtr ssl, int ret_code);
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_read(IntPtr ssl, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 2)] byte[] buff, int num);
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_write(IntPtr ssl, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 2)] byte[] buff, int num);
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int SSL_set_cipher_list(IntPtr ssl, [In, MarshalAs(UnmanagedType.LPStr)] String list);
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern void SSL_set_verify(IntPtr ssl, int mode, IntPtr cb);
		/* use either SSL_VERIFY_NONE or SSL_VERIFY_PEER, the last 2 options are specific for SSL_VERIFY_PEER and could
		 * be zero.
		 *
		 * void (*cb)(int, x509_store_ctx), which is called when the verification fails. If it is NULL, the
		 * openssl's builtin verification function will be used. If the verification fails
		 * and cb isn't NULL, the flow is transferred back to cb. A return value of
		 * 0 immediately tears down the connection, 1 signals cb accepts the certificate.
		 */

		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr SSL_CIPHER_get_name(IntPtr cipher);
		/// <summary>
		/// Returns the cipher of the established session; SSL_cipher pairs it with
		/// SSL_CIPHER_get_name.
		/// </summary>
		[DllImport(ssleay, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr SSL_get_current_cipher(IntPtr ssl);

		[DllImport(helperdll, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern int dh_callback(IntPtr ctx, [MarshalAs(UnmanagedType.LPStr)] string filename);

		[DllImport(helperdll, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern void thread_setup();
		[DllImport(helperdll, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern void thread_cleanup();
		/// <summary>
		/// Returns a native string pointer or IntPtr.Zero; SSL_fingerprint converts it.
		/// </summary>
		[DllImport(helperdll, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr fingerprint(IntPtr ssl);
		[DllImport(helperdll, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern void Set_ssl_verify(IntPtr ssl);
		[DllImport(helperdll, CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern void Set_ctx_verify(IntPtr ssl);

		/// <summary>
		/// Method tables for SSL_CTX_new; the SSLv23 variants negotiate the highest version both
		/// sides support, while the TLSv1 variants allow TLS 1.0 only.
		/// </summary>
		public class Methods {
			[DllImport(ssleay, CharSet = CharSet.Auto)]
			public static extern IntPtr SSLv23_server_method();
			[DllImport(ssleay, CharSet = CharSet.Auto)]
			public static extern IntPtr TLSv1_server_method();
			[DllImport(ssleay, CharSet = CharSet.Auto)]
			public static extern IntPtr SSLv23_client_method();
			[DllImport(ssleay, CharSet = CharSet.Auto)]
			public static extern IntPtr TLSv1_client_method();
		}

		#region wrapper functions

		/// <summary>
		/// Returns true only if all three libraries load; the first failure returns false at once
		/// and leaves any libraries already loaded in place.
		/// </summary>
		public static bool Init() {
			/* Try loading x64 or x86 library*/
			try {
				/* 64bit */
				if (Marshal.SizeOf(IntPtr.Zero) == 8) {
					// libeay32 goes first because ssleay32 links against it.
					if (LoadLibraryA("OpenSSL\\x64\\libeay32.dll") == IntPtr.Zero) {
						return false;
					}
					if (LoadLibraryA("OpenSSL\\x64\\ssleay32.dll") == IntPtr.Zero) {
						return false;
					}
					if (LoadLibraryA("OpenSSL\\x64\\OpenSSL.dll") == IntPtr.Zero) {
						return false;
					}
				}
				/* 32bit */
				else {
					if (LoadLibraryA("OpenSSL\\x86\\libeay32.dll") == IntPtr.Zero) {
						return false;
					}
					if (LoadLibraryA("OpenSSL\\x86\\ssleay32.dll") == IntPtr.Zero) {
						return false;
					}
					if (LoadLibraryA("OpenSSL\\x86\\OpenSSL.dll") == IntPtr.Zero) {
						return false;
					}
				}
				return true;
			} catch (Exception) {
				return false;
			}
		}

		/// <summary>
		/// Scans at most 1024 bytes for a terminating zero before converting. For a 5-byte string
		/// plus terminator the loop stops at num = 5 and the ANSI conversion runs; if none of the
		/// first 1024 bytes is zero, final reaches 1024 and the sentinel "Invalid string" is
		/// returned without reading further. ptr must not be IntPtr.Zero, and every caller in this
		/// class checks that first.
		/// </summary>
		public static string PtrToString(IntPtr ptr) {
			/* Reject strings of 1024 or more characters in order to protect against faulty assemblies */
			int final = 0, num = 0;
			while (num < 1024) {
				if (Marshal.ReadByte(ptr, num) == 0) {
					break;
				}
				final++;
				num++;
			}
			if (final == 1024) {
				return "Invalid string";
			}
			// Reads the same bytes again, up to the zero found above.
			return Marshal.PtrToStringAnsi(ptr);
		}

		/// <summary>
		/// Returns the library's version text, or "Error getting version" when OpenSSL returns a
		/// null pointer.
		/// </summary>
		public static string SSL_version() {
			string str = "";
			IntPtr ptr = IntPtr.Zero;

			const int SSLEAY_VERSION = 0;

			ptr = OpenSSL.SSLeay_version(SSLEAY_VERSION);
			if (ptr != IntPtr.Zero) {
				str = PtrToString(ptr);
			} else {
				str = "Error getting version";
			}
			return str;
		}

		/// <summary>
		/// ERR_get_error removes the oldest entry from the calling thread's error queue, so each
		/// call consumes one error and has to be made on the thread where the failure happened.
		/// </summary>
		public static string GetError() {
			IntPtr ptr = IntPtr.Zero;

			ptr = OpenSSL.ERR_error_string(OpenSSL.ERR_get_error(), IntPtr.Zero);
			string str = "";
			if (ptr != IntPtr.Zero) {
				str = PtrToString(ptr);
			} else {
				str = "Error getting error string";
			}
			return str;
		}

		/// <summary>
		/// Both outputs are cleared first, so a failed call leaves priv_key as "error1" and pub_key
		/// empty. The native side gets 1000-byte buffers and reports how many bytes it wrote; only
		/// that many bytes are decoded as ASCII, e.g. a reported privlen of 10 yields a
		/// 10-character string.
		/// </summary>
		public static bool DH1080_gen(ref string priv_key, ref string pub_key) {
			/* Do cleanup */
			priv_key = "";
			pub_key = "";

			byte[] t_priv_key = new byte[1000];
			byte[] t_pub_key = new byte[1000];

			int privlen = 0, publen = 0;
			// Here a zero return means failure, unlike DH1080_comp, which requires exactly 1.
			if (OpenSSL.DH1080_gen(t_priv_key, ref privlen, t_pub_key, ref publen) == 0) {
				priv_key = "error1";
				return false;
			}

			priv_key = Encoding.ASCII.GetString(t_priv_key, 0, privlen);
			pub_key = Encoding.ASCII.GetString(t_pub_key, 0, publen);

			return true;
		}

		/// <summary>
		/// Rejects either key unless it is exactly 181 characters, before any native call, and a
		/// null key throws on Length. On every failure secretKey keeps whatever the caller passed
		/// in, since it is assigned only on success.
		/// </summary>
		public static bool DH1080_comp(string privKey, string otherPubKey, ref string secretKey) {
			if (privKey.Length != 181) {
				return false;
			}
			if (otherPubKey.Length != 181) {
				return false;
			}

			// Fixed 1000-byte output buffer; secretlen starts at 0 and is set by the native call.
			byte[] t_secret_key = new byte[1000];
			int secretlen = 0;
			if (OpenSSL.DH1080_comp(privKey, otherPubKey, t_secret_key, ref secretlen) != 1) {
				return false;
			}
			secretKey = Encoding.ASCII.GetString(t_secret_key, 0, secretlen);
			return true;
		}

		/// <summary>
		/// Sends the flags as SSL_CTRL_OPTIONS through SSL_CTX_ctrl with no pointer argument; the
		/// mode and cache wrappers below follow the same pattern with their own command numbers.
		/// </summary>
		public static int SSL_CTX_set_options(IntPtr ctx, SslOptions opt) {
			return SSL_CTX_ctrl(ctx, (int)SslCtrl.SSL_CTRL_OPTIONS, (int)opt, IntPtr.Zero);
		}

		public static int SSL_CTX_set_mode(IntPtr ctx, SslMode mode) {
			return SSL_CTX_ctrl(ctx, (int)SslCtrl.SSL_CTRL_MODE, (int)mode, IntPtr.Zero);
		}

		public static int SSL_CTX_set_session_cache_mode(IntPtr ctx, SslCacheCache mode) {
			return SSL_CTX_ctrl(ctx, (int)SslCtrl.SSL_CTRL_SET_SESS_CACHE_MODE, (int)mode, IntPtr.Zero);
		}

		/// <summary>
		/// Two lookups, session to cipher and then cipher to name; a null at either step gives the
		/// same "Error getting cipher" text, so the caller cannot tell which step failed.
		/// </summary>
		public static string SSL_cipher(IntPtr ssl) {
			string str = "";
			IntPtr ptr = IntPtr.Zero, ptr2;
			ptr = OpenSSL.SSL_get_current_cipher(ssl);
			if (ptr != IntPtr.Zero) {
				ptr2 = OpenSSL.SSL_CIPHER_get_name(ptr);
				if (ptr2 != IntPtr.Zero) {
					str = PtrToString(ptr2);
				} else {
					str = "Error getting cipher";
				}
			} else {
				str = "Error getting cipher";
			}
			return str;
		}

		/// <summary>
		/// Unlike the other string readers, converts with PtrToStringAnsi directly, without the
		/// 1024-byte cap. Exceptions such as a missing helper DLL or entry point give
		/// "NO-FINGERPRINT", the same value as a null result.
		/// </summary>
		public static string SSL_fingerprint(IntPtr ssl) {
			/* Catch anything the native library may throw at us */
			try {
				IntPtr ptr = OpenSSL.fingerprint(ssl);
				if (ptr != IntPtr.Zero) {
					return Marshal.PtrToStringAnsi(ptr);
				} else {
					return "NO-FINGERPRINT";
				}
			} catch (Exception) {
				return "NO-FINGERPRINT";
			}
		}

		#endregion
	}
}
