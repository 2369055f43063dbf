// Stand-in for the native viewer core functions behind the DNETViewerController members the viewer
// program calls (an engine that cannot be had): creating the core, the project and its model
// files, units, colours, settings, the language texts and the user data folder. Opening or adding
// a model records it in the project and reports it to the host's model trees through the frontend
// interfaces; the project file keeps the models and the issue project connected to (TAG=value
// lines), and opening it hands that connection to the host. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

internal unsafe partial class Module1
{
    internal const string ZoomCustomLanguageCode = "custom";
    private const string ProjectFileFilter = "JaltaTra project (*.bcp)|*.bcp";
    private const string OpenFileFilter = "IFC file, point cloud or project (*.ifc, *.ifczip, *.e57, *.pts, *.txt, *.xyz, *.bcp)|*.ifc;*.ifczip;*.e57;*.pts;*.txt;*.xyz;*.bcp|" + ProjectFileFilter;
    private const string ProjectFileHeader = "JaltaTra project";
    private static readonly string[] ScanExtensions = { ".e57", ".pts", ".txt", ".xyz" };
    private static string _languageCode = "";

    // Creating the core

    private static void ZeroBlock(void* block, int size)
    {
        for (int i = 0; i < size; i++) ((byte*)block)[i] = 0;
    }

    internal static ZoomCoreInitializer* CreateZoomCoreInitializer()
    {
        var zci = (ZoomCoreInitializer*)Marshal.AllocHGlobal(sizeof(ZoomCoreInitializer));
        ZeroBlock(zci, sizeof(ZoomCoreInitializer));
        ViewerControllerState.Initializers.Add((IntPtr)zci);
        return zci;
    }

    internal static ZoomFrontendInterfaces* CreateZoomFrontendInterfaces(FrontendCallbacks callbacks)
    {
        var zfi = (ZoomFrontendInterfaces*)Marshal.AllocHGlobal(sizeof(ZoomFrontendInterfaces));
        ZeroBlock(zfi, sizeof(ZoomFrontendInterfaces));
        ViewerControllerState.Frontends[(IntPtr)zfi] = callbacks;
        return zfi;
    }

    internal static ViewerController* CreateViewerController(ZoomCoreInitializer* zci, ZoomFrontendInterfaces* zfi)
    {
        var vc = (ViewerController*)Marshal.AllocHGlobal(sizeof(ViewerController));
        ZeroBlock(vc, sizeof(ViewerController));
        var state = new ViewerControllerState();
        ConnectedToServer = false; // a new core starts with no connection
        FrontendCallbacks callbacks;
        if (ViewerControllerState.Frontends.TryGetValue((IntPtr)zfi, out callbacks))
        {
            state.Frontend = callbacks;
        }
        ViewerControllerState.Controllers[(IntPtr)vc] = state;
        return vc;
    }

    // Model files and the project

    /// <summary>Open asks for models, scans or a project file.</summary>
    internal static void ViewerControllerOpenFileDialog(ViewerController* vc, string title, bool shiftPressed)
    {
        var open = VcState(vc).Frontend.AskUserForFilesToOpen?.Invoke(title, OpenFileFilter);
        if (open != null && open.filesToOpen.Count > 0) ViewerControllerOpenFiles(vc, open.filesToOpen, !(shiftPressed || open.shiftPressed), false);
    }

    internal static void ViewerControllerAddFilesDialog(ViewerController* vc, string title, bool load)
    {
        var files = VcState(vc).Frontend.AskUserForFiles?.Invoke(title);
        if (files != null && files.Count > 0) ViewerControllerOpenFiles(vc, files, load, true);
    }

    /// <summary>
    /// Opens the files as a new project, or adds them to the open one. A project file (.bcp) opens
    /// the project it keeps; any other file is a model of the project.
    /// </summary>
    internal static void ViewerControllerOpenFiles(ViewerController* vc, List<string> files, bool load, bool addToProject)
    {
        var s = VcState(vc);
        if (!addToProject && !ViewerControllerCloseProject(vc, false, null)) return;
        s.TotalFiles = files.Count;
        s.ProcessedFiles = 0;
        foreach (string file in files)
        {
            if (string.Equals(Path.GetExtension(file), ".bcp", StringComparison.OrdinalIgnoreCase))
            {
                OpenProjectFile(s, file);
            }
            else if (AddModel(s, file, load) != null)
            {
                if (addToProject) s.Frontend.AddToRecentlyAdded?.Invoke(file); else s.Frontend.AddToRecentFiles?.Invoke(file);
            }
            s.ProcessedFiles++;
        }
    }

    /// <summary>Records the model and reports it to the trees once restore has set what a project file keeps of it.</summary>
    private static ModelRecord AddModel(ViewerControllerState s, string file, bool load, Action<ModelRecord> restore = null)
    {
        string path = Path.GetFullPath(file);
        if (!File.Exists(path))
        {
            s.Frontend.ShowErrorMessage?.Invoke(ZoomGetText("GUI_FILE_NOT_FOUND") + ": " + path);
            s.Frontend.RemoveFromRecentFiles?.Invoke(path);
            return null;
        }
        if (s.Models.Any(m => string.Equals(m.Path, path, StringComparison.OrdinalIgnoreCase))) return null;
        var model = new ModelRecord
        {
            Root = ViewerControllerState.NewRoot(),
            Path = path,
            IsScan = ScanExtensions.Contains(Path.GetExtension(path).ToLowerInvariant()),
            Loaded = load,
            LoadedFileTime = File.GetLastWriteTimeUtc(path),
        };
        ReadIfc(model);
        restore?.Invoke(model);
        s.Models.Add(model);
        s.SelectedModel = model;
        s.ProjectModified = true;
        ZoomUserData.Set("DefaultPath", Path.GetDirectoryName(path));
        s.Frontend.ModelAdded?.Invoke(model.Root, model.Path);
        return model;
    }

