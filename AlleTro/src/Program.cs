/*
 * Starts the viewer: Main sets DPI awareness and crash handlers, probes the OpenGL version through
 * a hidden window, parses dash-prefixed arguments, optionally shows a splash form on its own STA
 * thread, then loads settings and language and checks activation and the license file. Only when a
 * license is valid or the product is activated does it create the license proxy, start the license
 * thread and run the main form. The license thread loops reading, reserving and renewing the
 * license, then pushes the resulting pro mode and license info into the main form. It sleeps until
 * shortly before the reservation ends or for a default interval. Because that thread calls into
 * mainIfcForm and licensing, both must exist before it starts. Power suspend aborts the thread,
 * resume restarts it, and any unhandled exception is logged, shown and ends the process through
 * FailFast.
 */
using System;

using System.Linq;

using System.Windows.Forms;
using Telerik.WinControls;
using BCFLicenseManager;
using System.Globalization;
using System.Resources;
using SharedPrivivexLogging;
using System.Diagnostics;
using System.Threading;
using System.Net;
using System.Reflection;
using AlleTro.Graphics.Wgl;
using AlleTro.Helpers;
using PrivivexLicensing;
using System.Runtime.InteropServices;
using System.Drawing;

namespace AlleTro
{
    static class Program
    {
        private static MainIfcForm mainIfcForm = null;
        private static string[] fileArgs = null;
        private static SplashForm _splashForm;
        private static Thread _splashFormThread;
        /// <summary>
        /// Cleared by -nosplash; it also decides whether the unlicensed path has a splash to close.
        /// </summary>
        private static bool showSplashScreen = true;
        private static Thread licenseThread;
        /// <summary>
        /// Set by HandleLicenseOnExit and tested only at the top of each loop pass, so the license
        /// thread stops after its current wait ends.
        /// </summary>
        private static bool stopLicenseThread = false;
        /// <summary>
        /// Volatile because Main writes it and the license thread reads it.
        /// </summary>
        private static volatile bool isActivated = false;
        /// <summary>
        /// Serves the license loop as a timed sleep: WaitOne(sleepingTime) returns when the span
        /// elapses unless the event is signalled.
        /// </summary>
        private static ManualResetEvent licenseThreadManualResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// Starts signalled; the license loop resets it around ReserveLicense so AbortLicenseThread
        /// waits until a reservation finishes.
        /// </summary>
        private static ManualResetEvent abortLicenseThreadManualResetEvent = new ManualResetEvent(true);
        public static Licensing licensing;
        public static bool inRobotMode = false;
        /// <summary>
        /// Returned by Main as the process exit code once Application.Run ends.
        /// </summary>
        public static int applicationResult = 0;
        public static string robotScriptFilePath = string.Empty;
        public const bool INCLUDE_PRO_LICENSE = true;

        /// <summary>
        /// Form that exists only to supply a window handle, and so a device context, for the OpenGL
        /// probe without anything appearing on screen.
        /// </summary>
        internal class NativeWindow : Form
        {
            protected override void OnLoad(EventArgs e)
            {
                // Hidden, transparent and kept off the taskbar before base.OnLoad runs, so Show()
                // in GetOpenGLVersion never flashes a window.
                this.Visible = false;

                ShowInTaskbar = false;
                Opacity = 0;
                base.OnLoad(e);
            }
        }

        /// <summary>
        /// Picks the loader that matches the process bitness; any exception is swallowed so startup
        /// continues when loading fails.
        /// </summary>
        private static void InitializeDedicatedGraphics() {
            try {
                if (Environment.Is64BitProcess) {
                    Imports.LoadNvApi64();
                } else {
                    Imports.LoadNvApi32();
                }
            } catch (Exception) {
                // ignored
            }
        }

        // Need to PATCH license on proper app exit.
        public static void HandleLicenseOnExit()
        {
            stopLicenseThread = true;
            // Borrowed licenses are left alone; only a valid, non-borrowed license is released.
            if (licensing.IsLicenseValid && !licensing.IsLicenseBorrowed)
                licensing.ReleaseLicense(true);
        }

