using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace DigiSigner.Tests
{
    public class JobTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// Reads one pixel of the row's status image as an ARGB int, so tests compare circle
        /// colours rather than bitmaps.
        /// </summary>
        static int Circle(DataGridViewRow row) => ((Bitmap)row.Cells["img"].FormattedValue).GetPixel(12, 12).ToArgb();

        [Fact]
        public void JobList_ShowsTheUsersExportAndImportJobs_TodayOrAll()
        {
            using (var form = Ui.Open())
            {
                var grid = Ui.LoginAsClerk(form);
                Assert.Equal("checkBoxColumn:|img:|JobType:Job Type|SubmissionType:Submission Type|JOB_NO:Job Number|JOB_DATE:Job Date|"
                    + "ORGANIZATION:Organization|Status:Status|QueuedBy:Queued By|SendMethod:Send Method|view:View",
                    string.Join("|", grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name + ":" + c.HeaderText)));
                Assert.Equal("EXP/2026/1001,EXP/2026/1002,EXP/2026/1003", Ui.Column(grid, "JOB_NO"));
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), Circle(grid.Rows[0]));
                Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), Circle(grid.Rows[2]));

                Ui.Get<ComboBox>(form, "cmbFilter").SelectedIndex = 1;
                Assert.Equal("Queued,Queued,Signed,Submitted,Queued", Ui.Column(grid, "Status"));
                Assert.Equal(Color.Green.ToArgb(), Circle(grid.Rows[3]));
                // The submitted fourth row shows green and its box cannot be ticked.
                Assert.True(grid.Rows[3].Cells["checkBoxColumn"].ReadOnly);

                Ui.Get<RadioButton>(form, "rdbImport").Checked = true;
                Assert.Equal("IMP/2026/2001,IMP/2026/2002", Ui.Column(grid, "JOB_NO"));
                Assert.Equal("Import,Import", Ui.Column(grid, "JobType"));
            }
        }

        [Fact]
        public void JobList_WhenTheServerAnswersAnError_SaysSoAndListsNothing()
        {
            using (var form = Ui.Open())
            {
                var grid = Ui.LoginAsClerk(form);
                var said = new List<string>();
                Ui.WithServer("http://localhost:8080/moved/", () => Ui.Drive(() => Ui.Get<RadioButton>(form, "rdbImport").Checked = true, Ui.Message(said)));
                Assert.Equal(new[] { "Error while loading jobs\nNot Found" }, said);
                // A failed load empties the grid rather than keeping the earlier export rows.
                Assert.Equal(0, grid.RowCount);
            }
        }

        [Fact]
        public void SelectAll_SkipsSubmittedRows_AndFollowsTheRowBoxes()
        {
            using (var form = Ui.Open())
            {
                var grid = Ui.LoginAsClerk(form);
                Ui.Get<ComboBox>(form, "cmbFilter").SelectedIndex = 1;
                // Lets the refilled grid settle before the header box is used.
                Application.DoEvents();
                var header = Ui.Get<CheckBox>(form, "headerCheckBox");
                // The handler reads the header's state, so Checked is set first and the handler is
                // then called directly.
                header.Checked = true;
                Ui.Click(form, "HeaderCheckBox_Clicked");
                // The submitted fourth row is skipped, so its value stays empty.
                Assert.Equal("True,True,True,,True", Ui.Column(grid, "checkBoxColumn"));

                grid.Rows[0].Cells["checkBoxColumn"].Value = false;
                // The cell value changes first, then the handler runs as the grid would run it.
                Ui.Click(form, "DataGridView1_CellContentClick", new DataGridViewCellEventArgs(0, 0));
                Assert.False(header.Checked);
                grid.Rows[0].Cells["checkBoxColumn"].Value = true;
                Ui.Click(form, "DataGridView1_CellContentClick", new DataGridViewCellEventArgs(0, 0));
                Assert.True(header.Checked);
            }
        }

        [Fact]
        public void View_OpensTheBrowserOnTheJobsChecklist()
        {
            using (var form = Ui.Open())
            {
                Ui.LoginAsClerk(form);
                string link = null;
                // Index 17 is the view column once hidden columns are counted. Row 1 is the second
                // export job.
                Ui.Drive(() => Ui.Click(form, "dataGridView1_CellClick", new DataGridViewCellEventArgs(17, 1)),
                    Ui.On<frmBrowser>(b => { link = b.lnk; b.Close(); }));
                Assert.Equal("http://localhost:8080/checklists/E1002.pdf", link);
                using (var web = new WebClient())
                {
                    // Checks that the link serves a PDF, not only that the URL is right.
                    Assert.StartsWith("%PDF", web.DownloadString(link));
                }
            }
        }
    }
}
