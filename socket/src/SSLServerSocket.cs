/*
 * Runs the server side of TLS connections over OpenSSL, building on the shared server context of
 * the base class. SSLServerCertInit loads the certificate chain, private key and DH parameters
 * into that context once per process. BindSetup then prepares listensock, AcceptLoop or AcceptOnce
 * fills a client object's socket, and SslAccept performs the handshake on that socket and stores
 * the SSL handle in the client. Stop and the finalizer close the listening socket. Each public
 * method catches exceptions, reports them with its own name, and returns false where it returns a
 * result.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace socket
{
  public class SSLServerSocket : SSLBaseSocket
  {
    public Socket listensock;

    /// <summary>
    /// Shared by all instances; once set, later SSLServerCertInit calls return true without loading
    /// any files again.
    /// </summary>
    protected static bool serverinit; // SSL Server Certificate

    // ---------------------------------------------------------------------------
    // SSLServerCertInit: Initialize Server Certificates
    // ---------------------------------------------------------------------------
    public static bool SSLServerCertInit(string certfile, string dhfile)
    {
      try
      {
        // A failed step returns before the flag is set, so the next call repeats every step from
        // the start.
        if (!serverinit)
        {
          if (serverctx == IntPtr.Zero)
          {
            return (false);
          }
          // Load Fullchain
          if (OpenSSL.SSL_CTX_use_certificate_chain_file(serverctx, certfile) <= 0)
          {
            return (false);
          }
          // Load Private Key
          if (OpenSSL.SSL_CTX_use_PrivateKey_file(serverctx, certfile, OpenSSL.atype_pem) <= 0)
          {
            return (false);
          }
          if (OpenSSL.SSL_CTX_check_private_key(serverctx) <= 0)
          {
            return (false);
          }
          if (OpenSSL.dh_callback(serverctx, dhfile) != 1)
          {
            return (false);
          }
          serverinit = true;
        }
        return (true);
      }
      catch (Exception e)
      {
        Events.ExceptionStatic(e.Message, "SSLServerCertInit");
        return false;
      }
    }

    // ---------------------------------------------------------------------------
    // ~: Destructor
    // ---------------------------------------------------------------------------
    ~SSLServerSocket()
    {
      try
      {
        Close(ref listensock);
      }
      catch (Exception e)
      {
        Exception(e.Message, "Finalize");
      }
    }

    // ---------------------------------------------------------------------------
    // BindSetup: Setup for asynchron accept
    // ---------------------------------------------------------------------------
    public bool BindSetup(int port)
    {
      try
      {
        // Binds the port on ListenIp into listensock; AcceptLoop needs this to have succeeded
        // first.
        return InfAcceptSetup(port, ref listensock, ListenIp);
      }
      catch (Exception e)
      {
        Exception(e.Message, "BindSetup");
        return false;
      }
    }

    // ---------------------------------------------------------------------------
    // AcceptLoop: Endless Accept Loop, use in seperate Thread
    // ---------------------------------------------------------------------------
    public bool AcceptLoop(SSLClientSocket cs)
    {
      try
      {
        return (InfAccept(ref cs.sock, ref listensock));
      }
      catch (Exception e)
      {
        Exception(e.Message, "AcceptLoop");
        return false;
      }
    }

    // ---------------------------------------------------------------------------
    // AcceptOnce: Accept One Connection
    // ---------------------------------------------------------------------------
    public bool AcceptOnce(SSLClientSocket cs, int port, int timeout)
    {
      try
      {
        return (Accept(port, ListenIp, timeout, ref cs.sock));
      }
      catch (Exception e)
      {
        Exception(e.Message, "AcceptOnce");
        return false;
      }
    }

    // ---------------------------------------------------------------------------
    // SslAccept: SSL Handshake on an accepted Connection
    // ---------------------------------------------------------------------------
    public bool SslAccept(SSLClientSocket cs)
    {
      try
      {
        if (serverctx == IntPtr.Zero)
          return false;
        // Non-blocking mode makes SSL_accept return a want-read or want-write error instead of
        // waiting, which lets the loop below poll and check Abort.
        cs.sock.Blocking = false;
        cs.clientssl = OpenSSL.SSL_new(serverctx);
        if (cs.clientssl == IntPtr.Zero)
        {
          return false;
        }
        // An empty CipherList keeps the cipher settings of the context.
        if (CipherList != "")
        {
          if (OpenSSL.SSL_set_cipher_list(cs.clientssl, CipherList) <= 0)
          {
            return false;
          }
        }
        if (OpenSSL.SSL_set_fd(cs.clientssl, cs.sock.Handle.ToInt32()) <= 0)
        {
          return false;
        }
        // Each try is followed by a 100 ms sleep, so a ConnectTimeout of 5 gives 50 tries, about
        // five seconds; zero or less skips the loop and returns false.
        for (int i = 0; (i < (ConnectTimeout * 10)); i++)
        {
          int rc = 0;
          rc = OpenSSL.SSL_accept(cs.clientssl);
          if (rc == 1)
          {
            return (true);
          }
          int rcerr = OpenSSL.SSL_get_error(cs.clientssl, rc);
          // These codes mean the handshake needs more data; any other code ends it with false.
          if ((rcerr == OpenSSL.SSL_ERROR_WANT_READ) || (rcerr == OpenSSL.SSL_ERROR_WANT_WRITE) ||
              (rcerr == 4))
          {
            if (Abort)
            {
              return (false);
            }
            Thread.Sleep(100);
          }
          else
          {
            return false;
          }
        }
        return (false);
      }
      catch (Exception e)
      {
        Exception(e.Message, "SslAccept");
        return false;
      }
    }

    // ---------------------------------------------------------------------------
    // Stop: Close the listening Socket
    // ---------------------------------------------------------------------------
    public void Stop()
    {
      try
      {
        Close(ref listensock);
      }
      catch (Exception e)
      {
        Exception(e.Message, "Stop");
      }
    }
  }
}
