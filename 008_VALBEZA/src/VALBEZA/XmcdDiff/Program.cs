/*
 * Starts the application. It reads command-line switches and up to two positional worksheet paths,
 * picks the interface culture, creates the view and model, and runs the window until it closes.
 * The temporary image cache lives for the whole message loop and is disposed after it returns.
 */
using System;
using System.Windows.Forms;
using VALBEZA.XmcdDiff.DiffEngine;
using PublicDomain.Utility;
using System.Globalization;
using System.Threading;
using System.IO;

namespace VALBEZA.XmcdDiff
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            CommandLineArguments cmdArgs = new CommandLineArguments(args);

            // Set the culture based on commandline locale
            CultureInfo locale = Thread.CurrentThread.CurrentUICulture;

            // Switch names are matched case-insensitively, so "-Locale" works as well as
            // "-locale".
            if (cmdArgs["locale"] != null)
            {
                // locale must be one of
                //      zh-Hans : zh-CHS (both the same)
                //      zh-Hant : zh-CHT
                //      en-US   : en-US

                string localeArg = cmdArgs["locale"];
                
                // Handle zh-Hant and zh-Hans locales
                if (string.Compare(localeArg, "zh-Hans", 
                    StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Maps the script-based names to the older zh-CHS and zh-CHT culture names.
                    // Other values pass through unchanged.
                    localeArg = "zh-CHS";
                }
                else if (string.Compare(localeArg, "zh-Hant", 
                    StringComparison.OrdinalIgnoreCase) == 0)
                {
                    localeArg = "zh-CHT";
                }

                // This will throw an exception if the culture is invalid
                CultureInfo requestLocale = new CultureInfo(localeArg);

                if (requestLocale != null)
                {
                    locale = requestLocale;
                }
            }

            // Both calls must come before the first form is created;
            // SetCompatibleTextRenderingDefault throws if a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            XmcdDiffView view = new XmcdDiffView(locale);
            XmcdDiffModel model = new XmcdDiffModel();


            // Each path is assigned only if its file exists; otherwise an error box is shown and
            // that side stays unset. The "nochangefiles" switch is honored only when positional
            // paths are given.
            if (cmdArgs.PositionalArgCount > 0)
            {
                if (cmdArgs.PositionalArgCount != 2)
                {
                    MessageBox.Show("Invalid commandline parameters.");
                }

                if (CheckFileExists(cmdArgs[0]))
                {
                    model.LeftFilePath = cmdArgs[0];
                }

                if (CheckFileExists(cmdArgs[1]))
                {
                    model.RightFilePath = cmdArgs[1];
                }

                if (cmdArgs["nochangefiles"] != null)
                {
                    view.RemoveInteractiveControls();
                }
            }

            using (TempImageCache imageCache = new TempImageCache())
            {
                model.ImageCache = imageCache;
                DiffPresenter presenter = new DiffPresenter(view, model);
                Application.Run(view);
            }
        }

        /// <summary>
        /// Check if the specified file exists. 
        /// Display a message box if the file doesn't exist.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static bool CheckFileExists(string path)
        {
            // Shows the missing path in an error box and returns false, so the caller leaves that
            // side unset.
            if (!File.Exists(path))
            {
                ShowFatalError(string.Format("File not found: {0}", 
                    path));

                return false;
            }

            return true;
        }

        public static void ShowFileNotFoundError(string path)
        {
        }

        public static void ShowFatalError(string msg)
        {
            MessageBox.Show(msg, "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
