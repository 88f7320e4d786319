/*
 * Runs a counter-staff client for a queue server over plain HTTP GET requests, switching one
 * window between a login panel, a compact panel and an expanded panel. A successful login stores
 * the numeric user id, loads counter details and starts a background thread that polls the server
 * every second for the waiting count, the displayed number and the ignored list, pushing changes
 * to the controls through Invoke. Buttons and the F1 to F3 keys send call-next, recall and ignore
 * requests, and choosing a counter in the picker panel asks the server for a ticket and prints it
 * through printDocument1. Most state lives in string fields parsed from server replies, shared
 * between the UI thread and the polling thread. Small text files in the working directory keep
 * window sizes, position, server address, the logging switch and the user id between runs.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace XepHang2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Placeholder values compared with the text boxes in btnLoginClick; text equal to one of
        /// them counts as not filled in.
        /// </summary>
        string strUsernameMau = "TÀI KHOẢN";
        string strPassMau = "MẬT KHẨU";
        string strServerMau = "SERVER";
        /// <summary>
        /// Relative file names, so they resolve against the process working directory: the log
        /// switch, the server base address, comma-separated window sizes and the last "x,y" window
        /// position.
        /// </summary>
        String fileNameSaveLog = "saveLog.txt";
        String fileNameServer = "server.txt";
        String fileSize = "size.txt";
        String fileLocation = "location.txt";

        /// <summary>
        /// Trimmed contents of the size file, kept so loadMoreWindow and loadMinWindow can split it
        /// again for the fields beyond the first six.
        /// </summary>
        string strSize = "";

        /// <summary>
        /// Semicolon-separated "id-name" list that addCounter shows in cbbCounter; it is set from
        /// strRoomCounters or strForwardRoomCounters before the picker opens.
        /// </summary>
        string strWorkCounters = "";

        string strUsername = "";
        string strPass = "";
        /// <summary>
        /// Text buffered by writeLog between flushes to disk.
        /// </summary>
        string log = "";

        /// <summary>
        /// Only the value "1" makes writeLog buffer and write anything; the "0" written on first
        /// run keeps logging off.
        /// </summary>
        string permissionSaveLog = "";
        string fileNameLog = "log";
        /// <summary>
        /// Base address read from the server text box or file; every request is built as this
        /// prefix followed by a path that starts with "/".
        /// </summary>
        string server = "";
        string url = "";
        /// <summary>
        /// response carries login, counter-info and ticket replies; response2 carries polling
        /// replies and the replies of the action buttons, so both the UI thread and the polling
        /// thread write to it.
        /// </summary>
        string response = "";
        string response2 = "";

        /// <summary>
        /// Filled by loadCounterInfor from the "_?_"-separated reply, in this field order.
        /// acceptAutoCall and tmpStop are "1" or another value, which picks the button captions and
        /// the value the toggle handlers send.
        /// </summary>
        string counterName = "";
        string emplName = "";
        string acceptAutoCall = "";
        string tmpStop = "";
        string counterId = "";
        string roomId = "";
        string forwardRoom = "";
        string strRoomCounters = "";
        string strForwardRoomCounters = "";


        /// <summary>
        /// Latest values from each poll; the *Old copies hold what is already on screen so a
        /// control is only touched when its value changes.
        /// </summary>
        string strWaiting = "";
        string strWaitingOld = "";
        /// <summary>
        /// Kept as "shown-second" text. Starting at "0-0" makes the second part "0", so recall,
        /// ignore and forward do nothing before the first poll. For "12-345" the label shows 12 and
        /// recall sends 345.
        /// </summary>
        string strDisplayNum = "0-0";
        string strDisplayNumOld = "";
        /// <summary>
        /// Semicolon-separated "a-b" entries from the poll; cbbIgnore lists each entry's part after
        /// the first dash, and btnReCallNum_Click sends the whole entry.
        /// </summary>
        string strIgnoreNum = "";

        string strIgnoreNumOld = "";
        /// <summary>
        /// Written with the user id on each counter-info load and deleted on closing when the form
        /// holds focus.
        /// </summary>
        String fileUserId = "user.txt";

        string urlPrint = "";
        string urlLoadWaiting = "";

        /// <summary>
        /// saveLog is a one-shot flush flag and oldMinute the minute of the last flush, so with
        /// logging on the buffer reaches disk at most once per clock-minute change.
        /// </summary>
        int saveLog = 0;
        int oldMinute = 0;

        /// <summary>
        /// userID 0 means logged out, and key, resize and counter-info code branch on it. loading 1
        /// keeps the polling loop running; any other value ends it after the current pass. convert
        /// 1 marks the picker as opened for forwarding.
        /// </summary>
        int userID = 0;
        int loading = 0;
        int convert = 0;
        int activeFocus = 0;

        /// <summary>
        /// Window position recorded at load; timer1_Tick compares the current position with it to
        /// decide whether to save the position file.
        /// </summary>
        int formLocationX = 0;
        int formLocationY = 0;
        int currentX = 0;
        int currentY = 0;
        int currentXDisplay = 0;
        int currentYDisplay = 0;
        /// <summary>
        /// designW is the reference width for scale, the ratio applied to all sizes read from the
        /// size file.
        /// </summary>
        int designW = 903;
        int designH = 517;

        /// <summary>
        /// Two separate clients: the login client serves login, counter-info, next and ticket
        /// requests, and the other serves runStringWebClientLoading. Each helper disposes its
        /// client and builds a new one before every attempt.
        /// </summary>
        MyWebClient myWebClientLogin;
        MyWebClient myWebClientDisplayWaiting;
        /// <summary>
        /// Scratch width and height while converting size-file values.
        /// </summary>
        int wT = 0, hT = 0;
        DateTime now;
        string[] str3s;

        /// <summary>
        /// Default window sizes for the login, compact and expanded modes, replaced by scaled
        /// values when the size file has at least six fields.
        /// </summary>
        Size sizeLogin = new Size(335, 200);
        Size sizeMin = new Size(350, 300);
        Size sizeMore = new Size(620, 450);
        /// <summary>
        /// Bitmaps are loaded from the img folder under the working directory during construction,
        /// so a missing file makes creating Form1 throw.
        /// </summary>
        Image imgNext = new Bitmap("img/callNext.png");
        Image imgReCall = new Bitmap("img/callBack.png");
        Image imgIgnore = new Bitmap("img/jgnore.png");
        Image imgForward = new Bitmap("img/forward.png");
        Image imgGetNew = new Bitmap("img/getNew.png");
        Image imgCalNum = new Bitmap("img/calNum.png");
        /// <summary>
        /// Shared writer reused for the short one-shot writes of the log switch, user id and
        /// location files; each use opens, writes and closes it.
        /// </summary>
        System.IO.StreamWriter streamWriter = null;
        /// <summary>
        /// scale is the form width divided by designW, both floats, so the division keeps its
        /// fraction.
        /// </summary>
        float scale = 0, screenW = 0;

        /*********PRINT*********/
        string strCompany = "";
        /// <summary>
        /// Ticket fields filled from the autoAdd reply in cbbCounter_SelectedIndexChanged and read
        /// by printDocument1_PrintPage.
        /// </summary>
        string strCounterName = "";
        string strCounterNum = "";
        int currentNum = 0;
        string strCurrentNum = "";
        string strNote = "";
        string predictTime = "";
        string strCustomerName = "";
        /// <summary>
        /// Counts timer ticks up to 10; SizeChanged only redraws the login panel once it passes 2,
        /// and the first tick alone does the delayed login layout.
        /// </summary>
        int firstLoadLogin = 0;
        /// <summary>
        /// Page width used for centring, running vertical position and the gap added after every
        /// printed line.
        /// </summary>
        int width = 0, height = 0, hLine = 0;
        string strTime = "";
        string strCompanyTmp = "", strCompanyTmp2 = "";
        /// <summary>
        /// Scan index for word wrapping; the numChar fields are the longest line, in characters,
        /// before text is broken at a space.
        /// </summary>
        int checkIndex = 0;
        int numCharCounterName = 30;
        /// <summary>
        /// Selects the ticket layout: 1 with a centred logo, 2 with a logo at top left, 3 with no
        /// logo.
        /// </summary>
        int printCase = 3;

        /*********PRINT CONFIGS 1*********/
        int fontCompanySize = 10;
        /// <summary>
        /// Approximate pixel width of one character, used to centre text as (width - length *
        /// charWidth) / 2; a 20-character company line gives (250 - 140) / 2 = 55.
        /// </summary>
        int widthFontCompanySize = 7;
        int hCompanyName = 12;

        /// <summary>
        /// Logo drawn by layouts 1 and 2; widthLogo centres it in layout 1 and shifts the company
        /// text in layout 2.
        /// </summary>
        Image imgLogo = new Bitmap("img/logo.png");

        int widthLogo = 100;
        int heightLogo = 50;

        /*********PRINT CONFIGS 2*********/
        int numCompanyCharPrint = 10;

        /// <summary>
        /// Vertical offset under the top-left logo in layout 2 before the company text starts.
        /// </summary>
        int firstLineLogo = 10;

        string strCounterNameTmp = "", strCounterNameTmp2 = "";
        /// <summary>
        /// Company line limit for layouts 1 and 3; layout 2 overwrites this field with
        /// numCompanyCharPrint, and the new value stays for later prints.
        /// </summary>
        int numCharCompanyName = 30;

        /// <summary>
        /// Counter-name font size, character width for centring, and line height added per
        /// counter-name line.
        /// </summary>
        int fontCounterSize = 10;
        int widthFontCounterSize = 7;
        int hCounterName = 14;

        /// <summary>
        /// STT line font size, character width and height; widthStt_Num is the extra character
        /// count used to place the "STT: " label left of the number.
        /// </summary>
        int fontSttSize = 25;
        int widthSttSize = 15;
        int hStt = 50;

        /// <summary>
        /// Line limit and font size for the customer and note lines, which are drawn at the left
        /// edge.
        /// </summary>
        int numNote = 36;
        int noteSize = 12;
        int noteH = 12;
        int widthStt_Num = 6;

        int timeSize = 12;
        int timeH = 12;

        int currentNumSize = 12;
        int currentNumH = 12;

        string strNoteTmp = "", strNoteTmp2 = "";

        /// <summary>
        /// Setting Font before InitializeComponent gives the font-based autoscaling and any control
        /// without its own font Segoe UI 9.
        /// </summary>
        public Form1()
        {
            Font = new Font("Segoe UI", 9F);
            InitializeComponent();
        }

        #region .INIT FORM:LOAD, WINDOW, FORMAT
        /// <summary>
        /// Works out the scale, applies saved sizes, starts the timer, creates the web clients,
        /// sets button images, reads or creates the log switch, preloads the server address, shows
        /// the login panel, then restores a saved position.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            activeFocus = 100;
            this.Activate();
            this.Focus();
            // Scale example: a 1354-pixel-wide form with designW 903 gives about 1.5, and every
            // saved size is multiplied by it.
            screenW = this.Size.Width;
            scale = screenW / designW;

            // Six or more comma fields are needed: width and height pairs for login, compact and
            // expanded modes. Heights use scale + 0.1, so "335,200" at scale 1 gives a 335 by 220
            // login window.
            if (File.Exists(fileSize) == true)
            {
                strSize = File.ReadAllText(fileSize);
                strSize = strSize.Trim();
                string[] sizes = strSize.Split(',');
                if (sizes.Length > 5)
                {
                    wT = Convert.ToInt32(sizes[0]);
                    hT = Convert.ToInt32(sizes[1]);
                    wT = Convert.ToInt32(wT * scale);
                    hT = Convert.ToInt32(hT * (scale + 0.1));
                    sizeLogin = new Size(wT, hT);
                    wT = Convert.ToInt32(sizes[2]);
                    hT = Convert.ToInt32(sizes[3]);
                    wT = Convert.ToInt32(wT * scale);
                    hT = Convert.ToInt32(hT * (scale + 0.1));
                    sizeMin = new Size(wT, hT);
                    wT = Convert.ToInt32(sizes[4]);
                    hT = Convert.ToInt32(sizes[5]);
                    wT = Convert.ToInt32(wT * scale);
                    hT = Convert.ToInt32(hT * (scale + 0.1));
                    sizeMore = new Size(wT, hT);
                }
            }

            // The first tick comes at the timer's default interval; timer1_Tick then sets it to
            // 3000 ms.
            timer1.Start();
            myWebClientLogin = new MyWebClient();

            btnNext.BackgroundImage = imgNext;
            btnReCall.BackgroundImage = imgReCall;
            btnIgnore.BackgroundImage = imgIgnore;
            btnConvert.BackgroundImage = imgForward;
            btnGetNew.BackgroundImage = imgGetNew;
            btnReCallNum.BackgroundImage = imgCalNum;
            myWebClientLogin = new MyWebClient();
            myWebClientDisplayWaiting = new MyWebClient();

            // A missing switch file is created holding "0", which leaves logging off until someone
            // edits it to "1".
            if (File.Exists(fileNameSaveLog) == true)
            {
                permissionSaveLog = File.ReadAllText(fileNameSaveLog);
                permissionSaveLog = permissionSaveLog.Trim();
            }
            else
            {
                permissionSaveLog = "0";
                streamWriter = new StreamWriter(fileNameSaveLog);
                streamWriter.Write("0");
                streamWriter.Close();
            }
            // The saved server address fills the text box but is only used after btnLoginClick
            // reads the box again.
            if (File.Exists(fileNameServer) == true)
            {
                server = File.ReadAllText(fileNameServer);
                txtServer.Text = server;
            }
            loadLoginWindow();
            // A saved position is applied only when both coordinates are non-negative and inside
            // the working area of the form's screen; otherwise the default position stays.
            if (File.Exists(fileLocation) == true)
            {
                string[] point = File.ReadAllText(fileLocation).Split(',');
                formLocationX = Convert.ToInt32(point[0]);
                formLocationY = Convert.ToInt32(point[1]);
                if (formLocationX < Screen.FromControl(this).WorkingArea.Width && formLocationY < Screen.FromControl(this).WorkingArea.Height && formLocationX >= 0 && formLocationY >= 0)
                {
                    this.Location = new Point(formLocationX, formLocationY);
                }
            }
            // Baseline for the change check in timer1_Tick, set whether or not a saved position
            // was applied.
            formLocationX = this.Location.X;
            formLocationY = this.Location.Y;
        }

        /// <summary>
        /// Returns to the login panel. Setting loading to 0 ends the polling loop, clearing userID
        /// switches key and resize handling to logged-out behaviour, and clearing counterName makes
        /// the next loadMinWindow fetch counter details again.
        /// </summary>
        public void loadLoginWindow()
        {
            loading = 0;
            userID = 0;
            this.Size = sizeLogin;

            pMin.Visible = false;
            pMore.Visible = false;
            pCounter.Visible = false;
            pLogin.Visible = true;
            // Centres the login panel with fixed 30 and 70 pixel allowances for the window frame.
            // With a 335 by 200 window and a 312 by 155 panel this gives (-7/2, -25/2), which is
            // (-3, -12) because integer division truncates toward zero.
            Point pPoint = new Point((sizeLogin.Width - pLogin.Width - 30) / 2, (sizeLogin.Height - pLogin.Height - 70) / 2);
            pLogin.Location = pPoint;
            counterName = "";
        }

        /// <summary>
        /// Expanded mode: hides the picker, grows the window and shows pMore next to pMin with the
        /// forward, get-new and recall-ignored buttons; btnOpen is hidden because this mode is
        /// already open.
        /// </summary>
        public void loadMoreWindow()
        {
            pCounter.Visible = false;
            this.Size = sizeMore;
            pMore.Visible = true;
            pMin.Visible = true;
            btnConvert.Visible = true;
            btnGetNew.Visible = true;
            btnReCallNum.Visible = true;
            string[] sizes = strSize.Split(',');
            if (sizes.Length > 6)
            {
                hT = Convert.ToInt32(sizes[6]);
                hT = Convert.ToInt32(hT * (scale + 0.1));
            }

            btnOpen.Visible = false;
        }

        /// <summary>
        /// Compact mode: hides the extra buttons and pMore, moves pMin to the corner and shrinks
        /// the window. Assigning Size raises SizeChanged, which for a logged-in user picks a mode
        /// again by comparing with sizeMore.
        /// </summary>
        public void loadMinWindow()
        {
            pCounter.Visible = false;
            btnConvert.Visible = false;
            btnGetNew.Visible = false;
            btnReCallNum.Visible = false;

            pMore.Visible = false;
            pMin.Location = new Point(5, 5);
            pMin.Visible = true;

            this.Size = sizeMin;

            string[] sizes = strSize.Split(',');
            if (sizes.Length > 9)
            {
                hT = Convert.ToInt32(sizes[7]);
                hT = Convert.ToInt32(hT * (scale + 0.1));
                wT = Convert.ToInt32(sizes[8]);
                wT = Convert.ToInt32(wT * scale);
                hT = Convert.ToInt32(sizes[9]);
                hT = Convert.ToInt32(hT * (scale + 0.1));
            }

            btnOpen.Visible = true;
            // counterName is empty only after login or logout, so counter details are fetched once
            // per session here; the toggle buttons refresh them directly.
            if (counterName == "")
            {
                loadCounterInfor();
            }
        }

        /// <summary>
        /// Saves the user id, asks the server for counter details and fills the counter fields,
        /// labels and toggle captions. A reply of 10 characters or fewer is treated as failure and
        /// returns to login; a longer one must hold at least nine "_?_"-separated fields.
        /// </summary>
        private void loadCounterInfor()
        {
            if (userID != 0)
            {
                streamWriter = new System.IO.StreamWriter(fileUserId);
                streamWriter.Write(userID);
                streamWriter.Close();
            }
            url = server + "/staff/loadCounterInfor?empId=" + userID.ToString();
            response = runStringWebClientLogin(url);
            if (response.Length > 10)
            {
                string[] result = response.Split("_?_");
                counterName = result[0];
                emplName = result[1];
                counterId = result[2];
                roomId = result[3];
                forwardRoom = result[4];
                acceptAutoCall = result[5];
                tmpStop = result[6];
                strRoomCounters = result[7];
                strForwardRoomCounters = result[8];
                lblCounter.Text = counterName;
                lblEmpName.Text = emplName;
                // Names of 26 to 34 characters switch the counter label to Arial 10 bold.
                if (counterName.Length > 25 && counterName.Length < 35)
                {
                    lblCounter.Font = new Font("Arial", 10, FontStyle.Bold);
                }
                // Captions show the action the toggle will perform, so each flag selects the
                // opposite caption.
                if (acceptAutoCall == "1")
                {
                    btnAutoCall.Text = "ĐÓNG QUẦY";
                }
                else
                {
                    btnAutoCall.Text = "MỞ QUẦY";
                }
                if (tmpStop == "1")
                {
                    btnActive.Text = "TIẾP NHẬN";
                }
                else
                {
                    btnActive.Text = "NGƯNG TIẾP NHẬN";
                }
            }
            else
            {
                MessageBox.Show("Cannot login !");
                loadLoginWindow();
            }
        }
        #endregion

        #region login
        private void btnLogin_Click(object sender, EventArgs e)
        {
            btnLoginClick();
        }

        /// <summary>
        /// Reads the credentials, checks them with the server and, on success, switches to compact
        /// mode and starts the polling thread.
        /// </summary>
        private void btnLoginClick()
        {
            activeFocus = 100;
            strUsername = "";
            strPass = "";
            // The login time is kept so the polling loop can log out when the day of month
            // changes.
            loginDay = DateTime.Now;
            if (txtUsername.Text != strUsernameMau)
            {
                strUsername = txtUsername.Text;
            }
            if (txtPass.Text != strPassMau)
            {
                strPass = txtPass.Text;
            }
            server = txtServer.Text;
            // All three values must be non-empty; a field still holding its placeholder counts as
            // empty.
            if (strPass != "" && strUsername != "" && server != "")
            {
                // Username and password are escaped with Uri.EscapeDataString so spaces,
                // ampersands and non-ASCII letters survive in the query string.
                url = server + "/staff/checkLogin?username=" + Uri.EscapeDataString(strUsername);
                url = url + "&password=" + Uri.EscapeDataString(strPass);
                response = runStringWebClientLogin(url);
                // The request helper also returns an empty string after repeated network failures,
                // so an unreachable server gets the same wrong-credentials message.
                if (response == "")
                {
                    MessageBox.Show("Sai thông tin đăng nhập");
                    return;
                }
                else
                {
                    // A reply without spaces is taken as the numeric user id, and Convert.ToInt32
                    // throws if it is not a number; a reply with a space returns with no message.
                    if (response.IndexOf(' ') == -1)
                    {
                        // loading must be 1 before the thread starts, since it is the loop
                        // condition, and userID must be set before loadMinWindow, since
                        // loadCounterInfor sends it.
                        loading = 1;
                        userID = Convert.ToInt32(response);
                        pLogin.Visible = false;
                        loadMinWindow();
                        // A background thread does not keep the process alive after the form
                        // closes.
                        Thread myThread = new Thread(() =>
                        {
                            loadDisplayWaiting();
                        });
                        myThread.IsBackground = true;
                        myThread.Start();
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("XIN ĐIỀN THÔNG TIN");
            }
        }
        DateTime loginDay;
        /// <summary>
        /// Polling loop run on the background thread. Each pass checks for a day change, fetches
        /// "waiting,display,ignored", updates only changed controls through Invoke and sleeps one
        /// second. The loop ends when loading leaves 1, through logout, closing, or an exception
        /// during the update.
        /// </summary>
        public void loadDisplayWaiting()
        {
            while (loading == 1)
            {
                // Only the day of month is compared; a different day makes the UI thread run
                // logout, which sets loading to 0 and ends the loop.
                if (DateTime.Now.Day != loginDay.Day)
                {
                    this.Invoke(new Action(logout));
                }
                else
                {
                    urlLoadWaiting = server + "/staff/loadDynamicDataByEmp?empId=" + userID.ToString();
                    response2 = runStringWebClientLoading(urlLoadWaiting);
                    if (response2 == "")
                    {
                        // An empty reply, the helper's result after six failed attempts, starts
                        // the next pass without the one-second sleep.
                        continue;
                    }
                    // The reply must contain at least two commas, or the index reads throw on this
                    // thread.
                    string[] strs = response2.Split(',');
                    strWaiting = strs[0];
                    strDisplayNum = strs[1];
                    strIgnoreNum = strs[2];
                    try
                    {
                        if (strWaiting != strWaitingOld)
                        {
                            lblWaiting.Invoke(new Action(() =>
                            {
                                lblWaiting.Text = strWaiting;
                                strWaitingOld = strWaiting;
                            }));
                        }
                        if (strDisplayNum != strDisplayNumOld)
                        {
                            lblCurrentNum.Invoke(new Action(() =>
                            {
                                // Only the part before the first dash is shown; the second part is
                                // read by recall, ignore and forward.
                                string[] num = strDisplayNum.Split('-');
                                lblCurrentNum.Text = num[0];
                                strDisplayNumOld = strDisplayNum;
                            }));
                        }
                        if (strIgnoreNum != strIgnoreNumOld)
                        {
                            cbbIgnore.Invoke(new Action(() =>
                            {
                                // The ignore list is rebuilt from scratch on each change. Entries
                                // of 5 characters or fewer are skipped, and each shown item is the
                                // part after the first dash, so "5-A1234;6-B1234;" shows A1234 and
                                // B1234.
                                cbbIgnore.Items.Clear();
                                strIgnoreNumOld = strIgnoreNum;
                                if (strIgnoreNumOld.Length > 5)
                                {
                                    string[] cbbStr = strIgnoreNumOld.Split(";");
                                    for (int i = 0; i < cbbStr.Length; i++)
                                    {
                                        if (cbbStr[i].Length > 5)
                                        {
                                            string[] cbbStr2 = cbbStr[i].Split('-');
                                            cbbIgnore.Items.Add(cbbStr2[1]);
                                        }
                                    }
                                }
                            }));
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception in the update block, including an Invoke after the form is
                        // gone, ends polling by clearing loading.
                        loading = 0;
                    }
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// GETs the URL with a fresh client on each attempt and URL-decodes the reply. Failures are
        /// logged and retried; after the sixth failure the loop stops and the empty string is
        /// returned. Every attempt, successful or not, is followed by a 50 ms sleep.
        /// </summary>
        private string runStringWebClientLoading(string url)
        {
            string strTmp = "";
            int indexTmp = 0;
            int checkErr = 0;
            while (indexTmp == 0)
            {
                try
                {
                    myWebClientDisplayWaiting.Dispose();
                    myWebClientDisplayWaiting = new MyWebClient();
                    strTmp = WebUtility.UrlDecode(myWebClientDisplayWaiting.DownloadString(url));
                    // Round-tripping through UTF-16 gives back the same text for well-formed
                    // strings.
                    byte[] buffer = Encoding.Unicode.GetBytes(strTmp);
                    strTmp = Encoding.Unicode.GetString(buffer);
                    indexTmp++;
                }
                catch (Exception ex)
                {
                    indexTmp = 0;
                    checkErr++;
                    // checkErr reaches 6 on the sixth failure, which sets indexTmp and ends the
                    // loop; earlier failures leave it at 0 and retry.
                    if (checkErr > 5)
                    {
                        indexTmp++;
                    }
                    writeLog("error runStringWebClientLoading(url): " + ex.Message, 0);
                }
                Thread.Sleep(50);
            }
            return strTmp;
        }

        /// <summary>
        /// Same retry scheme as runStringWebClientLoading, six attempts with a 50 ms sleep each,
        /// but on the login client and without URL-decoding the reply.
        /// </summary>
        private string runStringWebClientLogin(string url)
        {
            string strTmp = "";
            int indexTmp = 0;
            int checkErr = 0;
            while (indexTmp == 0)
            {
                try
                {
                    myWebClientLogin.Dispose();
                    myWebClientLogin = new MyWebClient();
                    strTmp = myWebClientLogin.DownloadString(url);
                    byte[] buffer = Encoding.Unicode.GetBytes(strTmp);
                    strTmp = Encoding.Unicode.GetString(buffer);
                    indexTmp++;
                }
                catch (Exception ex)
                {
                    indexTmp = 0;
                    checkErr++;
                    if (checkErr > 5)
                    {
                        indexTmp++;
                    }
                    writeLog("error runStringWebClientLogin(url): " + ex.Message, 0);
                }
                Thread.Sleep(50);
            }
            return strTmp;
        }
        #endregion

        #region logFile
        /// <summary>
        /// Buffers messages and appends the buffer to log{index}.txt on the first call in a new
        /// clock minute. If writing throws, the same message is retried with the next index, up to
        /// log10.txt, and after that the error is shown in a message box.
        /// </summary>
        private void writeLog(string msg, int index)
        {
            try
            {
                if (permissionSaveLog == "1")
                {
                    // Messages are joined with no separator, each followed by the time of day, so
                    // one flush writes a single long line.
                    log += (msg + " " + DateTime.Now.ToLongTimeString());
                }
                if (saveLog == 0)
                {
                    if (oldMinute != DateTime.Now.Minute && permissionSaveLog == "1")
                    {
                        oldMinute = DateTime.Now.Minute;
                        saveLog = 1;
                    }
                }
                if (saveLog == 1)
                {

                    // index picks the file name, so a failed write to log0.txt is retried on
                    // log1.txt and so on.
                    using (StreamWriter sw = File.AppendText(fileNameLog + index.ToString() + ".txt"))
                    {
                        sw.WriteLine(log);
                        sw.Flush();
                        sw.Close();
                    }
                    // The buffer and flag are cleared only after a successful write, so a failed
                    // flush keeps the text for the next attempt.
                    log = "";
                    saveLog = 0;
                }
            }
            catch (Exception ex)
            {
                if (index < 10)
                {
                    writeLog(msg, index + 1);
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion

        /// <summary>
        /// While logged in, F1, F2 and F3 run next, recall and ignore; before login only Enter with
        /// no modifier submits the login. The other two text boxes use the same mapping.
        /// </summary>
        private void txtPass_KeyUp(object sender, KeyEventArgs e)
        {
            if (userID != 0)
            {
                if (e.KeyCode == Keys.F1)
                {
                    btnNextClick();
                }
                else if (e.KeyCode == Keys.F2)
                {
                    btnReCallClick();
                }
                else if (e.KeyCode == Keys.F3)
                {
                    btnIgnoreClick();
                }
            }
            else
            {
                if (e.KeyData == Keys.Enter)
                {
                    btnLoginClick();
                }
            }
        }

        private void txtUsername_KeyUp(object sender, KeyEventArgs e)
        {
            if (userID != 0)
            {
                if (e.KeyCode == Keys.F1)
                {
                    btnNextClick();
                }
                else if (e.KeyCode == Keys.F2)
                {
                    btnReCallClick();
                }
                else if (e.KeyCode == Keys.F3)
                {
                    btnIgnoreClick();
                }
            }
            else
            {
                if (e.KeyData == Keys.Enter)
                {
                    btnLoginClick();
                }
            }
        }

        private void txtServer_KeyUp(object sender, KeyEventArgs e)
        {

            if (userID != 0)
            {
                if (e.KeyCode == Keys.F1)
                {
                    btnNextClick();
                }
                else if (e.KeyCode == Keys.F2)
                {
                    btnReCallClick();
                }
                else if (e.KeyCode == Keys.F3)
                {
                    btnIgnoreClick();
                }
            }
            else
            {

                if (e.KeyData == Keys.Enter)
                {
                    btnLoginClick();
                }
            }
        }

        

        #region more

        /// <summary>
        /// Opens expanded mode in place of compact mode.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            activeFocus = 100;
            loadMoreWindow();
        }
        #endregion

        


        /// <summary>
        /// Returns from expanded mode to compact mode.
        /// </summary>
        private void btnSmall_Click(object sender, EventArgs e)
        {
            activeFocus = 100;
            loadMinWindow();
        }

        #region pMin btn
        private void btnNext_Click(object sender, EventArgs e)
        {
            btnNextClick();
        }

        /// <summary>
        /// Asks the server to call the next number for this counter and user. The reply is
        /// discarded; the new number appears on the next poll.
        /// </summary>
        public void btnNextClick()
        {
            activeFocus = 100;
            url = server + "/counterNum/startQuick/" + counterId + "/" + userID.ToString();
            runStringWebClientLogin(url);
        }

        /// <summary>
        /// Sends the opposite of the current acceptAutoCall state, so "1" sends "/0" and anything
        /// else sends "/1", then reloads counter details to refresh the flag and caption.
        /// </summary>
        private void btnAutoCall_Click(object sender, EventArgs e)
        {
            activeFocus = 100;
            url = server + "/staff/changeAcceptCall/" + userID.ToString();
            if (acceptAutoCall == "1")
            {
                url += "/0";
            }
            else
            {
                url += "/1";
            }
            response2 = runStringWebClientLoading(url);
            loadCounterInfor();
        }

        /// <summary>
        /// Same toggle pattern with tmpStop: "1" sends status 0, anything else sends 1, with the
        /// user id as empId; counter details are reloaded afterwards.
        /// </summary>
        private void btnActive_Click(object sender, EventArgs e)
        {
            activeFocus = 100;
            url = server + "/staff/updateActiveStatus/";
            if (tmpStop == "1")
            {
                url += "0";
            }
            else
            {
                url += "1";
            }
            url = url + "?empId=" + userID.ToString();
            response2 = runStringWebClientLoading(url);
            loadCounterInfor();
        }

        /// <summary>
        /// Recalls the displayed number by the second part of strDisplayNum; "0" means nothing is
        /// displayed and no request is sent. strDisplayNum must contain a dash or the index read
        /// throws.
        /// </summary>
        public void btnReCallClick()
        {
            activeFocus = 100;
            string[] num = strDisplayNum.Split('-');
            string counterNum = num[1];
            if (counterNum != "0")
            {
                url = server + "/staff/reCallCounterNum/" + counterNum;
                url = url + "?empId=" + userID.ToString();
                response2 = runStringWebClientLoading(url);
            }

        }

        private void btnReCall_Click(object sender, EventArgs e)
        {
            btnReCallClick();
        }

        /// <summary>
        /// Uses the same "number displayed" guard as recall, but the request names the counter and
        /// user instead of the number.
        /// </summary>
        public void btnIgnoreClick()
        {
            activeFocus = 100;
            string[] num = strDisplayNum.Split('-');
            string counterNum = num[1];
            if (counterNum != "0")
            {
                url = server + "/counterNum/ignoreQuick/" + counterId + "/" + userID.ToString();
                response2 = runStringWebClientLoading(url);
            }
        }

        private void btnIgnore_Click(object sender, EventArgs e)
        {
            btnIgnoreClick();
        }
        #endregion

        /// <summary>
        /// Fills the picker from strWorkCounters through Invoke, which also works when already on
        /// the UI thread. Entries of 5 characters or fewer are skipped, and an entry "3-A-B" shows
        /// as "A".
        /// </summary>
        public void addCounter()
        {
            cbbCounter.Invoke(new Action(() =>
            {
                // Clearing the items sets SelectedIndex to -1, which raises
                // cbbCounter_SelectedIndexChanged; that handler returns at once for -1.
                cbbCounter.Items.Clear();
                if (strWorkCounters.Length > 5)
                {
                    string[] cbbStr = strWorkCounters.Split(";");
                    for (int i = 0; i < cbbStr.Length; i++)
                    {
                        if (cbbStr[i].Length > 5)
                        {
                            string[] cbbStr2 = cbbStr[i].Split('-');
                            cbbCounter.Items.Add(cbbStr2[1]);
                        }
                    }
                }
            }));

        }

        #region .convert

        /// <summary>
        /// Forwarding is only offered while a number is displayed. It lists forward-room counters
        /// and sets convert so the selection handler sends this counter's id as the source.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            activeFocus = 100;
            string[] num = strDisplayNum.Split('-');
            string counterNum = num[1];
            if (counterNum != "0")
            {
                strWorkCounters = strForwardRoomCounters;
                addCounter();
                pCounter.Visible = true;
                pCounter.Location = new Point(5, 5);
                convert = 1;
            }
        }

        /// <summary>
        /// Picking a counter asks the server to add a ticket and then prints it. The selected index
        /// is used on the split of the same counter list, so it matches only while addCounter
        /// skipped no entry before it.
        /// </summary>
        private void cbbCounter_SelectedIndexChanged(object sender, EventArgs e)
        {
            activeFocus = 100;
            if (cbbCounter.SelectedIndex == -1)
            {
                return;
            }
            strWorkCounters = "";
            string convertId = "0";
            strWorkCounters = strRoomCounters;
            // convert is set to 1 by the forward button and 0 by the get-new button, and it picks
            // both the counter list and the source id: "0" for a new ticket, the current counterId
            // for a forward.
            if (convert == 1)
            {
                convertId = counterId;
                strWorkCounters = strForwardRoomCounters;
            }
            if (strWorkCounters.Length > 5)
            {
                string[] cbbStr = strWorkCounters.Split(";");
                string[] cbbStr2 = cbbStr[cbbCounter.SelectedIndex].Split('-');
                // Path segments: the chosen counter's part before the dash, a fixed 3, the source
                // id and the user id.
                urlPrint = server + "/counterNum/autoAdd/" + cbbStr2[0] + "/3/" + convertId + "/" + userID.ToString();
                urlPrint += "?doesPrint=1";
                response = runStringWebClientLogin(urlPrint);
                // An empty reply returns before the picker is hidden, so the panel stays open.
                if (response == "")
                {
                    return;
                }
                // The reply must have at least six ';' fields: company, counter name, ticket
                // number, integer current number, note and predicted time, and optionally a
                // seventh with the customer name.
                string[] results = response.Split(';');
                strCompany = results[0];
                strCounterName = results[1];
                strCounterNum = results[2];
                currentNum = Convert.ToInt32(results[3]);
                strCurrentNum = "Số đang gọi: " + currentNum.ToString();
                strNote = results[4];
                predictTime = "Thời gian dự kiến:" + results[5];
                if (results.Length > 6)
                {
                    strCustomerName = "KH: " + results[6];
                }
                else
                {
                    strCustomerName = "";
                }
                // Print raises PrintPage, which draws the ticket from the fields just set.
                printDocument1.Print();
            }
            pCounter.Visible = false;
        }
        #endregion

        #region ignore
        /// <summary>
        /// Opens the picker in new-ticket mode with the room's counters.
        /// </summary>
        private void btnGetNew_Click(object sender, EventArgs e)
        {
            activeFocus = 100;
            convert = 0;
            strWorkCounters = strRoomCounters;
            addCounter();
            pCounter.Visible = true;
            pCounter.Location = new Point(5, 5);
        }


        /// <summary>
        /// Recalls the ignored number selected in cbbIgnore, sending the whole raw entry. The count
        /// check requires the ';' split of the list to have exactly one more part than shown items,
        /// as "5-A1234;6-B1234;" gives three parts for two items. With no selection the index -1
        /// throws, which is caught, logged and shown as a prompt to pick a number.
        /// </summary>
        private void btnReCallNum_Click(object sender, EventArgs e)
        {
            activeFocus = 100;
            try
            {
                if (cbbIgnore.SelectedIndex >= -1)
                {
                    string[] strs = strIgnoreNumOld.Split(";");
                    if (strs.Length - 1 == cbbIgnore.Items.Count)
                    {
                        url = server + "/staff/reCallCounterNum/" + strs[cbbIgnore.SelectedIndex];
                        url = url + "?empId=" + userID.ToString();
                        response2 = runStringWebClientLoading(url);
                    }
                }
            }
            catch (Exception ex)
            {
                writeLog("btnReCallNum_Click: " + ex.Message, 0);
                MessageBox.Show("Xin Chọn Số Bỏ Qua !");
            }
        }
        #endregion
        #region logout

        /// <summary>
        /// Back to the login panel; loadLoginWindow sets loading to 0, so the polling thread stops
        /// after its current pass.
        /// </summary>
        public void logout()
        {
            loadLoginWindow();
            counterName = "";
            userID = 0;
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            logout();
        }

        #endregion

        /// <summary>
        /// Before login the login layout is redrawn only after the third timer tick, which skips
        /// the resizes made during startup. After login, a window smaller than sizeMore in either
        /// dimension switches to compact mode, otherwise to expanded mode.
        /// </summary>
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            if (userID == 0)
            {
                if (firstLoadLogin > 2)
                {
                    loadLoginWindow();
                }
            }
            else
            {
                if (this.Size.Width < sizeMore.Width || this.Size.Height < sizeMore.Height)
                {
                    loadMinWindow();
                }
                else
                {
                    loadMoreWindow();
                }
            }
        }

        /// <summary>
        /// Same mode choice as Form1_SizeChanged but without the startup tick guard.
        /// </summary>
        private void Form1_MaximumSizeChanged(object sender, EventArgs e)
        {
            if (userID == 0)
            {
                loadLoginWindow();
            }
            else
            {
                if (this.Size.Width < sizeMore.Width || this.Size.Height < sizeMore.Height)
                {
                    loadMinWindow();
                }
                else
                {
                    loadMoreWindow();
                }
            }
        }

        /// <summary>
        /// KeyPreview is set, so this handler sees key-ups from child controls as well; F1 to F3
        /// map to next, recall and ignore only while logged in.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            activeFocus = 100;
            if (userID != 0)
            {
                if (e.KeyCode == Keys.F1)
                {
                    btnNextClick();
                }
                else if (e.KeyCode == Keys.F2)
                {
                    btnReCallClick();
                }
                else if (e.KeyCode == Keys.F3)
                {
                    btnIgnoreClick();
                }
            }
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// The first tick redraws the login layout and slows the timer to 3 s. firstLoadLogin stops
        /// at 10 so it cannot overflow. Each tick saves the position as "x,y" when it differs from
        /// the one recorded at load.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (firstLoadLogin < 10)
            {
                firstLoadLogin++;
            }
            if (firstLoadLogin == 1)
            {
                loadLoginWindow();
                timer1.Interval = 3000;
            }
            if (this.Location.X != formLocationX || this.Location.Y != formLocationY)
            {
                string xl = (this.Location.X).ToString() + "," + (this.Location.Y).ToString();
                streamWriter = new System.IO.StreamWriter(fileLocation);
                streamWriter.Write(xl);
                streamWriter.Close();
            }
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stops polling and the timer, then removes the saved user id file, but only when the form
        /// holds focus at closing time.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            loading = 0;
            userID = 0;
            timer1.Stop();
            timer1.Dispose();

            if (File.Exists(fileUserId) && this.ContainsFocus == true)
            {
                File.Delete(fileUserId);
            }
        }

        private void cbbIgnore_SelectedIndexChanged(object sender, EventArgs e)
        {
            activeFocus = 100;
        }

        private void Form1_DragLeave(object sender, EventArgs e)
        {

        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {

        }

        private void Form1_DragOver(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// Draws the ticket on a page assumed 250 pixels wide, moving height down after every line.
        /// Long text is wrapped by scanning back from the character limit to a space, drawing the
        /// part before it and continuing after it. Any exception is logged and the page ends early.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                width = 250;
                height = 0;
                hLine = 12;
                now = DateTime.Now;
                /***********PRINT FORMAT 1***********/

                strCompanyTmp = strCompany;
                strCompanyTmp2 = "";
                checkIndex = numCharCompanyName;
                // Layout 1: company lines centred, logo centred beneath them, then counter name
                // and STT.
                if (printCase == 1)
                {
                    // Wrap example with a 30-character limit: in a 45-character name whose last
                    // space before index 30 is at 24, the first line is characters 0 to 23 and the
                    // rest starts at 25.
                    while (strCompanyTmp.Length > numCharCompanyName)
                    {
                        checkIndex = numCharCompanyName;
                        while (strCompanyTmp[checkIndex] != ' ' && checkIndex > 0)
                        {
                            checkIndex--;
                        }
                        strCompanyTmp2 = strCompanyTmp.Substring(0, checkIndex);
                        /**************************COMPANY NAME*/
                        e.Graphics.DrawString(strCompanyTmp2.ToUpper(), new Font("Arial", fontCompanySize, FontStyle.Bold), Brushes.Black, new Point((width - strCompanyTmp2.Length * widthFontCompanySize) / 2, height));
                        height += hCompanyName + hLine;
                        strCompanyTmp = strCompanyTmp.Substring(checkIndex + 1, strCompanyTmp.Length - checkIndex - 1);
                    }
                    e.Graphics.DrawString(strCompanyTmp.ToUpper(), new Font("Arial", fontCompanySize, FontStyle.Bold), Brushes.Black, new Point((width - strCompanyTmp.Length * widthFontCompanySize) / 2, height));
                    height += hCompanyName + hLine;
                    /*******************************PICTURE**/
                    e.Graphics.DrawImage(imgLogo, new Point((width - widthLogo) / 2, height));
                    height += heightLogo;
                    /*******************************NAME*/
                    strCounterNameTmp = strCounterName;
                    strCounterNameTmp2 = "";
                    checkIndex = numCharCounterName;
                    while (strCounterNameTmp.Length > numCharCounterName)
                    {
                        checkIndex = numCharCounterName;
                        while (strCounterNameTmp[checkIndex] != ' ' && checkIndex > 0)
                        {
                            checkIndex--;
                        }
                        strCounterNameTmp2 = strCounterNameTmp.Substring(0, checkIndex);

                        e.Graphics.DrawString(strCounterNameTmp2.ToUpper(), new Font("Arial", fontCounterSize, FontStyle.Bold), Brushes.Black, new Point((width - strCounterNameTmp2.Length * widthFontCounterSize) / 2, height));
                        height += hCounterName + hLine;
                        strCounterNameTmp = strCounterNameTmp.Substring(checkIndex + 1, strCounterNameTmp.Length - checkIndex - 1);
                    }
                    e.Graphics.DrawString(strCounterNameTmp.ToUpper(), new Font("Arial", fontCounterSize, FontStyle.Bold), Brushes.Black, new Point((width - strCounterNameTmp.Length * widthFontCounterSize) / 2, height));
                    height += hCounterName + hLine;
                    /*********************************STT******/
                    e.Graphics.DrawString("STT: ", new Font("Arial", fontSttSize, FontStyle.Bold), Brushes.Black, new Point((width - (strCounterNum.Length + widthStt_Num) * widthSttSize) / 2, height + 5));
                    e.Graphics.DrawString(strCounterNum, new Font("Arial", fontSttSize, FontStyle.Bold), Brushes.Black, new Point((width - (strCounterNum.Length - 5) * widthSttSize) / 2, height + 5));
                    height += hStt + hLine;

                }



                /*****************************PRINT FORMAT 2*/
                else if (printCase == 2)
                {
                    // Layout 2: logo drawn at the top left, company text narrowed to
                    // numCompanyCharPrint characters and shifted right by half the logo width plus
                    // one pixel.
                    numCharCompanyName = numCompanyCharPrint;
                    /************************LOGO**/
                    e.Graphics.DrawImage(imgLogo, new Point(0, 0));
                    height += firstLineLogo;
                    while (strCompanyTmp.Length > numCharCompanyName)
                    {
                        checkIndex = numCharCompanyName;

                        /**************************COMPANY NAME*/
                        while (strCompanyTmp[checkIndex] != ' ' && checkIndex > 0)
                        {
                            checkIndex--;
                        }
                        strCompanyTmp2 = strCompanyTmp.Substring(0, checkIndex);
                        e.Graphics.DrawString(strCompanyTmp2.ToUpper(), new Font("Arial", fontCompanySize, FontStyle.Bold), Brushes.Black, new Point((width - strCompanyTmp2.Length * widthFontCompanySize + widthLogo) / 2 + 1, height));
                        height += hCompanyName + hLine;
                        strCompanyTmp = strCompanyTmp.Substring(checkIndex + 1, strCompanyTmp.Length - checkIndex - 1);
                    }
                    e.Graphics.DrawString(strCompanyTmp.ToUpper(), new Font("Arial", fontCompanySize, FontStyle.Bold), Brushes.Black, new Point((width - strCompanyTmp.Length * widthFontCompanySize + widthLogo) / 2 + 1, height));
                    // After the last company line height grows by the logo height, so the counter
                    // name starts below the logo.
                    height += heightLogo;

                    /*******************************NAME*/
                    strCounterNameTmp = strCounterName;
                    strCounterNameTmp2 = "";
                    checkIndex = numCharCounterName;
                    while (strCounterNameTmp.Length > numCharCounterName)
                    {
                        checkIndex = numCharCounterName;
                        while (strCounterNameTmp[checkIndex] != ' ' && checkIndex > 0)
                        {
                            checkIndex--;
                        }
                        strCounterNameTmp2 = strCounterNameTmp.Substring(0, checkIndex);

                        e.Graphics.DrawString(strCounterNameTmp2.ToUpper(), new Font("Arial", fontCounterSize, FontStyle.Bold), Brushes.Black, new Point((width - strCounterNameTmp2.Length * widthFontCounterSize) / 2, height));
                        height += hCounterName + hLine;
                        strCounterNameTmp = strCounterNameTmp.Substring(checkIndex + 1, strCounterNameTmp.Length - checkIndex - 1);
                    }
                    e.Graphics.DrawString(strCounterNameTmp.ToUpper(), new Font("Arial", fontCounterSize, FontStyle.Bold), Brushes.Black, new Point((width - strCounterNameTmp.Length * widthFontCounterSize) / 2, height));
                    height += hCounterName + hLine;
                    /*********************************STT******/
                    e.Graphics.DrawString("STT: ", new Font("Arial", fontSttSize, FontStyle.Bold), Brushes.Black, new Point((width - (strCounterNum.Length + widthStt_Num) * widthSttSize) / 2, height + 5));
                    e.Graphics.DrawString(strCounterNum, new Font("Arial", fontSttSize, FontStyle.Bold), Brushes.Black, new Point((width - (strCounterNum.Length - 5) * widthSttSize) / 2, height + 5));
                    height += hStt + hLine;
                }

                else if (printCase == 3)
                {
                    // Layout 3, the default, prints company and counter name centred with no logo.
                    while (strCompanyTmp.Length > numCharCompanyName)
                    {
                        checkIndex = numCharCompanyName;
                        while (strCompanyTmp[checkIndex] != ' ' && checkIndex > 0)
                        {
                            checkIndex--;
                        }
                        strCompanyTmp2 = strCompanyTmp.Substring(0, checkIndex);
                        /**************************COMPANY NAME*/
                        e.Graphics.DrawString(strCompanyTmp2.ToUpper(), new Font("Arial", fontCompanySize, FontStyle.Bold), Brushes.Black, new Point((width - strCompanyTmp2.Length * widthFontCompanySize) / 2, height));
                        height += hCompanyName + hLine;
                        strCompanyTmp = strCompanyTmp.Substring(checkIndex + 1, strCompanyTmp.Length - checkIndex - 1);
                    }
                    e.Graphics.DrawString(strCompanyTmp.ToUpper(), new Font("Arial", fontCompanySize, FontStyle.Bold), Brushes.Black, new Point((width - strCompanyTmp.Length * widthFontCompanySize) / 2, height));
                    height += hCompanyName + hLine;
                    /*******************************NAME*/
                    strCounterNameTmp = strCounterName;
                    strCounterNameTmp2 = "";
                    checkIndex = numCharCounterName;
                    while (strCounterNameTmp.Length > numCharCounterName)
                    {
                        checkIndex = numCharCounterName;
                        while (strCounterNameTmp[checkIndex] != ' ' && checkIndex > 0)
                        {
                            checkIndex--;
                        }
                        strCounterNameTmp2 = strCounterNameTmp.Substring(0, checkIndex);

                        e.Graphics.DrawString(strCounterNameTmp2.ToUpper(), new Font("Arial", fontCounterSize, FontStyle.Bold), Brushes.Black, new Point((width - strCounterNameTmp2.Length * widthFontCounterSize) / 2, height));
                        height += hCounterName + hLine;
                        strCounterNameTmp = strCounterNameTmp.Substring(checkIndex + 1, strCounterNameTmp.Length - checkIndex - 1);
                    }
                    e.Graphics.DrawString(strCounterNameTmp.ToUpper(), new Font("Arial", fontCounterSize, FontStyle.Bold), Brushes.Black, new Point((width - strCounterNameTmp.Length * widthFontCounterSize) / 2, height));
                    height += hCounterName + hLine;
                    /*********************************STT******/
                    e.Graphics.DrawString("STT: ", new Font("Arial", fontSttSize, FontStyle.Bold), Brushes.Black, new Point((width - (strCounterNum.Length + widthStt_Num) * widthSttSize) / 2, height + 5));
                    // STT placement for a 3-character number: the label at (250 - 9 * 15) / 2 = 57
                    // and the number at (250 + 30) / 2 = 140, both 5 pixels below the current
                    // height.
                    e.Graphics.DrawString(strCounterNum, new Font("Arial", fontSttSize, FontStyle.Bold), Brushes.Black, new Point((width - (strCounterNum.Length - 5) * widthSttSize) / 2, height + 5));
                    height += hStt + hLine;
                }


                /*****************************CURRENT NUM******/
                e.Graphics.DrawString(strCurrentNum, new Font("Arial", currentNumSize), Brushes.Black, new Point(0, height));
                // Footer shared by all layouts: current number, optional customer name, predicted
                // time and note, all left-aligned.
                height += currentNumH + hLine;
                /*****************************CUSTOMER******/
                if (strCustomerName != "")
                {
                    // strCustomerName is shortened in place while wrapping, so after printing the
                    // field holds only its last line.
                    string tmp = "";
                    while (strCustomerName.Length > numNote)
                    {
                        checkIndex = numNote;
                        while (strCustomerName[checkIndex] != ' ' && checkIndex > 0)
                        {
                            checkIndex--;
                        }
                        tmp = strCustomerName.Substring(0, checkIndex);
                        e.Graphics.DrawString(tmp, new Font("Arial", noteSize), Brushes.Black, new Point(0, height));
                        height += noteH + hLine;
                        strCustomerName = strCustomerName.Substring(checkIndex + 1, strCustomerName.Length - checkIndex - 1);
                    }
                    e.Graphics.DrawString(strCustomerName, new Font("Arial", noteSize), Brushes.Black, new Point(0, height));
                    height += noteH + hLine;
                }
                e.Graphics.DrawString(predictTime, new Font("Arial", noteSize), Brushes.Black, new Point(0, height));
                height += noteH + hLine;
                /*********************************NOTE************/
                strNoteTmp = "Ghi Chú: " + strNote;
                // The note is prefixed with its label before wrapping at numNote characters.
                strNoteTmp2 = "";

                while (strNoteTmp.Length > numNote)
                {
                    checkIndex = numNote;
                    while (strNoteTmp[checkIndex] != ' ' && checkIndex > 0)
                    {
                        checkIndex--;
                    }
                    strNoteTmp2 = strNoteTmp.Substring(0, checkIndex);
                    e.Graphics.DrawString(strNoteTmp2, new Font("Arial", noteSize), Brushes.Black, new Point(0, height));
                    height += noteH + hLine;
                    strNoteTmp = strNoteTmp.Substring(checkIndex + 1, strNoteTmp.Length - checkIndex - 1);
                }
                e.Graphics.DrawString(strNoteTmp, new Font("Arial", noteSize), Brushes.Black, new Point(0, height));
                height += noteH + hLine;
                writeLog("print is ok", 0);
            }
            catch (Exception ex)
            {
                writeLog("Cannot print: " + ex.Message, 0);
            }
        }

        private void txtServer_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtUsername_TextChanged(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void pLogin_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblCurrentNum_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes the picker without requesting a ticket and clears the working counter list.
        /// </summary>
        private void btnCloseCounterSelect_Click(object sender, EventArgs e)
        {
            strWorkCounters = "";
            pCounter.Visible = false;
        }
    }
}
