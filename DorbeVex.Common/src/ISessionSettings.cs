/*
 * Read-write session state: the last login, saved Logins as a StringCollection, Width, FormWidth,
 * FormHeight, an int array of Columns and the maximized state. It also holds flags for folders,
 * task hiding, auto-login, saved passwords, first launch, the wizard and an immediate backup.
 */
using System.Collections.Specialized;

namespace DorbeVex.Common
{
    public interface ISessionSettings { 
        string LastLogin { get; set; }
        int Width { get; set; }
        bool Folders { get; set; }
        bool HideTask { get; set; }
        int[] Columns { get; set; }
        bool AutoLogin { get; set; }
        bool SavePassword { get; set; }
        StringCollection Logins { get; set; }
        bool IsMaximized { get; set; }
        int FormWidth { get; set; }
        int FormHeight { get; set; }
        bool IsFirstLaunch { get; set; }
        bool ShowWizard { get; set; }
        bool RunBackupNow { get; set; }
    }

}
