using System.Collections.Generic;

namespace FENNETIX.Models
{
    /// <summary>
    /// What an upload found in its file: shown by frmUploadResult when any record is invalid.
    /// </summary>
    public class FileUplodErrSumary
    {
        public int TotalRecordCnt { get; set; }

        public int ValidRecordCnt { get; set; }

        public decimal ValidTotalAmount { get; set; }

        /// <summary>
        /// The number of records in UploadRecErrors.
        /// </summary>
        public int InvalidRecordCnt
        {
            get { return UploadRecErrors.Count; }
        }

        public List<UploadRecErrorInfo> UploadRecErrors { get; } = new List<UploadRecErrorInfo>();
    }
}
