using System.Runtime.InteropServices;

namespace DorbeVex.Integration.UploadAgent
    {
    /// <summary>
    /// Enumerates all known Scan results
    /// </summary>
    [ComVisible(true)]
    public enum ScanResult
        {
        /// <summary />
        Cancelled,
        /// <summary />
        Success,
        /// <summary />
        SuccessNotFound,
        /// <summary />
        Error,
        }
    }
