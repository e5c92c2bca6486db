/*
 * Tests Form1 against a temporary changelog file whose file URI is placed in CHANGELOG_URL. Each
 * test starts with a fresh file holding a single first entry. The tests press buttons found by
 * control name, and they read the dialogs that open through the LoginFormTests helpers.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RendaVel.Tests
{
    // No test closes a Form1: its closing calls Environment.Exit, which would end the test run.
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds one instance per test, so each test gets its own temp file.
        /// </summary>
        private readonly string changelog = Path.GetTempFileName();

        public Form1Tests()
        {
            File.WriteAllText(changelog, "2026-12-01: first");
            // The tests below show that Form1 reads the changelog from this variable: they edit or
            // delete the file and see the effect.
            Environment.SetEnvironmentVariable("CHANGELOG_URL", new Uri(changelog).AbsoluteUri);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("CHANGELOG_URL", null);
            File.Delete(changelog);
        }

        private static Form1 ShowForm1()
        {
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        [Fact]
        public void GainAccessWithAGoodKeyOpensTheChangelogAndHidesTheEntryScreen()
        {
            using (LoginForm login = new LoginForm())
            {
                login.Show();
                Form1[] before = Application.OpenForms.OfType<Form1>().ToArray();
                login.Controls["textBox1"].Text = "abc123";
                // Types the key abc123, presses the gain-access button and answers the success
                // dialog; seen holds the caption, the title and the message, in that order.
                string[] seen = LoginFormTests.ClickAndReadDialog(login, "whocaresaboutshortenertogetshittykey");
                Assert.Equal("SUCESSFULLY GAINED ACCESS [TEMPORARY]", seen[1]);
                Assert.EndsWith("\nKey Typed: abc123", seen[2]);
                // Except(before) picks out the one Form1 this click opened, because Form1 windows
                // from earlier tests are never closed.
                Form1 form = Application.OpenForms.OfType<Form1>().Except(before).Single();
                Assert.True(form.Visible);
                Assert.Equal("2026-12-01: first", form.Controls["richTextBox1"].Text);
                Assert.False(login.Visible);
            }
        }

        [Fact]
        public void RefreshShowsTheChangelogAsItIsNow()
        {
            Form1 form = ShowForm1();
            // Changes the file after the form has shown it, so the new text can only come from the
            // refresh.
            File.WriteAllText(changelog, "2026-12-02: second");
            ((Button)form.Controls["refreshbtn"]).PerformClick();
            Assert.Equal("2026-12-02: second", form.Controls["richTextBox1"].Text);
        }

        [Fact]
        public void AFailedDownloadShowsItsErrorAndKeepsTheText()
        {
            Form1 form = ShowForm1();
            // With the file gone, the next changelog read fails.
            File.Delete(changelog);
            string[] seen = LoginFormTests.ClickAndReadDialog(form, "refreshbtn");
            Assert.Equal("CHANGELOG ERROR", seen[1]);
            Assert.Equal("2026-12-01: first", form.Controls["richTextBox1"].Text);
            // The error also appears while a new Form1 is built and shown, so the changelog is
            // read then too, not only on refresh.
            seen = LoginFormTests.ReadDialog(() => new Form1().Show());
            Assert.Equal("CHANGELOG ERROR", seen[1]);
        }

        [Fact]
        public void HelpMeShowsTheHelpDialog()
        {
            Form1 form = ShowForm1();
            string[] seen = LoginFormTests.ClickAndReadDialog(form, "helpme");
            Assert.Equal("HELP ME!", seen[1]);
            Assert.StartsWith("Help me! I can't remember", seen[2]);
        }

        [Fact]
        public void TheMinimiseButtonMinimisesTheWindow()
        {
            Form1 form = ShowForm1();
            ((Button)form.Controls["button1"]).PerformClick();
            // Pumps pending window messages before WindowState is checked.
            Application.DoEvents();
            Assert.Equal(FormWindowState.Minimized, form.WindowState);
        }
    }
}
