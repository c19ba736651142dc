// Stand-in for a DX cluster (a server that can't be had here). It asks each client for a login, and
// sends every "DX FREQ CALL COMMENT" command it gets, as a spot line with the sender's call and the
// UTC time, to every connected client.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace StubServers
{
    public class ClusterServer
    {
        readonly TcpListener listener;
        readonly List<StreamWriter> clients = new List<StreamWriter>();

        public ClusterServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true }.Start();
        }

        void Serve(TcpClient client)
        {
            StreamReader reader = new StreamReader(client.GetStream());
            StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
            try
            {
                writer.Write("login: ");
                string call = (reader.ReadLine() ?? "").Trim().ToUpper();
                writer.WriteLine("Hello " + call + ", welcome to the stand-in cluster.");
                lock (clients)
                {
                    clients.Add(writer);
                }
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length < 3 || !parts[0].Equals("DX", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    string spot = string.Format("DX de {0}:{1,14}  {2,-12} {3,-30} {4:HHmm}Z", call, parts[1], parts[2].ToUpper(), parts.Length > 3 ? parts[3] : "", DateTime.UtcNow);
                    lock (clients)
                    {
                        clients.ForEach(c => { try { c.WriteLine(spot); } catch (IOException) { } });
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
            }
            lock (clients)
            {
                clients.Remove(writer);
            }
        }

        /// <summary>Stops listening and drops every client, as a cluster that goes down does.</summary>
        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                clients.ForEach(c => c.Close());
            }
        }
    }
}
