using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Hydrobase;
using HydrobaseSDK;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tracker_Dog.Tests
{
    /// <summary>
    /// Each test starts the program's windows in a data folder of its own (XDG_CONFIG_HOME) and
    /// closes them afterwards. The window's controls and handlers are reached by their names.
    /// </summary>
    public abstract class BrowserTest : IDisposable
    {
        private System.Windows.Forms.Timer answer;
        protected readonly string dataHome = Path.Combine(Path.GetTempPath(), "trackerdog-" + Guid.NewGuid().ToString("N"));

        protected BrowserTest()
        {
            Directory.CreateDirectory(dataHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dataHome);
            Program.MozillaControlProfileFolder = null;
            Program.Activewin = null;
            webBrowser.ScriptPath = null;
            webBrowser.enable_loadind_previous_session = false;
            webBrowser.SelectedSearchEngineURL = null;
            webBrowser.bookhandler = new bookmarksHandler();
            SessionManager.sessions = new DataSet();
        }

        public void Dispose()
        {
            if (answer != null)
            {
                answer.Dispose();
            }
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
            Directory.Delete(dataHome, true);
        }

        protected static string Table(string name)
        {
            return SDKBase.DataBasePath + "\\" + name;
        }

        /// <summary>
        /// Opens a main window as Program.Main does and lets its Load run.
        /// </summary>
        protected static webBrowser Start()
        {
            webBrowser window = new webBrowser();
            window.Show();
            Application.DoEvents();
            return window;
        }

        /// <summary>
        /// The first start makes the data folder; the profile folder (sessions, scripts) is found
        /// from the second start on, as for a user.
        /// </summary>
        protected static webBrowser StartAgain()
        {
            Start().Dispose();
            return Start();
        }

        /// <summary>
        /// Starts again with the engine Finder stored in the engines table.
        /// </summary>
        protected static webBrowser StartWithAnEngine()
        {
            Start().Dispose();
            DataTable engines = Read(SDKBase.ActiveTablePath);
            engines.Rows.Add("Finder", "http://find.example/?q=keyword", "");
            engines.DataSet.WriteXml(SDKBase.ActiveTablePath, XmlWriteMode.WriteSchema);
            return Start();
        }

        /// <summary>
        /// Stores the one row of options.hbt, in the order of webBrowser.optionsTag.
        /// </summary>
        protected static void SetOptions(bool inTab, string engine, bool blocker, bool scripts, bool previousSession)
        {
            DataSet options = new DataSet();
            hydrobaseADO ado = new hydrobaseADO();
            ado.AttachDataBaseinDataSet(options, Table(webBrowser.optionstablename));
            options.Tables[0].Rows.Add(inTab.ToString(), engine, blocker.ToString(), scripts.ToString(), previousSession.ToString());
            ado.SaveTable(options, Table(webBrowser.optionstablename), 0, "options");
        }

        protected static DataTable Read(string path)
        {
            DataSet set = new DataSet();
            new hydrobaseADO().AttachDataBaseinDataSet(set, path);
            return set.Tables[0];
        }

        protected static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.True(done(), "timed out");
        }

        protected static void Settle()
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 300)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        protected static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        protected static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>
        /// Clicks a menu item, toolbar button or button of the form.
        /// </summary>
        protected static void Click(object owner, string item)
        {
            object target = Field<object>(owner, item);
            if (target is ToolStripItem)
            {
                ((ToolStripItem)target).PerformClick();
            }
            else
            {
                ((Button)target).PerformClick();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Types an address into the address box and presses Enter, then waits for the page.
        /// </summary>
        protected static void Visit(webBrowser window, string url)
        {
            Field<ToolStripTextBox>(window, "txtUrl").Text = url;
            Call(window, "txtUrl_KeyDown", window, new KeyEventArgs(Keys.Enter));
            WaitFor(() => window.Selectedbrowser.LocationURL == url);
        }

        protected static T Opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Answers the next file dialog with this path, as a user types it and presses Open or Save.
        /// </summary>
        protected void AnswerNextDialog(string path)
        {
            answer = new System.Windows.Forms.Timer();
            answer.Interval = 300;
            answer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (dialog != null)
                {
                    answer.Dispose();
                    dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                }
            };
            answer.Start();
        }
    }
}
