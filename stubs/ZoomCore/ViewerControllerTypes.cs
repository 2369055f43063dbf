// Stand-in for the native viewer core (an engine that cannot be had): the native objects behind
// IfcViewer.DNETViewerController (ViewerController, ZoomFrontendInterfaces, ZoomCoreInitializer)
// and the state they keep. Native objects are blocks of the sizes the code uses; their state lives
// in dictionaries keyed by the pointer. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>The core's controller object; the code only passes its pointer around.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public unsafe partial struct ViewerController
{
    private long data;
}

/// <summary>The frontend's interfaces handed to the core (deleted with 328 bytes).</summary>
[StructLayout(LayoutKind.Sequential, Size = 328)]
public unsafe struct ZoomFrontendInterfaces
{
    private long data;
}

/// <summary>The core's start-up object, which also owns the log (deleted with 496 bytes).</summary>
[StructLayout(LayoutKind.Sequential, Size = 496)]
public unsafe struct ZoomCoreInitializer
{
    private long data;
}

/// <summary>
/// What the frontend tells the core it can be called back with: the host's own adapters, set by
/// DNETViewerController when it creates the frontend interfaces.
/// </summary>
internal sealed class FrontendCallbacks
{
    public Action<ulong, string> ModelAdded;
    public Action<ulong> ModelRemoved;
    public Action<string> AddToRecentFiles;
    public Action<string> AddToRecentlyAdded;
    public Action<string> RemoveFromRecentFiles;
    /// <summary>Reads the recent and recently added file lists from where the host keeps them.</summary>
    public Action LoadRecentLists;
    public Func<string, string, string> AskUserForFile;
    public Func<string, string, string, string> AskUserForSaveFile;
    public Func<string, List<string>> AskUserForFiles;
    /// <summary>Asks for the files to open with the filter; also whether Shift was held.</summary>
    public Func<string, string, IfcViewer.FileOpenDataManaged> AskUserForFilesToOpen;
    public Action<string> ShowMessage;
    public Action<string> ShowErrorMessage;
    public Action<string> SetApplicationTitle;
    public Action<bool> SetWaitCursor;
    public Action CloseApplication;
    public Action<string, string> RefreshConnectionStatus;
    public Action<bool> SetSynchronizationButton;
    public Action<string, string> ExecuteScript;
    public Action<string, string> TrackEvent;
    public Action<string> Notify;
    public Func<string, int> AskUserToSave;
    /// <summary>Connects the issue panel to the issue project a project file keeps.</summary>
    public Action<ManagedBcConnectionData> SelectProjectByBCPFileData;
    public Func<ulong> GetSelectedRoot;
    /// <summary>The entities of the nodes selected in the active tree.</summary>
    public Func<List<ulong>> GetSelectedEntities;
    /// <summary>Selects the entities' nodes in the trees.</summary>
    public Action<List<ulong>> SelectInTrees;
    /// <summary>Opens a web address, or a file with its program.</summary>
    public Action<string, bool> OpenLink;
    public Func<int> GetSelectedPropertyRow;
    public Action<object> ShowSettings;
    /// <summary>Shows the shared folder dialog on a project location; the location chosen, or null when cancelled.</summary>
    public Func<string, string> ShowSharedFolderDialog;
    /// <summary>The frontend's dialog views by name (PointCloudCompare, UpdateProgress, NoUpdate, Marketing, LicenseInfo).</summary>
    public Func<string, object> GetView;
    /// <summary>The frontend's view the core forwards its host requests through.</summary>
    public object View;
    /// <summary>The frontend's controller, whose views the core's smart views, tables and smart properties drive.</summary>
    public IfcViewer.DNETViewerController Controller;
    public Action<string, bool> SetState;
    /// <summary>Asks the user for the text of a text annotation; "" when none is given.</summary>
    public Func<string, string> AskUserForAnnotationText;
    /// <summary>Updates the host's trees, menus and status bar after what is shown changed.</summary>
    public Action UpdateGUI;
    /// <summary>Asks which version of a set of the kind (SmartView, Table) to keep: the answer and whether it applies to all.</summary>
    public Func<string, string, string, string, string, int, KeyValuePair<int, bool>> AskSetConflict;
}

/// <summary>A model file of the project as the core records it.</summary>
internal sealed class ModelRecord
{
    public ulong Root;
    public string Path;
    public bool IsScan;
    public bool Loaded = true;
    public int LoadPercentage = 100;
    public string Units = "Meters";
    public string Prefix = "";
    public double[] Translation = new double[3];
    public double[] Rotation = new double[3];
    public DateTime LoadedFileTime;
    /// <summary>The objects read from the model's IFC file while it is loaded; null when not loaded.</summary>
    public IfcModelData Ifc;
}

/// <summary>The state of one ViewerController.</summary>
internal sealed class ViewerControllerState
{
    internal static readonly Dictionary<IntPtr, ViewerControllerState> Controllers = new Dictionary<IntPtr, ViewerControllerState>();
    internal static readonly Dictionary<IntPtr, FrontendCallbacks> Frontends = new Dictionary<IntPtr, FrontendCallbacks>();
    internal static readonly HashSet<IntPtr> Initializers = new HashSet<IntPtr>();
    private static ulong _nextRoot = 1;

