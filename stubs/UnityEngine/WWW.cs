// Stand-in for the Unity engine: a real HTTP GET of its address.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        public string text = "";
        public string error;
        volatile bool done;

        public WWW(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri address))
            {
                error = "the address can't be parsed: " + url;
                done = true;
                return;
            }
            Task.Run(async () =>
            {
                try
                {
                    text = await client.GetStringAsync(address);
                }
                catch (Exception e)
                {
                    error = e.Message;
                }
                done = true;
            });
        }

        public bool isDone => done;
    }
}
