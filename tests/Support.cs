using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ELTSnapDeveloper.Tests
{
    /// <summary>Helpers the tests share: unique names and closing the message boxes the code shows.</summary>
    public static class Support
    {
        public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Runs action; every window whose title is <paramref name="title"/> that opens meanwhile
        /// is closed by a timer on the same thread. Returns how many were closed.
        /// </summary>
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
