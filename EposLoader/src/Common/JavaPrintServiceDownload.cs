/*
 * Installs, updates and runs a local Java print service in a JavaPrintService folder under
 * Common.CurrentDirectory. DownloadJavaPrintService either refreshes the jar or starts
 * DownloadJavaPrintServiceMethod on a background thread. That method downloads a zip, unpacks it,
 * writes the embedded jar through ImportJavaPrintJarFile and, for print type 4, launches the
 * service. StartJavaPrintService kills leftover processes by name and then runs the copied java
 * executable through a hidden cmd.exe, sending its output to the print log. CheckPrintService
 * sends a small HTTP request to the loopback port 10035 to see whether the service answers.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Net;
using ICSharpCode.SharpZipLib.Zip;   //SharpZiplib 安装包
using System.Diagnostics;

namespace EposLoader.Common
{
    using Common = Epos.DAL.Common.Common;

    /// <summary>
    /// Holds no fields; the methods are linked only through the files under Common.CurrentDirectory
    /// and the set of running processes.
    /// </summary>
    public static class JavaPrintServiceDownload
    {
        /// <summary>
        /// 判断是否有《对象盒子》类文件
        /// </summary>
        /// <returns></returns>
        public static bool IsExistsJavaPrintFile()
        {
            bool result = false;
            // The presence of this native DLL is treated as proof that the full service package
            // was unpacked. DownloadJavaPrintServiceMethod and StartJavaPrintService both branch
            // on it.
            string PrintPath = Path.Combine(Common.CurrentDirectory, "JavaPrintService\\objectbox-jni-windows-x86.dll");

            if (File.Exists(PrintPath))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 是否有打印预览模块
        /// </summary>
        /// <returns></returns>
        public static bool IsExistsPhantomjs()
        {
            bool result = false;
            // phantomJs.zip must unpack into windows\bin below JavaPrintService\phantomJs for this
            // check to succeed.
            string PrintPath = @Common.CurrentDirectory + "\\JavaPrintService\\phantomJs\\windows\\bin\\phantomjs.exe";

            if (File.Exists(PrintPath))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 导入Jar包文件
        /// </summary>
        /// <returns></returns>
        public static void ImportJavaPrintJarFile()
        {
            // StartJavaPrintService runs "-jar .\tellelia-printer.jar" from the JavaPrintService
            // folder, so this file name must match.
            string jarFilePath = @Common.CurrentDirectory + "\\JavaPrintService\\tellelia-printer.jar";
            try
            {
                string jarDirectory = @Common.CurrentDirectory + "\\JavaPrintService\\";

                if (!Directory.Exists(jarDirectory))
                {
                    Directory.CreateDirectory(jarDirectory);
                }

                // The jar bytes come from the resource "cydavik_printer", not from the download,
                // so every call rewrites the jar with the same bytes.
                byte[] buffer = JavaPrintResource.GetResource.GetFile("cydavik_printer");

                // FileMode.Create truncates an existing jar. If the open or write fails, the error
                // is only logged and the JDK step below still runs.
                FileStream fs = new FileStream(jarFilePath, FileMode.Create);
                fs.Write(buffer, 0, buffer.Length);
                fs.Close();
            }
            catch (Exception ex)
            {
                Common.SaveLogicText(1, "ImportJavaPrintJar error:" + ex.Message, true);
            }

            //迁移JDK版本
            try
            {
                // StartJavaPrintService launches everdishjava.exe, and KillJavaProcess matches
                // that process name, so this copy of java.exe is needed before the service can
                // start.
                string javaFilePath = @Common.CurrentDirectory + "\\JavaPrintService\\jdk\\jdk-11.0.22-lite\\bin\\java.exe";
                string newJavaFilePath = @Common.CurrentDirectory + "\\JavaPrintService\\jdk\\jdk-11.0.22-lite\\bin\\everdishjava.exe";

                // The copy happens once. An existing copy is left alone, a missing JDK means
                // nothing is copied, and any failure is ignored.
                if (File.Exists(javaFilePath) && !File.Exists(newJavaFilePath))
                {
                    File.Copy(javaFilePath, newJavaFilePath);
                }
            }
            catch { }
            
        }

        /// <summary>
        /// 下载打印机服务程序
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <param name="shopPrintType"></param>
        public static void DownloadJavaPrintServiceMethod(string fileUrl, int shopPrintType)
        {
            string downloadPrintPath = Common.CurrentDirectory + @"\Download\";
            bool isSuccess = false;
            
            WebClient downloadClient = new WebClient();
            string DownloadFilePath = downloadPrintPath + @"JavaPrintService.zip";   //Java打印机服务
            string DownloadFilePath1 = downloadPrintPath + @"jcef-bundle.zip";   //Java打印机服务
            string DownloadFilePath2 = downloadPrintPath + @"phantomJs.zip";   //打印机预览依赖

            // The two branches exclude each other. If the marker DLL is missing, the full package
            // is fetched; otherwise only the preview package is fetched, and only when
            // phantomjs.exe is missing. If both files exist, neither branch runs, isSuccess stays
            // false, and the folder is deleted below. DownloadJavaPrintService checks for this
            // case before starting the thread.
            if (!JavaPrintServiceDownload.IsExistsJavaPrintFile())
            {
                try
                {
                    //本地TelleLiaPrint主目录
                    if (!Directory.Exists(downloadPrintPath))
                    {
                        Directory.CreateDirectory(downloadPrintPath);
                    }

                    // The download is synchronous and blocks only the background thread started by
                    // DownloadJavaPrintService.
                    downloadClient.DownloadFile(fileUrl, DownloadFilePath);

                    //下载文件，导出解压到项目的指定目录中
                    string ImportRedistFiles = Common.CurrentDirectory + @"\JavaPrintService\";

                    // The jar is written, and the service possibly started, only after extraction
                    // reports success.
                    if (JavaPrintServiceDownload.ExtractJavaPrintServiceFile(DownloadFilePath, ImportRedistFiles))
                    {
                        JavaPrintServiceDownload.ImportJavaPrintJarFile();

                        // Print type 4 is the only value that starts the service right after
                        // installing.
                        if (shopPrintType == 4)
                        {
                            JavaPrintServiceDownload.StartJavaPrintService();
                        }
                        isSuccess = true;
                        Common.SaveLogicText(1, "DownloadJavaPrintServiceMethod success!", false);
                    }
                    else
                    {
                        isSuccess = false;
                    }
                }
                catch (Exception ex)
                {
                    isSuccess = false;
                    Common.SaveLogicText(1, "DownloadJavaPrintServiceMethod error: " + ex.Message, true);
                }
            }
            else if (!JavaPrintServiceDownload.IsExistsPhantomjs())
            {
                // The preview address is derived by swapping the file name, so
                // ".../JavaPrintService.zip" becomes ".../phantomJs.zip". An address without that
                // name is used unchanged.
                fileUrl = fileUrl.Replace("JavaPrintService.zip", "phantomJs.zip");
                try
                {
                    //本地TelleLiaPrint主目录
                    if (!Directory.Exists(downloadPrintPath))
                    {
                        Directory.CreateDirectory(downloadPrintPath);
                    }

                    downloadClient.DownloadFile(fileUrl, DownloadFilePath2);

                    // The package is accepted only if GetFileMd5Detail's 25-character prefix
                    // equals this fixed value. A read error returns "", which counts as a
                    // mismatch.
                    if (JavaPrintServiceDownload.GetFileMd5Detail(DownloadFilePath2) == @"EC49F4DE698949DA9780C7A61")
                    {
                        //下载文件，导出解压到项目的指定目录中
                        string phantomPath = Common.CurrentDirectory + @"\JavaPrintService\phantomJs\";

                        // On success the steps run in order: stop, wait 2 s, rewrite the jar, then
                        // restart for type 4. Stopping first keeps the old service process from
                        // holding the jar when ImportJavaPrintJarFile opens it with
                        // FileMode.Create.
                        if (JavaPrintServiceDownload.ExtractJavaPrintServiceFile(DownloadFilePath2, phantomPath))
                        {
                            //删除phantomjs内存数据
                            JavaPrintServiceDownload.StopJavaPrintService();

                            //强行暂停2秒
                            System.Threading.Thread.Sleep(2000);

                            //更新打印服务jar文件
                            JavaPrintServiceDownload.ImportJavaPrintJarFile();

                            if (shopPrintType == 4)
                            {
                                JavaPrintServiceDownload.StartJavaPrintService();
                            }
                            
                            isSuccess = true;
                            Common.SaveLogicText(1, "DownloadJavaPrintServiceMethod success!", false);
                        }
                        else
                        {
                            isSuccess = false;
                        }
                    }
                    else
                    {
                        isSuccess = false;
                    }
                }
                catch (Exception ex)
                {
                    isSuccess = false;
                    Common.SaveLogicText(1, "DownloadJavaPrintServiceMethod error: " + ex.Message, true);
                }
            }

            //当更新失败后，删除本地的所有文件夹和文件
            if (!isSuccess)
            {
                // Any failure, including a checksum mismatch, removes the JavaPrintService folder.
                // The next call then finds the marker DLL missing and downloads the full package
                // again.
                JavaPrintServiceDownload.DeleteJavaPrintServiceFile(Path.Combine(Common.CurrentDirectory, @"JavaPrintService\"));
            }

            //更新JavaPrintServiceDownload并运行成功后，删除所有的ZIP文件
            try
            {
                //强行暂停5秒
                System.Threading.Thread.Sleep(5000);

                // After a 5-second pause, every downloaded zip is deleted whatever the outcome.
                // Errors are logged, not rethrown.
                if (File.Exists(DownloadFilePath))
                {
                    File.Delete(DownloadFilePath);
                }

                if (File.Exists(DownloadFilePath1))
                {
                    File.Delete(DownloadFilePath1);
                }

                if (File.Exists(DownloadFilePath2))
                {
                    File.Delete(DownloadFilePath2);
                }
            }
            catch (Exception ex)
            {
                Common.SaveLogicText(1, "DownloadJavaPrintServiceMethod delete zip file error: " + ex.Message, true);
            }
        }

        /// <summary>
        /// 加载文件打印服务：已下载时更新jar包，否则按GlobalConfig 130的地址在后台下载
        /// </summary>
        /// <param name="textFlag">JavaPrintService.zip 的下载地址</param>
        /// <param name="printType"></param>
        public static void DownloadJavaPrintService(string textFlag, int printType)
        {
            // When both marker files exist, nothing is downloaded. Only the jar is refreshed, and
            // the service is not started here.
            if (IsExistsJavaPrintFile() && IsExistsPhantomjs())
            {
                ImportJavaPrintJarFile();
                return;
            }
            // A null or empty address skips the download and leaves any partial install as it is.
            if (string.IsNullOrEmpty(textFlag))
            {
                return;
            }
            // IsBackground lets the application exit without waiting for a download still in
            // progress.
            new System.Threading.Thread(() => DownloadJavaPrintServiceMethod(textFlag, printType)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 重启本地打印服务
        /// </summary>
        public static void RestartJavaPrintService()
        {
            // StartJavaPrintService kills the same processes again before launching. If the marker
            // DLL is missing, the service is stopped here but never restarted.
            StopJavaPrintService();
            StartJavaPrintService();
        }

        /// <summary>
        /// 解压下载文件
        /// </summary>
        /// <param name="zipFilePath"></param>
        /// <param name="extractPath"></param>
        /// <returns></returns>
        static bool ExtractJavaPrintServiceFile(string zipFilePath, string extractPath)
        {
            // Returns false when the zip is missing (without logging) or when any exception
            // occurs. It returns true only after every entry has been written.
            bool result = false;

            try
            {
                if (File.Exists(zipFilePath))
                {
                    if (!Directory.Exists(extractPath))
                    {
                        Directory.CreateDirectory(extractPath);
                    }

                    using (ZipInputStream zipStream = new ZipInputStream(File.OpenRead(zipFilePath)))
                    {
                        ZipEntry entry;

                        while ((entry = zipStream.GetNextEntry()) != null)
                        {
                            // Entry names are joined onto extractPath as they are, so folders in
                            // the zip become subfolders. For example, "windows/bin/phantomjs.exe"
                            // under phantomJs\ lands at phantomJs\windows\bin\phantomjs.exe.
                            string entryPath = Path.Combine(extractPath, entry.Name);

                            if (entry.IsDirectory)
                            {
                                Directory.CreateDirectory(entryPath);
                            }
                            else
                            {
                                // A zip may list files without separate directory entries, so each
                                // file's parent folder is created when needed.
                                string entryDirectory = Path.GetDirectoryName(entryPath);
                                if (!string.IsNullOrEmpty(entryDirectory) && !Directory.Exists(entryDirectory))
                                {
                                    Directory.CreateDirectory(entryDirectory);
                                }

                                // File.Create overwrites existing files, so extracting again
                                // replaces earlier contents. zipStream.Read returns only the
                                // current entry's bytes and 0 at that entry's end.
                                using (FileStream streamWriter = File.Create(entryPath))
                                {
                                    byte[] buffer = new byte[4096];
                                    int read;
                                    while ((read = zipStream.Read(buffer, 0, buffer.Length)) > 0)
                                    {
                                        streamWriter.Write(buffer, 0, read);
                                    }
                                }
                            }
                        }
                    }

                    result = true;
                }
            }
            catch (Exception ex)
            {
                result = false;
                Common.SaveLogicText(1, "ExtractJavaPrintServiceFile error: " + ex.Message, true);
            }

            return result;
        }

        /// <summary>
        /// 根据目录地址删除所有的过期文件
        /// </summary>
        /// <param name="printServicePath"></param>
        public static void DeleteJavaPrintServiceFile(string printServicePath)
        {
            try
            {
                if (Directory.Exists(printServicePath))
                {
                    // Files whose full path contains "cydavik-printer-1.0-SNAPSHOT.jar" are kept;
                    // every other file is deleted. Subfolders are then cleared depth first through
                    // recursion.
                    foreach (string strFileName in Directory.GetFiles(printServicePath))
                    {
                        if (strFileName.IndexOf("cydavik-printer-1.0-SNAPSHOT.jar") <= -1)
                        {
                            File.Delete(strFileName);
                        }
                    }

                    foreach (string strChildFolders in Directory.GetDirectories(printServicePath))
                    {
                        DeleteJavaPrintServiceFile(strChildFolders);
                    }

                    // Directory.Delete is not recursive, so it succeeds only on an empty folder.
                    // Any exception from the whole method is swallowed, leaving whatever remains
                    // on disk.
                    Directory.Delete(printServicePath);
                }
            }
            catch { }

        }

        /// <summary>
        /// 启动本地打印服务
        /// </summary>
        public static void StartJavaPrintService()
        {
            // Without the marker DLL, nothing is killed or started.
            if(!IsExistsJavaPrintFile())
            {
                return;
            }

            //杀死原有线程
            KillJavaProcess();

            // The short pause gives the killed processes time to exit before the new service
            // starts.
            System.Threading.Thread.Sleep(500);

            // Two lines are written to cmd.exe. "cd /d" switches drive and folder to
            // JavaPrintService, then the bundled JDK runs the jar with UTF-8 file encoding. The
            // relative paths in the second line work only because of that cd.
            string cmdPath = @"cd /d """ + Common.CurrentDirectory + "\\JavaPrintService\"\r\n .\\jdk\\jdk-11.0.22-lite\\bin\\everdishjava.exe -Dfile.encoding=UTF-8 -jar .\\tellelia-printer.jar";

            // Standard input is redirected so the command can be typed into cmd. Output and error
            // are redirected so they can be read asynchronously instead of shown.
            ProcessStartInfo psi = new ProcessStartInfo
            {
                FileName = "cmd.exe",
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,  //屏蔽错误信息
                UseShellExecute = false,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden
            };

            Process cmdProcess = new Process { StartInfo = psi };

            // The Process object is not kept. KillJavaProcess finds the service again later by
            // process name.
            cmdProcess.Start();

            cmdProcess.BeginOutputReadLine();

            cmdProcess.BeginErrorReadLine();

            // The handlers are static, so every started process logs through the same two methods.
            cmdProcess.OutputDataReceived += CmdProcess_OutputDataReceived;

            cmdProcess.ErrorDataReceived += CmdProcess_ErrorDataReceived;

            cmdProcess.StandardInput.WriteLine(cmdPath);
        }

        /// <summary>
        /// Each non-empty line from the service goes to the print log. A null Data value marks the
        /// end of the stream and is skipped.
        /// </summary>
        static void CmdProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Data))
            {
                Common.SavePrintLog(e.Data);
            }
        }
        /// <summary>
        /// Error output is logged exactly like standard output, with no marker to tell them apart.
        /// </summary>
        static void CmdProcess_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Data))
            {
                Common.SavePrintLog(e.Data);
            }
        }


        /// <summary>
        /// 关闭本地打印服务
        /// </summary>
        public static void StopJavaPrintService()
        {
            //杀死原有线程
            KillJavaProcess();
        }

        /// <summary>
        /// 杀死原有的JavaPrint进程
        /// </summary>
        public static void KillJavaProcess()
        {
            try
            {
                System.Diagnostics.Process[] myproc = System.Diagnostics.Process.GetProcesses();
                foreach (System.Diagnostics.Process item in myproc)
                {
                    // Matching uses the process name only, not the path, so every process with one
                    // of these names is killed. Because the try wraps the whole loop, an exception
                    // on one process, such as access denied, stops the loop and is ignored.
                    if (item.ProcessName == "everdishjava" || item.ProcessName == "jcef_helper" || item.ProcessName == "phantomjs")
                    {

                        item.Kill();

                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Returns the first 25 uppercase hex characters of the file's MD5, or "" on any error.
        /// BitConverter yields "AB-CD-…", and removing the dashes leaves 32 characters, which are
        /// cut to 25.
        /// </summary>
        static string GetFileMd5Detail(string fileName)
        {
            string result = "";

            try
            {

                FileStream get_file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                result = BitConverter.ToString(MD5.Create().ComputeHash(get_file)).Replace("-", "");
                
                if (result.Length > 25)
                {
                    result = result.Substring(0, 25);
                }

                get_file.Close();
            }
            catch (System.Exception)
            {
                result = "";
            }

            return result;
        }

        /// <summary>
        /// 检查服务是否启动
        /// </summary>
        /// <returns></returns>
        public static bool CheckPrintService()
        {
            bool result = false;

            // The service is expected on the loopback address, port 10035, path /printer.
            string url = "http://127.0.0.1:10035/printer";

            string requestData = "{\"type\":\"showStatus\"}";

            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);//创建httpWebRequest对象
            httpRequest.ContentType = "application/json";
            httpRequest.UserAgent = "Pelterex Technology";
            // The 2-second timeout keeps the probe short when nothing is listening. A refused or
            // timed-out connection throws WebException, which yields false.
            httpRequest.Timeout = 2000;
            httpRequest.AllowAutoRedirect = false;
            // The body is plain ASCII, so its UTF-8 byte count matches what StreamWriter's default
            // UTF-8 encoding writes.
            httpRequest.ContentLength = Encoding.UTF8.GetBytes(requestData).Length;
            httpRequest.Method = "POST";

            try
            {
                StreamWriter streamWriter = new StreamWriter(httpRequest.GetRequestStream());
                streamWriter.Write(requestData);
                streamWriter.Flush();
                streamWriter.Close();

                // Any successful response with a body stream counts as running; the body is read
                // but not checked. Error status codes throw WebException and yield false.
                var httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                var streamOfResult = httpResponse.GetResponseStream();
                if (streamOfResult != null)
                {
                    var streamReader = new StreamReader(streamOfResult);
                    var postResultdata = streamReader.ReadToEnd();
                    streamReader.Close();
                    result = true;
                }
                else
                {
                    result = false; 
                }
            }
            catch(WebException)
            {
                result = false;
            }

            return result;
        }
    }
}
