/*
 * Dispatches on the first command-line argument. The registration and cleanup switches call a
 * ToolsEx routine and exit without showing any window. The -update switch checks for updates, then
 * either starts the updater process or reports the result, and exits. Any other argument, or none
 * at all, falls through to run the main form with the full argument array. The -delete_updater
 * switch differs from the other switches: after CreateUpdater(false) it breaks instead of
 * returning, so the main form still opens.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace guViewerEx
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                switch (args[0])
                {
                    case "-reg_cg":                 // регистрация формата CG (при установке программы)
                        ToolsEx.RegisterCG();
                        return;

                    case "-unreg_cg":               // отмена регистрации формата CG (при удалении программы)
                        ToolsEx.UnregisterCG();
                        return;

                    case "-reg_clear":              // очистить реестр (при удалении программы)
                        ToolsEx.ClearRegistry();
                        return;

                    case "-reg_ini":                // регистрация пути к ini-файлу (из setup.exe)
                        // Without a path argument, -reg_ini does nothing and still exits.
                        if (args.Length > 1)
                        {
                            ToolsEx.RegisterIniPath(args[1]);
                        }
                        return;
                    case "-delete_updater":
                        ToolsEx.CreateUpdater(false);
                        break;
                    case "-update":
                        switch (ToolsEx.CheckUpdates())
                        {
                            case UpdateState.Available:
                                if (ToolsEx.CreateUpdater(true))
                                {
                                    // The updater starts only when both the server and the file
                                    // list from the check are set. It receives the executable
                                    // path, the server and the file list as three quoted
                                    // arguments.
                                    if (ToolsEx.UpdaterServer != null && ToolsEx.UpdaterFiles != null)
                                        Process.Start(ToolsEx.UpdaterPath, "\"" + ToolsEx.ExePath + "\" \"" + ToolsEx.UpdaterServer + "\" \"" + ToolsEx.UpdaterFiles + "\"");
                                    else
                                        MessageBox.Show(Constants.UpdateServerError, Constants.CommonError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                    MessageBox.Show(Constants.UpdateStartFailed, Constants.CommonError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            // Every outcome other than Available first calls CreateUpdater(false)
                            // and then shows its message.
                            case UpdateState.ConnectionError:
                                ToolsEx.CreateUpdater(false);
                                MessageBox.Show(Constants.UpdateConnectionError, Constants.CommonError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case UpdateState.TimeElapsed:
                                ToolsEx.CreateUpdater(false);
                                MessageBox.Show(Constants.UpdateTimeout, Constants.CommonError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case UpdateState.Unavailable:
                                ToolsEx.CreateUpdater(false);
                                MessageBox.Show(Constants.UpdateSuccess, Constants.ProgramName, MessageBoxButtons.OK);
                                break;
                        }
                        // The -update switch always exits here, so the main form never opens after
                        // an update check. Process.Start does not wait, so the started updater
                        // keeps running on its own.
                        return;
                    default:
                        break;
                }
            }
            // This runs for unknown switches, for -delete_updater and when there are no arguments.
            // The form gets the arguments unchanged.
            Application.Run(new frmMain(args));
        }
    }
}
