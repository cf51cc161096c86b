/*
 * Supplies text colours for the branded screens. Each property reads its setting and parses it
 * with ColorTranslator.FromHtml on every access. Nothing is cached, so a changed setting takes
 * effect on the next read, and each read repeats the lookup.
 */
using System.Drawing;

namespace DorbeVex.Common
{
    /// <summary>
    /// Text colours of the branded screens, read from the TextColor_* settings (HTML colour
    /// notation: "#RRGGBB" or a colour name).
    /// </summary>
    public static class RebrandManager
    {
        private static Color GetColor(string key)
        {
            // A missing key becomes an empty string, which FromHtml turns into Color.Empty rather
            // than throwing. A value it cannot parse still makes FromHtml throw to the caller.
            return ColorTranslator.FromHtml(AppSettings.GetSettings(key) ?? string.Empty);
        }

        public static Color TextColor_OnlineBackupWizard_Header { get { return GetColor("TextColor_OnlineBackupWizard_Header"); } }
        public static Color TextColor_OnlineBackupWizard_LeftPanel { get { return GetColor("TextColor_OnlineBackupWizard_LeftPanel"); } }
        public static Color TextColor_OnlineBackupWizard_Container { get { return GetColor("TextColor_OnlineBackupWizard_Container"); } }
        public static Color TextColor_OnlineRestoreWizard_Container { get { return GetColor("TextColor_OnlineRestoreWizard_Container"); } }
        public static Color TextColor_LocalBackupWizard_Header { get { return GetColor("TextColor_LocalBackupWizard_Header"); } }
        public static Color TextColor_LocalBackupWizard_LeftPanel { get { return GetColor("TextColor_LocalBackupWizard_LeftPanel"); } }
        public static Color TextColor_LocalRestoreWizard_Header { get { return GetColor("TextColor_LocalRestoreWizard_Header"); } }
        public static Color TextColor_LocalRestoreWizard_LeftPanel { get { return GetColor("TextColor_LocalRestoreWizard_LeftPanel"); } }
        public static Color TextColor_SmartScanner_Title { get { return GetColor("TextColor_SmartScanner_Title"); } }
        public static Color TextColor_SmartScanner_Texts { get { return GetColor("TextColor_SmartScanner_Texts"); } }
        public static Color TextColor_SmartScanner_ButtonsForeColor { get { return GetColor("TextColor_SmartScanner_ButtonsForeColor"); } }
        public static Color TextColor_SmartScanner_GroupBoxForeColor { get { return GetColor("TextColor_SmartScanner_GroupBoxForeColor"); } }
        /// <summary>
        /// The property name ends in HeaderForeColor, but the key it reads is
        /// TextColor_SmartScanner_Header.
        /// </summary>
        public static Color TextColor_SmartScanner_HeaderForeColor { get { return GetColor("TextColor_SmartScanner_Header"); } }
    }
}
