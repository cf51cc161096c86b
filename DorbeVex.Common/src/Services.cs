/*
 * Static helpers for a Windows Forms program: flattening a control tree, picking a random moment
 * between two times, locating the assembly's folder, reading a version string from the
 * local-machine registry, and resolving data folders. GetCommonPath and GetLocalPath keep any path
 * they are given, and otherwise build one under the shared or per-user application data folder,
 * named by AppSettings.ApplicationCaption. GetCommonPath creates its folder through
 * CreatePathIfNotExist, which also adds an access rule to folders it makes. The only shared state
 * is one Random instance.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Collections;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using Microsoft.Win32;

namespace DorbeVex.Common
{
    /// <summary>
    /// Вспомогательные процедуры
    /// </summary>
    public sealed class Services
    {

        #region Глючные функции framework (широко-используемые) и их распасовка
        /// <summary>
        /// Из-за глючного фреймворка вынужден маскировать исключения матричной ариф-ки
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "_controlfp")]
        public static extern uint _controlfp(uint controlword, uint mask);

        /// <summary>
        /// Распаковывает переменные в форме %p% в реальные значения
        /// </summary>
        /// <param name="source">исходная строка</param>
        /// <param name="destination">результирующая строка</param>
        /// <param name="size">кол-во символов в результирующей строке</param>
        /// <returns>
        /// >0 - кол-во символов
        /// =0 - ошибка
        /// </returns>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int ExpandEnvironmentStrings([MarshalAs(UnmanagedType.LPTStr)] string source, [Out()] StringBuilder destination, int size);
        #endregion

        /// <summary>
        /// Private, so the class cannot be instantiated and is used only through its static
        /// members.
        /// </summary>
        Services()
        { }

        /// <summary>
        /// Walks the tree depth-first and adds each control before its descendants: for a panel P
        /// holding buttons B1 and B2, followed by a label L, the list is P, B1, B2, L. An empty
        /// collection gives an empty list, and recursion goes as deep as the nesting.
        /// </summary>
        public static List<System.Windows.Forms.Control> getChildControls(IList ctrls)
        {
            List<Control> lst = new List<Control>();

            foreach (Control ctrl in ctrls)
            {
                lst.Add(ctrl);
                List<Control> clist = getChildControls(ctrl.Controls);
                lst.AddRange(clist);
            }

            return lst;
        }

        #region Генерализация времени
        /// <summary>
        /// One instance is kept so that repeated calls draw from one sequence instead of creating a
        /// new generator each time.
        /// </summary>
        static Random _randObj = new Random();

        /// <summary>
        /// Генерелизирует время бекапа, для снижения нагрузки на сервер
        /// </summary>
        /// <param name="leftBountTime">левая граница интервала</param>
        /// <param name="rightBountTime">правая граница интервала</param>
        /// <returns>случайное время, в пределах</returns>
        public static DateTime GetRandomTime(DateTime leftBountTime, DateTime rightBountTime)
        {
            TimeSpan promt = rightBountTime - leftBountTime;
            // NextDouble is in [0, 1), so the result lies in [left, right). For example, 02:00 to
            // 04:00 is 7200 s, and a draw of 0.25 gives 1800 s, that is 02:30. Equal bounds always
            // give the left bound, and a right bound earlier than the left gives a time between
            // the two.
            double seconds = _randObj.NextDouble() * promt.TotalSeconds;

            return leftBountTime.AddSeconds(seconds);
        }
        #endregion

        #region Работа с путями и установкой
        /// <summary>
        /// Путь до приложения
        /// </summary>
        public static string AssemblyPath
        {
            get
            {
                // Location is the full path of the file that holds this class, including the file
                // name.
                return Assembly.GetAssembly(typeof(Services)).Location;
            }
        }

        public static string SOSApplicationPath
        {
            get
            {
                // Drops the file name, leaving the folder the assembly was loaded from.
                FileInfo info = new FileInfo(AssemblyPath);
                return info.DirectoryName;
            }
        }

        /// <summary>
        /// Текущая версия приложения
        /// </summary>
        public static string CurrentVersion
        {
            get
            {
                try
                {
                    // A missing key makes OpenSubKey return null, so GetValue throws the
                    // NullReferenceException handled below. A missing value makes GetValue return
                    // null, so the property then returns null, not an empty string.
                    RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\SOS");
                    return (string)key.GetValue("Version");
                }
                catch (System.Security.SecurityException sex)
                {
                    // Every handled failure is logged and turned into an empty string, so callers
                    // get no exception from these cases.
                    SysLog.Error(sex, "You don't have permissions to access version registry key");
                    return string.Empty;
                }
                catch (ObjectDisposedException ode)
                {
                    SysLog.Error(ode, "Registry key containing version number is closed.");
                    return string.Empty;
                }
                catch (ArgumentNullException ane)
                {
                    SysLog.Error(ane, "Cannot obtain version number. Registry key entry is empty");
                    return string.Empty;
                }
                catch (System.UnauthorizedAccessException ue)
                {
                    SysLog.Error(ue, "You don't have permissions to access version registry key");
                    return string.Empty;
                }
                catch (NullReferenceException nre)
                {
                    SysLog.Error(nre, "Version registry key not found");
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Возвращает зафиксированный путь, относительно аппликейшина
        /// </summary>
        /// <param name="path">путь по умолчанию</param>
        /// <returns>путь к аппликейшину</returns>
        public static string GetCommonPath(string path)
        {
            // A non-empty path is returned as it is, without checking that it exists or creating
            // it.
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), AppSettings.ApplicationCaption);

                // False comes back only when the folder still does not exist, and then an
                // IOException with no message is thrown.
                if (!CreatePathIfNotExist(path))
                    throw new IOException();
            }

            return path;
        }

        /// <summary>
        /// Возвращает профиль приложения
        /// </summary>
        /// <param name="path">пусть по умолчанию</param>
        /// <returns>путь до до профиля</returns>
        public static string GetLocalPath(string path)
        {
            // As in GetCommonPath, a supplied path is returned unchanged and is not created.
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppSettings.ApplicationCaption);

                // The user's own profile folder is made without the rule for every user that
                // CreatePathIfNotExist gives the shared folders.
                Directory.CreateDirectory(path);
            }

            return path;
        }

        /// <summary>
        /// Создает путь если он не существует
        /// </summary>
        /// <param name="path">путь - на найдет - создаст</param>
        public static bool CreatePathIfNotExist(string path)
        {
            try
            {
                // Existing folders are left untouched, so the access rule is added only to folders
                // this call creates.
                if (!Directory.Exists(path))
                {
                    //make dir
                    Directory.CreateDirectory(path);

                    DirectoryInfo info = new DirectoryInfo(path);
                    System.Security.AccessControl.DirectorySecurity ds = info.GetAccessControl();
                    // Grants full control to the Everyone account. ContainerInherit passes the
                    // rule to subfolders, but not to files. NoPropagateInherit limits it to the
                    // folder's direct child folders.
                    ds.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("Everyone", System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.InheritanceFlags.ContainerInherit, System.Security.AccessControl.PropagationFlags.NoPropagateInherit, System.Security.AccessControl.AccessControlType.Allow));
                    info.SetAccessControl(ds);
                }

                // True means the folder exists, whether it was already there or was made now.
                return true;
            }
            catch
            {
                // The access rule can fail where the folder itself was made (no ACLs on the
                // platform, no account of that name): the folder is what the callers need.
                return Directory.Exists(path);
            }
        }
        #endregion
    }
}
