/*
 * Opens a TCP session to a cluster, sends the station call as the first line, and then reads lines
 * on a background thread. Each line that matches the spot pattern becomes a DXSpot, which is
 * appended to Spots and raised through SpotReceived. Handlers therefore run on that reader thread,
 * and other readers of Spots should lock on the list. When the stream ends or fails, the thread
 * sets closedByCluster, which makes Connected return false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace ZalleDor
{
    public class DXSpot
    {
        public string Time, Frequency, Call, Comment, Spotter;
    }

    /// <summary>The connection to a DX cluster: logs in with the station call and collects the spot lines it sends.</summary>
    static class DXCluster
    {
        static TcpClient client;
        static StreamWriter writer;
        public static List<DXSpot> Spots = new List<DXSpot>();
        public static event Action<DXSpot> SpotReceived;

        /// <summary>
        /// Volatile, so that the write from the reader thread is seen by callers of Connected on
        /// other threads.
        /// </summary>
        static volatile bool closedByCluster;

        public static bool Connected { get { return client != null && client.Connected && !closedByCluster; } }

        public static void Connect(string host, int port, string call)
        {
            client = new TcpClient(host, port);
            // Reset before the reader starts, so a flag left over from an earlier session does not
            // mark the new connection as closed.
            closedByCluster = false;
            NetworkStream stream = client.GetStream();
            // With AutoFlush and CRLF endings, each line is sent at once.
            writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
            writer.WriteLine(call);
            StreamReader reader = new StreamReader(stream);
            new Thread(() =>
            {
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        DXSpot spot = ParseSpot(line);
                        if (spot == null)
                        {
                            continue;
                        }
                        lock (Spots)
                        {
                            Spots.Add(spot);
                        }
                        SpotReceived?.Invoke(spot);
                    }
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
                closedByCluster = true;
            }) { IsBackground = true }.Start();
        }

        /// <summary>Reads "DX de SPOTTER: FREQ CALL COMMENT HHMMZ"; any other line gives null.</summary>
        public static DXSpot ParseSpot(string line)
        {
            // "DX de X1X: 14025.0 Y1Y  up 2 1234Z" gives Spotter "X1X", Frequency "14025.0", Call
            // "Y1Y", Comment "up 2" and Time "1234".
            Match m = Regex.Match(line, @"^DX de ([^:\s]+):\s+(\d+(?:\.\d+)?)\s+(\S+)\s*(.*?)\s*(\d{4})Z\s*$");
            if (!m.Success)
            {
                return null;
            }
            return new DXSpot { Spotter = m.Groups[1].Value, Frequency = m.Groups[2].Value, Call = m.Groups[3].Value, Comment = m.Groups[4].Value, Time = m.Groups[5].Value };
        }

        public static void Send(string text)
        {
            // Needs a prior Connect, which creates writer.
            writer.WriteLine(text);
        }

        public static void Disconnect()
        {
            if (client != null)
            {
                // Closing the socket ends the reader's stream, so its loop exits through null or a
                // caught exception.
                client.Close();
            }
            client = null;
        }
    }
}
