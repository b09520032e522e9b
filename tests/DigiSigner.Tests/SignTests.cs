using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace DigiSigner.Tests
{
    public class SignTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// Calls a handler and returns the text of every message box it raised, in order.
        /// </summary>
        static List<string> Say(FrmDigiSigner form, string handler)
        {
            var said = new List<string>();
            Ui.Drive(() => Ui.Click(form, handler), Ui.Message(said));
            return said;
        }

        // Picks the file in the program's own Browse dialog.
        static void Browse(FrmDigiSigner form, string file)
        {
            var dialog = Ui.Get<OpenFileDialog>(form, "openPDFDialog");
            // The step matches the dialog's window through its form field, types the path and
            // presses Open.
            Ui.Drive(() => Ui.Click(form, "BtnSelect_Click"), Ui.When(f => f == Ui.Get<Form>(dialog, "form"), f =>
            {
                Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
                Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
            }));
        }

        [Fact]
        public void Choose_ListsTheUsersCertificatesAndFillsTheBox()
        {
            using (var form = Ui.Open())
            {
                var listed = new List<string>();
                Ui.ChooseCertificate(form, listed);
                Assert.Contains("Test Signer", listed);
                // Pattern: subject, hex serial number, issuer. The test certificate is
                // self-issued.
                Assert.Matches("^Test Signer\\. Serial Number=[0-9A-F]+\\. Issued By=Test Signer$", Ui.Get<TextBox>(form, "txtCertificate").Text);
            }
        }

        [Fact]
        public void SignAndUpload_UploadsEachCheckedJobSigned()
        {
            using (var form = Ui.Open())
            {
                var grid = Ui.LoginAsClerk(form);
                Ui.ChooseCertificate(form);
                grid.Rows[0].Cells["checkBoxColumn"].Value = true;
                grid.Rows[1].Cells["checkBoxColumn"].Value = true;
                Assert.Equal(new[] { "2 file(s) has been signed and uploaded." }, Say(form, "BtnSign_Click"));
                // All three rows read Signed afterwards, the unchecked third included.
                Assert.Equal("Signed,Signed,Signed", Ui.Column(grid, "Status"));

                string job, signed;
                using (var web = new WebClient())
                {
                    job = web.DownloadString("http://localhost:8080/files/E1001.txt");
                    signed = web.DownloadString("http://localhost:8080/files/E1001_Signed.txt");
                }
                // The signed upload is the original text followed by signature, base64 certificate
                // and signer version tags, each on its own line.
                var m = Regex.Match(signed, "^(.*)\n<START-SIGNATURE>(.+)</START-SIGNATURE>\n<START-CERTIFICATE>(.+)</START-CERTIFICATE>\n<SIGNER-VERSION>DigiSigner v[0-9.]+</SIGNER-VERSION>$", RegexOptions.Singleline);
                Assert.True(m.Success, signed);
                Assert.Equal(job, m.Groups[1].Value);
                var cert = new X509Certificate2(Convert.FromBase64String(m.Groups[3].Value));
                Assert.Equal(Ui.Get<X509Certificate2>(form, "certClient").Thumbprint, cert.Thumbprint);
                // The signature covers the SHA-256 of the ASCII text without trailing line breaks,
                // verified with SHA-1 over those hash bytes. Any change to either digest breaks
                // this check.
                byte[] hash = SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes(job.TrimEnd('\r', '\n')));
                Assert.True(((RSACryptoServiceProvider)cert.PublicKey.Key).VerifyData(hash, new SHA1Managed(), Convert.FromBase64String(m.Groups[2].Value)));
            }
        }

        [Fact]
        public void SignAndUpload_WhenTheServerRefusesTheFile_SaysSo()
        {
            using (var form = Ui.Open())
            {
                var grid = Ui.LoginAsClerk(form);
                Ui.ChooseCertificate(form);
                grid.Rows[0].Cells["checkBoxColumn"].Value = true;
                var said = new List<string>();
                Ui.WithServer("http://localhost:8080/moved/", () => said = Say(form, "BtnSign_Click"));
                Assert.Matches("^Error while uploading file .*E1001_Signed\\.txt\nNot Found$", Assert.Single(said));
            }
        }

        [Fact]
        public void SignAndUpload_WithNoRowChecked_AsksForOne()
        {
            using (var form = Ui.Open())
            {
                Ui.LoginAsClerk(form);
                Ui.ChooseCertificate(form);
                // With no row checked, nothing is uploaded.
                Assert.Equal(new[] { "Please select atleast one file." }, Say(form, "BtnSign_Click"));
            }
        }

        [Fact]
        public void SignPdf_WritesAVisiblySignedCopyBesideIt_AndRefusesToSignItAgain()
        {
            // Builds a two-page PDF in a fresh temp folder. The finally block removes the folder
            // even when an assertion fails.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var document = new Document();
            PdfWriter.GetInstance(document, new FileStream(Path.Combine(dir, "invoice.pdf"), FileMode.Create));
            document.Open();
            document.Add(new Paragraph("Invoice"));
            document.NewPage();
            document.Add(new Paragraph("Terms"));
            document.Close();
            string signedPdf = Path.Combine(dir, "invoice_Signed.pdf");
            try
            {
                using (var form = Ui.Open())
                {
                    Ui.ChooseCertificate(form);
                    Browse(form, Path.Combine(dir, "invoice.pdf"));
                    // Sign & Upload in between leaves the PDF that Browse picked as the one to sign.
                    Ui.LoginAsClerk(form).Rows[0].Cells["checkBoxColumn"].Value = true;
                    Assert.Equal(new[] { "1 file(s) has been signed and uploaded." }, Say(form, "BtnSign_Click"));
                    var said = Say(form, "BtnSignPDF_Click");
                    Assert.StartsWith("File has been signed and stored as \n" + dir, Assert.Single(said));

                    // The copy sits beside the source with _Signed added. Its Signature field
                    // verifies and lies on the last page.
                    var reader = new PdfReader(signedPdf);
                    Assert.True(reader.AcroFields.VerifySignature("Signature").Verify());
                    Assert.Equal(reader.NumberOfPages, (int)reader.AcroFields.GetFieldPositions("Signature")[0]);
                    reader.Close();

                    // Picking the signed copy is refused.
                    Browse(form, signedPdf);
                    Assert.Equal(new[] { "The file is already signed, please select unsigned file." }, Say(form, "BtnSignPDF_Click"));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SignPdf_WithoutCertificateOrFile_SaysWhatIsMissing()
        {
            using (var form = Ui.Open())
            {
                // The certificate is checked before the file, so each missing piece is reported on
                // its own.
                Assert.Equal(new[] { "Please select certificate." }, Say(form, "BtnSignPDF_Click"));
                Ui.ChooseCertificate(form);
                Assert.Equal(new[] { "Please select pdf file." }, Say(form, "BtnSignPDF_Click"));
            }
        }
    }
}
