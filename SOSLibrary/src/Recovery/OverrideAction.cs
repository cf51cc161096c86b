namespace SOSLibrary.Recovery
{
    /// <summary>
    /// What the recovery does with a file that exists where a version is to be written.
    /// </summary>
    public enum OverrideAction
    {
        /// <summary>Replace it with the version.</summary>
        OverrideChoice,
        /// <summary>Keep it and go on with the next version.</summary>
        Skip,
        /// <summary>Keep it and recover nothing more.</summary>
        Abort
    }

    /// <summary>
    /// Asked for each file that exists where a version is to be written.
    /// </summary>
    public delegate OverrideAction OverrideFileHandler(string fileName);
}
