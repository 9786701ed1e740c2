/*
 * Drives MainForm's private menu handlers through reflection to check the program's exit. With two
 * MDI children open, a child that cancels FormClosing keeps the main form alive. Once that handler
 * is removed, a second exit disposes the form and writes the visited jobs, which a fresh
 * VisitedJobs then loads back.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using JobsFinder.BusinessEntities;
using Xunit;

namespace JobsFinder.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void ExitWithTwoWindowsOpenStaysWhileOneCancelsThenClosesAndSavesTheVisitedJobs()
        {
            using (JobSitesStart.InitializeGlobals())
            {
                MainForm mainForm = new MainForm();
                mainForm.Show();
                // The new-list handler adds the second child; the first one is already there after
                // Show, as the count of 2 shows.
                typeof(MainForm).GetMethod("mnuNewJobsList_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(mainForm, new object[] { null, EventArgs.Empty });
                Assert.Equal(2, mainForm.MdiChildren.Length);
                Globals.VisitedJobs.AddVisitedJob(GridTests.NewJob("Programator Java", "http://127.0.0.1:1/job/1", ""), 30);
                MethodInfo exit = typeof(MainForm).GetMethod("exitToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic);

                // A window that cancels its closing (as a changed jobs list does on Cancel) keeps the program open.
                FormClosingEventHandler cancel = (sender, e) => e.Cancel = true;
                mainForm.MdiChildren[0].FormClosing += cancel;
                exit.Invoke(mainForm, new object[] { null, EventArgs.Empty });
                // DoEvents pumps the queued window messages, so any closing the handler set off
                // has run before the checks.
                Application.DoEvents();
                Assert.False(mainForm.IsDisposed);
                Assert.Equal(2, mainForm.MdiChildren.Length);

                mainForm.MdiChildren[0].FormClosing -= cancel;
                exit.Invoke(mainForm, new object[] { null, EventArgs.Empty });
                Application.DoEvents();

                Assert.True(mainForm.IsDisposed);
                VisitedJobs saved = new VisitedJobs();
                // The jobs are read from what was saved, not from the in-memory list, with the
                // same 30 that was passed when the job was added.
                saved.Load(30);
                Assert.Equal("Programator Java", Assert.Single(saved).JobTitle);
            }
        }
    }
}
