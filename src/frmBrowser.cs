using System;
using System.Windows.Forms;

namespace DigiSigner
{
    public partial class frmBrowser : Form
    {
        /// <summary>
        /// Set lnk before showing the form; Load navigates to it once.
        /// </summary>
        public string lnk;

        public frmBrowser()
        {
            InitializeComponent();
        }

        #region Form Load
        private void frmBrowser_Load(object sender, EventArgs e)
        {
            webBrowser1.Navigate(lnk);
        }
        #endregion
    }
}
