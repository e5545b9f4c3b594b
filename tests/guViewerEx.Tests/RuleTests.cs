using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using Xunit;

namespace guViewerEx.Tests
{
    // The rules the jobs rest on: Crypter, FileEx, ImageEx, SettingsEx, Methods, ProcScanner and guMenu.
    public class RuleTests : IDisposable
    {
        public RuleTests() { ToolsEx.ClearRegistry(); }

        public void Dispose() { Viewer.Cleanup(); }

        static byte[] Read(Stream stream)
        {
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            return copy.ToArray();
        }

        [Fact]
        public void CrypterDecodesWithAndWithoutHeader()
        {
            byte[] data = { 0x00, 0x81, 0x7F, 0xFE, 0x42 };
            string path = Path.Combine(Viewer.NewFolder(), "x.cg");
            Crypter crypter = new Crypter();

            File.WriteAllBytes(path, Viewer.Cg(data, "title;author;2"));
            Assert.Equal(data, Read(crypter.DecryptFile(path)));
            Assert.Equal("PNG", crypter.Type);
            Assert.Equal(new[] { "title", "author", "2" }, crypter.Meta);

            MemoryStream plain = new MemoryStream(Viewer.Cg(data, null));
            plain.Position = 3;
            Assert.Equal(data, Read(crypter.DecryptStream(plain)));
            Assert.Equal("PNG", crypter.Type);
            Assert.Equal(data, Read(crypter.DecryptStream(new MemoryStream(Viewer.Cg(data, "m")))));
            Assert.Equal(new[] { "m" }, crypter.Meta);
        }

        [Fact]
        public void FolderScanTakesPictureExtensionsInAnyCaseAndTheGivenFile()
        {
            string dir = Viewer.Pictures();
            File.WriteAllBytes(Path.Combine(dir, "D.JPEG"), Viewer.Png(5, 5, Color.Red));
            File.WriteAllBytes(Path.Combine(dir, "e.gif"), Viewer.Png(5, 5, Color.Red));
            File.WriteAllBytes(Path.Combine(dir, "f.bmp"), Viewer.Png(5, 5, Color.Red));
            FileEx files = new FileEx();

            Assert.True(files.TrySetPath(Path.Combine(dir, "c.cg")));
            string[] names = (string[])files.ShortFileNamesArray.Clone();
            Array.Sort(names, StringComparer.Ordinal);
            Assert.Equal(new[] { "D.JPEG", "a.png", "b.jpg", "c.cg", "e.gif", "f.bmp" }, names);
            Assert.Equal("c.cg", files.ShortFileName);
            Assert.Equal(Path.Combine(dir, "c.cg"), files.FileName);
            Assert.Equal(5, files.MaxIndex);
            Assert.False(files.FromArchive);
            Assert.Equal(new Size(60, 40), Image.FromStream(files.GetFile()).Size);

            string empty = Viewer.NewFolder();
            Assert.False(files.TrySetPath(Path.Combine(empty, "none.png")));
            Assert.Equal(Path.Combine(empty, "none.png"), files.OpenFileName);
            Assert.Equal(5, files.MaxIndex);
            Assert.False(files.TrySetPath(""));
            Assert.False(files.TrySetPath(null));
        }

        [Fact]
        public void ArchiveScanSkipsFoldersAndOtherFilesAndFindsTheInnerPath()
        {
            string zip = Viewer.Archive();
            FileEx files = new FileEx();
            Assert.True(files.TrySetPath(zip, "in/y.cg"));
            Assert.True(files.FromArchive);
            Assert.Equal(new[] { "x.png", "y.cg" }, files.ShortFileNamesArray);
            Assert.Equal(1, files.CurrentIndex);
            Assert.Equal(zip, files.OpenFileName);
            Assert.Equal(new Size(30, 80), Image.FromStream(files.GetFile()).Size);
            files.SwapImage(0);
            Assert.Equal(new Size(70, 50), Image.FromStream(files.GetFile()).Size);

            string shortNames = Path.Combine(Viewer.NewFolder(), "short.zip");
            using (ZipOutputStream archive = new ZipOutputStream(File.Create(shortNames)))
            {
                Viewer.Add(archive, "a.cg", Viewer.Cg(Viewer.Png(30, 80, Color.Blue), null));
                Viewer.Add(archive, "in/x.png", Viewer.Png(70, 50, Color.Red));
            }
            Assert.True(files.TrySetPath(shortNames));
            Assert.Equal(new[] { "a.cg", "x.png" }, files.ShortFileNamesArray);
        }

