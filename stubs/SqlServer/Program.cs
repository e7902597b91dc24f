// Stand-in for SQL Server: start-up. Usage: SqlServer <port> <sqlite-db-file> [script.sql ...]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: SqlServer <port> <sqlite-db-file> [script.sql ...]");
                return 2;
            }
            string db = args[1];
            using (var s = new Session(db))
            {
                Catalog.Load(s.Db);
                foreach (var file in args.Skip(2))
                    foreach (var batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    {
                        if (batch.Trim().Length == 0) continue;
                        var sink = new TdsConnection.Sink(new TokenWriter());
                        s.RunBatch(batch, null, sink);
                        if (sink.LastError != null) Console.Error.WriteLine($"{Path.GetFileName(file)}: {sink.LastError.Message}\n{batch.Trim().Split('\n')[0]}");
                    }
            }
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on " + args[0]);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var conn = new TdsConnection(client, new Session(db));
                new Thread(conn.Run) { IsBackground = true }.Start();
            }
        }
    }
}
