namespace BCF_Manager {
    using System;

    /// <summary>
    /// The values are set explicitly so each status keeps its number if members are reordered; OK
    /// is 0, the default of an unset field.
    /// </summary>
    public enum languageStatus : uint {
        OK = 0,
        SelectedLanguageNotFound = 1,
        DefaultLanguageNotFound = 2
    };

    /// <summary>
    /// Mode used to obtain the image of a viewpoint.
    /// </summary>
    public enum ViewpointCaptureMode {
        /// <summary>
        /// The numbers are fixed explicitly; OpenImage is 0, so an unset value of this type means
        /// OpenImage.
        /// </summary>
        OpenImage = 0,
        CaptureOrPasteImage = 1,
        LinkObjects = 2
    };

    /// <summary>
    /// Mode used to zoom to an issue.
    /// </summary>
    public enum ZoomToMode {
        /// <summary>
        /// FullZoom is 0 and so is the default value of this type.
        /// </summary>
        FullZoom = 0,
        QuickZoom = 1
    };

    /// <summary>
    /// Selection state of a group of items.
    /// </summary>
    internal enum SelectedState {
        /// <summary>
        /// SelectedMixed lies between none and all, so code can compare states by their number.
        /// </summary>
        SelectedNone = 0,
        SelectedMixed = 1,
        SelectedAll = 2
    };

    /// <summary>
    /// Process error modes.
    /// </summary>
    [Flags]
    internal enum ErrorModes : uint {
        /// <summary>
        /// The values match the Win32 SetErrorMode flags and must keep those exact bits. Combine
        /// them with bitwise OR; 0 keeps the system default.
        /// </summary>
        SYSTEM_DEFAULT = 0x0,
        SEM_FAILCRITICALERRORS = 0x0001,
        SEM_NOALIGNMENTFAULTEXCEPT = 0x0004,
        /// <summary>
        /// Listed out of numeric order; only the bit values matter, so the order of members has no
        /// effect.
        /// </summary>
        SEM_NOGPFAULTERRORBOX = 0x0002,
        SEM_NOOPENFILEERRORBOX = 0x8000
    };

    /// <summary>
    /// UI flags for the hosted web browser.
    /// </summary>
    [Flags]
    public enum HostUIFlags {
        /// <summary>
        /// Each member is one bit from the MSHTML DOCHOSTUIFLAG set and is passed to the browser
        /// control as is. Combine members with OR, for example DIALOG | NO3DBORDER = 0x5.
        /// </summary>
        DIALOG = 0x00000001,
        DISABLE_HELP_MENU = 0x00000002,
        NO3DBORDER = 0x00000004,
        SCROLL_NO = 0x00000008,
        DISABLE_SCRIPT_INACTIVE = 0x00000010,
        OPENNEWWIN = 0x00000020,
        DISABLE_OFFSCREEN = 0x00000040,
        FLAT_SCROLLBAR = 0x00000080,
        DIV_BLOCKDEFAULT = 0x00000100,
        ACTIVATE_CLIENTHIT_ONLY = 0x00000200,
        OVERRIDEBEHAVIORFACTORY = 0x00000400,
        CODEPAGELINKEDFONTS = 0x00000800,
        URL_ENCODING_DISABLE_UTF8 = 0x00001000,
        URL_ENCODING_ENABLE_UTF8 = 0x00002000,
        /// <summary>
        /// The bit after 0x4000 is skipped, so ENABLE_INPLACE_NAVIGATION is 0x10000, not 0x8000.
        /// </summary>
        ENABLE_FORMS_AUTOCOMPLETE = 0x00004000,
        ENABLE_INPLACE_NAVIGATION = 0x00010000,
        IME_ENABLE_RECONVERSION = 0x00020000,
        /// <summary>
        /// THEME and NOTHEME are opposite settings; set only one of them.
        /// </summary>
        THEME = 0x00040000,
        NOTHEME = 0x00080000,
        NOPICS = 0x00100000,
        NO3DOUTERBORDER = 0x00200000,
        DISABLE_EDIT_NS_FIXUP = 0x00400000,
        LOCAL_MACHINE_ACCESS_CHECK = 0x00800000,
        DISABLE_UNTRUSTEDPROTOCOL = 0x01000000,
        HOST_NAVIGATES = 0x02000000,
        ENABLE_REDIRECT_NOTIFICATION = 0x04000000,
        USE_WINDOWLESS_SELECTCONTROL = 0x08000000,
        /// <summary>
        /// This is the opposite of USE_WINDOWLESS_SELECTCONTROL; set only one of the two.
        /// </summary>
        USE_WINDOWED_SELECTCONTROL = 0x10000000,
        ENABLE_ACTIVEX_INACTIVATE_MODE = 0x20000000,
        /// <summary>
        /// The highest bit used is 0x40000000, so the values fit in the default int type without a
        /// sign problem.
        /// </summary>
        DPI_AWARE = 0x40000000
    };

    /// <summary>
    /// A command that can be executed.
    /// </summary>
    internal interface ICommand {
        void Execute();
    }

    /// <summary>
    /// Visibility of the items in an issue context menu.
    /// </summary>
    internal struct ContextMenuItemsVisible {
        /// <summary>
        /// Every field starts as false, so a new instance hides every item until it is switched on.
        /// The type is a struct, so assigning it copies the flags, and a change to the copy does
        /// not reach the original.
        /// </summary>
        public bool UpdateIssue;
        public bool OverwritePublish;
        public bool PublishNow;
        public bool PutOnHold;
        public bool AllowPublish;
        public bool DiscardReload;
        public bool Reload;
        public bool ViewInBc;
        public bool Resolve;
        public bool Close;
        public bool ResolveClose;
        public bool Reactivate;
        public bool Reopen;
        public bool Approve;
        public bool Reject;
        public bool Favorites;
    }
}
