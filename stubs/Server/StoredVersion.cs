// Stand-in for the data type of the online server's client service (see ClientService.cs).
using System;

namespace DorbeVex.Library.WSClientService
{
    /// <summary>
    /// One stored version of a file, with what a row of tbl_Recover keeps of it.
    /// </summary>
    public class StoredVersion
    {
        /// <summary>tSysName: the computer the file was uploaded from.</summary>
        public string SysName { get; set; }
        /// <summary>tClientFname: the file's full path on that computer.</summary>
        public string ClientFname { get; set; }
        /// <summary>tSpace: the size in KB as the client gave it.</summary>
        public int Space { get; set; }
        /// <summary>tDateClient: when the client uploaded it.</summary>
        public DateTime DateClient { get; set; }
        /// <summary>tVlistpk: the file, the same for all its versions.</summary>
        public int VlistPk { get; set; }
        /// <summary>tDeltapk: this version, which GetContent reads.</summary>
        public int DeltaPk { get; set; }
        /// <summary>The version number of the file: 1, 2, ...</summary>
        public int Version { get; set; }
        /// <summary>The size in bytes.</summary>
        public long Size { get; set; }
    }
}
