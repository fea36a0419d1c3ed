// Stand-in for the store's SQL Server, written for this program: a TDS endpoint on 127.0.0.1 that runs the
// program's T-SQL on SQLite, one file per database in a data folder.
// Usage: dotnet SqlServer.dll <port> <data folder>
using System.Net;
using System.Net.Sockets;

namespace SqlServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: SqlServer <port> <data folder>");
                return 2;
            }
            Catalog.DataFolder = Path.GetFullPath(args[1]);
            Directory.CreateDirectory(Catalog.DataFolder);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port + ", data in " + Catalog.DataFolder);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                var thread = new Thread(() =>
                {
                    using (client)
                    {
                        new Session(client).Run();
                    }
                })
                { IsBackground = true };
                thread.Start();
            }
        }
    }
}
