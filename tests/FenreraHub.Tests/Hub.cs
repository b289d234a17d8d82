using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using obnoza;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the window as Program.Main does, in a settings folder of the test's own, and drives it.
/// </summary>
static class Hub
{
    public static string NewHome()
    {
        string home = Path.Combine(Path.GetTempPath(), "hub-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(home);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        foreach (string variable in new[] { "FENRERA_ACCOUNT_FILE", "FENRERA_UPDATE_FILE", "FENRERA_TALK_EVENTS", "FENRERA_TALK_LOG" })
        {
            Environment.SetEnvironmentVariable(variable, null);
        }
        return home;
    }

    /// <summary>
    /// Settings are loaded before the form is built. The 100 ms pump lets the form's load and show
    /// handlers run before the test reads any control.
    /// </summary>
    public static ObnoZaMainForm Start()
    {
        Module1.LoadGlobalSetting();
        ObnoZaMainForm form = new ObnoZaMainForm();
        form.Show();
        Pump(100);
        return form;
    }

    /// <summary>
    /// Exits, so that whatever is saved on close reaches disk, and then starts a new form that
    /// reads those settings.
    /// </summary>
    public static ObnoZaMainForm Restart(ObnoZaMainForm form)
    {
        Exit(form);
        return Start();
    }

    public static void Exit(ObnoZaMainForm form)
    {
        Click(form, "menuItemExit");
        Pump(100);
    }

    /// <summary>
    /// GetField returns null for an unknown name, so a misspelt control name fails here with a
    /// NullReferenceException.
    /// </summary>
    public static T Get<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    public static void Click(object form, string name)
    {
        object control = Get<object>(form, name);
        if (control is ToolStripItem)
        {
            ((ToolStripItem)control).PerformClick();
        }
        else
        {
            // A button clicks only while its tab is the one shown.
            for (Control parent = ((Control)control).Parent; parent != null; parent = parent.Parent)
            {
                // Every enclosing TabPage is selected on the way up, so a button inside nested
                // tabs also becomes the shown one.
                if (parent is TabPage)
                {
                    ((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
                }
            }
            ((Button)control).PerformClick();
        }
    }

    /// <summary>
    /// Keeps the message loop running for the whole duration in 10 ms steps, even when nothing is
    /// pending.
    /// </summary>
    public static void Pump(int milliseconds)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (clock.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Tests the condition before each timeout check, so it is evaluated at least once. It pumps
    /// events between checks because the form updates its controls on this thread. It returns false
    /// only after the time is up, 15 s by default.
    /// </summary>
    public static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!condition())
        {
            if (clock.ElapsedMilliseconds > milliseconds)
            {
                return false;
            }
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return true;
    }

    /// <summary>
    /// Answers every modal dialog that opens over the window with the given result, and counts them.
    /// </summary>
    public sealed class DialogAnswerer : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, and it keeps ticking inside a dialog's own
        /// modal loop. So it can answer while the test's Click call is still blocked in ShowDialog.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        public int Answered;
        public string LastText;

        public DialogAnswerer(DialogResult answer)
        {
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                // Answers at most one modal form per tick, then stops looking.
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal && open.Visible)
                    {
                        LastText = TextOf(open);
                        Answered++;
                        // Uses a button whose DialogResult or text matches, for example "Yes".
                        // Without one, setting the form's DialogResult closes it just the same.
                        Button button = FindButton(open, answer);
                        if (button != null)
                        {
                            button.PerformClick();
                        }
                        else
                        {
                            open.DialogResult = answer;
                        }
                        break;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Searches depth-first. A non-matching Button is not searched further, but any other
        /// child's subtree is.
        /// </summary>
        private static Button FindButton(Control control, DialogResult answer)
        {
            foreach (Control child in control.Controls)
            {
                Button button = child as Button ?? FindButton(child, answer);
                if (button != null && (button.DialogResult == answer || button.Text == answer.ToString()))
                {
                    return button;
                }
            }
            return null;
        }

        /// <summary>
        /// Joins the form's own text and all its descendants' texts with newlines, so LastText
        /// begins with the caption; the tests match it with StartsWith.
        /// </summary>
        private static string TextOf(Control control)
        {
            string text = control.Text;
            foreach (Control child in control.Controls)
            {
                text += "\n" + TextOf(child);
            }
            return text;
        }

        /// <summary>
        /// Once disposed, the answerer leaves dialogs that open later unanswered.
        /// </summary>
        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
