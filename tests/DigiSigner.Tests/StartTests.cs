using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DigiSigner.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Runs the program's entry point on the test thread, so its message loop drives the steps.
        /// </summary>
        static void RunProgram(params System.Func<Form, bool>[] steps) =>
            Ui.Drive(() => typeof(FrmDigiSigner).Assembly.EntryPoint.Invoke(null, null), steps);

        [Fact]
        public void Start_OpensMainWindowOnPdfTab()
        {
            string title = null, tab = null;
            RunProgram(Ui.On<FrmDigiSigner>(f =>
            {
                title = f.Text;
                tab = Ui.Get<TabControl>(f, "tabControl1").SelectedTab.Text;
                f.Close();
            }));
            Assert.Equal("DigiSigner", title);
            Assert.Equal("PDF files for Signing", tab);
        }

        [Fact]
        public void Start_WithoutServerConfig_SaysSoAndExits()
        {
            string config = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "server.config");
            // Moved rather than deleted, so finally can restore it for the other tests.
            File.Move(config, config + ".away");
            var said = new List<string>();
            try
            {
                RunProgram(Ui.Message(said));
            }
            finally
            {
                File.Move(config + ".away", config);
            }
            // Without server.config the program shows this message and exits before any main
            // window step.
            Assert.Equal(new[] { "Config file not found." }, said);
        }
    }
}
