/*
 * Lists the outcomes of a protect operation, numbered from Success at zero in declaration order.
 */
namespace DorbeVex.Integration.UploadAgent
    {
    /// <summary>
    /// Enumerates all known protect results
    /// </summary>
    public enum ProtectResult
        {
        /// <summary />
        Success,
        FileNotProperlyUploaded,
        BaseLineFileAlreadyUploaded,
        BaselineRecordSpecifiedNotFound,
		StoredProcedureIsMissing,
        InsertOrUpdateFailed,
        DeadlockCondition,
        /// <summary>
        /// Reordering members would shift their numbers; GeneralError is 7 by position.
        /// </summary>
        GeneralError,
        UserNotFound,
        }
    }
