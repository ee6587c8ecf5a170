/*
 * Starts the application as a single instance. The static constructor runs before Main: it makes
 * Japanese the default culture, creates the shared MessageBoxes and Paths, and registers a file
 * trace listener split by day. Main then takes a named mutex, chooses the culture from the first
 * command-line argument or else from the language file, and runs MainForm. Unhandled exceptions on
 * the UI thread or in the app domain, and any exception escaping Main's try block, are traced and
 * reported with a fatal-error message.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;

using MileNix.Globalization;
using MileNix.Windows.Forms;

namespace MileNix
{
    static class Program
    {
        static Program()
        {
            ExtensionOfCultureInfo.BecomeDefault(CultureInfo.GetCultureInfo("ja"));
            MessageBoxes = new MessageBoxes(Properties.Application.Name);
            Paths = new IO.Paths();
            var listener = new Diagnostics.FileLogTraceListener()
            {
                BaseFileName = "Trace",
                FolderPath = Paths.LogFolder.FullName,
                Split = Diagnostics.FileLogTraceListener.SplitType.Day,
                KeepSpan = 5,
            };
            Trace.Listeners.Add(listener);
        }
        /// <summary>
        /// MessageBoxerへのアクセスを提供します。
        /// </summary>
        public static MessageBoxes MessageBoxes { get; private set; }
        public static IO.Paths Paths { get; private set; }

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // WaitOne with a zero timeout returns at once; false means another process already
            // owns the mutex, so a second launch shows a message and exits without opening a
            // window.
            var singleInstancer = new Mutex(false, "{F74EC07E-528F-4753-AC82-FD00E4E9092E}");
            bool obtained = singleInstancer.WaitOne(0, false);
            if (!obtained)
            {
                MessageBoxes.ShowProcessAlreadyExist();
                return;
            }

            try
            {
                Trace.WriteLine("起動");
                Application.ThreadException += Application_ThreadException;
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

                //起動引数がある場合は、言語ファイルより優先する
                if (args.Any())
                {
                    // An invalid culture name in args[0] throws here, and the exception ends in
                    // the fatal-error catch below.
                    var culture = CultureInfo.GetCultureInfo(args[0]);
                    CultureInfo.DefaultThreadCurrentCulture = culture;
                    CultureInfo.DefaultThreadCurrentUICulture = culture;
                }
                else
                {
                    var languageConfig = XmlFileSerialization.FromXmlFile(null as Settings.LanguageConfig, Paths.LanguageFile.FullName)
                                         ?? new Settings.LanguageConfig();
                    // When FromXmlFile returns null, the default configuration is used and written
                    // back, so the file exists for later runs.
                    XmlFileSerialization.ToXmlFile(languageConfig, Paths.LanguageFile.FullName);
                    ExtensionOfCultureInfo.BecomeDefault(CultureInfo.GetCultureInfo(languageConfig.CultureName));
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                MessageBoxes.ShowFatalError();
            }
            finally
            {
                Trace.WriteLine("終了");
                Trace.Close();
                // Keeps the mutex object reachable until shutdown, so the garbage collector cannot
                // finalize it and drop the single-instance lock while the form is running.
                GC.KeepAlive(singleInstancer);
            }
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Trace.WriteLine(e.Exception);
            Program.MessageBoxes.ShowFatalError();
            Application.Exit();
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Trace.WriteLine(e.ExceptionObject);
            Program.MessageBoxes.ShowFatalError();
            Application.Exit();
        }
    }
}
