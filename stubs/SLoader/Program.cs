// Stand-in for SLoader.exe, the product's loader: a program outside this repository that starts
// the client. It starts the program that the settings name (Loader_LaunchFile of
// SStorage.exe.config, SStorage.exe) from its own folder.
using System.Diagnostics;
using DorbeVex.Common;

namespace SLoader
{
    public static class Program
    {
        public static void Main()
        {
            Process.Start(new ProcessStartInfo(AppSettings.LoaderLaunchFile) { UseShellExecute = false }).Dispose();
        }
    }
}
