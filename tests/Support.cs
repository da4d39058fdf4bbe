using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ELTSnapDeveloper.Tests
{
    /// <summary>
    /// Helpers the tests share: unique names, and driving the forms as a user would (typing,
    /// picking, clicking, answering the dialogs they open).
    /// </summary>
    public static class Support
    {
        public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        public static System.Data.DataSet Query(string sql) => new DatabaseWrapper.SQLDatabaseWrapper(System.Configuration.ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString()).ExecuteQuery(sql);

        public static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>Sets a text box's text and raises its KeyUp, as typing does.</summary>
        public static void Type(Form form, string name, string text)
        {
            var box = Find<TextBox>(form, name);
            box.Text = text;
            Raise(box, "OnKeyUp", new KeyEventArgs(Keys.End));
        }

        /// <summary>Selects a list entry and raises SelectionChangeCommitted, as a user's pick does.</summary>
        public static void Pick(Form form, string name, Func<string, bool> entry)
        {
            var box = Find<ComboBox>(form, name);
            box.SelectedIndex = Enumerable.Range(0, box.Items.Count).First(i => entry(box.GetItemText(box.Items[i])));
            Raise(box, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        public static void Click(Form form, string name)
        {
            var button = Find<Button>(form, name);
            Assert.True(button.Enabled && button.Visible, name + " cannot be clicked");
            button.PerformClick();
        }

        /// <summary>Selects the grid row whose cell holds the value.</summary>
        public static void Select(Form form, string grid, int cell, object value)
        {
            var view = Find<DataGridView>(form, grid);
            view.ClearSelection();
            view.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[cell].Value, value)).Selected = true;
        }

        public static object[] Column(Form form, string grid, int cell) =>
            Find<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[cell].Value).ToArray();

        public static void Raise(Control control, string method, EventArgs e) =>
            typeof(Control).Assembly.GetType(control.GetType().FullName).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

        /// <summary>
        /// Runs trigger, which opens a window; when a window that fits shows, act runs on it (in
        /// its own modal loop), and a window still open afterwards is cancelled. Returns the window.
        /// </summary>
        public static Form WhenShown(Func<Form, bool> fits, Action<Form> act, Action trigger)
        {
            Form seen = null;
            Exception error = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && fits(f));
                    if (form == null) return;
                    timer.Stop();
                    seen = form;
                    try { act(form); } catch (Exception ex) { error = ex; }
                    // A dialog whose result is set closes by itself when its loop next turns.
                    if (!form.IsDisposed && form.Visible && (form.DialogResult == DialogResult.None || form.DialogResult == DialogResult.Ignore))
                    {
                        form.DialogResult = DialogResult.Cancel;
                        form.Close();
                    }
                };
                timer.Start();
                trigger();
            }
            if (error != null) throw new Exception("In " + seen.Text + ": " + error.Message, error);
            Assert.True(seen != null, "no window was shown");
            return seen;
        }

        public static T WhenShown<T>(Action<T> act, Action trigger) where T : Form =>
            (T)WhenShown(f => f is T, f => act((T)f), trigger);

        /// <summary>Answers the message box with this title by its button; returns the box's text.</summary>
        public static string Answer(string title, string button, Action trigger)
        {
            string text = null;
            WhenShown(f => f.Text == title, box =>
            {
                // Mono's message box draws its text: it is read from the box's own string fields.
                text = string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
                var choice = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button);
                if (choice != null) choice.PerformClick(); else box.Close();
            }, trigger);
            return text;
        }

        /// <summary>Makes the configuration be read again from its file after a test changed it.</summary>
        public static void ReloadConfiguration()
        {
            var system = typeof(System.Configuration.ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            system?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(system, null);
        }

        /// <summary>Closes every window with this title that opens while action runs; returns how many.</summary>
        public static int CloseWindows(string title, Action action)
        {
            int closed = 0;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Text == title).ToList())
                    {
                        closed++;
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return closed;
        }
    }
}
