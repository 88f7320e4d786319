using System.Net;
using System.Text;

namespace XepHang2
{
    /// <summary>
    /// The WebClient that Form1 asks the queue server with; the server's answers are read as UTF-8.
    /// </summary>
    class MyWebClient : WebClient
    {
        public MyWebClient()
        {
            Encoding = Encoding.UTF8;
        }
    }
}
