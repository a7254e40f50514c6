/*
 * Starts the WinForms application. It loads the saved session of the realpropertypk tool from its
 * JSON file under the user's application data folder, or starts a new one, and hands it to the
 * main window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin
{
    public static class Program
    {
        /// <summary>Where the tools' session files are, one per tool code.</summary>
        public static string SessionFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obsalin");

        /// <summary>
        /// The code "realpropertypk" gives "Obsalin\realpropertypk.json" inside the roaming
        /// application data folder.
        /// </summary>
        public static string SessionFile(string code)
        {
            return Path.Combine(SessionFolder, code + ".json");
        }

        public static AppSession LoadSession(string code, string name)
        {
            var file = SessionFile(code);
            // When the file exists, the whole session comes from it, so the name argument is used
            // only for a new session.
            return File.Exists(file)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(file))
                : new AppSession(code, name, new AppSettings());
        }

        /// <summary>
        /// WinForms needs a single-threaded apartment for COM-based features such as dialogs, the
        /// clipboard and the embedded browser.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must come before the first window is created, otherwise it throws an
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmRealpropertyPk(LoadSession("realpropertypk", "Realproperty.pk")));
        }
    }
}
