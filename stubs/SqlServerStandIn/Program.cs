// Stand-in for SQL Server (stubs/SqlServerStandIn): a TDS server on 127.0.0.1 that Mono's System.Data.SqlClient logs in to;
// each database is a SQLite file <data folder>/<database>.sqlite. Usage: SqlServerStandIn <port> <data folder | :memory:>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: SqlServerStandIn <port> <data folder | :memory:>");
                return 2;
            }
            string dir = args[1];
            if (dir != ":memory:") Directory.CreateDirectory(dir);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, data in {dir}");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new Session(client, dir).Run()) { IsBackground = true }.Start();
            }
        }
    }
}
