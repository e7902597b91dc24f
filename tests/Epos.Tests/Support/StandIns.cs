using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Epos.Tests.Support
{
    // Starts the SQL Server stand-in (with the schema scripts of Epos.DAL/Database) and the back-office stand-in
    // on free ports (print on 10035 when asked and free), each in a temporary folder that the test can fill:
    // Folder/files is what the back office serves, Folder/log what it received, Folder/mail the .eml files its POP3
    // server serves to MailAccount (certificate: Folder/log/pop3.crt). The stand-ins must be built (dotnet build Epos.sln).
    public class StandIns : IDisposable
    {
        public readonly string Root = FindRoot();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "epos" + Guid.NewGuid().ToString("N"));
        public readonly string FilesFolder;
        public readonly string LogFolder;
        public readonly string ConnectionString;
        public readonly string BackOfficeUrl;
        public readonly string MailFolder;
        public const string MailAccount = "shop@mail.test:mailpw";
        public readonly int Pop3Port = FreePort();
        protected readonly int MessagePort = FreePort();
        private readonly Process _sql;
        private readonly Process _backOffice;

        public StandIns(bool printOn10035 = false)
        {
            FilesFolder = Path.Combine(Folder, "files");
            LogFolder = Path.Combine(Folder, "log");
            MailFolder = Path.Combine(Folder, "mail");
            Directory.CreateDirectory(FilesFolder);
            int sqlPort = FreePort(), httpPort = FreePort();
            int printPort = printOn10035 && IsFree(10035) ? 10035 : FreePort();
            var scripts = Directory.GetFiles(Path.Combine(Root, "Epos.DAL/Database"), "*.sql").OrderBy(f => f);
            _sql = Start("stubs/SqlServer/bin/Debug/SqlServer.dll", $"{sqlPort} {Folder}/epos.db {string.Join(" ", scripts)}");
            _backOffice = Start("stubs/BackOffice/bin/Debug/BackOffice.dll",
                $"--http {httpPort} --message {MessagePort} --print {printPort} --log {LogFolder} --files {FilesFolder} " +
                $"--pop3 {Pop3Port} --mail {MailFolder} --mail-account {MailAccount}");
            ConnectionString = $"Data Source=127.0.0.1,{sqlPort};Initial Catalog=Epos;User ID=sa;Password=x";
            BackOfficeUrl = $"http://127.0.0.1:{httpPort}/";
        }

        public object Sql(string commandText)
        {
            return Query(commandText).Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault();
        }

        public DataTable Query(string commandText)
        {
            using (var adapter = new SqlDataAdapter(commandText, ConnectionString))
            {
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        public void Dispose()
        {
            foreach (var p in new[] { _sql, _backOffice })
                try { p.Kill(); } catch { }
            try { Directory.Delete(Folder, true); } catch { }
        }

        private Process Start(string dll, string arguments)
        {
            var p = new Process { StartInfo = new ProcessStartInfo("dotnet", Path.Combine(Root, dll) + " " + arguments)
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true } };
            var listening = new ManualResetEventSlim();
            p.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("listening")) listening.Set(); };
            p.ErrorDataReceived += (s, e) => { };
            p.Start();
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            if (!listening.Wait(60000))
                throw new Exception(dll + " did not start");
            return p;
        }

        private static bool IsFree(int port)
        {
            try { var l = new TcpListener(IPAddress.Loopback, port); l.Start(); l.Stop(); return true; }
            catch (SocketException) { return false; }
        }

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Epos.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }
}
