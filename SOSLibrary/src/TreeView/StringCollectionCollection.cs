using System.Collections.Generic;
using System.Collections.Specialized;

namespace SOSLibrary.TreeView
{
    /// <summary>
    /// A list of string lists, e.g. the version keys of each file to delete from the server.
    /// </summary>
    public class StringCollectionCollection : List<StringCollection>
    {
    }
}
