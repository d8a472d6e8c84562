// Replacement of the device server S01.ashx: the console start.
// dotnet run --project stubs/Server -- <port> [data.json]   (port 0 = a free port)
using System;
using System.IO;
using System.Threading;

namespace ELRIZA.Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "data.json");
            var server = new S01Server(data);
            server.Trace = Console.WriteLine;
            server.Start(port);
            Console.WriteLine("S01 server on " + server.Url + " (data " + Path.GetFullPath(data) + "); SERVER_URL=" + server.Url);
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
        }
    }
}
