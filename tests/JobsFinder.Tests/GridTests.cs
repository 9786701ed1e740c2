/*
 * Drives the JFGrid job-list control in real, shown forms: adding jobs, marking one applied and
 * removing a note, then saving to XML and loading into a second grid; the same round trip under an
 * en-US culture; searching the list and starting a drag by mouse; and recipient checks of the mail
 * dialog. ShowGrid and NewJob are the shared helpers, and private members are reached by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JobsFinder.BusinessEntities;
using JobsFinder.Controls;
using Xunit;

namespace JobsFinder.Tests
{
    public class GridTests
    {
        /// <summary>
        /// Sets sites, strings and open mode first, then adds the grid to the form and shows it,
        /// and only then calls BuildList; every grid test gets its grid this way.
        /// </summary>
        internal static JFGrid ShowGrid(Form form, JobListOpenModes openMode)
        {
            JFGrid grid = new JFGrid();
            grid.Sites = TempFolder.Sites();
            grid.ResourceManager = StringResEN.ResourceManager;
            grid.OpenMode = openMode;
            form.Controls.Add(grid);
            form.Show();
            grid.BuildList();
            return grid;
        }

        /// <summary>
        /// Every job shares company, city, the day-first date 10.12.2026 and the MyJob site, starts
        /// not applied, and has a company address made of its URL plus "/firma".
        /// </summary>
        internal static Job NewJob(string title, string url, string notes)
        {
            return new Job(title, "Firma", "Cluj", "10.12.2026", url, url + "/firma", "MyJob", JobApplied.No.ToString(), notes);
        }

        [Fact]
        public void GridTakesJobsMarksAppliedRemovesNotesAndRoundTripsItsXml()
        {
            using (TempFolder folder = new TempFolder())
            using (Form form = new Form())
            using (Form form2 = new Form())
            {
                JFGrid grid = ShowGrid(form, JobListOpenModes.NewMode);
                grid.AddNewJobRow(NewJob("Programator Java", "http://s/1", ""));
                // The second job with the same title and address is not added, so three rows
                // remain.
                grid.AddNewJobRow(NewJob("Programator Java", "http://s/1", ""));
                grid.AddNewJobRow(NewJob("Contabil", "http://s/2", "suna luni"));
                grid.AddNewJobRow(NewJob("Inginer", "http://s/3", "de vazut"));
                Assert.Equal(3, grid.Rows.Count);

                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                grid.MarkJobAsApplied();
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                grid.RemoveNote();
                // Marking a job applied and removing a note set ListChanged; saving clears it.
                Assert.True(grid.ListChanged);
                string file = Path.Combine(folder.Path, "list.xml");
                grid.SaveJobsListAsXML(file);
                Assert.False(grid.ListChanged);

                JFGrid loaded = ShowGrid(form2, JobListOpenModes.EditMode);
                loaded.LoadListFromXML(file);
                Assert.Equal(3, loaded.Rows.Count);
                // Sorting by JobUrl lines up s/1, s/2 and s/3 with the expected arrays: s/1 marked
                // applied, s/2 with its note removed, s/3 untouched.
                DataRow[] rows = loaded.JobsTable.Select("", "JobUrl");
                Assert.Equal(new[] { "Yes", "No", "No" }, new[] { rows[0]["Applied"], rows[1]["Applied"], rows[2]["Applied"] });
                Assert.Equal(new[] { "", "", "de vazut" }, new[] { rows[0]["Notes"].ToString(), rows[1]["Notes"].ToString(), rows[2]["Notes"].ToString() });
                // The Date column holds a DateTime, and "10.12.2026" must come back as 10
                // December.
                Assert.Equal("10.12.2026", ((System.DateTime)rows[2]["Date"]).ToString("dd.MM.yyyy"));
            }
        }

        [Fact]
        public void DayFirstDatesKeepTheirDayUnderAMonthFirstCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under en-US, 13.12.2026 read month first is no date at all and 05.12.2026 would be
            // 12 May; both must keep their day.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                using (TempFolder folder = new TempFolder())
                using (Form form = new Form())
                using (Form form2 = new Form())
                using (Form form3 = new Form())
                {
                    JFGrid grid = ShowGrid(form, JobListOpenModes.NewMode);
                    Job job = NewJob("Programator Java", "http://s/1", "");
                    job.Date = "13.12.2026";
                    grid.AddNewJobRow(job);
                    job = NewJob("Contabil", "http://s/2", "");
                    job.Date = "05.12.2026";
                    grid.AddNewJobRow(job);
                    string file = Path.Combine(folder.Path, "list.xml");
                    grid.SaveJobsListAsXML(file);

                    JFGrid loaded = ShowGrid(form2, JobListOpenModes.EditMode);
                    loaded.LoadListFromXML(file);
                    DataRow[] rows = loaded.JobsTable.Select("", "JobUrl");
                    Assert.Equal(new DateTime(2026, 12, 13), rows[0]["Date"]);
                    Assert.Equal(new DateTime(2026, 12, 5), rows[1]["Date"]);

                    JFGrid history = ShowGrid(form3, JobListOpenModes.HistoryMode);
                    job.VisitedDate = "13.12.2026 10:30";
                    history.AddNewJobRow(job);
                    Assert.Equal(new DateTime(2026, 12, 13, 10, 30, 0), history.JobsTable.Rows[0]["VisitedDate"]);
                }
            }
            finally
            {
                // The culture is restored even on failure, so later tests run under the one they
                // started with.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void FindInListTakesTheTextLiterallyAndAPressOffTheRowsDragsNothing()
        {
            using (Form form = new Form())
            {
                JFGrid grid = ShowGrid(form, JobListOpenModes.NewMode);
                grid.AddNewJobRow(NewJob("Programator Java", "http://s/1", ""));
                grid.AddNewJobRow(NewJob("Programator C++ (senior)", "http://s/2", ""));
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                // "c++ (" holds regex metacharacters and differs in case from the title, so
                // selecting row 1 from row 0 shows the text is matched literally and without
                // regard to case.
                typeof(JFGrid).GetMethod("FindInList", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { null, new FindInListEventArgs("c++ (", SearchDirections.Down) });
                Assert.True(grid.Rows[1].Selected);

                MethodInfo mouseDown = typeof(JFGrid).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                FieldInfo jobsToDrag = typeof(JFGrid).GetField("jobsToDrag", BindingFlags.Instance | BindingFlags.NonPublic);
                Rectangle row = grid.GetRowDisplayRectangle(1, false);
                // A press inside row 1, 5 pixels in and at mid-height, fills jobsToDrag with that
                // one job.
                mouseDown.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, row.X + 5, row.Y + row.Height / 2, 0) });
                Assert.Single((List<Job>)jobsToDrag.GetValue(grid));
                // With only two rows, a press 5 pixels above the grid's bottom edge is expected to
                // hit no row and reset jobsToDrag to null.
                mouseDown.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, row.X + 5, grid.Height - 5, 0) });
                Assert.Null(jobsToDrag.GetValue(grid));
            }
        }

        [Fact]
        public void MailDialogRefusesAnEmptyOrMalformedRecipient()
        {
            // ValidateTo gives an error name, or null when the recipients pass: only separators
            // and blanks give "EmptyTo", one malformed address among valid ones gives
            // "Mail_InvalidMailAddress", and commas separate addresses as semicolons do.
            Assert.Equal("EmptyTo", JobsFinder.Utilities.MailEditForm.ValidateTo(" ; "));
            Assert.Equal("Mail_InvalidMailAddress", JobsFinder.Utilities.MailEditForm.ValidateTo("ana@firma.ro; abc"));
            Assert.Null(JobsFinder.Utilities.MailEditForm.ValidateTo("ana@firma.ro, ion@firma.ro"));
        }
    }
}