        [Fact]
        public void SwapImageOutOfRangeSelectsNothing()
        {
            FileEx files = new FileEx();
            files.TrySetPath(Path.Combine(Viewer.Pictures(), "a.png"));
            files.SwapImage(3);
            Assert.Equal(-1, files.CurrentIndex);
            Assert.Null(files.GetFile());
            files.SwapImage(2);
            Assert.Equal(2, files.CurrentIndex);
            files.SwapImage(-1);
            Assert.Null(files.GetFile());
            files.Clear();
            Assert.Equal(0, files.CurrentIndex);
            Assert.Equal("", files.FileName);
            Assert.Equal(0, files.MaxIndex);
        }

        static ImageEx Picture(int width, int height)
        {
            ImageEx image = new ImageEx();
            image.ScreenWidth = 800;
            image.ScreenHeight = 500;
            image.FromStream(new MemoryStream(Viewer.Png(width, height, Color.Red)));
            return image;
        }

        [Theory]
        [InlineData(ScaleMode.Normal, 400, 300, 100)]
        [InlineData(ScaleMode.Width, 800, 600, 200)]
        [InlineData(ScaleMode.Height, 666, 500, 167)]
        [InlineData(ScaleMode.Screen, 666, 500, 167)]
        public void ScaleModesSizeThePictureAndReportThePercent(ScaleMode mode, int width, int height, int percent)
        {
            ImageEx image = Picture(400, 300);
            image.CurrentScale = mode;
            image.Refresh();
            Assert.Equal(new Size(width, height), image.Scaled.Size);
            Assert.Equal(percent, image.UserScale);
        }

        [Fact]
        public void ScreenModeFitsAWidePictureToTheWidthAndUserModeUsesThePercent()
        {
            ImageEx image = Picture(1600, 400);
            image.CurrentScale = ScaleMode.Screen;
            image.Refresh();
            Assert.Equal(new Size(800, 200), image.Scaled.Size);
            Assert.Equal(50, image.UserScale);

            image.UserScale = 25;
            image.Refresh();
            Assert.Equal(ScaleMode.User, image.CurrentScale);
            Assert.Equal(new Size(400, 100), image.Scaled.Size);
        }

        [Fact]
        public void RotationTurnsThePictureBeforeScaling()
        {
            ImageEx image = Picture(400, 300);
            image.Angle = 450;
            Assert.Equal(90, image.Angle);
            image.CurrentScale = ScaleMode.Width;
            image.Refresh();
            Assert.Equal(new Size(800, 1066), image.Scaled.Size);
            Assert.Equal(267, image.UserScale);
            Assert.Equal(new Size(400, 300), image.Source.Size);

            image.Angle = -450;
            Assert.Equal(-90, image.Angle);
            image.CurrentScale = ScaleMode.Normal;
            Image earlier = image.Scaled;
            image.Refresh();
            Assert.Equal(new Size(300, 400), image.Scaled.Size);
            Assert.Throws<ArgumentException>(() => earlier.Width);
        }

        [Fact]
        public void AnUnreadableStreamShowsTheErrorPictureUnscaled()
        {
            ImageEx image = new ImageEx();
            image.ScreenWidth = 800;
            image.ScreenHeight = 500;
            image.UserScale = 300;
            image.Angle = 90;
            image.FromStream(Stream.Null);
            Size error = Properties.Resources.error.Size;
            Assert.Equal(error, image.Scaled.Size);
            image.Refresh();
            Assert.Equal(error, image.Scaled.Size);
            Assert.Equal(error.Width, image.Width);

            image.FromStream(null);
            Assert.Null(image.Source);
            Assert.Null(image.Scaled);
        }

