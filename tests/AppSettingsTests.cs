/*
 * Checks DorbeVex.Common's settings and logging. One test points TEMP at a fresh folder to see the
 * log path expanded and created, and another finds the SysLog line written there. Others cover the
 * size formatter, the culture and colours read from the settings, and ApplicationConfig reading
 * and validating keys from a small XML file written to a temp file. TEMP is process-wide, so it is
 * put back in a finally block.
 */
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
        /// the settings; the folder is made.
        /// </summary>
        [Fact]
        public void PathToLogsExpandsEnvironmentVariablesAndMakesTheFolder()
        {
            // A new folder name means the folder cannot already exist, so the Directory.Exists
            // check below proves that reading PathToLogs created it.
            string temp = Path.Combine(Path.GetTempPath(), "SStorageTests" + Guid.NewGuid().ToString("N"));
            string before = Environment.GetEnvironmentVariable("TEMP");
            Environment.SetEnvironmentVariable("TEMP", temp);
            try
            {
                // "Backup Client" is the ApplicationName the settings supply. The expected value
                // is built with a literal backslash, not Path.Combine, because the setting's
                // separators are kept as written.
                Assert.Equal(temp + @"\Backup Client\Logs", AppSettings.PathToLogs);
                Assert.True(Directory.Exists(Path.Combine(temp, "Backup Client", "Logs")));
            }
            finally
            {
                // Restored even when an assertion fails, so later tests read the real TEMP.
                Environment.SetEnvironmentVariable("TEMP", before);
            }
        }

        [Fact]
        public void SysLogWritesItsLogFile()
        {
            SysLog.Info("written by {0}", "SysLogWritesItsLogFile");
            // PathToLogs keeps the setting's backslashes, as the first test shows; they are turned
            // into '/' so the folder can be listed where '\\' is not a separator.
            Assert.Contains(Directory.GetFiles(AppSettings.PathToLogs.Replace('\\', '/'), "SysLog_*.log"), log =>
            {
                // FileShare.ReadWrite lets the file be read while SysLog may still hold it open
                // for writing.
                using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    return reader.ReadToEnd().Contains("[INFO]\twritten by SysLogWritesItsLogFile");
            });
        }

        /// <summary>
        /// For example, 1536 = 1.5 × 1024 gives "1.50 Kb" and 1572864 = 1.5 × 1024² gives "1.50
        /// Mb". Zero stays in bytes, always with two decimals.
        /// </summary>
        [Theory]
        [InlineData(0UL, "0.00 Bytes")]
        [InlineData(1536UL, "1.50 Kb")]
        [InlineData(1572864UL, "1.50 Mb")]
        public void SizesAreWrittenInTheLargestWholeUnit(ulong bytes, string text)
        {
            Assert.Equal(text, bytes.ToSizeString());
        }

        [Fact]
        public void ColoursAndCultureComeFromTheSettings()
        {
            Assert.Equal("en-US", Settings.Application.GetSpecificCulture().Name);
            // A missing setting would make both sides Color.Empty and still be equal, which is why
            // the next line also requires a colour that is not empty.
            Assert.Equal(System.Drawing.ColorTranslator.FromHtml(AppSettings.GetSettings("TextColor_SmartScanner_Header")), RebrandManager.TextColor_SmartScanner_HeaderForeColor);
            Assert.False(RebrandManager.TextColor_SmartScanner_HeaderForeColor.IsEmpty);
        }

        private class Config : ApplicationConfig
        {
            /// <summary>
            /// Gives the test a way to call KeyIsValid on this config.
            /// </summary>
            public TValidateResult Check(string name, Type type, bool required, bool canBeEmpty)
            {
                return KeyIsValid(name, type, required, canBeEmpty);
            }
        }

        [Fact]
        public void ConfigKeysReadAndValidate()
        {
            string file = Path.GetTempFileName();
            // The keys cover the cases checked below: N is a valid int, B is "1" as a bool, E is
            // empty and X ("4x") is not an int.
            File.WriteAllText(file, "<configuration><appSettings><add key='N' value='42'/><add key='B' value='1'/>"
                + "<add key='E' value=''/><add key='X' value='4x'/></appSettings></configuration>");
            var config = new Config();
            Assert.True(config.Load(file));
            // A file that doesn't exist makes Load return false rather than throw.
            Assert.False(config.Load(file + ".missing"));
            Assert.Equal(42, config.GetInt("N"));
            Assert.True(config.GetBool("B"));
            // A missing key reads as false from GetBool and as null from the indexer.
            Assert.False(config.GetBool("Missing"));
            Assert.Null(config["Missing"]);
            Assert.Equal(TValidateResult.Valid, config.Check("N", typeof(int), true, false));
            Assert.Equal(TValidateResult.Valid, config.Check("B", typeof(bool), true, false));
            Assert.Equal(TValidateResult.WrongFormat, config.Check("X", typeof(int), true, false));
            // An empty value fails only when canBeEmpty is false. A missing key fails with
            // Required only when required is true.
            Assert.Equal(TValidateResult.Empty, config.Check("E", typeof(string), true, false));
            Assert.Equal(TValidateResult.Valid, config.Check("E", typeof(string), true, true));
            Assert.Equal(TValidateResult.Required, config.Check("Missing", typeof(string), true, false));
            Assert.Equal(TValidateResult.Valid, config.Check("Missing", typeof(string), false, false));
        }
    }
}