    private static void OpenProjectFile(ViewerControllerState s, string file)
    {
        string[] lines;
        try
        {
            lines = File.ReadAllLines(file);
        }
        catch (Exception e)
        {
            s.Frontend.ShowErrorMessage?.Invoke(e.Message);
            return;
        }
        if (lines.Length == 0 || lines[0] != ProjectFileHeader)
        {
            s.Frontend.ShowErrorMessage?.Invoke(ZoomGetText("GUI_NOT_A_PROJECT_FILE") + ": " + file);
            return;
        }
        ManagedBcConnectionData connection = null;
        foreach (string line in lines.Skip(1))
        {
            // connection=<service>|<project guid>|<user>|<project name>
            string[] c = line.StartsWith("connection=") ? line.Substring(11).Split(new[] { '|' }, 4) : null;
            if (c != null && c.Length == 4) connection = new ManagedBcConnectionData { service = c[0], projectGuid = c[1], username = c[2], projectName = c[3] };
            // model=<loaded>|<units>|<x;y;z move>|<x;y;z rotation>|<prefix>|<path>
            if (!line.StartsWith("model=")) continue;
            string[] parts = line.Substring(6).Split(new[] { '|' }, 6);
            if (parts.Length < 6) continue;
            AddModel(s, parts[5], parts[0] == "1", model =>
            {
                model.Units = parts[1];
                model.Translation = ParseVector(parts[2]);
                model.Rotation = ParseVector(parts[3]);
                model.Prefix = parts[4];
            });
        }
        s.ProjectPath = Path.GetFullPath(file);
        s.ProjectModified = false;
        s.Frontend.AddToRecentFiles?.Invoke(s.ProjectPath);
        s.Frontend.SetApplicationTitle?.Invoke(Path.GetFileNameWithoutExtension(s.ProjectPath));
        // The issue panel connects to the issue project the file keeps.
        if (connection != null) s.Frontend.SelectProjectByBCPFileData?.Invoke(connection);
    }

    private static string FormatVector(double[] v) { return string.Join(";", v.Select(d => d.ToString("R", CultureInfo.InvariantCulture))); }
    private static double[] ParseVector(string text) { return text.Split(';').Select(t => double.Parse(t, CultureInfo.InvariantCulture)).ToArray(); }

    /// <summary>Writes the project file; asks for a file name for a new project or when asked to.</summary>
    internal static void ViewerControllerSaveProject(ViewerController* vc, bool toNewFile)
    {
        var s = VcState(vc);
        string path = s.ProjectPath;
        if (toNewFile || path.Length == 0)
        {
            // A new project is offered the folder models were last opened from.
            path = s.Frontend.AskUserForSaveFile?.Invoke(ProjectFileFilter, Path.GetFileName(path), path.Length == 0 ? ViewerControllerGetDefaultPath(vc) : ViewerControllerGetProjectFolder(vc)) ?? "";
            if (path.Length == 0) return;
        }
        var lines = new List<string> { ProjectFileHeader };
        foreach (var m in s.Models)
        {
            lines.Add("model=" + (m.Loaded ? "1" : "0") + "|" + m.Units + "|" + FormatVector(m.Translation) + "|" + FormatVector(m.Rotation) + "|" + m.Prefix + "|" + m.Path);
        }
        if (s.Values.ContainsKey("ConnectedProjectGuid")) lines.Add("connection=" + s.Get("ConnectedService", "") + "|" + s.Get("ConnectedProjectGuid", "") + "|" + s.Get("ConnectedUser", "") + "|" + s.Get("ConnectedProjectName", ""));
        File.WriteAllLines(path, lines);
        s.ProjectPath = Path.GetFullPath(path);
        s.ProjectModified = false;
        s.Frontend.AddToRecentFiles?.Invoke(s.ProjectPath);
        s.Frontend.SetApplicationTitle?.Invoke(Path.GetFileNameWithoutExtension(s.ProjectPath));
    }

    /// <summary>
    /// Closes the project: with a question, a changed project is first offered for saving (Yes
    /// saves, No discards, Cancel keeps the project open and returns false).
    /// </summary>
    internal static bool ViewerControllerCloseProject(ViewerController* vc, bool disconnect, string askToSaveQuestion)
    {
        var s = VcState(vc);
        if (askToSaveQuestion != null && s.ProjectModified && s.Models.Count > 0 && s.Frontend.AskUserToSave != null)
        {
            // The host's answers: 0 no, 1 yes, 2 ok, 3 cancel.
            int answer = s.Frontend.AskUserToSave(askToSaveQuestion);
            if (answer == 3) return false;
            if (answer == 1 || answer == 2)
            {
                ViewerControllerSaveProject(vc, false);
                if (s.ProjectModified) return false;
            }
        }
        foreach (var m in s.Models.ToList())
        {
            s.Models.Remove(m);
            s.Frontend.ModelRemoved?.Invoke(m.Root);
        }
        s.Selection.Clear();
        s.SelectionSet.Clear();
        s.Hidden.Clear();
        s.Transparent.Clear();
        s.Colors.Clear();
        s.Annotations.Clear();
        s.ClipPlanes.Clear();
        s.SelectedModel = null;
        s.ProjectPath = "";
        s.ProjectModified = false;
        if (disconnect) ConnectedToServer = false;
        return true;
    }

