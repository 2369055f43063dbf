namespace IfcViewer
{
    /// <summary>Analytics categories; each name is that of a BCF_Manager.AnalyticsCategories constant.</summary>
    public enum ManagedAnalyticsCategories
    {
        ChangeColor,
        Help,
        JaltaTra,
        Model,
        Navigation,
        Properties,
        Sectioning,
        ThreeDWindow
    }

    /// <summary>Analytics events; each name is that of a BCF_Manager.AnalyticsEvents constant where one exists.</summary>
    public enum ManagedAnalyticsEvents
    {
        About,
        ChangeColor,
        CopyValue,
        DeleteSectionPlanes,
        DiscardAndReloadCR,
        DiscardAndReloadIP,
        DiscardAndReloadSV,
        Load,
        Orthographic,
        Perspective,
        Reload,
        RemoveAllColors,
        ShowHideSectionPlanes,
        SuspendSectionPlanes,
        SynchronizeCR,
        SynchronizeIP,
        SynchronizeSV,
        Unload,
        ZoomToFit
    }

    /// <summary>Counted features of the licence core's usage tracking.</summary>
    public enum DNET_BC_COUNTED_FEATURE
    {
        DNET_BC_COUNTED_FEATURE_ZOOM
    }

    /// <summary>Unique features of the licence core's usage tracking.</summary>
    public enum DNET_BC_UNIC_FEATURE
    {
        DNET_BC_UNIC_FEATURE_ZOOM_MOVING_ROTATING
    }
}
