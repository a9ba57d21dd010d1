/*
 * Resolves the installation paths from ROOT.INI and Caldetor.INI, builds the product, edit and
 * environment views inside one panel, and switches between them from the side control's buttons.
 * Menu choices routed through SelectType run the new, open, save, import and export flows, which
 * keep Define.JobFileName, the status bar and the edit view in step. A run reloads the job and
 * sends it to the machine through CSendProtocol. Machine events come back as WM_COPYDATA strings,
 * which WndProc parses and passes to the views, the inspection windows and the production
 * counters. Define.RunMode is set to 0 on a successful start and to 3 on stop, failure or end, and
 * production counts persist in Production.ini under the program name. Long steps are wrapped in
 * ShowLoading and HideLoading, which run a splash window on a second thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using NorteVel.Properties;
using System.Threading;
using NorteVel.Language;
using System.Text;
using System.Runtime.InteropServices;

namespace NorteVel
{
    public partial class Main : Form, ISelType
    {
        public CInterruptProtocols intprotocol;
        /// <summary>
        /// Button strip hosted in the left split panel; its OnClickEvent drives CtlClickEvent, and
        /// ChangeButton and ChangeBackImage keep it in step with the run and file state.
        /// </summary>
        private UCMainControl mainCtl;
        /// <summary>
        /// The product, edit and environment views are stacked in pnlMain, and whichever is brought
        /// to front is the one shown. edit and env become null once FormClosing disposes them,
        /// which is why WndProc checks them before use.
        /// </summary>
        public UCProduct prod;
        public UCPEdit edit;
        private UCEnvironment env;
        /// <summary>
        /// Sends the outgoing machine commands used here for connection permission, run start and
        /// stop; it is created with the form, so it exists before Main_Load runs.
        /// </summary>
        private CSendProtocol sendprotocol = new CSendProtocol();
        /// <summary>
        /// Only its m_viewInfo table is read here, to map a camera number from a WM_COPYDATA
        /// message to a vision view id.
        /// </summary>
        private CaldeTorVision scv = new CaldeTorVision();
        /// <summary>
        /// Filled from the ICON section of Caldetor.INI by ReadOption, then compared in Main_Load
        /// against three resource names.
        /// </summary>
        private string iconName = string.Empty;

        /// <summary>
        /// splash and thLoad are shared between the UI thread and the loading thread. A non-null
        /// thLoad marks a loading window as active, and HideLoading resets both fields to null.
        /// </summary>
        private frmLoad splash;
        private Thread thLoad = null;


        #region THE PATH
        /// <summary>
        /// Static so that static helpers such as ReadDefinePath and CreateSharedFolder can build
        /// paths. ReadRootPath, or CreateDefaultRootINI through it, sets them in the constructor
        /// before any other path is derived. UserName is filled only by the default INI or by
        /// DirType "2", and it is shown in the status bar.
        /// </summary>
        public static string UserName = string.Empty;
        public static string DirType = string.Empty;
        public static string RootPath = string.Empty;
        public static string CaldetorPath = string.Empty;
        public static string SinglePath = string.Empty;
        public static string SharedPath = string.Empty;
        #endregion

        /// <summary>
        /// The order matters. The UI culture is set before InitializeComponent so that
        /// ComponentResourceManager applies the resources for that culture. The root paths are read
        /// first, so UserName is known when the status text is built.
        /// </summary>
        public Main()
        {
            // Published before anything else so that other classes can reach this form;
            // ExportFile, for example, calls ShowLoading through Global.g_MainForm.
            Global.g_MainForm = this;

            GlobalLocalization.Initialize();
            // Lang.Default.Locale must name a known culture, or the CultureInfo constructor throws
            // here, before the form exists.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Lang.Default.Locale.ToString());

            //최초 실행시 디스플레이 방식 변경
            Define.DisplayType = (Lang.Default.Display.ToString().Equals("Vertical")) ? 1 : 0;

            //시스템 경로 설정
            ReadRootPath();

            InitializeComponent();

            #region 세로인 경우
            // DisplayType 1 results from a Display setting of exactly "Vertical". It overrides the
            // designer size with a 1080 by 1024 window at the screen origin. StartPosition must be
            // Manual, or the Location would be ignored when the form is shown.
            if (Define.DisplayType == 1)
            {
                this.Size = new Size(1080, 1024);
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(0, 0);
            }
            #endregion

            // Panel indexes follow the order in InitializeComponent: 0 job file, 1 remote, 2
            // socket, 3 machine, 4 info. InitializeComponent gives the socket panel a CONNECT
            // image, so all three status icons are reset to DISCONNECT here until a status call
            // changes them.
            uStatusBar.Panels[1].Appearance.Image = Resources.DISCONNECT;
            uStatusBar.Panels[2].Appearance.Image = Resources.DISCONNECT;
            uStatusBar.Panels[3].Appearance.Image = Resources.DISCONNECT;
            uStatusBar.Panels[1].Text = "REMOTE STATUS";
            uStatusBar.Panels[2].Text = "SOCKET STATUS";
            uStatusBar.Panels[3].Text = "MACHINE STATUS";
            // Starts the scrolling of the info panel, whose text is set just below.
            uStatusBar.Panels[4].MarqueeInfo.IsActive = true;

            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(); //프로그램 버전정보
            // With DirType "0" or "1" read from an existing ROOT.INI, UserName is still empty, so
            // the text ends in "User : " with nothing after it.
            string viewmsg = " Version : " + version + "  User : " + UserName;
            uStatusBar.Panels[4].Text = viewmsg;

            // Only the side control is built in the constructor. The views in pnlMain wait for
            // Main_Load, which first reads the options they depend on.
            mainCtl = new UCMainControl();
            pnlControl.Controls.Add(mainCtl);
            mainCtl.OnClickEvent += CtlClickEvent;
        }

        /// <summary>
        /// Runs the startup sequence while the loading window is shown. ReadOption has to come
        /// first because it sets Define.myID, Define.socketIP and the path fields that the later
        /// steps read.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            ShowLoading();

            ReadOption();

            // Any other value keeps the icon that the form resources applied.
            if(iconName == "PELNOVIO" || iconName == "DESIGN" || iconName == "MELMEZA")
            {
                ResourceManager rm = Resources.ResourceManager;
                this.Icon = (Icon)rm.GetObject(iconName);
            }
             
            // The job data is replaced and then cleared before any view is built, so the views
            // start from an empty job.
            Global.g_JobData = new JobData();
            ClearJob cj = new ClearJob();
            cj.ClearJobData();
            Global.g_ClmJobData = new ClimberJobData();

            // The global socket and protocol objects are created only after ReadOption has set
            // Define.socketIP and Define.myID, and ConnectToServer is called once here.
            Global.g_Socket = new CSocketManager();
            Global.g_Protocols = new CProtocols();
            intprotocol = new CInterruptProtocols();
            Global.g_Socket.ConnectToServer();
            
            // prod is always created here; edit and env only when still null, so an instance
            // created earlier is kept instead of being added twice.
            prod = new UCProduct();
            pnlMain.Controls.Add(prod);
            prod.OnClickRunEvent += OnClickRunEvent;
            
            if(edit == null)
            {
                edit = new UCPEdit();
                pnlMain.Controls.Add(edit);
            }
            if(env == null)
            {
                env = new UCEnvironment();
                pnlMain.Controls.Add(env);
            }

            // Only the fixed C: layout shares its folder; the other layouts leave SharedPath
            // unshared.
            if(DirType == "0")
            {
                CreateSharedFolder();
            }

            // env must already exist at this point, because NetWorkOption ends by calling
            // env.NetWorkDisplay.
            NetWorkOption();

            // Puts the product view in front of edit and env at startup.
            prod.BringToFront();

            // The vision library starts only for ID 1 and only outside simulation, which
            // ReadOption switches on when Display3D Use is "1".
            if (Define.myID == 1)
            {
                if (!Define.bSimul)
                {
                    CaldeTorVision.fnDllStartVision(false, false);
                }
            }            

            HideLoading();
        }        

        /// <summary>
        /// Derives the log, production INI and database paths from CaldetorPath, SinglePath and the
        /// exe folder. For CaldetorPath "C:\\CALDETOR" the production file is
        /// "C:\\CALDETOR\\Log\\MMI\\PRODUCTION\\Production.ini". packageDB and partDB are replaced
        /// later by NetWorkOption.
        /// </summary>
        public static void ReadDefinePath()
        {
            Define.SocketLogPath = CaldetorPath + "\\Log\\MMI";
            Define.ErrorLogPath = Application.StartupPath + "\\Log";            
            Define.ProductionIniPath = CaldetorPath + "\\Log\\MMI\\PRODUCTION\\Production.ini";

            Define.packageDB = SinglePath + "\\Component\\SinglePkg.mdb";
            Define.partDB = SinglePath + "\\Component\\SinglePart.mdb";
            Define.tempDB = SinglePath + "\\Component\\Temp.mdb";            
        }

        /// <summary>
        /// Writes DirType 1 with explicit C: paths, so the next start takes the "1" branch and
        /// reads the same values back, such as CaldetorPath "C:\\CALDETOR" and SharedPath
        /// "C:\\CALDETOR\\Shared".
        /// </summary>
        private void CreateDefaultRootINI()
        {
            // The path is relative to the process's current directory, like every ROOT.INI read in
            // ReadRootPath.
            string filename = ".\\ROOT.INI";

            UserName = "0";
            DirType = "1";
            RootPath = "C:";
            CaldetorPath = RootPath + "\\CALDETOR";
            SinglePath = RootPath + "\\SINGLE";
            SharedPath = CaldetorPath + "\\Shared";
            
            // StreamWriter creates or overwrites the file; the USER and DIRECTORY sections it
            // writes are the ones CFileHandler.IniReadValue reads on the next start.
            using (StreamWriter sw = new StreamWriter(filename))
            {
                sw.WriteLine("[USER]");
                sw.WriteLine("Name=" + UserName);

                sw.WriteLine("[DIRECTORY]");
                sw.WriteLine("DirType=" + DirType);
                sw.WriteLine("RootPath=" + RootPath);
                sw.WriteLine("CaldetorPath=" + CaldetorPath);
                sw.WriteLine("SinglePath=" + SinglePath);
                sw.WriteLine("SharedPath=" + SharedPath);
            }
        }

        /// <summary>
        /// Picks the path layout from DirType in ROOT.INI. When the file is missing, the default
        /// file is written and its values are used directly, without reading them back.
        /// </summary>
        public void ReadRootPath()
        {
            if(!File.Exists(".\\ROOT.INI"))
            {
                CreateDefaultRootINI();
                return;
            }
            else
            {
                // DirType is compared as a string, so only "0", "1" and "2" select a layout; any
                // other value takes the default C: paths.
                DirType = CFileHandler.IniReadValue("DIRECTORY", "DirType", ".\\ROOT.INI");

                switch (DirType)
                {
                    case "0": //C 드라이브
                        {
                            // Fixed C: layout; the path keys stored in ROOT.INI are ignored.
                            RootPath = "C:";
                            CaldetorPath = RootPath + "\\CALDETOR";
                            SinglePath = RootPath + "\\SINGLE";
                            SharedPath = CaldetorPath + "\\Shared";
                        }
                        break;
                    case "1": //타 드라이브 또는 INI 에 설정된 경로
                        {
                            // Each path is read on its own, so CaldetorPath and SharedPath need
                            // not lie under RootPath.
                            RootPath = CFileHandler.IniReadValue("DIRECTORY", "RootPath", ".\\ROOT.INI");   
                            CaldetorPath = CFileHandler.IniReadValue("DIRECTORY", "CaldetorPath", ".\\ROOT.INI");
                            SinglePath = CFileHandler.IniReadValue("DIRECTORY", "SinglePath", ".\\ROOT.INI");
                            SharedPath = CFileHandler.IniReadValue("DIRECTORY", "SharedPath", ".\\ROOT.INI");
                        }
                        break;
                    case "2": //사용자 별 경로
                        {
                            // Of the three layouts, only this one reads the USER section.
                            UserName = CFileHandler.IniReadValue("USER", "Name", ".\\ROOT.INI");

                            // Per-user paths are relative to the current directory. Name "A" gives
                            // "..\\..\\..\\A\\CALDETOR" and "..\\..\\..\\A\\SINGLE".
                            RootPath = "..\\..\\..\\";
                            CaldetorPath = RootPath + UserName + "\\CALDETOR";
                            SinglePath = RootPath + UserName + "\\SINGLE";   
                            SharedPath = CaldetorPath + "\\Shared";
                        }
                        break;
                    default:
                        {
                            // Same values as case "0", so an unrecognized DirType behaves like the
                            // C: layout.
                            RootPath = "C:";
                            CaldetorPath = "C:\\CALDETOR";
                            SinglePath = "C:\\SINGLE";
                            SharedPath = CaldetorPath + "\\Shared";
                        }
                        break;
                }
            }
        }

        private static void CreateSharedFolder()
        {
            if(Directory.Exists(@"\\127.0.0.1\Shared"))
            {
                return;
            }

            if(!Directory.Exists(Main.SharedPath))
            {
                Directory.CreateDirectory(Main.SharedPath);                                
            }
            Common.QshareFolder(Main.SharedPath, "Shared", "CaldetorShared");
        }

        /// <summary>
        /// Makes the folders that later code writes into: PRODUCTION holds the Production.ini from
        /// ReadDefinePath, and JobFile holds the untitle.ssc and import.ssc names used by the menu
        /// flows. CreateDirectory also creates any missing parent folders.
        /// </summary>
        private void CreateFolder()
        {
            if (!Directory.Exists(CaldetorPath + "\\Log\\MMI\\PRODUCTION"))
            {
                Directory.CreateDirectory(CaldetorPath + "\\Log\\MMI\\PRODUCTION");
            }

            if(!Directory.Exists(CaldetorPath + "\\JobFile"))
            {
                Directory.CreateDirectory(CaldetorPath + "\\JobFile");
            }
        }

        //INI 파일에서 DB 위치 및 업무류 위치 정보를 읽음
        private void ReadOption()
        {
            // Paths are set and folders created before the INI reads below, which use
            // CaldetorPath.
            ReadDefinePath();
            CreateFolder();

            // Every read goes to CaldetorPath\System\Caldetor.INI, so this depends on ReadRootPath
            // having run in the constructor.
            iconName = CFileHandler.IniReadValue("ICON", "NAME", CaldetorPath + "\\System\\Caldetor.INI");

            string ReferencdIP = CFileHandler.IniReadValue("NETWORK", "IP", CaldetorPath + "\\System\\Caldetor.INI");
            string ReferencdID = CFileHandler.IniReadValue("NETWORK", "ID", CaldetorPath + "\\System\\Caldetor.INI");            
            string Display3D = CFileHandler.IniReadValue("Display3D", "Use", CaldetorPath + "\\System\\Caldetor.INI");            
            string ReferencePoint = CFileHandler.IniReadValue("MOUNT", "Ref_Height", CaldetorPath + "\\System\\Caldetor.INI");

            string remoteUse = CFileHandler.IniReadValue("REMOTE", "Use", CaldetorPath + "\\System\\Caldetor.INI");
            string remoteMachine = CFileHandler.IniReadValue("REMOTE", "Machine", CaldetorPath + "\\System\\Caldetor.INI");
            string remoteIP = CFileHandler.IniReadValue("REMOTE", "IP", CaldetorPath + "\\System\\Caldetor.INI");

            #region 정보가 없으면 기본값 설정
            // An empty or blank IP becomes the loopback address, and an empty ID becomes 201 with
            // the network state off. The ID must be numeric, or Convert.ToInt32 below throws.
            if (ReferencdIP.Trim() == "") ReferencdIP = "127.0.0.1";
            if (ReferencdID.Trim() == "")
            {
                Define.NetWorkState = false;
                ReferencdID = "201";
            }
            #endregion 정보가 없으면 기본값 설정

            // Remote use ends up true only when Use is "1", the remote DB connection test passes
            // and a machine name is set. Example: Use "1", test passed and Machine empty give
            // false.
            Define.bRemoteConn = (remoteUse.Equals("1")) ? true : false;
            if (Define.bRemoteConn)
            {
                Define.remoteIP = remoteIP;
                Define.remoteMachineID = remoteMachine;
                if (Global.g_RemoteDB.ConnectionTest())
                {
                    if (remoteMachine == string.Empty)
                    {
                        Define.bRemoteConn = false;
                    }
                    else
                    {
                        Define.remoteMachineID = remoteMachine;
                    }
                }
                else
                {
                    Define.bRemoteConn = false;
                }
            }            

            // Sets status panel 1 from the remote flag that was just decided.
            RemoteStatus();

            // Display3D Use "1" turns on simulation, which suppresses the vision DLL calls in
            // Main_Load and WndProc.
            Define.bSimul = (Display3D.Equals("1")) ? true : false;
            Define.socketIP = ReferencdIP;
            Define.myID = Convert.ToInt32(ReferencdID);

            // Ref_Height "0", after trimming, sets the flag to true; any other value sets it to
            // false.
            Global.g_IsReferencePoint = (ReferencePoint.Trim().Equals("0")) ? true : false;
        }

        //네트워크 정보에 따라 데이터 베이스 경로 재설정
        private void NetWorkOption()
        {
            // Conveyor stays 0 unless MMIConnectPermission fills it through ref, and it is passed
            // to env.NetWorkDisplay at the end.
            int Conveyor = 0;
            // Reset here whatever ReadOption set; it becomes true only when ID 1 is granted
            // permission.
            Define.NetWorkState = false;
            //MMI 네트워크 상태 확인
            if (Define.myID == 1)           //단독통신 인지 체크
            {
                if (sendprotocol.MMIConnectPermission(1, ref Conveyor)) //소켓 서버 연결을 최초로 요청
                {
                    Define.NetWorkState = true;

                    sendprotocol.SendPCBFixPosition();
                }
            }
            // The DB choice must match CheckDBFile. ID 1 uses the Master copies, and every other
            // ID the plain Component copies. The choice is written back to Caldetor.INI.
            if (Define.myID == 1)
            {
                Define.packageDB = SinglePath + "\\Component\\Master\\SinglePkg.mdb";
                Define.partDB = SinglePath + "\\Component\\Master\\SinglePart.mdb";
            }
            else
            {
                Define.packageDB = SinglePath + "\\Component\\SinglePkg.mdb";
                Define.partDB = SinglePath + "\\Component\\SinglePart.mdb";

            }
            CFileHandler.IniWriteValue("NETWORK", "PACKDBPATH", Define.packageDB, CaldetorPath + "\\System\\Caldetor.INI");
            CFileHandler.IniWriteValue("NETWORK", "PARTDBPATH", Define.partDB, CaldetorPath + "\\System\\Caldetor.INI");
            // The package editor of DeviceDll (DB Search) works on the same package database.
            DeviceDll.CDBHandler.packageDB = Define.packageDB;
            env.NetWorkDisplay(Conveyor);
        }        

        //구동버튼 클릭이벤트
        private void OnClickRunEvent(object sender, EventArgs e)
        {
            // Raised by the product view's run button.
            MachineRun();
        }

        //버튼 클릭 이벤트 처리
        private void CtlClickEvent(object sender, MouseEventArgs e)
        {
            // sender must be a Button, or the cast throws. The Name is matched upper-cased, so
            // "btnEdit" and "BTNEDIT" act the same, and unknown names do nothing.
            Button b = (Button)sender;
            switch(b.Name.ToUpper())
            {
                case "BTNEDIT" :
                    edit.BringToFront();
                    break;
                case "BTNRUN" :
                    prod.BringToFront();
                    break;
                case "BTNENV" :
                    env.BringToFront();
                    break;
                case "BTNOPEN" :
                    // FileSelect receives this form as an ISelType, whose SelectType forwards a
                    // type string to OnMenuClickEvent. The dialog is placed at the click point
                    // converted to screen coordinates.
                    FileSelect fs = new FileSelect(this);
                    fs.Location = b.PointToScreen(new Point(e.X, e.Y));
                    fs.ShowDialog();
                    fs.Close();
                    fs.Dispose();
                    break;
            }
        }

        /// <summary>
        /// The string is matched upper-cased, so "Save As" selects the "SAVE AS" flow. Strings that
        /// match no case do nothing once the DB check has passed.
        /// </summary>
        public void SelectType(string data)
        {
            OnMenuClickEvent(data);
        }

        /// <summary>
        /// Resets the global job data and the edit view and forgets the file name; callers update
        /// the file panel themselves.
        /// </summary>
        private void ClearProgram()
        {
            ClearJob cj = new ClearJob();
            cj.ClearJobData();
            edit.EditInit();
            edit.ClearImage();
            Define.JobFileName = string.Empty;
        }

        /// <summary>
        /// Checks only the two databases that the current ID uses: indexes 0 and 1, the Master
        /// copies, for ID 1, and indexes 2 and 3 for any other ID, matching NetWorkOption's choice.
        /// Returns false at the first missing file.
        /// </summary>
        private bool CheckDBFile()
        {
            string[] filename = new string[]
            {
                SinglePath + "\\Component\\Master\\SinglePkg.mdb",
                SinglePath + "\\Component\\Master\\SinglePart.mdb",
                SinglePath + "\\Component\\SinglePkg.mdb",
                SinglePath + "\\Component\\SinglePart.mdb"
            };

            if (Define.myID == 1)
            {
                for(int i = 0; i < 2; i++)
                {
                    FileInfo fi = new FileInfo(filename[i]);
                    if (!fi.Exists)
                    {
                        return false;
                    }
                }
            }
            else
            {
                for (int i = 0; i < 2; i++)
                {
                    FileInfo fi = new FileInfo(filename[i+2]);
                    if (!fi.Exists)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        //File 메뉴 이벤트 처리
        private void OnMenuClickEvent(string Type)
        {
            // Every menu action needs the databases. When they are missing, the form closes if
            // Global.MessageOpen returns true for the error box; otherwise the action is dropped.
            if(!CheckDBFile())
            {
                if(Global.MessageOpen("지정 된 경로에 DB Data 가 없습니다. \r\n생성 후 다시 시도 하십시요", Define.M_ERROR))
                {
                    this.Close();
                }
                return;
            }

            switch (Type.ToUpper())
            {
                case "NEW":
                    {
                        // CreatePCB is built before the branch and disposed after either path.
                        CreatePCB create = new CreatePCB();
                        // With a job open, the user must confirm closing it, and ClearProgram runs
                        // before the dialog. Example: a job is open, the user answers Yes and then
                        // cancels CreatePCB; JobFileName ends empty and so does the file panel.
                        if (Define.JobFileName != string.Empty)
                        {
                            if (Global.MessageOpen(GlobalLocalization.GetString("File.CloseFile"), Define.M_YESNO))
                            {
                                ClearProgram();

                                if (create.ShowDialog() == DialogResult.OK)
                                {
                                    Define.bNew = true;
                                    edit.InitImage();
                                    // A new job gets the fixed name untitle.ssc in the JobFile
                                    // folder.
                                    Define.JobFileName = CaldetorPath + "\\JobFile\\untitle.ssc";
                                    edit.BringToFront();
                                    mainCtl.ChangeBackImage();                                    
                                }
                            }
                        }
                        else
                        {
                            if (create.ShowDialog() == DialogResult.OK)
                            {
                                Define.bNew = true;
                                edit.InitImage();
                                Define.JobFileName = CaldetorPath + "\\JobFile\\untitle.ssc";
                                edit.BringToFront();
                                mainCtl.ChangeBackImage();                                
                            }
                        }
                        // Runs whether or not a job was created, so the panel shows the current
                        // name, which may be empty.
                        uStatusBar.Panels[0].Text = Define.JobFileName;
                        create.Dispose();
                    }
                    break;
                case "SAVE":
                    {
                        // Saving renames .prg or .clm to .ssc if the user agrees, writes the job,
                        // refreshes the plan, sends the DB files and reloads the saved file so the
                        // edit view shows what was written. A refusal or a failed write stops
                        // before any of that.
                        Define.bNew = false;
                        if(!PrgToCaldetorFileConvert())
                        {
                            return;
                        }

                        WriteCaldetorJob write = new WriteCaldetorJob();
                        if(!write.WriteJob())
                        {
                            return;
                        }
                        Thread.Sleep(10);

                        SetPlan();
                        // The loading window covers DBFileSend and the reload; SetPlan runs before
                        // it opens.
                        ShowLoading();
                        env.DBFileSend();
                        FileReLoad(Define.JobFileName);
                        HideLoading();                        
                    }
                    break;
                case "OPEN":
                    {
                        Define.bNew = false;
                        // With a job loaded, pending changes are offered for saving first, and
                        // then closing is confirmed; declining the close keeps the current job.
                        if (Define.JobFileName != string.Empty)
                        {
                            SaveCheckFile();
                            if (Global.MessageOpen(GlobalLocalization.GetString("File.CloseFile"), Define.M_YESNO))
                            {
                                OpenFile();
                            }
                        }
                        else
                        {
                            OpenFile();
                        }
                    }
                    break;
                case "SAVE AS":
                    {
                        Define.bNew = false;
                        WriteCaldetorJob write = new WriteCaldetorJob();
                        // SaveAsWriteJobFile picks the target. On success the same plan, DB send
                        // and reload steps follow as for SAVE.
                        if (write.SaveAsWriteJobFile())
                        {
                            Thread.Sleep(10);
                            SetPlan();
                            ShowLoading();
                            env.DBFileSend();
                            FileReLoad(Define.JobFileName);
                            HideLoading();                                                        
                        }
                        else
                        {
                            // No loading window was opened on this path, so HideLoading finds
                            // thLoad null and returns at once.
                            HideLoading();
                        }                        
                    }
                    break;
                case "FILE IMPORT":
                    {
                        // The import marks the job as new before anything else, even if the user
                        // backs out later.
                        Define.bNew = true;
                        if (Define.JobFileName != string.Empty)
                        {
                            SaveCheckFile();
                            // Declining to close the current job aborts the import.
                            if (Global.MessageOpen(GlobalLocalization.GetString("File.CloseFile"), Define.M_YESNO))
                            {
                                Define.JobFileName = string.Empty;
                                ClearProgram();
                            }
                            else
                            {
                                return;
                            }
                        }

                        // Two dialogs in turn: ExcelImport, then CreatePCB for the board.
                        // Cancelling CreatePCB returns before a name is set.
                        ExcelImport import = new ExcelImport();
                        if (import.ShowDialog() == DialogResult.OK)
                        {
                            CreatePCB create = new CreatePCB();
                            if (create.ShowDialog() == DialogResult.OK)
                            {
                                Define.bSave = false;
                            }
                            else
                            {
                                return;
                            }
                                
                            // Imported jobs get the fixed name import.ssc in the JobFile folder.
                            Define.JobFileName = Main.CaldetorPath + "\\JobFile\\import.ssc";
                            edit.InitImage();
                            edit.SetProgramFeeder();
                            edit.BringToFront();
                            mainCtl.ChangeBackImage();
                        }
                        uStatusBar.Panels[0].Text = Define.JobFileName;
                        import.Close();
                        import.Dispose();
                    }
                    break;
                case "FILE EXPORT":
                    {
                        Define.bNew = false;
                        // Export needs an open job whose extension is not .prg or .clm; both
                        // checks come before SaveCheckFile and ExportFile.
                        if (Define.JobFileName == string.Empty)
                        {
                            Global.MessageOpen(GlobalLocalization.GetString("Export.NoFile"), Define.M_ERROR);
                            return;
                        }
                        if(Path.GetExtension(Define.JobFileName).ToUpper().Equals(".PRG") || Path.GetExtension(Define.JobFileName).ToUpper().Equals(".CLM"))
                        {
                            Global.MessageOpen(GlobalLocalization.GetString("Export.NoConvert"), Define.M_ERROR);
                            return;
                        }
                        SaveCheckFile();                        
                        ExportFile();
                    }
                    break;
                case "COORDINATE EXPORT":
                    {
                        if (Define.JobFileName == string.Empty)
                        {
                            Global.MessageOpen(GlobalLocalization.GetString("Export.NoFile"), Define.M_ERROR);
                            return;
                        }
                        // The format is chosen by substring, not by the filter. A name containing
                        // ".txt" gets text; otherwise one containing ".xls" gets Excel, so
                        // "out.xlsx" goes to Excel. A typed name without an extension gets ".txt"
                        // from DefaultExt.
                        SaveFileDialog save = new SaveFileDialog();
                        save.Filter = "Text File|*.txt|Excel File|*.xls";
                        save.DefaultExt = ".txt";
                        if(save.ShowDialog() == DialogResult.OK)
                        {
                            CoordinateExport Ce = new CoordinateExport();
                            ShowLoading();
                            if(save.FileName.Contains(".txt"))
                            {
                                Ce.ExportTextFile(save.FileName);
                            }
                            else if(save.FileName.Contains(".xls"))
                            {
                                Ce.ExportExcelFile(save.FileName);
                            }
                            Thread.Sleep(10);
                            HideLoading();
                        }

                    }
                    break;
            }
        }

        //PRG 파일로 내보내기
        private void ExportFile()
        {
            string filename = string.Empty;
            // The dialog opens in the job's folder with the job's base name; for example,
            // C:\CALDETOR\JobFile\a.ssc suggests a.prg in the same folder.
            SaveFileDialog save = new SaveFileDialog();
            save.InitialDirectory = System.IO.Path.GetDirectoryName(Define.JobFileName);
            save.FileName = System.IO.Path.GetFileNameWithoutExtension(Define.JobFileName);
            save.Filter = "Prg File|*.prg";
            save.DefaultExt = ".prg";
            if(save.ShowDialog() == DialogResult.OK)
            {
                filename = save.FileName;
                // Only a .prg target is written; another extension chosen in the dialog writes
                // nothing.
                if(Path.GetExtension(filename).ToUpper() == ".PRG")
                {
                    Global.g_MainForm.ShowLoading();
                    CJobFile cjf = new CJobFile();
                    // Part data is built from the current pick data before CJobWrite writes the
                    // file.
                    cjf.CreatePartData(Global.g_JobData.pickData);
                    CJobWrite cw = new CJobWrite();
                    cw.WriteJobFile(filename);
                    Global.g_MainForm.HideLoading();
                }
            }
            save.Dispose();
        }        

        //파일 경로만 PRG 또는 CLM 확장자를 SSC로 변경
        private bool PrgToCaldetorFileConvert()
        {
            // Only the in-memory name changes: D:\Jobs\A.prg becomes D:\Jobs\A.ssc, and the caller
            // then writes to that name. It returns false only when the user declines the
            // conversion.
            FileInfo fi = new FileInfo(Define.JobFileName);

            if (fi.Extension.ToUpper() == ".PRG" || fi.Extension.ToUpper() == ".CLM")
            {
                if (!Global.MessageOpen("\"" + Define.JobFileName + "\" 파일은 확장자 \".prg\" 또는 \".clm\" 파일로 저장할수 없습니다. \".ssc\" 파일로 변환하시겠습니까? ", Define.M_YESNO))
                {
                    return false;
                }

                string filePath = System.IO.Path.GetDirectoryName(Define.JobFileName);
                string fileName = System.IO.Path.GetFileNameWithoutExtension(Define.JobFileName);

                Define.JobFileName = filePath + "\\" + fileName + ".ssc";
            }

            return true;
        }

        //저장했던 경로에 있는 파일을 가져옴 원래대도 초기화
        private bool FileReLoad(string filename)
        {
            // Reads the given file back into the job data and matches it against the databases. On
            // failure the job name and file panel are cleared and false is returned.
            ReadCaldetorJob reLoad = new ReadCaldetorJob();
            if (!reLoad.OpenJob(filename))
            {
                Global.MessageOpen(GlobalLocalization.GetString("Job.ReadError"), Define.M_ERROR);
                Define.JobFileName = "";
                uStatusBar.Panels[0].Text = string.Empty;
                return false;
            }
            reLoad.DBMatch();

            Define.JobFileName = filename;

            edit.InitSaveImage();
            edit.SetProgramFeeder();
            uStatusBar.Panels[0].Text = Define.JobFileName;

            return true;
        }

        //구동버튼 동작
        private void MachineRun()
        {
            // The run button toggles: in RunMode 0 or 1 it sends a stop, and in any other mode it
            // tries to start a run.
            if (Define.RunMode == 0 || Define.RunMode == 1)
            {
                sendprotocol.SendStop();
            }
            else
            {
                //파일이 열려있지 않다면 리턴
                if (Define.JobFileName == string.Empty)
                {
                    Global.MessageOpen(GlobalLocalization.GetString("Job.NoOpen"), Define.M_ERROR);
                    return;
                }

                // CheckJobFile may rename, save and reload the job; false means the user declined
                // or one of those steps failed.
                if (!CheckJobFile())
                {
                    Global.MessageOpen(GlobalLocalization.GetString("Job.NoProcess"), Define.M_ERROR);
                    return;
                }

                RunOption run = new RunOption();
                if (run.ShowDialog() == DialogResult.OK)
                {
                    // With Define.DataCheck on, DataCheck runs in mode 0 first. Only OK goes on;
                    // any other result sets RunMode 3 and reports state 0 to the remote DB.
                    if(Define.DataCheck)
                    {
                        Define.dataCheckMode = 0;
                        DataCheck dc = new DataCheck();
                        if(dc.ShowDialog() == DialogResult.OK)
                        {
                            dc.Close();
                            dc.Dispose();
                        }
                        else
                        {
                            Define.RunMode = 3;
                            SetRemoteRunState(0);
                            dc.Close();
                            dc.Dispose();
                            return;
                        }
                    }

                    // ProductionRun calls HideLoading itself, so the next call finds thLoad null
                    // and returns.
                    ShowLoading();
                    HybridRun(Define.RunMode);
                    HideLoading();                    
                }
                run.Dispose();
            }
        }

        //혼합형 생산 시작 생산 준비 및 실행
        private void HybridRun(int Mode)
        {
            ProductionRun();
        }

        //생산 시작 생산준비 및 실행
        private bool ProductionRun()
        {
            // Success sets RunMode 0, reports state 1 to the remote DB and locks the side buttons
            // and edit controls; failure sets RunMode 3 and reports state 0. The splash is closed
            // before the timed message shows.
            if (ProductionStart())
            {
                HideLoading();

                Define.RunMode = 0;
                SetRemoteRunState(1);
                prod.RunImageChange();
                mainCtl.ChangeButton(false);
                edit.ChangeTabContol();                
                edit.ChangeControl(false);
                // 800 is passed as the Display interval here; the end-of-production message in
                // WndProc passes 0.
                DisplayMessage(800, GlobalLocalization.GetString("Job.RunSuccess"));
            }
            else
            {
                HideLoading();

                Define.RunMode = 3;
                SetRemoteRunState(0);
                DisplayMessage(800, GlobalLocalization.GetString("Job.RunFail"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gives a Display the interval and text through TimeCheck, then shows it modally, so the
        /// caller waits until it closes.
        /// </summary>
        private void DisplayMessage(int Interval, string Mes)
        {
            Display disp = new Display();
            disp.TimeCheck(Interval, Mes);
            disp.ShowDialog();
            disp.Dispose();
        }

        //생산 시작
        private bool ProductionStart()
        {
            // Feeder and conveyor state are requested first, with short pauses, before the feeder
            // check decides. The feeder and system checks show their own error messages.
            prod.FeederStatus();
            Thread.Sleep(5);
            prod.GetConveyorState();
            Thread.Sleep(5);
            if (!prod.CheckFeederStatus())
            {
                Global.MessageOpen(GlobalLocalization.GetString("Feeder.Status"), Define.M_ERROR);
                return false;
            }
                       
            if(!sendprotocol.GetSystemState())
            {
                Global.MessageOpen(GlobalLocalization.GetString("System.NotReady"), Define.M_ERROR);
                return false;
            }

            // The job is read from disk again by extension: .prg through CJobFile, .ssc through
            // ReadCaldetorJob, .clm through ClimberJobFile plus DataConvert. Any other extension
            // skips the reload and goes straight to sending.
            FileInfo fi = new FileInfo(Define.JobFileName);
            if (fi.Extension.ToUpper() == ".PRG")
            {
                CJobFile jc = new CJobFile();
                if (!jc.OpenFile(Define.JobFileName))
                {
                    Global.MessageOpen(GlobalLocalization.GetString("Job.ReadError"), Define.M_ERROR);
                    return false;
                }
            }
            else if (fi.Extension.ToUpper() == ".SSC")
            {
                ReadCaldetorJob reLoad = new ReadCaldetorJob();
                if (!reLoad.OpenJob(Define.JobFileName))
                {
                    Global.MessageOpen(GlobalLocalization.GetString("Job.ReadError"), Define.M_ERROR);
                    Define.JobFileName = "";
                    return false;
                }
                reLoad.DBMatch();
            }
            else if (fi.Extension.ToUpper() == ".CLM")
            {
                ClimberJobFile cjf = new ClimberJobFile();
                ClmDataConvert clmData = new ClmDataConvert();
                ReadCaldetorJob reLoad = new ReadCaldetorJob();
                if (!cjf.OpenFile(Define.JobFileName))
                {
                    Global.MessageOpen(GlobalLocalization.GetString("Job.ReadError"), Define.M_ERROR);
                    Define.JobFileName = "";
                    return false;
                }
                clmData.DataConvert();
                reLoad.DBMatch();
            }

            // The job, the run options and the start command go out in that order. The first
            // failure returns false without a message from this method.
            if (!sendprotocol.SendJobFile())
            {
                return false;
            }
            Thread.Sleep(5);

            if (!sendprotocol.SendRunOption())
            {
                return false;
            }
            Thread.Sleep(5);

            if (!sendprotocol.SendSysteRun())
            {
                return false;
            }
            Thread.Sleep(5);

            // Recording the program name here is what lets PlanLogFile keep the counts when the
            // same file is opened again.
            CFileHandler.IniWriteValue("QUANTITY", "PROGRAMNAME", Define.JobFileName, Define.ProductionIniPath);

            return true;
        }

        //JOB 파일 오픈
        private void OpenFile()
        {
            // Only .ssc files are offered, although ReadFile also handles .prg and .clm. bSave is
            // reset before the file is read.
            OpenFileDialog od = new OpenFileDialog();
            od.Title = "Caldetor File Open";
            od.DefaultExt = "ssc";
            od.Filter = "Caldetor Job File(*ssc) | *.ssc";
            od.Multiselect = false;
            if (od.ShowDialog() == DialogResult.OK)
            {
                ShowLoading();
                Define.bSave = false;
                ReadFile(od.FileName);
                HideLoading();
                edit.BringToFront();
                mainCtl.ChangeBackImage();
            }
        }

        /// <summary>
        /// Loads the saved plan and counts from Production.ini, then resets them if the program
        /// name stored there differs. Example: stored ...\a.ssc and opening ...\b.ssc give a plan
        /// of 9999 and zero counts, while opening a.ssc again keeps the counts. The match is an
        /// exact string compare.
        /// </summary>
        private void PlanLogFile(string filename)
        {
            CFileHandler fh = new CFileHandler();
            fh.IniFileWrite();

            Global.prodset.PlannedCount            = Convert.ToInt32(CFileHandler.IniReadValue("QUANTITY", "PLANCOUNT", Define.ProductionIniPath));
            Global.prodstate.CurrentOutputCount[0] = Convert.ToInt32(CFileHandler.IniReadValue("QUANTITY", "PRODUCECOUNT", Define.ProductionIniPath));
            Global.prodstate.BadBlockCount[0]      = Convert.ToInt32(CFileHandler.IniReadValue("QUANTITY", "BADBLOCKPRODUCECOUNT", Define.ProductionIniPath));
            Global.prodstate.ProducedBlock[0]      = Convert.ToInt32(CFileHandler.IniReadValue("QUANTITY", "BLOCKPRODUCECOUNT", Define.ProductionIniPath));
            
            if (CFileHandler.IniReadValue("QUANTITY", "PROGRAMNAME", Define.ProductionIniPath) != filename)
            {
                Global.prodset.PlannedCount                 = 9999;
                Global.prodstate.CurrentOutputCount[0]      = 0;
                Global.prodstate.BadBlockCount[0]           = 0;
                Global.prodstate.BadBlockCountSum[0]        = 0;
                Global.prodstate.ProducedBlock[0]           = 0;
            }
        }

        //생산 계획 설정
        private void SetPlan()
        {
            // Shape 0 counts as one block. Otherwise the count is the number of the first NoBlock
            // entries whose exe is 1; for example, NoBlock 4 with exe 1, 0, 1, 1 gives 3.
            if (Global.g_JobData.pcbData.Shape == 0)
            {
                Global.prodset.UsedBlockCount = 1;
            }
            else
            {
                Global.prodset.UsedBlockCount = 0;
                for (int i = 0; i < Global.g_JobData.pcbData.NoBlock; i++)
                {
                    if (Global.g_JobData.pcbData.BlkInfo[i].exe == 1)
                    {
                        Global.prodset.UsedBlockCount++;
                    }
                }
            }

            // Takes the highest Step among the first PlaceNo placements on Table 1, then adds one;
            // the start at -1 makes the result 0 when there are none. Example: Table 1 steps 0, 2
            // and 5 give 6.
            Global.prodset.TotalFrontStep = -1;
            for (int i = 0; i < Global.g_JobData.options.PlaceNo; i++)
            {
                if (Global.g_JobData.placeData[i].Table == 1 && Global.g_JobData.placeData[i].Step > Global.prodset.TotalFrontStep)
                {
                    Global.prodset.TotalFrontStep = Global.g_JobData.placeData[i].Step;
                }
            }
            Global.prodset.TotalFrontStep++;
            Global.prodset.TotalStepNo = Global.prodset.TotalFrontStep;

            // Both step counters restart at 0 before the product view is refreshed.
            Global.prodstate.CurrentStepCount[0] = 0;
            Global.prodstate.CurrentStepCount[1] = 0;
            prod.SetStatus();
        }

        //작업 파일 읽기
        private void ReadFile(string filename)
        {
            // A missing file stops before any state changes. Otherwise the stored counts are
            // loaded and the file is read by extension; on success its name becomes the job name,
            // and a read failure clears the program and the file panel and returns before SetPlan.
            FileInfo fi = new FileInfo(filename);
            if (!fi.Exists)
            {
                Global.MessageOpen(GlobalLocalization.GetString("File.NotExist"), Define.M_ERROR);
                return;
            }

            // Runs before the read, so the comparison is made against the name being opened.
            PlanLogFile(filename);

            if (fi.Extension.ToUpper() == ".PRG")
            {
                CJobFile jc = new CJobFile();
                if (!jc.OpenFile(filename))
                {
                    Global.MessageOpen(GlobalLocalization.GetString("Job.ReadError"), Define.M_ERROR);
                    ClearProgram();
                    Define.JobFileName = "";
                    uStatusBar.Panels[0].Text = "";
                    return;
                }
                // .prg jobs get the three Global.g_DB checks, where the other formats get DBMatch.
                Global.g_DB.CheckMiraePackageData();
                Global.g_DB.CheckMiraePartData();
                Global.g_DB.CheckMiraeTrayData();
                Define.JobFileName = filename;
                uStatusBar.Panels[0].Text = filename;
                edit.InitImage();
                edit.SetProgramFeeder();
            }
            else if (fi.Extension.ToUpper() == ".SSC")
            {
                ReadCaldetorJob reLoad = new ReadCaldetorJob();
                if (!reLoad.OpenJob(filename))
                {
                    Global.MessageOpen(GlobalLocalization.GetString("Job.ReadError"), Define.M_ERROR);
                    ClearProgram();
                    Define.JobFileName = "";
                    uStatusBar.Panels[0].Text = "";
                    return;
                }
                CheckUndefineData();
                reLoad.DBMatch();
                Define.JobFileName = filename;
                uStatusBar.Panels[0].Text = filename;
                edit.CheckUseFeeder();
                edit.InitImage();
                edit.SetProgramFeeder();
            }
            else if (fi.Extension.ToUpper() == ".CLM")
            {
                ClimberJobFile cjf = new ClimberJobFile();
                ClmDataConvert clmData = new ClmDataConvert();
                ReadCaldetorJob reLoad = new ReadCaldetorJob();
                if (!cjf.OpenFile(filename))
                {
                    Global.MessageOpen(GlobalLocalization.GetString("Job.ReadError"), Define.M_ERROR);
                    ClearProgram();
                    Define.JobFileName = "";
                    uStatusBar.Panels[0].Text = "";
                    return;
                }
                clmData.DataConvert();
                reLoad.DBMatch();
                Define.JobFileName = filename;
                uStatusBar.Panels[0].Text = filename;
                edit.InitImage();
                edit.SetProgramFeeder();
            }

            // Also reached for an extension that matches none of the three, in which case the job
            // data and name stay as they were.
            SetPlan();
            prod.FeederStatus();
        }

        private void CheckUndefineData()
        {
        }

        //생산 수량 저장
        private void ProduceQuatityFileSave()
        {
            // Writes the same QUANTITY keys that PlanLogFile reads, PROGRAMNAME included, so the
            // counts and their job stay paired in the file.
            CFileHandler.IniWriteValue("QUANTITY", "PLANCOUNT", Global.prodset.PlannedCount.ToString(), Define.ProductionIniPath);
            CFileHandler.IniWriteValue("QUANTITY", "PRODUCECOUNT", Global.prodstate.CurrentOutputCount[0].ToString(), Define.ProductionIniPath);
            CFileHandler.IniWriteValue("QUANTITY", "BADBLOCKPRODUCECOUNT", Global.prodstate.BadBlockCount[0].ToString(), Define.ProductionIniPath);
            CFileHandler.IniWriteValue("QUANTITY", "BLOCKPRODUCECOUNT", Global.prodstate.ProducedBlock[0].ToString(), Define.ProductionIniPath);
            CFileHandler.IniWriteValue("QUANTITY", "PROGRAMNAME", Define.JobFileName, Define.ProductionIniPath);
        }

        #region Win32 API
        /// <summary>
        /// Machine events arrive as WM_COPYDATA strings and take one of three routes by content:
        /// print requests go to the edit view, a dwData of 2000 or more carries vision overlay
        /// text, and anything else is parsed by the interrupt protocol and dispatched by its
        /// process message code.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case Win32API.WM_COPYDATA:
                    {
                        // LParam points to a COPYDATASTRUCT that is valid only while the message
                        // is being handled, so it is copied out with PtrToStructure at once.
                        Win32API.COPYDATASTRUCT st = (Win32API.COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, 
                                                                                    typeof(Win32API.COPYDATASTRUCT));
                        if (st.lpData == "PRINTPICK" || st.lpData == "PRINTPLACE")
                        {
                            // Print requests are handled in any RunMode except 0; edit is
                            // recreated first if it is null.
                            if (Define.RunMode != 0)
                            {
                                if (edit == null)
                                {
                                    edit = new UCPEdit();
                                    pnlMain.Controls.Add(edit);
                                }
                                edit.PrintData(st.lpData);
                            }
                        }
                        else
                        {
                            // Example: dwData 2001 gives camera 1. The first of the two view
                            // entries with camNo 1 supplies the view id, and with no match nId
                            // stays -1 and nothing is drawn.
                            if ((int)st.dwData >= 2000)
                            {
                                int nId = -1;
                                int camNo = (int)st.dwData - 2000;
                                for (int i = 0; i < 2; i++)
                                {
                                    if (scv.m_viewInfo[i].camNo == camNo)
                                    {
                                        nId = scv.m_viewInfo[i].id;
                                        break;
                                    }
                                }
                                
                                if (nId >= 0 && !Define.bSimul)
                                {
                                    CaldeTorVision.fnDllOverlayText(nId, st.lpData.ToString());
                                }
                            }
                            else
                            {
                                // ReceiveClearData runs before each parse, and all the fields read
                                // below come from that parse.
                                CProtocols prot = Global.g_Interruptprotocol;
                                prot.ReceiveClearData();
                                prot.ReceiveCommandParse(st.lpData);

                                string recmsg = prot.RCV_ProcessMsg;
                                // M1105 is handled alone. Any other code falls through a series of
                                // separate checks, so one message can reach the PIC forwarding,
                                // mark, part and main blocks in turn.
                                if(recmsg.Equals("M1105"))
                                {
                                    int nVal = -1;
                                    // The fourth integer is optional: it is read, under try/catch,
                                    // only when the body count is above 3, and -1 is passed
                                    // otherwise. A count of 4 passes MCS_RCV_INT[3]; a count of 3
                                    // passes -1.
                                    if (Convert.ToInt32(prot.MCS_RCV_BODY_COUNT[0]) > 3)
                                    {
                                        try
                                        {
                                            nVal = prot.MCS_RCV_INT[3];
                                        }
                                        catch
                                        {
                                            nVal = -1;
                                        }
                                    }
                                    prod.FeederChange(prot.MCS_RCV_INT[0], prot.MCS_RCV_INT[1], nVal);
                                }
                                else
                                {
                                    // The listed codes go to one open PIC window only, with
                                    // g_PickPIC taking precedence over g_PIC when both exist.
                                    if ((Global.g_PIC != null) || (Global.g_PickPIC != null))
                                    {
                                        if (recmsg.Equals("P2245") ||
                                            recmsg.Equals("P2205") ||
                                            recmsg.Equals("P2645") ||
                                            recmsg.Equals("P2395") ||
                                            recmsg.Equals("P2705") ||
                                            recmsg.Equals("P2605") ||
                                            recmsg.Equals("A3165") ||
                                            recmsg.Equals("A3625") ||
                                            recmsg.Equals("A3615"))
                                        {
                                            if (Global.g_PickPIC != null)
                                            {
                                                Global.g_PickPIC.GetMsg();
                                            }
                                            else
                                            {
                                                if (Global.g_PIC != null)
                                                {
                                                    Global.g_PIC.GetMsg();
                                                }
                                            }
                                        }
                                    }

                                    #region MARK

                                    if (Global.g_MarkInsp != null)
                                    {
                                        #region MARK 인식 파일 장시 문의 프로토콜
                                        // For both codes, a 1 in MCS_RCV_INT[1] asks the operator.
                                        // The reply echoes MCS_RCV_INT[0] and adds 2 for Retry or
                                        // 0 for any other answer.
                                        if ((prot.RCV_ProcessMsg == "V4065") || (prot.RCV_ProcessMsg == "V4165"))
                                        {
                                            if (prot.MCS_RCV_INT[1] == 1)
                                            {
                                                // SendClearData resets the shared outgoing buffer
                                                // before the fields and body are filled.
                                                Global.g_Protocols.SendClearData();
                                                Global.g_Protocols.SND_ProcessMsg = "V4062";
                                                Global.g_Protocols.SND_HeadMsg = "I2";
                                                Global.g_Protocols.SND_BODY_ARRAY.Add(prot.MCS_RCV_INT[0]);

                                                Confirm cf = new Confirm();
                                                cf.SetMessage(GlobalLocalization.GetString("Mark.RecognitionError"));

                                                if (cf.ShowDialog() == DialogResult.Retry)
                                                {
                                                    Global.g_Protocols.SND_BODY_ARRAY.Add(2);
                                                }
                                                else
                                                {
                                                    Global.g_Protocols.SND_BODY_ARRAY.Add(0);
                                                }

                                                string sbufmsg = string.Empty;
                                                // After a successful send, the reply code and result
                                                // are read from Global.g_Protocols; a different code
                                                // or a non-zero result shows Communication Error. A
                                                // send that returns false shows nothing.
                                                if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref sbufmsg))
                                                {
                                                    if (Global.g_Protocols.RCV_ProcessMsg == "V4063")
                                                    {
                                                        if (Global.g_Protocols.MCS_RCV_INT[1] != 0)
                                                        {
                                                            Global.MessageOpen("Communication Error", Define.M_ERROR);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Global.MessageOpen("Communication Error", Define.M_ERROR);
                                                    }
                                                }
                                            }
                                        }
                                        else if ((prot.RCV_ProcessMsg == "V4075") || (prot.RCV_ProcessMsg == "V4175"))
                                        {
                                            // Same exchange as the branch above, with V4072 sent
                                            // and V4073 expected back.
                                            if (prot.MCS_RCV_INT[1] == 1)
                                            {
                                                Global.g_Protocols.SendClearData();
                                                Global.g_Protocols.SND_ProcessMsg = "V4072";
                                                Global.g_Protocols.SND_HeadMsg = "I2";
                                                Global.g_Protocols.SND_BODY_ARRAY.Add(prot.MCS_RCV_INT[0]);

                                                Confirm cf = new Confirm();
                                                cf.SetMessage(GlobalLocalization.GetString("Mark.RecognitionError"));

                                                if (cf.ShowDialog() == DialogResult.Retry)
                                                {
                                                    Global.g_Protocols.SND_BODY_ARRAY.Add(2);
                                                }
                                                else
                                                {
                                                    Global.g_Protocols.SND_BODY_ARRAY.Add(0);
                                                }

                                                string sbufmsg = string.Empty;
                                                if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref sbufmsg))
                                                {
                                                    if (Global.g_Protocols.RCV_ProcessMsg == "V4073")
                                                    {
                                                        if (Global.g_Protocols.MCS_RCV_INT[1] != 0)
                                                        {
                                                            Global.MessageOpen("Communication Error", Define.M_ERROR);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Global.MessageOpen("Communication Error", Define.M_ERROR);
                                                    }
                                                }
                                            }
                                            else if (prot.MCS_RCV_INT[1] == 9)
                                            {
                                                // Flag 9 passes floats 3 to 8 and integer 2 first,
                                                // then floats 0 to 2, in the order InterruptValue
                                                // takes them.
                                                Global.g_MarkInsp.InterruptValue(prot.MCS_RCV_FLOAT[3],
                                                                                 prot.MCS_RCV_FLOAT[4],
                                                                                 prot.MCS_RCV_FLOAT[5],
                                                                                 prot.MCS_RCV_FLOAT[6],
                                                                                 prot.MCS_RCV_FLOAT[7],
                                                                                 prot.MCS_RCV_FLOAT[8],
                                                                                 prot.MCS_RCV_INT[2],
                                                                                 prot.MCS_RCV_FLOAT[0],
                                                                                 prot.MCS_RCV_FLOAT[1],
                                                                                 prot.MCS_RCV_FLOAT[2]);
                                            }
                                        }
                                        #endregion MARK 인식 파일 장시 문의 프로토콜
                                    }

                                    #endregion MARK
                                            
                                    #region Part
                                    if (Global.g_PartInspection != null)
                                    {
                                        if (recmsg.Equals("V4085"))
                                        {
                                            // Flags 1 and 8 both reply with V4082. Because ||
                                            // short-circuits, flag 1 never shows the dialog and
                                            // always answers 2, while flag 8 shows it and answers
                                            // 2 for Retry, else 0. The dialog is built from
                                            // MCS_RCV_INT[2] in both cases.
                                            if (prot.MCS_RCV_INT[1] == 1 || prot.MCS_RCV_INT[1] == 8)
                                            {
                                                Confirm cf = new Confirm();
                                                cf.SetMessage(prot.MCS_RCV_INT[2]);
                                                        
                                                Global.g_Protocols.SendClearData();
                                                Global.g_Protocols.SND_ProcessMsg = "V4082";
                                                Global.g_Protocols.SND_HeadMsg = "I2";
                                                Global.g_Protocols.SND_BODY_ARRAY.Add(prot.MCS_RCV_INT[0]);
                                                if (prot.MCS_RCV_INT[1] == 1 || cf.ShowDialog() == DialogResult.Retry)
                                                {
                                                    Global.g_Protocols.SND_BODY_ARRAY.Add(2);
                                                }
                                                else
                                                {
                                                    Global.g_Protocols.SND_BODY_ARRAY.Add(0);
                                                }

                                                string sbufmsg = string.Empty;
                                                if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref sbufmsg))
                                                {
                                                    if (Global.g_Protocols.RCV_ProcessMsg == "V4083")
                                                    {
                                                        if (Global.g_Protocols.MCS_RCV_INT[1] != 0)
                                                        {
                                                            Global.MessageOpen("Communication Error", Define.M_ERROR);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Global.MessageOpen("Communication Error", Define.M_ERROR);
                                                    }
                                                }
                                            }
                                            else if (prot.MCS_RCV_INT[1] == 9 || prot.MCS_RCV_INT[1] == 2 || prot.MCS_RCV_INT[1] > 20) // 파트인식 트리거로 인한 주변환경 INT 데이터가 20보다 크므로 파트인식으로 강제 전송.
                                            {
                                                Global.g_PartInspection.SetInterrupt(prot.MCS_RCV_FLOAT[0], prot.MCS_RCV_FLOAT[1], prot.MCS_RCV_FLOAT[2]);
                                            }
                                        }
                                        else if (recmsg.Equals("V4082"))
                                        {
                                            // A received V4082 with 4 in MCS_RCV_INT[1] switches
                                            // the control interrupt off.
                                            if (prot.MCS_RCV_INT[1] == 4)
                                            {
                                                Global.g_PartInspection.SetCtlInterrupt(false);
                                            }
                                        }
                                    }

                                    #endregion 파트인식 프로토콜

                                    #region 현재 프로토콜
                                    if (recmsg.Equals("P2025"))      //생산 종료 했을시 
                                    {
                                        // Values 8 and 9 both save the quantities. Only 9 also
                                        // ends the run: it shows the end message, clears the 20 by
                                        // 2000 step display and unlocks the controls.
                                        if (prot.MCS_RCV_INT[0] == 9 || prot.MCS_RCV_INT[0] == 8)
                                        {
                                            if (prot.MCS_RCV_INT[0] == 9)
                                            {
                                                // The end message uses interval 0, where the start
                                                // messages use 800.
                                                DisplayMessage(0, GlobalLocalization.GetString("Production.End"));
                                                Define.RunMode = 3;
                                                SetRemoteRunState(0);
                                                for (int i = 0; i < 20; i++)
                                                {
                                                    for (int j = 0; j < 2000; j++)
                                                    {
                                                        Global.g_ArStepDisp[i, j] = 0;
                                                    }
                                                }
                                                prod.RunImageChange();
                                                mainCtl.ChangeButton(true);
                                                edit.ChangeControl(true);
                                                edit.ImageStepInit();
                                            }
                                            ProduceQuatityFileSave();
                                        }
                                    }
                                    else if (recmsg.Equals("P2022"))        //생산 시작 프로토콜
                                    {
                                        // A value of 0 ends the run. If RunMode was 0, a bare
                                        // P2080 with an empty body is sent first; then RunMode
                                        // becomes 3 and the counts are saved. Each of 6 through 10
                                        // only sets RunState 2, and other values are ignored.
                                        if (prot.MCS_RCV_INT[0] == 0)
                                        {
                                            if (Define.RunMode == 0)
                                            {
                                                Global.g_Protocols.SendClearData();
                                                Global.g_Protocols.SND_ProcessMsg = "P2080";
                                                string sbufmsg = string.Empty;
                                                Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref sbufmsg);
                                            }
                                            Define.RunMode = 3;
                                            SetRemoteRunState(0);
                                            prod.RunImageChange();
                                            mainCtl.ChangeButton(true);
                                            edit.ChangeControl(true);
                                            ProduceQuatityFileSave();
                                        }
                                        else if (prot.MCS_RCV_INT[0] == 6)              //발신 변위 센서 이상 확인
                                        {
                                            Define.RunState = 2;
                                        }
                                        else if (prot.MCS_RCV_INT[0] == 7)              //유효 거리 에러
                                        {
                                            Define.RunState = 2;
                                        }
                                        else if (prot.MCS_RCV_INT[0] == 8)              //Material 감지-IN 동작중
                                        {
                                            Define.RunState = 2;
                                        }
                                        else if (prot.MCS_RCV_INT[0] == 9)              //Machine 동작중 메세지
                                        {
                                            Define.RunState = 2;
                                        }
                                        else if (prot.MCS_RCV_INT[0] == 10)             //PCB 감지-IN 동작중
                                        {
                                            Define.RunState = 2;
                                        }
                                    }
                                    else if (prot.RCV_ProcessMsg == "P2055") //생산 수량 업데이트
                                    {
                                        prod.ProdStateWrite();
                                    }
                                    else if (prot.RCV_ProcessMsg == "P2065") //Conveyor PCB 현재 위치 
                                    {
                                        prod.ConveyorDisplayPCB();
                                    }
                                    else if (prot.RCV_ProcessMsg == "P2285") //현재 생산중인 스텝 
                                    {
                                        // Clears the whole step display array, the same range as
                                        // at the end of production.
                                        for (int i = 0; i < 20; i++)
                                        {
                                            for (int j = 0; j < 2000; j++)
                                            {
                                                Global.g_ArStepDisp[i, j] = 0;
                                            }
                                        }
                                    }
                                    else if (recmsg.Equals("P2075"))
                                    {
                                        // P2075 chooses by header: I1 and I2 call different
                                        // product-view handlers, and any other header does
                                        // nothing.
                                        if (prot.RCV_HeadMsg == "I1")
                                        {
                                            prod.PartEmpty();
                                        }
                                        else if (prot.RCV_HeadMsg == "I2")
                                        {
                                            prod.AutoPartRefill();
                                        }
                                    }
                                    else if (prot.RCV_ProcessMsg == "P2185") //경고음 프로토콜
                                    {
                                        prod.PartAlarm();
                                    }
                                    else if (prot.RCV_ProcessMsg == "P2135") //ou표시
                                    {
                                        prod.StepDisplay();
                                    }
                                    else if (prot.RCV_ProcessMsg == "P2145") //H표시
                                    {
                                        edit.StepDisplay();
                                    }
                                    else if (prot.RCV_ProcessMsg == "P2165") //Speed 표시
                                    {
                                        // Read through Global.g_Interruptprotocol, the same object
                                        // as prot; the speed goes to the gauge and, on a separate
                                        // thread, to the remote DB.
                                        int nValue = Global.g_Interruptprotocol.MCS_RCV_INT[0];
                                        prod.SetGauge(nValue);
                                        SetRemoteMachineSpeed(nValue);
                                    }
                                    else if (prot.RCV_ProcessMsg == "P2155") //prsd
                                    {
                                        prod.UpdateRemainTime();
                                        prod.AirFilterState();
                                    }
                                    else if (prot.RCV_ProcessMsg == "M1095") //Feeder 교체 요청시
                                    {
                                        int nVal = -1;
                                        if(Convert.ToInt32(prot.MCS_RCV_BODY_COUNT[0]) > 3)
                                        {
                                            try
                                            {
                                                nVal = prot.MCS_RCV_INT[3];
                                            }
                                            catch
                                            {
                                                nVal = -1;
                                            }
                                        }
                                        prod.FeederChange(prot.MCS_RCV_INT[0], prot.MCS_RCV_INT[1], nVal);
                                    }
                                    else if (recmsg.Equals("M1045"))
                                    {
                                        if (prot.RCV_HeadMsg == "I1")
                                        {
                                            // Button 1 starts only when a job is open and RunMode
                                            // is not 0. Unlike MachineRun, it shows no RunOption,
                                            // DataCheck or loading window. RunMode is set to 0
                                            // before ProductionRun, which then sets 0 or 3 by
                                            // result.
                                            if (prot.MCS_RCV_INT[0] == 1)  // GREEN BUTTON - RUN
                                            {
                                                //파일을 선택해라
                                                if (Define.JobFileName == string.Empty)
                                                {
                                                    Global.MessageOpen(GlobalLocalization.GetString("Job.NoOpen"), Define.M_ERROR);
                                                    return;
                                                }
                                                //동작 체크
                                                if (Define.RunMode != 0) // 대기 중
                                                {
                                                    if (!CheckJobFile())
                                                    {
                                                        Global.MessageOpen(GlobalLocalization.GetString("Job.NoProcess"), Define.M_ERROR);
                                                        return;
                                                    }

                                                    //구동 시작
                                                    Define.RunMode = 0;
                                                    HybridRun(Define.RunMode);
                                                }
                                            }
                                            else if (prot.MCS_RCV_INT[0] == 2) // RED BUTTON - STOP
                                            {
                                                // Button 2 stops only in RunMode 0, while MachineRun
                                                // also stops in mode 1.
                                                if (Define.RunMode == 0)
                                                {
                                                    if (!sendprotocol.SendStop())
                                                    {
                                                        return;
                                                    }                                                    
                                                }
                                            }
                                            else if (prot.MCS_RCV_INT[0] == 3) // BLACK BUTTON - MARK CHANGE
                                            {
                                                // Buttons 3 and 4 answer Global.g_InterruptMsg, when
                                                // one exists, with 0 and 8.
                                                if (Global.g_InterruptMsg != null)
                                                {
                                                    Global.g_InterruptMsg.SendResult(0, true);
                                                }
                                            }
                                            else if (prot.MCS_RCV_INT[0] == 4) // YELLOW BUTTON - SCANNING TABLE SEE DISPENSOR
                                            {
                                                if (Global.g_InterruptMsg != null)
                                                {
                                                    Global.g_InterruptMsg.SendResult(8, true);
                                                }
                                            }
                                        }
                                    }
                                    else if (recmsg.Equals("M1005")) //메시지 처리
                                    {
                                        // env is rebuilt when null before the message code is
                                        // passed on. Unless RunMode is already 3, a value of 1
                                        // also returns the UI to its stopped state.
                                        if(env == null)
                                        {
                                            env = new UCEnvironment();
                                            pnlMain.Controls.Add(env);
                                        }
                                        env.InterruptMessage(prot.MCS_RCV_INT[0]);
                                        if (Define.RunMode != 3)
                                        {
                                            if (prot.MCS_RCV_INT[0] == 1)
                                            {
                                                Define.RunMode = 3;
                                                SetRemoteRunState(0);
                                                prod.RunImageChange();
                                                mainCtl.ChangeButton(true);
                                                edit.ChangeControl(true);
                                                edit.ImageStepInit();
                                            }
                                        }
                                    }
                                    #endregion 현재 프로토콜
                                }
                            }
                        }
                    }
                    break;
                case 2034:
                    if (!Define.bSimul)
                    {
                        CaldeTorVision.fnDllCloseStatusDlg();
                    }
                    break;
            }

            // After the switch, messages continue to the default Form processing.
            base.WndProc(ref m);
        }
        #endregion Win32 API

        //작업 파일 확인
        private void SaveCheckFile()
        {
            // Asks only when Define.bSave is set and a job is open. Yes converts .prg or .clm to
            // .ssc if the user agrees, writes the job and sends the DB files; No or a failure just
            // returns. The saved file is not reloaded here, unlike in SAVE and CheckJobFile.
            if (Define.bSave && Define.JobFileName != string.Empty)
            {
                if (Global.MessageOpen(GlobalLocalization.GetString("Job.Save"), Define.M_YESNO))
                {
                    Define.bNew = false;
                    if(!PrgToCaldetorFileConvert())
                    {
                        return;
                    }

                    WriteCaldetorJob write = new WriteCaldetorJob();
                    if(!write.WriteJob())
                    {
                        return;
                    }

                    env.DBFileSend();                    
                }
            }
        }

        public bool CheckJobFile()
        {
            // Renaming comes first, so a declined rename blocks the run. With pending changes the
            // operator must save, and No or a failed write returns false. The file is then read
            // back, and a read failure clears the job.
            if (!PrgToCaldetorFileConvert())
            {
                return false;
            }

            if (Define.bSave && Define.JobFileName != "")
            {
                if (Global.MessageOpen(GlobalLocalization.GetString("Job.Save"), Define.M_YESNO))
                {
                    Define.bNew = false;
                    WriteCaldetorJob write = new WriteCaldetorJob();
                    if (!write.WriteJob())
                    {
                        return false;
                    }
                    // The loading window opens only after the write succeeds, and both exits below
                    // close it.
                    ShowLoading();
                    env.DBFileSend();
                    ReadCaldetorJob reLoad = new ReadCaldetorJob();
                    if (!reLoad.OpenJob(Define.JobFileName))
                    {
                        Global.MessageOpen(GlobalLocalization.GetString("Job.ReadError"), Define.M_ERROR);
                        Define.JobFileName = "";
                        uStatusBar.Panels[0].Text = string.Empty;
                        HideLoading();
                        return false;
                    }
                    reLoad.DBMatch();

                    edit.InitImage();
                    edit.SetProgramFeeder();
                    uStatusBar.Panels[0].Text = Define.JobFileName;
                    HideLoading();
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        //프로그램 종료시 발생하는 이벤트
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused in RunMode 0 or 1. After that, unsaved work is offered for saving
            // and the exit is confirmed; declining clears bReStart, so a pending ReStart is
            // dropped too.
            if (Define.RunMode == 0 || Define.RunMode == 1)
            {
                Global.MessageOpen(GlobalLocalization.GetString("Machine.Running"), Define.M_ERROR);
                e.Cancel = true;
                return;
            }

            SaveCheckFile();

            if (!Global.MessageOpen(GlobalLocalization.GetString("Program.Exit"), Define.M_YESNO))
            {
                Define.bReStart = false;
                e.Cancel = true;
                return;
            }

            // NetWorkInfomation 1 or 2 makes env send MMIConnect(0) before the socket goes down.
            if (Define.NetWorkInfomation == 1 || Define.NetWorkInfomation == 2)
            {
                env.MMIConnect(0);
            }
            // SocketDisConnect is set before the disconnect, and the socket is told to disconnect
            // only when Define.SocketClientState is set.
            Define.SocketDisConnect = true;
            if (Define.SocketClientState)
            {
                Global.g_Socket.SocketDisconnected();
            }
            
            // The views are disposed and their fields cleared while the form is still closing.
            if(edit != null)
                edit.Dispose();
            edit = null;

            if(env != null)
                env.Dispose();
            env = null;
        }


        #region 소프트웨어 아이콘에 상태를 표시
        private delegate void SetStatusImageCallBack(Image img, int index);
        /// <summary>
        /// Status calls may come from other threads. When InvokeRequired is true, the call is sent
        /// to the status bar's thread and this method runs again there. index is the panel
        /// position: 1 remote, 2 socket, 3 machine.
        /// </summary>
        private void SetStatusImage(Image img, int index)
        {
            if(this.uStatusBar.InvokeRequired)
            {
                this.uStatusBar.Invoke(new SetStatusImageCallBack(SetStatusImage), new object[] { img, index });
            }
            else
            {
                uStatusBar.Panels[index].Appearance.Image = img;
            }
        }

        /// <summary>
        /// Panel 2 shows CONNECT for true and DISCONNECT for false.
        /// </summary>
        public void SocketStatus(bool conn)
        {
            if (conn)
            {
                SetStatusImage(Resources.CONNECT, 2);
            }
            else
            {
                SetStatusImage(Resources.DISCONNECT, 2);
            }
        }

        /// <summary>
        /// Panel 3 shows the connect image for 1, disconnect for 2 and wait for 3; any other value
        /// leaves the image unchanged.
        /// </summary>
        public void MCSStatus(int conn)
        {
            if (conn == 1) //Connect
            {                
                SetStatusImage(Resources.CONNECT, 3);
            }
            else if (conn == 2) //DisConnect
            {                
                SetStatusImage(Resources.DISCONNECT, 3);
            }
            else if (conn == 3)
            {
                SetStatusImage(Resources.WAIT, 3);
            }
        }        

        /// <summary>
        /// Panel 1 follows Define.bRemoteConn as ReadOption left it.
        /// </summary>
        private void RemoteStatus()
        {
            if(Define.bRemoteConn)
            {
                SetStatusImage(Resources.CONNECT, 1);
            }
            else
            {
                SetStatusImage(Resources.DISCONNECT, 1);
            }
        }
        #endregion

        /// <summary>
        /// Sets the restart flag and closes. FormClosing can still cancel, and declining the exit
        /// prompt clears the flag again.
        /// </summary>
        public void ReStart()
        {
            Define.bReStart = true;
            this.Close();
        }
        #region frmLoad LoadoingWindow Setting
        /// <summary>
        /// The loading window runs its own modal loop on a separate thread, so it keeps painting
        /// while the UI thread is busy. The main form is disabled meanwhile. If a loading thread
        /// already runs, this returns at once. Exceptions are swallowed.
        /// </summary>
        public void ShowLoading()
        {
            try
            {
                // A second ShowLoading while one window is up does nothing, so nested show and
                // hide pairs collapse into one window, which the first HideLoading closes.
                if (thLoad != null)
                    return;
                // The form is disabled before the thread starts, and HideLoading enables it again.
                this.UseEnable(false);
                // The position is computed on the UI thread and handed to the loading thread as
                // its start argument.
                Point p = AdjustLocation();

                thLoad = new Thread(LoadDialog);
                thLoad.Start(p);

            }
            catch
            { }
        }
        /// <summary>
        /// Switches to the form's thread when called from elsewhere; exceptions are swallowed.
        /// </summary>
        private void UseEnable(bool flag)
        {
            try
            {
                if (this.InvokeRequired)
                    this.Invoke(new EnableCallBack(UseEnable), new object[] { flag });
                else
                    this.Enabled = flag;
            }
            catch
            { }
        }
        /// <summary>
        /// Used with Invoke to re-enter UseEnable and CloseLoadDialog on the owning thread.
        /// </summary>
        private delegate void EnableCallBack(bool flag);
        public delegate void CloseDelagateCallBack();

        /// <summary>
        /// Runs on thLoad. ShowDialog blocks this thread until CloseLoadDialog closes the splash;
        /// the splash is disposed only after its modal loop has ended.
        /// </summary>
        private void LoadDialog(object p)
        {
            try
            {
                frmLoad form = new frmLoad();
                form.StartPosition = FormStartPosition.Manual;
                form.Location = (Point)p;
                // splash is published before ShowDialog so that HideLoading can wait for its
                // handle.
                splash = form;
                form.ShowDialog();
                form.Dispose();
            }
            catch
            {
                 
            }
        }
        /// <summary>
        /// The splash belongs to thLoad, so closing goes through splash.Invoke onto that thread.
        /// There its DialogResult ends its modal loop; Mono ignores Close while another modal
        /// window is active or has disabled the splash.
        /// </summary>
        private void CloseLoadDialog()
        {
            try
            {
                if (splash.InvokeRequired)
                    splash.Invoke(new CloseDelagateCallBack(CloseLoadDialog));
                else
                    splash.DialogResult = DialogResult.Cancel;
            }
            catch { }
        }
        /// <summary>
        /// Offsets the point from the form's center by 80 and 85. Example: a form at (100, 50)
        /// sized 1080 by 1024 gives (560, 477).
        /// </summary>
        private Point AdjustLocation()
        {
            int iX = Location.X + this.Width / 2 - 80;
            int iY = Location.Y + this.Height / 2 - 85;

            return new Point(iX, iY);
        }
        
        /// <summary>
        /// Does nothing while no loading thread runs. Otherwise it waits until thLoad has made the
        /// splash's window, re-enables the form, closes the splash, waits for thLoad to end and
        /// clears both fields so the next ShowLoading can start a new one.
        /// </summary>
        public void HideLoading()
        {
            try
            {
                if (thLoad == null)
                    return;
                // Invoke needs a created handle, so this waits in 10 ms steps until the splash
                // window exists, or stops waiting if the thread has already ended.
                while (thLoad.IsAlive && (splash == null || !splash.IsHandleCreated))
                    Thread.Sleep(10);
                this.UseEnable(true);
                // Only a live thread has a splash to close. Join then blocks until the modal loop
                // returns and the splash is disposed.
                if (thLoad.IsAlive)
                    CloseLoadDialog();
                thLoad.Join();
                splash = null;
                thLoad = null;
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is written to the console.
                Console.WriteLine(ex.Message);

            }
        }
        #endregion frmLoad LoadoingWindow Setting

        /// <summary>
        /// Skipped without a remote connection. Each call starts a new named thread, so the DB
        /// write runs apart from the caller. State 1 is sent on a start, and 0 on a stop or
        /// failure.
        /// </summary>
        private void SetRemoteRunState(int state)
        {
            if (!Define.bRemoteConn)
                return;

            Thread thState = new Thread(new ParameterizedThreadStart(SetUpdateMachineStatus));
            thState.Name = "runstatethread";
            thState.Start(state);            
        }

        private void SetUpdateMachineStatus(object obj)
        {
            // The boxed int passed to Thread.Start is converted back before SetState.
            Global.g_RemoteDB.SetState(Convert.ToInt32(obj));
        }

        /// <summary>
        /// Same pattern as SetRemoteRunState, for the speed reported by message P2165.
        /// </summary>
        private void SetRemoteMachineSpeed(int speed)
        {
            if (!Define.bRemoteConn)
                return;

            Thread thState = new Thread(new ParameterizedThreadStart(SetUpdateSpeed));
            thState.Name = "speedthread";
            thState.Start(speed);
        }

        private void SetUpdateSpeed(object obj)
        {
            Global.g_RemoteDB.SetSpeed(Convert.ToInt32(obj));
        }

        private void CloseMCS()
        {
            
        }

        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }
    }

}
