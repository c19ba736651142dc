/*
 * Links stations over TCP. In client mode Start connects once to the configured server; otherwise
 * a background thread accepts clients until the listener stops. Each connection gets a writer in a
 * shared list and a reader thread. The reader passes lines that start with <BOR> to the form
 * through BeginInvoke, and it drops its writer when the stream ends or fails. A send writes one
 * line to every writer in the list, so a server reaches all its clients and a client reaches its
 * server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ZalleDor
{
    /// <summary>
    /// Settings for the link, saved and loaded through the settings list in Variables.
    /// </summary>
    static class NetworkLogging
    {
        public static bool TCPNetworkLogging = false;
        /// <summary>
        /// When true, Start connects out to ServerAddress; when false, it listens on Port on every
        /// interface.
        /// </summary>
        public static bool TCPNetworkClient = true;
        public static string ServerAddress = "127.0.0.1";
        public static int Port = 1000;
    }

    /// <summary>
    /// The TCP link between stations that share one log file: the server listens, each client
    /// connects. Messages are single lines that start with &lt;BOR&gt;; each is handed to the
    /// form on its own thread.
    /// </summary>
    class NetworkBandAndChat
    {
        /// <summary>
        /// Starts as the machine name but is a saved setting, so a stored value replaces it at
        /// load.
        /// </summary>
        public static string thisClientName = Environment.MachineName;
        readonly Form1 form;
        /// <summary>
        /// One writer per open connection. Adds, removals and writes lock the list because reader
        /// threads remove entries while other threads write.
        /// </summary>
        readonly List<StreamWriter> connections = new List<StreamWriter>();
        TcpListener listener;

        public NetworkBandAndChat(Form1 form)
        {
            this.form = form;
        }

        public void Start()
        {
            if (NetworkLogging.TCPNetworkClient)
            {
                // Nothing here catches a refused connection, so its SocketException leaves Start.
                Listen(new TcpClient(NetworkLogging.ServerAddress, NetworkLogging.Port));
                return;
            }
            listener = new TcpListener(IPAddress.Any, NetworkLogging.Port);
            listener.Start();
            // Stop ends this loop: stopping the listener makes AcceptTcpClient throw
            // SocketException.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        Listen(listener.AcceptTcpClient());
                    }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true }.Start();
        }

        void Listen(TcpClient client)
        {
            StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
            lock (connections)
            {
                connections.Add(writer);
            }
            StreamReader reader = new StreamReader(client.GetStream());
            new Thread(() =>
            {
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // A fresh variable for each line, so each queued delegate keeps its own
                        // line and not the loop variable that the next read overwrites.
                        string message = line;
                        if (message.StartsWith("<BOR>"))
                        {
                            // BeginInvoke returns at once, so reading goes on while the UI thread
                            // handles messages in arrival order. Lines without the prefix are
                            // dropped.
                            form.BeginInvoke((Action)(() => form.NetworkMessageReceived(message)));
                        }
                    }
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
                // Reached at end of stream as well as after a read error.
                lock (connections)
                {
                    connections.Remove(writer);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>A client whose server was not up yet connects now.</summary>
        public void SendFromClientToServer(string text)
        {
            try
            {
                // No connection means the first connect failed or the link dropped. If the retry
                // fails, its SocketException is caught below and the text is not sent.
                if (connections.Count == 0)
                {
                    Listen(new TcpClient(NetworkLogging.ServerAddress, NetworkLogging.Port));
                }
                Write(text);
            }
            catch (SocketException)
            {
            }
        }

        public void SendFromServerToClients(string text)
        {
            Write(text);
        }

        void Write(string text)
        {
            lock (connections)
            {
                // Iterates a copy so that removing a failed writer does not break the loop.
                foreach (StreamWriter writer in connections.ToArray())
                {
                    try
                    {
                        writer.WriteLine(text);
                    }
                    catch (IOException)
                    {
                        connections.Remove(writer);
                    }
                }
            }
        }

        public void Stop()
        {
            if (listener != null)
            {
                listener.Stop();
            }
            lock (connections)
            {
                // Closing each stream ends its reader's ReadLine; that thread then removes its
                // writer from a list that is already empty.
                connections.ForEach(w => w.BaseStream.Close());
                connections.Clear();
            }
        }
    }
}
