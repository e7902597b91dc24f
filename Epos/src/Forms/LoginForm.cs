/*
 * Acts as the startup and sign-in screen. Its constructor prepares and prunes the working folders
 * used for printing, writes bundled resource files on first run, fetches configuration and shop
 * status, and creates a watcher on the Java print service status file. A successful staff check in
 * BtnLoginClick hides this form, starts the socket listener and printing, and shows a loading
 * dialog on a pool thread until SystemForm is built. It then shows SystemForm modally and ends the
 * process once that form closes. Timer1Tick, driven by the designer's one-second timer, polls call
 * numbers after login and checks for an open shift about once a minute, while the text-box Enter
 * handlers and inputText_loseFoucused swap the soft keyboard and the left panel.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos_Resource;
using Epos_old;
using Epos_old.Forms;
using EposControl;
using EposLoader.Common;

namespace Epos.Forms
{
    public partial class LoginForm : Form
    {
        #region 定义
        /// <summary>
        /// Start of the current 90-minute window; it is reset at login and by Inittmv, and compared
        /// against _ts in Timer1Tick.
        /// </summary>
        private DateTime _initTime = DateTime.Now;
        private Epos.DAL.Biz.TelMsgBiz _tmv;
        private readonly TimeSpan _ts = new TimeSpan(1, 30, 0); //90分钟
        /// <summary>
        /// Backing field for ReceiveNum; Inittmv writes this field directly, so clearing it does
        /// not re-enter the setter's threshold check.
        /// </summary>
        private int _receiveNum;
        private PrintControlForm _pcf;
        /// <summary>
        /// Set from _tmv.IsSw() at login; while it is false, Timer1Tick skips the call-number
        /// polling entirely.
        /// </summary>
        private bool _isTvm;
        /// <summary>
        /// Tick counter for the shift check. It climbs from 0 to 60, and the tick that finds 60
        /// resets it to 0, so the check runs on every 61st tick.
        /// </summary>
        private int _time;
        /// <summary>
        /// Static flag that gates the shift check in Timer1Tick; the logout path clears it.
        /// </summary>
        internal static bool IsStart;
        private DlShowLoading _dlShowLoading;
        /// <summary>
        /// ShowLoading replaces this with the dialog it actually shows. BtnLoginClick reads it only
        /// after _loadingShown is signalled, so by then it sees the new instance.
        /// </summary>
        private Epos_old.Forms.LoadingForm _loadingForm = new Epos_old.Forms.LoadingForm("", null);
        /// <summary>
        /// Cumulative count of polling failures in Timer1Tick; the shown code only ever increments
        /// it.
        /// </summary>
        private int _errorCount;
        /// <summary>
        /// Starts unsignalled. ShowLoading's Shown handler sets it, so the login thread knows the
        /// dialog's handle exists before asking the dialog to close.
        /// </summary>
        private readonly System.Threading.ManualResetEvent _loadingShown = new System.Threading.ManualResetEvent(false);
        /// <summary>
        /// Created in the constructor, but it is only hooked to PrinterServiceWatch at login when
        /// the shop print type is 4.
        /// </summary>
        private readonly FileSystemWatcher _printerServiceWatch;
        #endregion

        public LoginForm()
        {
            InitializeComponent();
            pictureBox1.Image = GetResource.GetPic("ImgLogin");
            pictureBox2.Image = GetResource.GetPic("ImgPwd");
            Resources();

            // Starts Timer1Tick right away; until login sets _isTvm, each tick only advances the
            // shift counter.
            timer1.Enabled = true;

            var printPath = Path.Combine(Common.CurrentDirectory, "Print\\Output");
            if (!Directory.Exists(printPath))
            {
                Directory.CreateDirectory(printPath);
            }

            var logPath = Path.Combine(Common.CurrentDirectory, "PrintLog");
            if (!Directory.Exists(logPath))
            {
                Directory.CreateDirectory(logPath);
            }

            var QRPath = Path.Combine(Common.CurrentDirectory, "Print\\OrderQR");
            if (!Directory.Exists(QRPath))
            {
                Directory.CreateDirectory(QRPath);
            }

            var reportLogPath = Path.Combine(Common.CurrentDirectory, "Print\\ReportLog");
            if (!Directory.Exists(reportLogPath))
            {
                Directory.CreateDirectory(reportLogPath);
            }

            //首次启动程序生成文件夹，以免下次打印出现无法打印
            var webKitPath = Path.Combine(Common.CurrentDirectory, "WebKit.resources");
            // The four WebKit files are written only when this folder is missing. Deleting the
            // folder makes the next start regenerate them, while an existing folder is left as it
            // is.
            if (!Directory.Exists(webKitPath))
            {
                Directory.CreateDirectory(webKitPath);
                var certificatespath = Path.Combine(Common.CurrentDirectory, "WebKit.resources\\certificates");
                var enlprojpath = Path.Combine(Common.CurrentDirectory, "WebKit.resources\\en.lproj");
                WriteFile(webKitPath, "Info", "Info.plist");
                WriteFile(certificatespath, "cacert", "cacert.pem");
                WriteFile(enlprojpath, "Localizable", "Localizable.strings");
                WriteFile(enlprojpath, "localizedStrings", "localizedStrings.js");
            }

            try
            {
                // Output and print log files are kept for 14 days from their last write. For
                // example, a file last written 15 days ago is deleted, while one written 13 days
                // ago stays.
                foreach (var file in Directory.GetFiles(printPath))
                {
                    var fileInfo = new FileInfo(file);
                    var lastWriteTime = fileInfo.LastWriteTime;
                    if (lastWriteTime.AddDays(14) < DateTime.Now)
                        File.Delete(file);
                }

                foreach (var file in Directory.GetFiles(logPath))
                {
                    var fileInfo = new FileInfo(file);
                    if (fileInfo.LastWriteTime.AddDays(14) < DateTime.Now)
                        File.Delete(file);
                }

                // QR images and report logs are not aged; every start empties both folders.
                foreach (var file in Directory.GetFiles(QRPath))
                {
                    File.Delete(file);
                }

                foreach (var file in Directory.GetFiles(reportLogPath))
                {
                    File.Delete(file);
                }

                var imagesPath = Path.Combine(Common.CurrentDirectory, "Print\\Images");
                if (!Directory.Exists(imagesPath))
                {
                    Directory.CreateDirectory(imagesPath);
                }

                // Each of the five pictures is written under a numbered gif name, and a resource
                // that returns null is skipped instead of failing.
                var image = GetResource.GetPic("_1");
                if (image != null)
                    image.Save(Path.Combine(imagesPath, "1.gif"));

                image = GetResource.GetPic("_2");
                if (image != null)
                    image.Save(Path.Combine(imagesPath, "2.gif"));

                image = GetResource.GetPic("_3");
                if (image != null)
                    image.Save(Path.Combine(imagesPath, "3.gif"));

                image = GetResource.GetPic("_4");
                if (image != null)
                    image.Save(Path.Combine(imagesPath, "4.gif"));

                image = GetResource.GetPic("_5");
                if (image != null)
                    image.Save(Path.Combine(imagesPath, "5.gif"));

                if (image != null) 
                    image.Dispose();
            }
            catch
            {
                // Any failure in the cleanup or the image export, of whatever kind, surfaces as
                // this single exception and aborts construction of the form.
                throw new Exception(@"Delete temp file failed, Please restart your system and try again!");
            }

            DelegateBiz.OpenPosLockFormEvent += OpenPosLockMethod;

            LoginBiz.GetConfig();
            LoginBiz.StopPos();
            ShopBiz.GetShopStatusAsync(Common.ShopId);
            ShopBiz.GetShopRegisterStatusAsync(Common.ShopId);

            // Builds a four-character tag from the shop id. Ids up to 9999 are right-padded with
            // zeros, so 12 becomes "1200". Larger ids keep their last four digits, so 123456
            // becomes "3456" and 10005 becomes "5000".
            Common.BarcodeTag = Common.ShopId <= 9999
                ? Common.ShopId.ToString().PadRight(4, '0')
                : (Common.ShopId%10000).ToString().PadRight(4, '0');

            DelegateBiz.ShowEmailEvent += ShowEmail;
            DelegateBiz.ReceiveEmailEvent += ReceiveEmail;


            ImportJavaPrintJar();


            //初始化文件打印服务down下来的目录
            var rootFolders = Path.Combine(Common.CurrentDirectory, "JavaPrintService");
            var filePath = Path.Combine(Common.CurrentDirectory,
                                           "JavaPrintService\\PrinterServiceStatus.dat");
            // FileSystemWatcher needs its directory to exist, so the folder is created before the
            // watcher is constructed. The empty status file is created so there is a file whose
            // changes can be watched.
            if (!Directory.Exists(rootFolders))
            {
                Directory.CreateDirectory(rootFolders);
            }
            if (!File.Exists(filePath))
            {
                var fs = File.Create(filePath);
                fs.Close();
            }

            // Raises events from here on, but nothing handles them until login subscribes
            // PrinterServiceWatch.
            _printerServiceWatch = new FileSystemWatcher(rootFolders, "PrinterServiceStatus.dat")
            {
                EnableRaisingEvents = true,
                IncludeSubdirectories = false,
            };
        }

        /// <summary>
        /// Copies a byte-array resource to path\copyName, creating the folder first;
        /// FileMode.Create overwrites any existing file of that name.
        /// </summary>
        private void WriteFile(string path, string fileName, string copyName)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            var dataArray = (byte[])GetResource.GetFile(fileName);
            var writeFileStream = new FileStream(path + "\\" + copyName, FileMode.Create);
            writeFileStream.Write(dataArray, 0, dataArray.Length);
            writeFileStream.Close();
        }

        private void ReceiveEmail(int num)
        {

        }

        /// <summary>
        /// One shared mail form. LoginFormLoad replaces it with a fresh instance, and login
        /// configures it when email credentials are present.
        /// </summary>
        private static MailForm _mf = new MailForm();

        private void NewMailForm()
        {
            _mf = new MailForm();
        }

        /// <summary>
        /// Raised through DelegateBiz.ShowEmailEvent. The form is shown only when both the email
        /// user name and password are set, and any exception is written to test.log instead of
        /// propagating.
        /// </summary>
        private void ShowEmail()
        {
            try
            {
                if (_mf != null && !string.IsNullOrEmpty(Common.EmailUserName) &&
                !string.IsNullOrEmpty(Common.EmailPassword))
                {
                    _mf.ShowForm();
                }
            }
            catch (Exception e)
            {
                SaveLog("ShowEmail:" + e.ToString());
            }
        }

        /// <summary>
        /// Adding received calls here triggers Inittmv once the total reaches 20, which restarts
        /// both the counter and the 90-minute window.
        /// </summary>
        private int ReceiveNum
        {
            get { return _receiveNum; }
            set
            {
                _receiveNum = value;
                if (_receiveNum >= 20)
                {
                    Inittmv();
                }
            }
        }

        /// <summary>
        /// Only the login button text is localised here; both language buttons call this after
        /// switching LanguageType.
        /// </summary>
        private void Resources()
        {
            btnlogin.Text = GetResource.GetNamebyKey("login");
        }

        /// <summary>
        /// Single shared lock form, shown by OpenPosLockMethod.
        /// </summary>
        private static PosLockForm _plf = new PosLockForm();

        private void BtnLoginClick(object sender, EventArgs e)
        {
            tbUserName.Focus();

            // Both fields are required before any staff check; if either is empty, only the
            // message is set.
            if (string.IsNullOrEmpty(tbPassWord.Text) || string.IsNullOrEmpty(tbUserName.Text))
            {
                lbmessage.Text = @"Please input username and password!";
                return;
            }

            // NoExistUser clears both boxes, Success runs the whole session, and NoNetwork throws;
            // any other value leaves the form unchanged.
            var flag = LoginBiz.CheckStaff(tbUserName.Text, tbPassWord.Text);
            switch (flag)
            {
                case (int) EmLogin.NoExistUser:
                    lbmessage.Text = string.Format(@"User {0} login failure!", tbUserName.Text);
                    tbPassWord.Text = "";
                    tbUserName.Text = "";
                    break;
                case (int) EmLogin.Success:
                    {
                        LoginBiz.GetGlobalConfig();

                        DisplayControlBiz.InitPosPort();

                        Hide();

                        _tmv = new TelMsgBiz();
                        if (!ListenSocket.ListenerRun)
                        {
                            ListenSocket.Start();
                        }

                        // The EPOS id is zero-padded to three digits, so id 7 sends "007|1"; the
                        // logout path sends the matching "|2".
                        SendMessageBiz.Send(string.Format(@"{0:000}|1", Common.EposId));

                        _initTime = DateTime.Now;
                        // The result enables call-number polling in Timer1Tick.
                        _isTvm = _tmv.IsSw();

                        DrawerBiz.Prepare();

                        // Delegate BeginInvoke runs ShowLoading on a thread-pool thread, so its
                        // modal loading dialog stays up while SystemForm is constructed here. The
                        // event is reset first so that WaitOne waits for this dialog and not an
                        // earlier one.
                        _dlShowLoading = ShowLoading;
                        _loadingShown.Reset();
                        _dlShowLoading.BeginInvoke(null, null);
                        CustomerDao.InitCustomerPhoneAES();

                        var pos = new SystemForm();
                        // Blocks until the loading dialog has been shown; without this wait, the
                        // close request below could reach a form whose handle does not yet exist.
                        _loadingShown.WaitOne();
                        var loadingForm = _loadingForm;
                        // This lock pairs with the one around Dispose in ShowLoading. The dialog
                        // is therefore either still alive when BeginInvoke posts the OK result to
                        // its thread, or already disposed and skipped.
                        lock (loadingForm)
                            if (!loadingForm.IsDisposed)
                                loadingForm.BeginInvoke((MethodInvoker)(() => loadingForm.DialogResult = DialogResult.OK));

                        if (!string.IsNullOrEmpty(Common.EmailUserName) &&
                            !string.IsNullOrEmpty(Common.EmailPassword)
                          )
                        {
                            _mf.SetConfig(Common.EmailUserName, Common.EmailPassword, Common.HtmlEditUrl);
                        }


                        var type = LoginBiz.GetShopPrintType();
                        var printWidth = LoginBiz.GetShopPrintWidth();

                        // Print type 4 uses the Java print service. The watcher handler is
                        // attached, and a Changed event is synthesised so the handler runs once
                        // right away, logging and restarting the service, before the service is
                        // started.
                        if (type == 4)
                        {
                            _printerServiceWatch.Changed += PrinterServiceWatch;
                            PrinterServiceWatch(null, new FileSystemEventArgs(WatcherChangeTypes.Changed,
                                                                        @".\JavaPrintService\", "PrinterServiceStatus.dat"));
                            JavaPrintServiceDownload.StartJavaPrintService();
                            
                        }

                        _pcf = new PrintControlForm(type, (Common.PrinterWaitTime), printWidth);
                        _pcf.Start();

                        // Blocks until SystemForm closes; only an OK result runs the logout steps.
                        DialogResult d = pos.ShowDialog();

                        if (d == DialogResult.OK)
                        {
                            IsStart = false;
                            Show();
                            tbPassWord.Text = "";
                            tbUserName.Text = "";
                            lbmessage.Text = "";
                            SendMessageBiz.Send(string.Format(@"{0:000}|2", Common.EposId));
                            inputText_loseFoucused();

                            if (_pcf != null)
                            {
                                // Pending print jobs are shown in CheckPrintForm before the print
                                // controller is stopped and disposed.
                                if (_pcf.PrintCount != 0)
                                {
                                    CheckPrintForm cf = new CheckPrintForm(_pcf);
                                    cf.ShowDialog();
                                    cf.Dispose();
                                }
                                _pcf.Stop();
                                _pcf.Dispose();
                            }

                            JavaPrintServiceDownload.StopJavaPrintService();

                            DrawerBiz.StopDrawer();
                        }
                        pos.Dispose();
                        _mf.Stop();
                        // The process is ended whatever SystemForm returned, after that form is
                        // disposed and the mail form is stopped.
                        Process.GetCurrentProcess().Kill();
                        _printerServiceWatch.Changed -= PrinterServiceWatch;
                        break;
                    }
                case (int) EmLogin.NoNetwork:
                    throw new Exception(@"You can not use this system without network!");
            }
        }

        /// <summary>
        /// 加载文件打印服务需要的jar包
        /// </summary>
        private void ImportJavaPrintJar()
        {
            // A DBNull TextFlag is passed on as an empty string.
            var textFlag = Object.Equals(LocalBean.Gc(130, "TextFlag"), System.DBNull.Value) ?
                           "" : LocalBean.Gc(130, "TextFlag").ToString();
            var printType = LoginBiz.GetShopPrintType();
            JavaPrintServiceDownload.DownloadJavaPrintService(textFlag, printType);
        }

        private void BtnCnClick(object sender, EventArgs e)
        {
            btnCN.BackColor = Color.White;
            btnCN.ForeColor = Color.FromArgb(235, 125, 120);

            btnEN.BackColor = Color.FromArgb(219, 219, 219);
            btnEN.ForeColor = Color.FromArgb(130, 130, 130);

            // The button labelled "中" sets LanguageType 2 and the "En" button sets 1; Resources
            // then reloads the login text.
            GetResource.LanguageType = 2;
            Resources();
        }

        private void BtnEnClick(object sender, EventArgs e)
        {
            btnEN.BackColor = Color.White;
            btnEN.ForeColor = Color.FromArgb(235, 125, 120);

            btnCN.BackColor = Color.FromArgb(219, 219, 219);
            btnCN.ForeColor = Color.FromArgb(130, 130, 130);
            GetResource.LanguageType = 1;
            Resources();
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        private void Timer1Tick(object sender, EventArgs e)
        {
            if (_isTvm)
            {
                try
                {
                    // Adds the number returned for this POS and line to ReceiveNum, which calls
                    // Inittmv once the total reaches 20.
                    ReceiveNum += PosDao.UpdateCallNumByPosAndLine(Common.EposId,
                        _tmv.GetTelNum());
                }
                catch (Exception ex)
                {
                    Common.SaveLogicText((int)EmLogicText.Exception, "InitializeTelPanel  \n" + ex.Message + "\n" + ex.StackTrace, true);
                    // Failures are logged and tolerated up to three times in total; the fourth one
                    // stops the timer and rethrows the exception.
                    ++_errorCount;
                    if (_errorCount > 3)
                    {
                        timer1.Stop();
                        throw;
                    }
                }

                // Refreshes once 90 minutes have passed since login or since the last Inittmv.
                if (DateTime.Now - _initTime >= _ts)
                {
                    Inittmv();
                }
            }

            if (_time < 60)
            {
                _time++;
            }
            else
            {
                _time = 0;

                if (!IsStart)
                    return;

                // When IsStart is set and no shift exists, ShutDownForm is shown modally with the
                // value 10.
                if (!ShiftBiz.CheckIsExistShift())
                {
                    ShutDownForm frm = new ShutDownForm(10);
                    frm.ShowDialog();
                }

            }
        }

        /// <summary>
        /// 重新呼出tvm
        /// </summary>
        private void Inittmv()
        {
            // Before login _tmv is null, so both the count threshold and the time check do
            // nothing.
            if (_tmv == null)
                return;

            _tmv.IsSw();
            _initTime = DateTime.Now;
            // Writes the field rather than ReceiveNum, so the setter is not re-entered.
            _receiveNum = 0;
        }

        private void TbUserNameKeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key; pressing it moves focus from the user name box to the
            // password box.
            if (!e.KeyChar.Equals('\r'))
                return;
            tbPassWord.Focus();
        }

        private void TbPassWordKeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the password box submits, the same as clicking the login button.
            if (!e.KeyChar.Equals('\r'))
                return;
            BtnLoginClick(sender, e);
        }

        private void LoginFormLoad(object sender, EventArgs e)
        {
            NewMailForm();
        }

        private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Focusing a box brings up the soft keyboard in place of the left panel, moves the
        /// language buttons to the left edge and highlights only the focused field.
        /// </summary>
        private void tbPassWord_Enter(object sender, EventArgs e)
        {
            panel2.Location = new Point(12, 12);
            softKeyBoard1.Visible = true;
            leftArea1.Visible = false;
            tbPassWord.BackColor = Color.White;
            panel4.BackColor = Color.White;
            panel3.BackColor = Color.FromArgb(209, 209, 209);
            tbUserName.BackColor = Color.FromArgb(209, 209, 209);
        }

        private void tbUserName_Enter(object sender, EventArgs e)
        {

            panel2.Location = new Point(12, 12);
            softKeyBoard1.Visible = true;
            leftArea1.Visible = false;
            tbUserName.BackColor = Color.White;
            panel3.BackColor = Color.White;
            panel4.BackColor = Color.FromArgb(209, 209, 209);
            tbPassWord.BackColor = Color.FromArgb(209, 209, 209);
        }

        private void tbUserName_Leave(object sender, EventArgs e)
        {
            panel3.BackColor = Color.FromArgb(209, 209, 209);
            tbUserName.BackColor = Color.FromArgb(209, 209, 209);
        }

        private void tbPassWord_Leave(object sender, EventArgs e)
        {
            panel4.BackColor = Color.FromArgb(209, 209, 209);
            tbPassWord.BackColor = Color.FromArgb(209, 209, 209);
        }

        public void inputText_leave(object sender, EventArgs e)
        {
            inputText_loseFoucused();
        }

        /// <summary>
        /// Reverses the Enter handlers. Focusing leftArea1 takes focus out of both text boxes, so
        /// their Leave handlers fire. The designer wires clicks on the form and on panel1 to this
        /// method.
        /// </summary>
        public void inputText_loseFoucused()
        {
            leftArea1.Visible = true;
            softKeyBoard1.Visible = false;
            panel2.Location = new Point(283, 12);

            leftArea1.Focus();
            tbPassWord.BackColor = Color.FromArgb(209, 209, 209);
            tbUserName.BackColor = Color.FromArgb(209, 209, 209);
        }

        private void SaveLog(string text)
        {
            // Appends a blank line, a timestamp and the text to test.log, resolved against the
            // process's current directory.
            var fileStream = new StreamWriter("test.log", true);
            fileStream.WriteLine("");
            fileStream.WriteLine(DateTime.Now.ToString());
            fileStream.WriteLine(text);
            fileStream.Close();
        }

        private delegate void DlShowLoading();

        /// <summary>
        /// 加载等待
        /// </summary>
        private void ShowLoading()
        {
            // The Shown handler signals _loadingShown. A Cancel result exits the whole
            // application, and the dialog is disposed under the same lock that BtnLoginClick
            // takes.
            _loadingForm = new Epos_old.Forms.LoadingForm(@"Load SystemForm", null);
            _loadingForm.Shown += (s, a) => _loadingShown.Set();
            if (_loadingForm.ShowDialog() == DialogResult.Cancel)
            {
                Environment.Exit(0);
            }
            lock (_loadingForm)
                _loadingForm.Dispose();
            //对话框在线程池线程上运行：线程回到线程池前撤下它的同步上下文（Mono 下会留在线程上）
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
        }

        private void OpenPosLockMethod()
        {
            // Shows the shared lock form only if it is not already visible, so repeated events do
            // not reopen it.
            if (_plf != null && !_plf.Visible)
            {
                _plf.Show();
            }
        }

        /// <summary>
        /// KO退出
        /// </summary>
        private void buttonFork1_Click(object sender, EventArgs e)
        {
            //杀java的打印服务进程
            JavaPrintServiceDownload.StopJavaPrintService();
            //关闭主程序
            Environment.Exit(0);
        }

        private void PrinterServiceWatch(object sender, FileSystemEventArgs e)
        {
            // Each change to the status file is logged and restarts the Java print service; other
            // change types are ignored.
            if (e.ChangeType == WatcherChangeTypes.Changed)
            {
                Common.SaveRestartPrinterLog("Java prtiner service restart");
                JavaPrintServiceDownload.RestartJavaPrintService();
            }
        }
    }
}
