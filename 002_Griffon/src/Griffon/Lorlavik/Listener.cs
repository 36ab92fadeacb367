/*
 * Accepts TCP clients on an endpoint and passes each one, wrapped in a Connection, to a callback.
 * The constructor starts listening and begins the first asynchronous accept. onAccept then
 * completes each accept, runs the callback and starts the next one. Close or Dispose stops the
 * listener.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;

namespace Griffon.Lorlavik
{
    public class Listener : IDisposable
    {
        public Listener(IPEndPoint ep, Action<Connection> onConnect_)
        {
            this.onConnect = onConnect_;
            this.tcpListener = new TcpListener(ep);
            this.tcpListener.Start();
            this.tcpListener.BeginAcceptTcpClient(onAccept, this);
        }
        void onAccept(IAsyncResult ar)
        {
            // Any exception from ending the accept or from the callback is swallowed, so that
            // client is dropped silently.
            try
            {
                TcpClient tcp = this.tcpListener.EndAcceptTcpClient(ar);
                this.onConnect(new Connection(tcp));
            }
            catch(Exception)
            {
            }
            // Re-armed after each accept, whether or not it or the callback threw;
            // once the listener is stopped, BeginAcceptTcpClient throws and accepting ends.
            try
            {
                this.tcpListener.BeginAcceptTcpClient(onAccept, this);
            }
            catch(Exception)
            {
            }
        }
        event Action<Connection> onConnect;

        TcpListener tcpListener;


        bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        void Dispose(bool disposing)
        {
            // Through Dispose, Close runs at most once; calling Close directly bypasses this flag.
            if (!this.disposed)
            {
                Close();
            }
            disposed = true;
        }
        public void Close()
        {
            this.tcpListener.Stop();
        }

    }
}
