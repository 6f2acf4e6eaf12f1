/*
 * Base for TCP socket classes. Process-wide defaults live in static fields guarded by one shared
 * lock, and the constructor copies them into per-instance fields guarded by a separate instance
 * lock. Connect and the accept methods create sockets and run InitSocket on them, which sets
 * keepalive, the NoDelay option and buffer sizes. They then poll with Socket.Select in 10
 * millisecond slices, so the Abort flag can end a wait from another thread. Every bool method
 * reports caught exceptions through the inherited Exception method and returns false. Sockets are
 * passed by ref so Close can null the caller's variable.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace socket
{
    /// <summary>
    /// Abstract, but it declares no abstract members of its own, so the only effect is that it
    /// cannot be constructed directly.
    /// </summary>
    public abstract class BaseSocket : Events
    {
        #region properties

        #region global properties

        /// <summary>
        /// One lock for every static default here and in SSLBaseSocket. Each getter and setter
        /// holds it for a single read or write only, so it does not make a group of settings change
        /// together.
        /// </summary>
        protected static object staticLock = new object();

        /// <summary>
        /// Default copied into BufferSize by each new instance. Changing GlobalBufferSize later
        /// leaves existing instances at their own copy.
        /// </summary>
        protected static int _buffersize = 65536;

        public static int GlobalBufferSize
        {
            get
            {
                Monitor.Enter(staticLock);
                int _returnValue = _buffersize;
                Monitor.Exit(staticLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(staticLock);
                _buffersize = value;
                Monitor.Exit(staticLock);
            }
        }

        /// <summary>
        /// Besides being copied into SndRcvBufSize at construction, this value is read directly by
        /// InitSocket each time a socket is set up. A change therefore applies to the next socket
        /// of every instance, not just to new instances.
        /// </summary>
        protected static int _sndrcvbufsize = 625000;

        public static int GlobalSndRcvBufSize
        {
            get
            {
                Monitor.Enter(staticLock);
                int _returnValue = _sndrcvbufsize;
                Monitor.Exit(staticLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(staticLock);
                _sndrcvbufsize = value;
                Monitor.Exit(staticLock);
            }
        }

        /// <summary>
        /// Like the retry count, delay and ident timeout defaults below, this value reaches an
        /// instance only through the constructor's copy.
        /// </summary>
        protected static int _readwritetimeout = 10;

        public static int GlobalReadWriteTimeout
        {
            get
            {
                Monitor.Enter(staticLock);
                int _returnValue = _readwritetimeout;
                Monitor.Exit(staticLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(staticLock);
                _readwritetimeout = value;
                Monitor.Exit(staticLock);
            }
        }

        protected static int _retrycount = 30;

        public static int GlobalRetryCount
        {
            get
            {
                Monitor.Enter(staticLock);
                int _returnValue = _retrycount;
                Monitor.Exit(staticLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(staticLock);
                _retrycount = value;
                Monitor.Exit(staticLock);
            }
        }

        protected static int _delay = 10;

        public static int GlobalDelay
        {
            get
            {
                Monitor.Enter(staticLock);
                int _returnValue = _delay;
                Monitor.Exit(staticLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(staticLock);
                _delay = value;
                Monitor.Exit(staticLock);
            }
        }

        protected static int _identtimeout = 3;

        public static int GlobalIdentTimeout
        {
            get
            {
                Monitor.Enter(staticLock);
                int _returnValue = _identtimeout;
                Monitor.Exit(staticLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(staticLock);
                _identtimeout = value;
                Monitor.Exit(staticLock);
            }
        }

        #endregion global properties

        #region local properties
        //global -> local
        protected object objLock = new object();

        /// <summary>
        /// Set from GlobalBufferSize by the constructor. Per-instance fields like this one are
        /// guarded by objLock rather than staticLock, so accessors on different instances do not
        /// block each other.
        /// </summary>
        protected int __buffersize;

        /// <summary>
        /// Virtual, so the base constructor's assignment runs a subclass override before that
        /// subclass's constructor body has run.
        /// </summary>
        public virtual int BufferSize
        {
            get
            {
                Monitor.Enter(objLock);
                int _returnValue = __buffersize;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                __buffersize = value;
                Monitor.Exit(objLock);
            }
        }

        protected int __sndrcvbufsize;

        /// <summary>
        /// Holds the instance copy of the buffer size, but InitSocket applies GlobalSndRcvBufSize
        /// rather than this value.
        /// </summary>
        public int SndRcvBufSize
        {
            get
            {
                Monitor.Enter(objLock);
                int _returnValue = __sndrcvbufsize;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                __sndrcvbufsize = value;
                Monitor.Exit(objLock);
            }
        }

        protected int __readwritetimeout;

        public int ReadWriteTimeout
        {
            get
            {
                Monitor.Enter(objLock);
                int _returnValue = __readwritetimeout;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                __readwritetimeout = value;
                Monitor.Exit(objLock);
            }
        }

        protected int __retrycount;

        public int RetryCount
        {
            get
            {
                Monitor.Enter(objLock);
                int _returnValue = __retrycount;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                __retrycount = value;
                Monitor.Exit(objLock);
            }
        }

        protected int __delay;

        public int Delay
        {
            get
            {
                Monitor.Enter(objLock);
                int _returnValue = __delay;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                __delay = value;
                Monitor.Exit(objLock);
            }
        }

        protected int __identtimeout;

        public int IdentTimeout
        {
            get
            {
                Monitor.Enter(objLock);
                int _returnValue = __identtimeout;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                __identtimeout = value;
                Monitor.Exit(objLock);
            }
        }



        #endregion local properties
        #endregion properties

        /// <summary>
        /// Connect, Accept and InfAccept poll this about every 10 ms, so setting it true from
        /// another thread ends their waits with false. Nothing in this class sets it back to false,
        /// so later waits on the same instance end at their first poll that finds the socket not
        /// ready.
        /// </summary>
        protected bool abort = false;
        public bool Abort
        {
            get
            {
                Monitor.Enter(objLock);
                bool _returnValue = abort;
                Monitor.Exit(objLock);
                return _returnValue;
            }
            set
            {
                Monitor.Enter(objLock);
                abort = value;
                Monitor.Exit(objLock);
            }
        }

        
        /// <summary>
        /// Snapshots the current globals. An exception is reported rather than thrown, which leaves
        /// any fields not yet assigned at zero.
        /// </summary>
        public BaseSocket()
        {
            try
            {
                IdentTimeout = GlobalIdentTimeout;
                BufferSize = GlobalBufferSize;
                SndRcvBufSize = GlobalSndRcvBufSize;
                ReadWriteTimeout = GlobalReadWriteTimeout;
                RetryCount = GlobalRetryCount;
                Delay = GlobalDelay;
            }
            catch (Exception e)
            {
                Exception(e.Message);
            }
        }

        /// <summary>
        /// Applies keepalive, the NoDelay option and the buffer sizes in that order. It stops at
        /// the first step that returns false, leaving the options already applied on the socket.
        /// </summary>
        protected bool InitSocket(ref Socket sock)
        {
            try
            {
                if (!KeepAlive(ref sock)) return false;
                if (!NoDelay(ref sock)) return false;
                if (!SetSndRcvBufSize(ref sock, GlobalSndRcvBufSize)) return false;
                return true;
            }
            catch (Exception e)
            {
                Exception(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Turns keepalive on and passes keepalive values through IOControl. It then sets linger on
        /// with zero seconds, so closing the socket discards unsent data and resets the connection
        /// instead of closing gracefully.
        /// </summary>
        protected bool KeepAlive(ref Socket sock)
        {
            try
            {
                sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, 1);
                byte[] inArr = new byte[] { 1, 0, 0, 0, 0x30, 0x75, 0, 0, 1, 0, 0, 0 };
                byte[] outArr = new byte[10];
                sock.IOControl(IOControlCode.KeepAliveValues, inArr, outArr);
                sock.LingerState = new LingerOption(true, 0);
                return true;
            }
            catch (Exception e)
            {
                Exception(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Does nothing for null. Otherwise it shuts down both directions only while the socket is
        /// connected, reports a SocketException from that shutdown and still closes the socket. It
        /// then nulls the caller's variable, so a second Close on the same variable does nothing.
        /// </summary>
        protected void Close(ref Socket sock)
        {
            try
            {
                if (sock != null)
                {
                    if (sock.Connected && sock.Handle != IntPtr.Zero)
                    {
                        try
                        {
                            sock.Shutdown(SocketShutdown.Both);
                        }
                        catch (SocketException e)
                        {
                            Exception(e.Message);
                        }
                    }
                    sock.Close();
                    sock = null;
                    GC.Collect();
                }
            }
            catch (Exception e)
            {
                Exception(e.Message);
            }
        }

        /// <summary>
        /// Gives the send and receive buffers the same size. If setting the send buffer throws, the
        /// receive buffer is left unchanged.
        /// </summary>
        protected bool SetSndRcvBufSize(ref Socket sock, int sndrcvbufsize)
        {
            try
            {
                sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, sndrcvbufsize);
                sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, sndrcvbufsize);
                return true;
            }
            catch (Exception e)
            {
                Exception(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true when the option call succeeds. On an exception it reports it and returns
        /// false, which makes InitSocket stop before the buffer sizes are set.
        /// </summary>
        protected bool NoDelay(ref Socket sock)
        {
            try
            {
                sock.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.Debug, 1);
                return true;
            }
            catch (Exception e)
            {
                Exception(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Overload that binds no local address before connecting.
        /// </summary>
        protected bool Connect(string ip, int port, int timeout, ref Socket sock)
        {
            return Connect(ip, port, "", timeout, ref sock);
        }

        /// <summary>
        /// Resolves ip, uses only its first address and creates a socket of that address family. It
        /// optionally binds to connectip, then starts a non-blocking connect and polls it. The wait
        /// is timeout * 100 slices of 10 ms, so timeout 15 gives 1500 polls, about 15 seconds. A
        /// timeout of 0 or less skips polling and fails unless the connect finished at once. On
        /// timeout, abort, a failed connect or an exception, sock is closed and nulled.
        /// </summary>
        protected bool Connect(string ip, int port, string connectip, int timeout, ref Socket sock)
        {
            try
            {
                IPAddress[] ipa = Dns.GetHostAddresses(ip);
                if (ipa.Length == 0)
                {
                    Error("Cant resolve host");
                    return false;
                }
                IPEndPoint endPoint = new IPEndPoint(ipa[0], port);
                sock = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                if (!InitSocket(ref sock))
                {
                    Error("init sock failed");
                    return false;
                }
                if (connectip != "")
                {
                    // Port 0 lets the system choose the local port; only the local address is
                    // fixed.
                    IPAddress connipa = Dns.GetHostAddresses(connectip)[0];
                    IPEndPoint connendPoint = new IPEndPoint(connipa, 0);
                    sock.Bind(connendPoint);
                }
                sock.Blocking = false;
                IAsyncResult result = sock.BeginConnect(endPoint, null, null);
                // If BeginConnect already completed, EndConnect finishes it here and polling is
                // skipped.
                if (result.IsCompleted)
                {
                    sock.EndConnect(result);
                    return true;
                }
                // Despite their names, readable is passed to Select as the write-check list and
                // writeable as the error-check list. A connecting socket becomes writable when the
                // connect succeeds and appears in the error list when it fails.
                ArrayList readable = new ArrayList();
                ArrayList writeable = new ArrayList();
                for (int i = 0; i < (timeout * 100); i++)
                {
                    // Select removes sockets that are not ready, so both lists are rebuilt before
                    // every poll.
                    readable.Clear();
                    writeable.Clear();
                    readable.Add(sock);
                    writeable.Add(sock);
                    // Waits at most 10000 microseconds, that is 10 ms, per pass.
                    Socket.Select(null, readable, writeable, 10000);
                    if (readable.Count == 0)
                    {
                        if (Abort)
                        {
                            Close(ref sock);
                            return false;
                        }
                        else
                        {
                            // The socket is still in the error list, which means the connect
                            // failed, so the attempt ends without waiting out the timeout.
                            if (writeable.Count == 1)
                            {
                                Close(ref sock);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Writable means the connection is up. EndConnect completes the pending
                        // operation and throws if it had failed.
                        sock.EndConnect(result);
                        return true;
                    }
                }
                // All polls ran out without the socket becoming writable.
                Close(ref sock);
                return false;
            }
            catch (Exception e)
            {
                Exception(e.Message);
                Close(ref sock);
                return false;
            }
        }

        public bool Accept(int port, int timeout, ref Socket sock)
        {
            return Accept(port, "", timeout, ref sock);
        }

        /// <summary>
        /// One-shot accept. It creates a listening socket on port and waits up to timeout * 100
        /// polls of 10 ms for one incoming connection, which it returns in sock. After InitSocket
        /// succeeds, every exit closes the listening socket, so each call binds the port again.
        /// Here readable is the read-check list, where a listening socket appears once a connection
        /// is pending, and writeable is the error-check list.
        /// </summary>
        public bool Accept(int port, string listenip, int timeout, ref Socket sock)
        {
            Socket listenSock = null;
            try
            {
                IPEndPoint endPoint;
                if (listenip == "")
                {
                    endPoint = new IPEndPoint(IPAddress.Any, port);
                }
                else
                {
                    endPoint = new IPEndPoint(Dns.GetHostAddresses(listenip)[0], port);
                }
                listenSock = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                if (!InitSocket(ref listenSock))
                {
                    Error("init sock failed");
                    return false;
                }
                listenSock.Blocking = false;
                listenSock.Bind(endPoint);
                // Backlog of 100 pending connections, although only one is taken before the
                // listener closes.
                listenSock.Listen(100);
                IAsyncResult result = listenSock.BeginAccept(null, null);
                ArrayList readable = new ArrayList();
                ArrayList writeable = new ArrayList();
                for (int i = 0; i < (timeout * 100); i++)
                {
                    readable.Clear();
                    writeable.Clear();
                    readable.Add(listenSock);
                    writeable.Add(listenSock);
                    Socket.Select(readable, null, writeable, 10000);

                    if (readable.Count == 1)
                    {
                        sock = listenSock.EndAccept(result);
                        // The accepted socket gets the same options as the listener.
                        InitSocket(ref sock);
                        IPEndPoint remote = (IPEndPoint)sock.RemoteEndPoint;
                        Close(ref listenSock);
                        return true;
                    }
                    else
                    {
                        if (Abort)
                        {
                            Close(ref listenSock);
                            return false;
                        }
                        else
                        {
                            if (writeable.Count == 1)
                            {
                                Close(ref listenSock);
                                return false;
                            }
                        }
                    }
                }
                Close(ref listenSock);
                return false;
            }
            catch (Exception e)
            {
                Exception(e.Message);
                // sock is closed as well, in case EndAccept had already produced it before the
                // exception.
                Close(ref sock);
                Close(ref listenSock);
                return false;
            }
        }

        public bool InfAcceptSetup(int port, ref Socket listensock)
        {
            return InfAcceptSetup(port, ref listensock, "");
        }

        /// <summary>
        /// Creates, binds and starts the listening socket that InfAccept reuses on each call.
        /// Unlike Accept, it leaves the socket blocking and starts no accept, and the caller keeps
        /// it until it calls Close. An exception closes the socket and nulls listensock.
        /// </summary>
        public bool InfAcceptSetup(int port, ref Socket listensock, string listenip)
        {
            try
            {
                IPEndPoint endPoint;
                if (listenip == "")
                {
                    endPoint = new IPEndPoint(IPAddress.Any, port);
                }
                else
                {
                    endPoint = new IPEndPoint(Dns.GetHostAddresses(listenip)[0], port);
                }
                listensock = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                if (!InitSocket(ref listensock)) return false;
                listensock.Bind(endPoint);
                listensock.Listen(100);
                return true;
            }
            catch (Exception e)
            {
                Exception(e.Message);
                Close(ref listensock);
                return false;
            }
        }

        /// <summary>
        /// Waits with no timeout for one connection on a socket from InfAcceptSetup and returns it
        /// in sock with InitSocket applied. The listening socket stays open for the next call, and
        /// each call starts its own BeginAccept. Only Abort ends the wait: if a connection is
        /// pending while Abort is true, it is left unaccepted and false is returned. An exception
        /// closes listensock and nulls it, so InfAcceptSetup must run again before the next call.
        /// </summary>
        public bool InfAccept(ref Socket sock, ref Socket listensock)
        {
            /*
            * The accept method blocks the execution.
            * In order to receive the abort signal we must use this terminated version of the select command.
            * Wait for 10 milliseconds and then check whether the condition is full met.
            */
            try
            {
                listensock.Blocking = false;
                ArrayList readable = new ArrayList();
                IAsyncResult result = listensock.BeginAccept(null, null);
                // The do form polls once even when Abort is already true on entry.
                do
                {
                    readable.Clear();
                    readable.Add(listensock);
                    Socket.Select(readable, null, null, 10000);
                    if (readable.Count == 1)
                    {
                        if (Abort)
                        {
                            return false;
                        }
                        else
                        {
                            sock = listensock.EndAccept(result);
                            if (!InitSocket(ref sock))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                } while (!Abort);
                return false;
            }
            catch (Exception e)
            {
                Exception(e.Message);
                Close(ref listensock);
                return false;
            }
        }

    }
}
