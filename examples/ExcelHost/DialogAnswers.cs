using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ExcelHost
{
    /// <summary>
    /// Answers the dialogs the add-in opens as a user would: when a modal dialog appears it is
    /// reported, then the next queued answer is carried out on it. An answer is a list of steps
    /// separated by ';': "Text" clicks the control with that text or name (a button, a check or
    /// radio box, a list item, a tab page; "Type#N" names the N-th control of a type), "double:Text"
    /// double-clicks it, "Name=value" types value into the control of that name, and
    /// "Name=#N" selects item N of that list.
    /// </summary>
    public class DialogAnswers
    {
        private readonly Queue<string> answers_ = new Queue<string>();
        private readonly HashSet<Form> seen_ = new HashSet<Form>();
        private readonly Timer timer_ = new Timer { Interval = 100 };
        private readonly bool reportUnanswered_;

        /// <param name="reportUnanswered">Also reports a dialog that no answer is left for.</param>
        public DialogAnswers(Action<Form> opened, bool reportUnanswered = false)
        {
            reportUnanswered_ = reportUnanswered;
            timer_.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !seen_.Contains(f)).ToList())
                {
                    if (answers_.Count == 0 && !reportUnanswered_)
                        return;
                    seen_.Add(form);
                    opened(form);
                    // with no answer left the dialog waits for the user
                    if (answers_.Count == 0)
                        continue;
                    // carried out after this tick, so that a dialog a step opens gets its answer
                    string[] steps = answers_.Dequeue().Split(';');
                    form.BeginInvoke((MethodInvoker)delegate
                    {
                        foreach (string step in steps)
                            Perform(form, step);
                    });
                }
            };
            timer_.Start();
        }

        public void Add(string answer)
        {
            answers_.Enqueue(answer);
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        /// <summary>
        /// The visible control with that text or name, or "Type#N": the N-th (from 0) control of
        /// that type, for dialogs whose controls have no names.
        /// </summary>
        private static Control Find(Form form, string text)
        {
            int hash = text.LastIndexOf('#');
            int index;
            if (hash > 0 && int.TryParse(text.Substring(hash + 1), out index))
                return All(form).Where(c => c.GetType().Name == text.Substring(0, hash)).ElementAtOrDefault(index);
            return All(form).FirstOrDefault(c => c.Name == text || (c.Visible && c.Text == text));
        }

        public static void Perform(Form form, string step)
        {
            int equals = step.IndexOf('=');
            if (equals > 0)
            {
                Control target = Find(form, step.Substring(0, equals));
                string value = step.Substring(equals + 1);
                if (target is ListControl && value.StartsWith("#"))
                    ((ListControl)target).SelectedIndex = int.Parse(value.Substring(1));
                else
                    target.Text = value;
                return;
            }

            bool twice = step.StartsWith("double:");
            string text = twice ? step.Substring(7) : step;
            Control control = Find(form, text);
            if (control == null)
            {
                Console.Error.WriteLine("no control " + text + " on " + form.Text);
                return;
            }
            if (control is TabPage)
                ((TabControl)control.Parent).SelectedTab = (TabPage)control;
            else if (control is CheckBox)
                ((CheckBox)control).Checked = !((CheckBox)control).Checked;
            else if (control is RadioButton)
                ((RadioButton)control).Checked = true;
            else if (control is Button)
                ((Button)control).PerformClick();
            else
            {
                // a double click arrives after the click of its first press, as a mouse sends it
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
                if (twice)
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            }
        }
    }
}
