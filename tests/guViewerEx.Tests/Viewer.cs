/*
 * Static helpers shared by the tests: temp folders, generated picture files and archives, the .cg
 * coding, registry presets, reflection access to private members, and driving the WinForms message
 * loop. Pictures and Archive build their fixtures from Png and Cg. Open builds frmMain and pumps
 * messages, and Pump, Key and WhenShown let a test run UI work step by step. The assembly
 * attribute turns off xUnit's parallel runs, because the tests share the registry key, ToolsEx's
 * static fields and Application.OpenForms.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace guViewerEx.Tests
{
    // Test helpers: pictures on disk, and the viewer opened as Program.Main opens it.
    static class Viewer
    {
        public const string RegistryPath = @"Software\SolbeTor\guViewerEx";
        /// <summary>
        /// Lets reflection find private and static members as well as public instance ones.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits without dashes, so each call makes its own
            // folder; nothing here deletes it.
            string dir = Path.Combine(Path.GetTempPath(), "guv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// format defaults to PNG; passing Jpeg gives b.jpg real JPEG bytes despite the method's
        /// name.
        /// </summary>
        public static byte[] Png(int width, int height, Color color, ImageFormat format = null)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (MemoryStream stream = new MemoryStream())
            {
                g.Clear(color);
                bitmap.Save(stream, format ?? ImageFormat.Png);
                return stream.ToArray();
            }
        }

        // The .cg coding: each byte rotated right by one bit, then the bytes reversed.
        public static byte[] Code(byte[] data)
        {
            // Example: {0x01, 0x02} becomes {0x01, 0x80}. 0x02 rotates to 0x01 and goes first, and
            // 0x01 rotates to 0x80 and goes last. The byte cast drops the bits shifted past eight.
            // Empty input gives an empty array.
            byte[] coded = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
                coded[data.Length - 1 - i] = (byte)((data[i] >> 1) | (data[i] << 7));
            return coded;
        }

        /// <summary>
        /// With meta null the file is the coded picture alone. Otherwise it is "%CG/PNG", a 0 byte,
        /// the coded meta, another 0 byte and then the coded picture. The two 0 bytes are written
        /// uncoded.
        /// </summary>
        public static byte[] Cg(byte[] picture, string meta)
        {
            if (meta == null)
                return Code(picture);
            MemoryStream stream = new MemoryStream();
            byte[] head = System.Text.Encoding.Default.GetBytes("%CG/PNG");
            stream.Write(head, 0, head.Length);
            stream.WriteByte(0);
            byte[] coded = Code(System.Text.Encoding.Default.GetBytes(meta));
            stream.Write(coded, 0, coded.Length);
            stream.WriteByte(0);
            coded = Code(picture);
            stream.Write(coded, 0, coded.Length);
            return stream.ToArray();
        }

        // A folder with a.png (40x30), b.jpg (50x20), c.cg (60x40, with header) and a text file.
        public static string Pictures()
        {
            string dir = NewFolder();
            File.WriteAllBytes(Path.Combine(dir, "a.png"), Png(40, 30, Color.Red));
            File.WriteAllBytes(Path.Combine(dir, "b.jpg"), Png(50, 20, Color.Blue, ImageFormat.Jpeg));
            File.WriteAllBytes(Path.Combine(dir, "c.cg"), Cg(Png(60, 40, Color.Green), "name;author"));
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a picture");
            return dir;
        }

        // An archive with a folder, in/x.png (70x50), in/y.cg (30x80, no header) and a text entry.
        public static string Archive()
        {
            string path = Path.Combine(NewFolder(), "pictures.zip");
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(path)))
            {
                // A name that ends in a slash with no data gives a folder entry.
                Add(zip, "in/", null);
                Add(zip, "in/x.png", Png(70, 50, Color.Red));
                Add(zip, "in/y.cg", Cg(Png(30, 80, Color.Blue), null));
                Add(zip, "read.txt", new byte[] { 65, 66, 67, 68 });
            }
            return path;
        }

        /// <summary>
        /// With null data the entry is written with no content.
        /// </summary>
        public static void Add(ZipOutputStream zip, string name, byte[] data)
        {
            zip.PutNextEntry(new ZipEntry(name));
            if (data != null)
                zip.Write(data, 0, data.Length);
            zip.CloseEntry();
        }

        // Settings in the registry that skip the first-start prompts.
        public static void QuietSettings()
        {
            // The old key is cleared first, so values from earlier tests don't survive. LastUpdate
            // is set to today in the "d" format.
            ToolsEx.ClearRegistry();
            RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath);
            key.SetValue("AssociateWithCG", "No");
            key.SetValue("MessageAssociations", "No");
            key.SetValue("CheckUpdates", "No");
            key.SetValue("LastUpdate", DateTime.Today.ToString("d"));
            key.Close();
        }

        // Closes every form a test left open and removes the program's registry key.
        public static void Cleanup()
        {
            // The forms are copied into an ArrayList first, because disposing a form removes it
            // from OpenForms during the loop.
            foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                form.Dispose();
            ToolsEx.ClearRegistry();
        }

        public static frmMain Open(params string[] args)
        {
            // args act as the command line; Show and a 100 ms pump let the form's load and first
            // paint handlers run before it is returned.
            frmMain form = new frmMain(args);
            form.Show();
            Pump();
            return form;
        }

        /// <summary>
        /// The do-while runs DoEvents at least once, even with ms at 0, and sleeps 5 ms between
        /// passes until the wall-clock end.
        /// </summary>
        public static void Pump(int ms = 100)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < end);
        }

        /// <summary>
        /// target is either a Type, for static members, or an instance. If no field is found the
        /// type's property is tried. If that is missing too, GetProperty returns null and the call
        /// throws.
        /// </summary>
        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            object owner = target is Type ? null : target;
            // A private field may be declared on a base class (FileDialog's controls, say).
            FieldInfo field = null;
            for (Type declaring = type; field == null && declaring != null; declaring = declaring.BaseType)
                field = declaring.GetField(name, Any);
            if (field != null)
                return (T)field.GetValue(owner);
            return (T)type.GetProperty(name, Any).GetValue(owner, null);
        }

        public static void Set(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            // Unlike Get, only the type itself is searched, not its base classes.
            type.GetField(name, Any).SetValue(target is Type ? null : target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            // GetMethod by name alone throws AmbiguousMatchException when the name is overloaded.
            return type.GetMethod(name, Any).Invoke(target is Type ? null : target, args);
        }

        // A key through the keyboard hook's callback, as the hook calls it.
        public static void Key(frmMain form, Keys key, bool down = true)
        {
            // A 32-byte block laid out like a low-level keyboard hook record: the key code in the
            // first int and the rest zeroed. 0x100 and 0x101 are WM_KEYDOWN and WM_KEYUP. The
            // block is freed before the pump.
            IntPtr info = Marshal.AllocHGlobal(32);
            Marshal.WriteInt32(info, (int)key);
            for (int i = 4; i < 32; i += 4)
                Marshal.WriteInt32(info, i, 0);
            Call(form, "KeyboardEvent", 0, (IntPtr)(down ? 0x100 : 0x101), info);
            Marshal.FreeHGlobal(info);
            Pump();
        }

        // Runs action on the first open form of the given type once one shows (for modal dialogs)
        // and, when ready is given, once ready holds for it.
        public static void WhenShown(string typeName, Action<Form> action, Func<Form, bool> ready = null)
        {
            // A WinForms Timer ticks through the UI message loop, so it still fires while a modal
            // dialog runs its own loop. It stops on the first match, so action runs only once.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.GetType().Name == typeName && open.Visible && (ready == null || ready(open)))
                    {
                        timer.Stop();
                        action(open);
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static FileEx Files(frmMain form) { return Get<FileEx>(form, "files"); }
        public static ImageEx Image(frmMain form) { return Get<ImageEx>(form, "image"); }
    }
}