        public static void AbortLicenseThread()
        {
            if (licenseThread != null)
            {
                // Returns at once unless the loop is between Reset and Set around ReserveLicense.
                abortLicenseThreadManualResetEvent.WaitOne();   // Don't abort it while it is busy reserving license.
                licenseThread.Abort();
            }
        }

        public static void StartLicenseThread()
        {
            // A new thread is created only if none exists or the previous one has ended, so a
            // resume cannot start a second loop beside a live one.
            if (licenseThread == null || !licenseThread.IsAlive)
            {
                licenseThread = new Thread(LicenseThreadWork);
                licenseThread.Start();
            }
        }

        /// <summary>
        /// Maps license state to Free, ProTrial or Pro; daysLeft stays 0 for Free and is read from
        /// the license otherwise.
        /// </summary>
        public static void CheckProMode()
        {
            ProMode nextProMode = ProMode.Free;
            int daysLeft = 0;

            if (licensing.IsLicenseValid)
            {
                daysLeft = licensing.DaysLeft;

                if (licensing.IsTrialLicense)
                    nextProMode = ProMode.ProTrial;
                else
                    nextProMode = ProMode.Pro;
            }
            mainIfcForm.SetProMode(nextProMode, daysLeft);
        }

        public static void LicenseThreadWork()
        {
            Log.WriteWithDateTime("License management started");

            // Marked background from inside the thread so it does not keep the process alive after
            // the main form closes.
            Thread.CurrentThread.IsBackground = true;

            // Every exception is caught inside the loop, so a failed pass is logged and the next
            // pass starts over by rereading the license.
            while (!stopLicenseThread)
            {
                try
                {
                    Log.WriteWithDateTime("License: read");
                    // The license file is reread only while no valid license is held.
                    if (!licensing.IsLicenseValid)
                        licensing.ReadLicenseFile();

                    // Release on space mismatch
                    if (licensing.IsLicenseValid
                        && !licensing.CanConnectToAllSpaces
                        && licensing.GetConnectionSpace() != mainIfcForm.GetSelectedProjectInfo().service)
                    {
                        // Reached when the license is valid but limited to one space and that
                        // space differs from the selected project's service.
                        Log.WriteWithDateTime("License: release license for space");
                        licensing.ReleaseLicense(false);
                    }

                    if (licensing.IsLicenseDueForReactivation)
                    {
                        Log.WriteWithDateTime("License: activation needed");

                        // Reset and Set bracket the reservation and the pro-mode update so a
                        // suspend cannot abort the thread midway.
                        abortLicenseThreadManualResetEvent.Reset();
                        licensing.ReserveLicense();
                        CheckProMode();
                        abortLicenseThreadManualResetEvent.Set();
                    }

                    TimeSpan sleepingTime;
                    if (licensing.IsLicenseValid)
                    {
                        Log.WriteWithDateTime("License: reserved");

                        // Wakes MinutesBeforeEnd minutes before the reservation expires: if the
                        // reservation ends 30 minutes from now and MinutesBeforeEnd is 10, the
                        // loop waits 20 minutes.
                        long sleepTicks = licensing.LicenseReservedUntil.Value.AddMinutes(-licensing.MinutesBeforeEnd).Ticks - DateTimeOffset.Now.Ticks;
                        sleepingTime = new TimeSpan(sleepTicks);
                    }
                    else if (isActivated)
                    {
                        Log.WriteWithDateTime("License: not reserved, but application is activated");
                        sleepingTime = new TimeSpan(0, licensing.DefaultMinutesUntillNextActivation, 0);
                    }
                    else
                    {
                        Log.WriteWithDateTime("License: not reserved and application is not activated");
                        sleepingTime = new TimeSpan(0, licensing.DefaultMinutesUntillNextActivation, 0);
                    }

                    // The form is refreshed on every pass, whatever the outcome of the steps
                    // above.
                    CheckProMode();
                    mainIfcForm.SetLicenseInfo();

                    licenseThreadManualResetEvent.WaitOne(sleepingTime);
                }
                catch (ThreadAbortException abortExc)
                {
                    Log.Write("License thread - caught ThreadAbortException - resetting.");
                    Log.Write($"Exception message: {abortExc.Message}");
                }
                catch (Exception exc)
                {
                    Log.Write("License thread - caught exception - resetting.");
                    Log.Write($"Exception message: {exc.Message}");
                }
            }

            Log.WriteWithDateTime("License management stopped");
        }

