/*
 * xUnit tests that drive Form1 through its controls against an in-process QueueServer. The
 * constructor gives each test a fresh temporary working folder holding copies of img and size.txt,
 * starts the server on a free loopback port and writes its address to server.txt, where Form1
 * reads it. Tests run on the thread that owns the form, so the helpers keep its message loop going
 * with Application.DoEvents while they wait. They change server state by calling Answer directly
 * and read it under the lock on server.Tickets, the same lock Answer takes for requests from its
 * listener thread. Parallel runs are turned off for the assembly, as each test sets the
 * process-wide current directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using XepHang2.Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XepHang2.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so the constructor and Dispose frame every test
    /// and each gets its own server, port and folder.
    /// </summary>
    public class JobTests : IDisposable
    {
        /// <summary>
        /// Folder of the test assembly, where seed.txt, img and size.txt are read from and to which
        /// Dispose returns the current directory.
        /// </summary>
        static readonly string output = Path.GetDirectoryName(typeof(JobTests).Assembly.Location);
        /// <summary>
        /// Built fresh for each test from seed.txt, so a test starts with the seeded counters and
        /// clerks and no tickets or recorded requests.
        /// </summary>
        readonly QueueServer server = new QueueServer(File.ReadAllLines(Path.Combine(output, "seed.txt")));
        /// <summary>
        /// Set by Open; Dispose closes only the last form opened, so tests close earlier ones
        /// themselves.
        /// </summary>
        Form1 form;
        /// <summary>
        /// Form size right after Open, while the login panel shows; Job13 expects logout to return
        /// to it.
        /// </summary>
        System.Drawing.Size loginSize;

        public JobTests()
        {
            // A new folder per test keeps files that Form1 writes, such as user.txt, location.txt,
            // saveLog.txt and log0.txt, from carrying over into the next test.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(dir, "img"));
            foreach (string file in Directory.GetFiles(Path.Combine(output, "img")))
                File.Copy(file, Path.Combine(dir, "img", Path.GetFileName(file)));
            File.Copy(Path.Combine(output, "size.txt"), Path.Combine(dir, "size.txt"));
            // Relative names used by the tests and by Form1 resolve here from now on; Job01 shows
            // Form1 reading server.txt from this folder.
            Directory.SetCurrentDirectory(dir);
            // Binding port 0 makes the OS pick an unused loopback port; it is read and released at
            // once so the server's HttpListener can take it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server.Start(port);
            // Form1 takes the server address from this file; Job15 overwrites it with port 1,
            // where login fails and the failure gets logged.
            File.WriteAllText("server.txt", "http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            // Closes the last form if the test has not; IsDisposed skips a form already closed,
            // since closing a modeless form disposes it.
            if (form != null && !form.IsDisposed) form.Close();
            // Lets the close and any queued messages run on this thread before the server stops
            // listening.
            Pump(1500);
            server.Stop();
            // Leaves the temporary folder so it is no longer the process's current directory.
            Directory.SetCurrentDirectory(output);
        }

        void Open()
        {
            form = new Form1();
            form.Show();
            // Pumps 300 ms after Show so messages queued by showing the form are handled before
            // the test reads controls.
            Pump(300);
            loginSize = form.Size;
        }

        T Get<T>(string name) where T : Control
        {
            // Searching all children finds controls nested in panels; if no control has the name,
            // indexing the empty array throws and the test fails.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Keeps this thread's message loop turning for a fixed time, since no Application.Run is
        /// active here; WinForms timer ticks and posted invokes are handled only inside DoEvents.
        /// </summary>
        static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Pumps messages until the condition holds or 10 s pass; the last assert checks it once
        /// more, so a timeout fails the test rather than returning quietly.
        /// </summary>
        static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        void Type(string account, string password)
        {
            // Setting Text directly raises TextChanged but no key events.
            Get<TextBox>("txtUsername").Text = account;
            Get<TextBox>("txtPass").Text = password;
        }

        void Login()
        {
            // Account an with password 123 is seeded as clerk 1, as Job02's user.txt check shows;
            // the click is not waited on.
            Open();
            Type("an", "123");
            Get<Button>("btnLogin").PerformClick();
        }

        /// <summary>Clicks a toggle, then checks the counter's flag on the server and the button's label.</summary>
        void Toggle(string button, int field, string flag, string label)
        {
            // The flag is read straight after the click, so the request must reach the server
            // before PerformClick returns.
            Get<Button>(button).PerformClick();
            Assert.Equal(flag, CounterInfo(field));
            Assert.Equal(label, Get<Button>(button).Text);
        }

        void LoggedInWithTickets(int count)
        {
            // Each call adds a waiting ticket to counter 1; the final 0 means no current ticket is
            // closed first. Ticket ids run 1, 2 and so on, and counter 1 numbers from 1001, so two
            // calls give tickets 1 and 2 numbered 1001 and 1002.
            for (int i = 0; i < count; i++) server.Answer("/counterNum/autoAdd/1/3/0/0");
            Login();
            // The waiting count on the form proves a poll answered after the tickets were added
            // has reached the board.
            WaitFor(() => Get<Label>("lblWaiting").Text == count.ToString());
        }

        /// <summary>Turns saveLog.txt on; at minute 0 the log waits for the next minute, so the test does too.</summary>
        static void SaveLog()
        {
            // Job01 shows Form1 writes 0 here in a fresh folder; Job15 shows that with 1 errors go
            // to log0.txt.
            File.WriteAllText("saveLog.txt", "1");
            while (DateTime.Now.Minute == 0) Thread.Sleep(1000);
        }

        static void Key(Control control, Keys key)
        {
            control.Focus();
            // 0x101 is the Win32 WM_KEYUP message with the key as wParam; passing it to Control's
            // non-public ProcessKeyMessage lets key-up handlers see a released key without real
            // keyboard input. No key-down is sent.
            System.Windows.Forms.Message up = System.Windows.Forms.Message.Create(control.Handle, 0x101, (IntPtr)key, IntPtr.Zero);
            typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { up });
        }

        /// <summary>Runs the action and closes the message box it raises; returns that box's text.</summary>
        string Message(Action action)
        {
            // A WinForms timer on this thread ticks inside the message box's own modal loop, which
            // runs while action blocks; each tick reads the non-public msgbox_text field of any
            // open form whose type is named MessageBoxForm and closes it. text stays null when no
            // box appears, and with several boxes the last one read wins.
            string text = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    text = (string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open);
                    open.Close();
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return text;
        }

        string State(int ticketId)
        {
            // Locks as Answer does, because the server's listener thread changes tickets; Single
            // throws if no ticket has that id.
            lock (server.Tickets) return server.Tickets.Single(t => t.Id == ticketId).State;
        }

        int Sent(string route)
        {
            // Counts every URL Answer recorded with this prefix, including calls the test made
            // itself through Answer.
            lock (server.Tickets) return server.Requests.Count(r => r.StartsWith(route));
        }

        string CounterInfo(int field)
        {
            // Asks as clerk 1 directly; the fields split on _?_ are counter name, clerk name,
            // counter id, room, forward room, auto-call flag, stopped flag and two counter lists,
            // so 5 and 6 are the flags.
            return server.Answer("/staff/loadCounterInfor?empId=1").Split(new[] { "_?_" }, StringSplitOptions.None)[field];
        }

        /// <summary>
        /// No saveLog.txt is copied into the folder, so the 0 found there comes from Form1 starting
        /// up.
        /// </summary>
        [Fact]
        public void Job01_StartOpensTheLoginPanel()
        {
            Open();
            Assert.True(Get<Panel>("pLogin").Visible);
            Assert.False(Get<Panel>("pMin").Visible);
            Assert.Equal(File.ReadAllText("server.txt"), Get<TextBox>("txtServer").Text);
            Assert.Equal("0", File.ReadAllText("saveLog.txt"));
            Assert.NotNull(form.Icon);
            Assert.NotNull(Get<Button>("btnNext").BackgroundImage);
        }

        /// <summary>
        /// Enter in the password box logs in, and the panels are checked straight after Key, so
        /// login finishes inside the key handling. user.txt keeps the id checkLogin answered.
        /// </summary>
        [Fact]
        public void Job02_LoginShowsTheCounterAndTheClerk()
        {
            Open();
            Type("an", "123");
            Key(Get<TextBox>("txtPass"), Keys.Enter);
            Assert.True(Get<Panel>("pMin").Visible);
            Assert.False(Get<Panel>("pLogin").Visible);
            Assert.Equal("Quầy Tiếp Nhận Hồ Sơ", Get<Label>("lblCounter").Text);
            Assert.Equal("Nguyễn Văn An", Get<Label>("lblEmpName").Text);
            Assert.Equal("1", File.ReadAllText("user.txt"));
        }

        /// <summary>
        /// Empty fields, a wrong password (checkLogin answers an empty id) and the account cuong
        /// each give their own message, and Enter in the username and server boxes starts login
        /// too; the login panel stays up throughout.
        /// </summary>
        [Fact]
        public void LoginRefusals()
        {
            Open();
            Assert.Equal("XIN ĐIỀN THÔNG TIN", Message(() => Get<Button>("btnLogin").PerformClick()));
            Type("an", "wrong");
            Assert.Equal("Sai thông tin đăng nhập", Message(() => Key(Get<TextBox>("txtUsername"), Keys.Enter)));
            Type("cuong", "123");
            Assert.Equal("Cannot login !", Message(() => Key(Get<TextBox>("txtServer"), Keys.Enter)));
            Assert.True(Get<Panel>("pLogin").Visible);
        }

        /// <summary>
        /// The server's state is changed directly here, so only Form1's polling can bring it to the
        /// board: starting the queue makes 1001 current with one waiting, and skipping it moves
        /// 1001 into the skipped list while the current number shows 0, which is how the server
        /// reports no current ticket.
        /// </summary>
        [Fact]
        public void Job03_TheBoardRefreshesOnItsOwn()
        {
            LoggedInWithTickets(2);
            server.Answer("/counterNum/startQuick/1/1");
            WaitFor(() => Get<Label>("lblCurrentNum").Text == "1001" && Get<Label>("lblWaiting").Text == "1");
            server.Answer("/counterNum/ignoreQuick/1/1");
            WaitFor(() => Get<ComboBox>("cbbIgnore").Items.Cast<string>().SequenceEqual(new[] { "1001" }));
            Assert.Equal("0", Get<Label>("lblCurrentNum").Text);
        }

        /// <summary>
        /// F1 on the Next button acts as a click: it closes ticket 1 and makes ticket 2 current.
        /// Server states are asserted right after each action, so the requests go out
        /// synchronously.
        /// </summary>
        [Fact]
        public void Job04_NextCallsTheOldestWaitingNumber()
        {
            LoggedInWithTickets(2);
            Get<Button>("btnNext").PerformClick();
            Assert.Equal("current", State(1));
            Key(Get<Button>("btnNext"), Keys.F1);
            Assert.Equal("done", State(1));
            Assert.Equal("current", State(2));
            WaitFor(() => Get<Label>("lblCurrentNum").Text == "1002");
        }

        /// <summary>
        /// Without a current number F2 sends no recall. After Next the ticket's Calls is 1, and
        /// each recall of the current ticket adds one, so a click and F2 give 3.
        /// </summary>
        [Fact]
        public void Job05_RecallCallsTheCurrentNumberAgain()
        {
            LoggedInWithTickets(1);
            Key(Get<Button>("btnReCall"), Keys.F2);
            Assert.Equal(0, Sent("/staff/reCallCounterNum"));
            Get<Button>("btnNext").PerformClick();
            WaitFor(() => Get<Label>("lblCurrentNum").Text == "1001");
            Get<Button>("btnReCall").PerformClick();
            Key(Get<Button>("btnReCall"), Keys.F2);
            lock (server.Tickets) Assert.Equal(3, server.Tickets[0].Calls);
        }

        /// <summary>
        /// F3 before any number is current sends nothing; skips keep their order, so the list reads
        /// 1001 then 1002.
        /// </summary>
        [Fact]
        public void Job06_SkipMovesTheCurrentNumberToTheSkippedList()
        {
            LoggedInWithTickets(2);
            Key(Get<Button>("btnIgnore"), Keys.F3);
            Assert.Equal(0, Sent("/counterNum/ignoreQuick"));
            Get<Button>("btnNext").PerformClick();
            WaitFor(() => Get<Label>("lblCurrentNum").Text == "1001");
            Get<Button>("btnIgnore").PerformClick();
            Assert.Equal("skipped", State(1));
            Get<Button>("btnNext").PerformClick();
            WaitFor(() => Get<Label>("lblCurrentNum").Text == "1002");
            Key(Get<Button>("btnIgnore"), Keys.F3);
            WaitFor(() => Get<ComboBox>("cbbIgnore").Items.Cast<string>().SequenceEqual(new[] { "1001", "1002" }));
        }

        /// <summary>
        /// Both tickets are skipped on the server directly. Recall with nothing selected only shows
        /// a message; choosing index 1 recalls 1002, which becomes current while 1001 stays skipped
        /// and the list shrinks to one.
        /// </summary>
        [Fact]
        public void Job07_ASkippedNumberIsCalledBack()
        {
            LoggedInWithTickets(2);
            server.Answer("/counterNum/startQuick/1/1");
            server.Answer("/counterNum/ignoreQuick/1/1");
            server.Answer("/counterNum/startQuick/1/1");
            server.Answer("/counterNum/ignoreQuick/1/1");
            Get<Button>("btnOpen").PerformClick();
            WaitFor(() => Get<ComboBox>("cbbIgnore").Items.Count == 2);
            Assert.Equal("Xin Chọn Số Bỏ Qua !", Message(() => Get<Button>("btnReCallNum").PerformClick()));
            Get<ComboBox>("cbbIgnore").SelectedIndex = 1;
            Get<Button>("btnReCallNum").PerformClick();
            Assert.Equal("skipped", State(1));
            Assert.Equal("current", State(2));
            WaitFor(() => Get<Label>("lblCurrentNum").Text == "1002" && Get<ComboBox>("cbbIgnore").Items.Count == 1);
        }

        /// <summary>
        /// SaveLog comes first so printing is logged to log0.txt. The choice list holds the
        /// counters in the clerk's own room; choosing index 1 hands out 2001 at counter 2 and
        /// closes the panel. Choosing 0 adds 1001 at counter 1 and the following -1 adds nothing,
        /// which the final list of exactly two tickets in add order checks.
        /// </summary>
        [Fact]
        public void Job08_ANewNumberIsHandedOutAndItsTicketPrints()
        {
            SaveLog();
            Login();
            Get<Button>("btnOpen").PerformClick();
            Get<Button>("btnGetNew").PerformClick();
            Assert.True(Get<Panel>("pCounter").Visible);
            Assert.Equal(new[] { "Quầy Tiếp Nhận Hồ Sơ", "Quầy Trả Kết Quả" }, Get<ComboBox>("cbbCounter").Items.Cast<string>());
            Get<Button>("btnCloseCounterSelect").PerformClick();
            Assert.False(Get<Panel>("pCounter").Visible);
            Get<Button>("btnGetNew").PerformClick();
            Get<ComboBox>("cbbCounter").SelectedIndex = 1;
            Assert.False(Get<Panel>("pCounter").Visible);
            Assert.Contains("print is ok", File.ReadAllText("log0.txt"));
            Get<Button>("btnGetNew").PerformClick();
            Get<ComboBox>("cbbCounter").SelectedIndex = 0;
            Get<ComboBox>("cbbCounter").SelectedIndex = -1;
            lock (server.Tickets) Assert.Equal("2 2001 waiting;1 1001 waiting", string.Join(";", server.Tickets.Select(t => t.CounterId + " " + t.Number + " " + t.State)));
        }

        /// <summary>
        /// Convert does nothing while no number is current. With 1001 current it lists the forward
        /// room's counters, and choosing one closes ticket 1 and adds 3001 at counter 3 as the
        /// second ticket.
        /// </summary>
        [Fact]
        public void Job09_TheCurrentNumberIsForwardedAndItsTicketPrints()
        {
            SaveLog();
            LoggedInWithTickets(1);
            Get<Button>("btnOpen").PerformClick();
            Get<Button>("btnConvert").PerformClick();
            Assert.False(Get<Panel>("pCounter").Visible);
            Get<Button>("btnNext").PerformClick();
            WaitFor(() => Get<Label>("lblCurrentNum").Text == "1001");
            Get<Button>("btnConvert").PerformClick();
            Assert.Equal(new[] { "Quầy Thu Phí" }, Get<ComboBox>("cbbCounter").Items.Cast<string>());
            Get<ComboBox>("cbbCounter").SelectedIndex = 0;
            Assert.Equal("done", State(1));
            lock (server.Tickets) Assert.Equal("3 3001 waiting", server.Tickets[1].CounterId + " " + server.Tickets[1].Number + " " + server.Tickets[1].State);
            Assert.Contains("print is ok", File.ReadAllText("log0.txt"));
        }

        /// <summary>
        /// Turning auto-call on at the server before login shows that the button's label follows
        /// the server's flag; each click then flips field 5 and the label.
        /// </summary>
        [Fact]
        public void Job10_TheCounterOpensAndClosesForAutomaticCalls()
        {
            server.Answer("/staff/changeAcceptCall/1/1");
            Login();
            Assert.Equal("ĐÓNG QUẦY", Get<Button>("btnAutoCall").Text);
            Get<Button>("btnOpen").PerformClick();
            Toggle("btnAutoCall", 5, "0", "MỞ QUẦY");
            Toggle("btnAutoCall", 5, "1", "ĐÓNG QUẦY");
        }

        /// <summary>
        /// The stopped flag starts at 0; each click flips field 6 and the button's label.
        /// </summary>
        [Fact]
        public void Job11_TakingNumbersStopsAndResumes()
        {
            Login();
            Assert.Equal("NGƯNG TIẾP NHẬN", Get<Button>("btnActive").Text);
            Get<Button>("btnOpen").PerformClick();
            Toggle("btnActive", 6, "1", "TIẾP NHẬN");
            Toggle("btnActive", 6, "0", "NGƯNG TIẾP NHẬN");
        }

        /// <summary>
        /// Expanding widens the form to 620/350 of its small width within a pixel, and collapsing
        /// gives back the exact size. A second run with size.txt deleted still expands and
        /// collapses to the small panel.
        /// </summary>
        [Fact]
        public void Job12_TheWindowExpandsAndCollapses()
        {
            Login();
            System.Drawing.Size small = form.Size;
            Get<Button>("btnOpen").PerformClick();
            Assert.True(Get<Panel>("pMore").Visible && Get<Button>("btnConvert").Visible && Get<Button>("btnGetNew").Visible && Get<Button>("btnReCallNum").Visible);
            Assert.Equal(small.Width * 620 / 350.0, form.Width, 1.0);
            Get<Button>("btnSmall").PerformClick();
            Assert.False(Get<Panel>("pMore").Visible || Get<Button>("btnConvert").Visible || Get<Button>("btnGetNew").Visible || Get<Button>("btnReCallNum").Visible);
            Assert.Equal(small, form.Size);
            form.Close();
            File.Delete("size.txt");
            Login();
            Get<Button>("btnOpen").PerformClick();
            Get<Button>("btnSmall").PerformClick();
            Assert.True(Get<Panel>("pMin").Visible && !Get<Panel>("pMore").Visible);
        }

        /// <summary>
        /// After logout the poll count must stay the same over 1.5 s, once a first 1.5 s has let
        /// any request already under way finish. Moving the non-public loginDay back a day makes
        /// Form1 log out by itself; the handler records whether the login panel's visibility
        /// changed from a thread other than the form's, which must not happen.
        /// </summary>
        [Fact]
        public void Job13_LogoutStopsPollingAndShowsTheLoginPanel()
        {
            Login();
            Get<Button>("btnOpen").PerformClick();
            Get<Button>("btnLogout").PerformClick();
            Assert.True(Get<Panel>("pLogin").Visible);
            Assert.False(Get<Panel>("pMin").Visible);
            Assert.Equal(loginSize, form.Size);
            Pump(1500);
            int polls = Sent("/staff/loadDynamicDataByEmp");
            Pump(1500);
            Assert.Equal(polls, Sent("/staff/loadDynamicDataByEmp"));
            Get<Button>("btnLogin").PerformClick();
            Assert.True(Get<Panel>("pMin").Visible);
            bool otherThread = false;
            Get<Panel>("pLogin").VisibleChanged += (sender, e) => otherThread |= form.InvokeRequired;
            typeof(Form1).GetField("loginDay", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, DateTime.Now.AddDays(-1));
            WaitFor(() => Get<Panel>("pLogin").Visible && !Get<Panel>("pMin").Visible);
            Assert.False(otherThread);
        }

        /// <summary>
        /// Moving the form writes location.txt as x,y, and a new form opens at the saved point.
        /// </summary>
        [Fact]
        public void Job14_TheWindowPositionIsSavedAndRestored()
        {
            Open();
            form.Location = new System.Drawing.Point(37, 41);
            WaitFor(() => File.Exists("location.txt"));
            Assert.Equal("37,41", File.ReadAllText("location.txt"));
            form.Close();
            Open();
            Assert.Equal(new System.Drawing.Point(37, 41), form.Location);
        }

        /// <summary>
        /// Port 1 on loopback gives a failed login. With saveLog.txt at 0 from the first start
        /// nothing is logged; after SaveLog the same failure shows the wrong-login message and
        /// writes the error to log0.txt.
        /// </summary>
        [Fact]
        public void Job15_ErrorsAreLoggedWhenSaveLogHoldsOne()
        {
            File.WriteAllText("server.txt", "http://127.0.0.1:1");
            Open();
            Type("an", "123");
            Message(() => Get<Button>("btnLogin").PerformClick());
            Assert.False(File.Exists("log0.txt"));
            form.Close();
            SaveLog();
            Open();
            Type("an", "123");
            Assert.Equal("Sai thông tin đăng nhập", Message(() => Get<Button>("btnLogin").PerformClick()));
            Assert.Contains("error runStringWebClientLogin(url)", File.ReadAllText("log0.txt"));
        }

        /// <summary>
        /// The form is activated and focused before it closes; after the close user.txt is gone and
        /// polling stops. The second half stops the server while logged in, closes the form, then
        /// restarts the server on the same port: requests made while it was down are never
        /// recorded, so an unchanged count shows the closed form did not poll again.
        /// </summary>
        [Fact]
        public void Job16_CloseStopsPollingAndRemovesTheUserFile()
        {
            Login();
            form.Activate();
            WaitFor(() => form.ContainsFocus);
            form.Close();
            Assert.False(File.Exists("user.txt"));
            Pump(1500);
            int polls = Sent("/staff/loadDynamicDataByEmp");
            Pump(1500);
            Assert.Equal(polls, Sent("/staff/loadDynamicDataByEmp"));
            Login();
            server.Stop();
            Pump(1500);
            polls = Sent("/staff/loadDynamicDataByEmp");
            form.Close();
            Pump(1500);
            server.Start(new Uri(File.ReadAllText("server.txt")).Port);
            Pump(1500);
            Assert.Equal(polls, Sent("/staff/loadDynamicDataByEmp"));
        }
    }
}