        [Fact]
        public void IniBesideTheProgramFillsMissingKeysAndReplacesUnreadableValues()
        {
            string dir = Viewer.NewFolder();
            string ini = Path.Combine(dir, "guViewerEx.ini");
            File.WriteAllText(ini, "[Root]\nAssociateWithCG = true\nCheckUpdates = 0\nLastUpdate = never\n" +
                                   "[Viewer]\nOuterPath = /pictures/a.png\nScale = 150%\nAngle = abc\nBackground = Purple\nMenuPosition = Top\n");
            string before = ToolsEx.ExeDirectory;
            Viewer.Set(typeof(ToolsEx), "path_dir", dir);
            try
            {
                SettingsEx settings = new SettingsEx();
                settings.Load();
                Assert.True(settings.FirstStart);
                Assert.True(settings.AssociateCG);
                Assert.False(settings.CheckUpdates);
                Assert.Equal(new DateTime(2000, 1, 1), settings.LastUpdate);
                Assert.Equal("/pictures/a.png", settings.LastPath);
                Assert.Equal(ScaleMode.User, settings.Scale);
                Assert.Equal(150, settings.ScaleInt);
                Assert.Equal(0, settings.Angle);
                Assert.Equal(Color.Gray, settings.BackgroundColor);
                Assert.Equal(MenuPositions.Top, settings.MenuPosition);
                Assert.Null(Registry.CurrentUser.OpenSubKey(Viewer.RegistryPath));

                settings.MenuLock = true;
                settings.Save();
                Nini.Ini.IniDocument saved = new Nini.Ini.IniDocument(ini);
                Assert.Equal("Yes", saved.Sections["Root"].GetValue("AssociateWithCG"));
                Assert.Equal("Yes", saved.Sections["Root"].GetValue("MessageAssociations"));
                Assert.Equal("never", saved.Sections["Root"].GetValue("LastUpdate"));
                Assert.Equal("0", saved.Sections["Viewer"].GetValue("Angle"));
                Assert.Equal("Gray", saved.Sections["Viewer"].GetValue("Background"));
                Assert.Equal("Yes", saved.Sections["Viewer"].GetValue("MenuLock"));
                Assert.Equal("No", saved.Sections["Viewer"].GetValue("ShowPageName"));
            }
            finally
            {
                Viewer.Set(typeof(ToolsEx), "path_dir", before);
            }
        }

        [Fact]
        public void RegistryDefaultValueNamesTheIniFile()
        {
            string ini = Path.Combine(Viewer.NewFolder(), "my.ini");
            File.WriteAllText(ini, "");
            ToolsEx.RegisterIniPath(ini);
            SettingsEx settings = new SettingsEx();
            settings.Load();
            Assert.True(settings.FirstStart);
            settings.BackgroundColor = Color.White;
            settings.Save();
            Nini.Ini.IniDocument saved = new Nini.Ini.IniDocument(ini);
            Assert.Equal("White", saved.Sections["Viewer"].GetValue("Background"));
            Assert.Equal("Yes", saved.Sections["Root"].GetValue("CheckUpdates"));
        }

        [Fact]
        public void RegistryValuesAreReadAndUnreadableOnesReplaced()
        {
            // Under Mono a value written by a setter hides the values after it from the reader's
            // key, so the unreadable value here is the last one read.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(Viewer.RegistryPath);
            string[] values = { "AssociateWithCG", "no", "MessageAssociations", "1", "CheckUpdates", "Yes",
                                "LastUpdate", "someday", "OuterPath", "/p/a.png", "InnerPath", "in/b.cg",
                                "MenuPosition", "Top", "MenuLock", "0", "Background", "Black", "Scale", "Height",
                                "Angle", "-90", "ShowPageName", "maybe" };
            for (int i = 0; i < values.Length; i += 2)
                key.SetValue(values[i], values[i + 1]);
            key.Close();

            SettingsEx settings = new SettingsEx();
            settings.Load();
            Assert.False(settings.FirstStart);
            Assert.False(settings.AssociateCG);
            Assert.True(settings.MessageAssociations);
            Assert.Equal(new DateTime(2000, 1, 1), settings.LastUpdate);
            Assert.Equal("in/b.cg", settings.InnerPath);
            Assert.Equal(MenuPositions.Top, settings.MenuPosition);
            Assert.Equal(Color.Black, settings.BackgroundColor);
            Assert.Equal(ScaleMode.Height, settings.Scale);
            Assert.Equal(-90, settings.Angle);
            Assert.False(settings.ShowLabel);

            settings.ScaleInt = 75;
            key = Registry.CurrentUser.OpenSubKey(Viewer.RegistryPath);
            Assert.Equal("No", key.GetValue("ShowPageName"));
            Assert.Equal("someday", key.GetValue("LastUpdate"));
            Assert.Equal("75%", key.GetValue("Scale"));
            key.Close();
        }

