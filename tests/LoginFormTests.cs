/*
 * Tests the LoginForm key buttons and holds the dialog helpers that the Form1 tests share. While
 * an action runs, a timer looks every 100 ms for an open MessageBoxCustom, records its texts and
 * presses OK. Parallel runs are turned off because tests inspect Application.OpenForms and set a
 * process-wide environment variable.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RendaVel.Tests
{
    public class LoginFormTests
    {
        public static string[] ClickAndReadDialog(Form form, string buttonName)
        {
            return ReadDialog(() => ((Button)form.Controls[buttonName]).PerformClick());
        }

        // Runs the action and returns the title and message of the MessageBoxCustom that it
        // opens, closed with its OK button; null when none opened or OK left it open.
        public static string[] ReadDialog(Action action)
        {
            string[] seen = null;
            // A Windows Forms timer, so Tick runs on this UI thread inside any message loop the
            // action enters, such as a dialog's.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                MessageBoxCustom box = Application.OpenForms.OfType<MessageBoxCustom>().FirstOrDefault();
                if (box == null)
                {
                    return;
                }
                if (seen != null)
                {
                    // OK did not close it: close it here so that the test can fail.
                    seen = null;
                    box.Close();
                    return;
                }
                // Records the caption, titleText and messageText in that order; tests read index 1
                // for the title and index 2 for the message.
                seen = new[] { box.Text, box.Controls["titleText"].Text, box.Controls["messageText"].Text };
                ((Button)box.Controls["okBtn"]).PerformClick();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops the timer, so it cannot touch dialogs opened later by other
                // tests.
                timer.Dispose();
            }
            return seen;
        }

        [Theory]
        [InlineData("", "ERROR: 0x2\n Exception: You must type a key!")]
        [InlineData("a b", "ERROR: 0x3\n Exception: The key must not have the space letter!")]
        public void GainAccessWithAnEmptyKeyOrASpaceFailsAndTheEntryScreenStays(string key, string message)
        {
            using (LoginForm login = new LoginForm())
            {
                login.Show();
                int opened = Application.OpenForms.OfType<Form1>().Count();
                login.Controls["textBox1"].Text = key;
                string[] seen = ClickAndReadDialog(login, "whocaresaboutshortenertogetshittykey");
                // Both failures show the same caption and title; only the message differs, with
                // 0x2 for an empty key and 0x3 for a key with a space.
                Assert.Equal(new[] { "GAIN ACCESS FAILED", "GAIN ACCESS FAILED", message }, seen);
                Assert.True(login.Visible);
                // Compares counts rather than expecting zero, because earlier tests leave their
                // Form1 windows open.
                Assert.Equal(opened, Application.OpenForms.OfType<Form1>().Count());
            }
        }

        [Fact]
        public void GetKeyShowsError1()
        {
            using (LoginForm login = new LoginForm())
            {
                login.Show();
                string[] seen = ClickAndReadDialog(login, "plesaedontclickthisbuttonimnotamoneygrabberbyshortener");
                Assert.Equal("GET KEY ERROR", seen[1]);
                Assert.StartsWith("ERROR: 0x1\n", seen[2]);
                // OK was pressed by the helper, so no dialog may remain open afterwards.
                Assert.Empty(Application.OpenForms.OfType<MessageBoxCustom>());
            }
        }
    }
}
