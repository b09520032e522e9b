/*
 * Runs a desktop signer with two workflows that share one certificate chosen through
 * FrmCertificate. On the first tab, a logged-in user loads import or export jobs from a REST
 * server whose base URL comes from server.config, ticks rows, and each ticked job is downloaded,
 * signed and posted back. On the second tab, a local PDF gets an embedded CMS signature through
 * iTextSharp and BouncyCastle. The per-job path keeps its intermediate file names in instance
 * fields, so the download, signing and upload steps must run in that order for one row before the
 * next row starts.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using RestSharp;
using System.Net;
using System.Web.Script.Serialization;
using iTextSharp.text.pdf;
using iTextSharp.text;
using BSP = Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using iTextSharp.text.pdf.security;
using System.Reflection;
using System.Linq;
using Drawing = System.Drawing;
using Xml = System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace DigiSigner
{
    public partial class FrmDigiSigner : Form
    {
        #region Variables
        /// <summary>
        /// Shared hand-off between DownloadFile, SignFile and UploadFile (and the PDF tab); each
        /// selected row overwrites them, so they only describe the row currently being processed.
        /// </summary>
        string fileName = ""; string filePath = ""; string fullFileName = ""; string signedFileName = "";
        /// <summary>
        /// Static, so it is shared by every instance of the form; it is set when a certificate is
        /// chosen and read by both signing paths.
        /// </summary>
        static X509Certificate2 certClient;
        string sServerURL;
        /// <summary>
        /// Hold BMP bytes of the three status dots; they are written once on load and rewound on
        /// every read in dataGridView1_CellFormatting.
        /// </summary>
        MemoryStream redImg = new MemoryStream(); MemoryStream yellowImg = new MemoryStream(); MemoryStream greenImg = new MemoryStream();
        /// <summary>
        /// One header checkbox object reused across grid reloads: PopulateDataGridView clears the
        /// grid's child controls and AddCheckBoxInDataGridView adds it back.
        /// </summary>
        CheckBox headerCheckBox = new CheckBox();
        #endregion
        public FrmDigiSigner()
        {
            InitializeComponent();
        }

        #region Form Load
        private void FrmDigiSigner_Load(object sender, EventArgs e)
        {
            // Each 24-pixel circle is encoded once into its stream so cell formatting can decode a
            // fresh Image without redrawing.
            createCircle(Color.FromArgb(255, 0, 0)).Save(redImg, ImageFormat.Bmp);
            createCircle(Color.FromArgb(255, 255, 0)).Save(yellowImg, ImageFormat.Bmp);
            createCircle(Color.Green).Save(greenImg, ImageFormat.Bmp);

            // Starts on the PDF tab (index 1) because the jobs tab refuses to open until a user is
            // logged in.
            rdbExport.Enabled = false; rdbImport.Enabled = false;tabControl1.SelectedIndex = 1;

            // An empty base URL, whether the config file is missing or has no serverURL element,
            // ends the application, because every job request is built from it.
            if (ReadConfig() == "")
            {
                Application.Exit();
            }
        }
        #endregion

        #region Tab Change
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the jobs tab is guarded; switching back to index 1 raises this event again, but
            // that index passes through untouched.
            if (tabControl1.SelectedIndex==0)
            {
                if (!checkLogin())
                {
                    MessageBox.Show("Unable to load tab. You have to login first.");
                    tabControl1.SelectedIndex = 1;
                }
            }
        }
        #endregion

        #region Radio Button Events
        private void RdbImport_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being cleared and the one being set, so the
            // guard loads the grid only once per switch.
            if (rdbImport.Checked)
            {
                PopulateDataGridView();
            }
        }

        private void RdbExport_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbExport.Checked)
            {
                PopulateDataGridView();
            }
        }
        #endregion

        #region Read Config
        /// <summary>
        /// Reads server.config beside the executable and returns the text of the serverURL element,
        /// or "" when the file is missing or has no such element. If the element appears more than
        /// once, the last one wins because the loop keeps overwriting. It is re-read on every load
        /// and upload, so edits take effect without restarting.
        /// </summary>
        internal static string ReadConfig()
        {
            string serverURL = "";

            string configFilePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server.config");

            if (!File.Exists(configFilePath))
            {
                MessageBox.Show("Config file not found.");
                return "";
            }

            Xml.XmlTextReader reader = new Xml.XmlTextReader(configFilePath);
            // With no resolver set, external entities or DTD references in the config are not
            // fetched.
            reader.XmlResolver = null;

            while (reader.Read())
            {
                if (reader.IsStartElement())
                {
                    switch (reader.Name)
                    {
                        case "serverURL":
                            serverURL = reader.ReadString();
                            break;
                    }
                }
            }
            reader.Close();
            return serverURL;
        }
        #endregion

        #region DataGridView
        /// <summary>
        /// Fetches jobs for the logged-in user, filters and decorates them, binds them to the grid,
        /// then adds the checkbox, status image and View button columns. The column indices used
        /// below depend on this insertion order.
        /// </summary>
        private void PopulateDataGridView()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Detaches the formatter while the grid is rebuilt so it does not run against
            // half-built columns; it is attached again only when columns were created.
            dataGridView1.CellFormatting -= dataGridView1_CellFormatting;
            dataGridView1.DataSource = null; dataGridView1.Controls.Clear(); dataGridView1.Columns.Clear();

            sServerURL = ReadConfig(); string url = sServerURL;
            // With a base of "base/" and user ID 42, an export load requests
            // "base/export_jobs/42"; if neither radio is checked, the ID is appended straight to
            // the base.
            if (rdbExport.Checked) { url += "export_jobs/"; } else if (rdbImport.Checked) { url += "import_jobs/"; }
            url += lblUserID.Text;

            var client = new RestClient(url); client.Timeout = -1;
            var request = new RestRequest(Method.GET); IRestResponse response = client.Execute(request);
            if (!response.IsSuccessful) { Cursor.Current = Cursors.Default; MessageBox.Show("Error while loading jobs\n" + (response.ErrorMessage ?? response.StatusDescription)); return; }

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            List<Job> Data = serializer.Deserialize<List<Job>>(response.Content);

            if (cmbFilter.SelectedItem != null)
            {
                // Walks backwards so that removing an item does not shift the ones still to be
                // visited.
                for (int i = Data.Count-1; i >=0; i--)
                {
                    // Jobs without a generated_date are dropped under every filter, including
                    // "All".
                    if (Data[i].generated_date == null)
                    {
                        Data.Remove(Data[i]);
                    }
                    else
                    {
                        if (cmbFilter.SelectedItem.ToString().ToUpper() == "Today".ToUpper())
                        {
                            // Under "Today", a job is kept only if its date parses to exactly
                            // today's midnight; empty or unparseable dates are kept because no
                            // removal happens.
                            if (Data[i].generated_date != "" && DateTime.TryParse(Data[i].generated_date, out DateTime parsedFromDate))
                            {
                                if (parsedFromDate != DateTime.Now.Date)
                                {
                                    Data.Remove(Data[i]);
                                }
                            }
                        }
                    }                   

                }
            }

            for (int i = 0; i <= Data.Count - 1; i++)
            {
                if (rdbImport.Checked) { Data[i].JobType = "Import"; } 
                if (rdbExport.Checked) { Data[i].JobType = "Export"; }
                Data[i].SubmissionType = "Fresh";
                // Status is derived in rising order: Queued/Red by default, then Signed/Yellow,
                // then Submitted/Green, so a job with both flags set ends up Green.
                Data[i].Status = "Queued"; Data[i].colorCode = "Red";
                if (Data[i].SIGNED_FLAG == "1") { Data[i].Status = "Signed"; Data[i].colorCode = "Yellow"; } 
                if (Data[i].SUBMITTED_FLAG == "1") { Data[i].Status = "Submitted"; Data[i].colorCode = "Green"; }
                Data[i].QueuedBy = txtUser.Text;
                Data[i].SendMethod = "Auto upload";
            }

            dataGridView1.DataSource = Data;

            // The extra columns and all fixed indices below are applied only when binding produced
            // more than one column.
            if (dataGridView1.Columns.Count>1)
            {
                DataGridViewButtonColumn buttonColumn = new DataGridViewButtonColumn();
                dataGridView1.Columns.Add(buttonColumn);
                buttonColumn.HeaderText = "View"; buttonColumn.Text = "View"; buttonColumn.Name = "view"; buttonColumn.UseColumnTextForButtonValue = true;

                DataGridViewImageColumn imgColumn = new DataGridViewImageColumn();
                // After the checkbox column is later inserted at 0, this image column ends up at
                // index 2; the first bound column is at 1, and the second bound column is at 3,
                // which is the one dataGridView1_CellFormatting reads as the color code.
                dataGridView1.Columns.Insert(1, imgColumn);
                imgColumn.Image = new Bitmap(8, 8);
                imgColumn.HeaderText = ""; imgColumn.Name = "img";
                
                AddCheckBoxInDataGridView();

                dataGridView1.Columns[1].Visible = false; dataGridView1.Columns[3].Visible = false; dataGridView1.Columns[12].Visible = false;
                dataGridView1.Columns[13].Visible = false; dataGridView1.Columns[14].Visible = false;
                dataGridView1.Columns[15].Visible = false;
                dataGridView1.Columns[16].Visible = false;

                dataGridView1.Columns[4].HeaderText = "Job Type";
                dataGridView1.Columns[5].HeaderText = "Submission Type";
                dataGridView1.Columns[6].HeaderText = "Job Number";
                dataGridView1.Columns[7].HeaderText = "Job Date";
                dataGridView1.Columns[8].HeaderText = "Organization";               
                dataGridView1.Columns[10].HeaderText = "Queued By";
                dataGridView1.Columns[11].HeaderText = "Send Method";              
                // Index 17 is treated as the appended button column, which holds when the job type
                // binds fifteen columns: checkbox, fifteen bound columns and the image column fill
                // indices 0 to 16.
                dataGridView1.Columns[17].HeaderText = "View";               

                dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridView1.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridView1.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridView1.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridView1.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridView1.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridView1.Columns[8].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView1_CellFormatting);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Replaces the image cell's value with the dot matching the color code in cell 3. For
        /// Green (submitted) rows, it also locks and greys that row's checkbox so the row can no
        /// longer be chosen for signing.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name == "img")
            {
                if (dataGridView1.Rows[e.RowIndex].Cells[3].Value == "Red")
                {
                    redImg.Position = 0; e.Value = Drawing.Image.FromStream(redImg);
                }
                else if (dataGridView1.Rows[e.RowIndex].Cells[3].Value == "Yellow")
                {
                    yellowImg.Position = 0; e.Value = Drawing.Image.FromStream(yellowImg);
                }
                else if (dataGridView1.Rows[e.RowIndex].Cells[3].Value == "Green")
                {
                    greenImg.Position = 0; e.Value = Drawing.Image.FromStream(greenImg);

                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dataGridView1.Rows[e.RowIndex].Cells["checkBoxColumn"];

                    // The header checkbox handlers and the completeness check skip read-only
                    // cells, so submitted rows stay out of select-all.
                    cell.ReadOnly = true;
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.ForeColor = Drawing.Color.DarkGray;                   
                }
            }
        }

        /// <summary>
        /// Draws a filled dot in a white square. With width 24: x = y = 6 and w = h = diameter =
        /// 12, so a 12-pixel circle sits centred with a 6-pixel margin.
        /// </summary>
        private System.Drawing.Bitmap createCircle(Color clr)
        {
            int width = 24;
            int height = width;
            System.Drawing.Bitmap b = new System.Drawing.Bitmap(width, height);
            Drawing.Graphics g = Drawing.Graphics.FromImage(b);

            // Clear the image.
            g.Clear(Drawing.Color.White);

            // Draw the circle.
            Drawing.Pen p = new Drawing.Pen(clr);

            int x = (width / 2) / 2;
            int y = (height / 2) / 2;
            int w = width / 2;
            int h = height / 2;

            int diameter = Math.Min(w, h);

            // SourceCopy writes the pen and brush colour directly instead of blending it with the
            // white background.
            g.CompositingMode = Drawing.Drawing2D.CompositingMode.SourceCopy;
            g.DrawEllipse(p, x, y, diameter, diameter);

            Drawing.Brush bb = new Drawing.SolidBrush(clr);
            g.FillEllipse(bb, x, y, w, h);


            return b;
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header row, which has no link to open.
            if (e.ColumnIndex == 17 && e.RowIndex >= 0) //CHECKLIST_PDF_LINK
            {
                frmBrowser frm = new frmBrowser();
                frm.lnk = dataGridView1.Rows[e.RowIndex].Cells["CHECKLIST_PDF_LINK"].Value.ToString();
                frm.ShowDialog();
            }
        }    

        private void HeaderCheckBox_Clicked(Object sender, EventArgs e)
        {   
            // Commits any checkbox edit still in progress first, so the values written below are
            // not replaced when that edit ends.
            dataGridView1.EndEdit();            
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells["checkBoxColumn"];
                if (!cell.ReadOnly)
                {
                    cell.Value = headerCheckBox.Checked;
                }
            }
        }

        private void AddCheckBoxInDataGridView()
        {
            // Reads the header rectangle of column 0 before the checkbox column is inserted there;
            // the new column starts at the same left edge, so the 8,2 offset places the box inside
            // its header.
            Drawing.Rectangle rectangle = dataGridView1.GetCellDisplayRectangle(0, -1, true);
            Drawing.Point point = rectangle.Location;
            headerCheckBox.Location = new Drawing.Point(point.X +8, point.Y +2);
            headerCheckBox.BackColor = Drawing.Color.White;
            headerCheckBox.Size = new Drawing.Size(18, 18);           
            headerCheckBox.Click += new EventHandler(HeaderCheckBox_Clicked);
            dataGridView1.Controls.Add(headerCheckBox);
            
            DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
            checkBoxColumn.HeaderText = "";
            checkBoxColumn.Width = 30;
            checkBoxColumn.Name = "checkBoxColumn";
            dataGridView1.Columns.Insert(0, checkBoxColumn);
            dataGridView1.CellContentClick += new DataGridViewCellEventHandler(DataGridView1_CellContentClick);
        }

        /// <summary>
        /// Keeps the header box in step with the rows: it ends up checked only if every editable
        /// row is ticked, and it stays checked when no row is editable. EditedFormattedValue is
        /// read so the click being handled already counts.
        /// </summary>
        private void DataGridView1_CellContentClick(Object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 0)
                {
                    bool isTrue = true;
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        if (!row.Cells["checkBoxColumn"].ReadOnly)
                        {
                            if (Convert.ToBoolean(row.Cells["checkBoxColumn"].EditedFormattedValue) == false)
                            {
                                isTrue = false;
                                break;
                            }
                        }
                    }
                    headerCheckBox.Checked = isTrue;
                }
            }
        }
        #endregion

        #region Login
        /// <summary>
        /// Unchecking Export does not reload the grid, because the radio handlers act only on a
        /// button becoming checked.
        /// </summary>
        private void Logoff()
        {
            txtUser.Text = ""; lblUserID.Text = ""; btnLogin.Visible = true; btnLogoff.Visible = false;
            rdbExport.Enabled = false; rdbImport.Enabled = false; rdbExport.Checked = false; tabControl1.SelectedIndex = 1;
        }
        private void btnLogoff_Click(object sender, EventArgs e)
        {
            Logoff();
        }
        private void BtnLogin_Click(object sender, EventArgs e)
        {
            Login();
        }

        /// <summary>
        /// Order matters here: txtUser is filled before the tab switch so checkLogin passes in
        /// tabControl1_SelectedIndexChanged. Checking Export triggers a first load, and selecting
        /// the "Today" filter can trigger a second, filtered load.
        /// </summary>
        private void Login()
        {
            using (frmLogin frm = new frmLogin())
            {
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    User obj = frm.objUser;
                    txtUser.Text = obj.USER_NAME;
                    lblUserID.Text = obj.USER_ID;

                    btnLogin.Visible = false; btnLogoff.Visible = true;

                    tabControl1.SelectedIndex = 0;
                    rdbExport.Enabled = true; rdbImport.Enabled = true; rdbExport.Checked = true;
                    cmbFilter.SelectedIndex = 0;
                }
            }
        }
        #endregion

        #region Sign and Upload
        /// <summary>
        /// Login state is taken only from whether the user textbox is non-empty.
        /// </summary>
        private bool checkLogin()
        {
            if (txtUser.Text == "")
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The certificate is considered chosen when its description textbox has text, not by
        /// inspecting certClient.
        /// </summary>
        private bool checkCert()
        {
            if (txtCertificate.Text == "")
            {
                return false;
            }
            return true;
        }
        private void BtnSign_Click(object sender, EventArgs e)
        {
            if (!checkLogin())
            {
                MessageBox.Show("Please login first.");
                return;
            }

            if (!checkCert())
            {
                MessageBox.Show("Please select certificate.");
                return;
            }

            // The Docs folder is deleted and recreated on every run, so files from an earlier
            // batch never mix with the current one.
            filePath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Docs");

            if (Directory.Exists(filePath))
            {
                Directory.Delete(filePath, true);
            }

            Directory.CreateDirectory(filePath);

            Cursor.Current = Cursors.WaitCursor;

            int selectedCount = 0; int uploadedCount = 0;
            
            for (int i = 0; i <= dataGridView1.RowCount - 1; i++)
            {
                // EditedFormattedValue includes a tick that has not yet been committed.
                if (Convert.ToBoolean(dataGridView1.Rows[i].Cells["checkBoxColumn"].EditedFormattedValue) == true)
                {
                    selectedCount++;
                    // Each step shows its own error and returns false, which stops that row's
                    // chain; the remaining rows are still attempted.
                    if (DownloadFile(i))
                    {
                        if (SignFile())
                        {
                            if (UploadFile(dataGridView1.Rows[i].Cells["job_id"].Value.ToString()))
                            {
                                uploadedCount++;
                            }
                        }
                    }
                   
                }
            }
            if (selectedCount == 0)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Please select atleast one file.");
            }
            else
            {
                // When rows were selected but none uploaded, no summary is shown and the grid is
                // not reloaded; the per-step messages are the only feedback.
                if (uploadedCount > 0)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(uploadedCount.ToString() + " file(s) has been signed and uploaded.");
                    PopulateDataGridView();
                }
            }
        }

        /// <summary>
        /// Downloads the row's UNSIGNED_FILE_PATH URL into Docs, using the text after its last '/'
        /// as the local name, so ".../files/job12.txt" becomes "Docs/job12.txt". It sets fileName
        /// and fullFileName for SignFile. Every failure is reported with its exception type and
        /// message and returns false.
        /// </summary>
        private bool DownloadFile(int i)
        {
            try
            {
                using (WebClient client = new WebClient())
                {                   
                    fileName = dataGridView1.Rows[i].Cells["UNSIGNED_FILE_PATH"].Value.ToString().Substring(dataGridView1.Rows[i].Cells["UNSIGNED_FILE_PATH"].Value.ToString().LastIndexOf("/") + 1);
                    fullFileName = filePath + "/" + fileName;
                    // A name that resolves outside the Docs folder, for example through "..",
                    // fails this prefix check and is rejected before any download.
                    string docsRoot = Path.GetFullPath(filePath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    if (!Path.GetFullPath(fullFileName).StartsWith(docsRoot, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new ArgumentException("Invalid file name: " + fileName);
                    }
                    client.DownloadFile(new Uri(dataGridView1.Rows[i].Cells["UNSIGNED_FILE_PATH"].Value.ToString()), fullFileName);
                    return true;
                }
            }
            catch (ArgumentException ae)
            {
                MessageBox.Show(string.Format("{0} - {1}", ae.GetType(), ae.Message)); return false;
            }
            catch (WebException we)
            {
                MessageBox.Show(string.Format("{0} - {1}", we.GetType(), we.Message)); return false;
            }
            catch (NotSupportedException nse)
            {
                MessageBox.Show(string.Format("{0} - {1}", nse.GetType(), nse.Message)); return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0} - {1}", ex.GetType(), ex.Message)); return false;
            }
        }

        void getCert()
        {
            certClient = null;
            X509Store store = new X509Store(StoreLocation.CurrentUser);
            store.Open(OpenFlags.MaxAllowed);

            X509Certificate2Enumerator enumerator = store.Certificates.GetEnumerator();
            while (enumerator.MoveNext())
            {
                X509Certificate2 cert = enumerator.Current;
                if (cert.HasPrivateKey)
                {                 
                    if (cert.SignatureAlgorithm.FriendlyName.ToLower().Contains("sha256"))
                    {
                        certClient = cert;
                        string sSubject = certClient.Subject;

                        if (sSubject.ToLower().Contains("postalcode"))
                        {
                            break;
                        }                       
                    }
                }
            }
            store.Close();       
        }

        /// <summary>
        /// Signs the file at fullFileName with certClient and writes a copy with the signature, the
        /// certificate and the signer version appended. It sets signedFileName for UploadFile. Any
        /// failure is shown to the user and returns false.
        /// </summary>
        private bool SignFile()
        {
            if (certClient == null)
            {
                MessageBox.Show("Digital Signature Certificate not found.");
                return false;
            }

            try
            {
                RSACryptoServiceProvider csp = new RSACryptoServiceProvider();
                csp.ExportParameters(true);

                // The key must be exposed as RSACryptoServiceProvider; a key of another type makes
                // the cast throw, which the catch below reports.
                RSACryptoServiceProvider rsa = (RSACryptoServiceProvider)certClient.PrivateKey;

                if (rsa == null)
                {
                    throw new Exception("No valid certificate was found");
                }

                SHA256Managed sh = new SHA256Managed();
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding(1252);

                // The text is read as Windows-1252 and trailing CR/LF characters are trimmed, so
                // line endings at the end of the file do not change the signature.
                string inputString = File.ReadAllText(fullFileName, enc).TrimEnd("\r\n".ToCharArray());

                // ASCII encoding turns any non-ASCII character into '?', so a verifier must repeat
                // this trim and conversion, then the SHA-256 digest, then the SHA-1 signing step,
                // to get matching bytes.
                byte[] input = System.Text.Encoding.ASCII.GetBytes(inputString);
                byte[] hashValue = sh.ComputeHash(input);

                byte[] signature = rsa.SignData(hashValue, new SHA1Managed());
                string signedContent = Convert.ToBase64String(signature);
                string certificateContent = Convert.ToBase64String(certClient.Export(X509ContentType.Cert));

                // "job12.txt" becomes "job12_Signed.txt" in the same folder; the original
                // downloaded file is left untouched.
                signedFileName = filePath + "\\" + Path.GetFileNameWithoutExtension(fullFileName) + "_Signed" + Path.GetExtension(fullFileName);
                System.IO.File.Copy(fullFileName, signedFileName, true);

                using (StreamWriter sw = File.AppendText(signedFileName))
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    sw.Write('\n');
                    sw.WriteLine("<START-SIGNATURE>" + signedContent + "</START-SIGNATURE>");
                    sw.WriteLine("<START-CERTIFICATE>" + certificateContent + "</START-CERTIFICATE>");
                    // Version.ToString(2) gives major.minor only, for example "v1.0".
                    sw.Write("<SIGNER-VERSION>" + assembly.GetName().Name + " v" + assembly.GetName().Version.ToString(2) + "</SIGNER-VERSION>");
                }

                return true;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Could not sign file " + fileName + "\n" + ex.Message);
                return false;
            }            
        }

        /// <summary>
        /// Posts job_id, user_id and the signed file as multipart form data to the export or import
        /// upload endpoint chosen by the current radio button. A non-success response is turned
        /// into an exception so it is reported through the same message path as a transport error.
        /// </summary>
        private bool UploadFile(string job_id)
        {
            try
            {
                var client = new RestClient();
                sServerURL = ReadConfig();
                if(rdbExport.Checked)
                {
                   client = new RestClient(sServerURL + "Upload_export_signed_file");
                }
                else if (rdbImport.Checked)
                {
                    client = new RestClient(sServerURL + "Upload_import_signed_file");
                }              
                client.Timeout = -1;

                var request = new RestRequest(Method.POST);
                request.AddParameter("job_id", job_id);
                request.AddParameter("user_id", lblUserID.Text);
                request.AddFile("signed_file", signedFileName);

                IRestResponse response = client.Execute(request);
                if (!response.IsSuccessful) { throw new Exception(response.ErrorMessage ?? response.StatusDescription); }

                return true;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error while uploading file " + signedFileName + "\n" + ex.Message);
                return false;
            }
        } 
        #endregion

        #region Sign PDF
        /// <summary>
        /// Signs a local PDF in place of the job flow; no login is needed. The output is written
        /// next to the source with a "_Signed" suffix.
        /// </summary>
        private void BtnSignPDF_Click(object sender, EventArgs e)
        {
            if (!checkCert())
            {
                MessageBox.Show("Please select certificate.");
                return;
            }

            if (txtFile.Text == "")
            {
                MessageBox.Show("Please select pdf file.");
                return;
            }
            fullFileName = txtFile.Text; filePath = Path.GetDirectoryName(fullFileName);

            IList<Org.BouncyCastle.X509.X509Certificate> chain = new List<Org.BouncyCastle.X509.X509Certificate>();
            X509Chain ch = new X509Chain();
            // The chain is built from the chosen certificate, and each element is converted to a
            // BouncyCastle certificate so iText can embed it.
            ch.Build(certClient);

            foreach (X509ChainElement element in ch.ChainElements)
            {
                chain.Add(BSP.DotNetUtilities.FromX509Certificate(element.Certificate));
            }

            string newFile = "";
            // GetDirectoryName of a file at a drive root returns a path already ending in a
            // backslash, so no second separator is added.
            if (filePath.EndsWith("\\"))
            {
                newFile = filePath + Path.GetFileNameWithoutExtension(fullFileName) + "_Signed" + Path.GetExtension(fullFileName);
            }
            else
            {
                newFile = filePath + "\\" + Path.GetFileNameWithoutExtension(fullFileName) + "_Signed" + Path.GetExtension(fullFileName);
            }

            PdfReader reader = new PdfReader(fullFileName);
            
            foreach (var field in reader.AcroFields.Fields)
            {
                // Only a field named exactly "Signature" counts; that is the name given below, so
                // a PDF this method has already signed is refused.
                if (field.Key == "Signature")
                {
                    reader.Close();
                    MessageBox.Show("The file is already signed, please select unsigned file.");
                    return;
                }
            }

            FileStream fs = new FileStream(newFile, FileMode.Create);
            // '\0' keeps the source PDF's header version in the output.
            PdfStamper stamper = PdfStamper.CreateSignature(reader, fs, '\0');
            PdfSignatureAppearance appearance = stamper.SignatureAppearance;

            IExternalSignature es = new X509Certificate2Signature(certClient, "SHA-256");
            appearance.Reason = "";

            // A 200 by 100 point box at the bottom-left corner of the last page, in PDF user
            // space.
            appearance.SetVisibleSignature(new iTextSharp.text.Rectangle(0, 0, 200, 100), reader.NumberOfPages, "Signature");
            appearance.Render = PdfSignatureAppearance.SignatureRender.Description;
            // An estimated size of 0 lets iText choose its default space for the CMS signature
            // container.
            MakeSignature.SignDetached(appearance, es, chain, null, null, null, 0, CryptoStandard.Cms);            
            fs.Close();
            reader.Close();
            stamper.Close();
            MessageBox.Show("File has been signed and stored as \n" + newFile);
        }
        #endregion

        #region Select 
        private void BtnSelect_Click(object sender, EventArgs e)
        {
            openPDFDialog.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
            openPDFDialog.FilterIndex = 1;
            openPDFDialog.RestoreDirectory = true;

            if (openPDFDialog.ShowDialog() == DialogResult.OK)
            {
                // BtnSignPDF_Click re-derives the path fields from txtFile, so only the text box
                // value carries over to signing.
                txtFile.Text = openPDFDialog.FileName;
                filePath = Path.GetDirectoryName(openPDFDialog.FileName);

                fileName = Path.GetFileName(openPDFDialog.FileName);
                fullFileName = openPDFDialog.FileName;
            }
        }
        #endregion

        #region Select Certificate
        private void btnChooseCert_Click(object sender, EventArgs e)
        {
            // On the jobs tab the certificate can be chosen only after login; on the PDF tab no
            // login is required.
            if (tabControl1.SelectedIndex==0)
            {
                if (!checkLogin())
                {
                    MessageBox.Show("Please login first.");
                    return;
                }
            }

            using (FrmCertificate objfrmCertificate = new FrmCertificate())
            {

                DialogResult result = objfrmCertificate.ShowDialog();
                if (result == DialogResult.OK)
                {
                    certClient = objfrmCertificate.CertClient;
                    if (certClient != null)
                    {
                        // Shows the first comma-separated part of the subject and issuer with
                        // "CN=" removed, so "CN=Example Signer, O=Org" displays as "Example
                        // Signer".
                        txtCertificate.Text = certClient.Subject.Split(',')[0].Replace("CN=", "") + ". Serial Number=" + certClient.SerialNumber + ". Issued By=" + certClient.Issuer.Split(',')[0].Replace("CN=", "");
                    }
                }
            }
        }
        #endregion    

        #region CMB Filter
        private void cmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when Login sets the index to 0, reloading the grid with the "Today"
            // filter applied.
            PopulateDataGridView();
        }
        #endregion
    }
}