    internal FrontendCallbacks Frontend = new FrontendCallbacks();
    /// <summary>Flags and values of the view (modes, toggles, counts), by name.</summary>
    internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
    internal readonly List<ModelRecord> Models = new List<ModelRecord>();
    internal readonly HashSet<ulong> Selection = new HashSet<ulong>();
    internal readonly HashSet<ulong> SelectionSet = new HashSet<ulong>();
    internal readonly HashSet<ulong> Hidden = new HashSet<ulong>();
    internal readonly HashSet<ulong> Transparent = new HashSet<ulong>();
    internal readonly Dictionary<ulong, int> Colors = new Dictionary<ulong, int>();
    internal readonly List<int> Annotations = new List<int>();
    /// <summary>The text of each annotation (by the index in Annotations); "" for shapes.</summary>
    internal readonly List<string> AnnotationTexts = new List<string>();
    internal readonly List<bool> ClipPlanes = new List<bool>();
    internal readonly HashSet<int> PressedKeys = new HashSet<int>();
    internal readonly List<string> TrackedEvents = new List<string>();
    internal string ProjectPath = "";
    internal bool ProjectModified;
    internal int TotalFiles;
    internal int ProcessedFiles;
    internal ModelRecord SelectedModel;
    /// <summary>The rows the properties panel shows (name, value, group).</summary>
    internal List<string[]> PropertyRows = new List<string[]>();
    /// <summary>The properties panel's tabs of the shown object: each tab's name and rows (name, value, group).</summary>
    internal List<KeyValuePair<string, List<string[]>>> PropertyTabs = new List<KeyValuePair<string, List<string[]>>>();
    /// <summary>The block handed to the trees as their extra views info: it shows what is not hidden.</summary>
    internal IntPtr ExtraViewsInfo;

    internal static unsafe ViewerControllerState Of(ViewerController* vc)
    {
        ViewerControllerState state;
        if (vc == null || !Controllers.TryGetValue((IntPtr)vc, out state))
        {
            throw new InvalidOperationException("No viewer controller at this address.");
        }
        return state;
    }

    internal static ulong NewRoot() { return _nextRoot++; }

    /// <summary>The model whose root entity this is, in any controller; null when none.</summary>
    internal static ModelRecord FindModel(ulong root)
    {
        foreach (var controller in Controllers.Values)
        {
            foreach (var model in controller.Models)
            {
                if (model.Root == root) return model;
            }
        }
        return null;
    }

    internal T Get<T>(string key, T defaultValue)
    {
        object value;
        return Values.TryGetValue(key, out value) ? (T)value : defaultValue;
    }

    internal void Set(string key, object value) { object old; bool changed = !(Values.TryGetValue(key, out old) && Equals(old, value)); Values[key] = value; if (changed) Module1.VcValueChanged(this, key); }

    internal bool Toggle(string key, bool defaultValue)
    {
        bool value = !Get(key, defaultValue);
        Values[key] = value;
        return value;
    }
}

/// <summary>
/// The user data folder, the settings kept in it (a file of key=value lines) and the language
/// texts (files of TAG,text lines, the format of the project's language files).
/// </summary>
internal static class ZoomUserData
{
    internal const string SettingsFileName = "settings.txt";
    internal const string CustomLanguageFileName = "custom.txt";
    internal static string Folder = "";
    internal static readonly Dictionary<string, string> Settings = new Dictionary<string, string>();
    internal static readonly Dictionary<string, string> Texts = new Dictionary<string, string>();
    internal static readonly Dictionary<string, string> CommandLine = new Dictionary<string, string>();

    internal static string SettingsFile => Path.Combine(Folder, SettingsFileName);
    internal static string DefaultLanguageFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "languages") + Path.DirectorySeparatorChar;
    internal static string CustomLanguageFolder => Path.Combine(Folder, "custom_languages") + Path.DirectorySeparatorChar;

    internal static bool LoadSettings()
    {
        Settings.Clear();
        if (Folder.Length == 0 || !File.Exists(SettingsFile))
        {
            return false;
        }
        foreach (string line in File.ReadAllLines(SettingsFile))
        {
            int equals = line.IndexOf('=');
            if (equals > 0)
            {
                Settings[line.Substring(0, equals)] = line.Substring(equals + 1);
            }
        }
        return true;
    }

    internal static void SaveSettings()
    {
        if (Folder.Length == 0)
        {
            return;
        }
        Directory.CreateDirectory(Folder);
        var lines = new List<string>();
        foreach (var pair in Settings)
        {
            lines.Add(pair.Key + "=" + pair.Value);
        }
        File.WriteAllLines(SettingsFile, lines);
    }

    internal static string Get(string key, string defaultValue)
    {
        string value;
        return Settings.TryGetValue(key, out value) ? value : defaultValue;
    }

    internal static void Set(string key, string value)
    {
        Settings[key] = value ?? "";
        SaveSettings();
    }

    internal static bool GetBool(string key, bool defaultValue) { return bool.Parse(Get(key, defaultValue.ToString())); }
    internal static int GetInt(string key, int defaultValue) { return int.Parse(Get(key, defaultValue.ToString()), System.Globalization.CultureInfo.InvariantCulture); }
    internal static float GetFloat(string key, float defaultValue) { return float.Parse(Get(key, defaultValue.ToString(System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture); }
    internal static void SetBool(string key, bool value) { Set(key, value.ToString()); }
    internal static void SetInt(string key, int value) { Set(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
    internal static void SetFloat(string key, float value) { Set(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
}