        [Fact]
        public void MethodsCompareDatesApproximatelyAndMatchLowerCaseItems()
        {
            Assert.Equal(7, Methods.DateCompare(new DateTime(2026, 12, 11), new DateTime(2026, 12, 18)));
            Assert.Equal(0, Methods.DateCompare(new DateTime(2026, 1, 31), new DateTime(2026, 2, 1)));
            Assert.Equal(-365, Methods.DateCompare(new DateTime(2026, 5, 5), new DateTime(2025, 5, 5)));

            string[] items = { ".PNG", ".cg" };
            Assert.True(Methods.ArrayContain(items, ".png"));
            Assert.False(Methods.ArrayContain(items, ".PNG"));
            Assert.False(Methods.ArrayContain(items, ".c"));
        }

        [Fact]
        public void ProcessNamesMatchAnEntryEqualContainingOrContainedButNotShortText()
        {
            ProcScanner scanner = new ProcScanner();
            Assert.True((bool)Viewer.Call(scanner, "ArrayContain", "fraps"));
            Assert.True((bool)Viewer.Call(scanner, "ArrayContain", "screen saver"));
            Assert.True((bool)Viewer.Call(scanner, "ArrayContain", "magical"));
            Assert.False((bool)Viewer.Call(scanner, "ArrayContain", "cb"));
            Assert.False((bool)Viewer.Call(scanner, "ArrayContain", "notepad"));
        }

        static guMenu Menu(Form form)
        {
            guMenu menu = new guMenu();
            form.Controls.Add(menu);
            form.Show();
            Viewer.Pump();
            return menu;
        }

        [Fact]
        public void MenuNavigationStopsAtTheEndsButNextImageWraps()
        {
            guMenu menu = Menu(new Form());
            int shown = -2;
            menu.Combo_Image += value => shown = value;
            menu.ShowNextImage();
            menu.ShowFirstImage();
            menu.SetFiles(new[] { "a", "b", "c" }, 1);
            Viewer.Pump();
            Assert.Equal(1, shown);

            menu.but_next_Press();
            Viewer.Pump();
            Assert.Equal(2, shown);
            shown = -2;
            menu.but_next_Press();
            Viewer.Pump();
            Assert.Equal(-2, shown);
            menu.ShowNextImage();
            Viewer.Pump();
            Assert.Equal(0, shown);
            shown = -2;
            menu.but_previous_Press();
            Viewer.Pump();
            Assert.Equal(-2, shown);
            menu.ShowLastImage();
            Viewer.Pump();
            Assert.Equal(2, shown);
            menu.ShowFirstImage();
            Viewer.Pump();
            Assert.Equal(0, shown);
        }

        [Fact]
        public void ScaleComboReportsAChoiceButNotAShownPercent()
        {
            guMenu menu = Menu(new Form());
            ComboBox combo = Viewer.Get<ComboBox>(menu, "comboScale");
            int scale = 0;
            menu.Combo_Scale += value => scale = value;

            menu.ShowPercent(250);
            Viewer.Pump();
            Assert.Equal("250%", combo.Text);
            Assert.Equal(0, scale);

            combo.SelectedIndex = combo.Items.IndexOf("75%");
            Viewer.Pump();
            Assert.Equal(75, scale);
            Viewer.Call(menu, "but_scale_plus_Press");
            Viewer.Pump();
            Assert.Equal(85, scale);
        }
    }
}
