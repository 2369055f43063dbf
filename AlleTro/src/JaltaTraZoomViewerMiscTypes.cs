/*
 * Small shared types: panel identifiers carrying a layout-panel name in Description attributes,
 * licensing modes, query editor kinds with fixed numeric values, a window contract, and a fixed
 * port string.
 */
using System;
using System.ComponentModel;


namespace AlleTro
{
    internal enum PropertiesType { [Description("tableLayoutPanelSmartViewProperties")] SmartViewPropertiesPanel,
                                   [Description("tableLayoutCDProperties")] ClashDetectionPropertiesPanel,
                                   [Description("tableLayoutPanelTableProperties")] TablesPropertiesPanel,
                                   [Description("tableLayoutPanelProperties")] PropertiesPanel };

    public enum ProMode { Pro, ProTrial, Free };

    internal enum EntityQueryEditorType { 
        SmartViewEditor = 0, 
        SourceClashRuleEditor = 1,
        TargetClashRuleEditor = 3,
        FilterTableEditor = 4,
        PropertyQueryEditor = 5,
    }

    /// <summary>
    /// Close and Invoke(Delegate) match members of a Windows Forms Form, so a form can implement
    /// this contract without extra code.
    /// </summary>
    internal interface IBrowserForm
    {
        void Close();
        object Invoke(Delegate method);
    }

}

namespace AlleTro.Chromium
{
    static class Constants
    {
        public const string port = "8080";
    }
}
