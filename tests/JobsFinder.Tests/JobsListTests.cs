/*
 * Exercises the jobs list window through its public methods instead of drag and drop. Jobs arrive
 * through DropJobs wrapped in a DataObject, and SaveList writes them under JobLists in the saving
 * path. JobsListSelection then lists the saved files, and EditMode or LoadList reads one back.
 * Each test opens its Globals with InitializeGlobals and disposes it last, after the forms.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Windows.Forms;
using JobsFinder.BusinessEntities;
using JobsFinder.Controls;
using Xunit;

namespace JobsFinder.Tests
{
    public class JobsListTests
    {
        /// <summary>
        /// A new list, shown as MainForm shows it, with the jobs dropped on it as a grid drags them.
        /// </summary>
        private static JobsListForm NewListWith(params Job[] jobs)
        {
            JobsListForm form = new JobsListForm(JobListOpenModes.NewMode, null);
            form.Show();
            form.DropJobs(new DataObject(new List<Job>(jobs)));
            return form;
        }

        [Fact]
        public void DroppedJobsSavedUnderANameAreListedAndReopenWithTheirFlagsAndNotes()
        {
            using (JobSitesStart.InitializeGlobals())
            using (JobsListForm form = new JobsListForm(JobListOpenModes.NewMode, null))
            using (JobsListSelection selection = new JobsListSelection())
            {
                form.Show();
                Assert.True(form.lblDragDropMsg.Visible);
                // The third job repeats the first one's title and URL, and the grid must still
                // hold only two rows.
                form.DropJobs(new DataObject(new List<Job> { GridTests.NewJob("Programator Java", "http://s/1", ""),
                    GridTests.NewJob("Contabil", "http://s/2", "suna luni"), GridTests.NewJob("Programator Java", "http://s/1", "") }));
                Assert.Equal(2, form.dg.Rows.Count);
                Assert.False(form.lblDragDropMsg.Visible);
                form.dg.ClearSelection();
                form.dg.Rows[0].Selected = true;
                form.dg.MarkJobAsApplied();

                form.SaveList("Favorite");
                Assert.True(File.Exists(Path.Combine(Globals.SavingPath, "JobLists", "Favorite.xml")));
                Assert.Equal("Favorite", form.Text);
                Assert.False(form.dg.ListChanged);

                selection.Show();
                ListViewItem item = Assert.Single(selection.lvLists.Items.Cast<ListViewItem>());
                Assert.Equal("Favorite", item.Text);
                item.Selected = true;
                Assert.True(selection.SelectList());
                Assert.Equal("Favorite.xml", selection.XMLFileName);

                using (JobsListForm edit = new JobsListForm(JobListOpenModes.EditMode, selection.XMLFileName))
                {
                    edit.Show();
                    Assert.Equal("Favorite", edit.Text);
                    DataRow[] rows = edit.dg.JobsTable.Select("", "JobUrl");
                    Assert.Equal(new[] { "Programator Java", "Contabil" }, new[] { rows[0]["JobTitle"], rows[1]["JobTitle"] });
                    Assert.Equal(new[] { "Yes", "No" }, new[] { rows[0]["Applied"], rows[1]["Applied"] });
                    Assert.Equal(new[] { "", "suna luni" }, new[] { rows[0]["Notes"], rows[1]["Notes"] });
                    Assert.False(edit.dg.ListChanged);
                }
            }
        }

        [Fact]
        public void ANewListRefusesAnEmptyNameAndTheNameOfASavedList()
        {
            using (JobSitesStart.InitializeGlobals())
            using (JobsListForm form = NewListWith(GridTests.NewJob("Contabil", "http://s/2", "")))
            {
                // A name made only of blanks counts as empty. The method returns a code string for
                // a refused name, or null when the name can be used.
                Assert.Equal("EmptyListName", JobsListForm.CheckListName("  "));
                Assert.Null(JobsListForm.CheckListName("Contabili"));
                form.SaveList("Contabili");
                // Once Contabili.xml exists under JobLists, the same name is refused.
                Assert.Equal("AlreadyExists", JobsListForm.CheckListName("Contabili"));
            }
        }

        [Fact]
        public void LoadListReplacesTheJobsAndLeavesTheListToSave()
        {
            using (JobSitesStart.InitializeGlobals())
            using (JobsListForm saved = NewListWith(GridTests.NewJob("Contabil", "http://s/2", "")))
            using (JobsListForm form = NewListWith(GridTests.NewJob("Inginer", "http://s/3", "")))
            {
                saved.SaveList("Contabili");
                // LoadList takes the file name with its .xml extension, while SaveList takes the
                // bare name.
                form.LoadList("Contabili.xml");
                Assert.Equal("Contabil", Assert.Single(form.dg.JobsTable.Select())["JobTitle"]);
                Assert.True(form.dg.ListChanged);
                // This is reset before the using block disposes the form. MainFormTests notes that
                // a changed list can cancel its own closing.
                form.dg.ListChanged = false;
            }
        }
    }
}
