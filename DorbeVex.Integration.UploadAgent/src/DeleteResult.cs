namespace DorbeVex.Integration.UploadAgent
    {
    /// <summary>
    /// Enumerates all known delete results
    /// </summary>
    public enum DeleteResult
        {
        /// <summary>
        /// Later members take the following values 1, 2 and 3 in order.
        /// </summary>
        success=0,
        AuthFailed,
        PackageFileNotFound,
		UndefinedError
        }
    }
