/*
 * Extends the socket base with per-instance SSL settings: connect and listen addresses, SOCKS5
 * proxy details, a connect timeout and a cipher list, all guarded by the inherited objLock. It
 * also holds one OpenSSL server context and one client context in static fields shared by every
 * instance. SSLBaseInit creates them and SSLBaseStop frees them. The connect timeout follows the
 * base pattern: a static default under staticLock, copied into the instance at construction.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace socket
{
    public abstract class SSLBaseSocket : BaseSocket
    {
        /// <summary>
        /// Default copied into ConnectTimeout by each new instance. It is guarded by the same
        /// staticLock as BaseSocket's defaults, so it changes alone and not as a group with them.
        /// </summary>
        protected static int _connecttimeout = 15;

        public static int GlobalConnectTimeout
        {
            get
            {
                Monitor.Enter(staticLock);
                int _returnValue = _connecttimeout;
                Monitor.Exit(staticLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(staticLock);
                _connecttimeout = value;
                Monitor.Exit(staticLock);
            }
        }

        /// <summary>
        /// Like the other string settings here, this starts as the empty string rather than null.
        /// </summary>
        protected string __connectip = "";

        public string ConnectIp
        {
            get
            {
                Monitor.Enter(objLock);
                string _returnValue = __connectip;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                __connectip = value;
                Monitor.Exit(objLock);
            }
        }

        protected string __listenip = "";

        public string ListenIp
        {
            get
            {
                Monitor.Enter(objLock);
                string _returnValue = __listenip;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                __listenip = value;
                Monitor.Exit(objLock);
            }
        }

        

        /// <summary>
        /// SOCKS5 proxy host, held with its port, user name and password under objLock. The port
        /// starts at 0 and UseSocks5 at false.
        /// </summary>
        protected string __socks5ip = "";

        public string Socks5Ip
        {
            get
            {
                Monitor.Enter(objLock);
                string _returnValue = __socks5ip;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                __socks5ip = value;
                Monitor.Exit(objLock);
            }
        }

        protected int __socks5port;

        public int Socks5Port
        {
            get
            {
                Monitor.Enter(objLock);
                int _returnValue = __socks5port;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                __socks5port = value;
                Monitor.Exit(objLock);
            }
        }

        protected string __socks5user = "";

        public string Socks5User
        {
            get
            {
                Monitor.Enter(objLock);
                string _returnValue = __socks5user;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                __socks5user = value;
                Monitor.Exit(objLock);
            }
        }

        protected string __socks5pass = "";

        public string Socks5Pass
        {
            get
            {
                Monitor.Enter(objLock);
                string _returnValue = __socks5pass;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                __socks5pass = value;
                Monitor.Exit(objLock);
            }
        }

        protected bool __usesocks5;

        public bool UseSocks5
        {
            get
            {
                Monitor.Enter(objLock);
                bool _returnValue = __usesocks5;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                __usesocks5 = value;
                Monitor.Exit(objLock);
            }
        }

        /// <summary>
        /// Filled from GlobalConnectTimeout by the constructor. Later changes to the global do not
        /// reach this instance.
        /// </summary>
        protected int __connecttimeout;

        public int ConnectTimeout
        {
            get
            {
                Monitor.Enter(objLock);
                int _returnValue = __connecttimeout;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                __connecttimeout = value;
                Monitor.Exit(objLock);
            }
        }

        /// <summary>
        /// The cipher list starts empty. This class stores it but applies nothing from it to the
        /// contexts.
        /// </summary>
        protected string __cipherlist = "";

        public string CipherList
        {
            get
            {
                Monitor.Enter(objLock);
                string _returnValue = __cipherlist;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                __cipherlist = value;
                Monitor.Exit(objLock);
            }
        }

        /// <summary>
        /// Runs after BaseSocket's constructor has copied the base globals, then copies the connect
        /// timeout the same way. Any exception is reported rather than thrown.
        /// </summary>
        public SSLBaseSocket()
        {
            try
            {
                ConnectTimeout = GlobalConnectTimeout;
            }
            catch (Exception e)
            {
                Exception(e.Message);
            }
        }

        /// <summary>
        /// Process-wide OpenSSL contexts shared by every instance, one for the server side and one
        /// for the client side. IntPtr.Zero means the context has not been created.
        /// </summary>
        protected static IntPtr serverctx = IntPtr.Zero;
        protected static IntPtr clientctx = IntPtr.Zero;

        /// <summary>
        /// Does the one-time OpenSSL setup: library init and error strings, then a server and a
        /// client context from the SSLv23 methods, which negotiate the highest protocol version
        /// both peers support. It applies identical options to both contexts and runs thread setup.
        /// It returns true without doing anything while either context is set.
        /// </summary>
        public static bool SSLBaseInit()
        {
            try
            {
                if (serverctx == IntPtr.Zero && clientctx == IntPtr.Zero)
                {
                    OpenSSL.SSL_library_init();
                    OpenSSL.SSL_load_error_strings();
                    serverctx = OpenSSL.SSL_CTX_new(OpenSSL.Methods.SSLv23_server_method());
                    if (serverctx == IntPtr.Zero)
                    {
                        ErrorStatic("error getting server ssl ctx");
                        return false;
                    }
                    // If the client context cannot be created, the server context is freed and
                    // zeroed, so both fields are zero again and a later call can retry the whole
                    // setup.
                    clientctx = OpenSSL.SSL_CTX_new(OpenSSL.Methods.SSLv23_client_method());
                    if (clientctx == IntPtr.Zero)
                    {
                        ErrorStatic("error getting client ssl ctx");
                        OpenSSL.SSL_CTX_free(serverctx);
                        serverctx = IntPtr.Zero;
                        return false;
                    }
                    // Both contexts get default verify paths, the SSL_OP_ALL workarounds,
                    // automatic retry of reads and writes interrupted by renegotiation, no session
                    // cache, and Set_ctx_verify's verification setup.
                    OpenSSL.SSL_CTX_set_default_verify_paths(serverctx);
                    OpenSSL.SSL_CTX_set_options(serverctx, OpenSSL.SslOptions.SSL_OP_ALL);
                    OpenSSL.SSL_CTX_set_mode(serverctx, OpenSSL.SslMode.SSL_MODE_AUTO_RETRY);
                    OpenSSL.SSL_CTX_set_session_cache_mode(serverctx, OpenSSL.SslCacheCache.SSL_SESS_CACHE_OFF);
                    OpenSSL.SSL_CTX_set_default_verify_paths(clientctx);
                    OpenSSL.SSL_CTX_set_options(clientctx, OpenSSL.SslOptions.SSL_OP_ALL);
                    OpenSSL.SSL_CTX_set_mode(clientctx, OpenSSL.SslMode.SSL_MODE_AUTO_RETRY);
                    OpenSSL.SSL_CTX_set_session_cache_mode(clientctx, OpenSSL.SslCacheCache.SSL_SESS_CACHE_OFF);
                    OpenSSL.Set_ctx_verify(serverctx);
                    OpenSSL.Set_ctx_verify(clientctx);
                    // Reached only after both contexts were created, so a failed init returns
                    // before thread setup runs.
                    OpenSSL.thread_setup();
                    return true;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                ExceptionStatic(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Undoes SSLBaseInit. It runs thread cleanup first, then frees each context that exists
        /// and zeroes its field, which lets SSLBaseInit run its full setup again later.
        /// </summary>
        public static void SSLBaseStop()
        {
            try
            {
                OpenSSL.thread_cleanup();
                if (serverctx != IntPtr.Zero)
                {
                    OpenSSL.SSL_CTX_free(serverctx);
                    serverctx = IntPtr.Zero;
                }
                if (clientctx != IntPtr.Zero)
                {
                    OpenSSL.SSL_CTX_free(clientctx);
                    clientctx = IntPtr.Zero;
                }
            }
            catch (Exception e)
            {
                ExceptionStatic(e.Message);
            }

        }
    }
}
