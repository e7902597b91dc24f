/*
 * Shows a loader window and, on a background call, reads an encrypted connection string and a POS
 * id from the registry, waits until the database accepts a connection, and then runs the update
 * check. The update check asks the back-office web service whether this shop needs an update. It
 * then compares each row of UpdateFileTable with the files in the startup folder, by file version
 * or by a 25-character MD5 prefix. Files that differ are downloaded to a ".new" file,
 * LZMA-decompressed when the URL ends in ".z", and copied over the target only when their MD5
 * matches. Status text goes to lbMessage, and failures are written to LogDetails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using SevenZip.Compression.LZMA;
using System.IO;
using System.Linq;
using EposLoader.Common;

namespace EposLoader
{
    
    public partial class Form1 : Form
    {
        /// <summary>
        /// POS id read from the registry in LoadConfig; it stays 0 until then, or when the EposID
        /// value is absent, and is written as PosID by SaveLogicText.
        /// </summary>
        private int _eposId;
        public bool _isNeedUpdate;
        private delegate bool Method();
        public Form1()
        {
            InitializeComponent();

            // LoadConfig runs on a thread-pool thread and sets lbMessage and panel1 directly, so
            // the cross-thread check is switched off for those calls.
            CheckForIllegalCrossThreadCalls = false;

            // Messages raised through SendFinSync reach the same handler that LoadConfig and the
            // update code call directly.
            FinSyncEvent += Form1FinSyncEvent;

            // Startup work begins before the window is shown, so the form opens while the registry
            // and database checks run.
            BeginLoadConfig();
        }

        public delegate void FinSync(string message);

        public event FinSync FinSyncEvent;
        public void SendFinSync(string message)
        {
            // Raises the event, which has Form1FinSyncEvent as its subscriber from the
            // constructor.
            FinSyncEvent(message);
        }

        /// <summary>
        /// One LZMA decoder is shared by all decompressions; DeCompress resets its properties from
        /// each file's header before decoding.
        /// </summary>
        private static readonly Decoder Decode = new Decoder();

        private void Form1FinSyncEvent(string message)
        {
            // "-1" is the signal that work has finished; it hides the status panel, and the label
            // is still set to "-1" behind it.
            if (message.Equals("-1"))
            {
                panel1.Visible = false;
            }
            lbMessage.Text = message;
        }

        private void BeginLoadConfig()
        {
            // Runs LoadConfig asynchronously through the delegate, with no callback, and discards
            // the boolean result.
            new Method(LoadConfig).BeginInvoke(null, null);
        }

        private bool LoadConfig()
        {
            Form1FinSyncEvent("Checking config");

            // CreateSubKey opens the key, or creates it when missing, under HKLM, which needs
            // write access there.
            RegistryKey registryKeyc = Registry.LocalMachine.CreateSubKey("SOFTWARE\\EposClient");
            // A missing or empty connection string ends startup with a message box and no retry.
            if (registryKeyc != null && registryKeyc.GetValue("ConnenctionString") != null && registryKeyc.GetValue("ConnenctionString").ToString().Length > 0)
            {
                Thread.Sleep(500);
                Form1FinSyncEvent("Checking database connection");

                // The stored value is AES-encrypted and is decrypted into the shared connection
                // string that every SQL helper uses.
                Common.Common.ConnectionStr = Aes.AesDecrypt(registryKeyc.GetValue("ConnenctionString").ToString());
                _eposId = registryKeyc.GetValue("EposID") != null ? Convert.ToInt32(registryKeyc.GetValue("EposID")) : 0;
                if (CheckConnection())
                {
                    Thread.Sleep(500);
                    Form1FinSyncEvent("Check Update");
                    // Calls the button handler with null arguments to run the same update path as
                    // a manual click.
                    BtUpdateClick(null, null);
                    Form1FinSyncEvent("-1");
                }
                else
                {
                    // A failed connection makes LoadConfig call itself again and re-read the
                    // registry, with no count or delay between attempts beyond the 500 ms sleeps.
                    LoadConfig();
                }
            }
            else
            {
                MessageBox.Show("Load config failed!");
            }
            // The result is never used, because the delegate is fired and forgotten.
            return false;
        }

        #region 數據庫操作
        /// <summary>
        /// 取得連接
        /// </summary>
        /// <returns></returns>
        private bool CheckConnection()
        {
            // Opens and disposes a connection only to test it; any exception, such as a bad string
            // or an unreachable server, yields false.
            using (var conn = new SqlConnection(Common.Common.ConnectionStr))
            {
                try
                {
                    conn.Open();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns null instead of throwing when the query fails; CheckUpdate treats null as
        /// "nothing to update".
        /// </summary>
        private DataTable GetEposUpdate()
        {
            using (var sqlDa = new SqlDataAdapter(@"SELECT * FROM UpdateFileTable",Common.Common.ConnectionStr))
            {
                var tb = new DataTable();
                try
                {
                    sqlDa.Fill(tb);
                }
                catch
                {
                    tb = null;
                }
                return tb;
            }
        }

        /// <summary>
        /// Only the web-service answers "0" and "1" mean an update is needed; any other text, or an
        /// exception (mapped to "-1"), means no update.
        /// </summary>
        private bool IsNeedUpdate()
        {
            bool result = false;
            string updateResult = "-1";
            try
            {
                updateResult = Common.Common.WebRequest("GetShopUpdateStatus", Common.Common.ShopId.ToString(), Common.Common.BackOfficeUrl).StrResult;
            }
            catch
            {
                updateResult = "-1";
            }

            if (updateResult == "0" || updateResult == "1")
            {
                result = true;
            }

            return result;
        }

        public void SaveLogicText(int typeId, string errorContent, bool isError)
        {
            // Logging is gated per log type: the IsUse column must read "1" or "True", which is
            // how a bit column prints, or nothing is inserted.
            string isuse = Common.Common.SqlGetId(string.Format(@"SELECT IsUse FROM LogType WHERE ID={0}", typeId), null).ToString();
            if (isuse.Equals("1") || isuse.Equals("True"))
                Common.Common.Sqlexec(@"INSERT INTO LogDetails(LogTypeID,IsEposServer,CreateTime,PosID,Content,OSVersion,IsError) VALUES(@typeId, @IsEposServer,@createTime,@posID,@content,@OSVersion,@isError)",
                    new SqlParameter[]
                        {
                            new SqlParameter("@typeId", typeId), 
                            new SqlParameter("@IsEposServer", "Pos"), 
                            new SqlParameter("@content", errorContent), 
                            new SqlParameter("@createTime", DateTime.Now), 
                            new SqlParameter("@posID", _eposId), 
                            new SqlParameter("@OSVersion", Environment.OSVersion.ToString()),   
                            new SqlParameter("@isError", isError)                        
                        });
        }

        private void BtnEposClick(object sender, EventArgs e)
        {
            // Starts Epos.exe by relative path, so it resolves against the current working
            // directory.
            Process.Start("Epos.exe", "-r");
        }

        private void Form1Load(object sender, EventArgs e)
        {
            // Only warns; the form still opens when Epos.exe is missing.
            if (!File.Exists("Epos.exe"))
            {
                MessageBox.Show("Some file are not exist, Please reinstall Epos! ");
            }

        }

        private void Form1FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the Epos, eposconfig and winvnc processes, including ones run under Mono, when
            // the loader closes.
            var pProcess = GetProcessesByName("Epos", "eposconfig", "winvnc");
            foreach (Process process in pProcess)
            {
                process.Kill();
            }
        }

        /// <summary>
        /// 按名稱取進程 (Mono 下 .NET 程序的進程名是 mono-sgen, 其命令行裏的 exe 纔是程序名)
        /// </summary>
        /// <param name="names">程序名</param>
        private static IEnumerable<Process> GetProcessesByName(params string[] names)
        {
            // Combines native processes with each given name and mono-sgen processes whose command
            // line launches name.exe. For example, the cmdline "mono-sgen\0--debug\0Epos.exe"
            // skips the runtime path and the "--debug" option, then takes "Epos.exe", which
            // matches "Epos" case-insensitively.
            return names.SelectMany(Process.GetProcessesByName).Concat(Process.GetProcessesByName("mono-sgen").Where(p =>
            {
                try
                {
                    var exe = File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0').Skip(1).FirstOrDefault(arg => !arg.StartsWith("-"));
                    return names.Any(name => string.Compare(Path.GetFileName(exe), name + ".exe", true) == 0);
                }
                catch (IOException)
                {
                    // A process whose /proc entry cannot be read, including on systems without
                    // /proc, is left out instead of failing the whole lookup.
                    return false;
                }
            }));
        }

        private void BtUpdateClick(object sender, EventArgs e)
        {
            // Shows the panel so status text is visible during a manual check; the final "-1"
            // hides it again whether or not an update ran.
            panel1.Visible = true;
            if (IsNeedUpdate())
                CheckUpdate();
            Form1FinSyncEvent("-1");
        }

        /// <summary>
        /// Builds a list of [FileUrl, FileMD5, FileName] for each row whose file is missing or out
        /// of date, then hands the list to StartUpdate.
        /// </summary>
        private void CheckUpdate()
        {
            var startupPath = Application.StartupPath;

            var pl = new List<string[]>();
            try
            {
                using (var tb = GetEposUpdate())
                {
                    if (tb == null)
                        return;
                    for (var i = 0; i < tb.Rows.Count; i++)
                    {
                        // Rows with an empty FileUrl are skipped, since there is nothing to
                        // download.
                        if (tb.Rows[i]["FileUrl"].ToString().Length > 0)
                        {
                            var notUpdated = false;
                            var isExist = false;

                            foreach (string text in Directory.GetFiles(startupPath))
                            {
                                // Strips the folder and its separator from the full path and
                                // compares the name with FileName, ignoring case.
                                if (string.Compare(text.Remove(0, startupPath.Length + 1).ToLower(), tb.Rows[i]["FileName"].ToString(), true) == 0)
                                {
                                    isExist = true;
                                    var fileDetail = GetFileDetail(text);

                                    // A matching file version, or for unversioned files the
                                    // 25-character hash prefix GetFileDetail puts in slot 0, means
                                    // the file is current.
                                    if (tb.Rows[i]["Version"].Equals(fileDetail[0]))
                                    {
                                        break;
                                    }

                                    notUpdated = true;
                                    // A Version value that is not exactly 25 characters cannot be
                                    // a hash prefix, so the file is treated as outdated.
                                    if (tb.Rows[i]["Version"].ToString().Length != 25)
                                    {
                                        break;
                                    }

                                    // Compares a 25-character Version with the first 25 hex digits
                                    // of the file's 32-digit MD5.
                                    notUpdated = !tb.Rows[i]["Version"].Equals(fileDetail[1].Substring(0, 25));
                                    break;
                                }
                            }

                            if ((notUpdated || !isExist))
                            {
                                pl.Add(new[] { tb.Rows[i]["FileUrl"].ToString(), tb.Rows[i]["FileMD5"].ToString(), tb.Rows[i]["FileName"].ToString() });
                            }

                        }
                    }

                    // Nothing differs, so no processes are killed and no message is shown.
                    if (pl.Count == 0)
                        return;
                    Form1FinSyncEvent("Start update");
                    StartUpdate(pl);
                }
                return;
            }
            catch (Exception textException)
            {
                // Any failure while reading the table or the folder is logged as type 6 and
                // reported as a network problem.
                SaveLogicText(6, "Epos file update failed! error:" + textException.Message + "\n" + textException.StackTrace, true);
                MessageBox.Show("You can not connect the server to check update, please check your network connect!");
            }
            finally
            {
                pl.Clear();
            }
        }

        private void StartUpdate(IList<string[]> al)
        {
            // Running programs are killed first so that the files they hold open can be
            // overwritten.
            var pProcess = GetProcessesByName("Epos", "eposconfig", "winvnc");
            foreach (Process process in pProcess)
            {
                process.Kill();
            }
            if (al.Count > 0)
            {
                var complete = false;
                for (var i = 0; i < al.Count; i++)
                {
                    // Files are fetched in list order and the loop stops at the first failure;
                    // files already replaced stay replaced.
                    complete = DownLoadUpdateFile(al[i]);
                    if (!complete)
                    {
                        break;
                    }
                }

                if (complete)
                {
                    MessageBox.Show("Update successed!");
                }
                else
                {
                    MessageBox.Show("Update failed!");
                }
            }
            else
            {
                MessageBox.Show("No file need update!");
            }
        }

        /// <summary>
        /// Returns true only when the download, optional decompression, MD5 check and copy all
        /// succeed; exceptions are logged and give false.
        /// </summary>
        private bool DownLoadUpdateFile(string[] updateFile)
        {
            var result = true;
            try
            {

                var webClient = new WebClient();
                // The download goes to a ".new" file beside the target, so the live file is
                // untouched until the hash is checked.
                var tempFileName = Application.StartupPath + "/" + updateFile[2] + ".new";

                webClient.DownloadFile(updateFile[0], tempFileName);

                // A ".z" URL marks an LZMA file, which is decompressed in place so that the hash
                // is taken over the decompressed bytes.
                if (updateFile[0].EndsWith(".z"))
                {
                    DeCompressFile(tempFileName);
                }

                // GetFileDetail returns uppercase hex without dashes, so FileMD5 must be stored in
                // that form to match.
                if (updateFile[1].Equals(GetFileDetail(tempFileName)[1]))
                {
                    // Overwrites the target and then removes the temporary file; on a mismatch the
                    // ".new" file is left in place.
                    File.Copy(string.Format("{0}/{1}.new", Application.StartupPath, updateFile[2]), Application.StartupPath + "/" + updateFile[2], true);
                    File.Delete(string.Format("{0}/{1}.new", Application.StartupPath, updateFile[2]));
                }
                else
                    result = false;
                webClient.Dispose();
            }
            catch (Exception textException)
            {
                result = false;
                SaveLogicText(6, "Epos file update failed! DownLoadUpdateFile error:" + textException.Message + "\n" + textException.StackTrace, true);
            }

            return result;
        }

        /// <summary>
        /// Returns [version, MD5 hex]; slot 0 holds at most 25 characters and becomes a hash prefix
        /// when the file has no version resource.
        /// </summary>
        private string[] GetFileDetail(string fileName)
        {
            var strings = new string[2];
            try
            {
                strings[0] = FileVersionInfo.GetVersionInfo(fileName).FileVersion;
                var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                HashAlgorithm hashAlgorithm = MD5.Create();
                strings[1] = BitConverter.ToString(hashAlgorithm.ComputeHash(fileStream)).Replace("-", "");
                // A 32-digit MD5 is always longer than 25, so an unversioned file gets its first
                // 25 hex digits as its version.
                if (strings[0] == null && strings[1].Length > 25)
                {
                    strings[0] = strings[1].Substring(0, 25);
                }
                // Truncates version strings to 25 characters so they are comparable with the
                // 25-character Version column.
                if (strings[0].Length > 25)
                {
                    strings[0] = strings[0].Substring(0, 25);
                }
                fileStream.Close();
            }
            catch (Exception textException)
            {
                // On failure both slots are empty strings, which match no non-empty version or
                // hash, so the file is treated as outdated.
                strings[0] = "";
                strings[1] = "";
                SaveLogicText(6, "Epos file update failed! GetFileDetail error:" + textException.Message + "\n" + textException.StackTrace, true);
            }

            return strings;      
        }

        /// <summary>
        /// 解壓文件
        /// </summary>
        /// <param name="filePath">壓縮文件的路徑</param>
        internal static void DeCompressFile(string filePath)
        {
            // Decompresses into "<path>.bak", deletes the compressed file, and renames the result
            // back to the original path.
            var tempFilePath = filePath + ".bak";
            Stream output = new FileStream(tempFilePath, FileMode.Create, FileAccess.ReadWrite);
            try
            {
                DeCompress(filePath, ref output);
                File.Delete(filePath);
                // The output stream must be closed before File.Move, or the rename fails on the
                // locked file.
                output.Close();
                File.Move(tempFilePath, filePath);
            }
            catch
            {
                // Errors are shown rather than thrown, so the caller goes on to the MD5 check with
                // whatever file is left at the path.
                MessageBox.Show("Update failed!");
            }
        }

        /// <summary>
        /// 解壓文件
        /// </summary>
        /// <param name="inPath">壓縮文件輸入路徑</param>
        /// <param name="outStream">解壓後的文件輸出流</param>
        private static void DeCompress(string inPath, ref Stream outStream)
        {
            // Reads the standard LZMA header: 5 property bytes, then an 8-byte little-endian
            // uncompressed size, then the compressed data.
            var input = new FileStream(inPath, FileMode.Open, FileAccess.Read);
            var newInputData = new byte[5];
            if (input.Read(newInputData, 0, 5) != 5)
            {
                throw new Exception("input .lzma is too short");
            }
            Decode.SetDecoderProperties(newInputData);
            long newOutSize = 0;
            for (var i = 0; i < 8; i++)
            {
                var v = input.ReadByte();
                if (v < 0)
                {
                    throw new Exception("Can't Read 1");
                }
                // Builds the size one byte at a time; for example, bytes 00 10 00 00 00 00 00 00
                // give 0x10 << 8 = 4096.
                newOutSize |= ((long)(byte)v) << (8 * i);
            }

            // Everything after the 13 header bytes is passed to the decoder as compressed input.
            long compressedSize = input.Length - input.Position;
            Decode.Code(input, outStream, compressedSize, newOutSize, null);
            input.Close();
        }
    }
}
