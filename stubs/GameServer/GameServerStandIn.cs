// Stand-in for the game's server (a game server is not rebuilt here): a TCP echo on 127.0.0.1.
// It reads the client's frames as FennoDor.MsgEnDeCode.MsgEncoder writes them (4-byte big-endian total
// length, 2 flag bytes, 4 more header bytes, then the body) and answers each with a frame as MsgDecoder
// reads it (4-byte big-endian length that counts itself, then the same body). DropConnections closes
// every open connection so that the client's reconnect can be tried.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    public class GameServerStandIn : IDisposable
    {
        const int ClientHeaderSize = 10;
        readonly TcpListener listener;
        readonly List<TcpClient> clients = new List<TcpClient>();
        readonly List<byte[]> received = new List<byte[]>();
        int accepted;

        public GameServerStandIn(int port = 0)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true, Name = "GameServerStandIn" }.Start();
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        /// <summary>How many connections were accepted so far.</summary>
        public int Accepted { get { lock (clients) return accepted; } }

        /// <summary>The bodies received so far, in order.</summary>
        public List<byte[]> Received { get { lock (received) return new List<byte[]>(received); } }

        public void DropConnections()
        {
            lock (clients)
            {
                foreach (TcpClient c in clients) c.Close();
                clients.Clear();
            }
        }

        public void Dispose()
        {
            listener.Stop();
            DropConnections();
        }

        void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients) { clients.Add(client); accepted++; }
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] header = new byte[ClientHeaderSize];
                while (ReadFully(stream, header, header.Length))
                {
                    int total = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
                    if (total < ClientHeaderSize) break;
                    byte[] body = new byte[total - ClientHeaderSize];
                    if (!ReadFully(stream, body, body.Length)) break;
                    lock (received) received.Add(body);

                    byte[] answer = new byte[body.Length + 4];
                    int size = answer.Length;
                    answer[0] = (byte)(size >> 24); answer[1] = (byte)(size >> 16); answer[2] = (byte)(size >> 8); answer[3] = (byte)size;
                    Array.Copy(body, 0, answer, 4, body.Length);
                    stream.Write(answer, 0, answer.Length);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
            finally
            {
                client.Close();
                lock (clients) clients.Remove(client);
            }
        }

        static bool ReadFully(Stream stream, byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }
    }
}
