using System;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

namespace DigiSigner
{
    public partial class FrmCertificate : Form
    {
        public X509Certificate2 CertClient;

        public FrmCertificate()
        {
            InitializeComponent();
        }

        #region Form Load
        /// <summary>
        /// Lists only certificates that have a private key, since only those can sign. Each row
        /// keeps its certificate in Tag for btnOK_Click.
        /// </summary>
        private void FrmCertificate_Load(object sender, EventArgs e)
        {
            X509Store store = new X509Store(StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);

            foreach (X509Certificate2 cert in store.Certificates)
            {
                if (cert.HasPrivateKey)
                {
                    // Columns follow the designer order: subject simple name, issuer simple name
                    // (true selects the issuer), then expiry date.
                    ListViewItem item = new ListViewItem(new string[] { cert.GetNameInfo(X509NameType.SimpleName, false), cert.GetNameInfo(X509NameType.SimpleName, true), cert.GetExpirationDateString() });
                    item.Tag = cert;
                    lvCertificates.Items.Add(item);
                }
            }
            store.Close();
        }
        #endregion

        #region OK
        /// <summary>
        /// With nothing selected the dialog stays open. Otherwise CertClient is set before
        /// DialogResult OK closes it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvCertificates.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select certificate.");
                return;
            }
            CertClient = (X509Certificate2)lvCertificates.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
