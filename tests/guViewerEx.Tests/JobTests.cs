using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace guViewerEx.Tests
{
    // One test a job of the viewer (shared/JOBS.md), through frmMain as Program.Main starts it.
    public class JobTests : IDisposable
    {
        public JobTests() { Viewer.QuietSettings(); }

        public void Dispose()
        {
            foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                ((Form)form).Dispose();
            ToolsEx.ClearRegistry();
        }

        [Fact]
        public void J1_PictureIsShownAndItsFolderListed()
        {
            string dir = Viewer.Pictures();
            frmMain form = Viewer.Open(Path.Combine(dir, "b.jpg"));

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
    }
}
