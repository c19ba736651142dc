/*
 * Exchanges contacts over TCP as one tagged line per contact, each answered by one result line.
 * The server accepts connections on a background thread and serves each client on its own thread.
 * Each add runs on the window's thread through Invoke, so the contact list and log file change
 * only there. The client sends a snapshot of the whole log to the configured address, waiting for
 * each reply and tallying the added and skipped contacts.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Takes contacts sent by another log, one line each:
    /// &lt;BOR&gt;&lt;APIADD&gt;&lt;SKIPDUPES&gt;TRUE&lt;/SKIPDUPES&gt;record fields&lt;EOR&gt;,
    /// files each in the log file and answers ADDED or SKIPPED. The log is reloaded when the
    /// sender is done.
    /// </summary>
    static class N3FJPAPIServer
    {
        static TcpListener listener;

        public static void Start(Form1 form, int port)
        {
            Stop();
            listener = new TcpListener(IPAddress.Any, port);
            listener.Start();
            // The accept thread keeps its own reference to the listener. Stopping that listener
            // makes AcceptTcpClient throw SocketException, which ends the loop.
            TcpListener current = listener;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = current.AcceptTcpClient();
                        new Thread(() => Serve(form, client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true }.Start();
        }

        static void Serve(Form1 form, TcpClient client)
        {
            using (client)
            {
                StreamReader reader = new StreamReader(client.GetStream());
                StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
                string line;
                try
                {
                    // Lines without the add prefix are read and dropped without a reply.
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.StartsWith("<BOR><APIADD>"))
                        {
                            // Invoke blocks until Add has run on the window's thread, so the reply
                            // carries its result and adds from several clients happen one after
                            // another.
                            writer.WriteLine("<BOR><APIRESULT>" + (string)form.Invoke((Func<string>)(() => Add(line))) + "</APIRESULT><EOR>");
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
            // This is posted without waiting once the client disconnects or the stream fails, so
            // LogFileChanged runs once per connection rather than once per contact.
            form.BeginInvoke((Action)form.LogFileChanged);
        }

        /// <summary>With SKIPDUPES TRUE, a contact whose call, band and mode class the log holds is skipped.</summary>
        internal static string Add(string message)
        {
            VariablesQSORecord qso = VariablesQSORecord.FromXml(message);
            // Deriving the mode class lets the dupe test compare contacts the same way the entry
            // form does.
            qso.fldModeContest = RigInterface.PH_CWorDig(qso.fldMode);
            if (message.Contains("<SKIPDUPES>TRUE</SKIPDUPES>") && QSOList.QSOlist.Any(q => q.fldCall == qso.fldCall && q.fldBand == qso.fldBand && q.fldModeContest == qso.fldModeContest))
            {
                return "SKIPPED";
            }
            // The record is written to the file first, so it carries its assigned key when added
            // to the list.
            LogFile.Insert(Variables.LogFile, qso);
            QSOList.QSOlist.Add(qso);
            return "ADDED";
        }

        public static void Stop()
        {
            if (listener != null)
            {
                listener.Stop();
            }
            listener = null;
        }
    }

    static class N3FJPAPIClient
    {
        /// <summary>Sends every contact of this log to the configured API address; value is the receiver's skip-dupes flag.</summary>
        public static async void AddDirect(string value)
        {
            int added = 0, skipped = 0;
            // The array is copied on the caller's thread, so contacts added during the transfer
            // are not enumerated.
            VariablesQSORecord[] qsos = QSOList.QSOlist.ToArray();
            try
            {
                // The transfer runs off the window's thread, which this copy's own API server needs to answer.
                await Task.Run(() =>
                {
                    using (TcpClient client = new TcpClient(Variables.APITransferAddress, Variables.APITransferPort))
                    {
                        StreamReader reader = new StreamReader(client.GetStream());
                        StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
                        foreach (VariablesQSORecord qso in qsos)
                        {
                            writer.WriteLine("<BOR><APIADD><SKIPDUPES>" + value + "</SKIPDUPES>" + qso.ToXml() + "<EOR>");
                            // There is one reply line per contact, and any reply without ADDED
                            // counts as skipped.
                            if (reader.ReadLine().Contains("ADDED"))
                            {
                                added++;
                            }
                            else
                            {
                                skipped++;
                            }
                        }
                    }
                });
            }
            catch (Exception ex) when (ex is SocketException || ex is IOException)
            {
                // On failure, the error is shown and the counts gathered so far are dropped.
                MessageBox.Show("The transfer via API failed: " + ex.Message, "Transfer via API", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            MessageBox.Show(added + " contacts added, " + skipped + " skipped.", "Transfer via API", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
