namespace DigiSigner
{
    /// <summary>
    /// Filled by frmLogin from the login reply; property names must match the reply's keys.
    /// </summary>
    public class User
    {
        public string USER_ID { get; set; }
        public string USER_NAME { get; set; }
    }
}
