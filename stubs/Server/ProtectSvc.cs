// Stand-in for the web-service proxy of the online server's protect service: its web method
// stores the uploaded file as a version in the server folder (VersionStore.cs) instead of
// calling the server.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using DorbeVex.Web;
using DorbeVex.Web.UserService;

namespace DorbeVex.Library.WSProtect
{
    public class ProtectSvc
    {
        public event EventHandler<protect2CompletedEventArgs> protect2Completed;

        /// <summary>
        /// Stores the file encryptedFileName in encryptedFilePath (as the client uploaded it) as a
        /// new version of actualFilePath/actualFileName from machineName for the user, unless that
        /// would take the account over its quota. It completes before it returns: protect2Completed
        /// gets the result, the new version's id and an error text.
        /// </summary>
        public void protect2Async(string user, string password, string actualFileName, string actualFilePath, int actualFileSize,
            string encryptedFileName, int encryptedFileSize, string encryptedFilePath, string clientDateTime, int isDelta,
            string machineName, int cacheFileSize, string uniqueKey, int reserved, long fileSizeInBytes, long baselinePk, object userState)
        {
            var result = new protect2CompletedEventArgs(userState) { Result = ReturnCode.Success };
            UserAccount account = new UserService().Authenticate(user, password);
            string content = Path.Combine(encryptedFilePath, encryptedFileName);
            if (account == null)
                result.Result = ReturnCode.UserNotFound;
            else if (!File.Exists(content))
                result.Result = ReturnCode.FileNotProperlyUploaded;
            else if (VersionStore.Read(account.Id).Sum(v => v.Size) + fileSizeInBytes > account.QuotaInKb * 1024)
            {
                result.Result = ReturnCode.GeneralError;
                result.argStrOutErrorDesc = "The account's storage quota is exceeded.";
            }
            else
                result.argLngBaselinePkInserted = VersionStore.Add(account.Id, machineName, Path.Combine(actualFilePath, actualFileName), fileSizeInBytes,
                    actualFileSize, DateTime.ParseExact(clientDateTime, "MM/dd/yyyy HH:mm:ss", CultureInfo.CurrentCulture), content).DeltaPk;
            protect2Completed?.Invoke(this, result);
        }
    }

    public class protect2CompletedEventArgs : AsyncCompletedEventArgs
    {
        public protect2CompletedEventArgs(object userState) : base(null, false, userState)
        {
        }

        public ReturnCode Result { get; set; }

        /// <summary>
        /// The id of the stored version.
        /// </summary>
        public long argLngBaselinePkInserted { get; set; }

        public string argStrOutErrorDesc { get; set; }
    }

    /// <summary>
    /// The protect service's results (DorbeVex.Integration.UploadAgent.ProtectResult has their names).
    /// </summary>
    public enum ReturnCode
    {
        Success = 0,
        FileNotProperlyUploaded = 1,
        GeneralError = 7,
        UserNotFound = 8
    }
}