        /// <summary>
        /// Public route into the private Main, used by ProgramExt.
        /// </summary>
        public static int MainExternal(string[] args)
        {
            return Main(args);
        }

        private static void ShowSplashForm()
        {
            Log.WriteWithDateTime("ShowSplashForm");
            // The splash gets its own message loop on a separate STA thread so it stays responsive
            // while the main thread keeps initializing.
            _splashFormThread = new Thread(() =>
            {
                _splashForm = new SplashForm();
                Application.Run(_splashForm);
            });
            _splashFormThread.SetApartmentState(ApartmentState.STA);
            _splashFormThread.Start();
        }

        private static void CloseSplashScreen()
        {
            if (_splashForm != null)
            {
                // Close and Dispose are marshalled onto the splash thread; closing the form ends
                // its Application.Run, which lets Join below return.
                if (_splashForm.InvokeRequired)
                {
                    _splashForm.Invoke(new System.Action(() =>
                    {
                        _splashForm.Close();
                        _splashForm.Dispose();
                        _splashForm = null;
                    }));
                }
                else
                {
                    _splashForm.Close();
                    _splashForm.Dispose();
                    _splashForm = null;
                }
            }

            // Waits for the splash thread to finish before the reference is dropped.
            _splashFormThread?.Join();
            _splashFormThread = null;
        }

        /// <summary>
        /// Hidden window, device context, dummy WGL context, bindings, then a version query; the
        /// result stays empty when the dummy context cannot be created.
        /// </summary>
        private static string GetOpenGLVersion()
        {
            Log.WriteWithDateTime("GetOpenGLVersion");
            var openGLVersion = string.Empty;

            //create a window in Win32
            using (var win = new NativeWindow())
            {
                win.Show();

                using (var graphics = System.Drawing.Graphics.FromHwnd(win.Handle))
                {
                    var hdc = graphics.GetHdc();
                    if (hdc == IntPtr.Zero)
                    {
                        // This propagates to Main's catch, which ends the process through
                        // HandleException.
                        throw new Exception("Failed to get device context from the window.");
                    }

                    var context = new WglContext(hdc);
                    if (context.TryInitializeDummyContext())
                    {
                        Wgl.LoadBindings(new WglBindingsContext());
                        openGLVersion = context.GetVersion();
                    }
                    // Pairs with GetHdc so the Graphics object can be disposed normally.
                    graphics.ReleaseHdc(hdc);
                }
            }

            return openGLVersion;
        }

        private static void LogSystemInformation(string openGlVersion)
        {
            string osInfo = RuntimeInformation.OSDescription;
            string architecture = RuntimeInformation.OSArchitecture.ToString();
            string framework = RuntimeInformation.FrameworkDescription;
            int processorCount = Environment.ProcessorCount;
            string clrVersion = Environment.Version.ToString();


            // Written as one log entry so the system summary stays together.
            Log.WriteWithDateTime($"\n{Application.ProductName}: {VersionGlobals.buildVersion}\nOperating System: {osInfo}\nArchitecture: {architecture}\nFramework: {framework}\nProcessor Count: {processorCount}\nCLR Version: {clrVersion}\nOpenGL Version: {openGlVersion}" + Environment.NewLine);
        }

