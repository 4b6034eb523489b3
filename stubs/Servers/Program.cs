// Stands in for the servers the app talks to: one HttpListener on 127.0.0.1 routing to the middle-tier, SOAP, maps and gateway stand-ins.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Servers
{
    public class Reply
    {
        public int Status = 200;
        public string ContentType = "text/xml; charset=utf-8";
        public string Body = "";
        public string Location;

        public static Reply Text(int status, string text) => new Reply { Status = status, ContentType = "text/plain; charset=utf-8", Body = text };
    }

    public static class Xml
    {
        public static XElement Ser(object o)
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            var w = new StringWriter();
            new XmlSerializer(o.GetType()).Serialize(w, o, ns);
            return XElement.Parse(w.ToString());
        }

        public static T De<T>(XElement e) => De<T>(e.ToString());

        public static T De<T>(string text)
        {
            using (var r = new StringReader(text))
                return (T)new XmlSerializer(typeof(T)).Deserialize(r);
        }

        public static T Clone<T>(T o) => De<T>(Ser(o));
    }

    // The stand-in listening on 127.0.0.1:port on a background thread; Dispose stops it.
    public class Server : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        public static Server Start(int port, string dataFile)
        {
            State.Load(dataFile);
            var s = new Server();
            s.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            s.listener.Start();
            new Thread(s.Listen) { IsBackground = true }.Start();
            return s;
        }

        void Listen()
        {
            try
            {
                while (true)
                {
                    var ctx = listener.GetContext();
                    Task.Run(() => Program.Serve(ctx));
                }
            }
            catch (Exception) when (!listener.IsListening)
            {
                // stopped
            }
        }

        public void Dispose() => listener.Close();
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            using (Server.Start(port, args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml")))
            {
                Console.WriteLine("listening on http://127.0.0.1:" + port + "/");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        internal static void Serve(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            Reply reply;
            try
            {
                string body;
                using (var r = new StreamReader(req.InputStream, Encoding.UTF8))
                    body = r.ReadToEnd();
                string path = req.Url.AbsolutePath.ToLowerInvariant();
                lock (State.Lock)
                {
                    if (path.StartsWith("/rest/v2/"))
                        reply = Gateways.Clearent(req.HttpMethod, path, body);
                    else if (path.EndsWith(".aspx"))
                        reply = Gateways.MerchantWare(req.QueryString.Count > 0 ? req.Url.Query.TrimStart('?') : body);
                    else if (path.Contains("/geocode/") || path.Contains("/directions/"))
                        reply = Maps.Handle(path, req.QueryString);
                    else if (req.Headers["SOAPAction"] != null)
                        reply = Soap.Handle(req.Headers["SOAPAction"], body);
                    else
                        reply = MiddleTier.Handle(req.Headers, body);
                }
                Console.WriteLine(req.HttpMethod + " " + req.Url.PathAndQuery + " " + (req.Headers["WaitFor"] ?? req.Headers["SOAPAction"] ?? "") + " -> " + reply.Status);
            }
            catch (Exception ex)
            {
                reply = Reply.Text(500, ex.Message);
                Console.WriteLine(req.HttpMethod + " " + req.Url.PathAndQuery + " -> 500 " + ex);
            }
            try
            {
                var bytes = new UTF8Encoding(false).GetBytes(reply.Body);
                ctx.Response.StatusCode = reply.Status;
                ctx.Response.ContentType = reply.ContentType;
                if (reply.Location != null) ctx.Response.RedirectLocation = reply.Location;
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception)
            {
                // the client went away (cancelled transaction)
            }
        }
    }
}
