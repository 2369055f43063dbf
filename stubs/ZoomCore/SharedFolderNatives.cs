// Stand-in for the viewer core's shared project folder setup (an engine that cannot be had): the
// dialog shows the user's project location and its sub folders, which the core hands over as its
// folder tree of data nodes; the location chosen with OK becomes the user's project location, and
// its sub folders the project's shared folders.
using System.IO;
using System.Linq;

internal unsafe partial class Module1
{
    /// <summary>The location's shared folders: its sub folders, sorted; none when it is not an existing folder.</summary>
    private static string[] SharedFolders(string location)
    {
        return location != null && Directory.Exists(location) ? Directory.GetDirectories(location).OrderBy(f => f).ToArray() : new string[0];
    }

    /// <summary>A data node named as the folder, with a child node for each shared folder of the location.</summary>
    internal static DataNodeTree* CreateSharedFolderTree(string location)
    {
        var node = FolderNode(location ?? "");
        foreach (string folder in SharedFolders(location)) NativeHeap.Items(node).Add((long)FolderNode(folder));
        return node;
    }

    private static DataNodeTree* FolderNode(string folder)
    {
        var node = (DataNodeTree*)NativeHeap.Alloc(32);
        NativeString.InitWide(node, Path.GetFileName(folder));
        return node;
    }

    internal static void DeleteSharedFolderTree(DataNodeTree* node)
    {
        foreach (long child in NativeHeap.Items(node).ToList()) DeleteSharedFolderTree((DataNodeTree*)child);
        NativeString.DestroyWide(node);
        NativeHeap.Free(node);
    }

    /// <summary>Shows the shared folder dialog (from the File menu, or when a model came from the reception).</summary>
    internal static void yrh(ViewerController* vc, bool fromReception)
    {
        var s = VcState(vc);
        string location = s.Frontend.ShowSharedFolderDialog?.Invoke(ViewerControllerGetUserProjectPath(vc));
        if (location == null) return;
        ViewerControllerSetUserProjectPath(vc, location);
        s.Set("SharedFolderCount", SharedFolders(location).Length);
    }
}