        /// <summary>
        /// Exit code comes from applicationResult; any exception reaching the catch is passed to
        /// HandleException, which ends the process.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            try
            {
                // Needed for crisp controls on some Windows versions
                Imports.SetProcessDPIAware();

                InitializeDedicatedGraphics();
                // Crash handlers are installed before the OpenGL probe and argument parsing, so
                // failures there are reported too.
                AppDomain.CurrentDomain.UnhandledException += currentDomain_UnhandledException;
                Application.ThreadException += Application_ThreadException;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                string openGlVersion = GetOpenGLVersion();
                LogSystemInformation(openGlVersion);
                IfcViewer.DNETViewerController.CreateUserDataFolder(Application.ProductName);
                IfcViewer.DNETViewerController.SetupLog();

                // Compared against the probed version after arguments are parsed and the splash is
                // shown.
                var minimumGlVersion = new SemVer(3, 2, 0);

                if (args.Count() > 0)
                {
                    Log.WriteWithDateTime("Arguments:");
                    foreach (var arg in args)
                    {
                        if (arg.StartsWith("-"))
                        {
                            Log.WriteWithDateTime(arg);
                            // Splits "-key=value" at the first '=': "-foo=bar" gives key "foo" and
                            // value "bar", while "-nosplash" gives key "nosplash" and an empty
                            // value.
                            int delimitPos = arg.IndexOf('=');
                            string argKey = "";
                            string value = "";
                            if (delimitPos == -1)
                            {
                                argKey = arg.Substring(1, arg.Length - 1);                                
                            }
                            else
                            {
                                argKey = arg.Substring(1, delimitPos - 1);
                                value = arg.Substring(delimitPos + 1, arg.Length - delimitPos - 1);
                            }
                            
                            // These checks are independent ifs; every key other than robotscript,
                            // including noscaling and nosplash, is also offered to SetCLIArg
                            // below.
                            if (argKey == "noscaling")
                            {
                                IconHelper.disableScaling = true;
                            }

                            if(argKey == "nosplash")
                            {
                                showSplashScreen = false;
                            }

                            if (argKey == "robotscript")
                            {
                                inRobotMode = true;
                                string scriptFilePath = value;
                                // Quotes are stripped only when the value starts with one, and
                                // then every quote of that kind is removed: 'a b' becomes a b.
                                if(scriptFilePath[0] =='\"')
                                {
                                    scriptFilePath = scriptFilePath.Replace("\"", "");
                                }
                                if(scriptFilePath[0] == '\'')
                                {
                                    scriptFilePath = scriptFilePath.Replace("'", "");
                                }
                                robotScriptFilePath = scriptFilePath;

                                Log.Write("Executing script: " + robotScriptFilePath);
                            }
                            else if (IfcViewer.DNETViewerController.SetCLIArg(argKey, value) == false)
                            {
                                // Unknown or malformed arguments are only reported to the console;
                                // startup continues.
                                Console.WriteLine("Unknown argument: " + arg);
                            }
                        }
                        else
                        {
                            Console.WriteLine("Bad argument: " + arg + ", arguments start with '-'");
                        }
                    }
                }

                // Shown only after parsing so that -nosplash can suppress it.
                if (showSplashScreen)
                {
                    ShowSplashForm();
                }

                // Keeps the first space-separated token: "4.6.0 vendor text" gives "4.6.0", and
                // "3.3 vendor text" gives "3.3", which becomes "3.3.0" below.
                var parsedOpenGlVersion = openGlVersion.Split(' ')[0];
                if (parsedOpenGlVersion.Count(c => c == '.') == 1)
                {
                    // semver must alway contain MAJOR.MINOR.PATCH
                    parsedOpenGlVersion += ".0";
                }

                // The message text contains "OpenGL 3.2", which makes HandleException show the
                // graphics-specific error.
                if (SemVer.Parse(parsedOpenGlVersion) < minimumGlVersion)
                {
                    throw new Exception($"Minimum required OpenGL 3.2 version not found! Found '{openGlVersion}' instead.");
                }


                Log.WriteWithDateTime("Initializing main controller");

                IfcViewer.DNETViewerController.UpdateUserSettings();
                
                IfcViewer.DNETViewerController.LoadSettings();

                // LoadLanguage returns false only on an error; warnings are shown but startup
                // continues.
                if (!LoadLanguage())
                {
                    throw new Exception("Failed to load language");
                }

                Log.WriteWithDateTime("Loading language done");
                
                Log.WriteWithDateTime("Starting application activation");

                // Protocols are fixed before the activation and licensing objects are created.
                ServicePointManager.SecurityProtocol =
                    SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                var activation = new ProductActivation("WIN64_PRODUCT_ID_PLACEHOLDER", VersionGlobals.buildVersion, IfcViewer.DNETViewerController.GetCurrentLanguageCode());
                // Copied into the volatile field so the license thread can read it.
                isActivated = activation.IsActivated;
                licensing = new Licensing(activation);

                Log.WriteWithDateTime("Creating main form");

                mainIfcForm = new MainIfcForm();
                // In robot mode the form is created disabled so user input cannot interfere with
                // the script.
                if(inRobotMode)
                {
                    mainIfcForm.Enabled = false;
                }
                Log.WriteWithDateTime("Checking for borrowed license");

                // The license file is read before deciding whether the application may run at all.
                licensing.ReadLicenseFile();

                // Without a valid license or activation no main form is run, and Main returns
                // applicationResult.
                if (licensing.IsLicenseValid || isActivated)
                {
                    // Stored for the Shown handler, which passes the full argument list, dash
                    // options included, to LoadStartupFiles.
                    fileArgs = args;

                    //configure license proxy
                    licensing.SetProxy(
                        activation.UseProxy, 
                        activation.ProxyServer, 
                        activation.ProxyPort,
                        activation.UseProxyCredentials, 
                        activation.ProxyUserName,
                        activation.ProxyPassword);

                    Log.WriteWithDateTime("Starting license management");

                    // Started after mainIfcForm exists, because the loop calls
                    // GetSelectedProjectInfo, SetProMode and SetLicenseInfo on it.
                    licenseThread = new Thread(LicenseThreadWork);
                    licenseThread.Start();

                    if (mainIfcForm == null)
                    {
                        Log.WriteWithDateTime("Creating main form");
                        mainIfcForm = new MainIfcForm();
                    }

                    // Load closes the splash; Shown, wired below, applies the pro mode and opens
                    // startup files.
                    mainIfcForm.Load += mainIfcForm_Load;

                    Log.WriteWithDateTime("Initializing main form");
                    mainIfcForm.Init();
                    Log.WriteWithDateTime("Initializing main form done");

                    string activationEmail = activation.UserEmail;
                    string offlineEmail = UserInfoHelper.GetOfflineEmail();

                    mainIfcForm.Shown += mainIfcForm_Shown;

                    // The activation email is copied into the connection settings only when no
                    // offline email is set; the proxy values are read back and written unchanged.
                    if (string.IsNullOrEmpty(offlineEmail) && !string.IsNullOrEmpty(activationEmail))
                    {
                        BCF_Manager.SettingsHelper.SetConnectionSettings(activationEmail,
                            BCF_Manager.SettingsHelper.GetProxyServer(),
                            BCF_Manager.SettingsHelper.GetProxyPort().ToString(),
                            BCF_Manager.SettingsHelper.GetProxyUsername(),
                            BCF_Manager.SettingsHelper.GetProxyPassword(),
                            BCF_Manager.SettingsHelper.GetProxyEnabled());
                    }

                    // Suspend and resume stop and restart the license thread through
                    // OnPowerChange.
                    Microsoft.Win32.SystemEvents.PowerModeChanged += OnPowerChange;

                    Log.WriteWithDateTime("Start Application Run");
                    // Blocks until the main form closes.
                    Application.Run(mainIfcForm);
                }
                else if (showSplashScreen)
                {
                    Log.WriteWithDateTime("Not activated and no valid license found");
                    CloseSplashScreen();
                }
            }
            catch (Exception e)
            {
                HandleException(e);
                throw;
            }

