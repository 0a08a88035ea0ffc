using System.Collections.Generic;

namespace FENNETIX.Models
{
    /// <summary>
    /// One invalid record of an uploaded file: its row and every message it got.
    /// </summary>
    public class UploadRecErrorInfo
    {
        public int RowNumber { get; set; }

        public List<string> ErrorMessages { get; set; }
    }
}
