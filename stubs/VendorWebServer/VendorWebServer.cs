// Stand-in for the maker's web server (updates, contact and licence pages), served on this
// machine. It answers the update check from the version asked, serves plain contact and updates
// pages, and refuses every licence request.
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;

namespace VendorWebServer
{
    public sealed class VendorWebServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly decimal latestVersion;

        /// <param name="prefix">For example "http://127.0.0.1:8080/".</param>
        /// <param name="latestVersion">The newest version, in the parsed form "1.200" that the program sends.</param>
        public VendorWebServer(string prefix, string latestVersion)
        {
            this.latestVersion = decimal.Parse(latestVersion, CultureInfo.InvariantCulture);
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                int status;
                string body = Answer(context.Request.Url, out status);
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = body.StartsWith("<") ? "text/html; charset=utf-8" : "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private string Answer(Uri url, out int status)
        {
            string address = Uri.UnescapeDataString(url.PathAndQuery).ToLowerInvariant();
            status = 200;
            if (address.Contains("license") || address.Contains("trial") || address.Contains("nodelocked"))
            {
                status = 403;
                return "<html><body>The licence service refuses this request.</body></html>";
            }
            if (address.EndsWith("checknewversion.ashx"))
                return IsOlder(Query(url, "ver")) ? "True" : "False";
            if (address.Contains("/updates/"))
                return "<html><body>Newest version: " + latestVersion.ToString(CultureInfo.InvariantCulture) + "</body></html>";
            if (address.Contains("/contact/"))
                return "<html><body>Contact</body></html>";
            status = 404;
            return "Not found";
        }

        private bool IsOlder(string version)
        {
            decimal asked;
            return decimal.TryParse(version, NumberStyles.Number, CultureInfo.InvariantCulture, out asked) && asked < latestVersion;
        }

        private static string Query(Uri url, string name)
        {
            foreach (string pair in url.Query.TrimStart('?').Split('&'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0 && pair.Substring(0, equals) == name)
                    return Uri.UnescapeDataString(pair.Substring(equals + 1));
            }
            return null;
        }

        public void Dispose()
        {
            listener.Close();
        }

        /// <summary>Runs the stand-in: VendorWebServer.exe [port] [newest version].</summary>
        public static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8080";
            using (new VendorWebServer("http://127.0.0.1:" + port + "/", args.Length > 1 ? args[1] : "1.000"))
            {
                Console.WriteLine("Serving on http://127.0.0.1:" + port + "/; press Enter to stop.");
                Console.ReadLine();
            }
        }
    }
}
