using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace DigiSigner.Tests
{
    public class LoginTests : IClassFixture<StandIn>
    {
        [Fact]
        public void LoginFillsUserAndJobs_LogoffClearsThem()
        {
            using (var form = Ui.Open())
            {
                var grid = Ui.LoginAsClerk(form);
                var user = Ui.Get<TextBox>(form, "txtUser");
                var tabs = Ui.Get<TabControl>(form, "tabControl1");
                var export = Ui.Get<RadioButton>(form, "rdbExport");
                Assert.Equal("clerk", user.Text);
                Assert.True(Ui.Get<Button>(form, "btnLogoff").Visible);
                Assert.False(Ui.Get<Button>(form, "btnLogin").Visible);
                Assert.Equal("Custom Files for Signing", tabs.SelectedTab.Text);
                Assert.True(export.Enabled && export.Checked && Ui.Get<RadioButton>(form, "rdbImport").Enabled);
                Assert.Equal(3, grid.Rows.Count);

                Ui.Click(form, "btnLogoff_Click");
                Assert.Equal("", user.Text);
                Assert.True(Ui.Get<Button>(form, "btnLogin").Visible);
                Assert.Equal("PDF files for Signing", tabs.SelectedTab.Text);
                Assert.False(export.Enabled);
            }
        }

        [Fact]
        public void WrongPassword_IsRefusedAndTheDialogStays()
        {
            var said = new List<string>();
            using (var form = Ui.Open())
            {
                // Steps run in order: fill in a bad password, catch the error box, then cancel the
                // dialog that stayed open.
                Ui.Drive(() => Ui.Click(form, "BtnLogin_Click"),
                    Ui.On<frmLogin>(l =>
                    {
                        Ui.Get<TextBox>(l, "txtUserName").Text = "clerk";
                        Ui.Get<TextBox>(l, "txtPassword").Text = "wrong";
                        Ui.Click(l, "btnLogin_Click");
                    }),
                    Ui.Message(said),
                    Ui.On<frmLogin>(l => Ui.Get<Button>(l, "btnCancel").PerformClick()));
                // frmLogin shows the server's reply body as is.
                Assert.Equal(new[] { "Invalid user name or password." }, said);
                // A refused login leaves the main window logged off.
                Assert.Equal("", Ui.Get<TextBox>(form, "txtUser").Text);
            }
        }

        [Fact]
        public void CustomFilesTab_WhileLoggedOff_SaysLoginFirstAndGoesBack()
        {
            var said = new List<string>();
            using (var form = Ui.Open())
            {
                var tabs = Ui.Get<TabControl>(form, "tabControl1");
                // Selecting the custom files tab while logged off shows the message and switches
                // back to index 1.
                Ui.Drive(() => tabs.SelectedIndex = 0, Ui.Message(said));
                Assert.Equal(new[] { "Unable to load tab. You have to login first." }, said);
                Assert.Equal(1, tabs.SelectedIndex);
            }
        }
    }
}
