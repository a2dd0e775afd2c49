// Stand-in for the desk IP phone's web interface, a device that can't be had here: an HTTP server
// on 127.0.0.1 that answers the page the connection check loads (/) and the requests WebCall sends
// (/sip.cgi?action=call&number=N, /sip.cgi?action=onhook) with 200, and prints each request.
// Start: mono Phone.exe PORT, then set 電話IP to 127.0.0.1:PORT in 設定....
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace Phone
{
    public class Phone
    {
        private readonly HttpListener listener = new HttpListener();

        /// <summary>
        /// Raised with the path and query of each request, before it is answered.
        /// </summary>
        public event Action<string> Request;

        public Phone(int port)
        {
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            listener.BeginGetContext(Answer, null);
        }

        private void Answer(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
            }
            catch (Exception)
            {
                return; // stopped
            }
            listener.BeginGetContext(Answer, null);

            string path = context.Request.Url.PathAndQuery;
            if (Request != null)
                Request(path);
            bool known = path == "/" || path == "/sip.cgi?action=onhook" || path.StartsWith("/sip.cgi?action=call&number=");
            byte[] page = Encoding.UTF8.GetBytes(known ? "<html><body>OK</body></html>" : "Not Found");
            context.Response.StatusCode = known ? 200 : 404;
            context.Response.ContentType = "text/html";
            context.Response.OutputStream.Write(page, 0, page.Length);
            context.Response.Close();
        }

        public void Stop()
        {
            listener.Close();
        }

        public static void Main(string[] args)
        {
            Phone phone = new Phone(int.Parse(args[0]));
            phone.Request += Console.WriteLine;
            Console.WriteLine("Phone stand-in on http://127.0.0.1:{0}/", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