    private static ModelRecord SelectedModel(ViewerControllerState s)
    {
        ulong root = s.Frontend.GetSelectedRoot?.Invoke() ?? 0;
        return root != 0 ? s.Models.FirstOrDefault(m => m.Root == root) : s.SelectedModel;
    }

    /// <summary>The host's trees show the model again, with its loaded state.</summary>
    private static void Rereport(ViewerControllerState s, ModelRecord m)
    {
        s.Frontend.ModelRemoved?.Invoke(m.Root);
        s.Frontend.ModelAdded?.Invoke(m.Root, m.Path);
    }

    internal static void ViewerControllerRemoveSelectedModel(ViewerController* vc)
    {
        var s = VcState(vc);
        var m = SelectedModel(s);
        if (m == null) return;
        s.Models.Remove(m);
        s.Selection.Remove(m.Root);
        if (s.SelectedModel == m) s.SelectedModel = s.Models.LastOrDefault();
        s.ProjectModified = true;
        s.Frontend.ModelRemoved?.Invoke(m.Root);
    }

    internal static void ViewerControllerLoadSelectedModel(ViewerController* vc, int percentage, bool scan, bool reload)
    {
        var s = VcState(vc);
        var m = SelectedModel(s);
        if (m == null || m.IsScan != scan) return;
        if (!File.Exists(m.Path))
        {
            s.Frontend.ShowErrorMessage?.Invoke(ZoomGetText("GUI_FILE_NOT_FOUND") + ": " + m.Path);
            return;
        }
        m.Loaded = true;
        m.LoadPercentage = percentage;
        if (reload) m.LoadedFileTime = File.GetLastWriteTimeUtc(m.Path);
        ReadIfc(m);
        Rereport(s, m);
    }

    internal static void ViewerControllerUnloadSelectedModel(ViewerController* vc)
    {
        var s = VcState(vc);
        var m = SelectedModel(s);
        if (m == null) return;
        m.Loaded = false;
        ReadIfc(m);
        Rereport(s, m);
    }

    internal static void ViewerControllerUpdateSelectedModel(ViewerController* vc)
    {
        var s = VcState(vc);
        var m = SelectedModel(s);
        if (m == null || !File.Exists(m.Path)) return;
        m.LoadedFileTime = File.GetLastWriteTimeUtc(m.Path);
        ReadIfc(m);
        Rereport(s, m);
    }

    internal static bool ViewerControllerIsModelDeprecated(ViewerController* vc, ulong root)
    {
        var m = VcState(vc).Models.FirstOrDefault(x => x.Root == root);
        return m != null && File.Exists(m.Path) && File.GetLastWriteTimeUtc(m.Path) > m.LoadedFileTime;
    }

    internal static string ViewerControllerGetModelPrefix(ViewerController* vc) { var m = SelectedModel(VcState(vc)); return m == null ? "" : m.Prefix; }
    internal static void ViewerControllerSetModelPrefix(ViewerController* vc, string prefix)
    {
        var s = VcState(vc);
        var m = SelectedModel(s);
        if (m == null || m.Prefix == prefix) return;
        m.Prefix = prefix.Replace("|", "");
        s.ProjectModified = true;
        Rereport(s, m);
    }
    internal static string ViewerControllerGetModelUnits(ViewerController* vc) { var m = SelectedModel(VcState(vc)); return m == null ? "" : m.Units; }
    internal static void ViewerControllerSetModelUnits(ViewerController* vc, string unit) { var m = SelectedModel(VcState(vc)); if (m != null) { m.Units = unit; VcState(vc).ProjectModified = true; } }

    /// <summary>
    /// Moves and rotates the selected model by deltas in the user's units, given in the view's axes
    /// (x, up, -y); the core keeps the model's move in metres in its own axes (x;y;z) and its angle
    /// in radians. The pivot (rotation[1], rotation[2]) only places the drawing, which is not made
    /// here; reset marks deltas that undo the model's move.
    /// </summary>
    internal static void ViewerControllerMoveRotate(ViewerController* vc, double[] translation, double[] rotation, bool reset)
    {
        var s = VcState(vc);
        var m = SelectedModel(s);
        if (m == null) return;
        double metre = ViewerControllerToUserUnit("LinearDimension", 1), radian = ViewerControllerToUserUnit("Angle", 1);
        m.Translation = new[] { m.Translation[0] + translation[0] / metre, m.Translation[1] - translation[2] / metre, m.Translation[2] + translation[1] / metre };
        m.Rotation[0] += rotation[0] / radian;
        s.ProjectModified = true;
    }

    private static readonly Dictionary<string, double> ModelUnitMetres = new Dictionary<string, double> { { "Meters", 1 }, { "Centimeters", 0.01 }, { "Millimeters", 0.001 }, { "Feet", 0.3048 }, { "Inches", 0.0254 } };

