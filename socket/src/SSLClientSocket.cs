/*
 * Provides a client connection that reaches a host directly or through a SOCKS5 proxy, optionally
 * runs OpenSSL over it, and then reads and writes over the plain socket or the OpenSSL session.
 * Every I/O method follows one pattern: check Abort and a retry limit, wait with Socket.Select,
 * then use Socket.Receive/Send when clientssl is zero or SSL_read/SSL_write otherwise, retrying on
 * would-block results and closing on other failures. The byte array buffer carries data through
 * ReadBytes, WriteBytes, the SOCKS5 handshakes and ReadLoop, which pumps data between two
 * instances. Init must run before any read or write, and SslConnect needs a connected sock and a
 * nonzero shared client context, which SSLClientCertInit can load with a certificate once per
 * process.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Text;
using System.Threading;


namespace socket
{
    /// <summary>
    /// Adds per-connection state (socket, buffer, OpenSSL session) to the shared context and
    /// settings of SSLBaseSocket, such as timeouts, retry counts and SOCKS5 credentials, which the
    /// methods below read.
    /// </summary>
    public class SSLClientSocket : SSLBaseSocket
    {
        /// <summary>
        /// Process-wide flag shared by all instances. It is set only after all three certificate
        /// steps succeed, so a failed attempt can be repeated. Once it is set, later calls return
        /// true without touching the context, even when they pass a different file.
        /// </summary>
        protected static bool clientinit = false;

        /// <summary>
        /// Loads the certificate chain and the private key from the same file into the shared
        /// client context, then checks that the key matches the certificate. It returns false when
        /// the context has not been created yet (still zero), and it treats any OpenSSL result of
        /// zero or below as failure.
        /// </summary>
        public static bool SSLClientCertInit(string certfile)
        {
            try
            {
                if (!clientinit)
                {
                    if (SSLBaseSocket.clientctx == IntPtr.Zero)
                        return false;
                    // The chain must be loaded before the key check, because
                    // SSL_CTX_check_private_key compares the key against the certificate already
                    // in the context.
                    if (OpenSSL.SSL_CTX_use_certificate_chain_file(SSLBaseSocket.clientctx, certfile) <= 0)
                        return false;
                    if (OpenSSL.SSL_CTX_use_PrivateKey_file(SSLBaseSocket.clientctx, certfile, 1) <= 0)
                        return false;
                    if (OpenSSL.SSL_CTX_check_private_key(SSLBaseSocket.clientctx) <= 0)
                        return false;
                    clientinit = true;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The method is static and has no instance, so the exception goes to the static
                // Events handler instead of this.Exception.
                Events.ExceptionStatic(ex.Message, "SSLClientCertInit");
                return false;
            }
        }

        /// <summary>
        /// When true, the SOCKS5 handshake methods run an OpenSSL handshake with the proxy before
        /// sending any SOCKS bytes, so the whole proxy exchange is encrypted. In the code shown it
        /// is read and written only through SslSock.
        /// </summary>
        protected bool __sslsock = false;

        /// <summary>
        /// Reads and writes go through objLock, so a value set on one thread is seen consistently
        /// by another.
        /// </summary>
        public bool SslSock
        {
            get
            {
                Monitor.Enter(this.objLock);
                bool val = __sslsock;
                Monitor.Exit(this.objLock);
                return val;
            }
            set
            {
                Monitor.Enter(this.objLock);
                __sslsock = value;
                Monitor.Exit(this.objLock);
            }
        }

        /// <summary>
        /// A non-null value means a connection already exists, and both Connect overloads refuse to
        /// open another one while it is set.
        /// </summary>
        public Socket sock;
        /// <summary>
        /// Sized to BufferSize by Init. ReadBytes fills it from index 0, WriteBytes sends its first
        /// length bytes, the SOCKS5 methods build their messages in it, and ReadLoop can replace it
        /// with another instance's array.
        /// </summary>
        public byte[] buffer;
        /// <summary>
        /// OpenSSL session handle. Zero selects plain Socket I/O in every read and write method.
        /// SslConnect sets it and Close frees it and zeroes it again.
        /// </summary>
        public IntPtr clientssl;

        /// <summary>
        /// The buffer is left null here, so every read and write method fails with "buffer not
        /// initialized" until Init has been called.
        /// </summary>
        public SSLClientSocket()
        {
            this.clientssl = IntPtr.Zero;

        }

        /// <summary>
        /// Allocates the I/O buffer and returns false instead of throwing when the allocation
        /// fails. For example, a negative BufferSize makes new byte[] throw OverflowException,
        /// which is caught here.
        /// </summary>
        public bool Init()
        {
            try
            {
                buffer = new byte[BufferSize];
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs Close during finalization, so the OpenSSL session is shut down and freed and the
        /// socket closed even if the owner never called Close.
        /// </summary>
        ~SSLClientSocket()
        {
            Close();
        }

        /// <summary>
        /// Opens a connection to ip:port, either directly through the base Connect with ConnectIp
        /// and ConnectTimeout, or through the SOCKS5 proxy. It returns false at once if sock is
        /// already set.
        /// </summary>
        public bool Connect(string ip, int port)
        {
            try
            {
                if (sock != null)
                    return false;
                if (!UseSocks5)
                    return Connect(ip, port, ConnectIp, ConnectTimeout, ref sock);
                else
                {
                    // The SOCKS5 status is thrown away here. Callers that need to tell rejected
                    // proxy credentials apart from other failures use the overload below.
                    int socks5status = 0;
                    return Connect5SSL(ip, port, ref socks5status);
                }
            }
            catch (Exception e)
            {
                this.Exception(e.Message, "Connect");
                return false;
            }
        }

        /// <summary>
        /// Same as Connect(ip, port), but it passes the SOCKS5 status back: Connect5SSL sets it to
        /// 0 and then to 1 when the proxy rejects the username and password. On the direct path it
        /// is left unchanged.
        /// </summary>
        public bool Connect(string ip, int port, ref int socks5status)
        {
            try
            {
                if (sock != null)
                    return false;
                if (!UseSocks5)
                    return Connect(ip, port, ConnectIp, ConnectTimeout, ref sock);
                else
                    return Connect5SSL(ip, port, ref socks5status);
            }
            catch (Exception e)
            {
                this.Exception(e.Message, "Connect");
                return false;
            }
        }

        /// <summary>
        /// Reports whether data can be read. It counts bytes OpenSSL has already decrypted and
        /// buffered (SSL_pending), because those do not make the socket readable to Select. A
        /// timeout of 0 waits without limit in half-second Select slices. Otherwise it makes up to
        /// timeout*100 passes of 10 ms each; for example, timeout 3 gives 300 passes, about 3
        /// seconds plus call overhead. An abort or a socket error closes the socket.
        /// </summary>
        public bool CanRead(int timeout)
        {
            try
            {
                ArrayList checkRead = new ArrayList();
                ArrayList checkError = new ArrayList();
                if (timeout == 0)
                {
                    do
                    {
                        if (sock == null)
                            return false;
                        if (this.Abort)
                        {
                            Close(ref sock);
                            return false;
                        }
                        // Select removes sockets that are not ready from the lists it is given, so
                        // both lists are rebuilt before every call. After the call, a count of 1
                        // means this one socket is ready.
                        checkRead.Clear();
                        checkError.Clear();
                        checkRead.Add(sock);
                        checkError.Add(sock);
                        // 500000 microseconds is half a second, so Abort and a null sock are
                        // checked at least twice a second while waiting without limit.
                        Socket.Select(checkRead, null, checkError, 500000);
                        if (checkError.Count == 1)
                        {
                            Close(ref sock);
                            return false;
                        }
                        else if (checkRead.Count == 1)
                            return true;
                    }
                    while ((clientssl == IntPtr.Zero) || (OpenSSL.SSL_pending(clientssl) <= 0));
                    // The loop above ends only when a session exists and has pending decrypted
                    // bytes. A Select timeout with neither readiness nor pending data starts
                    // another pass, and with no session the loop runs until the socket becomes
                    // readable or fails.
                    return true;
                }
                else
                {
                    // 10000 microseconds per Select is 10 ms, which is why the iteration count is
                    // timeout multiplied by 100.
                    for (int i = 0; i < timeout * 100; i++)
                    {
                        if (sock == null)
                            return false;
                        if (this.Abort)
                        {
                            Close(ref sock);
                            return false;
                        }
                        // Checked before Select so that already decrypted data is reported at once
                        // instead of after a 10 ms wait.
                        if ((clientssl != IntPtr.Zero) && (OpenSSL.SSL_pending(clientssl) > 0))
                            return true;
                        checkRead.Clear();
                        checkError.Clear();
                        checkRead.Add(sock);
                        checkError.Add(sock);
                        Socket.Select(checkRead, null, checkError, 10000);
                        if (checkError.Count == 1)
                        {
                            Close(ref sock);
                            return false;
                        }
                        else if (checkRead.Count == 1)
                            return true;
                        // Checked again after an idle Select, in case OpenSSL buffered data during
                        // the wait.
                        if ((clientssl != IntPtr.Zero) && (OpenSSL.SSL_pending(clientssl) > 0))
                            return true;
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any unexpected exception closes the socket, so callers must reconnect after a
                // false result from this path.
                Close(ref sock);
                this.Exception(e.Message, "CanRead");
                return false;
            }
        }

        /// <summary>
        /// Starts an OpenSSL client session on the already connected socket. The socket is made
        /// non-blocking so SSL_connect returns at once, and the handshake is retried every 100 ms
        /// up to ConnectTimeout*10 times; for example, ConnectTimeout 30 gives 300 attempts, about
        /// 30 seconds. On failure it returns false without closing anything, and clientssl may stay
        /// set until Close frees it.
        /// </summary>
        public bool SslConnect()
        {
            try
            {
                if (SSLBaseSocket.clientctx == IntPtr.Zero)
                    return false;
                // A null sock throws here, and the catch below turns that into false.
                sock.Blocking = false;
                clientssl = OpenSSL.SSL_new(SSLBaseSocket.clientctx);
                if (clientssl == IntPtr.Zero)
                    return false;
                // An empty CipherList leaves the cipher choice to the shared context's settings.
                if (CipherList != "")
                {
                    if (OpenSSL.SSL_set_cipher_list(clientssl, CipherList) <= 0)
                        return false;
                }
                // OpenSSL is bound to the operating-system socket handle, so the session and sock
                // must share the same lifetime. Close handles the session first for this reason.
                if (OpenSSL.SSL_set_fd(clientssl, sock.Handle.ToInt32()) <= 0)
                    return false;
                else
                {
                    for (int i = 0; i < ConnectTimeout * 10; i++)
                    {
                        if (this.Abort)
                            return false;
                        int ret = 0;
                        ret = OpenSSL.SSL_connect(clientssl);
                        if (ret == 1)
                            return true;
                        else
                        {
                            // Want-read, want-write and error code 4 are treated as "handshake not
                            // finished yet" and retried after a sleep. Every other error ends the
                            // handshake with false.
                            int err = OpenSSL.SSL_get_error(clientssl, ret);
                            if ((err == OpenSSL.SSL_ERROR_WANT_READ) || (err == OpenSSL.SSL_ERROR_WANT_WRITE) || (err == 4))
                                System.Threading.Thread.Sleep(100);
                            else
                                return false;
                        }
                    }
                    return false;
                }
            }

            catch (Exception e)
            {
                this.Exception(e.Message, "SslConnect");
                return false;
            }
        }

        /// <summary>
        /// Returns the session's cipher name, or the sentinel "NO-CIPHER" when there is no session
        /// or the OpenSSL call throws. Callers can compare against that sentinel instead of
        /// checking for null.
        /// </summary>
        public string Cipher
        {
            get
            {
                if (clientssl == IntPtr.Zero)
                    return "NO-CIPHER";
                else
                    try
                    {
                        return OpenSSL.SSL_cipher(clientssl);
                    }
                    catch (Exception ex)
                    {
                        this.Exception(ex.Message, "Cipher");
                        return "NO-CIPHER";
                    }
            }
        }

        /// <summary>
        /// Returns the fingerprint from the session, or the sentinel "NO-FINGERPRINT" when there is
        /// no session or the call throws.
        /// </summary>
        public string Fingerprint
        {
            get
            {
                if (clientssl == IntPtr.Zero)
                    return "NO-FINGERPRINT";
                else
                    try
                    {
                        return OpenSSL.SSL_fingerprint(clientssl);
                    }
                    catch (Exception e)
                    {
                        this.Exception(e.Message, "Fingerprint");
                        return "NO-FINGERPRINT";
                    }
            }
        }

        /// <summary>
        /// Reads one chunk of at most BufferSize bytes, decodes it into res and returns as soon as
        /// any data arrives. One call does not gather a whole message. Select waits
        /// ReadWriteTimeout seconds, converted to microseconds; the int product fits only up to
        /// 2147 seconds. A timeout, a socket error, end of stream, an abort or RetryCount
        /// consecutive would-block results all close the socket and return false.
        /// </summary>
        public bool Read(ref string res)
        {
            try
            {
                if (buffer == null)
                {
                    this.Error("buffer not initialized", "Read");
                    return false;
                }
                ArrayList checkRead = new ArrayList();
                ArrayList checkError = new ArrayList();
                res = "";
                // Counts consecutive retryable failures. It is reset on success, so RetryCount
                // limits stalls in a row, not the total over the call.
                int retry = 0;
                int n = 0;
                while (true)
                {
                    if (this.Abort)
                    {
                        this.Close(ref sock);
                        return false;
                    }
                    if (retry == RetryCount)
                    {
                        this.Close(ref sock);
                        return false;
                    }
                    // When OpenSSL already holds decrypted bytes, Select is skipped, because the
                    // socket may not be readable even though SSL_read can return data at once.
                    bool pending = false;
                    if ((clientssl != IntPtr.Zero) && (OpenSSL.SSL_pending(clientssl) > 0))
                        pending = true;
                    checkRead.Clear();
                    checkRead.Add(sock);
                    checkError.Clear();
                    checkError.Add(sock);
                    if (!pending)
                        Socket.Select(checkRead, null, checkError, ReadWriteTimeout * 1000000);
                    if ((!pending) && (checkError.Count == 1))
                    {
                        this.Close(ref sock);
                        return false;
                    }
                    else if ((pending) || (checkRead.Count == 1))
                    {
                        if (clientssl == IntPtr.Zero)
                            try
                            {
                                n = sock.Receive(buffer, 0, BufferSize, SocketFlags.None);
                            }
                            catch (SocketException e)
                            {
                                if ((e.SocketErrorCode == SocketError.WouldBlock) || (e.SocketErrorCode == SocketError.IOPending) || (e.SocketErrorCode == SocketError.NoBufferSpaceAvailable))
                                {
                                    retry++;
                                    System.Threading.Thread.Sleep(Delay);
                                    continue;
                                }
                                else
                                {
                                    this.Close(ref sock);
                                    return false;
                                }
                            }
                        else
                            n = OpenSSL.SSL_read(clientssl, buffer, BufferSize);
                        // Zero or less from SSL_read is classified through SSL_get_error. For a
                        // plain socket, Receive returning 0 means the peer closed the connection,
                        // so the socket is closed.
                        if (n <= 0)
                        {
                            if (clientssl != IntPtr.Zero)
                            {
                                int err = 0;
                                err = OpenSSL.SSL_get_error(clientssl, n);
                                if ((err == OpenSSL.SSL_ERROR_WANT_READ) || (err == OpenSSL.SSL_ERROR_WANT_WRITE) || (err == 4))
                                {
                                    retry++;
                                    System.Threading.Thread.Sleep(Delay);
                                    continue;
                                }
                                else
                                {
                                    this.Close(ref sock);
                                    return false;
                                }
                            }
                            else
                            {
                                this.Close(ref sock);
                                return false;
                            }
                        }
                        else
                        {
                            retry = 0;
                            // The received bytes are decoded with code page 28591, the same code
                            // page Write uses to encode.
                            res += System.Text.Encoding.GetEncoding(28591).GetString(buffer, 0, n);
                            return true;
                        }
                    }
                    // Reached only when Select timed out without readiness. A read timeout is
                    // treated as a broken connection and closes the socket.
                    this.Close(ref sock);
                    return false;
                }
            }
            catch (Exception e)
            {
                this.Close(ref sock);
                this.Exception(e.Message, "Read");
                return false;
            }
        }

        /// <summary>
        /// Collects data until a pause rather than until a line terminator. The first wait uses the
        /// full ReadWriteTimeout, and once res holds data each later wait lasts only 1 ms. For
        /// example, if the peer sends "abc\r\n" and then pauses, the first pass reads 5 bytes, the
        /// next 1 ms Select times out, and the method returns true with "abc\r\n". A timeout with
        /// nothing received closes the socket.
        /// </summary>
        public bool ReadLine(ref string res)
        {
            try
            {
                if (buffer == null)
                {
                    this.Error("buffer not initialized", "ReadLine");
                    return false;
                }
                ArrayList checkRead = new ArrayList();
                ArrayList checkError = new ArrayList();
                res = "";
                int retry = 0;
                int n = 0;
                while (true)
                {
                    if (this.Abort)
                    {
                        this.Close(ref sock);
                        return false;
                    }
                    if (retry == RetryCount)
                    {
                        this.Close(ref sock);
                        return false;
                    }
                    bool pending = false;
                    if ((clientssl != IntPtr.Zero) && (OpenSSL.SSL_pending(clientssl) > 0))
                        pending = true;
                    checkRead.Clear();
                    checkRead.Add(sock);
                    checkError.Clear();
                    checkError.Add(sock);
                    // The long wait applies only before the first byte. After that, a
                    // 1000-microsecond (1 ms) wait decides whether more data belongs to the same
                    // reply.
                    if (res.Length == 0)
                    {
                        if (!pending)
                            Socket.Select(checkRead, null, checkError, ReadWriteTimeout * 1000000);
                    }
                    else
                    {
                        if (!pending)
                            Socket.Select(checkRead, null, checkError, 1000);
                    }

                    if ((!pending) && (checkError.Count == 1))
                    {
                        this.Close(ref sock);
                        return false;
                    }
                    else if ((pending) || (checkRead.Count == 1))
                    {
                        if (clientssl == IntPtr.Zero)
                            try
                            {
                                n = sock.Receive(buffer, 0, BufferSize, SocketFlags.None);
                            }
                            catch (SocketException e)
                            {
                                if ((e.SocketErrorCode == SocketError.WouldBlock) || (e.SocketErrorCode == SocketError.IOPending) || (e.SocketErrorCode == SocketError.NoBufferSpaceAvailable))
                                {
                                    retry++;
                                    System.Threading.Thread.Sleep(Delay);
                                    continue;
                                }
                                else
                                {
                                    this.Close(ref sock);
                                    return false;
                                }
                            }
                        else
                            n = OpenSSL.SSL_read(clientssl, buffer, BufferSize);
                        // Unlike Read, only a negative result goes through the error path here. A
                        // zero from Receive or SSL_read is handled below as end of stream.
                        if (n < 0)
                        {
                            if (clientssl != IntPtr.Zero)
                            {
                                int err = 0;
                                err = OpenSSL.SSL_get_error(clientssl, n);
                                if ((err == OpenSSL.SSL_ERROR_WANT_READ) || (err == OpenSSL.SSL_ERROR_WANT_WRITE) || (err == 4))
                                {
                                    retry++;
                                    System.Threading.Thread.Sleep(Delay);
                                    continue;
                                }
                                else
                                {
                                    this.Close(ref sock);
                                    return false;
                                }
                            }
                            else
                            {
                                this.Close(ref sock);
                                return false;
                            }
                        }
                        else if (n == 0)
                        {
                            // When the peer closes after sending data, what has been collected is
                            // still returned as a success. A close before any data fails and
                            // closes the socket.
                            if (res.Length > 0)
                                return true;
                            else
                            {
                                this.Close(ref sock);
                                return false;
                            }
                        }
                        else
                        {
                            retry = 0;
                            res += System.Text.Encoding.GetEncoding(28591).GetString(buffer, 0, n);
                            // Goes back to check for more data instead of returning, so a reply
                            // split over several chunks is joined into res.
                            continue;
                        }
                    }
                    // The short wait ran out after data arrived, which is the normal way this
                    // method finishes.
                    if (res.Length > 0)
                        return true;
                    this.Close(ref sock);
                    return false;
                }
            }
            catch (Exception e)
            {
                this.Close(ref sock);
                this.Exception(e.Message, "ReadLine");
                return false;
            }
        }

        /// <summary>
        /// Encodes data with code page 28591 and sends it until every byte is out, continuing after
        /// partial sends. For example, with 10 characters, a first send of 6 sets m to 6 and the
        /// next send starts at offset 6 with 4 bytes. The end point left is the string's character
        /// count. The local buffer hides the field, and the field is only checked to make sure Init
        /// ran.
        /// </summary>
        public bool Write(string data)
        {
            try
            {
                if (this.buffer == null)
                {
                    this.Error("buffer not initialized", "Write");
                    return false;
                }
                ArrayList checkRead = new ArrayList();
                ArrayList checkError = new ArrayList();
                int retry = 0;
                int left = 0;
                left = data.Length;
                int m = 0;
                byte[] buffer = System.Text.Encoding.GetEncoding(28591).GetBytes(data);
                while (m != left)
                {
                    if (this.Abort)
                    {
                        this.Close(ref sock);
                        return false;
                    }
                    if (retry == RetryCount)
                    {
                        this.Close(ref sock);
                        return false;
                    }
                    checkRead.Clear();
                    checkRead.Add(sock);
                    checkError.Clear();
                    checkError.Add(sock);
                    // The list named checkRead is passed as the write list, so a count of 1
                    // afterwards means the socket can be written.
                    Socket.Select(null, checkRead, checkError, ReadWriteTimeout * 1000000);
                    if (checkError.Count == 1)
                    {
                        this.Close(ref sock);
                        return false;
                    }
                    else if (checkRead.Count == 1)
                    {
                        int n = 0;
                        if (clientssl == IntPtr.Zero)
                            try
                            {
                                n = sock.Send(buffer, m, left - m, SocketFlags.None);
                            }
                            catch (SocketException e)
                            {
                                if ((e.SocketErrorCode == SocketError.WouldBlock) || (e.SocketErrorCode == SocketError.IOPending) || (e.SocketErrorCode == SocketError.NoBufferSpaceAvailable))
                                {
                                    retry++;
                                    System.Threading.Thread.Sleep(Delay);
                                    continue;
                                }
                                else
                                {
                                    this.Close(ref sock);
                                    return false;
                                }
                            }
                        else
                        {
                            // SSL_write takes the array from its start, so the unsent tail is
                            // copied into a new array starting at index 0.
                            byte[] sslbuffer = new byte[left - m];
                            Array.Copy(buffer, m, sslbuffer, 0, left - m);
                            n = OpenSSL.SSL_write(clientssl, sslbuffer, left - m);
                        }
                        if (n <= 0)
                        {
                            if (clientssl != IntPtr.Zero)
                            {
                                int err = 0;
                                err = OpenSSL.SSL_get_error(clientssl, n);
                                // Retryable OpenSSL results sleep and try again. Any other OpenSSL
                                // error returns false without closing the socket, unlike the
                                // plain-socket failures, which close it.
                                if ((err == OpenSSL.SSL_ERROR_WANT_READ) || (err == OpenSSL.SSL_ERROR_WANT_WRITE) || (err == 4))
                                {
                                    retry++;
                                    System.Threading.Thread.Sleep(Delay);
                                    continue;
                                }
                                else
                                    return false;
                            }
                            else
                            {
                                this.Close(ref sock);
                                return false;
                            }
                        }
                        else
                        {
                            // Success resets the stall counter and moves the offset forward by the
                            // bytes actually accepted.
                            retry = 0;
                            m += n;
                            if (m == left)
                                return true;
                            else
                                continue;
                        }
                    }
                    else
                    {
                        // Select timed out without the socket becoming writable, which is treated
                        // as a dead connection.
                        this.Close(ref sock);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                this.Close(ref sock);
                this.Exception(e.Message, "Write");
                return false;
            }
        }

        /// <summary>
        /// Sends the first length bytes of the field buffer, continuing after partial sends in the
        /// same way as Write. The SOCKS5 handshakes and ReadLoop send through this method after
        /// filling buffer. A length of 0 skips the loop and returns true. A null sock returns false
        /// without closing anything.
        /// </summary>
        public bool WriteBytes(int length)
        {
            try
            {
                if (buffer == null)
                {
                    this.Error("buffer not initialized", "WriteBytes");
                    return false;
                }
                if (sock == null)
                    return false;
                ArrayList checkRead = new ArrayList();
                ArrayList checkError = new ArrayList();
                int retry = 0;
                int offset = 0;
                while (offset != length)
                {
                    if (this.Abort)
                    {
                        this.Close(ref sock);
                        return false;
                    }
                    if (retry == RetryCount)
                    {
                        this.Close(ref sock);
                        return false;
                    }
                    checkRead.Clear();
                    checkRead.Add(sock);
                    checkError.Clear();
                    checkError.Add(sock);
                    Socket.Select(null, checkRead, checkError, ReadWriteTimeout * 1000000);
                    if (checkError.Count == 1)
                    {
                        this.Close(ref sock);
                        return false;
                    }
                    else if (checkRead.Count == 1)
                    {
                        // A socket that reports it is no longer connected ends the call with
                        // false, without closing it here.
                        if (!sock.Connected)
                            return false;
                        int n = 0;
                        if (clientssl == IntPtr.Zero)
                            try
                            {
                                n = sock.Send(buffer, offset, length - offset, SocketFlags.None);
                            }
                            catch (SocketException e)
                            {
                                if ((e.SocketErrorCode == SocketError.WouldBlock) || (e.SocketErrorCode == SocketError.IOPending) || (e.SocketErrorCode == SocketError.NoBufferSpaceAvailable))
                                {
                                    retry++;
                                    System.Threading.Thread.Sleep(Delay);
                                    continue;
                                }
                                else
                                {
                                    this.Close(ref sock);
                                    return false;
                                }
                            }
                        else
                        {
                            // Copies the unsent part so that the array given to SSL_write starts
                            // at the current offset.
                            byte[] sslbuffer = new byte[length - offset];
                            for (int j = offset; j < length; j++)
                                sslbuffer[j - offset] = buffer[j];
                            n = OpenSSL.SSL_write(clientssl, sslbuffer, length - offset);
                        }
                        if (n <= 0)
                        {
                            if (clientssl != IntPtr.Zero)
                            {
                                int err = 0;
                                err = OpenSSL.SSL_get_error(clientssl, n);
                                if ((err == OpenSSL.SSL_ERROR_WANT_READ) || (err == OpenSSL.SSL_ERROR_WANT_WRITE) || (err == 4))
                                {
                                    retry++;
                                    System.Threading.Thread.Sleep(Delay);
                                    continue;
                                }
                                else
                                    return false;
                            }
                            else
                            {
                                this.Close(ref sock);
                                return false;
                            }
                        }
                        else
                        {
                            retry = 0;
                            // For example, with length 10 and a first write of 4, offset becomes 4
                            // and the next pass sends bytes 4 to 9.
                            offset += n;
                            if (offset == length)
                                return true;
                            else
                                continue;
                        }
                    }
                    else
                    {
                        this.Close(ref sock);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                this.Close(ref sock);
                this.Exception(e.Message, "WriteBytes");
                return false;
            }
        }

        /// <summary>
        /// Reads one chunk of at most BufferSize bytes into buffer starting at index 0 and puts the
        /// count in bytesread. It returns after the first chunk, so the SOCKS5 code relies on each
        /// proxy reply arriving in a single read. Pending OpenSSL data skips Select, as in Read.
        /// </summary>
        public bool ReadBytes(ref int bytesread)
        {
            try
            {
                if (buffer == null)
                {
                    this.Error("buffer not initialized", "ReadBytes");
                    return false;
                }
                if (sock == null)
                    return false;
                ArrayList checkRead = new ArrayList();
                ArrayList checkError = new ArrayList();
                int retry = 0;
                while (true)
                {
                    if (this.Abort)
                    {
                        this.Close(ref sock);
                        return false;
                    }
                    if (retry == RetryCount)
                    {
                        this.Close(ref sock);
                        return false;
                    }
                    checkRead.Clear();
                    checkRead.Add(sock);
                    checkError.Clear();
                    checkError.Add(sock);
                    bool pending = false;
                    if ((clientssl != IntPtr.Zero) && (OpenSSL.SSL_pending(clientssl) > 0))
                        pending = true;
                    if (!pending)
                        Socket.Select(checkRead, null, checkError, ReadWriteTimeout * 1000000);
                    if ((!pending) && (checkError.Count == 1))
                    {
                        this.Close(ref sock);
                        return false;
                    }
                    else if ((pending) || (checkRead.Count == 1))
                    {
                        // Returns false without closing if the socket no longer reports a
                        // connection, even though Select said it was readable.
                        if (!sock.Connected)
                            return false;
                        if (clientssl == IntPtr.Zero)
                            try
                            {
                                bytesread = sock.Receive(buffer, 0, BufferSize, SocketFlags.None);
                            }
                            catch (SocketException e)
                            {
                                if ((e.SocketErrorCode == SocketError.WouldBlock) || (e.SocketErrorCode == SocketError.IOPending) || (e.SocketErrorCode == SocketError.NoBufferSpaceAvailable))
                                {
                                    retry++;
                                    System.Threading.Thread.Sleep(Delay);
                                    continue;
                                }
                                else
                                {
                                    this.Close(ref sock);
                                    return false;
                                }
                            }
                        else
                            bytesread = OpenSSL.SSL_read(clientssl, buffer, BufferSize);
                        // A plain Receive returning 0 means end of stream, which closes the
                        // socket. OpenSSL results of zero or less go through SSL_get_error, and
                        // non-retryable errors return false without closing.
                        if (bytesread <= 0)
                        {
                            if (clientssl != IntPtr.Zero)
                            {
                                int err = 0;
                                err = OpenSSL.SSL_get_error(clientssl, bytesread);
                                if ((err == OpenSSL.SSL_ERROR_WANT_READ) || (err == OpenSSL.SSL_ERROR_WANT_WRITE) || (err == 4))
                                {
                                    retry++;
                                    System.Threading.Thread.Sleep(Delay);
                                    continue;
                                }
                                else
                                    return false;
                            }
                            else
                            {
                                this.Close(ref sock);
                                return false;
                            }
                        }
                        else
                        {
                            retry = 0;
                            return true;
                        }
                    }
                    else
                    {
                        this.Close(ref sock);
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                this.Close(ref sock);
                this.Exception(e.Message, "ReadBytes");
                return false;
            }
        }

        /// <summary>
        /// Shuts down and frees the OpenSSL session before closing the socket, because the session
        /// uses the socket's handle. Zeroing clientssl makes a second call, such as the finalizer
        /// after an explicit Close, skip the free.
        /// </summary>
        public void Close()
        {
            try
            {
                if (clientssl != IntPtr.Zero)
                {
                    OpenSSL.SSL_shutdown(clientssl);
                    OpenSSL.SSL_free(clientssl);
                    clientssl = IntPtr.Zero;
                }
                this.Close(ref sock);
            }
            catch (Exception e)
            {
                this.Exception(e.Message, "Close");
            }
        }

        /// <summary>
        /// Relays data in both directions between this connection and cs until Abort is set, either
        /// socket reports an error, or any read or write fails. Each pass waits 10 ms on both
        /// sockets. Sockets with buffered OpenSSL data are added to the ready list by hand, since
        /// Select cannot see that data. The method returns without closing either socket, except
        /// through the catch.
        /// </summary>
        public void ReadLoop(ref SSLClientSocket cs)
        {
            try
            {
                if (buffer == null)
                {
                    this.Error("buffer not initialized", "ReadLoop");
                    return;
                }
                ArrayList checkRead = new ArrayList();
                ArrayList checkError = new ArrayList();
                // Both sockets are made non-blocking so that a read or write never holds up the
                // relay in the other direction.
                sock.Blocking = false;
                cs.sock.Blocking = false;
                int n = 0;
                while (true)
                {
                    if (this.Abort)
                        return;
                    checkRead.Clear();
                    checkRead.Add(sock);
                    checkRead.Add(cs.sock);
                    checkError.Clear();
                    checkError.Add(sock);
                    checkError.Add(cs.sock);
                    Socket.Select(checkRead, null, checkError, 10000);
                    // Insert at index 0 puts this socket first, which the index-0 checks below
                    // depend on.
                    if ((clientssl != IntPtr.Zero) && (OpenSSL.SSL_pending(clientssl) > 0) && (!checkRead.Contains(sock)))
                        checkRead.Insert(0, sock);
                    if ((cs.clientssl != IntPtr.Zero) && (OpenSSL.SSL_pending(cs.clientssl) > 0) && (!checkRead.Contains(cs.sock)))
                        checkRead.Add(cs.sock);
                    // An error on either socket ends the relay.
                    if (checkError.Count >= 1)
                        return;
                    else
                    {
                        if (checkRead.Count != 0)
                        {
                            // Only index 0 is checked. If this socket is at index 0, only this
                            // direction runs in this pass, and data ready on cs is handled in a
                            // later pass.
                            if (checkRead.Count >= 1)
                                if ((Socket)checkRead[0] == sock)
                                {
                                    if (!ReadBytes(ref n))
                                        return;
                                    // cs gets the same array rather than a copy, so the bytes
                                    // ReadBytes just placed in it are sent by cs.WriteBytes. From
                                    // then on both instances share one buffer.
                                    cs.buffer = buffer;
                                    if (!cs.WriteBytes(n))
                                        return;
                                }
                            if ((Socket)checkRead[0] == cs.sock)
                            {
                                if (!cs.ReadBytes(ref n))
                                    return;
                                // The reverse direction uses the same array sharing, so WriteBytes
                                // sends the n bytes that cs.ReadBytes just wrote into it.
                                buffer = cs.buffer;
                                if (!WriteBytes(n))
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                this.Close(ref sock);
                this.Exception(e.Message, "ReadLoop");
            }
        }

        /// <summary>
        /// Connects to the SOCKS5 proxy, optionally runs OpenSSL with it, offers username/password
        /// authentication, sends the credentials, and asks the proxy to connect to ip:port over
        /// IPv4. Every failed step closes the socket and returns false. status is set to 1 only
        /// when the proxy rejects the credentials. All messages are built in buffer, so it must
        /// hold 3 + user length + password length bytes.
        /// </summary>
        protected bool Connect5SSL(string ip, int port, ref int status)
        {
            try
            {
                status = 0;
                if (!Connect(Socks5Ip, Socks5Port, ConnectTimeout, ref sock))
                {
                    this.Close(ref sock);
                    return false;
                }
                if (SslSock)
                {
                    if (!SslConnect())
                    {
                        this.Close(ref sock);
                        return false;
                    }
                }
                int n = 0;
                // The greeting is SOCKS version 5, one method offered, and method 2
                // (username/password). It is the only method this code offers.
                buffer[0] = 5;
                buffer[1] = 1;
                buffer[2] = 2;
                if ((!WriteBytes(3)) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                if ((!ReadBytes(ref n)) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                // The reply must be exactly two bytes. Version 5 with method 2 is the only answer
                // accepted; any other method choice fails.
                if ((n != 2) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                if ((buffer[0] != 5) || (buffer[1] != 2) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                // Each length goes into a single byte in the next message, so neither can be
                // larger than 255.
                if ((Socks5Pass.Length > 255) || (Socks5User.Length > 255) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                // The authentication message is version 1, the username length, the username, the
                // password length, then the password. For example, user "ab" and password "xyz"
                // produce 1, 2, 'a', 'b', 3, 'x', 'y', 'z', which is 3 + 2 + 3 = 8 bytes.
                buffer[0] = 1;
                buffer[1] = (byte)(Socks5User.Length);
                byte[] b1 = new byte[Socks5User.Length];
                b1 = System.Text.Encoding.GetEncoding(28591).GetBytes(Socks5User);
                for (int i = 0; i < Socks5User.Length; i++)
                    buffer[i + 2] = b1[i];
                buffer[Socks5User.Length + 2] = (byte)(Socks5Pass.Length);
                byte[] b2 = new byte[Socks5Pass.Length];
                b2 = System.Text.Encoding.GetEncoding(28591).GetBytes(Socks5Pass);
                for (int i = 0; i < Socks5Pass.Length; i++)
                    buffer[i + 3 + Socks5User.Length] = b2[i];
                if ((!WriteBytes(3 + Socks5User.Length + Socks5Pass.Length)) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                if ((!ReadBytes(ref n)) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                if ((n != 2) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                // The authentication reply must be version 1 with status 0. Anything else counts
                // as rejected credentials and sets status to 1 for the caller.
                if ((buffer[0] != 1) || (buffer[1] != 0) || (Abort))
                {
                    status = 1;
                    this.Close(ref sock);
                    return false;
                }
                // Header of the CONNECT request: version 5, command 1 (connect), reserved 0, and
                // address type 1.
                buffer[0] = 5;
                buffer[1] = 1;
                buffer[2] = 0;
                buffer[3] = 1;
                // Only the first resolved IPv4 address is used, and exactly four of its bytes are
                // copied. The request declares address type 1, which is IPv4, so the resolved
                // address is expected to be four bytes long.
                IPAddress[] ipa = Dns.GetHostAddresses(ip);
                if ((ipa.GetLength(0) == 0) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                IPAddress ip4 = null;
                foreach (IPAddress a in ipa)
                    if (a.AddressFamily == AddressFamily.InterNetwork)
                    {
                        ip4 = a;
                        break;
                    }
                if (ip4 == null)
                {
                    this.Close(ref sock);
                    return false;
                }
                byte[] ipb = ip4.GetAddressBytes();
                buffer[4] = ipb[0];
                buffer[5] = ipb[1];
                buffer[6] = ipb[2];
                buffer[7] = ipb[3];
                // The port is written high byte first. For example, 8080 gives 8080 / 256 = 31 and
                // 8080 % 256 = 144.
                buffer[8] = (byte)(port / 256);
                buffer[9] = (byte)(port % 256);
                if (!WriteBytes(10))
                {
                    this.Close(ref sock);
                    return false;
                }
                if ((!ReadBytes(ref n)) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                // The reply must be exactly 10 bytes with reply code 0 in byte 1. A reply of any
                // other length fails.
                if ((n != 10) || (buffer[1] != 0) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                this.Close(ref sock);
                this.Exception(e.Message, "Connect5SSL");
                return false;
            }
        }

        /// <summary>
        /// Runs the same proxy connection and authentication as Connect5SSL, but sends a BIND
        /// request and returns the address and port the proxy bound, as raw bytes from its first
        /// reply. Unlike Connect5SSL, status is also set to 1 when the TCP connection to the proxy
        /// fails. It reads only that one reply, so anything the proxy sends later is left for the
        /// caller to read.
        /// </summary>
        public bool Accept5SSL(ref byte[] adr, ref byte[] port, ref int status)
        {
            try
            {
                if (!Connect(Socks5Ip, Socks5Port, ConnectIp, ConnectTimeout, ref sock))
                {
                    status = 1;
                    this.Close(ref sock);
                    return false;
                }
                if (SslSock)
                {
                    if (!SslConnect())
                    {
                        this.Close(ref sock);
                        return false;
                    }
                }
                int n = 0;
                buffer[0] = 5;
                buffer[1] = 1;
                buffer[2] = 2;
                if ((!WriteBytes(3)) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                if ((!ReadBytes(ref n)) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                if ((n != 2) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                if ((buffer[0] != 5) || (buffer[1] != 2) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                if ((Socks5Pass.Length > 255) || (Socks5User.Length > 255) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                buffer[0] = 1;
                buffer[1] = (byte)(Socks5User.Length);
                byte[] b1 = new byte[Socks5User.Length];
                b1 = System.Text.Encoding.GetEncoding(28591).GetBytes(Socks5User);
                for (int i = 0; i < Socks5User.Length; i++)
                    buffer[i + 2] = b1[i];
                buffer[Socks5User.Length + 2] = (byte)(Socks5Pass.Length);
                byte[] b2 = new byte[Socks5Pass.Length];
                b2 = System.Text.Encoding.GetEncoding(28591).GetBytes(Socks5Pass);
                for (int i = 0; i < Socks5Pass.Length; i++)
                    buffer[i + 3 + Socks5User.Length] = b2[i];
                if ((!WriteBytes(3 + Socks5User.Length + Socks5Pass.Length)) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                if ((!ReadBytes(ref n)) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                if ((n != 2) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                if ((buffer[0] != 1) || (buffer[1] != 0) || (Abort))
                {
                    status = 1;
                    this.Close(ref sock);
                    return false;
                }
                // This is a SOCKS5 BIND request (command 2) with address type 1. Bytes 4 to 9 are
                // set to zero, so the address and port are sent as unspecified.
                buffer[0] = 5;
                buffer[1] = 2;
                buffer[2] = 0;
                buffer[3] = 1;
                for (int i = 4; i < 10; i++)
                    buffer[i] = 0;
                if ((!WriteBytes(10)) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                if ((!ReadBytes(ref n)) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                // As with CONNECT, only a 10-byte reply with reply code 0 is accepted, so the
                // bound address is always four bytes.
                if ((n != 10) || (buffer[1] != 0) || (Abort))
                {
                    this.Close(ref sock);
                    return false;
                }
                // The address and port are copied in the order they arrive, so port holds the high
                // byte first. For example, bytes 31 and 144 mean port 8080.
                adr = new byte[4];
                port = new byte[2];
                for (int i = 0; i < 4; i++)
                    adr[i] = buffer[4 + i];
                for (int i = 0; i < 2; i++)
                    port[i] = buffer[8 + i];
                return true;
            }
            catch (Exception e)
            {
                this.Exception(e.Message, "Accept5SSL");
                this.Close(ref sock);
                return false;
            }
        }

        /// <summary>
        /// Queries the ident service on port 113 of ip through a separate temporary instance and
        /// returns the text after the last colon of the reply. The local sock and buffer hide this
        /// instance's fields, and this instance is used only to report exceptions. A failed
        /// connect, write or read returns false. Any exception, such as a reply without '\r',
        /// clears ident and returns false.
        /// </summary>
        public bool Ident(string ip, int clientport, int listenport, ref string ident)
        {
            SSLClientSocket sock = new SSLClientSocket();
            // The temporary connection uses IdentTimeout instead of the normal connect timeout, so
            // a slow ident service does not hold things up as long.
            sock.ConnectTimeout = IdentTimeout;
            if (!sock.Init())
                return false;
            try
            {
                if (sock.Connect(ip, 113))
                {
                    string buffer = "";
                    // The query is the client port, " , ", the listening port, then a CR LF line
                    // ending.
                    if (!sock.Write(clientport.ToString() + " , " + listenport.ToString() +
                        "\r\n"))
                    {
                        sock.Close();
                        return false;
                    }
                    if (!sock.Read(ref buffer))
                    {
                        sock.Close();
                        return false;
                    }
                    // The substring starts after the last ':' and its length reaches up to and
                    // including the last '\r', which Trim then removes. For example, "a : b\r\n"
                    // has ':' at 2 and '\r' at 5, so 3 characters from index 3 give " b\r", which
                    // is trimmed to "b". With no '\r' the length is negative, so Substring throws
                    // and the catch handles it.
                    ident = buffer.Substring(buffer.LastIndexOf(':') + 1,
                        buffer.LastIndexOf('\r') - buffer.LastIndexOf(':')).Trim();
                    sock.Close();
                    return true;
                }
                else
                {
                    sock.Close();
                    ident = "";
                    return false;
                }
            }
            catch (Exception e)
            {
                ident = "";
                sock.Close();
                this.Exception(e.Message, "Ident");
                return false;
            }
        }
    };
}