            return applicationResult;
        }

        public static ManagedCommonMessageBox ImportCustomLanguage(string path)
        {
            return IfcViewer.DNETViewerController.ImportCustomLanguage(path);
        }

        /// <summary>
        /// Loads the language for the two-letter UI culture code, such as "en"; warnings and errors
        /// are shown, but only an error makes it return false.
        /// </summary>
        private static bool LoadLanguage()
        {
            Log.WriteWithDateTime("Loading language");

            var messageBox = IfcViewer.DNETViewerController.LoadLanguage(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);

            if (messageBox.isError() || messageBox.isWarning())
            {
                MessageBoxHelper.Show(messageBox);
            }

            return !messageBox.isError();
        }
        
        /// <summary>
        /// Suspend aborts the license thread and Resume starts a new one, since an aborted thread
        /// is no longer alive; other power modes are ignored.
        /// </summary>
        private static void OnPowerChange(object s, Microsoft.Win32.PowerModeChangedEventArgs e)
        {
            Log.WriteWithDateTime("OnPowerChange event fired.");
            switch (e.Mode)
            {
                case Microsoft.Win32.PowerModes.Resume:
                    Log.WriteWithDateTime("PowerModes.Resume.");
                    StartLicenseThread();
                    break;
                case Microsoft.Win32.PowerModes.Suspend:
                    Log.WriteWithDateTime("PowerModes.Suspend.");
                    AbortLicenseThread();
                    break;
            }
        }

