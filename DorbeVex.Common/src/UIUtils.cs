/*
 * Defines SizeUnit, a byte-backed scale from Bytes (0) up to Tb (4), and TrimOptions.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Imaging;

namespace DorbeVex.Common
{
    public enum SizeUnit : byte
    {
        Bytes,
        Kb,
        Mb,
        Gb,
        Tb
    }

    public enum TrimOptions
    {
        DoTrim,
        NoTrim
    }
}
