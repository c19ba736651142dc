// Stand-in for an online contest score site (a server that can't be had here). It reads each posted
// status summary, keeps the latest one per call, answers with what it recorded, and lists the
// standings on GET.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace StubServers
{
    public class ScoreSite
    {
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, XElement> latest = new Dictionary<string, XElement>();

        public ScoreSite(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        Answer(listener.GetContext());
                    }
                }
                catch (HttpListenerException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }) { IsBackground = true }.Start();
        }

        void Answer(HttpListenerContext context)
        {
            string reply;
            try
            {
                if (context.Request.HttpMethod == "POST")
                {
                    XElement status = XElement.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
                    string call = (string)status.Element("CALL");
                    lock (latest)
                    {
                        latest[call] = status;
                    }
                    reply = "Recorded " + call + ": " + (string)status.Element("QSOS") + " contacts, " + (string)status.Element("MULTIPLIERS") + " multipliers.";
                }
                else
                {
                    lock (latest)
                    {
                        reply = string.Join("\n", latest.Values.OrderByDescending(s => (int)s.Element("QSOS") * (int)s.Element("MULTIPLIERS"))
                            .Select(s => (string)s.Element("CALL") + " " + (string)s.Element("QSOS") + " contacts, " + (string)s.Element("MULTIPLIERS") + " multipliers"));
                    }
                }
            }
            catch (System.Xml.XmlException ex)
            {
                context.Response.StatusCode = 400;
                reply = "Not a status summary: " + ex.Message;
            }
            byte[] body = Encoding.UTF8.GetBytes(reply);
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        public void Stop()
        {
            listener.Close();
        }
    }
}
