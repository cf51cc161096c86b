namespace DorbeVex.Common
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the string resources in Resources.resx (manifest resource
    /// DorbeVex.Common.Resources.resources), in the shape the resx generator writes.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Runtime.CompilerServices.CompilerGenerated]
    public class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("DorbeVex.Common.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string AccountDisabled { get { return ResourceManager.GetString("AccountDisabled", resourceCulture); } }
        public static string AccountExpired { get { return ResourceManager.GetString("AccountExpired", resourceCulture); } }
        public static string AlreadyAuthenticated { get { return ResourceManager.GetString("AlreadyAuthenticated", resourceCulture); } }
        public static string BackupAlreadyRunning { get { return ResourceManager.GetString("BackupAlreadyRunning", resourceCulture); } }
        public static string BackupSetFileIsBusy { get { return ResourceManager.GetString("BackupSetFileIsBusy", resourceCulture); } }
        public static string Buttons_Close { get { return ResourceManager.GetString("Buttons_Close", resourceCulture); } }
        public static string Buttons_Finish { get { return ResourceManager.GetString("Buttons_Finish", resourceCulture); } }
        public static string Buttons_Next { get { return ResourceManager.GetString("Buttons_Next", resourceCulture); } }
        public static string Buttons_Save { get { return ResourceManager.GetString("Buttons_Save", resourceCulture); } }
        public static string CannotDeleteTemporaryFiles { get { return ResourceManager.GetString("CannotDeleteTemporaryFiles", resourceCulture); } }
        public static string ConfigurationError { get { return ResourceManager.GetString("ConfigurationError", resourceCulture); } }
        public static string CreateAccount_AccountLimitReachedForLicenseKey { get { return ResourceManager.GetString("CreateAccount_AccountLimitReachedForLicenseKey", resourceCulture); } }
        public static string CreateAccount_AddUserBackupPlanFailed { get { return ResourceManager.GetString("CreateAccount_AddUserBackupPlanFailed", resourceCulture); } }
        public static string CreateAccount_AddUserBillerFailed { get { return ResourceManager.GetString("CreateAccount_AddUserBillerFailed", resourceCulture); } }
        public static string CreateAccount_AddUserCustomerTypeFailed { get { return ResourceManager.GetString("CreateAccount_AddUserCustomerTypeFailed", resourceCulture); } }
        public static string CreateAccount_AddUserProviderFailed { get { return ResourceManager.GetString("CreateAccount_AddUserProviderFailed", resourceCulture); } }
        public static string CreateAccount_BackupServerIDNotFound { get { return ResourceManager.GetString("CreateAccount_BackupServerIDNotFound", resourceCulture); } }
        public static string CreateAccount_CreateAccountFailed { get { return ResourceManager.GetString("CreateAccount_CreateAccountFailed", resourceCulture); } }
        public static string CreateAccount_Failure { get { return ResourceManager.GetString("CreateAccount_Failure", resourceCulture); } }
        public static string CreateAccount_GetBackupPlanByPaymentPlanIDFailed { get { return ResourceManager.GetString("CreateAccount_GetBackupPlanByPaymentPlanIDFailed", resourceCulture); } }
        public static string CreateAccount_GetBackupPlansFailed { get { return ResourceManager.GetString("CreateAccount_GetBackupPlansFailed", resourceCulture); } }
        public static string CreateAccount_GetClientByClientIDFailed { get { return ResourceManager.GetString("CreateAccount_GetClientByClientIDFailed", resourceCulture); } }
        public static string CreateAccount_InvalidInputParameters { get { return ResourceManager.GetString("CreateAccount_InvalidInputParameters", resourceCulture); } }
        public static string CreateAccount_InvalidSoapCredentials { get { return ResourceManager.GetString("CreateAccount_InvalidSoapCredentials", resourceCulture); } }
        public static string CreateAccount_LicenseKeyIsEmpty { get { return ResourceManager.GetString("CreateAccount_LicenseKeyIsEmpty", resourceCulture); } }
        public static string CreateAccount_NoTrialBackupPlanFound { get { return ResourceManager.GetString("CreateAccount_NoTrialBackupPlanFound", resourceCulture); } }
        public static string CreateAccount_SendMailFailed { get { return ResourceManager.GetString("CreateAccount_SendMailFailed", resourceCulture); } }
        public static string CreateAccount_UMSAlreadyCanceled { get { return ResourceManager.GetString("CreateAccount_UMSAlreadyCanceled", resourceCulture); } }
        public static string CreateAccount_UMSBackupUserNotFound { get { return ResourceManager.GetString("CreateAccount_UMSBackupUserNotFound", resourceCulture); } }
        public static string CreateAccount_UMSInfiniScaleUserNotFound { get { return ResourceManager.GetString("CreateAccount_UMSInfiniScaleUserNotFound", resourceCulture); } }
        public static string CreateAccount_UMSInvalidPassword { get { return ResourceManager.GetString("CreateAccount_UMSInvalidPassword", resourceCulture); } }
        public static string CreateAccount_UMSTransferPending { get { return ResourceManager.GetString("CreateAccount_UMSTransferPending", resourceCulture); } }
        public static string CreateAccount_UMSUpgradeResponseServerIsActiveButAlreadyFull { get { return ResourceManager.GetString("CreateAccount_UMSUpgradeResponseServerIsActiveButAlreadyFull", resourceCulture); } }
        public static string CreateAccount_UMSUpgradeResponseServerIsActiveButInsufficientSpace { get { return ResourceManager.GetString("CreateAccount_UMSUpgradeResponseServerIsActiveButInsufficientSpace", resourceCulture); } }
        public static string CreateAccount_UMSUpgradeResponseServerIsNotActive { get { return ResourceManager.GetString("CreateAccount_UMSUpgradeResponseServerIsNotActive", resourceCulture); } }
        public static string CreateAccount_UMSUpgradeResponseServerNotFound { get { return ResourceManager.GetString("CreateAccount_UMSUpgradeResponseServerNotFound", resourceCulture); } }
        public static string CreateAccount_UMSUpgradeResponseSuccess { get { return ResourceManager.GetString("CreateAccount_UMSUpgradeResponseSuccess", resourceCulture); } }
        public static string CreateAccount_UMSUpgradeResponseUndefinedError { get { return ResourceManager.GetString("CreateAccount_UMSUpgradeResponseUndefinedError", resourceCulture); } }
        public static string CreateAccount_UMSUpgradeResponseUserNameNotFound { get { return ResourceManager.GetString("CreateAccount_UMSUpgradeResponseUserNameNotFound", resourceCulture); } }
        public static string CreateAccount_UMSUpgradeResponseUserProcessStatusPending { get { return ResourceManager.GetString("CreateAccount_UMSUpgradeResponseUserProcessStatusPending", resourceCulture); } }
        public static string CreateAccount_UMSUserAccountCancelled { get { return ResourceManager.GetString("CreateAccount_UMSUserAccountCancelled", resourceCulture); } }
        public static string CreateAccount_UMSUserAccountNotCancelled { get { return ResourceManager.GetString("CreateAccount_UMSUserAccountNotCancelled", resourceCulture); } }
        public static string CreateAccount_UMSUserBackupPlanInsertFailed { get { return ResourceManager.GetString("CreateAccount_UMSUserBackupPlanInsertFailed", resourceCulture); } }
        public static string CreateAccount_UMSUserBackupPlanUpdateFailed { get { return ResourceManager.GetString("CreateAccount_UMSUserBackupPlanUpdateFailed", resourceCulture); } }
        public static string CreateAccount_UMSUserCustomerTypeUpdateFailed { get { return ResourceManager.GetString("CreateAccount_UMSUserCustomerTypeUpdateFailed", resourceCulture); } }
        public static string CreateAccount_UMSUserProfileNotModified { get { return ResourceManager.GetString("CreateAccount_UMSUserProfileNotModified", resourceCulture); } }
        public static string CreateAccount_UMSUserUpgradeFailure { get { return ResourceManager.GetString("CreateAccount_UMSUserUpgradeFailure", resourceCulture); } }
        public static string CreateAccount_UnableAssignNewUserValues { get { return ResourceManager.GetString("CreateAccount_UnableAssignNewUserValues", resourceCulture); } }
        public static string CreateAccount_UnableToAddEventLog { get { return ResourceManager.GetString("CreateAccount_UnableToAddEventLog", resourceCulture); } }
        public static string CreateAccount_UnableToAddUserAccount { get { return ResourceManager.GetString("CreateAccount_UnableToAddUserAccount", resourceCulture); } }
        public static string CreateAccount_UnableToAddUserBackupPlan { get { return ResourceManager.GetString("CreateAccount_UnableToAddUserBackupPlan", resourceCulture); } }
        public static string CreateAccount_UnabletoAddUserBackupPlanDetails { get { return ResourceManager.GetString("CreateAccount_UnabletoAddUserBackupPlanDetails", resourceCulture); } }
        public static string CreateAccount_UnableToAddUserBiller { get { return ResourceManager.GetString("CreateAccount_UnableToAddUserBiller", resourceCulture); } }
        public static string CreateAccount_UnableToAddUserCustomerType { get { return ResourceManager.GetString("CreateAccount_UnableToAddUserCustomerType", resourceCulture); } }
        public static string CreateAccount_UnableToAddUserProductTypeCode { get { return ResourceManager.GetString("CreateAccount_UnableToAddUserProductTypeCode", resourceCulture); } }
        public static string CreateAccount_UnableToAddUserProvider { get { return ResourceManager.GetString("CreateAccount_UnableToAddUserProvider", resourceCulture); } }
        public static string CreateAccount_UnableToCheckIsInfiniScaleUserNameFound { get { return ResourceManager.GetString("CreateAccount_UnableToCheckIsInfiniScaleUserNameFound", resourceCulture); } }
        public static string CreateAccount_UnableToCheckIsTrialBackupPlan { get { return ResourceManager.GetString("CreateAccount_UnableToCheckIsTrialBackupPlan", resourceCulture); } }
        public static string CreateAccount_UnableToCreateAccount { get { return ResourceManager.GetString("CreateAccount_UnableToCreateAccount", resourceCulture); } }
        public static string CreateAccount_UnableToGetAccountLimitForCustomerTypeCode { get { return ResourceManager.GetString("CreateAccount_UnableToGetAccountLimitForCustomerTypeCode", resourceCulture); } }
        public static string CreateAccount_UnableToGetAdministratorEmail { get { return ResourceManager.GetString("CreateAccount_UnableToGetAdministratorEmail", resourceCulture); } }
        public static string CreateAccount_UnableToGetBackupPlanByPaymentPlanID { get { return ResourceManager.GetString("CreateAccount_UnableToGetBackupPlanByPaymentPlanID", resourceCulture); } }
        public static string CreateAccount_UnableToGetBackupPlans { get { return ResourceManager.GetString("CreateAccount_UnableToGetBackupPlans", resourceCulture); } }
        public static string CreateAccount_UnableToGetbackupServerByUserName { get { return ResourceManager.GetString("CreateAccount_UnableToGetbackupServerByUserName", resourceCulture); } }
        public static string CreateAccount_UnableToGetBackupServerID { get { return ResourceManager.GetString("CreateAccount_UnableToGetBackupServerID", resourceCulture); } }
        public static string CreateAccount_UnableToGetClientByClientID { get { return ResourceManager.GetString("CreateAccount_UnableToGetClientByClientID", resourceCulture); } }
        public static string CreateAccount_UnableToGetCurrentBillerEntityID { get { return ResourceManager.GetString("CreateAccount_UnableToGetCurrentBillerEntityID", resourceCulture); } }
        public static string CreateAccount_UnableToGetCurrentUserBackupPlanByUserName { get { return ResourceManager.GetString("CreateAccount_UnableToGetCurrentUserBackupPlanByUserName", resourceCulture); } }
        public static string CreateAccount_UnabletoGetCustomerTypeCode { get { return ResourceManager.GetString("CreateAccount_UnabletoGetCustomerTypeCode", resourceCulture); } }
        public static string CreateAccount_UnableToGetEntityID { get { return ResourceManager.GetString("CreateAccount_UnableToGetEntityID", resourceCulture); } }
        public static string CreateAccount_UnableToGetMerchantAccountIDByCurrencyCode { get { return ResourceManager.GetString("CreateAccount_UnableToGetMerchantAccountIDByCurrencyCode", resourceCulture); } }
        public static string CreateAccount_UnableToGetOriginalBackupPlanByPaymentPlanID { get { return ResourceManager.GetString("CreateAccount_UnableToGetOriginalBackupPlanByPaymentPlanID", resourceCulture); } }
        public static string CreateAccount_UnableToGetOriginalPaymentPlanID { get { return ResourceManager.GetString("CreateAccount_UnableToGetOriginalPaymentPlanID", resourceCulture); } }
        public static string CreateAccount_UnableToGetProRatedUpgradeCharge { get { return ResourceManager.GetString("CreateAccount_UnableToGetProRatedUpgradeCharge", resourceCulture); } }
        public static string CreateAccount_UnableToGetProviderTypeID { get { return ResourceManager.GetString("CreateAccount_UnableToGetProviderTypeID", resourceCulture); } }
        public static string CreateAccount_UnabletoGetUpgradeBackupPlanByPaymentPlanID { get { return ResourceManager.GetString("CreateAccount_UnabletoGetUpgradeBackupPlanByPaymentPlanID", resourceCulture); } }
        public static string CreateAccount_UnabletoGetUserAccountProcessStatus { get { return ResourceManager.GetString("CreateAccount_UnabletoGetUserAccountProcessStatus", resourceCulture); } }
        public static string CreateAccount_UnableToGetUserFirstNameAndEmailID { get { return ResourceManager.GetString("CreateAccount_UnableToGetUserFirstNameAndEmailID", resourceCulture); } }
        public static string CreateAccount_UnableToSendUpgradeEventLogMail { get { return ResourceManager.GetString("CreateAccount_UnableToSendUpgradeEventLogMail", resourceCulture); } }
        public static string CreateAccount_UnableToValidateLicenseKeyIntegration { get { return ResourceManager.GetString("CreateAccount_UnableToValidateLicenseKeyIntegration", resourceCulture); } }
        public static string CreateAccount_UserDetailsAdded { get { return ResourceManager.GetString("CreateAccount_UserDetailsAdded", resourceCulture); } }
        public static string CreateAccount_UserNameAlreadyTaken { get { return ResourceManager.GetString("CreateAccount_UserNameAlreadyTaken", resourceCulture); } }
        public static string CreateSchedule { get { return ResourceManager.GetString("CreateSchedule", resourceCulture); } }
        public static string EditSchedule { get { return ResourceManager.GetString("EditSchedule", resourceCulture); } }
        public static string ErrorCodeNotFound { get { return ResourceManager.GetString("ErrorCodeNotFound", resourceCulture); } }
        public static string FileAccessDenied { get { return ResourceManager.GetString("FileAccessDenied", resourceCulture); } }
        public static string FileNotExist { get { return ResourceManager.GetString("FileNotExist", resourceCulture); } }
        public static string FileOrFolderDoesNotExistOrAccessDenied { get { return ResourceManager.GetString("FileOrFolderDoesNotExistOrAccessDenied", resourceCulture); } }
        public static string FolderAccessDenied { get { return ResourceManager.GetString("FolderAccessDenied", resourceCulture); } }
        public static string FolderNotExist { get { return ResourceManager.GetString("FolderNotExist", resourceCulture); } }
        public static string FrmSmartScannerResults_Cancel_Click { get { return ResourceManager.GetString("FrmSmartScannerResults_Cancel_Click", resourceCulture); } }
        public static string Global_AllFilesAndFolders { get { return ResourceManager.GetString("Global_AllFilesAndFolders", resourceCulture); } }
        public static string Global_UndefinedFileType { get { return ResourceManager.GetString("Global_UndefinedFileType", resourceCulture); } }
        public static string InvalidInputParameters { get { return ResourceManager.GetString("InvalidInputParameters", resourceCulture); } }
        public static string LBAPI_BackupFilesAndFoldersProcessingError { get { return ResourceManager.GetString("LBAPI_BackupFilesAndFoldersProcessingError", resourceCulture); } }
        public static string LBAPI_BackupIsAlreadyRunning { get { return ResourceManager.GetString("LBAPI_BackupIsAlreadyRunning", resourceCulture); } }
        public static string LBAPI_BackupNotRunned { get { return ResourceManager.GetString("LBAPI_BackupNotRunned", resourceCulture); } }
        public static string LBAPI_BackupSetIsNotCommitted { get { return ResourceManager.GetString("LBAPI_BackupSetIsNotCommitted", resourceCulture); } }
        public static string LBAPI_BackupSetIsNotOpened { get { return ResourceManager.GetString("LBAPI_BackupSetIsNotOpened", resourceCulture); } }
        public static string LBAPI_BackupSetIsNotPasswordProtected { get { return ResourceManager.GetString("LBAPI_BackupSetIsNotPasswordProtected", resourceCulture); } }
        public static string LBAPI_BackupSetOrPartNotFound { get { return ResourceManager.GetString("LBAPI_BackupSetOrPartNotFound", resourceCulture); } }
        public static string LBAPI_BackupWasNotOpenedForEditing { get { return ResourceManager.GetString("LBAPI_BackupWasNotOpenedForEditing", resourceCulture); } }
        public static string LBAPI_CannotBuildFileSet { get { return ResourceManager.GetString("LBAPI_CannotBuildFileSet", resourceCulture); } }
        public static string LBAPI_CannotChangePasswordProtectionMode { get { return ResourceManager.GetString("LBAPI_CannotChangePasswordProtectionMode", resourceCulture); } }
        public static string LBAPI_CannotCloseBackupSet { get { return ResourceManager.GetString("LBAPI_CannotCloseBackupSet", resourceCulture); } }
        public static string LBAPI_CannotCommitBackupSet { get { return ResourceManager.GetString("LBAPI_CannotCommitBackupSet", resourceCulture); } }
        public static string LBAPI_CannotCreateBackupSet { get { return ResourceManager.GetString("LBAPI_CannotCreateBackupSet", resourceCulture); } }
        public static string LBAPI_CannotCreateCOMObject { get { return ResourceManager.GetString("LBAPI_CannotCreateCOMObject", resourceCulture); } }
        public static string LBAPI_CannotEditIncrementalBackup { get { return ResourceManager.GetString("LBAPI_CannotEditIncrementalBackup", resourceCulture); } }
        public static string LBAPI_CannotEnablePasswordProtection { get { return ResourceManager.GetString("LBAPI_CannotEnablePasswordProtection", resourceCulture); } }
        public static string LBAPI_CannotObtainExclusionFilter { get { return ResourceManager.GetString("LBAPI_CannotObtainExclusionFilter", resourceCulture); } }
        public static string LBAPI_CannotOpenBackupSet { get { return ResourceManager.GetString("LBAPI_CannotOpenBackupSet", resourceCulture); } }
        public static string LBAPI_CannotReadBackupSet { get { return ResourceManager.GetString("LBAPI_CannotReadBackupSet", resourceCulture); } }
        public static string LBAPI_CannotSetCompressionLevel { get { return ResourceManager.GetString("LBAPI_CannotSetCompressionLevel", resourceCulture); } }
        public static string LBAPI_CannotSetExclusionFilter { get { return ResourceManager.GetString("LBAPI_CannotSetExclusionFilter", resourceCulture); } }
        public static string LBAPI_DirectoryIsFile { get { return ResourceManager.GetString("LBAPI_DirectoryIsFile", resourceCulture); } }
        public static string LBAPI_FileIsDirectory { get { return ResourceManager.GetString("LBAPI_FileIsDirectory", resourceCulture); } }
        public static string LBAPI_FileIsNotBackupSet { get { return ResourceManager.GetString("LBAPI_FileIsNotBackupSet", resourceCulture); } }
        public static string LBAPI_FileOrFolderAccessDenied { get { return ResourceManager.GetString("LBAPI_FileOrFolderAccessDenied", resourceCulture); } }
        public static string LBAPI_FileOrFolderNotExistInBackup { get { return ResourceManager.GetString("LBAPI_FileOrFolderNotExistInBackup", resourceCulture); } }
        public static string LBAPI_FileOrFolderNotExistOnDrive { get { return ResourceManager.GetString("LBAPI_FileOrFolderNotExistOnDrive", resourceCulture); } }
        public static string LBAPI_FileSetIsEmpty { get { return ResourceManager.GetString("LBAPI_FileSetIsEmpty", resourceCulture); } }
        public static string LBAPI_IncorrectPassword { get { return ResourceManager.GetString("LBAPI_IncorrectPassword", resourceCulture); } }
        public static string LBAPI_InvalidBackupType { get { return ResourceManager.GetString("LBAPI_InvalidBackupType", resourceCulture); } }
        public static string LBAPI_InvalidCompressionLevel { get { return ResourceManager.GetString("LBAPI_InvalidCompressionLevel", resourceCulture); } }
        public static string LBAPI_InvalidCustomFilterCriteria { get { return ResourceManager.GetString("LBAPI_InvalidCustomFilterCriteria", resourceCulture); } }
        public static string LBAPI_InvalidExcludeHiddenFilesAndFolders { get { return ResourceManager.GetString("LBAPI_InvalidExcludeHiddenFilesAndFolders", resourceCulture); } }
        public static string LBAPI_InvalidExcludeSystemFilesAndFolders { get { return ResourceManager.GetString("LBAPI_InvalidExcludeSystemFilesAndFolders", resourceCulture); } }
        public static string LBAPI_InvalidFileOrFolderName { get { return ResourceManager.GetString("LBAPI_InvalidFileOrFolderName", resourceCulture); } }
        public static string LBAPI_InvalidItemListChanged { get { return ResourceManager.GetString("LBAPI_InvalidItemListChanged", resourceCulture); } }
        public static string LBAPI_InvalidItemsToRecovery { get { return ResourceManager.GetString("LBAPI_InvalidItemsToRecovery", resourceCulture); } }
        public static string LBAPI_InvalidOverwriteMode { get { return ResourceManager.GetString("LBAPI_InvalidOverwriteMode", resourceCulture); } }
        public static string LBAPI_InvalidParameter { get { return ResourceManager.GetString("LBAPI_InvalidParameter", resourceCulture); } }
        public static string LBAPI_InvalidPassword { get { return ResourceManager.GetString("LBAPI_InvalidPassword", resourceCulture); } }
        public static string LBAPI_InvalidRecoveryPath { get { return ResourceManager.GetString("LBAPI_InvalidRecoveryPath", resourceCulture); } }
        public static string LBAPI_InvalidSetCurrentTime { get { return ResourceManager.GetString("LBAPI_InvalidSetCurrentTime", resourceCulture); } }
        public static string LBAPI_InvalidSetFileSystemPrivileges { get { return ResourceManager.GetString("LBAPI_InvalidSetFileSystemPrivileges", resourceCulture); } }
        public static string LBAPI_InvalidSplittingSize { get { return ResourceManager.GetString("LBAPI_InvalidSplittingSize", resourceCulture); } }
        public static string LBAPI_InvalidThreadPriority { get { return ResourceManager.GetString("LBAPI_InvalidThreadPriority", resourceCulture); } }
        public static string LBAPI_MaximumNumberOfBackupSetIsReached { get { return ResourceManager.GetString("LBAPI_MaximumNumberOfBackupSetIsReached", resourceCulture); } }
        public static string LBAPI_NotEnoughMemory { get { return ResourceManager.GetString("LBAPI_NotEnoughMemory", resourceCulture); } }
        public static string LBAPI_NotImplemented { get { return ResourceManager.GetString("LBAPI_NotImplemented", resourceCulture); } }
        public static string LBAPI_OperationIsAbortedByUser { get { return ResourceManager.GetString("LBAPI_OperationIsAbortedByUser", resourceCulture); } }
        public static string LBAPI_ProtectionPasswordIsEmpty { get { return ResourceManager.GetString("LBAPI_ProtectionPasswordIsEmpty", resourceCulture); } }
        public static string LBAPI_RecoveryIsAlreadyRunning { get { return ResourceManager.GetString("LBAPI_RecoveryIsAlreadyRunning", resourceCulture); } }
        public static string LBAPI_RecoveryNotRunned { get { return ResourceManager.GetString("LBAPI_RecoveryNotRunned", resourceCulture); } }
        public static string LBAPI_TrailingDigitsAreNotAllowed { get { return ResourceManager.GetString("LBAPI_TrailingDigitsAreNotAllowed", resourceCulture); } }
        public static string LBAPI_UnknownError { get { return ResourceManager.GetString("LBAPI_UnknownError", resourceCulture); } }
        public static string LiveProtect_Name { get { return ResourceManager.GetString("LiveProtect_Name", resourceCulture); } }
        public static string LocalBackupStepForm_Left_BackupExcludesPage { get { return ResourceManager.GetString("LocalBackupStepForm_Left_BackupExcludesPage", resourceCulture); } }
        public static string LocalBackupStepForm_Left_BackupLocationPage { get { return ResourceManager.GetString("LocalBackupStepForm_Left_BackupLocationPage", resourceCulture); } }
        public static string LocalBackupStepForm_Left_BackupModePage { get { return ResourceManager.GetString("LocalBackupStepForm_Left_BackupModePage", resourceCulture); } }
        public static string LocalBackupStepForm_Left_BackupProgressPage { get { return ResourceManager.GetString("LocalBackupStepForm_Left_BackupProgressPage", resourceCulture); } }
        public static string LocalBackupStepForm_Left_BackupSchedulePage { get { return ResourceManager.GetString("LocalBackupStepForm_Left_BackupSchedulePage", resourceCulture); } }
        public static string LocalBackupStepForm_Left_BackupSettingsPage { get { return ResourceManager.GetString("LocalBackupStepForm_Left_BackupSettingsPage", resourceCulture); } }
        public static string LocalBackupStepForm_Left_CreateIncremental { get { return ResourceManager.GetString("LocalBackupStepForm_Left_CreateIncremental", resourceCulture); } }
        public static string LocalBackupStepForm_Left_EditScedulePage { get { return ResourceManager.GetString("LocalBackupStepForm_Left_EditScedulePage", resourceCulture); } }
        public static string LocalBackupStepForm_Left_FullBackup { get { return ResourceManager.GetString("LocalBackupStepForm_Left_FullBackup", resourceCulture); } }
        public static string LocalBackupStepForm_Left_IncrementalBackup { get { return ResourceManager.GetString("LocalBackupStepForm_Left_IncrementalBackup", resourceCulture); } }
        public static string LocalBackupStepForm_Left_ManageLocalBackup { get { return ResourceManager.GetString("LocalBackupStepForm_Left_ManageLocalBackup", resourceCulture); } }
        public static string LocalBackupStepForm_Left_ManageScheduledBackup { get { return ResourceManager.GetString("LocalBackupStepForm_Left_ManageScheduledBackup", resourceCulture); } }
        public static string LocalBackupStepForm_Left_ManageSchedules { get { return ResourceManager.GetString("LocalBackupStepForm_Left_ManageSchedules", resourceCulture); } }
        public static string LocalBackupStepForm_Left_RestoreDestinationPage { get { return ResourceManager.GetString("LocalBackupStepForm_Left_RestoreDestinationPage", resourceCulture); } }
        public static string LocalBackupStepForm_Left_RestoreFilesetPage { get { return ResourceManager.GetString("LocalBackupStepForm_Left_RestoreFilesetPage", resourceCulture); } }
        public static string LocalBackupStepForm_Left_RestoreLocationPage { get { return ResourceManager.GetString("LocalBackupStepForm_Left_RestoreLocationPage", resourceCulture); } }
        public static string LocalBackupStepForm_Left_RestoreModePage { get { return ResourceManager.GetString("LocalBackupStepForm_Left_RestoreModePage", resourceCulture); } }
        public static string LocalBackupStepForm_Left_RestoreProgressPage { get { return ResourceManager.GetString("LocalBackupStepForm_Left_RestoreProgressPage", resourceCulture); } }
        public static string LocalBackupStepForm_Left_RestoreSettingsPage { get { return ResourceManager.GetString("LocalBackupStepForm_Left_RestoreSettingsPage", resourceCulture); } }
        public static string LocalBackupStepForm_Left_SelectExisting { get { return ResourceManager.GetString("LocalBackupStepForm_Left_SelectExisting", resourceCulture); } }
        public static string LocalBackupStepForm_Left_SetupIncrementalBackup { get { return ResourceManager.GetString("LocalBackupStepForm_Left_SetupIncrementalBackup", resourceCulture); } }
        public static string LocalBackupStepForm_Left_SummaryPage { get { return ResourceManager.GetString("LocalBackupStepForm_Left_SummaryPage", resourceCulture); } }
        public static string LocalBackupStepForm_Left_WhatDoYouWantToBackup { get { return ResourceManager.GetString("LocalBackupStepForm_Left_WhatDoYouWantToBackup", resourceCulture); } }
        public static string LocalBackupStepForm_Step { get { return ResourceManager.GetString("LocalBackupStepForm_Step", resourceCulture); } }
        public static string LocalBackupStepForm_Title_BackupExcludesPage { get { return ResourceManager.GetString("LocalBackupStepForm_Title_BackupExcludesPage", resourceCulture); } }
        public static string LocalBackupStepForm_Title_BackupLocationPage { get { return ResourceManager.GetString("LocalBackupStepForm_Title_BackupLocationPage", resourceCulture); } }
        public static string LocalBackupStepForm_Title_BackupModePage { get { return ResourceManager.GetString("LocalBackupStepForm_Title_BackupModePage", resourceCulture); } }
        public static string LocalBackupStepForm_Title_BackupProgressPage { get { return ResourceManager.GetString("LocalBackupStepForm_Title_BackupProgressPage", resourceCulture); } }
        public static string LocalBackupStepForm_Title_BackupSchedulePage { get { return ResourceManager.GetString("LocalBackupStepForm_Title_BackupSchedulePage", resourceCulture); } }
        public static string LocalBackupStepForm_Title_BackupSettingsPage { get { return ResourceManager.GetString("LocalBackupStepForm_Title_BackupSettingsPage", resourceCulture); } }
        public static string LocalBackupStepForm_Title_EditScedulePage { get { return ResourceManager.GetString("LocalBackupStepForm_Title_EditScedulePage", resourceCulture); } }
        public static string LocalBackupStepForm_Title_ManageLocalBackup { get { return ResourceManager.GetString("LocalBackupStepForm_Title_ManageLocalBackup", resourceCulture); } }
        public static string LocalBackupStepForm_Title_ManageScheduledBackup { get { return ResourceManager.GetString("LocalBackupStepForm_Title_ManageScheduledBackup", resourceCulture); } }
        public static string LocalBackupStepForm_Title_RestoreDestinationPage { get { return ResourceManager.GetString("LocalBackupStepForm_Title_RestoreDestinationPage", resourceCulture); } }
        public static string LocalBackupStepForm_Title_RestoreFilesetPage { get { return ResourceManager.GetString("LocalBackupStepForm_Title_RestoreFilesetPage", resourceCulture); } }
        public static string LocalBackupStepForm_Title_RestoreLocationPage { get { return ResourceManager.GetString("LocalBackupStepForm_Title_RestoreLocationPage", resourceCulture); } }
        public static string LocalBackupStepForm_Title_RestoreModePage { get { return ResourceManager.GetString("LocalBackupStepForm_Title_RestoreModePage", resourceCulture); } }
        public static string LocalBackupStepForm_Title_RestoreProgressPage { get { return ResourceManager.GetString("LocalBackupStepForm_Title_RestoreProgressPage", resourceCulture); } }
        public static string LocalBackupStepForm_Title_RestoreSettingsPage { get { return ResourceManager.GetString("LocalBackupStepForm_Title_RestoreSettingsPage", resourceCulture); } }
        public static string LocalBackupStepForm_Title_SetupIncrementalBackup { get { return ResourceManager.GetString("LocalBackupStepForm_Title_SetupIncrementalBackup", resourceCulture); } }
        public static string LocalBackupStepForm_Title_SummaryPage { get { return ResourceManager.GetString("LocalBackupStepForm_Title_SummaryPage", resourceCulture); } }
        public static string LocalBackupStepForm_Title_WhatDoYouWantToBackup { get { return ResourceManager.GetString("LocalBackupStepForm_Title_WhatDoYouWantToBackup", resourceCulture); } }
        public static string LocalWizardSummary_Article_A { get { return ResourceManager.GetString("LocalWizardSummary_Article_A", resourceCulture); } }
        public static string LocalWizardSummary_Article_An { get { return ResourceManager.GetString("LocalWizardSummary_Article_An", resourceCulture); } }
        public static string LocalWizardSummary_SecondRadioText { get { return ResourceManager.GetString("LocalWizardSummary_SecondRadioText", resourceCulture); } }
        public static string LocalWizardSummary_SummaryIncremantal { get { return ResourceManager.GetString("LocalWizardSummary_SummaryIncremantal", resourceCulture); } }
        public static string LocalWizardSummary_SummaryIncremantalFull { get { return ResourceManager.GetString("LocalWizardSummary_SummaryIncremantalFull", resourceCulture); } }
        public static string LocalWizardSummary_SummaryIncremantalFullWithSchedule { get { return ResourceManager.GetString("LocalWizardSummary_SummaryIncremantalFullWithSchedule", resourceCulture); } }
        public static string LocalWizardSummary_SummaryIncremantalWithSchedule { get { return ResourceManager.GetString("LocalWizardSummary_SummaryIncremantalWithSchedule", resourceCulture); } }
        public static string LocalWizardSummary_SummaryNotIncremantal { get { return ResourceManager.GetString("LocalWizardSummary_SummaryNotIncremantal", resourceCulture); } }
        public static string LocalWizardSummary_SummaryNotIncremantalWithSchedule { get { return ResourceManager.GetString("LocalWizardSummary_SummaryNotIncremantalWithSchedule", resourceCulture); } }
        public static string LoginPatch { get { return ResourceManager.GetString("LoginPatch", resourceCulture); } }
        public static string LoginPatchMust { get { return ResourceManager.GetString("LoginPatchMust", resourceCulture); } }
        public static string LoginServerError { get { return ResourceManager.GetString("LoginServerError", resourceCulture); } }
        public static string MB_AppIsRunning { get { return ResourceManager.GetString("MB_AppIsRunning", resourceCulture); } }
        public static string MB_Condition_CharEnumCondition_Blanks { get { return ResourceManager.GetString("MB_Condition_CharEnumCondition_Blanks", resourceCulture); } }
        public static string MB_Condition_CharEnumCondition_BlanksAndNotBlanks { get { return ResourceManager.GetString("MB_Condition_CharEnumCondition_BlanksAndNotBlanks", resourceCulture); } }
        public static string MB_Condition_CharEnumCondition_NotBlanks { get { return ResourceManager.GetString("MB_Condition_CharEnumCondition_NotBlanks", resourceCulture); } }
        public static string MB_Condition_CompareBadInt32Condition { get { return ResourceManager.GetString("MB_Condition_CompareBadInt32Condition", resourceCulture); } }
        public static string MB_Condition_CompareEqualCondition { get { return ResourceManager.GetString("MB_Condition_CompareEqualCondition", resourceCulture); } }
        public static string MB_Condition_CompareNotEqualCondition { get { return ResourceManager.GetString("MB_Condition_CompareNotEqualCondition", resourceCulture); } }
        public static string MB_Condition_CompareNotGreaterCondition { get { return ResourceManager.GetString("MB_Condition_CompareNotGreaterCondition", resourceCulture); } }
        public static string MB_Condition_ConfirmPasswordValidateCondition { get { return ResourceManager.GetString("MB_Condition_ConfirmPasswordValidateCondition", resourceCulture); } }
        public static string MB_Condition_LengthMaxCondition { get { return ResourceManager.GetString("MB_Condition_LengthMaxCondition", resourceCulture); } }
        public static string MB_Condition_LengthMinCondition { get { return ResourceManager.GetString("MB_Condition_LengthMinCondition", resourceCulture); } }
        public static string MB_Condition_RegexCondition { get { return ResourceManager.GetString("MB_Condition_RegexCondition", resourceCulture); } }
        public static string MB_Condition_ValidValueCondition { get { return ResourceManager.GetString("MB_Condition_ValidValueCondition", resourceCulture); } }
        public static string MB_ConfirmEditFileSet { get { return ResourceManager.GetString("MB_ConfirmEditFileSet", resourceCulture); } }
        public static string MB_DBMissing { get { return ResourceManager.GetString("MB_DBMissing", resourceCulture); } }
        public static string MB_DeleteFiles_Confirm { get { return ResourceManager.GetString("MB_DeleteFiles_Confirm", resourceCulture); } }
        public static string MB_EditTask_Replace { get { return ResourceManager.GetString("MB_EditTask_Replace", resourceCulture); } }
        public static string MB_EditTask_TaskExists { get { return ResourceManager.GetString("MB_EditTask_TaskExists", resourceCulture); } }
        public static string MB_Error { get { return ResourceManager.GetString("MB_Error", resourceCulture); } }
        public static string MB_ErrorProtected { get { return ResourceManager.GetString("MB_ErrorProtected", resourceCulture); } }
        public static string MB_ErrorRefreshFromServer { get { return ResourceManager.GetString("MB_ErrorRefreshFromServer", resourceCulture); } }
        public static string MB_LocalBackupContainer_FileBusy { get { return ResourceManager.GetString("MB_LocalBackupContainer_FileBusy", resourceCulture); } }
        public static string MB_LocalBackupContainer_LocalBackup { get { return ResourceManager.GetString("MB_LocalBackupContainer_LocalBackup", resourceCulture); } }
        public static string MB_LocalBackupContainer_RunBackup { get { return ResourceManager.GetString("MB_LocalBackupContainer_RunBackup", resourceCulture); } }
        public static string MB_OnlineRecovery_FileNotSelect { get { return ResourceManager.GetString("MB_OnlineRecovery_FileNotSelect", resourceCulture); } }
        public static string MB_OnlineRecovery_PleaseSelectFile { get { return ResourceManager.GetString("MB_OnlineRecovery_PleaseSelectFile", resourceCulture); } }
        public static string MB_OnlineRecovery_PleaseSelectLocation { get { return ResourceManager.GetString("MB_OnlineRecovery_PleaseSelectLocation", resourceCulture); } }
        public static string MB_OnlineRecovery_SearchResult { get { return ResourceManager.GetString("MB_OnlineRecovery_SearchResult", resourceCulture); } }
        public static string MB_OnlineRecovery_SearchResultNoResults { get { return ResourceManager.GetString("MB_OnlineRecovery_SearchResultNoResults", resourceCulture); } }
        public static string MB_OnlineRecovery_YouLikeToExit { get { return ResourceManager.GetString("MB_OnlineRecovery_YouLikeToExit", resourceCulture); } }
        public static string MB_OnlineRecovery_YouLikeToExitToClassicView { get { return ResourceManager.GetString("MB_OnlineRecovery_YouLikeToExitToClassicView", resourceCulture); } }
        public static string MB_OnlineWizard_Calculating_size { get { return ResourceManager.GetString("MB_OnlineWizard_Calculating_size", resourceCulture); } }
        public static string MB_OnlineWizard_No_files_selected { get { return ResourceManager.GetString("MB_OnlineWizard_No_files_selected", resourceCulture); } }
        public static string MB_RecoverTo_NoFolderSelected { get { return ResourceManager.GetString("MB_RecoverTo_NoFolderSelected", resourceCulture); } }
        public static string MB_RecoveryInfoInconsistantData { get { return ResourceManager.GetString("MB_RecoveryInfoInconsistantData", resourceCulture); } }
        public static string MB_SceduleSet_RunTask { get { return ResourceManager.GetString("MB_SceduleSet_RunTask", resourceCulture); } }
        public static string MB_SchedulerNotSupported { get { return ResourceManager.GetString("MB_SchedulerNotSupported", resourceCulture); } }
        public static string MB_RecoverFiles_Finished { get { return ResourceManager.GetString("MB_RecoverFiles_Finished", resourceCulture); } }
        public static string MB_RecoverFiles_Replace { get { return ResourceManager.GetString("MB_RecoverFiles_Replace", resourceCulture); } }
        public static string MB_ScheduleSet_DeleteAllTasks { get { return ResourceManager.GetString("MB_ScheduleSet_DeleteAllTasks", resourceCulture); } }
        public static string MB_ScheduleSet_WantDeleteBackup { get { return ResourceManager.GetString("MB_ScheduleSet_WantDeleteBackup", resourceCulture); } }
        public static string MB_SuccessfullyProtected { get { return ResourceManager.GetString("MB_SuccessfullyProtected", resourceCulture); } }
        public static string MB_UnableCreateSchedule { get { return ResourceManager.GetString("MB_UnableCreateSchedule", resourceCulture); } }
        public static string MB_Warning { get { return ResourceManager.GetString("MB_Warning", resourceCulture); } }
        public static string MethodNotImplemented { get { return ResourceManager.GetString("MethodNotImplemented", resourceCulture); } }
        public static string NoBackupsWerePerformed { get { return ResourceManager.GetString("NoBackupsWerePerformed", resourceCulture); } }
        public static string NoFilesFound { get { return ResourceManager.GetString("NoFilesFound", resourceCulture); } }
        public static string NoInternetConnection { get { return ResourceManager.GetString("NoInternetConnection", resourceCulture); } }
        public static string NoSystemsFound { get { return ResourceManager.GetString("NoSystemsFound", resourceCulture); } }
        public static string NothingToProtect { get { return ResourceManager.GetString("NothingToProtect", resourceCulture); } }
        public static string NothingToStop { get { return ResourceManager.GetString("NothingToStop", resourceCulture); } }
        public static string NothingToUnProtect { get { return ResourceManager.GetString("NothingToUnProtect", resourceCulture); } }
        public static string OnlineBackupContainer_BackupWizardContainer_Activated_So_Simple_File_Select { get { return ResourceManager.GetString("OnlineBackupContainer_BackupWizardContainer_Activated_So_Simple_File_Select", resourceCulture); } }
        public static string OnlineBackupContainer_BackupWizardContainer_Activated_So_Simple_File_Select_message { get { return ResourceManager.GetString("OnlineBackupContainer_BackupWizardContainer_Activated_So_Simple_File_Select_message", resourceCulture); } }
        public static string OnlineBackupStep4_Desc { get { return ResourceManager.GetString("OnlineBackupStep4_Desc", resourceCulture); } }
        public static string OnlineBackupStep4_Desc_NoPMU { get { return ResourceManager.GetString("OnlineBackupStep4_Desc_NoPMU", resourceCulture); } }
        public static string OnlineBackupStep4_SecondRadioText { get { return ResourceManager.GetString("OnlineBackupStep4_SecondRadioText", resourceCulture); } }
        public static string OnlineBackupStep4_Title { get { return ResourceManager.GetString("OnlineBackupStep4_Title", resourceCulture); } }
        public static string OnlineRecovery_SerachFilterCantBeNull { get { return ResourceManager.GetString("OnlineRecovery_SerachFilterCantBeNull", resourceCulture); } }
        public static string OnlineRecoveryStep1_Details { get { return ResourceManager.GetString("OnlineRecoveryStep1_Details", resourceCulture); } }
        public static string OnlineRecoveryStep1_Title { get { return ResourceManager.GetString("OnlineRecoveryStep1_Title", resourceCulture); } }
        public static string OnlineRecoveryStep2_Details { get { return ResourceManager.GetString("OnlineRecoveryStep2_Details", resourceCulture); } }
        public static string OnlineRecoveryStep2_Title { get { return ResourceManager.GetString("OnlineRecoveryStep2_Title", resourceCulture); } }
        public static string OnlineRecoveryStep3_Detaits { get { return ResourceManager.GetString("OnlineRecoveryStep3_Detaits", resourceCulture); } }
        public static string OnlineRecoveryStep3_Summary { get { return ResourceManager.GetString("OnlineRecoveryStep3_Summary", resourceCulture); } }
        public static string OnlineRecoveryStep3_Title { get { return ResourceManager.GetString("OnlineRecoveryStep3_Title", resourceCulture); } }
        public static string PleaseWait { get { return ResourceManager.GetString("PleaseWait", resourceCulture); } }
        public static string RefreshRecoveryDataNeverSuccessfulFinished { get { return ResourceManager.GetString("RefreshRecoveryDataNeverSuccessfulFinished", resourceCulture); } }
        public static string Resource0 { get { return ResourceManager.GetString("Resource0", resourceCulture); } }
        public static string Resource1 { get { return ResourceManager.GetString("Resource1", resourceCulture); } }
        public static string Resource10 { get { return ResourceManager.GetString("Resource10", resourceCulture); } }
        public static string Resource11 { get { return ResourceManager.GetString("Resource11", resourceCulture); } }
        public static string Resource12 { get { return ResourceManager.GetString("Resource12", resourceCulture); } }
        public static string Resource2 { get { return ResourceManager.GetString("Resource2", resourceCulture); } }
        public static string Resource3 { get { return ResourceManager.GetString("Resource3", resourceCulture); } }
        public static string Resource4 { get { return ResourceManager.GetString("Resource4", resourceCulture); } }
        public static string Resource5 { get { return ResourceManager.GetString("Resource5", resourceCulture); } }
        public static string Resource6 { get { return ResourceManager.GetString("Resource6", resourceCulture); } }
        public static string Resource7 { get { return ResourceManager.GetString("Resource7", resourceCulture); } }
        public static string Resource8 { get { return ResourceManager.GetString("Resource8", resourceCulture); } }
        public static string Resource9 { get { return ResourceManager.GetString("Resource9", resourceCulture); } }
        public static string RightClickProtectMenuName { get { return ResourceManager.GetString("RightClickProtectMenuName", resourceCulture); } }
        public static string ScheduleNotExist { get { return ResourceManager.GetString("ScheduleNotExist", resourceCulture); } }
        public static string ScheduleNotSupported { get { return ResourceManager.GetString("ScheduleNotSupported", resourceCulture); } }
        public static string SearchFiles_Date { get { return ResourceManager.GetString("SearchFiles_Date", resourceCulture); } }
        public static string SearchFiles_DateAny { get { return ResourceManager.GetString("SearchFiles_DateAny", resourceCulture); } }
        public static string SearchFiles_DateToday { get { return ResourceManager.GetString("SearchFiles_DateToday", resourceCulture); } }
        public static string SearchFiles_Description { get { return ResourceManager.GetString("SearchFiles_Description", resourceCulture); } }
        public static string SearchFiles_NameFile { get { return ResourceManager.GetString("SearchFiles_NameFile", resourceCulture); } }
        public static string SearchFiles_NameFileAny { get { return ResourceManager.GetString("SearchFiles_NameFileAny", resourceCulture); } }
        public static string SearchFiles_SizeAny { get { return ResourceManager.GetString("SearchFiles_SizeAny", resourceCulture); } }
        public static string SearchFiles_SizeEqual { get { return ResourceManager.GetString("SearchFiles_SizeEqual", resourceCulture); } }
        public static string SearchFiles_SizeLess { get { return ResourceManager.GetString("SearchFiles_SizeLess", resourceCulture); } }
        public static string SearchFiles_SizeMore { get { return ResourceManager.GetString("SearchFiles_SizeMore", resourceCulture); } }
        public static string SearchFiles_TypeFile { get { return ResourceManager.GetString("SearchFiles_TypeFile", resourceCulture); } }
        public static string SearchFiles_TypeFileAny { get { return ResourceManager.GetString("SearchFiles_TypeFileAny", resourceCulture); } }
        public static string SmartScanner_Description { get { return ResourceManager.GetString("SmartScanner_Description", resourceCulture); } }
        public static string SOSUploadagentNotFound { get { return ResourceManager.GetString("SOSUploadagentNotFound", resourceCulture); } }
        public static string SS_RecoverTo_SelectFolder { get { return ResourceManager.GetString("SS_RecoverTo_SelectFolder", resourceCulture); } }
        public static string SSOnlineWizard_of_data_selected { get { return ResourceManager.GetString("SSOnlineWizard_of_data_selected", resourceCulture); } }
        public static string SSOnlineWizard_Summary_of_your_data { get { return ResourceManager.GetString("SSOnlineWizard_Summary_of_your_data", resourceCulture); } }
        public static string Success { get { return ResourceManager.GetString("Success", resourceCulture); } }
        public static string SystemDoesNotExist { get { return ResourceManager.GetString("SystemDoesNotExist", resourceCulture); } }
        public static string TaskSchedulerDataProvider_DayOfTheMonthIsNull { get { return ResourceManager.GetString("TaskSchedulerDataProvider_DayOfTheMonthIsNull", resourceCulture); } }
        public static string TaskSchedulerDataProvider_DayOfWeekIsNull { get { return ResourceManager.GetString("TaskSchedulerDataProvider_DayOfWeekIsNull", resourceCulture); } }
        public static string TaskSchedulerDataProvider_HourIntervalIsNull { get { return ResourceManager.GetString("TaskSchedulerDataProvider_HourIntervalIsNull", resourceCulture); } }
        public static string TaskSchedulerDataProvider_StartDateIsNull { get { return ResourceManager.GetString("TaskSchedulerDataProvider_StartDateIsNull", resourceCulture); } }
        public static string The_minimal_size_must_be_lower_than_the_maximum_size_ { get { return ResourceManager.GetString("The_minimal_size_must_be_lower_than_the_maximum_size_", resourceCulture); } }
        public static string UnableCreateSchedule { get { return ResourceManager.GetString("UnableCreateSchedule", resourceCulture); } }
        public static string UnexpectedError { get { return ResourceManager.GetString("UnexpectedError", resourceCulture); } }
        public static string UnknownServerResponse { get { return ResourceManager.GetString("UnknownServerResponse", resourceCulture); } }
        public static string UploadAgentIsNotRunning { get { return ResourceManager.GetString("UploadAgentIsNotRunning", resourceCulture); } }
        public static string UserCancelled { get { return ResourceManager.GetString("UserCancelled", resourceCulture); } }
        public static string UserNotAuthenticated { get { return ResourceManager.GetString("UserNotAuthenticated", resourceCulture); } }
        public static string VALSAFENCl_ProcessData { get { return ResourceManager.GetString("VALSAFENCl_ProcessData", resourceCulture); } }
        public static string WrongLoginOrPassword { get { return ResourceManager.GetString("WrongLoginOrPassword", resourceCulture); } }
    }
}
