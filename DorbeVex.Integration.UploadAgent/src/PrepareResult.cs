namespace DorbeVex.Integration.UploadAgent
{
    /// <summary>
    /// Enumerates all known prepare results
    /// </summary>
    public enum PrepareResult
    {
        /// <summary />
        Success,
        /// <summary />
        AuthFailed,
        /// <summary />
        PackageNotFoundError,
        /// <summary />
        PackageSizeError,
        /// <summary />
        UnzipPackageError,
        /// <summary />
        DbNotFoundError,
        /// <summary />
        MetadataReadError,
        /// <summary />
		ExtractedFileError,
        /// <summary />
        UndefinedError,
    }
}