    /// <summary>The model's site location in metres: its IFC site's placement read in the model's units (the origin while not loaded).</summary>
    private static double[] SiteLocation(ModelRecord m)
    {
        double metres;
        return m.Ifc == null ? new double[3] : m.Ifc.SiteLocation.Select(d => d * (ModelUnitMetres.TryGetValue(m.Units, out metres) ? metres : 1)).ToArray();
    }

    /// <summary>Move (metres, x;y;z), rotation (radians) and site location of the selected or the first loaded model.</summary>
    internal static string ViewerControllerGetModelPlacement(ViewerController* vc, string what, bool forDisplay)
    {
        var s = VcState(vc);
        var m = what == "FirstSite" ? s.Models.FirstOrDefault(x => x.Loaded) : SelectedModel(s);
        if (m == null) return "";
        switch (what)
        {
        case "Move": return FormatVector(m.Translation);
        case "Rotation": return m.Rotation[0].ToString("R", CultureInfo.InvariantCulture);
        default: return FormatVector(SiteLocation(m));
        }
    }

    internal static double[] ViewerControllerGetModelCoordinates(ViewerController* vc, string what)
    {
        var s = VcState(vc);
        var m = what == "FirstSite" ? s.Models.FirstOrDefault(x => x.Loaded) : SelectedModel(s);
        // The site coordinates are those of the moved site.
        return m == null ? new double[3] : what == "Center" ? (double[])m.Translation.Clone() : SiteLocation(m).Zip(m.Translation, (a, b) => a + b).ToArray();
    }

