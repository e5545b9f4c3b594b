/*
 * Detects running screen-capture tools. It reads the version info of every process's main module
 * and matches four of its name fields against a fixed list of tool names. ScanProcesses returns
 * true at the first match and false if none matches.
 */
using System;

namespace guViewerEx
{
	/// <summary>
	/// Summary description for ProcScanner.
	/// </summary>
	internal class ProcScanner
	{
        /// <summary>
        /// Entries are lowered when compared, so their case here doesn't matter.
        /// </summary>
        private string[] soft = {"Screenshot Creator", "scrnstcr",
                                 "Ashampoo Magical Snap", "AshSnap",
                                 "Capture By George!", "Capture By George", "cbg",
                                 "FastStone Capture", "FSCapture",
                                 "HandySnap executable", "HandySnap.exe",
                                 "MWSnap",
                                 "ScreenShoter",
                                 "Gadwin PrintScreen", "PrintScreen",
                                 "ScreenGrab Screen Capture Utility", "ScreenGrab",
                                 "SnapaShot", "SnapaShot.exe",
                                 "ScreenShot Captor",
                                 "Snagit", "SNAGIT",
                                 "Screen Spy", "ScreenSpy",
                                 "Fraps",
                                 "Screen",
                                 };

        /// <summary>
        /// Matches when an entry equals the text or either one contains the other; text shorter
        /// than three characters never matches. Example: a description "screen saver" contains the
        /// entry "screen", so short entries match broadly.
        /// </summary>
        private bool ArrayContain(string text)
        {
            string temp = null;
            if (text.Length < 3)
                return false;
            for (int i = 0; i < soft.Length; i++)
            {
                // Only the entry is lowered here, so callers must pass text that is already
                // lowercase.
                temp = soft[i].ToLower();
                if (temp == text || temp.Contains(text) || text.Contains(temp))
                    return true;
            }
            return false;
        }
        public bool ScanProcesses()
        {
            System.Diagnostics.FileVersionInfo fi = null;
            System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcesses();
            for (int p = 0; p < procs.Length; p++)
            {
                // An exception for one process is swallowed, and the scan moves on without a match
                // for it. This covers a main module that can't be read and a null name field whose
                // ToLower throws.
                try
                {
                    fi = procs[p].MainModule.FileVersionInfo;
                    // The four names are checked in order, and the first match ends the whole
                    // scan.
                    if (ArrayContain(fi.InternalName.ToLower()) || ArrayContain(fi.FileDescription.ToLower()) || ArrayContain(fi.OriginalFilename.ToLower()) || ArrayContain(fi.ProductName.ToLower()))
                        return true;
                }
                catch { }
            }
            return false;
        }
	}
}
