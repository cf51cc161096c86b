/*
 * COM-visible dual interface describing one stored file version: its identifier, date and size.
 */
namespace DorbeVex.Api.Online
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("571705f8-0509-11e0-b88e-001d60af2322"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFileVersion
    {
        int FileVersionID { get; set; }

        DateTime VersionDate { get; set; }

        long Size { get; set; }
    }
}
