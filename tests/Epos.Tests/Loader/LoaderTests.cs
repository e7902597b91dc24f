using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Epos.Tests.Support;
using Xunit;

namespace Epos.Tests.Loader
{
    public class LoaderTests
    {
        private static string Md5(byte[] data)
        {
            return BitConverter.ToString(MD5.Create().ComputeHash(data)).Replace("-", "");
        }

        // an .lzma (LZMA-alone) file as the back office serves it as .z
        private static void Lzma(string file, string to)
        {
            Process.Start(new ProcessStartInfo("sh", $"-c \"lzma -c {file} > {to}\"") { UseShellExecute = false }).WaitForExit();
        }

        // EposLoader.exe as a user starts it: settings in Mono's registry, the database and the back office behind them.
        [Fact]
        public void LoaderReplacesChangedFilesAndLogsAFailedDownload()
        {
            using (var s = new StandIns())
            {
                var app = Path.Combine(s.Folder, "app");
                Directory.CreateDirectory(app);
                foreach (var f in Directory.GetFiles(Path.Combine(s.Root, "EposLoader/bin/Debug")))
                    File.Copy(f, Path.Combine(app, Path.GetFileName(f)));
                File.WriteAllText(Path.Combine(app, "Epos.exe"), ""); // present, so Form1Load asks for no reinstall
                File.WriteAllText(Path.Combine(app, "Menu.txt"), "old menu");
                File.WriteAllText(Path.Combine(app, "Help.txt"), "old help");
                byte[] menu = Encoding.UTF8.GetBytes("new menu"), help = Encoding.UTF8.GetBytes(new string('h', 5000) + "new help");
                File.WriteAllBytes(Path.Combine(s.FilesFolder, "Menu.txt"), menu);
                File.WriteAllBytes(Path.Combine(s.FilesFolder, "Help.txt"), help);
                Lzma(s.FilesFolder + "/Help.txt", s.FilesFolder + "/Help.txt.z");

                s.Sql($"DELETE FROM GlobalConfig WHERE ID=87; INSERT INTO GlobalConfig(ID,IntFlag,TextFlag) VALUES(87,1,'{s.BackOfficeUrl}')");
                s.Sql("DELETE FROM LogType WHERE ID=6; INSERT INTO LogType(ID,IsUse) VALUES(6,1)");
                s.Sql("INSERT INTO UpdateFileTable(FileName,FileUrl,Version,FileMD5) VALUES" +
                      $"('Menu.txt','{s.BackOfficeUrl}Menu.txt','{Md5(menu).Substring(0, 25)}','{Md5(menu)}')," +
                      $"('Help.txt','{s.BackOfficeUrl}Help.txt.z','{Md5(help).Substring(0, 25)}','{Md5(help)}')," +
                      $"('Gone.txt','{s.BackOfficeUrl}Gone.txt','0000000000000000000000000','00000000000000000000000000000000')");

                var key = Path.Combine(s.Folder, "registry/LocalMachine/software/eposclient");
                Directory.CreateDirectory(key);
                File.WriteAllText(Path.Combine(key, "values.xml"), "<values>\n<value name=\"EposID\" type=\"int\">3</value>\n" +
                    $"<value name=\"ConnenctionString\" type=\"string\">{EposLoader.Aes.AesEncrypt(s.ConnectionString)}</value>\n</values>");

                var start = new ProcessStartInfo("mono", "EposLoader.exe") { WorkingDirectory = app, UseShellExecute = false };
                start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(s.Folder, "registry");
                using (var loader = Process.Start(start))
                {
                    object logs = 0;
                    for (int i = 0; i < 120 && Convert.ToInt32(logs) == 0; i++)
                    {
                        Thread.Sleep(500);
                        logs = s.Sql("SELECT COUNT(*) FROM LogDetails WHERE LogTypeID=6 AND PosID=3 AND Content LIKE '%DownLoadUpdateFile%'");
                    }
                    loader.Kill();
                    Assert.True(Convert.ToInt32(logs) == 1, "no LogDetails row for the download that failed");
                }
                Assert.Equal(menu, File.ReadAllBytes(Path.Combine(app, "Menu.txt")));
                Assert.Equal(help, File.ReadAllBytes(Path.Combine(app, "Help.txt")));
                Assert.False(File.Exists(Path.Combine(app, "Gone.txt")));
            }
        }

        // A .new.bak left by an update that broke off must not lengthen the next decompressed file.
        [Fact]
        public void DeCompressFileOverwritesAStaleBak()
        {
            var dir = Path.Combine(Path.GetTempPath(), "lzma" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                File.WriteAllText(Path.Combine(dir, "a.txt"), "new file");
                Lzma(dir + "/a.txt", dir + "/a.txt.new");
                File.WriteAllText(Path.Combine(dir, "a.txt.new.bak"), "a longer file left by an earlier update");
                typeof(EposLoader.Form1).GetMethod("DeCompressFile", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { Path.Combine(dir, "a.txt.new") });
                Assert.Equal("new file", File.ReadAllText(Path.Combine(dir, "a.txt.new")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
