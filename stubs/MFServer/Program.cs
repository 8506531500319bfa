// STAND-IN: starts the stand-in NorleLix API server (see ApiServer.cs).
using System;
using System.Threading;

namespace MFServer {
    public static class Program {
        /** dotnet run --project stubs/MFServer -- [--port N] [--config FILE] */
        public static int Main(string[] args) {
            int port = 10033;
            string config = null;
            for (int i = 0; i + 1 < args.Length; i += 2) {
                if (args[i] == "--port") {
                    port = int.Parse(args[i + 1]);
                } else if (args[i] == "--config") {
                    config = args[i + 1];
                } else {
                    Console.Error.WriteLine("usage: MFServer [--port N] [--config FILE]");
                    return 2;
                }
            }
            var server = new ApiServer(config);
            port = server.start(port);
            Console.WriteLine("NorleLix stand-in API server listening on 127.0.0.1:" + port);
            var done = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            done.Wait();
            server.stop();
            return 0;
        }
    }
}
