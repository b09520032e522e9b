namespace DigiSigner
{
    // The grid reads its columns by index: keep the properties in this order.
    public class Job
    {
        /// <summary>
        /// Property names double as grid column names the tests look up (JobType, JOB_NO, Status),
        /// so renaming one renames its column.
        /// </summary>
        public string job_id { get; set; }
        public string colorCode { get; set; }
        public string JobType { get; set; }
        public string SubmissionType { get; set; }
        public string JOB_NO { get; set; }
        public string JOB_DATE { get; set; }
        public string ORGANIZATION { get; set; }
        public string Status { get; set; }
        public string QueuedBy { get; set; }
        public string SendMethod { get; set; }
        public string generated_date { get; set; }
        public string UNSIGNED_FILE_PATH { get; set; }
        public string CHECKLIST_PDF_LINK { get; set; }
        public string SIGNED_FLAG { get; set; }
        public string SUBMITTED_FLAG { get; set; }
    }
}
