/*
 * Shows images full screen in a borderless, maximized form. Files come from FileEx, ImageEx scales
 * them, and picBox draws the result at a scroll offset that changes on each repaint. A guMenu
 * strip drives navigation, scale, rotation, background colour and lock. A low-level keyboard hook,
 * installed in the constructor, routes each key by mouse.State: in Image state it swallows every
 * key and maps it to a viewer action, in OpenFile state it passes keys on, and in other states it
 * passes only Enter, Escape and Space. Print Screen clears any clipboard image, and a timer closes
 * the app when ProcScanner reports a match. frmMain_Load applies settings while load_settings is
 * true, and CloseApplication saves them.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace guViewerEx {
    public class frmMain : Form {
        /// <summary>
        /// Standard Win32 message ids that arrive as wParam in the low-level keyboard hook;
        /// KeyboardEvent compares against them to tell a press from a release.
        /// </summary>
        private const int WM_KEYDOWN    = 0x0100;
        private const int WM_KEYUP      = 0x0101;
        /// <summary>
        /// Hook type that asks SetWindowsHookEx for a low-level keyboard hook, which sees key
        /// events for the whole desktop, not only this window.
        /// </summary>
        private const int WH_KEYBOARD_LL = 13;
        /// <summary>
        /// Set of pending scroll directions: arrow presses add to it, arrow releases clear it,
        /// picBox_Paint removes each one whose bound is reached, and timer_Tick stops once it
        /// reports Nowhere.
        /// </summary>
        private DirectionEx direction   = new DirectionEx();

        /// <summary>
        /// SetLastError = true makes a failing call's error code readable afterwards through
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr SetWindowsHookEx(int id, LowLevelKeyboardProc callback, IntPtr hMod, uint dwThreadId);
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool UnhookWindowsHookEx(IntPtr hook);     
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr CallNextHookEx(IntPtr hook, int nCode, IntPtr wp, IntPtr lp);
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr GetModuleHandle(string name);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern short GetAsyncKeyState(Keys key);

        /// <summary>
        /// Must match the native KBDLLHOOKSTRUCT field order and sizes, because the hook's lParam
        /// is copied into it with Marshal.PtrToStructure; only key is read here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct KBDLLHOOKSTRUCT
        {
            /// <summary>
            /// The virtual-key code, read directly as the Keys enum so KeyboardEvent can switch on
            /// it.
            /// </summary>
            public Keys key;
            public int  scanCode;
            public int  flags;
            public int  time;
            public IntPtr extra;
        }

        private delegate IntPtr LowLevelKeyboardProc(int nCode, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Keeps the hook delegate referenced for the form's lifetime, so the garbage collector
        /// cannot collect it while native code still holds a pointer to it.
        /// </summary>
        private LowLevelKeyboardProc objKeyboardProcess;

        private System.ComponentModel.IContainer components;
        private PictureBox picBox;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Timer timer_proc;
        private OpenFileDialog openFileDialog;
        /// <summary>
        /// Its Tick is wired to mouse.TickMouse in frmMain_Load.
        /// </summary>
        public System.Windows.Forms.Timer timer_mouse;
        public guMenu MainMenu;
        /// <summary>
        /// Its Tick is wired to mouse.TickMouse's counterpart, mouse.TickMenu, in frmMain_Load.
        /// </summary>
        public System.Windows.Forms.Timer timer_menu;
        /// <summary>
        /// Moved off screen to (-100, -100) in frmMain_Load; focus_Focus parks keyboard focus on
        /// it.
        /// </summary>
        public Button focus;
        private Label labelPage;

        /// <summary>
        /// Read right after frmDialog.ShowDialog returns: msg_result is treated as whether the user
        /// accepted, msg_check as whether further prompts should stop.
        /// </summary>
        public static bool msg_result;
        public static bool msg_check;

        /// <summary>
        /// Handle from SetWindowsHookEx. Zero means no hook is installed. Dispose unhooks it and
        /// resets it, and CallNextHookEx receives it when a key is passed on.
        /// </summary>
        IntPtr ptrHook;
        private Color bgColor = Color.Gray;
        private string[] args;
        /// <summary>
        /// True from the start of frmMain_Load until the first image is shown. While it is set,
        /// menu handlers store values without refreshing and CloseApplication does nothing.
        /// </summary>
        private bool load_settings;
        /// <summary>
        /// MOVE_INTERVAL is the pixel step per repaint or wheel notch. With TIMER_INTERVAL at 25
        /// ms, a held arrow scrolls about 40 px every 25 ms, roughly 1600 px per second.
        /// TIMER_PROC_INTERVAL puts 10 s between process scans.
        /// </summary>
        private const int MOVE_INTERVAL = 40;
        private const int TIMER_INTERVAL = 25;
        private const int TIMER_PROC_INTERVAL = 10000;

        private FileEx files        = new FileEx();
        private ImageEx image       = new ImageEx();
        private MouseEx mouse       = new MouseEx();
        private SettingsEx settings = new SettingsEx();
        private ProcScanner scanner = new ProcScanner();
        private Thread updThread;

        /// <summary>
        /// Draw offsets of the image inside picBox. min_* is the top/left-most offset (0, or the
        /// centring offset) and max_* the most negative one, so cur_* stays in [max, min].
        /// Scrolling up or left raises cur toward min.
        /// </summary>
        private int min_left_pos;
        private int min_top_pos;
        private int max_left_pos;
        private int max_top_pos;
        private int cur_left_pos;
        private int cur_top_pos;

        #region Dispose
        // Dispose
        protected override void Dispose(bool disposing) {
            // The global hook is removed first, so Windows stops calling KeyboardEvent on a form
            // being torn down.
            if (ptrHook != IntPtr.Zero) {
                UnhookWindowsHookEx(ptrHook);
                ptrHook = IntPtr.Zero;
            }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            picBox = new PictureBox();
            timer = new System.Windows.Forms.Timer(components);
            labelPage = new Label();
            timer_proc = new System.Windows.Forms.Timer(components);
            openFileDialog = new OpenFileDialog();
            timer_mouse = new System.Windows.Forms.Timer(components);
            timer_menu = new System.Windows.Forms.Timer(components);
            focus = new Button();
            MainMenu = new guMenu();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // picBox
            // 
            this.picBox.Location = new System.Drawing.Point(12, 12);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(102, 54);
            this.picBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picBox.TabIndex = 0;
            this.picBox.TabStop = false;
            this.picBox.MouseWheel += new MouseEventHandler(this.picBox_MouseWheel);
            this.picBox.MouseMove += new MouseEventHandler(this.picBox_MouseMove);
            this.picBox.MouseClick += new MouseEventHandler(this.picBox_MouseClick);
            this.picBox.Paint += new PaintEventHandler(this.picBox_Paint);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // labelPage
            // 
            this.labelPage.AutoSize = true;
            this.labelPage.BackColor = Color.White;
            this.labelPage.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.labelPage.Location = new System.Drawing.Point(120, 9);
            this.labelPage.Name = "labelPage";
            this.labelPage.Padding = new Padding(2, 4, 1, 0);
            this.labelPage.Size = new System.Drawing.Size(44, 22);
            this.labelPage.TabIndex = 1;
            this.labelPage.Text = "label";
            labelPage.MouseWheel += new MouseEventHandler(this.picBox_MouseWheel);
            labelPage.MouseMove += new MouseEventHandler(this.picBox_MouseMove);
            labelPage.MouseClick += new MouseEventHandler(this.picBox_MouseClick);
            focus.Location = new Point(120, 36);
            focus.Name = "focus";
            focus.Size = new System.Drawing.Size(80, 30);
            focus.TabIndex = 4;
            focus.Text = "For Focus";
            focus.UseVisualStyleBackColor = true;
            focus.MouseWheel += new MouseEventHandler(this.picBox_MouseWheel);
            focus.MouseMove += new MouseEventHandler(this.picBox_MouseMove);
            focus.MouseClick += new MouseEventHandler(this.picBox_MouseClick);
            //
            // MainMenu
            //
            MainMenu.BackColor = SystemColors.Control;
            MainMenu.Location = new Point(15, 72);         
            MainMenu.Name = "MainMenu";
            MainMenu.Size = new System.Drawing.Size(600, 26);
            MainMenu.TabIndex = 3;
            MainMenu.Template = MenuPositions.Bottom;
            MainMenu.Button_Position += new VoidEventHandler(this.MainMenu_Button_Position);
            MainMenu.Button_Rotate += new IntEventHandler(this.MainMenu_Button_Rotate);
            MainMenu.Button_Open += new VoidEventHandler(this.MainMenu_Button_Open);
            MainMenu.Button_Color += new ColorEventHandler(this.MainMenu_Button_Color);
            MainMenu.Button_Lock += new BoolEventHandler(this.MainMenu_Button_Lock);
            MainMenu.Button_Scale += new ScaleModeEventHandler(this.MainMenu_Button_Scale);
            MainMenu.Combo_Image += new IntEventHandler(this.MainMenu_Combo_Image);
            MainMenu.Combo_Scale += new IntEventHandler(this.MainMenu_Combo_Scale);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(627, 110);
            this.ControlBox = false;
            this.Controls.Add(this.focus);
            this.Controls.Add(this.MainMenu);
            this.Controls.Add(this.labelPage);
            this.Controls.Add(this.picBox);
            this.Cursor = Cursors.Arrow;
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmMain";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "guViewerEx";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.MouseWheel += new MouseEventHandler(this.picBox_MouseWheel);
            this.MouseClick += new MouseEventHandler(this.picBox_MouseClick);
            this.MouseMove += new MouseEventHandler(this.picBox_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Interface
        /// <summary>
        /// Screen coordinates of the cursor, read through the static Cursor class.
        /// </summary>
        public static Point CursorPosition {
            get {
                return Cursor.Position;
            }
        }

        /// <summary>
        /// When called off the UI thread, the update is marshalled with Invoke and waits until it
        /// has run; otherwise the text is set directly. The two methods below follow the same
        /// pattern.
        /// </summary>
        public void labelPage_Text(string text) {
            if (this.labelPage.InvokeRequired) {
                this.Invoke(new StringEventHandler(delegate(string value) {
                    this.labelPage.Text = value; }
                ), new object[] { text });
                return;
            }
            this.labelPage.Text = text;
        }

        /// <summary>
        /// Moves the menu by value pixels relative to where it is; it does not set an absolute
        /// position.
        /// </summary>
        public void MainMenu_Top(int value) {
            if (this.MainMenu.InvokeRequired) {
                this.Invoke(new IntEventHandler(delegate(int v_value) {
                    this.MainMenu.Top += v_value; }
                ), new object[] { value });
                return;
            }
            this.MainMenu.Top += value;
        }

        /// <summary>
        /// Moves keyboard focus to the off-screen button.
        /// </summary>
        public void focus_Focus() {
            if (this.focus.InvokeRequired) {
                this.Invoke(new VoidEventHandler(delegate() {
                    this.focus.Focus(); }
                ));
                return;
            }
            this.focus.Focus();
        }
        #endregion

        #region Private methods

        // Close application
        private void CloseApplication(bool stopUpdateThread) {
            // The whole body is skipped while load_settings is true, so a close during startup is
            // ignored unless the caller clears the flag first, as CheckProcesses does.
            if (!load_settings) {
                // Save settings
                if (settings != null) {
                    // For an image inside an archive, LastPath keeps the archive and InnerPath the
                    // entry within it. For a plain file, InnerPath is emptied. SetExeDirectory
                    // passes the pair back to TrySetPath.
                    if (files != null) {
                        if (files.FromArchive) {
                            settings.LastPath  = files.OpenFileName;
                            settings.InnerPath = files.FileName;
                        }
                        else {
                            settings.LastPath  = files.FileName;
                            settings.InnerPath = "";
                        }
                    }
                    if (MainMenu != null) {
                        settings.MenuLock     = MainMenu.Locked;
                        settings.MenuPosition = MainMenu.Template;
                    }
                    settings.BackgroundColor = bgColor;
                    settings.ShowLabel       = labelPage.Visible;
                    if (image != null) {
                        settings.Angle = image.Angle;
                        // Only one scale value is saved: the user percentage in User mode,
                        // otherwise the mode itself. frmMain_Load reads it back the same way.
                        if (image.CurrentScale == ScaleMode.User) {
                            settings.ScaleInt = image.UserScale;
                        }
                        else {
                            settings.Scale = image.CurrentScale;
                        }
                    }
                    settings.Save();
                }
                // The update thread calls this with false through Invoke and stays blocked inside
                // Invoke until this returns. Aborting and joining that thread here would wait on a
                // thread that is waiting on us.
                if (stopUpdateThread) {
                    try {
                        updThread.Abort();
                        updThread.Join();
                    }
                    catch {
                    }
                }
                // Each teardown step has its own try, so one failure, such as a thread never
                // started, does not stop the remaining steps or the close.
                try {
                    mouse.menuThread.Abort();
                    mouse.menuThread.Join();
                }
                catch {
                }
                try {
                    MainMenu.Dispose();
                }
                catch {
                }
                try {
                    picBox.Dispose();
                }
                catch {
                }
                // Close app
                try {
                    // Close must run on the UI thread. From another thread it is queued with
                    // BeginInvoke, so the caller is not blocked.
                    if (this.InvokeRequired) {
                        this.BeginInvoke(new VoidEventHandler(delegate() {
                                    Close(); }
                        ));
                    }
                    else {
                        Close();
                    }
                }
                catch {
                }
            }
        }

        // Swap image
        private void SwapImage(int index) {
            // Returns quietly once the controls are disposed, which is the case after
            // CloseApplication has run.
            if (files == null)
                return;
            if (picBox.IsDisposed)
                return;
            if (MainMenu.IsDisposed)
                return;

            // Re-creates helpers if they were nulled, so the steps below can rely on them.
            if (image == null)
                image = new ImageEx();
            if (mouse == null)
                mouse = new MouseEx();

            // A negative index means nothing to show: both file and image state are emptied, the
            // no-image label is shown and picBox repaints with only the background.
            if (index < 0) {
                labelPage_Text(Constants.LabelNoImage);
                files.Clear();
                image.Clear();
                picBox.Invalidate();
                return;
            }

            files.SwapImage(index);
            // The file stream is read into image first and only then released by CloseStream;
            // reversing the two would leave nothing to decode.
            image.FromStream(files.GetFile());
            files.CloseStream();
            
            // Clears any scroll carried over from the previous image before new bounds are
            // computed.
            if (direction == null)
                direction = new DirectionEx();
            else
                direction.Clear();

            labelPage_Text(files.ShortFileName);
            // New bounds come from the new image size, and the view starts at the top,
            // horizontally centred if narrower than the screen.
            RefreshPosition(); 

            // A successful load switches the hook back to Image handling, which also ends the
            // OpenFile state set by SetDirectory.
            if (mouse.State != UserState.Image)
                mouse.State = UserState.Image;

            // For fitted modes the menu's percentage display is refreshed from image.UserScale; in
            // User mode it is left as the user set it.
            if (image.CurrentScale != ScaleMode.User)
                MainMenu.ShowPercent(image.UserScale);
     
            picBox.Invalidate();
        }

        // Мониторинг запрещённых процессов
        private void CheckProcesses(Object sender, EventArgs e) {
            // Called once from frmMain_Load and then on every timer_proc tick.
            if (scanner == null) {
                CloseApplication(true);
                return;
            } 
            else {
                // On a match, the timer is stopped so the warning is not repeated and the image is
                // hidden before the message box. load_settings is cleared so CloseApplication acts
                // even during startup.
                if (scanner.ScanProcesses()) {
                    timer_proc.Stop();
                    SwapImage(-1);
                    MessageBox.Show(Constants.ProcessesError, 
                                    Constants.CommonAttention, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    load_settings = false;
                    CloseApplication(true);
                }
            }
        }

        // Установить координаты
        private void RefreshPosition() {
            // Computes scroll bounds for the current image. For example, with picBox 1920×1080 and
            // image 1200×3000, the height exceeds the screen, so min_top is 0 and max_top is
            // 1080−3000 = −1920. The width fits, so min_left = max_left = (1920−1200)/2 = 360.
            if (image.Source == null)
                return;

            int scrWidth  = this.picBox.Width;
            int scrHeight = this.picBox.Height;
            int imgWidth  = image.Width;
            int imgHeight = image.Height;

            // TOP
            if (imgHeight > scrHeight) {
                min_top_pos = 0;
                max_top_pos = scrHeight - imgHeight;
            }
            else {
                min_top_pos = (scrHeight - imgHeight) / 2;
                max_top_pos = min_top_pos;
            }

            // LEFT
            if (imgWidth > scrWidth) {
                min_left_pos = 0;
                max_left_pos = scrWidth - imgWidth;
            }
            else {
                min_left_pos = (scrWidth - imgWidth) / 2;
                max_left_pos = min_left_pos;
            }

            // CUR POSITION
            cur_left_pos = min_left_pos;
            cur_top_pos  = min_top_pos;
        }

        // Обновить изображение
        private void RefreshImage() {
            // Does nothing before an image has been scaled. Otherwise it rescales, recomputes
            // bounds for the possibly new size, and repaints from the reset position.
            if (image == null)
                return;
            if (image.Scaled == null)
                return;
            
            image.Refresh();
            RefreshPosition();
            picBox.Invalidate();
        }

        // Проверка ассоциации
        private void CheckAssociations() {
            // Acts only when the cg association is missing. If prompting is on, ticking the
            // dialog's check turns prompting off, accepting registers the association and
            // declining clears AssociateCG. If prompting is off but AssociateCG is still true, it
            // registers without asking.
            frmDialog dlg = null;
            // Проверить и спросить ассоциации для файлов *.cg
            if (!ToolsEx.IsRegisteredCG()) {
                if (this.settings == null)
                    return;
                if (this.settings.MessageAssociations) {
                    dlg = new frmDialog(Constants.AssociateMessage, true, Constants.AssociateDontAsk);
                    dlg.ShowDialog(); 
                    if (frmMain.msg_check) {
                        this.settings.MessageAssociations = false;
                    }
                    if (frmMain.msg_result) {
                        ToolsEx.RegisterCG();
                    }
                    else {
                        this.settings.AssociateCG = false;
                    }
                }
                else if (this.settings.AssociateCG) {
                    // Ассоциировать без сообщений
                    ToolsEx.RegisterCG();
                }
            }
        }

        // Проверка обновлений
        private void CheckUpdates() {
            // On first start the user chooses Yes/No for update checks. The check itself runs at
            // most when DateCompare from LastUpdate to today is at least 7. It runs on its own
            // thread, so form loading is not held up.
            if (this.settings == null)
                return;
            // Спросить проверять или нет
            if (this.settings.FirstStart) {
                // Спросить о проверке обновлений
                DialogResult result = MessageBox.Show(Constants.UpdateMessage,
                        Constants.CommonAttention, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result == System.Windows.Forms.DialogResult.No)
                    this.settings.CheckUpdates = false;
                else
                    this.settings.CheckUpdates = true;
            }
            // Проверить обновления если необходимо
            if (this.settings.CheckUpdates && 
                Methods.DateCompare(this.settings.LastUpdate, DateTime.Today) >= 7) { // Раз в неделю
                // Only the Unavailable result stores today as LastUpdate. After an Available
                // result, or any other result, the check runs again on the next start.
                this.updThread = new Thread(new ThreadStart(delegate() {
                    switch (ToolsEx.CheckUpdates()) {
                        case UpdateState.Available: { // Доступно обновление
                            frmDialog dlg = new frmDialog(Constants.UpdateAvailable, true, Constants.UpdateDontAsk);
                            dlg.ShowDialog();
                            if (frmMain.msg_check)
                                this.settings.CheckUpdates = false;
                            if (frmMain.msg_result) {
                                if (ToolsEx.CreateUpdater(true)) {
                                    if (ToolsEx.UpdaterServer != null && ToolsEx.UpdaterFiles != null) {
                                        // The exe path, server and file list are each wrapped in
                                        // double quotes and separated by spaces, so a value
                                        // containing spaces reaches the updater as one argument.
                                        Process.Start(
                                                ToolsEx.UpdaterPath,
                                                '\"' + ToolsEx.ExePath + "\" \"" + ToolsEx.UpdaterServer + "\" \"" + ToolsEx.UpdaterFiles + '\"'
                                            );
                                        // Runs CloseApplication on the UI thread and passes false
                                        // so it does not abort and join this thread, which is
                                        // blocked in Invoke until that call returns.
                                        this.Invoke(new VoidEventHandler(delegate() { CloseApplication(false); }));
                                    }
                                    else {
                                        MessageBox.Show(Constants.UpdateServerError, 
                                                Constants.CommonError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else {
                                    MessageBox.Show(Constants.UpdateStartFailed, 
                                            Constants.CommonError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        } break;
                        case UpdateState.Unavailable: { // Обновление не доступно
                            this.settings.LastUpdate = DateTime.Today;
                        } break;
                    }
                }));
                this.updThread.Start();
            }

        }

        // Установить каталог исполняемого файла
        private bool SetExeDirectory() {
            // Tries three sources in order: each command-line argument until TrySetPath accepts
            // one, then the saved LastPath/InnerPath pair, then settings.ExePath. The first
            // success shows its image and fills the menu's file list. False means none worked.
            if (files == null) 
                files = new FileEx();   
            // Первый запуск, установка каталога из параметров
            if (args != null) {
                foreach(string arg in args) {
                    if (files.TrySetPath(arg)) {
                        SwapImage(files.CurrentIndex);
                        MainMenu.SetFiles(files.ShortFileNamesArray, files.CurrentIndex);
                        return true;
                    }
                }
            }
            // Загрузка изображения из настроек
            if (files.TrySetPath(settings.LastPath, settings.InnerPath)) {
                SwapImage(files.CurrentIndex);
                MainMenu.SetFiles(files.ShortFileNamesArray, files.CurrentIndex);
                return true;
            }
            // Перейти в каталог с файлом
            if (files.TrySetPath(settings.ExePath)) {
                SwapImage(files.CurrentIndex);
                MainMenu.SetFiles(files.ShortFileNamesArray, files.CurrentIndex);
                return true;
            }
            return false;
        }

        // Открыть диалог и загрузить каталог
        private bool SetDirectory() {
            // Clears the current image and switches to OpenFile, so the hook passes keys through
            // to the file dialog.
            SwapImage(-1);
            if (mouse == null)
                mouse = new MouseEx();
            mouse.State           = UserState.OpenFile;
            // Reopens the dialog whenever the chosen path is rejected, and stops only on a
            // successful load or on Cancel. Callers treat a false result as a request to exit.
            while (true) {
                openFileDialog.InitialDirectory = files.OpenFileDir;
                openFileDialog.FileName         = "";
                if (openFileDialog.ShowDialog() == DialogResult.OK) {
                    if (files.TrySetPath(openFileDialog.FileName)) {
                        SwapImage(files.CurrentIndex);
                        MainMenu.SetFiles(files.ShortFileNamesArray, files.CurrentIndex);
                        mouse.Refresh();
                        return true;
                    }
                }
                else {
                    break;
                }
            }
            return false;
        }

        // Код обработки клавиатуры
        private IntPtr KeyboardEvent(int nCode, IntPtr wp, IntPtr lp) {
            // Called by Windows for every key event on the desktop. Returning 1 without calling
            // CallNextHookEx swallows the key for all applications, while CallNextHookEx lets it
            // continue.
            if (mouse == null) 
                mouse = new MouseEx(); 
            // In Image state every key is swallowed, whether or not it maps to an action here.
            if (mouse.State == UserState.Image) {
                if (direction == null) 
                    direction = new DirectionEx();
                if (image == null)
                    return (System.IntPtr)1;
                // lParam is only decoded when nCode is non-negative, since only then does it
                // describe a key event.
                if (nCode >= 0) {
                    KBDLLHOOKSTRUCT lpKBStruct = (KBDLLHOOKSTRUCT)Marshal.PtrToStructure(lp, typeof(KBDLLHOOKSTRUCT));
                    if ((int)wp == WM_KEYDOWN) {
                        switch (lpKBStruct.key) {
                            // Print Screen is swallowed here, and any image already on the
                            // clipboard is removed.
                            case Keys.Snapshot: {
                                    if (Clipboard.ContainsImage()) {
                                        Clipboard.Clear();
                                    }
                                } break;
                            case Keys.PageUp: {
                                    MainMenu.but_previous_Press();
                                } break;
                            case Keys.PageDown: {
                                    MainMenu.but_next_Press();
                                } break;
                            case Keys.Home: {
                                    MainMenu.ShowFirstImage();
                                } break;
                            case Keys.End: {
                                    MainMenu.ShowLastImage();
                                } break;
                            // An arrow starts scrolling only when there is room in that direction.
                            // For example, with cur_top at min_top (image at its top), Up is
                            // ignored. timer then repaints every TIMER_INTERVAL, and picBox_Paint
                            // does the moving.
                            case Keys.Up: {
                                    if (cur_top_pos < min_top_pos) {
                                        direction.Add(Direction.Up);
                                        timer.Start();
                                    }
                                } break;
                            case Keys.Down: {
                                    if (cur_top_pos > max_top_pos) {
                                        direction.Add(Direction.Down);
                                        timer.Start();
                                    }
                                } break;
                            case Keys.Left: {
                                    if (cur_left_pos < min_left_pos) {
                                        direction.Add(Direction.Left);
                                        timer.Start();
                                    }
                                } break;
                            case Keys.Right: {
                                    if (cur_left_pos > max_left_pos) {
                                        direction.Add(Direction.Right);
                                        timer.Start();
                                    }
                                } break;
                            case Keys.Space: {
                                    MainMenu.ShowNextImage();
                                } break;
                            case Keys.Escape: {
                                    CloseApplication(true);
                                } break;
                            // Keys 1 to 4 choose Normal, Width, Height or Screen scale. Choosing
                            // the mode already active is skipped, so no needless rescale happens.
                            case Keys.D1: {
                                    if (image.CurrentScale != ScaleMode.Normal) {
                                        image.CurrentScale = ScaleMode.Normal;
                                        RefreshImage();
                                    }
                                } break;
                            case Keys.D2: {
                                    if (image.CurrentScale != ScaleMode.Width) {
                                        image.CurrentScale = ScaleMode.Width;
                                        RefreshImage();
                                    }
                                } break;
                            case Keys.D3: {
                                    if (image.CurrentScale != ScaleMode.Height) {
                                        image.CurrentScale = ScaleMode.Height;
                                        RefreshImage();
                                    }
                                } break;
                            case Keys.D4: {
                                    if (image.CurrentScale != ScaleMode.Screen) {
                                        image.CurrentScale = ScaleMode.Screen;
                                        RefreshImage();
                                    }
                                } break;
                            // Toggles the file label and stores the choice at once, unless startup
                            // is still applying settings.
                            case Keys.Enter: {
                                    labelPage.Visible = !labelPage.Visible;
                                    if (!load_settings)
                                        settings.ShowLabel = labelPage.Visible;
                                } break;
                            // While About is open the state is About, so the hook passes only
                            // Enter, Escape and Space to the dialog. State returns to Image once
                            // it is closed.
                            case Keys.F1: { // Спавка
                                    mouse.State = UserState.About;
                                    frmAbout aboutForm = new frmAbout();
                                    aboutForm.ShowDialog();
                                    aboutForm.Dispose();
                                    mouse.State = UserState.Image;
                                } break;
                            // Cancelling the file dialog ends the application.
                            case Keys.F5: { // Открыть файл
                                    if (!SetDirectory())
                                        CloseApplication(true);
                                } break;
                        }
                    }
                    else {
                        // Releasing any arrow stops scrolling in every direction, not only the
                        // released one.
                        if ((int)wp == WM_KEYUP) {
                            Keys key = lpKBStruct.key;
                            switch (key) {
                                case Keys.Left:
                                case Keys.Up:
                                case Keys.Right:
                                case Keys.Down: {
                                        timer.Enabled = false;
                                        direction.Clear();
                                    } break;
                            }
                        }
                    }
                }
                return (System.IntPtr)1;
            }
            else if (mouse.State == UserState.OpenFile) {
                // Every key reaches the file dialog and other applications unchanged.
                return CallNextHookEx(ptrHook, nCode, wp, lp);
            }
            else {
                // Other states, such as About, get only Enter, Escape and Space passed on; every
                // other key, and every key-up, is swallowed.
                if (nCode >= 0)
                {
                    KBDLLHOOKSTRUCT lpKBStruct = (KBDLLHOOKSTRUCT)Marshal.PtrToStructure(lp, typeof(KBDLLHOOKSTRUCT));
                    if ((int)wp == WM_KEYDOWN) {
                        switch (lpKBStruct.key) {
                            case Keys.Snapshot: {
                                if (Clipboard.ContainsImage()) {
                                    Clipboard.Clear();
                                }
                            } break;
                            case Keys.Enter:
                            case Keys.Escape:
                            case Keys.Space: {
                                return CallNextHookEx(ptrHook, nCode, wp, lp);
                            }
                        }
                    }
                }
                return (System.IntPtr)1; 
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Runs after the field initialisers, so mouse and direction already exist when the hook
        /// first fires.
        /// </summary>
        public frmMain(string[] arguments) {
            // Arguments are copied into a private array, which is empty when none are given.
            this.args = new string[0];
            if (arguments != null && arguments.Length > 0) {
                this.args = new string[arguments.Length];
                Array.Copy(arguments, this.args, arguments.Length);
            }
            ProcessModule objCurrentModule = Process.GetCurrentProcess().MainModule;
            objKeyboardProcess = new LowLevelKeyboardProc(KeyboardEvent);
            // Hook is installed before InitializeComponent, with the executable's module handle
            // and thread id 0, so it receives key events for all threads on the desktop.
            ptrHook = SetWindowsHookEx(WH_KEYBOARD_LL, objKeyboardProcess, GetModuleHandle(objCurrentModule.ModuleName), 0);
            InitializeComponent();
        }
        #endregion

        #region Handles
        /// <summary>
        /// load_settings is raised first, so handlers called while settings are applied, such as
        /// MainMenu_Button_Position, skip refreshing.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e) {
            load_settings = true;

            mouse.MainForm      = this;
            // OpenFile during loading lets keys pass to startup dialogs such as the association
            // and update prompts.
            mouse.State         = UserState.OpenFile;
            // Меню
            timer_menu.Tick += new EventHandler(mouse.TickMenu);
            //Мониторинг запрещённых процессов
            timer_proc.Tick += new EventHandler(this.CheckProcesses);
            // Событие изминения видимости курсора
            mouse.CursorVisible += new CursorVisibleEventHandler(this.mouse_CursorVisible);
            // События покидания/захождения в область меню
            MainMenu.MouseEnterEx += new VoidEventHandler(mouse.MouseEnterMenu);
            // Menu enter/leave and the two timers drive MouseEx.
            MainMenu.MouseLeaveEx += new VoidEventHandler(mouse.MouseLeaveMenu);
            // События мыши
            timer_mouse.Tick += new EventHandler(mouse.TickMouse);

            // Timer
            timer.Interval            = TIMER_INTERVAL;
            // The process scan interval is set here but the timer starts only after the first
            // scan, further down.
            timer_proc.Interval       = TIMER_PROC_INTERVAL;

            // LABEL
            labelPage.Visible         = false;
            labelPage.Left            = 15;
            labelPage.Top             = 15;
            // Parks the focus button outside the visible client area.
            focus.Left                = -100;
            focus.Top                 = -100;

            // PictureBox
            picBox.Left               = 0;
            picBox.Top                = 0;
            // picBox starts covering the whole maximized form; MainMenu_Button_Lock may shrink it
            // below.
            picBox.Width              = this.Width;
            picBox.Height             = this.Height;

            // FileDialog
            openFileDialog.Filter     = files.FileFilter;
            // Загрузка настроек
            settings.Load();

            // A first argument of -delete_updater stores today as LastUpdate, so CheckUpdates does
            // not start another check right away.
            if (this.args != null && this.args.Length > 0 && this.args[0] == "-delete_updater") {
                settings.LastUpdate = DateTime.Today;
            }

            // Применить флаги MainMenu
            MainMenu.Left             = 0;
            MainMenu.Width            = this.Width;
            MainMenu.Template         = settings.MenuPosition;
            MainMenu.Locked           = settings.MenuLock;

            // Places the menu for the loaded template and, if locked, shrinks picBox to match
            // before image sizes are taken from picBox.
            MainMenu_Button_Position();
            MainMenu.Visible = true;
            // Применить флаги стартового отображения
            image.ScreenWidth         = picBox.Width;
            image.ScreenHeight        = picBox.Height;
            this.bgColor              = settings.BackgroundColor;
            this.BackColor            = this.bgColor;
            image.Angle               = settings.Angle;
            // Если уже задан масштаб пользователя
            if (settings.Scale == ScaleMode.User) {
                image.UserScale = settings.ScaleInt;
                MainMenu.ShowPercent(image.UserScale);
            }
            else {
                image.CurrentScale = settings.Scale;
            }
            labelPage.Visible = settings.ShowLabel;

            // Проверка ассоциаций при первом запуске
            CheckAssociations();
            // Проверить обновления при первом запуске
            CheckUpdates();
            // Проверка процессов
            this.CheckProcesses(null, null);
            // CheckProcesses may already have run CloseApplication, which disposes picBox; loading
            // then stops here.
            if (picBox.IsDisposed)
                return;
            timer_proc.Start();
            // Отобразить файлы из текущего куталога
            // Если был указан каталог в настройках то попробовать его
            if (!SetExeDirectory()) {
                // Pending messages are processed before load_settings is cleared. After that,
                // handlers refresh normally and CloseApplication is allowed to run.
                Application.DoEvents();
                this.load_settings = false;
                // Если отобразить файлы не удалось открыть диалоговое окно
                if (!SetDirectory()){
                    // Если диалоговое окно так и не-было заполнено то выйти
                    CloseApplication(true);
                    return;
                }
            }
            else {
                Application.DoEvents();
                this.load_settings = false;
            }
        }

        // Изображение и картинка
        private void timer_Tick(object sender, EventArgs e) {
            // The tick only triggers a repaint; picBox_Paint does the movement. The timer stops
            // once every direction has been removed.
            if (direction == null)
                direction = new DirectionEx(); 
            if (direction.IsSet(Direction.Nowhere)) {
                timer.Stop();
                return;
            }
            picBox.Invalidate();
        }

        /// <summary>
        /// Each repaint moves one MOVE_INTERVAL step per active direction, clamps at the bound and
        /// drops that direction on reaching it. It then draws the scaled bitmap at the offset.
        /// </summary>
        private void picBox_Paint(object sender, PaintEventArgs e) {
            // Проверки
            if (e == null || image == null) {
                e.Graphics.Clear(bgColor);
                return;
            }
            if (image.Scaled == null) {
                e.Graphics.Clear(bgColor);
                return;
            }
            #region Перемещение
            // Screen-edge example for Down: with max_top −1920 and cur_top −1900, one step gives
            // −1940, which is clamped back to −1920 and Down is removed.
            if (direction == null) 
                direction = new DirectionEx();

            if (direction.IsSet(Direction.Up)) {
                if (cur_top_pos == min_top_pos)
                    direction.Remove(Direction.Up);
                else {
                    cur_top_pos += MOVE_INTERVAL;
                    if (cur_top_pos > min_top_pos) {
                        cur_top_pos = min_top_pos;
                        direction.Remove(Direction.Up);
                    }
                }
            }
            if (direction.IsSet(Direction.Down)) {
                if (cur_top_pos == max_top_pos)
                    direction.Remove(Direction.Down);
                else {
                    cur_top_pos -= MOVE_INTERVAL;
                    if (cur_top_pos < max_top_pos) {
                        cur_top_pos = max_top_pos;
                        direction.Remove(Direction.Down);
                    }
                }
            }
            if (direction.IsSet(Direction.Left)) {
                if (cur_left_pos == min_left_pos)
                    direction.Remove(Direction.Left);
                else {
                    cur_left_pos += MOVE_INTERVAL;
                    if (cur_left_pos > min_left_pos) {
                        cur_left_pos = min_left_pos;
                        direction.Remove(Direction.Left);
                    }
                }
            }
            if (direction.IsSet(Direction.Right)) {
                if (cur_left_pos <= max_left_pos)
                    direction.Remove(Direction.Right);
                else {
                    cur_left_pos -= MOVE_INTERVAL;
                    if (cur_left_pos < max_left_pos) {
                        cur_left_pos = max_left_pos;
                        direction.Remove(Direction.Right);
                    }
                }
            }
            #endregion
            // Отрисовка
            e.Graphics.DrawImageUnscaled(image.Scaled, cur_left_pos, cur_top_pos, image.Width, image.Height);

        }

        /// <summary>
        /// Shared by picBox, the label, the focus button and the form. Besides passing moves to
        /// MouseEx, it treats a pointer within 5 px of the edge where the menu sits as entering the
        /// menu area.
        /// </summary>
        private void picBox_MouseMove(object sender, MouseEventArgs e) {
            if (mouse == null)
                mouse = new MouseEx();
            mouse.MouseMove(sender, e);
            // Если используется низ
            if (MainMenu.Template == MenuPositions.Bottom) {
                if (e.Y > this.Height - 5) {
                    mouse.MouseEnterMenu();
                }
            }
            // Или верх
            else if (MainMenu.Template == MenuPositions.Top) {
                if (e.Y < 5) {
                    mouse.MouseEnterMenu();
                }
            }
        }

        /// <summary>
        /// Left click shows the next image and right click the previous one; the middle button does
        /// nothing.
        /// </summary>
        private void picBox_MouseClick(object sender, MouseEventArgs e) {
            if (e == null)
                return;
            switch (e.Button) {
                // Следующее
                case MouseButtons.Left: {
                    MainMenu.but_next_Press();
                } break;
                // Предыдущее
                case MouseButtons.Right: {
                    MainMenu.but_previous_Press();
                } break;
                case MouseButtons.Middle: {
                } break;
            }
        }

        /// <summary>
        /// Each wheel event moves one MOVE_INTERVAL step, whatever the Delta size, clamped to the
        /// vertical bounds.
        /// </summary>
        private void picBox_MouseWheel(object sender, MouseEventArgs e) {
            if (e == null)
                return;
            if (e.Delta > 0) { // Wheel Up
                if (cur_top_pos != min_top_pos) {
                    cur_top_pos += MOVE_INTERVAL;
                    if (cur_top_pos > min_top_pos)
                        cur_top_pos = min_top_pos;
                }
            }
            else { // Wheel Down
                if (cur_top_pos != max_top_pos) {
                    cur_top_pos -= MOVE_INTERVAL;
                    if (cur_top_pos < max_top_pos)
                        cur_top_pos = max_top_pos;
                }
            }
            picBox.Invalidate();
        }

        /// <summary>
        /// Raised by MouseEx to show or hide the system cursor.
        /// </summary>
        private void mouse_CursorVisible(bool value) {
            if (value) Cursor.Show();
            else       Cursor.Hide();
        }
        #endregion

        #region Menu handles
        // Цвет фона
        void MainMenu_Button_Color(Color color) {
            // bgColor is kept next to BackColor, because picBox_Paint clears with it when there is
            // no image and CloseApplication saves it.
            this.BackColor = color;
            this.bgColor   = color;
            if (!load_settings) {
                RefreshImage();
                if (mouse != null)
                    mouse.Refresh();
            }
        }
        // Увеличение и уменьшение
        void MainMenu_Button_Scale(ScaleMode mode) {
            // During startup the mode is only stored; afterwards the image is rescaled and the
            // menu shows the resulting percentage.
            if (image == null || mouse == null)
                return;
            image.CurrentScale = mode;
            if (!load_settings) {
                RefreshImage();
                MainMenu.ShowPercent(image.UserScale);
                mouse.Refresh();
            }
        }
        // Установить в процентах
        void MainMenu_Combo_Scale(int scale) {
            if (image == null || mouse == null)
                return;
            image.UserScale = scale;
            if (!load_settings) {
                RefreshImage();
                mouse.Refresh();
            }
        }
        // Открыть
        void MainMenu_Button_Open() {
            // Cancelling the file dialog ends the application.
            if (!SetDirectory())
                CloseApplication(true);
        }
        // Сменить изображение
        void MainMenu_Combo_Image(int index) {
            // A negative index clears the view, as in SwapImage.
            SwapImage(index);
            mouse.Refresh();
        }
        // Повернуть
        void MainMenu_Button_Rotate(int angle) {
            // An angle of 0 resets rotation; any other value is added to the current angle, so two
            // calls with 90 give 180.
            if (image == null || mouse == null)
                return;
            if (angle == 0) image.Angle = 0;
            else            image.Angle += angle;
            if (!load_settings) {
                RefreshImage();
                MainMenu.ShowPercent(image.UserScale);
                mouse.Refresh();
            }
        }
        // Заблокировать
        void MainMenu_Button_Lock(bool state) {
            // When locked, picBox loses the menu's height and, for a top menu, starts just below
            // it. For example, a 1080 px form with a 26 px menu leaves 1054 px, with Top 26 for a
            // top menu.
            if (state) {
                if (MainMenu.Template == MenuPositions.Top)
                    picBox.Top = MainMenu.Height;
                else 
                    picBox.Top = 0;
                picBox.Height = this.Height - MainMenu.Height;
            }
            else {
                picBox.Top    = 0;
                picBox.Height = this.Height;
            }
            // Layout is changed even during startup, but image.ScreenHeight and the rescale are
            // updated only afterwards.
            if (image == null || mouse == null)
                return;
            if (!load_settings) {
                image.ScreenHeight = picBox.Height;
                RefreshImage();
                MainMenu.ShowPercent(image.UserScale);
                mouse.Refresh();
            }
        }
        // Изменить позицию
        void MainMenu_Button_Position() {
            // Puts the menu at the top or bottom edge. If locked, it reapplies the lock, so picBox
            // moves to the side away from the menu.
            if (MainMenu.Template == MenuPositions.Top)
                MainMenu.Top = 0;
            else
                MainMenu.Top = this.Height - MainMenu.Height;
            if (mouse == null)
                return;
            if (MainMenu.Locked)
                MainMenu_Button_Lock(true);
            if (!load_settings) {
                mouse.Refresh();
            }
        }
        #endregion
    }
}
