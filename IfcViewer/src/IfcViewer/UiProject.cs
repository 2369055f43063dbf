/*
 * Declares license-type and pro-mode enumerations.
 */
using System.Windows;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace IfcViewer
{
    /// <summary>
    /// PersonalUse and Professional take the same values as Personal and Company, so they compare
    /// equal.
    /// </summary>
    public enum DNETLicenseType
    {
        Personal,
        Company,
        Trial,
        NotAvailable,
        Free,
        // Spellings used by AlleTro.
        PersonalUse = Personal, Professional = Company
    }

    public enum DNETProMode
    {
        Pro,
        ProTrial,
        Free
    }
}
