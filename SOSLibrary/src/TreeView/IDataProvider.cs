namespace SOSLibrary.TreeView
{
    /// <summary>
    /// What a tree of folders and files shows and a ProtectManager counts: the top nodes, each
    /// node's folders and files (full paths), and a file's size in bytes.
    /// </summary>
    public interface IDataProvider
    {
        string[] GetRoots();
        string[] GetDirs(string path);
        string[] GetFiles(string path);
        long GetSize(string file);
    }
}
