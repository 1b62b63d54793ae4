// Starts the backend stand-in (see MireVoServer.cs) on http://127.0.0.1:<port>/ until stopped.
using System;
using System.Threading;

namespace MireVoServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 8086;
            var server = new MireVoServer();
            server.Start(port);
            Console.WriteLine("MireVo stand-in listening on {0}/", server.BaseUrl);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
