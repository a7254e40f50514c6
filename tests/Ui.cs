/*
 * Points the app at HTML files in a new temp folder, opens the real-property form and runs the
 * WinForms message loop until a condition holds. Setup must run before Page or Open, since both
 * use Dir. Get and Call reach non-public instance members by reflection.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Obsalin.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    /// <summary>Pages and a session folder on this machine, and the form's own members.</summary>
    static class Ui
    {
        public static string Dir;

        /// <summary>A fresh folder for pages and the session file; UrlUtama points at a page in it.</summary>
        public static void Setup()
        {
            Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Program.SessionFolder = Dir;
            // The form's Load opens this local file URI instead of the site's address.
            Settings.Default["UrlUtama"] = Page("home.html", "<html><body>home</body></html>");
            // Lets awaited continuations post back to this thread, where Pump's DoEvents runs
            // them.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public static string Page(string name, string html)
        {
            var path = Path.Combine(Dir, name);
            File.WriteAllText(path, html);
            return new Uri(path).AbsoluteUri;
        }

        /// <summary>Shows the main window and waits until its Load has opened UrlUtama.</summary>
        public static FrmRealpropertyPk Open(AppSession session)
        {
            var form = new FrmRealpropertyPk(session);
            form.Show();
            // Load counts as finished once Driver is set and Waiting is hidden again.
            Pump(() => Get<object>(form, "Driver") != null && !Get<Control>(form, "Waiting").Visible);
            return form;
        }

        public static void Pump(Func<bool> done)
        {
            var end = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                // Gives up after 60 seconds; each pass handles queued messages, then sleeps 10 ms.
                if (DateTime.Now > end) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(obj, args);
        }
    }
}
