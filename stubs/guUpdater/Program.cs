/*
 * Stand-in for the separate updater program that the viewer writes out as guUpdater.exe and starts
 * with three arguments: the viewer's path, the update server and the file list (its names separated
 * by commas). It downloads each listed file from the server into the viewer's folder, then starts
 * the viewer again with -delete_updater, which deletes this file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;

namespace guUpdater
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("guUpdater <program path> <server> <files>");
                return 2;
            }
            string program = args[0];
            string server = args[1].EndsWith("/") ? args[1] : args[1] + "/";
            string folder = Path.GetDirectoryName(Path.GetFullPath(program));
            // the viewer exits right after starting the updater
            Thread.Sleep(1000);
            using (WebClient client = new WebClient())
            {
                foreach (string name in args[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string file = name.Trim();
                    client.DownloadFile(server + file, Path.Combine(folder, file));
                }
            }
            Process.Start(program, "-delete_updater");
            return 0;
        }
    }
}
