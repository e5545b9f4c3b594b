/*
 * Helper routines for the viewer: file paths computed once, registration of the .cg file type
 * under HKEY_CLASSES_ROOT, storage of the INI path under HKEY_CURRENT_USER, and an update check.
 * CheckUpdates downloads a text description from the server, ParseData fills the shared static
 * fields last_version, server and files and sets update_state, and CompareVersions turns the
 * result into Available or Unavailable. LastVersion, UpdaterServer and UpdaterFiles stay null
 * until CheckUpdates has read a matching Version line. CreateUpdater writes the embedded updater
 * executable next to the program, or deletes it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Text;
using System.Net;
using Microsoft.Win32;

namespace guViewerEx
{
    //Вспомогательные функции гуViewerEx
    static class ToolsEx
    {
        private static string path_exe = null;
        private static string path_dir = null;
        private static string path_upd = null;
        private static string path_icons = null;
        private static string current_version = null;
        /// <summary>
        /// Starts as ConnectionError; only ParseData sets Connected, and only when it receives
        /// data.
        /// </summary>
        private static UpdateState update_state = UpdateState.ConnectionError;
        /// <summary>
        /// These three are reset to null at the start of every ParseData call and are set only from
        /// the Version line matching current_version.
        /// </summary>
        private static string last_version = null;
        private static string server = null;
        private static string files = null;

        private const string SERVER_URL = "http://viewer.solbetor.example/";
        private const int WAIT_INTERVAL = 10000;

        /// <summary>
        /// Runs once, before first use of the class, so every method sees the same paths.
        /// RegisterCG, IsRegisteredCG and UnregisterCG all build the icon path the same way, so
        /// their string comparisons agree.
        /// </summary>
        static ToolsEx()
        {
            current_version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            path_exe = Application.ExecutablePath;
            path_dir = Application.StartupPath;
            path_upd = path_dir + @"\guUpdater.exe";
            path_icons = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Adds a backslash only when the folder path lacks one, so "...\AppData\Roaming" and
            // "...\AppData\Roaming\" both give a single separator before the subfolder.
            if (path_icons.Substring(path_icons.Length - 1, 1) != @"\")
                path_icons += @"\";
            path_icons += @"SolbeTor\guViewerEx\Extensions\";
        }

        public static string ExeDirectory
        {
            get { return path_dir; }
        }

        public static string UpdaterPath
        {
            get { return path_upd; }
        }

        public static string UpdaterFiles
        {
            get { return files; }
        }

        public static string UpdaterServer
        {
            get { return server; }
        }

        public static string LastVersion
        {
            get { return last_version; }
        }

        public static string ExePath
        {
            get { return path_exe; }
        }

        /// <summary>
        /// Exceptions from CreateSubKey or SetValue are not caught here and reach the caller; only
        /// writing the icon file is guarded.
        /// </summary>
        public static void RegisterCG()
        {
            RegistryKey Key = Registry.ClassesRoot.CreateSubKey(".cg");
            Key.SetValue("", "guViewerEx.cg");
            Key.SetValue("Content Type", "image/cg");
            Key.SetValue("PerceivedType", "Image");

            Key = Registry.ClassesRoot.CreateSubKey("guViewerEx.cg");
            Key.SetValue("", "Зашифрованное изображение");

            Key = Registry.ClassesRoot.CreateSubKey("guViewerEx.cg\\DefaultIcon");
            try
            {
                byte[] resBuffer = (byte[])Properties.Resources.ResourceManager.GetObject("cgIcon");
                Directory.CreateDirectory(path_icons);
                using (FileStream writer = new FileStream(path_icons + "cgIcon.ico", FileMode.Create))
                    writer.Write(resBuffer, 0, resBuffer.Length);
            }
            catch { ; }
            // Set even when the icon file could not be written above, since the catch block
            // swallows that failure.
            Key.SetValue("", path_icons + "cgIcon.ico");

            Key = Registry.ClassesRoot.CreateSubKey("guViewerEx.cg\\shell");
            Key.SetValue("", "Open");

            Key = Registry.ClassesRoot.CreateSubKey("guViewerEx.cg\\shell\\Open");
            Key.SetValue("", "Открыть в guViewerEx");

            Key = Registry.ClassesRoot.CreateSubKey("guViewerEx.cg\\shell\\Open\\command");
            // Both the executable path and %1 are quoted so paths containing spaces survive;
            // IsRegisteredCG compares against exactly this string.
            Key.SetValue("", "\"" + path_exe + "\" \"%1\"");
        }

        /// <summary>
        /// Removes the ProgID tree, then on the .cg key clears only values that still hold what
        /// RegisterCG wrote, so an association set by another program is left alone. The default
        /// value is emptied rather than deleted.
        /// </summary>
        public static void UnregisterCG()
        {
            RegistryKey Key = Registry.ClassesRoot;
            try { Key.DeleteSubKeyTree("guViewerEx.cg"); }
            catch { ; }
            Key = Registry.ClassesRoot.OpenSubKey(".cg", true);
            if (Key != null)
            {
                if ("guViewerEx.cg" == (string)Key.GetValue(""))
                    Key.SetValue("", "");
                if ("image/cg" == (string)Key.GetValue("Content Type"))
                    Key.DeleteValue("Content Type");
                if ("Image" == (string)Key.GetValue("PerceivedType"))
                    Key.DeleteValue("PerceivedType");
            }
            //попытка удалить файл из папки Extensions
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            if (path.Substring(path.Length - 1, 1) != @"\")
                path += @"\";
            try { File.Delete(path + @"SolbeTor\guViewerEx\Extensions\cgIcon.ico"); }
            catch { ; }
        }

        /// <summary>
        /// Returns true only when all three checks pass; a missing key or any differing value
        /// returns false. Because the stored command contains path_exe, moving the executable makes
        /// this report false.
        /// </summary>
        public static bool IsRegisteredCG()
        {
            RegistryKey Key = Registry.ClassesRoot.OpenSubKey(".cg");
            if (Key != null)
            {
                if ("guViewerEx.cg" != (string)Key.GetValue(""))
                    return false;
            }
            else return false;

            Key = Registry.ClassesRoot.OpenSubKey("guViewerEx.cg\\DefaultIcon");
            if (Key != null)
            {
                if (path_icons + "cgIcon.ico" != (string)Key.GetValue(""))
                    return false;
            }
            else return false;

            Key = Registry.ClassesRoot.OpenSubKey("guViewerEx.cg\\shell\\Open\\command");
            if (Key != null)
            {
                if ("\"" + path_exe + "\" \"%1\"" != (string)Key.GetValue(""))
                    return false;
            }
            else return false;

            return true;
        }

        /// <summary>
        /// Deletes the whole vendor subtree, including the INI path stored by RegisterIniPath; a
        /// missing subtree is ignored.
        /// </summary>
        public static void ClearRegistry()
        {
            RegistryKey Key = Registry.CurrentUser.OpenSubKey("Software", true);
            try { Key.DeleteSubKeyTree("SolbeTor"); }
            catch { ; }
        }

        /// <summary>
        /// Creates an empty file when none exists; if that throws, the method returns without
        /// touching the registry. On success the path becomes the default value of the viewer's
        /// key.
        /// </summary>
        public static void RegisterIniPath(string value)
        {
            RegistryKey Key = Registry.CurrentUser.OpenSubKey("Software", true);

            FileInfo info = new FileInfo(value);
            try
            {
            if (!info.Exists)
                info.Create().Close();
            }
            catch { ; return; }

            try
            {
                Key.CreateSubKey(@"SolbeTor\guViewerEx");
                Key = Registry.CurrentUser.OpenSubKey(@"Software\SolbeTor\guViewerEx", true);
                Key.SetValue("", value);
            }
            catch { ; }
        }

        private static int CompareVersions(string cur, string last)
        {
            string[] version_cur_str = cur.Split('.');
            string[] version_last_str = last.Split('.');
            int[] version_cur_num = new int[version_cur_str.Length];
            int[] version_last_num = new int[version_last_str.Length];
            int i;
            for (i = 0; i < version_cur_str.Length; i++)
                if (!int.TryParse(version_cur_str[i], out version_cur_num[i]))
                    version_cur_num[i] = 0;
            for (i = 0; i < version_last_str.Length; i++)
                if (!int.TryParse(version_last_str[i], out version_last_num[i]))
                    version_last_num[i] = 0;
            for (i = 0; i < (version_cur_num.Length < version_last_num.Length ? version_cur_num.Length : version_last_num.Length); i++)
            {
                if (version_last_num[i] > version_cur_num[i])
                    return i;
                if (version_last_num[i] < version_cur_num[i])
                    return -1;
            }
            return -1;
        }

        /// <summary>
        /// Any exception from the download or from ParseData ends up as ConnectionError. A
        /// successful parse gives Available only when last_version was found and CompareVersions
        /// returns 0 or more.
        /// </summary>
        public static UpdateState CheckUpdates()
        {
            WebClient client = new WebClient();
            try { ParseData(client.DownloadData(SERVER_URL + "info")); }
            catch { update_state = UpdateState.ConnectionError; }
            if (update_state == UpdateState.Connected)
                update_state = (last_version == null || CompareVersions(current_version, last_version) < 0 ? UpdateState.Unavailable : UpdateState.Available);
            else update_state = UpdateState.ConnectionError;
            return update_state;
        }

        /// <summary>
        /// With true, the embedded updater overwrites path_upd; a missing resource or a write error
        /// returns false. With false, a failed delete is retried once after a one-second pause, and
        /// true is returned even if both attempts fail.
        /// </summary>
        public static bool CreateUpdater(bool value)
        {
            FileInfo fileInfo = new FileInfo(path_upd);
            if (value)
            {
                byte[] resBuffer = (byte[])Properties.Resources.ResourceManager.GetObject("guUpdater");
                if (resBuffer == null)
                    return false;
                try
                {
                    using (FileStream writer = new FileStream(fileInfo.FullName, FileMode.Create))
                        writer.Write(resBuffer, 0, resBuffer.Length);
                    return true;
                }
                catch { return false; }
            }
            else
            {
                if (fileInfo.Exists)
                {
                    try { fileInfo.Delete(); }
                    catch { Thread.Sleep(1000); try { fileInfo.Delete(); } catch { ; } }
                }
                return true;
            }
        }

        private static void ParseData(byte[] data)
        {
            Hashtable constants = new Hashtable();
            last_version = null;
            server = null;
            files = null;
            if (data != null)
            {
                update_state = UpdateState.Connected;
                string[] result = Encoding.UTF8.GetString(data).Split('\n');
                for (int i = 0; i < result.Length; i++)
                {
                    // The length test runs before the trim, so a line holding only "\r" gets
                    // through, becomes one empty field and is ignored by the Length > 1 test.
                    if (result[i].Length == 0 || result[i].Substring(0, 1) == "#") continue;
                    string line = result[i].TrimEnd('\r');
                    string[] line_data = line.Split(';');
                    if (line_data.Length > 1)
                    {
                        if (string.Compare(line_data[0], "Version") == 0)
                        {
                            if (string.Compare(line_data[1], current_version) == 0)
                            {
                                // Stopping at Length - 1 guarantees j + 1 exists, so an unpaired
                                // trailing key is skipped. An empty value makes Substring throw,
                                // and an undefined %name makes ToString run on null; CheckUpdates
                                // reports both as ConnectionError.
                                for (int j = 2; j < line_data.Length - 1; j += 2)
                                {
                                    if (string.Compare(line_data[j], "Update") == 0)
                                    {
                                        if (line_data[j + 1].Substring(0, 1) == "%")
                                            last_version = constants[line_data[j + 1]].ToString();
                                        else last_version = line_data[j + 1];
                                    }
                                    else if (string.Compare(line_data[j], "Server") == 0)
                                    {
                                        if (line_data[j + 1].Substring(0, 1) == "%")
                                            server = constants[line_data[j + 1]].ToString();
                                        else server = line_data[j + 1];
                                    }
                                    else if (string.Compare(line_data[j], "Files") == 0)
                                    {
                                        if (line_data[j + 1].Substring(0, 1) == "%")
                                            files = constants[line_data[j + 1]].ToString();
                                        else files = line_data[j + 1];
                                    }
                                }
                                // Only the first Version line matching the current version is
                                // used; later lines are not read.
                                break;
                            }
                        }
                        else if (string.Compare(line_data[0], "const") == 0 && line_data.Length == 3)
                        {
                            // Hashtable.Add throws on a repeated constant name, which CheckUpdates
                            // also reports as ConnectionError.
                            constants.Add("%" + line_data[1], line_data[2]);
                        }
                    }
                }
            }
            else
            {
                update_state = UpdateState.ConnectionError;
            }
        }
    }

}
