// Stand-in for Telerik UI for WinForms (not served by any registry): plain WinForms work only.
// The code imports these namespaces but calls nothing in them; one internal marker type keeps
// each namespace present so the using directives resolve.
namespace Telerik.WinControls.Layouts { internal sealed class NamespaceMarker { } }
namespace Telerik.WinControls.Elements { internal sealed class NamespaceMarker { } }
namespace Telerik.WinControls.Localization { internal sealed class NamespaceMarker { } }
namespace Telerik.WinControls.RenderComponents { internal sealed class NamespaceMarker { } }
namespace Telerik.WinControls.Themes.Windows8 { internal sealed class NamespaceMarker { } }
namespace Telerik.WinControls.UI.Localization { internal sealed class NamespaceMarker { } }
namespace Telerik.WinControls.UI.Docking { internal sealed class NamespaceMarker { } }
namespace Telerik.WinControls.UI.Layout { internal sealed class NamespaceMarker { } }
namespace Telerik.WinControls.UI.Commands { internal sealed class NamespaceMarker { } }
namespace Telerik.WinControls.UI.CommandPalette { internal sealed class NamespaceMarker { } }
// The code also imports the namespace of Telerik's control spy tool, in two spellings.
namespace RadControlSpy { internal sealed class NamespaceMarker { } }
namespace RADControlSpy { internal sealed class NamespaceMarker { } }
