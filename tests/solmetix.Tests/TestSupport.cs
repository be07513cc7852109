using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace solmetix.Tests
{
    /// <summary>
    /// The device behind the utility's stand-in: its state file in the program's folder, reset to
    /// the seed before each test.
    /// </summary>
    static class Device
    {
        static string Folder { get { return Application.StartupPath; } }
        static string StatePath { get { return Path.Combine(Folder, "torrito.state.xml"); } }

        /// <summary>Back to the seed, then the change, if any.</summary>
        public static void Reset(Action<XElement> change = null)
        {
            File.Delete(StatePath);
            if (change != null)
                Change(change);
        }

        /// <summary>Changes the device's state as it is now.</summary>
        public static void Change(Action<XElement> change)
        {
            XElement state = State;
            change(state);
            state.Save(StatePath);
        }

        public static XElement State
        {
            get { return File.Exists(StatePath) ? XElement.Load(StatePath) : XElement.Load(Path.Combine(Folder, "torrito.seed.xml")); }
        }

        /// <summary>The VALUE of a setting, e.g. Value("GET_GLOBAL_SETTINGS", "F8_PROMPT_ENABLED").</summary>
        public static string Value(string block, string setting)
        {
            return (string)State.Element(block).Element(setting).Attribute("VALUE");
        }

        public static void SetValue(XElement state, string block, string setting, string value)
        {
            state.Element(block).Element(setting).SetAttributeValue("VALUE", value);
        }

        public static XElement User(string login)
        {
            return State.Element("GET_ALL_USER_INFO").Elements("GET_USER").FirstOrDefault(u => (string)u.Attribute("USER_LOGIN") == login);
        }
    }

    /// <summary>
    /// Puts a utility in place of the stand-in, until disposed, that exits with success but
    /// leaves no well-formed reply in the log.
    /// </summary>
    class UtilityWithoutReply : IDisposable
    {
        static string Utility { get { return Path.Combine(Application.StartupPath, "torrito.exe"); } }

        public UtilityWithoutReply()
        {
            File.Move(Utility, Utility + ".real");
            File.WriteAllText(Utility, "#!/bin/sh\nprintf 'Script succeeded' > \"$4\"\n");
            Process.Start("chmod", "+x " + Utility).WaitForExit();
        }

        public void Dispose()
        {
            File.Delete(Utility);
            File.Move(Utility + ".real", Utility);
        }
    }

    /// <summary>
    /// Answers the modal dialogs a test meets, as a user would, and records each one as
    /// "title|message". A timer on the test's thread ticks inside the modal loop.
    /// </summary>
    class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        readonly Queue<DialogResult> answers;
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly Timer timer = new Timer();

        /// <summary>Each dialog takes the next answer; once they run out, OK.</summary>
        public Dialogs(params DialogResult[] answersPar)
        {
            answers = new Queue<DialogResult>(answersPar);
            timer.Interval = 50;
            timer.Tick += tick;
            timer.Start();
        }

        void tick(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
            if (dialog == null)
                return;
            answered.Add(dialog);
            Seen.Add(dialog.Text + "|" + message(dialog));
            DialogResult answer = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
            // Answered after the tick returns, so that a dialog opened by the answer is met too.
            dialog.BeginInvoke(new Action(() => answerDialog(dialog, answer)));
        }

        static string message(Form dialog)
        {
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
                return (string)text.GetValue(dialog);
            return string.Join(" ", dialog.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Concat(new[] { c })).Where(c => c is Label || c is TextBoxBase).Select(c => c.Text));
        }

        static void answerDialog(Form dialog, DialogResult answer)
        {
            if (answer == DialogResult.OK && dialog.AcceptButton != null)
                ((Button)dialog.AcceptButton).PerformClick();
            else if (answer == DialogResult.Cancel && dialog.CancelButton != null)
                ((Button)dialog.CancelButton).PerformClick();
            else if (dialog is MessageDialog)
                dialog.Close();
            else
                dialog.DialogResult = answer;
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// Starts the program as Program.Main does and opens its pages from the main window.
    /// </summary>
    public abstract class PageTest : IDisposable
    {
        protected MainForm main;

        protected PageTest()
        {
            Device.Reset();
        }

        /// <summary>Starts the program on the device as it is now and clicks a main window button.</summary>
        protected T Open<T>(string button) where T : Form
        {
            main = Program.Start();
            main.Show();
            Click(main, button);
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>Clicks a button of a form, as a user would.</summary>
        public static void Click(Form form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Device.Reset();
        }
    }
}
