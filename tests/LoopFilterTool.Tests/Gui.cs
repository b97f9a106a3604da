using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LoopFilterTool.Classes;
using LoopFilterTool.Forms;

// Every test shares LFGlobals.Instance and the one main window: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LoopFilterTool.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread with a message loop, as Program.Main does, and
    /// answers the modal dialogs (message boxes, file dialogs) that a job opens.
    /// </summary>
    public static class Gui
    {
        private static Control invoker;
        private static mainForm main;

        /// <summary>
        /// Where the main window looks for the start-up design: beside the running exe, which for
        /// the tests is the test host in the SDK's folder.
        /// </summary>
        public static readonly string StartupDesign = Path.Combine(Application.StartupPath, "Resources", "ini_.tps");
        public static readonly string ShippedDesign = Path.Combine(Path.GetDirectoryName(typeof(Gui).Assembly.Location), "Resources", "ini_.tps");

        static Gui()
        {
            // The UI thread must not touch this class's statics before this constructor ends.
            ManualResetEvent ready = new ManualResetEvent(false);
            Control uiControl = null;
            Thread thread = new Thread(() =>
            {
                Application.EnableVisualStyles();
                uiControl = new Control();
                IntPtr handle = uiControl.Handle;
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            invoker = uiControl;
        }

        /// <summary>
        /// Runs a job on the UI thread; a job that has not ended after a minute (a dialog left
        /// open, say) fails the test.
        /// </summary>
        public static void Run(Action job)
        {
            if (!invoker.InvokeRequired)
            {
                job();
                return;
            }
            Exception error = null;
            IAsyncResult done = invoker.BeginInvoke((MethodInvoker)(() => { try { job(); } catch (Exception e) { error = e; } }));
            if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(1))) throw new TimeoutException("The UI thread is still busy.");
            invoker.EndInvoke(done);
            if (error != null) throw new Exception("On the UI thread: " + error.Message, error);
        }

        public static T Run<T>(Func<T> job)
        {
            T result = default(T);
            Run(() => { result = job(); });
            return result;
        }

        /// <summary>
        /// Starts the program's main window as Program does, with design as the start-up design
        /// (null: whatever is there already). The window it replaces is closed unmodified.
        /// </summary>
        public static mainForm Start(string design)
        {
            return Run(() =>
            {
                if (main != null && !main.IsDisposed)
                {
                    LFGlobals.Instance.Variables.guiModified = false;
                    main.Close();
                }
                if (design != null) PutStartupDesign(design);
                main = new mainForm();
                main.Show();
                RemoveStartupDesign();
                return main;
            });
        }

        /// <summary>
        /// The main window, started once; each call closes the chart windows and loads the shipped
        /// design again, as File > Open does, so that a test starts from it.
        /// </summary>
        public static mainForm Main()
        {
            if (main == null) Start(ShippedDesign);
            return Run(() =>
            {
                foreach (chartForm chart in LFGlobals.Instance.Charts.Where(c => c != null && !c.IsDisposed).ToList()) chart.Close();
                Array.Clear(LFGlobals.Instance.Charts, 0, LFGlobals.Instance.Charts.Length);
                LFGlobals.Instance.Variables = new Constants();
                main.passive_RadioButton.Checked = true;
                main.standardValues_CheckBox.Checked = false;
                main.exportGraph_MenuItem.Enabled = false;
                main.graphLimits_MenuItem.Enabled = true;
                Methods.OpenSpecificFile(ShippedDesign);
                LFGlobals.Instance.CheckAll();
                return main;
            });
        }

        public static string Temp(string name, string text)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            if (text != null) File.WriteAllText(path, text);
            else File.Delete(path);
            return path;
        }

        /// <summary>
        /// Puts a design where the start loads it from, for as long as a test needs it there.
        /// </summary>
        public static void PutStartupDesign(string design)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(StartupDesign));
            File.Copy(design, StartupDesign, true);
        }

        public static void RemoveStartupDesign()
        {
            File.Delete(StartupDesign);
            if (!Directory.EnumerateFileSystemEntries(Path.GetDirectoryName(StartupDesign)).Any())
                Directory.Delete(Path.GetDirectoryName(StartupDesign));
        }

        /// <summary>
        /// Runs a job on the UI thread and answers each modal dialog it opens: a message box with
        /// answer, any other dialog with its accept button after onDialog. Returns the texts of the
        /// message boxes.
        /// </summary>
        public static List<string> RunAnswering(Action job, DialogResult answer = DialogResult.OK, Action<Form> onDialog = null)
        {
            List<string> messages = new List<string>();
            Run(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 50;
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null)
                        {
                            messages.Add((string)text.GetValue(form));
                            form.DialogResult = answer;
                        }
                        else if (form.AcceptButton != null)
                        {
                            if (onDialog != null) onDialog(form);
                            form.AcceptButton.PerformClick();
                        }
                    }
                };
                timer.Start();
                try { job(); }
                finally { timer.Dispose(); }
            });
            return messages;
        }

        /// <summary>
        /// Types a file name into an open file dialog, as a user does before its Save or Open.
        /// </summary>
        public static void TypeFileName(Form dialog, string path)
        {
            object owner = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner)).Text = path;
        }

        /// <summary>
        /// A click of the left mouse button at x, y on a control, as the control gets it.
        /// </summary>
        public static void Click(Control control, int x, int y)
        {
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>
        /// Types text into a value box the way a user does: the box gets the focus, its text
        /// changes, and the focus moves on.
        /// </summary>
        public static void Edit(Control box, string text)
        {
            Run(() =>
            {
                Form form = box.FindForm();
                form.Activate();
                form.SelectNextControl(box, false, true, true, true);
                box.Select();
                box.Text = text;
                form.SelectNextControl(box, true, true, true, true);
            });
        }
    }
}
