/*
 * Starts the program as a single instance and makes sure the startup folder gives Everyone full
 * control, relaunching itself elevated when it cannot change that. It then fetches missing helper
 * libraries and the updater from the configured server and runs MainForm until the form closes. A
 * named mutex taken at the top of Main is held for the whole run. It is released before any
 * elevated relaunch so the new process sees itself as the first instance. UI-thread exceptions are
 * shown to the user and queued to CommonUtil.UploadLogAsync on the thread pool.
 */
using System;
using System.Windows.Forms;
using DeviceManage;
using System.Diagnostics;
using System.Threading;
using System.Security.Principal;
using System.Security.AccessControl;
using System.IO;

namespace DeviceManage
{
    static class Program
    {
        /// <summary>
        /// File names relative to the startup folder that checkDllExists fetches from the server's
        /// dll/ folder. A forward slash marks a subfolder; it becomes a backslash in the local path
        /// but stays in the download URL.
        /// </summary>
        static string[] _lstDllFiles = new string[]
        {
            "ColorPicker.dll",
            "DSAPI.dll",
            "HIDApi.dll",
            "HidDevice.dll",
            "HIDDLL.dll",
            "ISPDLL.dll",
            "NetServ.Net.Json.dll",
            "Sano.Utility.dll",
            "SDKDLL.dll",
            "SDKDLL64.dll",
            "SkinForm.dll",
            "SnxHidLib.DLL",
            "DevComponents.DotNetBar2.dll",
            "en/PriveVel.resources.dll",
            "en/AutoUpdate.resources.dll",
            "zh-Hant/PriveVel.resources.dll"
        };

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool isFirstRun;
            // The mutex is named after the product name and requested with initial ownership, so
            // isFirstRun is true only for the first process. The main thread then owns the mutex,
            // and only that thread can call ReleaseMutex.
            System.Threading.Mutex m = new System.Threading.Mutex(true, System.Windows.Forms.Application.ProductName, out isFirstRun);
            if (!isFirstRun)
            {
                // A second instance finds the running main window by its title and restores it (1
                // is the Win32 show-normal command). It brings that window to the front, closes
                // its own mutex handle and exits with code 1.
                IntPtr hd = Win32API.FindWindow(null, "TD Elves");
                if (hd != IntPtr.Zero)
                {
                    Win32API.ShowWindowAsync(hd, 1);
                    Win32API.SetForegroundWindow(hd);
                }
                m.Close();
                Environment.Exit(1);
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Only exceptions raised on the UI thread reach this handler.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(AppThreadException);
            try
            {
                string username = "Everyone";
                DirectoryInfo di = new DirectoryInfo(Application.StartupPath);
                DirectorySecurity acl = di.GetAccessControl();
                bool bHasRight = false;
                // Scans the folder's explicit and inherited rules for one naming Everyone whose
                // rights include every FullControl bit; the first match ends the search.
                foreach (FileSystemAccessRule ace in acl.GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount)))
                {
                    if (ace.IdentityReference.Value == username && (ace.FileSystemRights & FileSystemRights.FullControl) == FileSystemRights.FullControl)
                    {
                        bHasRight = true;
                        break;
                    }
                }
                if (!bHasRight)
                {
                    try
                    {
                        // Three FullControl rules for Everyone are added with different
                        // inheritance flags and written back in one SetAccessControl call; if any
                        // step throws, the catch below decides what happens next.
                        acl.AddAccessRule(new FileSystemAccessRule(username, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                        acl.AddAccessRule(new FileSystemAccessRule(username, FileSystemRights.FullControl, InheritanceFlags.None, PropagationFlags.InheritOnly, AccessControlType.Allow));
                        acl.AddAccessRule(new FileSystemAccessRule(username, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                        di.SetAccessControl(acl);
                    }
                    catch (Exception)
                    {
                        WindowsIdentity identity = WindowsIdentity.GetCurrent();
                        WindowsPrincipal principal = new WindowsPrincipal(identity);
                        // Without administrator rights the program starts a copy of itself through
                        // the runas verb, which asks Windows to elevate it, and this instance
                        // returns from Main. As an administrator the failure is ignored and
                        // startup continues.
                        if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
                        {
                            ProcessStartInfo startInfo = new ProcessStartInfo();
                            startInfo.UseShellExecute = true;
                            startInfo.WorkingDirectory = Environment.CurrentDirectory;
                            startInfo.FileName = Application.ExecutablePath;
                            startInfo.Verb = "runas";
                            // Records whether the mutex was already given up, so the catch does
                            // not call ReleaseMutex a second time, which would throw because the
                            // thread no longer owns it.
                            bool released = false;
                            try
                            {
                                // Released before the new process starts, so its own mutex check
                                // reports a first run instead of exiting as a duplicate.
                                m.ReleaseMutex();
                                released = true;
                                System.Windows.Forms.Application.Exit();
                                Process.Start(startInfo);
                            }
                            catch
                            {
                                if (!released)
                                {
                                    m.ReleaseMutex();
                                }
                                System.Windows.Forms.Application.Exit();
                            }
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or changing the folder rules is queued for upload;
                // startup goes on unless the OS check below stops it.
                ThreadPool.QueueUserWorkItem(new WaitCallback(CommonUtil.UploadLogAsync), "error|Check Dictionary Rule Exception|" + ex.Message);
                // On Windows NT with major version at least 6 and minor at least 2 (for example
                // 6.2), the user is told to run as administrator, and the program stops after
                // releasing the mutex.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6 && Environment.OSVersion.Version.Minor >= 2)
                {
                    MessageBox.Show("请以管理员身份运行程序！", DeviceManage.Properties.Resources.Info);
                    m.ReleaseMutex();
                    System.Windows.Forms.Application.Exit();
                    return;
                }
            }
            // Both checks run before the main window exists and swallow their own errors, so an
            // unreachable server only leaves files absent.
            checkDllExists();
            checkAutoUpdateFile();
            // The -auto argument reaches MainForm through RunWithAuto and is passed again on an
            // elevated restart, so the relaunched process keeps that mode.
            if (args.Length > 0 && args[0] == "-auto")
            {
                MainForm mainForm = new MainForm();
                mainForm.RunWithAuto = true;
                System.Windows.Forms.Application.Run(mainForm);
                // AdRestart is read after the main form has closed. If it is set and the process
                // is not elevated, an elevated copy is started and this process exits with code 1
                // whether or not that start succeeded.
                if (mainForm.AdRestart)
                {
                    WindowsIdentity identity = WindowsIdentity.GetCurrent();
                    WindowsPrincipal principal = new WindowsPrincipal(identity);
                    if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
                    {
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.UseShellExecute = true;
                        startInfo.WorkingDirectory = Environment.CurrentDirectory;
                        startInfo.FileName = Application.ExecutablePath;
                        startInfo.Verb = "runas";
                        startInfo.Arguments = "-auto";
                        try
                        {
                            m.ReleaseMutex();
                            Process.Start(startInfo);
                            System.Environment.Exit(1);
                        }
                        catch
                        {
                            System.Environment.Exit(1);
                        }
                        return;
                    }
                }
            }
            else
            {
                MainForm mainForm = new MainForm();
                System.Windows.Forms.Application.Run(mainForm);
                if (mainForm.AdRestart)
                {
                    WindowsIdentity identity = WindowsIdentity.GetCurrent();
                    WindowsPrincipal principal = new WindowsPrincipal(identity);
                    if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
                    {
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.UseShellExecute = true;
                        startInfo.WorkingDirectory = Environment.CurrentDirectory;
                        startInfo.FileName = Application.ExecutablePath;
                        startInfo.Verb = "runas";
                        try
                        {
                            m.ReleaseMutex();
                            Process.Start(startInfo);
                            System.Environment.Exit(1);
                        }
                        catch
                        {
                            System.Environment.Exit(1);
                        }
                        return;
                    }
                }
            }
            // Normal shutdown, also reached when a restart was requested but the process already
            // runs as administrator.
            m.ReleaseMutex();
            System.Environment.Exit(1);
        }

        /// <summary>
        /// Creates the en and zh-Hant folders if needed, then walks _lstDllFiles in order. A
        /// PriveVel resource is replaced when it is missing, its version text does not parse, or
        /// its version is below 2.1.15; for example, 2.1.9 compares negative and is downloaded
        /// again. Every other file is fetched only when missing.
        /// </summary>
        private static void checkDllExists()
        {
            // One try covers the whole loop, so an exception from any download or delete skips
            // every file after it in the list.
            try
            {
                if (!FileHelper.IsExistDirectory(AppData.StartupPath + "\\en"))
                {
                    FileHelper.CreateDirectory(AppData.StartupPath + "\\en");
                }

                if (!FileHelper.IsExistDirectory(AppData.StartupPath + "\\zh-Hant"))
                {
                    FileHelper.CreateDirectory(AppData.StartupPath + "\\zh-Hant");
                }

                string version = CommonUtil.GetAppSetting("version");
                string downUrl = CommonUtil.GetAppSetting("serverUrl") + "dll/";


                string filePath = string.Empty;
                for (int i = 0; i < _lstDllFiles.Length; i++)
                {
                    // For example, en/PriveVel.resources.dll becomes
                    // StartupPath\en\PriveVel.resources.dll locally and serverUrl +
                    // dll/en/PriveVel.resources.dll remotely.
                    filePath = AppData.StartupPath + "\\" + _lstDllFiles[i].Replace("/", "\\");
                    if (_lstDllFiles[i].Contains("PriveVel"))
                    {
                        if (FileHelper.IsExistFile(filePath))
                        {
                            Version fvi;
                            if (!Version.TryParse(CommonUtil.GetFileInfoVersion(filePath), out fvi) || fvi.CompareTo(new Version("2.1.15")) < 0)
                            {
                                File.Delete(filePath);
                                CommonUtil.HttpDownloadFile(downUrl + _lstDllFiles[i], filePath);
                            }
                        }
                        else
                        {
                            CommonUtil.HttpDownloadFile(downUrl + _lstDllFiles[i], filePath);
                        }
                    }
                    else
                    {
                        if (!FileHelper.IsExistFile(filePath))
                        {
                            CommonUtil.HttpDownloadFile(downUrl + _lstDllFiles[i], filePath);
                        }
                    }
                }
            }
            catch
            {
 
            }
        }

        /// <summary>
        /// Downloads the updater to AutoUpdate.exe.dll beside the program and swaps it in as
        /// AutoUpdate.exe only when the download returns a result, so a failed download leaves the
        /// existing executable in place.
        /// </summary>
        private static void checkAutoUpdateFile()
        {
            try
            {
                string tmpExePath = Application.StartupPath + "\\AutoUpdate.exe.dll";
                string exePath = tmpExePath.Replace(".exe.dll", ".exe");
                if (File.Exists(exePath))
                {
                    var fvi = CommonUtil.GetFileInfoVersion(exePath);
                    if (fvi.CompareTo("1.0.0.1") >= 0)
                    {
                        return;
                    }
                }
                

                string serverUrl = CommonUtil.GetAppSetting("serverUrl");
                string downloadUrl = serverUrl + "dll/AutoUpdate.exe.dll";
                if (CommonUtil.HttpDownloadFile(downloadUrl, tmpExePath) != null)
                {
                    // The old executable is deleted first because File.Move fails when the
                    // destination exists; File.Delete does nothing if the file is already gone.
                    File.Delete(exePath);
                    File.Move(tmpExePath, exePath);
                }
            }
            catch
            { 

            }
        }

        private static void AppThreadException(object source, ThreadExceptionEventArgs e)
        {
            // Only the message is shown to the user. The stack trace is appended afterwards, the
            // text is converted with StringToUnicode, and the upload runs on the thread pool
            // instead of the UI thread.
            string eMsg = string.Format("Unhandled Exception: \r\n{0}", e.Exception.Message);
            MessageBox.Show(eMsg, "System error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            eMsg += Environment.NewLine;
            eMsg += e.Exception.StackTrace;

            eMsg = CommonUtil.StringToUnicode(eMsg);
            ThreadPool.QueueUserWorkItem(new WaitCallback(CommonUtil.UploadLogAsync), "error|AppThreadException|" + eMsg);
        }
    }
}
