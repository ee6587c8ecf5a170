using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Under Mono the window system and libgdiplus are one per process and not safe to use from
// two test threads at once, so no two tests run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MileNix.Tests
{
    /// <summary>
    /// The tests that drive the main window, in one collection: they share Setting/ beside the exe.
    /// </summary>
    [CollectionDefinition("MainForm", DisableParallelization = true)]
    public class MainFormCollection
    {
    }

    /// <summary>
    /// Drives the program's real forms on the test thread: shows a form and pumps its events, and
    /// answers the modal forms (message boxes, dialogs) that open during an action, so no modal
    /// blocks a test. Needs an X display (Xvfb) under Mono.
    /// </summary>
    internal static class UiDriver
    {
        /// <summary>
        /// Notes Setting/*.xml beside the exe as they are now; the returned action puts them back
        /// and deletes the ones written since.
        /// </summary>
        public static Action KeepSettingFiles()
        {
            var folder = new MileNix.IO.Paths().SettingFolder;
            var kept = folder.GetFiles("*.xml").ToDictionary(o => o.FullName, o => System.IO.File.ReadAllBytes(o.FullName));
            return () =>
            {
                folder.GetFiles("*.xml").Where(o => !kept.ContainsKey(o.FullName)).ToList().ForEach(o => o.Delete());
                kept.ToList().ForEach(o => System.IO.File.WriteAllBytes(o.Key, o.Value));
            };
        }

        /// <summary>Shows the form and pumps events, so its Load and Shown have run.</summary>
        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Pump();
            return form;
        }

        /// <summary>Processes the waiting window messages (painting, timers, posted events).</summary>
        public static void Pump()
        {
            for (var i = 0; i < 3; i++)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The message a modal form shows: a Mono message box keeps it in the field msgbox_text;
        /// for another form, the texts of its labels (or its caption when it has none).
        /// </summary>
        public static string TextOf(Form form)
        {
            var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string;
            if (text != null)
            {
                return text;
            }
            var labels = Controls(form).OfType<Label>().Select(o => o.Text).ToList();
            return labels.Any() ? string.Join("\n", labels) : form.Text;
        }

        /// <summary>The form's controls at every depth.</summary>
        public static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(o => new[] { o }.Concat(Controls(o)));
        }

        /// <summary>Closes a modal form with the result, as clicking its button does. Returns true.</summary>
        public static bool Close(Form form, DialogResult result)
        {
            form.DialogResult = result;
            return true;
        }

        /// <summary>
        /// Runs the action while a timer offers every modal form that opens to answer; answer
        /// returns true when it has closed the form (see <see cref="Close"/>), false to be asked
        /// again later. Returns the texts (<see cref="TextOf"/>) of the answered forms in the order
        /// they opened. An answer runs after the timer's tick, so one that presses a button which
        /// opens another modal form (a message) gets that form answered too. An exception in
        /// answer closes that form with Cancel and is thrown again after the action.
        /// </summary>
        public static List<string> WhileAnswering(Func<Form, bool> answer, Action action)
        {
            var asked = new List<Form>();
            var answered = new List<KeyValuePair<Form, string>>();
            Exception error = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(o => o.Modal && !asked.Contains(o)).ToList())
                    {
                        asked.Add(form);
                        var entry = new KeyValuePair<Form, string>(form, TextOf(form));
                        answered.Add(entry);
                        form.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                if (!answer(form))
                                {
                                    answered.Remove(entry);
                                    asked.Remove(form);
                                }
                            }
                            catch (Exception ex)
                            {
                                error = error ?? ex;
                                form.DialogResult = DialogResult.Cancel;
                            }
                        }));
                    }
                };
                timer.Start();
                try
                {
                    action();
                }
                finally
                {
                    timer.Stop();
                }
            }
            if (error != null)
            {
                throw new InvalidOperationException("answering a modal form failed", error);
            }
            return answered.Select(o => o.Value).ToList();
        }
    }
}