        /// <summary>
        /// Sets ProMode directly from the current license, opens startup files, then queues
        /// OnGuiInitialized with BeginInvoke so it runs after this handler returns.
        /// </summary>
        private static void mainIfcForm_Shown(object sender, EventArgs e)
        {
            if (licensing.IsLicenseValid)
            {
                if (licensing.IsTrialLicense)
                    mainIfcForm.ProMode = ProMode.ProTrial;
                else
                    mainIfcForm.ProMode = ProMode.Pro;
            }
            else
            {
                mainIfcForm.ProMode = ProMode.Free;
            }
            // fileArgs is always assigned here, because this handler is wired only on the path
            // that sets it.
            if (fileArgs.Length > 0)
            {
                mainIfcForm.LoadStartupFiles(fileArgs);
            }

            mainIfcForm.BeginInvoke(new MethodInvoker(() =>
            {
                mainIfcForm.OnGuiInitialized();
            }));
        }

        /// <summary>
        /// An exception while closing the splash is logged and not rethrown, so the main form still
        /// loads.
        /// </summary>
        private static void mainIfcForm_Load(object sender, EventArgs e)
        {
            try
            {
                CloseSplashScreen();
            }
            catch (Exception ex)
            {
                LogError(Log.FormatException(ex));
            }
        }
        
        private static void LogError(string error)
        {
            Log.Write("Unhandled exception: " + error + "\n");
        }
        
        /// <summary>
        /// Each step has its own try so a failure in logging cannot stop the stack trace or the
        /// message box; FailFast then ends the process without running further handlers.
        /// </summary>
        private static void HandleException(Exception e)
        {
            try
            {
                LogError(Log.FormatException(e));
            }
            catch
            {
            }

            try
            {
                var trace = new StackTrace(e, true);
                foreach (var frame in trace.GetFrames())
                {
                    Log.Write(frame.ToString());
                }
            }
            catch
            {
            }

            try
            {
				// Chooses the graphics message by matching text, including the minimum-version
				// exception thrown in Main.
				if (e.Message.Contains("OpenGL 3.2") || e.Message.Contains("Render panel not initialized"))
				{
                    Log.ShowMessage("An error occurred.\n" +
                                    "                                    Graphics subsystem initialization failed!\n" +
                                    "                                    JaltaTra Zoom requires OpenGL 3.2 or greater.\n" +
                                    "                                    If this problem persists, please contact support at support@modelviewer.example.", writeToLog: false);
				}
				else
				{
                    Log.ShowMessage("An error occurred. If this problem persists, please contact support at support@modelviewer.example.", writeToLog: false);
				}
            }
            catch
            {
            }

            Environment.FailFast(e.Message, e);
        }

        /// <summary>
        /// The main form gets to handle the exception first; the process still ends in
        /// HandleException.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            if (mainIfcForm != null)
            {
                mainIfcForm.HandleException(e);
            }

            HandleException(e.Exception);
        }

        private static void currentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            // ExceptionObject is an object, so it is cast before being handed on.
            HandleException((Exception) args.ExceptionObject);
        }
    }

    /// <summary>
    /// Public STA entry point that forwards to Program.Main through MainExternal.
    /// </summary>
    public static class ProgramExt
    {
        [STAThread]
        public static int MainExt(string[] args)
        {
            return Program.MainExternal(args);
        }
    }
}