    internal static string ViewerControllerGetDefaultPath(ViewerController* vc) { return ZoomUserData.Get("DefaultPath", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)); }
    internal static string ViewerControllerGetProjectFolder(ViewerController* vc) { var p = VcState(vc).ProjectPath; return p.Length == 0 ? "" : Path.GetDirectoryName(p); }
    internal static string ViewerControllerGetUserProjectPath(ViewerController* vc) { return ZoomUserData.Get("UserProjectPath", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)); }
    internal static void ViewerControllerSetUserProjectPath(ViewerController* vc, string path) { ZoomUserData.Set("UserProjectPath", path); }
    internal static int ViewerControllerGetTotalFiles(ViewerController* vc) { return VcState(vc).TotalFiles; }
    internal static int ViewerControllerGetProcessedFiles(ViewerController* vc) { return VcState(vc).ProcessedFiles; }
    internal static bool ViewerControllerHasSharedFolders(ViewerController* vc) { return VcGet(vc, "SharedFolderCount", 0) > 0; }
    /// <summary>Before closing or importing while connected: the project's changes are synchronized, as the toolbar's Sync does.</summary>
    internal static bool ViewerControllerSynchronizeOnClosing(ViewerController* vc, bool askUser) { SynchronizeProject(vc); return true; }
    internal static void ViewerControllerSynchronizeProjectStructure(ViewerController* vc) { if (ConnectedToServer) VcState(vc).ProjectModified = false; }
    /// <summary>
    /// The connected project's sets are the store's, and those put under the online root here and
    /// never synchronized (shared while offline) stay beside them, to be sent at the next synchronize.
    /// </summary>
    internal static void ViewerControllerLoadConnectedProject(ViewerController* vc)
    {
        VcSet(vc, "ProjectOfConnection", VcGet(vc, "ConnectedProjectGuid", ""));
        foreach (string kind in SharedKinds)
        {
            List<string> unsent = SharedSets(vc, kind).Where(set => !Synchronized(VcState(vc), kind).ContainsKey(SetHeader(kind, set)[0])).ToList();
            DiscardAndReloadShared(vc, kind);
            if (unsent.Count == 0) continue;
            SetSharedSets(vc, kind, SharedSets(vc, kind).Concat(unsent).ToList());
            VcState(vc).ProjectModified = true;
        }
    }

    private static string CacheFolder => Path.Combine(ZoomUserData.Folder, "cache");
    internal static void ViewerControllerProjectCacheClear(ViewerController* vc) { if (Directory.Exists(CacheFolder)) Directory.Delete(CacheFolder, true); }
    internal static string ViewerControllerProjectCacheSize(ViewerController* vc)
    {
        long bytes = Directory.Exists(CacheFolder) ? new DirectoryInfo(CacheFolder).GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length) : 0;
        return (bytes / (1024.0 * 1024.0)).ToString("0.0", CultureInfo.InvariantCulture) + " MB";
    }

    // Units: kept as the text keys of the unit names; the setters take the shown name.

    private static readonly Dictionary<string, string[]> UnitKeys = new Dictionary<string, string[]>
    {
        { "LinearDimension", new[] { "MU_METERS", "MU_MILLIMETERS", "MU_FEET", "MU_INCHES" } },
        { "Area", new[] { "MU_SQUARE_METERS", "MU_SQUARE_MILLIMETERS", "MU_SQUARE_FEET", "MU_SQUARE_INCHES" } },
        { "Volume", new[] { "MU_CUBIC_METERS", "MU_CUBIC_FEET", "MU_CUBIC_INCHES", "MU_LITERS", "MU_GALLONS" } },
        { "Angle", new[] { "MU_DEGREE", "MU_RADIAN" } },
    };
    private static readonly string[] LinearUniversal = { "Meters", "Millimeters", "Feet", "Inches" };
    private static readonly string[] LinearSymbols = { "m", "mm", "ft", "in" };
    private static readonly double[] LinearFactors = { 1.0, 1000.0, 1.0 / 0.3048, 1.0 / 0.0254 };

    internal static string ViewerControllerGetUnit(string kind) { return ZoomUserData.Get("Unit" + kind, UnitKeys[kind][0]); }
    internal static void ViewerControllerSetUnit(string kind, string unitText)
    {
        string key = UnitKeys[kind].FirstOrDefault(k => ZoomGetText(k) == unitText);
        if (key != null) ZoomUserData.Set("Unit" + kind, key);
    }
    private static int UnitIndex(string kind) { return Array.IndexOf(UnitKeys[kind], ViewerControllerGetUnit(kind)); }
    internal static string ViewerControllerGetUnitUniversal(string kind) { return LinearUniversal[UnitIndex(kind)]; }
    internal static string ViewerControllerGetUnitSymbol(string kind) { return kind == "Angle" ? (UnitIndex(kind) == 0 ? "°" : "rad") : LinearSymbols[UnitIndex(kind)]; }
    /// <summary>Metres (or radians for angles) in the user's unit.</summary>
    internal static double ViewerControllerToUserUnit(string kind, double value) { return kind == "Angle" ? (UnitIndex(kind) == 0 ? value * 180.0 / Math.PI : value) : value * LinearFactors[UnitIndex(kind)]; }

    // Settings of the user data folder

    private static readonly Dictionary<string, int> DefaultColors = new Dictionary<string, int>
    {
        { "Selection", unchecked((int)0xFFFFA500) }, { "BackgroundTop", unchecked((int)0xFFB4C8DC) }, { "BackgroundBottom", unchecked((int)0xFFFFFFFF) },
        { "CutLine", unchecked((int)0xFF000000) }, { "Floorplan", unchecked((int)0xFF808080) }, { "Grid", unchecked((int)0xFFC0C0C0) },
        { "SpaceInfo", unchecked((int)0xFF000000) }, { "Wireframe", unchecked((int)0xFF000000) }, { "LastSelected", unchecked((int)0xFFFFFFFF) },
    };
    internal static int ViewerControllerGetColor(string name) { return ZoomUserData.GetInt("Color" + name, DefaultColors[name]); }
    internal static void ViewerControllerSetColor(string name, int argb) { ZoomUserData.SetInt("Color" + name, argb); }
    internal static void ViewerControllerSetHighlightDelay(ViewerController* vc, float delay) { ZoomUserData.SetFloat("HighlightDelay", delay); }
    internal static bool ViewerControllerGetFlagSetting(string name, bool defaultValue) { return ZoomUserData.GetBool(name, defaultValue); }
    internal static void ViewerControllerSetFlagSetting(string name, bool value) { ZoomUserData.SetBool(name, value); }
    internal static string ViewerControllerGetTextSetting(string name) { return ZoomUserData.Get(name, ""); }
    internal static void ViewerControllerSetTextSetting(string name, string value) { ZoomUserData.Set(name, value); }
    internal static List<bool> ViewerControllerGetFlagsSetting(string name)
    {
        string text = ZoomUserData.Get(name, FlagsDefaults.TryGetValue(name, out string defaults) ? defaults : "");
        return text.Length == 0 ? new List<bool>() : text.Split(',').Select(t => t == "1").ToList();
    }
    internal static void ViewerControllerSetFlagsSetting(string name, List<bool> flags) { ZoomUserData.Set(name, string.Join(",", flags.Select(f => f ? "1" : "0"))); }
    internal static void ViewerControllerDimensionsGetTextHeight(ViewerController* vc, out float min, out float max)
    {
        min = ZoomUserData.GetFloat("DimensionTextHeightMin", 0.1f);
        max = ZoomUserData.GetFloat("DimensionTextHeightMax", 1f);
    }

    /// <summary>The proxy the licence service is reached through; kept as given.</summary>
    internal static void ViewerControllerSetLicenseProxy(bool enabled, string server, int port, bool authentication, string name, string password)
    {
        ZoomUserData.SetBool("LicenseProxyEnabled", enabled);
        ZoomUserData.Set("LicenseProxyServer", server);
        ZoomUserData.SetInt("LicenseProxyPort", port);
        ZoomUserData.SetBool("LicenseProxyAuthentication", authentication);
        ZoomUserData.Set("LicenseProxyName", name);
        ZoomUserData.Set("LicenseProxyPassword", password);
    }

    /// <summary>The licence file comes from the licence service, and its stand-in issues none.</summary>
    internal static bool ViewerControllerGetLicenseFile(ViewerController* vc, out string owner, out string email)
    {
        owner = null;
        email = null;
        return false;
    }

    // Connection and versions

    internal static void ViewerControllerSetConnected(ViewerController* vc, string projectGuid, string service, string projectName, string userName)
    {
        ConnectedToServer = true;
        VcSet(vc, "ConnectedProjectGuid", projectGuid);
        VcSet(vc, "ConnectedService", service);
        VcSet(vc, "ConnectedProjectName", projectName);
        VcSet(vc, "ConnectedUser", userName);
    }
    internal static void ViewerControllerSetDisconnected(ViewerController* vc) { ConnectedToServer = false; VcState(vc).Values.Remove("ConnectedProjectGuid"); }
    internal static bool ViewerControllerHasDataToPublish(ViewerController* vc) { return ConnectedToServer && VcState(vc).ProjectModified; }

    /// <summary>The web service and database versions are those of the connected service.</summary>
    internal static string ViewerControllerGetVersion(ViewerController* vc, string what)
    {
        if (what == "API") return typeof(Module1).Assembly.GetName().Version.ToString();
        return ConnectedToServer ? VcGet(vc, "ConnectedService", "") : "Not connected";
    }

    internal static void ViewerControllerIssueRemoved(ViewerController* vc, string issueGuid) { VcGet(vc, "IssuePins", new HashSet<string>()).Remove(issueGuid); }
    internal static void ViewerControllerProcessRequest(ViewerController* vc, string jsonData) { VcSet(vc, "LastBrowserRequest", jsonData); }
    internal static void ViewerControllerSendTranslations(ViewerController* vc)
    {
        var json = new StringBuilder("{");
        foreach (var pair in ZoomUserData.Texts)
        {
            if (json.Length > 1) json.Append(',');
            json.Append('"').Append(JsonEscape(pair.Key)).Append("\":\"").Append(JsonEscape(pair.Value)).Append('"');
        }
        VcState(vc).Frontend.ExecuteScript?.Invoke("translations", json.Append('}').ToString());
    }
    private static string JsonEscape(string s) { return s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n"); }

    /// <summary>Usage events are kept unless the user opted out.</summary>
    internal static void ViewerControllerTrackEvent(ViewerController* vc, int category, int action, string label)
    {
        if (!ZoomUserData.GetBool("AnalyticsOptOut", false)) VcState(vc).TrackedEvents.Add(category + "/" + action + "/" + label);
    }
    /// <summary>The text key of the feature used most: clash runs against issue actions.</summary>
    internal static string ViewerControllerGetTopUsedFeature(ViewerController* vc)
    {
        int clashes = VcGet(vc, "ClashRuns", 0), issues = VcGet(vc, "IssueActions", 0);
        return clashes == 0 && issues == 0 ? "GUI_FEEDBACK_ZOOM" : clashes >= issues ? "GUI_FEEDBACK_CLASH_DETECTION" : "GUI_FEEDBACK_ISSUE_MANAGEMENT";
    }

    // Mouse, keys and trackpad

    internal static void ViewerControllerMouse(ViewerController* vc, string what, int button, int modifiers, float x, float y)
    {
        var s = VcState(vc);
        VcNavigate(s, what, x, y);
        s.Set("Modifiers", modifiers);
        s.Set("MousePosition", new[] { x, y });
        s.Set("MouseInView", true);
        if (what == "Down")
        {
            s.Set("MouseButton", button);
            s.Set("MouseDownAt", new[] { x, y });
        }
        else if (what == "Up" && button == 0)
        {
            s.Set("MouseButton", -1);
            if (s.Get("AddClipPlaneOnClick", false))
            {
                s.ClipPlanes.Add(true);
                s.Set("AddClipPlaneOnClick", false);
                s.Set("ClipPlanesVisible", true);
                s.Set("SelectedClipPlanes", 1);
            }
            else if (s.Get("DrawingAnnotation", false))
            {
                int type = s.Get("AnnotationType", 0);
                int clicks = s.Get("AnnotationClicks", 0) + 1;
                // Text and property stamps are placed with one click, the other shapes with two; a
                // text annotation takes the text the user gives, and is not made without one.
                string text = type == 5 ? s.Frontend.AskUserForAnnotationText?.Invoke("") ?? "" : "";
                if (clicks >= (type >= 5 ? 1 : 2) && (type != 5 || text.Length > 0))
                {
                    s.Annotations.Add(type);
                    s.AnnotationTexts.Add(text);
                    s.Set("AnnotationSelected", true);
                    s.Set("DrawingAnnotation", false);
                    clicks = 0;
                }
                s.Set("AnnotationClicks", type == 5 ? 0 : clicks);
            }
            else if (s.Get("DimensionsEnabled", false))
            {
                // A dimension is measured between two clicks; the new one is selected.
                int clicks = (s.Get("AnnotationClicks", 0) + 1) % 2;
                if (clicks == 0) s.Set("Dimensions", s.Get("Dimensions", 0) + 1);
                s.Set("DimensionSelected", clicks == 0);
                s.Set("AnnotationClicks", clicks);
            }
            else if (s.Get("DrawingRubberBand", false))
            {
                s.Set("DrawingRubberBand", false);
                VcZoomToRectangle(s.Get("MouseDownAt", new[] { x, y }), x, y);
            }
            else if ((modifiers & 1) == 0)
            {
                // Nothing is drawn, so a click picks nothing: it clears the selection.
                s.Selection.Clear();
                s.Set("AnnotationSelected", false);
            }
        }
        else if (what == "Up")
        {
            s.Set("MouseButton", -1);
        }
        else if (what == "DoubleClick" && VcSelectedAnnotationType(vc) == 5)
        {
            // A double click on the selected text annotation edits its text; no text keeps the old one.
            string text = s.Frontend.AskUserForAnnotationText?.Invoke(s.AnnotationTexts[s.AnnotationTexts.Count - 1]) ?? "";
            if (text.Length > 0) s.AnnotationTexts[s.AnnotationTexts.Count - 1] = text;
        }
    }

    internal static void ViewerControllerMouseWheel(ViewerController* vc, float delta, float x, float y, int modifiers) { var s = VcState(vc); s.Set("Zoom", s.Get("Zoom", 0f) + delta); s.Set("MousePosition", new[] { x, y }); VcZoom(delta); }
    internal static void ViewerControllerKey(ViewerController* vc, int key, int modifiers, bool down)
    {
        var s = VcState(vc);
        s.Set("Modifiers", modifiers);
        if (down) { s.PressedKeys.Add(key); s.Set("LastPressedKey", key); } else s.PressedKeys.Remove(key);
    }
    internal static void ViewerControllerSetModifiers(ViewerController* vc, int modifiers) { VcSet(vc, "Modifiers", modifiers); }
    internal static void ViewerControllerTrackpad(ViewerController* vc, string mode, int modifiers, float a, float b) { VcSet(vc, "Trackpad", mode); VcSet(vc, "Modifiers", modifiers); }

    // Selection, visibility and colours

    internal static void ViewerControllerShowAll(ViewerController* vc) { var s = VcState(vc); s.Hidden.Clear(); s.Transparent.Clear(); s.Set("FilterBySelectionSet", false); foreach (var k in ComponentKinds.Keys) s.Values.Remove("Show" + k); VcRefresh(s); }
    internal static void ViewerControllerClearSelectionSet(ViewerController* vc) { VcState(vc).SelectionSet.Clear(); VcRefresh(VcState(vc)); }
    internal static void ViewerControllerColorSelection(ViewerController* vc, int argb)
    {
        var s = VcState(vc);
        foreach (var e in VcSelectedAndBelow(s)) s.Colors[e] = argb;
        ViewerControllerSetColor("LastSelected", argb);
        VcRefresh(s);
    }
    internal static int ViewerControllerGetLastColor(ViewerController* vc) { return ViewerControllerGetColor("LastSelected"); }
    internal static string ViewerControllerGetText(ViewerController* vc, string key) { return VcGet(vc, key, ""); }
    internal static void ViewerControllerSetValue(ViewerController* vc, string key, object value) { VcSet(vc, key, value); }
    internal static object ViewerControllerGetValue(ViewerController* vc, string key) { return VcGet<object>(vc, key, null); }
    internal static void ViewerControllerSelect(ViewerController* vc, List<ulong> entities)
    {
        var s = VcState(vc);
        s.Selection.Clear();
        s.Selection.UnionWith(entities);
        var model = s.Models.FirstOrDefault(m => entities.Contains(m.Root));
        if (model != null) s.SelectedModel = model;
    }
    internal static void ViewerControllerCommand(ViewerController* vc, string name) { VcCommand(vc, name); }

    // Smart views, tables, property queries and clash rules (kept by the core's lists)

    internal static void ViewerControllerEditItem(ViewerController* vc, string kind, string action, bool flag)
    {
        var s = VcState(vc);
        string key = kind + "." + action;
        s.Set(key, s.Get(key, 0) + 1);
        s.Set("LastCommand", key);
        if (action != "Run" && action != "RunOnVisible" && action != "RunOnSelectionSet" && action != "Export" && action != "Synchronize" && action != "DiscardAndReload") s.ProjectModified = true;
        ItemsEdit(vc, kind, action, flag);
    }
    /// <summary>A smart view, table or set renamed in its tree: the selected item takes the name.</summary>
    internal static void ViewerControllerRenameItem(ViewerController* vc, string kind, string name) { VcSet(vc, kind + ".Name", name); VcState(vc).ProjectModified = true; ItemsEdit(vc, kind, "Renamed", false); }
    /// <summary>Editing rights of online items come from the issue server; its local stand-in grants them.</summary>
    internal static bool ViewerControllerIsAllowedToEdit(ViewerController* vc, string what) { return true; }

    // Clash detection: nothing is drawn, so the clash engine (ClashNatives.cs) finds duplicates only.

    internal static bool ViewerControllerCanRunConflicts(ViewerController* vc) { return VcState(vc).Models.Any(m => m.Loaded); }
    internal static void ViewerControllerRunConflicts(ViewerController* vc)
    {
        if (!ViewerControllerCanRunConflicts(vc)) return;
        VcSet(vc, "ClashRuns", VcGet(vc, "ClashRuns", 0) + 1);
        ClashRun(vc);
        VcSet(vc, "ClashResults", ClashEngine(vc).Results.Count);
    }
    internal static void ViewerControllerSetConflictStatus(ViewerController* vc, int status) { VcSet(vc, "ConflictStatus", status); ClashSetStatus(vc, status); if (status == 2) VcSet(vc, "IssueActions", VcGet(vc, "IssueActions", 0) + 1); }
    internal static void ViewerControllerToggleConflictFilter(ViewerController* vc, int status) { VcSet(vc, "ConflictFilter" + status, !ViewerControllerIsConflictFilterOn(vc, status)); }
    internal static bool ViewerControllerIsConflictFilterOn(ViewerController* vc, int status) { return VcGet(vc, "ConflictFilter" + status, true); }
    internal static int ViewerControllerGetClashGrouping(ViewerController* vc) { return VcGet(vc, "ClashGroupBy", 0); }
    internal static void ViewerControllerSetClashGrouping(ViewerController* vc, int groupBy) { VcSet(vc, "ClashGroupBy", groupBy); }

    // The user data folder, command line options and the language texts (no controller needed)

    internal static void ZoomCreateUserDataFolder(string productName)
    {
        ZoomUserData.Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Privivex", productName);
        Directory.CreateDirectory(ZoomUserData.Folder);
    }

    /// <summary>Keeps an option for the parts of the core that read it; an option without a name is refused.</summary>
    internal static bool ZoomSetCommandLineArgument(string key, string value)
    {
        if (string.IsNullOrEmpty(key)) return false;
        ZoomUserData.CommandLine[key] = value ?? "";
        return true;
    }

    /// <summary>
    /// Loads the language chosen in the settings, else the one asked for, from the program's
    /// language folder (the custom one from the user data folder); English fills the missing
    /// texts. Returns 0 when fine, 1 with a warning, 2 with an error (a file that cannot be read).
    /// </summary>
    internal static int ZoomLoadLanguage(string languageCode, out string message)
    {
        message = "";
        string code = ZoomUserData.Get("Language", languageCode);
        string file = LanguageFile(code);
        string english = LanguageFile(PRIVIVEX.Localization.DEFAULT_LANGUAGE_CODE);
        if (!File.Exists(file))
        {
            code = PRIVIVEX.Localization.DEFAULT_LANGUAGE_CODE;
            file = english;
        }
        ZoomUserData.Texts.Clear();
        _languageCode = code;
        if (!File.Exists(file))
        {
            message = "No language file found in " + ZoomUserData.DefaultLanguageFolder + "; texts are shown by their names.";
            return 1;
        }
        Dictionary<string, string> texts;
        if (!ReadLanguageFile(file, out texts, out message)) return 2;
        Dictionary<string, string> fallback;
        string ignored;
        if (file != english && File.Exists(english) && ReadLanguageFile(english, out fallback, out ignored))
        {
            foreach (var pair in fallback) if (!texts.ContainsKey(pair.Key)) texts[pair.Key] = pair.Value;
        }
        foreach (var pair in texts) ZoomUserData.Texts[pair.Key] = pair.Value;
        return 0;
    }

    /// <summary>
    /// Reads a language file (TAG,text lines) the user picked; a file that cannot be read or holds
    /// other lines is an error. A good file becomes the custom language and is loaded.
    /// </summary>
    internal static int ZoomImportCustomLanguage(string path, out string message)
    {
        Dictionary<string, string> texts;
        if (!ReadLanguageFile(path, out texts, out message)) return 2;
        Directory.CreateDirectory(ZoomUserData.CustomLanguageFolder);
        File.Copy(path, LanguageFile(ZoomCustomLanguageCode), true);
        ZoomUserData.Set("Language", ZoomCustomLanguageCode);
        return ZoomLoadLanguage(ZoomCustomLanguageCode, out message);
    }

    private static bool ReadLanguageFile(string path, out Dictionary<string, string> texts, out string message)
    {
        texts = new Dictionary<string, string>();
        message = "";
        string[] lines;
        try
        {
            lines = File.ReadAllLines(path);
        }
        catch (Exception e)
        {
            message = "The language file " + path + " cannot be read: " + e.Message;
            return false;
        }
        if (!PRIVIVEX.Localization.LoadText(ref lines, ref texts) || texts.Count == 0)
        {
            message = "The file " + path + " is not a language file: each line must be TAG,text.";
            return false;
        }
        return true;
    }

    private static string LanguageFile(string code)
    {
        return code == ZoomCustomLanguageCode ? ZoomUserData.CustomLanguageFolder + ZoomUserData.CustomLanguageFileName : ZoomUserData.DefaultLanguageFolder + code + ".txt";
    }

    /// <summary>The text of the key in the loaded language; a missing text is its key.</summary>
    internal static string ZoomGetText(string key)
    {
        string text;
        return ZoomUserData.Texts.TryGetValue(key, out text) ? text : key;
    }

    internal static string ZoomGetLanguageCode() { return _languageCode.Length > 0 ? _languageCode : ZoomUserData.Get("Language", PRIVIVEX.Localization.DEFAULT_LANGUAGE_CODE); }
    /// <summary>Takes effect when the language is loaded next, at the next start.</summary>
    internal static void ZoomSetLanguageCode(string languageCode) { ZoomUserData.Set("Language", languageCode); }
    internal static string ZoomGetLanguageFolder(bool custom) { return custom ? ZoomUserData.CustomLanguageFolder : ZoomUserData.DefaultLanguageFolder; }
    /// <summary>The names of the languages in the program's language folder, sorted.</summary>
    internal static List<string> ZoomGetLanguageNames()
    {
        return PRIVIVEX.Localization.GetLanguageCodeList(ZoomUserData.DefaultLanguageFolder, ".txt")
            .Select(PRIVIVEX.Localization.GetLanguageName).Where(n => n.Length > 0).OrderBy(n => n, StringComparer.CurrentCulture).ToList();
    }
    /// <summary>A release build of the core carries no branch name.</summary>
    internal static string ZoomGetBranchVersion() { return ""; }
}
