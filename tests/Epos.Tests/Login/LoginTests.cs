using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.Forms;
using Epos.Tests.Support;
using Xunit;

namespace Epos.Tests.Login
{
    // Epos.exe's own start path on the stand-ins: LoginForm as Program.Main starts it, on one STA thread with its message
    // loop (Xvfb). The staff login is typed into its boxes and its login handler run; after a login the handler stays in
    // the main menu's modal loop (leaving it ends the process), so the checks run on that loop and the class fixture
    // unwinds the thread at the end.
    [Collection(EposDb.Name)]
    public class LoginTests : IClassFixture<LoginTests.Ui>
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly EposDb _db;
        private readonly LoginForm _login;

        public LoginTests(EposDb db, Ui ui)
        {
            _db = db;
            _login = ui.Start(db);
        }

        // Log in / start POS and open the shift: admin/1234 opens the main menu, whose load takes up the POS's shift. Once a
        // business day exists, the load first checks the shop's registration (SystemForm.CheckShopRegisterStatus); the
        // back-office stand-in refuses it with today's date, so the registration lock shows instead and nothing lets it by.
        [Fact]
        public void StaffLoginOpensMainMenuAndShift()
        {
            var form = UiCall(() => NewLogin("admin", "1234"));
            var businessBefore = ShiftBiz.CheckExistBusiness();
            WaitFor(() => LoginBiz.GetShopRegister().Rows[0]["TextFlag"].ToString() == "" ? null : "stored", () => false);
            Exception error = null;
            _login.BeginInvoke(new Action(() =>
            {
                try { Click(form); }
                catch (TargetInvocationException ex)
                {
                    // the fixture's end unwinds the main menu's loop up to here: the program's thread ends
                    if (ex.InnerException is Ui.Done)
                        Application.ExitThread();
                    else
                        error = ex.InnerException;
                }
            }));

            if (businessBefore)
            {
                var registerLock = WaitFor(() => Application.OpenForms.OfType<RegisterLockForm>().FirstOrDefault(f => f.Visible), () => error != null);
                Assert.Null(error);
                Assert.NotNull(registerLock);
                Assert.Equal(0, registerLock.Statu);
                Assert.True(registerLock.RemainTime <= 0);
                return;
            }
            var menu = WaitFor(() => Application.OpenForms.OfType<SystemForm>().FirstOrDefault(f => f.Visible && Field<Label>(f, "labBusId").Text != "labBusId"),
                () => error != null);
            Assert.Null(error);
            Assert.NotNull(menu);
            Assert.False(form.Visible);
            Assert.Equal(1, Convert.ToInt32(_db.Sql("SELECT COUNT(*) FROM Shift WHERE EndTime IS NULL AND ID = " + LocalBean.ShiftId)));
            Assert.Equal(_db.Sql("SELECT BusinessID FROM Shift WHERE ID = " + LocalBean.ShiftId), LocalBean.BusinessId);
            Assert.Equal(LocalBean.BusinessId.ToString(), UiCall(() => Field<Label>(menu, "labBusId").Text));
        }

        // A wrong password is refused: no main menu, the message names the user and both boxes are cleared.
        [Fact]
        public void WrongPasswordIsRefused()
        {
            var form = UiCall(() => NewLogin("admin", "4321"));
            UiCall(() => { Click(form); return 0; });

            Assert.Equal("User admin login failure!", UiCall(() => Field<Label>(form, "lbmessage").Text));
            Assert.Equal("", UiCall(() => Field<TextBox>(form, "tbUserName").Text + Field<TextBox>(form, "tbPassWord").Text));
            UiCall(() => { form.Dispose(); return 0; });
        }

        // Kitchen order from another POS: what SendMessageBiz.SendOrder sends to port 6050 reaches the kitchen screen's
        // event on the UI thread.
        [Fact]
        public void KitchenOrderFromAnotherPosReachesKitchenEvent()
        {
            UiCall(() => { if (!ListenSocket.ListenerRun) ListenSocket.Start(); return 0; });
            var received = new ManualResetEventSlim();
            string orderId = null;
            var onUiThread = false;
            DelegateBiz.GetKitchenOrder handler = id => { orderId = id; onUiThread = !_login.InvokeRequired; received.Set(); };
            DelegateBiz.GetKitchenOrderEvent += handler;
            try
            {
                SendMessageBiz.SendOrder("127.0.0.1", "42|");
                Assert.True(received.Wait(10000));
                Assert.Equal("42|", orderId);
                Assert.True(onUiThread);
            }
            finally
            {
                DelegateBiz.GetKitchenOrderEvent -= handler;
            }
        }

