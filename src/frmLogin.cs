using System;
using System.Net;
using System.Windows.Forms;
using RestSharp;
using System.Web.Script.Serialization;

namespace DigiSigner
{
    public partial class frmLogin : Form
    {
        public User objUser;

        public frmLogin()
        {
            InitializeComponent();
        }

        #region Login
        /// <summary>
        /// Only an OK status closes the dialog. Any other status shows the reply body, or the
        /// transport error when the body is empty, and leaves the dialog open for another try.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            var client = new RestClient(FrmDigiSigner.ReadConfig() + "login"); client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AddParameter("user_name", txtUserName.Text);
            request.AddParameter("password", txtPassword.Text);
            IRestResponse response = client.Execute(request);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                MessageBox.Show(response.Content != "" ? response.Content : response.ErrorMessage);
                return;
            }

            // objUser is set only here, so callers should read it only after DialogResult.OK.
            objUser = new JavaScriptSerializer().Deserialize<User>(response.Content);
            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
