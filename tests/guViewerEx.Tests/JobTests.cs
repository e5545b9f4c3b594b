using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace guViewerEx.Tests
{
    // One test a job of the viewer (shared/JOBS.md), through frmMain as Program.Main starts it.
    public class JobTests : IDisposable
    {
        public JobTests() { Viewer.QuietSettings(); }

        public void Dispose() { Viewer.Cleanup(); }

        static void Choose(frmMain form, string name)
        {
            ComboBox combo = Viewer.Get<ComboBox>(form.MainMenu, "comboPage");
            combo.SelectedIndex = combo.Items.IndexOf(name);
            Viewer.Pump();
        }

        static void Press(frmMain form, string button)
        {
            Viewer.Call(form.MainMenu, button + "_Press");
            Viewer.Pump();
        }

        static string RegistryValue(string name)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(Viewer.RegistryPath);
            return key == null ? null : (string)key.GetValue(name);
        }

        [Fact]
        public void J1_PictureIsShownAndItsFolderListed()
        {
            string dir = Viewer.Pictures();
            frmMain form;
            using (File.OpenRead(Path.Combine(dir, "b.jpg")))
                form = Viewer.Open(Path.Combine(dir, "b.jpg"));

            FileEx files = Viewer.Files(form);
            string[] names = (string[])files.ShortFileNamesArray.Clone();
            Array.Sort(names);
            Assert.Equal(new[] { "a.png", "b.jpg", "c.cg" }, names);
            Assert.Equal("b.jpg", files.ShortFileName);
            Assert.Equal(new Size(50, 20), Viewer.Image(form).Source.Size);
            ComboBox combo = Viewer.Get<ComboBox>(form.MainMenu, "comboPage");
            Assert.Equal(3, combo.Items.Count);
            Assert.Equal("b.jpg", combo.SelectedItem);
        }

        [Fact]
        public void J2_CgPicturesWithAndWithoutHeaderAreDecoded()
        {
            string dir = Viewer.NewFolder();
            File.WriteAllBytes(Path.Combine(dir, "head.cg"), Viewer.Cg(Viewer.Png(60, 40, Color.Green), "name;author"));
            File.WriteAllBytes(Path.Combine(dir, "plain.cg"), Viewer.Cg(Viewer.Png(25, 35, Color.Green), null));
            frmMain form;
            using (File.OpenRead(Path.Combine(dir, "head.cg")))
                form = Viewer.Open(Path.Combine(dir, "head.cg"));
            Assert.Equal(new Size(60, 40), Viewer.Image(form).Source.Size);

            Choose(form, "plain.cg");
            Assert.Equal(new Size(25, 35), Viewer.Image(form).Source.Size);
        }

        [Fact]
        public void J3_ArchivePicturesAreListedAndShown()
        {
            frmMain form = Viewer.Open(Viewer.Archive());
            FileEx files = Viewer.Files(form);
            Assert.True(files.FromArchive);
            Assert.Equal(new[] { "x.png", "y.cg" }, files.ShortFileNamesArray);
            Assert.Equal(new Size(70, 50), Viewer.Image(form).Source.Size);

            Viewer.Key(form, Keys.End);
            Assert.Equal("in/y.cg", files.FileName);
            Assert.Equal(new Size(30, 80), Viewer.Image(form).Source.Size);
        }

        [Fact]
        public void J4_NoArgumentOpensTheLastPathAndInnerPath()
        {
            string zip = Viewer.Archive();
            RegistryKey key = Registry.CurrentUser.OpenSubKey(Viewer.RegistryPath, true);
            key.SetValue("OuterPath", zip);
            key.SetValue("InnerPath", "in/y.cg");
            key.Close();

            frmMain form = Viewer.Open();
            Assert.Equal(zip, Viewer.Files(form).OpenFileName);
            Assert.Equal("y.cg", Viewer.Files(form).ShortFileName);
        }

        [Fact]
        public void J5_NavigationByKeysMouseMenuAndCombo()
        {
            string dir = Viewer.Pictures();
            frmMain form = Viewer.Open(Path.Combine(dir, "a.png"));
            FileEx files = Viewer.Files(form);

            Viewer.Key(form, Keys.Home);
            Assert.Equal(0, files.CurrentIndex);
            Viewer.Key(form, Keys.PageDown);
            Assert.Equal(1, files.CurrentIndex);
            Viewer.Key(form, Keys.PageUp);
            Assert.Equal(0, files.CurrentIndex);
            Viewer.Key(form, Keys.End);
            Assert.Equal(2, files.CurrentIndex);
            Viewer.Key(form, Keys.PageDown);
            Assert.Equal(2, files.CurrentIndex);
            Viewer.Key(form, Keys.Space);
            Assert.Equal(0, files.CurrentIndex);

            Viewer.Call(form, "picBox_MouseClick", form, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Viewer.Pump();
            Assert.Equal(1, files.CurrentIndex);
            Viewer.Call(form, "picBox_MouseClick", form, new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
            Viewer.Pump();
            Assert.Equal(0, files.CurrentIndex);
            Press(form, "but_next");
            Assert.Equal(1, files.CurrentIndex);
            Press(form, "but_previous");
            Assert.Equal(0, files.CurrentIndex);
            Choose(form, files.ShortFileNamesArray[2]);
            Assert.Equal(2, files.CurrentIndex);
            Assert.Equal(files.ShortFileNamesArray[2], Viewer.Get<Label>(form, "labelPage").Text);
        }

        [Fact]
        public void J6_ScaleByMenuKeysComboAndButtons()
        {
            frmMain form = Viewer.Open(Path.Combine(Viewer.Pictures(), "a.png"));
            ImageEx image = Viewer.Image(form);
            ComboBox percent = Viewer.Get<ComboBox>(form.MainMenu, "comboScale");
            PictureBox box = Viewer.Get<PictureBox>(form, "picBox");

            Viewer.Key(form, Keys.D2);
            Assert.Equal(ScaleMode.Width, image.CurrentScale);
            Assert.Equal(box.Width, image.Scaled.Width);

            Press(form, "but_scale_height");
            Assert.Equal(ScaleMode.Height, image.CurrentScale);
            Assert.Equal(box.Height, image.Scaled.Height);
            Assert.Equal(image.UserScale + "%", percent.Text);

            Viewer.Key(form, Keys.D1);
            Assert.Equal(new Size(40, 30), image.Scaled.Size);

            percent.SelectedIndex = percent.Items.IndexOf("200%");
            Viewer.Pump();
            Assert.Equal(ScaleMode.User, image.CurrentScale);
            Assert.Equal(new Size(80, 60), image.Scaled.Size);

            Press(form, "but_scale_plus");
            Assert.Equal("210%", percent.Text);
            Assert.Equal(new Size(84, 63), image.Scaled.Size);
            Press(form, "but_scale_minus");
            Assert.Equal(new Size(80, 60), image.Scaled.Size);
        }

        [Fact]
        public void J7_RotateByMenu()
        {
            frmMain form = Viewer.Open(Path.Combine(Viewer.Pictures(), "a.png"));
            ImageEx image = Viewer.Image(form);

            Press(form, "but_rotate_1");
            Assert.Equal(90, image.Angle);
            Assert.Equal(new Size(30, 40), image.Scaled.Size);
            Press(form, "but_rotate_3");
            Assert.Equal(270, image.Angle);
            Press(form, "but_rotate_2");
            Assert.Equal(180, image.Angle);
            Assert.Equal(new Size(40, 30), image.Scaled.Size);
            Press(form, "but_rotate_4");
            Assert.Equal(0, image.Angle);
        }

        [Fact]
        public void J8_BackgroundColourFromMenu()
        {
            frmMain form = Viewer.Open(Path.Combine(Viewer.Pictures(), "a.png"));
            Viewer.Call(Viewer.Get<guButton>(form.MainMenu, "but_color_black"), "OnClick", EventArgs.Empty);
            Viewer.Pump();
            Assert.Equal(Color.Black, form.BackColor);
            Press(form, "but_color_white");
            Assert.Equal(Color.White, form.BackColor);
        }

        [Fact]
        public void J9_MenuPositionLockSlideAndCursor()
        {
            frmMain form = Viewer.Open(Path.Combine(Viewer.Pictures(), "a.png"));
            PictureBox box = Viewer.Get<PictureBox>(form, "picBox");
            MouseEx mouse = Viewer.Get<MouseEx>(form, "mouse");

            mouse.TickMenu(null, null);
            Viewer.Pump(800);
            Assert.True(form.MainMenu.Top >= form.Height);
            mouse.MouseEnterMenu();
            Viewer.Pump(800);
            Assert.Equal(form.Height - form.MainMenu.Height, form.MainMenu.Top);

            Press(form, "but_menu_pos");
            Assert.Equal(MenuPositions.Top, form.MainMenu.Template);
            Assert.Equal(0, form.MainMenu.Top);

            Press(form, "but_lock");
            Assert.True(form.MainMenu.Locked);
            Assert.Equal(form.MainMenu.Height, box.Top);
            Assert.Equal(form.Height - form.MainMenu.Height, box.Height);
            Press(form, "but_unlock");
            Assert.False(form.MainMenu.Locked);
            Assert.Equal(form.Height, box.Height);

            mouse.MouseLeaveMenu();
            mouse.TickMouse(null, null);
            Assert.False(mouse.Visible);
            mouse.MouseMove(null, null);
            Assert.True(mouse.Visible);
        }

        [Fact]
        public void J10_ScrollALargePictureByArrowKeysAndWheel()
        {
            string dir = Viewer.NewFolder();
            File.WriteAllBytes(Path.Combine(dir, "big.png"), Viewer.Png(3000, 2000, Color.Red));
            frmMain form = Viewer.Open(Path.Combine(dir, "big.png"));

            Viewer.Call(form, "picBox_MouseWheel", form, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            Assert.Equal(-40, Viewer.Get<int>(form, "cur_top_pos"));

            Viewer.Key(form, Keys.Right);
            Viewer.Pump(300);
            Viewer.Key(form, Keys.Right, false);
            int left = Viewer.Get<int>(form, "cur_left_pos");
            Assert.True(left < -40, "moved left by " + left);
            Viewer.Pump(200);
            Assert.Equal(left, Viewer.Get<int>(form, "cur_left_pos"));
        }

        [Fact]
        public void J11_EnterTogglesTheFileNameLabel()
        {
            frmMain form = Viewer.Open(Path.Combine(Viewer.Pictures(), "a.png"));
            Label label = Viewer.Get<Label>(form, "labelPage");
            Assert.False(label.Visible);
            Viewer.Key(form, Keys.Enter);
            Assert.True(label.Visible);
            Assert.Equal("a.png", label.Text);
            Viewer.Key(form, Keys.Enter);
            Assert.False(label.Visible);
        }

        [Fact]
        public void J12_F1ShowsTheAboutBoxThatEnterCloses()
        {
            frmMain form = Viewer.Open(Path.Combine(Viewer.Pictures(), "a.png"));
            UserState shown = UserState.Image;
            Viewer.WhenShown("frmAbout", about =>
            {
                shown = Viewer.Get<MouseEx>(form, "mouse").State;
                Viewer.Call(about, "frmAbout_KeyPress", about, new KeyPressEventArgs('\r'));
            });
            Viewer.Key(form, Keys.F1);
            Assert.Equal(UserState.About, shown);
            Assert.Equal(UserState.Image, Viewer.Get<MouseEx>(form, "mouse").State);
        }

        [Fact]
        public void J13_F5OpensTheFileDialogAndCancellingExits()
        {
            frmMain form = Viewer.Open(Path.Combine(Viewer.Pictures(), "a.png"));
            OpenFileDialog dialog = Viewer.Get<OpenFileDialog>(form, "openFileDialog");
            bool shown = false;
            Viewer.WhenShown("DialogForm", open => { shown = true; open.DialogResult = DialogResult.Cancel; });
            Viewer.Key(form, Keys.F5);
            Viewer.Pump(300);
            Assert.True(shown);
            Assert.Equal(new FileEx().FileFilter, dialog.Filter);
            Assert.True(form.IsDisposed);

            // An archive without pictures brings the dialog back, and cancelling it still exits.
            string empty = Path.Combine(Viewer.NewFolder(), "empty.zip");
            new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(empty)).Close();
            form = Viewer.Open(Path.Combine(Viewer.Pictures(), "a.png"));
            // The user types the path into Mono's file-name box and presses Open.
            Control name = Viewer.Get<Control>(Viewer.Get<OpenFileDialog>(form, "openFileDialog"), "fileNameComboBox");
            Viewer.WhenShown("DialogForm", open => { name.Text = empty; ((Button)open.AcceptButton).PerformClick(); });
            FileEx files = Viewer.Files(form);
            Viewer.WhenShown("DialogForm", again => again.DialogResult = DialogResult.Cancel, again => files.OpenFileName == empty);
            Viewer.Key(form, Keys.F5);
            Viewer.Pump(300);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void J14_EscSavesTheSettingsThatTheNextStartRestores()
        {
            string path = Path.Combine(Viewer.Pictures(), "a.png");
            frmMain form = Viewer.Open(path);
            Press(form, "but_color_black");
            Press(form, "but_rotate_1");
            ComboBox percent = Viewer.Get<ComboBox>(form.MainMenu, "comboScale");
            percent.SelectedIndex = percent.Items.IndexOf("150%");
            Viewer.Pump();
            Viewer.Key(form, Keys.Enter);
            Viewer.Key(form, Keys.Escape);
            Assert.True(form.IsDisposed);
            Assert.Equal("Black", RegistryValue("Background"));
            Assert.Equal("150%", RegistryValue("Scale"));
            Assert.Equal(path, RegistryValue("OuterPath"));

            form = Viewer.Open();
            Assert.Equal(path, Viewer.Files(form).FileName);
            Assert.Equal(Color.Black, form.BackColor);
            Assert.Equal(90, Viewer.Image(form).Angle);
            Assert.Equal(150, Viewer.Image(form).UserScale);
            Assert.Equal(ScaleMode.User, Viewer.Image(form).CurrentScale);
            Assert.True(Viewer.Get<Label>(form, "labelPage").Visible);
        }

        [Fact]
        public void J15_FirstStartPrompts()
        {
            ToolsEx.ClearRegistry();
            Viewer.WhenShown("frmDialog", dialog =>
            {
                Viewer.Get<CheckBox>(dialog, "checkMsg").Checked = true;
                Viewer.Call(dialog, "butNo_Click", dialog, EventArgs.Empty);
            });
            Viewer.WhenShown("MessageBoxForm", box => box.DialogResult = DialogResult.No);
            Viewer.Open(Path.Combine(Viewer.Pictures(), "a.png"));
            Assert.Equal("No", RegistryValue("AssociateWithCG"));
            Assert.Equal("No", RegistryValue("MessageAssociations"));
            Assert.Equal("No", RegistryValue("CheckUpdates"));
            Assert.False(ToolsEx.IsRegisteredCG());

            ToolsEx.ClearRegistry();
            Viewer.WhenShown("frmDialog", dialog => Viewer.Call(dialog, "butYes_Click", dialog, EventArgs.Empty));
            Viewer.WhenShown("MessageBoxForm", box => box.DialogResult = DialogResult.Yes);
            try
            {
                Viewer.Open(Path.Combine(Viewer.Pictures(), "a.png"));
                Assert.True(ToolsEx.IsRegisteredCG());
                Assert.Equal("Yes", RegistryValue("MessageAssociations"));
                Assert.Equal("Yes", RegistryValue("CheckUpdates"));
            }
            finally
            {
                ToolsEx.UnregisterCG();
            }
        }

        [Fact]
        public void J16_ProcessScanRunsAndPrintScreenClearsAPicture()
        {
            frmMain form = Viewer.Open(Path.Combine(Viewer.Pictures(), "a.png"));
            Assert.False(new ProcScanner().ScanProcesses());
            System.Windows.Forms.Timer scan = Viewer.Get<System.Windows.Forms.Timer>(form, "timer_proc");
            Assert.True(scan.Enabled);
            Assert.Equal(10000, scan.Interval);

            Clipboard.SetImage(new Bitmap(10, 10));
            Assert.True(Clipboard.ContainsImage());
            Viewer.Key(form, Keys.PrintScreen);
            Assert.False(Clipboard.ContainsImage());
        }

        [Fact]
        public void J17_RegistrySwitchesRunWithoutAWindow()
        {
            Type program = typeof(frmMain).Assembly.GetType("guViewerEx.Program");
            Viewer.Call(program, "Main", (object)new[] { "-reg_cg" });
            Assert.True(ToolsEx.IsRegisteredCG());
            string icon = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SolbeTor/guViewerEx/Extensions/cgIcon.ico");
            Assert.Equal(Properties.Resources.cgIcon, File.ReadAllBytes(icon));
            Viewer.Call(program, "Main", (object)new[] { "-unreg_cg" });
            Assert.False(ToolsEx.IsRegisteredCG());

            string ini = Path.Combine(Viewer.NewFolder(), "settings.ini");
            Viewer.Call(program, "Main", (object)new[] { "-reg_ini" });
            Assert.Null(RegistryValue(""));
            Viewer.Call(program, "Main", (object)new[] { "-reg_ini", ini });
            Assert.Equal(ini, RegistryValue(""));
            new FileStream(ini, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
            Viewer.Call(program, "Main", (object)new[] { "-reg_clear" });
            Assert.Null(Registry.CurrentUser.OpenSubKey(Viewer.RegistryPath));
            Assert.Empty(Application.OpenForms);
        }

        [Fact]
        public void J21_AFileThatIsNotAPictureShowsTheErrorPicture()
        {
            string dir = Viewer.NewFolder();
            File.WriteAllText(Path.Combine(dir, "broken.png"), "this is text");
            frmMain form = Viewer.Open(Path.Combine(dir, "broken.png"));
            Assert.Equal(Properties.Resources.error.Size, Viewer.Image(form).Source.Size);
            Assert.Equal(Properties.Resources.error.Size, Viewer.Image(form).Scaled.Size);
        }
    }
}