        // Remote POS lock (GlobalConfig 118, the back office answers locked): the lock that LoginForm's start shows keeps the
        // program behind it, so no login form takes admin/1234, and it cannot be closed; unlocked, its check hides it and the
        // login form comes.
        [Fact]
        public void PosLockKeepsTheLoginAwayUntilUnlocked()
        {
            LoginForm form = null;
            PosLockForm posLock;
            try
            {
                _login.BeginInvoke(new Action(() =>
                {
                    _db.Sql("UPDATE GlobalConfig SET IntFlag = 1 WHERE ID = 118");
                    form = NewLogin("admin", "1234");
                }));
                posLock = WaitFor(() => Application.OpenForms.OfType<PosLockForm>().FirstOrDefault(f => f.Visible), () => false);
                Assert.NotNull(posLock);
                Assert.Null(form);
                // a window manager's close (WM_DELETE_WINDOW reaches the form as WM_CLOSE)
                UiCall(() => typeof(Form).GetMethod("WndProc", Private).Invoke(posLock, new object[] { Message.Create(posLock.Handle, 0x10, IntPtr.Zero, IntPtr.Zero) }));
                Assert.Equal(DialogResult.None, UiCall(() => posLock.DialogResult)); // a result would end its modal loop
            }
            finally
            {
                _db.Sql("UPDATE GlobalConfig SET IntFlag = 0 WHERE ID = 118");
            }
            UiCall(() => Field<System.Windows.Forms.Timer>(posLock, "timer1").Interval = 100); // its check, due every minute, now
            Assert.NotNull(WaitFor(() => form, () => false));
            Assert.False(UiCall(() => posLock.Visible));
            UiCall(() => { Field<System.Windows.Forms.Timer>(posLock, "timer1").Interval = 60000; form.Dispose(); return 0; });
        }

        // BtnLoginClick shows the loading form through a delegate's BeginInvoke (a thread-pool thread) while the main menu
        // loads, and closes it from the UI thread. The pool thread goes back without the dialog's synchronization context:
        // under Mono it kept it, HttpWebRequest read a back-office answer on that thread and posted the rest there, and the
        // request failed after 10 s ("Use Recharge Card Failed: Query Web Api Failed").
        [Fact]
        public void LoadingFormLeavesNoSynchronizationContextOnItsPoolThread()
        {
            var show = (Action)Delegate.CreateDelegate(typeof(Action), _login, typeof(LoginForm).GetMethod("ShowLoading", Private));
            var before = UiCall(() => Field<Form>(_login, "_loadingForm"));
            var done = new ManualResetEventSlim();
            SynchronizationContext left = null;
            show.BeginInvoke(ar => { left = SynchronizationContext.Current; done.Set(); }, null);

            var loading = WaitFor(() => Field<Form>(_login, "_loadingForm") is Form f && f != before && f.Visible ? f : null, () => done.IsSet);
            Assert.NotNull(loading);
            UiCall(() => loading.DialogResult = DialogResult.OK);
            Assert.True(done.Wait(30000));
            Assert.Null(left);
        }

        private LoginForm NewLogin(string user, string password)
        {
            var form = new LoginForm();
            Field<TextBox>(form, "tbUserName").Text = user;
            Field<TextBox>(form, "tbPassWord").Text = password;
            return form;
        }

        private static void Click(LoginForm form)
        {
            typeof(LoginForm).GetMethod("BtnLoginClick", Private).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        private T UiCall<T>(Func<T> func)
        {
            return (T)_login.Invoke(func);
        }

        private T WaitFor<T>(Func<T> probe, Func<bool> failed) where T : class
        {
            for (var i = 0; i < 120 && !failed(); i++)
            {
                var value = UiCall(probe);
                if (value != null)
                    return value;
                Thread.Sleep(500);
            }
            return null;
        }

        // The program's UI thread: working folder as Program.Main sets it, the first LoginForm run as the main form.
        public sealed class Ui : IDisposable
        {
            private LoginForm _login;
            private Thread _thread;
            private string _folder;

            public LoginForm Start(EposDb db)
            {
                if (_login != null)
                    return _login;
                _folder = Environment.CurrentDirectory;
                db.Sql("UPDATE GlobalConfig SET IntFlag = 0 WHERE ID = 118"); // the login begins behind the remote POS lock
                var app = System.IO.Path.Combine(db.Folder, "app");
                System.IO.Directory.CreateDirectory(app);
                var ready = new ManualResetEventSlim();
                _thread = new Thread(() =>
                {
                    try
                    {
                        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                        Environment.CurrentDirectory = app;
                        _login = new LoginForm();
                        _login.Shown += (s, e) => ready.Set();
                        Application.Run(_login);
                    }
                    catch (Exception ex) when (ex is Done || ex.InnerException is Done)
                    {
                    }
                    // the loops are unwound: this thread's forms leave DelegateBiz's events and go, without the login
                    // handler ending the process
                    foreach (var field in typeof(DelegateBiz).GetFields(BindingFlags.Static | BindingFlags.NonPublic)
                                 .Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                    {
                        var handlers = (Delegate)field.GetValue(null);
                        foreach (var h in handlers?.GetInvocationList() ?? new Delegate[0])
                            if (h.Target is Control c && !c.InvokeRequired)
                                handlers = Delegate.Remove(handlers, h);
                        field.SetValue(null, handlers);
                    }
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                        form.Dispose();
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.Automatic);
                }) { IsBackground = true };
                _thread.SetApartmentState(ApartmentState.STA);
                _thread.Start();
                Assert.True(ready.Wait(60000));
                return _login;
            }

            // Ends the message loops (main menu and login) before the program's own timers act on other tests' data.
            public void Dispose()
            {
                if (_thread == null)
                    return;
                // a timer's tick (not the invoked call, whose exception Mono keeps for EndInvoke) throws out of the loops
                _login.BeginInvoke(new Action(() =>
                {
                    var timer = new System.Windows.Forms.Timer { Interval = 1 };
                    timer.Tick += (s, e) => { timer.Stop(); throw new Done(); };
                    timer.Start();
                }));
                _thread.Join(30000);
                Environment.CurrentDirectory = _folder;
            }

            public class Done : Exception
            {
            }
        }
    }
}
