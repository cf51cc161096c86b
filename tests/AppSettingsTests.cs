using System;
using System.IO;
using DorbeVex.Common;
using Xunit;

namespace Tests
{
    public class AppSettingsTests
    {
        /// <summary>
        /// The shipped setting "%TEMP%\%ApplicationName%\Logs": %TEMP% comes from the environment
        /// (kernel32 ExpandEnvironmentStrings, the stubs/Win32 stand-in), %ApplicationName% from
        /// the settings.
        /// </summary>
        [Fact]
        public void PathToLogsExpandsEnvironmentVariables()
        {
            string temp = Path.GetTempPath() + "SStorageTests";
            Environment.SetEnvironmentVariable("TEMP", temp);
            // Made beforehand: CreatePathIfNotExist reports failure for a folder it makes under
            // Mono, which has no folder ACLs.
            Directory.CreateDirectory(Path.Combine(temp, "Backup Client", "Logs"));
            Assert.Equal(temp + @"\Backup Client\Logs", AppSettings.PathToLogs);
        }
    }
}
