using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Xunit;

namespace Epos.Tests.Support
{
    // The POS's outside world for tests in [Collection(EposDb.Name)]: the SQL Server stand-in on a fresh database made by
    // 017_EposDal/Database/*.sql and the back-office stand-in, on free ports (print on 10035 when free), in a temporary
    // folder. The POS settings point at them as a user sets them: HKLM\SOFTWARE\EposClient in Mono's registry
    // (MONO_REGISTRY_PATH, ConnenctionString AES-encrypted, ServerIP/ServerPort of the message server), then
    // Common.LoadConfig; GlobalConfig 87 holds the back-office URL. The stand-ins must be built (dotnet build Epos.sln).
    public sealed class EposDb : IDisposable
    {
        public const string Name = "EposDb";
        public readonly string Root = FindRoot();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "eposdb" + Guid.NewGuid().ToString("N"));
        public readonly string LogFolder;
        public readonly string ConnectionString;
        public readonly string BackOfficeUrl;
        private readonly Process _sql;
        private readonly Process _backOffice;

        public EposDb()
        {
            LogFolder = Path.Combine(Folder, "log");
            Directory.CreateDirectory(Folder);
            int sqlPort = FreePort(), httpPort = FreePort(), messagePort = FreePort();
            int printPort = IsFree(10035) ? 10035 : FreePort();
            var scripts = Directory.GetFiles(Path.Combine(Root, "017_EposDal/Database"), "*.sql").OrderBy(f => f);
            _sql = Start("stubs/SqlServer/bin/Debug/SqlServer.dll", $"{sqlPort} {Folder}/epos.db {string.Join(" ", scripts)}");
            _backOffice = Start("stubs/BackOffice/bin/Debug/BackOffice.dll",
                $"--http {httpPort} --message {messagePort} --print {printPort} --log {LogFolder}");
            ConnectionString = $"Data Source=127.0.0.1,{sqlPort};Initial Catalog=Epos;User ID=sa;Password=x";
            BackOfficeUrl = $"http://127.0.0.1:{httpPort}/";

            var key = Path.Combine(Folder, "registry/LocalMachine/software/eposclient");
            Directory.CreateDirectory(key);
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values>\n" +
                $"<value name=\"ConnenctionString\" type=\"string\">{Aes.AesEncrypt(ConnectionString)}</value>\n" +
                $"<value name=\"ServerIP\" type=\"string\">127.0.0.1</value>\n<value name=\"ServerPort\" type=\"string\">{messagePort}</value>\n</values>");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Folder, "registry"));
            Common.LoadConfig();
            if (Common.ConnectionStr != ConnectionString) // Mono reads its registry once a process; ClientConfig and posconfig.xml come first
                throw new Exception("POS settings not loaded from the registry: one EposDb a test run, and no ClientConfig/ConnenctionString.dll or posconfig.xml beside the tests");
            Sql($"UPDATE GlobalConfig SET TextFlag = '{BackOfficeUrl}' WHERE ID = 87");
        }

        // LoginForm (its constructor, then BtnLoginClick) and SystemForm.SystemFormLoad, as far as the data layer goes: the
        // settings load, the staff member logs in, and the POS takes up its open shift or opens a new one.
        public void StartShift(string userName = "admin", string password = "1234")
        {
            LoginBiz.GetConfig();
            Assert.Equal(1, LoginBiz.CheckStaff(userName, password));
            LoginBiz.GetGlobalConfig();
            CustomerDao.InitCustomerPhoneAES();
            using (var dt = ShiftBiz.CheckExistShift())
            {
                if (dt.Rows.Count == 0)
                {
                    ShiftBiz.FinishShift(0);
                    LocalBean.ShiftId = ShiftBiz.NewShift();
                }
                else
                    LocalBean.ShiftId = Convert.ToInt32(dt.Rows[0]["ID"]);
            }
            LocalBean.BusinessId = LoginBiz.GetBusinessId(LocalBean.ShiftId);
        }

        // A plain dish (Advanced 1) as the back office adds it to the menu; returns its id.
        public int AddDish(string name, decimal price, int vatConfigId = 0)
        {
            return Convert.ToInt32(Sql("INSERT INTO Dish (NameLanguage1, NameLanguage2, Abbreviation, Advanced, Price, PrimePrice, DishClassID, " +
                $"ClassTypeID, VatConfigID, Items, IsDelete) VALUES ('{name}', '{name}', '{name}', 1, {price}, {price}, 1, 1, {vatConfigId}, 1, 0); " +
                "SELECT CAST(IDENT_CURRENT('Dish') AS int)"));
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

    [CollectionDefinition(EposDb.Name)]
    public class EposDbCollection : ICollectionFixture<EposDb>
    {
    }
}
