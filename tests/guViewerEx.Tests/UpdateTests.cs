/*
 * Tests the update check and updater handling of ToolsEx and Program.Main by sending their HTTP
 * traffic to a fake proxy inside the test process. The constructor starts a TcpListener on a free
 * loopback port and a background Serve thread that answers from the served dictionary. It then
 * points both the http_proxy variable and WebRequest.DefaultWebProxy at that port and moves
 * ToolsEx's updater and exe paths into a fresh temp folder. Each test fills served (the "info"
 * entry through Info) before it triggers a check, and can read asked to see which names were
 * requested.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace guViewerEx.Tests
{
    // The update check (J18-J20): ToolsEx against a small HTTP proxy on 127.0.0.1 that answers every
    // request with the file named by the last part of the URL.
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS choose a free port; the constructor reads the real one back from
        /// LocalEndpoint once the listener has started.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Response bodies keyed by the last URL segment; a name missing from the map gets a 404
        /// with an empty body.
        /// </summary>
        readonly Dictionary<string, string> served = new Dictionary<string, string>();
        /// <summary>
        /// Names in the order requested; Serve adds to it on its own thread, so every access takes
        /// lock(asked).
        /// </summary>
        readonly List<string> asked = new List<string>();
        /// <summary>
        /// A fresh temp folder for each test; the updater and exe paths point here, and the J18
        /// test expects fetched files to land here too.
        /// </summary>
        readonly string folder = Viewer.NewFolder();
        /// <summary>
        /// Version of the assembly that holds frmMain; Info puts it in place of $V so a Version
        /// line matches the running build.
        /// </summary>
        readonly string version = typeof(frmMain).Assembly.GetName().Version.ToString();

        public UpdateTests()
        {
            listener.Start();
            // Background thread, so its blocking accept loop never keeps the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
            string proxy = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            // Both the environment variable and the .NET default proxy are set, so requests go to
            // the fake proxy through either route.
            Environment.SetEnvironmentVariable("http_proxy", proxy);
            WebRequest.DefaultWebProxy = new WebProxy(proxy);
            // Reflection writes ToolsEx's static fields so the updater and exe files are made in
            // the temp folder.
            Viewer.Set(typeof(ToolsEx), "path_upd", Path.Combine(folder, "guUpdater.exe"));
            Viewer.Set(typeof(ToolsEx), "path_exe", Path.Combine(folder, "guViewerEx.exe"));
            Viewer.QuietSettings();
        }

        public void Dispose()
        {
            // Stopping the listener makes the blocked AcceptTcpClient throw, which ends Serve
            // through its catch.
            listener.Stop();
            Environment.SetEnvironmentVariable("http_proxy", null);
            WebRequest.DefaultWebProxy = null;
            Viewer.Cleanup();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        string line = new StreamReader(stream).ReadLine();
                        string name = line.Split(' ')[1];
                        name = name.Substring(name.LastIndexOf('/') + 1);
                        lock (asked) asked.Add(name);
                        string body;
                        bool found = served.TryGetValue(name, out body);
                        // A missing name leaves body null, and ?? turns it into an empty body;
                        // Content-Length counts UTF-8 bytes, not characters.
                        byte[] data = Encoding.UTF8.GetBytes(body ?? "");
                        byte[] head = Encoding.ASCII.GetBytes((found ? "HTTP/1.0 200 OK" : "HTTP/1.0 404 Not Found") +
                            "\r\nContent-Length: " + data.Length + "\r\nConnection: close\r\n\r\n");
                        stream.Write(head, 0, head.Length);
                        stream.Write(data, 0, data.Length);
                    }
                }
            }
            catch (Exception) { }
        }

        bool Asked(string name) { lock (asked) return asked.Contains(name); }

        void Info(string text) { served["info"] = text.Replace("$V", version); }

        [Fact]
        public void ConstantsAndTheMatchingVersionLineGiveAnUpdate()
        {
            Info("# list\nconst;SRV;http://files.example/\nconst;LIST;a.txt,b.txt\n" +
                 "Version;0.0.0.1;Update;9.9;Server;http://other/;Files;x\n" +
                 "Version;$V;Update;99.0.0.0;Server;%SRV;Files;%LIST\r\n");
            Assert.Equal(UpdateState.Available, ToolsEx.CheckUpdates());
            Assert.Equal("99.0.0.0", ToolsEx.LastVersion);
            Assert.Equal("http://files.example/", ToolsEx.UpdaterServer);
            Assert.Equal("a.txt,b.txt", ToolsEx.UpdaterFiles);
        }

        [Fact]
        public void NoNewerVersionOrNoLineForThisVersionIsUnavailable()
        {
            // An equal version, a lower version and a line for another version all give
            // Unavailable. After the last check, with no matching line, UpdaterServer is expected
            // to be null.
            Info("Version;$V;Update;$V;Server;http://files.example/;Files;a.txt\n");
            Assert.Equal(UpdateState.Unavailable, ToolsEx.CheckUpdates());
            Info("Version;$V;Update;0.9.9.9;Server;http://files.example/;Files;a.txt\n");
            Assert.Equal(UpdateState.Unavailable, ToolsEx.CheckUpdates());
            Info("Version;0.0.0.1;Update;99.0.0.0;Server;http://files.example/;Files;a.txt\n");
            Assert.Equal(UpdateState.Unavailable, ToolsEx.CheckUpdates());
            Assert.Null(ToolsEx.UpdaterServer);
        }

        [Fact]
        public void NoServerIsAConnectionError()
        {
            // With the listener stopped the proxy port refuses connections, and the check must
            // report ConnectionError.
            listener.Stop();
            Assert.Equal(UpdateState.ConnectionError, ToolsEx.CheckUpdates());
        }

        [Fact]
        public void CreateUpdaterWritesTheResourceAndDeletesIt()
        {
            Assert.True(ToolsEx.CreateUpdater(true));
            Assert.Equal(Properties.Resources.guUpdater, File.ReadAllBytes(ToolsEx.UpdaterPath));
            Assert.True(ToolsEx.CreateUpdater(false));
            Assert.False(File.Exists(ToolsEx.UpdaterPath));
        }

        [Fact]
        public void J18_UpdateSwitchStartsTheUpdaterThatFetchesTheFiles()
        {
            Info("Version;$V;Update;99.0.0.0;Server;http://files.example/;Files;new.txt\n");
            served["new.txt"] = "fresh";
            // Main is called through reflection with the -update switch. new.txt appears later, so
            // the loop waits up to 100 × 100 ms for its content.
            Viewer.Call(typeof(frmMain).Assembly.GetType("guViewerEx.Program"), "Main", (object)new[] { "-update" });
            Assert.True(File.Exists(ToolsEx.UpdaterPath));
            string fetched = Path.Combine(folder, "new.txt");
            for (int i = 0; i < 100 && !(File.Exists(fetched) && File.ReadAllText(fetched) == "fresh"); i++)
                Thread.Sleep(100);
            Assert.Equal("fresh", File.ReadAllText(fetched));
        }

        [Fact]
        public void J19_WeeklyCheckPromptsAndStartsTheUpdaterOrSetsLastUpdate()
        {
            // First round: checks on, LastUpdate eight days old and no newer version, so opening
            // the viewer must only set LastUpdate to today.
            Weekly();
            Info("Version;$V;Update;$V;Server;http://files.example/;Files;new.txt\n");
            string picture = Path.Combine(Viewer.Pictures(), "a.png");
            frmMain form = Viewer.Open(picture);
            Viewer.Pump(1000);
            Assert.Equal(DateTime.Today.ToString("d"), LastUpdate());
            form.Dispose();

            Weekly();
            Info("Version;$V;Update;99.0.0.0;Server;http://files.example/;Files;new.txt\n");
            served["new.txt"] = "fresh";
            form = Viewer.Open(picture);
            // BeginInvoke moves the Yes click out of the timer tick and into the dialog's own
            // message loop. The viewer is then expected to close and the updater to request
            // new.txt.
            Viewer.WhenShown("frmDialog", dialog => dialog.BeginInvoke(new MethodInvoker(delegate
            {
                Viewer.Call(dialog, "butYes_Click", dialog, EventArgs.Empty);
            })));
            // Up to 100 × 50 ms of pumped messages for the viewer to dispose itself.
            for (int i = 0; i < 100 && !form.IsDisposed; i++)
                Viewer.Pump(50);
            Assert.True(form.IsDisposed);
            Assert.True(File.Exists(ToolsEx.UpdaterPath));
            for (int i = 0; i < 100 && !Asked("new.txt"); i++)
                Thread.Sleep(100);
            Assert.True(Asked("new.txt"));
        }

        /// <summary>
        /// Turns the check on and backdates LastUpdate by eight days. It uses the same "d"
        /// short-date format that LastUpdate() compares against.
        /// </summary>
        static void Weekly()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(Viewer.RegistryPath, true);
            key.SetValue("CheckUpdates", "Yes");
            key.SetValue("LastUpdate", DateTime.Today.AddDays(-8).ToString("d"));
            key.Close();
        }

        static string LastUpdate()
        {
            // Opened read-only; a missing value comes back as null.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(Viewer.RegistryPath);
            string value = (string)key.GetValue("LastUpdate");
            key.Close();
            return value;
        }

        [Fact]
        public void J20_DeleteUpdaterRemovesItAndSetsLastUpdate()
        {
            // The updater exists and LastUpdate is stale. -delete_updater must show frmMain for
            // OuterPath, remove the updater and set LastUpdate to today.
            ToolsEx.CreateUpdater(true);
            RegistryKey key = Registry.CurrentUser.OpenSubKey(Viewer.RegistryPath, true);
            key.SetValue("LastUpdate", DateTime.Today.AddDays(-8).ToString("d"));
            key.SetValue("OuterPath", Path.Combine(Viewer.Pictures(), "a.png"));
            key.Close();
            bool shown = false;
            // Closed once its Load has ended: Mono disposes a form closed inside Load (which pumps
            // messages), and Application.Run then fails on it.
            Viewer.WhenShown("frmMain", form => { shown = true; form.Close(); }, form => !Viewer.Get<bool>(form, "load_settings"));
            // Main runs on this thread, so the WhenShown timer fires from inside its message loop.
            Viewer.Call(typeof(frmMain).Assembly.GetType("guViewerEx.Program"), "Main", (object)new[] { "-delete_updater" });
            Assert.True(shown);
            Assert.False(File.Exists(ToolsEx.UpdaterPath));
            Assert.Equal(DateTime.Today.ToString("d"), LastUpdate());
        }
    }
}
