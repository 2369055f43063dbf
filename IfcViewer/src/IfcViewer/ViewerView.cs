/*
 * Adapts calls that arrive with native types into calls on an IHost. WideString pointers are
 * converted to managed strings with NativeInterop.WStringToManagedString, and native enums such as
 * MessageIcon, DialogReturnValue, AnnotationType and DimensionCursor are mapped to and from their
 * managed counterparts. Most methods forward a single call to the host unchanged. The class also
 * keeps two flags of its own. _isLoading is set by ShowProgressBar, cleared by HideProgressBar and
 * reported by IsLoading. _userInteractionAllowed decides whether messages reach the host or a
 * default answer is returned, and IsInRobotMode reports its negation.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Xml.Serialization;
using System.Windows.Forms;
using Viewer;
using Zoom;
using System.Runtime.InteropServices;
using std;

namespace IfcViewer
{
    public class ViewerView
    {
        /// <summary>
        /// The host is stored without a null check, so a null host throws on the first method that
        /// forwards to it; IsLoading and IsInRobotMode never touch it.
        /// </summary>
        public ViewerView(IHost host) { _host = host; }

        /// <summary>
        /// ev must point to a valid native wide string, since it is converted before the host is
        /// called.
        /// </summary>
        public unsafe void ShowEventInConsole(WideString* ev)
        {
            _host.ShowEventInConsole(NativeInterop.WStringToManagedString(ev));
        }

        /// <summary>
        /// MarshalAs U1 makes the bool cross the native boundary as a single byte, as with every
        /// other marshalled bool parameter and return value in this class.
        /// </summary>
        public void SetConsoleVisible([MarshalAs(UnmanagedType.U1)] bool visible)
        {
            _host.SetConsoleVisible(visible);
        }

        public void SaveMRUList()
        {
            _host.SaveMRUList();
        }

        public void ShowProgressBar()
        {
            // The flag is set before the host call, so an IsLoading query made while the host
            // shows the bar already sees true.
            _isLoading = true;
            _host.ShowProgressBar();
        }

        public void HideProgressBar()
        {
            // The flag is cleared before the host call, so IsLoading reports false while the bar
            // is being hidden.
            _isLoading = false;
            _host.HideProgressBar();
        }

        /// <summary>
        /// The title is converted to a managed string first; the host only ever receives the
        /// converted string.
        /// </summary>
        public unsafe void SetApplicationTitle(WideString* appTitle)
        {
            _host.SetApplicationTitle(NativeInterop.WStringToManagedString(appTitle));
        }

        public void CloseApplication()
        {
            _host.CloseApplication();
        }

        public void UpdateGUI()
        {
            _host.UpdateGUI_DEPRECATED();
        }

        public void UpdatePropertyPanelInIssues()
        {
            _host.UpdatePropertyPanelInIssues();
        }

        public void ShowProperties([MarshalAs(UnmanagedType.U1)] bool showProperties)
        {
            _host.ShowProperties(showProperties);
        }

        /// <summary>
        /// The question is converted and the native icon is mapped to the managed icon; an icon
        /// without a case keeps the information icon. When user interaction is allowed, the host
        /// shows the message and its answer is mapped back. Otherwise nothing is shown and a
        /// default is returned: dlgReturnNo for a question icon and dlgReturnOk for every other
        /// icon. For example, iconQuestion with interaction disallowed yields dlgReturnNo without
        /// any call to the host.
        /// </summary>
        public unsafe DialogReturnValue ShowUserMessage(WideString* question, [MarshalAs(UnmanagedType.U1)] bool showCancelButton, [MarshalAs(UnmanagedType.U1)] bool showOkButton, MessageIcon icon)
        {
            var question1 = NativeInterop.WStringToManagedString(question);
            ManagedMessageIcon microsoftIcon = ManagedMessageIcon.iconInformation;
            ManagedDialogReturnValue defaultRetValue = ManagedDialogReturnValue.dlgOk;
            switch (icon)
            {
                case MessageIcon.iconNone:
                    microsoftIcon = ManagedMessageIcon.iconNone;
                    break;
                case MessageIcon.iconError:
                    microsoftIcon = ManagedMessageIcon.iconError;
                    break;
                case MessageIcon.iconQuestion:
                    microsoftIcon = ManagedMessageIcon.iconQuestion;
                    // The question icon is the only case that changes the unattended answer, from
                    // Ok to No.
                    defaultRetValue = ManagedDialogReturnValue.dlgNo;
                    break;
                case MessageIcon.iconExclamation:
                    microsoftIcon = ManagedMessageIcon.iconExclamation;
                    break;
                case MessageIcon.iconInformation:
                    microsoftIcon = ManagedMessageIcon.iconInformation;
                    break;
                default:
                    break;
            }

            if(_userInteractionAllowed)
            {
                ManagedDialogReturnValue ret = _host.ShowUserMessage(question1, showCancelButton, showOkButton, microsoftIcon);
                // Each managed answer maps to the native value with the same meaning.
                switch(ret)
                {
                    case ManagedDialogReturnValue.dlgNo:
                        return DialogReturnValue.dlgReturnNo;
                    case ManagedDialogReturnValue.dlgYes:
                        return DialogReturnValue.dlgReturnYes;
                    case ManagedDialogReturnValue.dlgOk:
                        return DialogReturnValue.dlgReturnOk;
                    case ManagedDialogReturnValue.dlgCancel:
                        return DialogReturnValue.dlgReturnCancel;
                    case ManagedDialogReturnValue.dlgOverwrite:
                        return DialogReturnValue.dlgReturnOverwrite;
                    case ManagedDialogReturnValue.dlgDiscard:
                        return DialogReturnValue.dlgReturnDiscard;
                    case ManagedDialogReturnValue.dlgKeepBoth:
                        return DialogReturnValue.dlgReturnKeepBoth;
                }
            }
            else
            {
                // Only dlgNo and dlgOk can reach this switch, because defaultRetValue is never set
                // to anything else.
                switch(defaultRetValue)
                {
                    case ManagedDialogReturnValue.dlgNo:
                        return DialogReturnValue.dlgReturnNo;
                    case ManagedDialogReturnValue.dlgYes:
                        return DialogReturnValue.dlgReturnYes;
                    case ManagedDialogReturnValue.dlgOk:
                        return DialogReturnValue.dlgReturnOk;
                    case ManagedDialogReturnValue.dlgCancel:
                        return DialogReturnValue.dlgReturnCancel;
                    case ManagedDialogReturnValue.dlgOverwrite:
                        return DialogReturnValue.dlgReturnOverwrite;
                    case ManagedDialogReturnValue.dlgDiscard:
                        return DialogReturnValue.dlgReturnDiscard;
                    case ManagedDialogReturnValue.dlgKeepBoth:
                        return DialogReturnValue.dlgReturnKeepBoth;
                }
            }
            
            // Reached when the host returns an answer that no case covers; such an answer is
            // treated as Cancel.
            return DialogReturnValue.dlgReturnCancel;
        }

        /// <summary>
        /// applyToAll must not be null: it is dereferenced, and its current value is passed to the
        /// host.
        /// </summary>
        public unsafe DialogReturnValue AskUserForConflicts(WideString* question, bool* applyToAll)
        {
            var question1 = NativeInterop.WStringToManagedString(question);
            ManagedDialogReturnValue ret = _host.AskUserForConflicts(question1, *applyToAll);
            // Uses the same answer mapping as ShowUserMessage, and an unmapped answer again
            // becomes Cancel; unlike ShowUserMessage, the host is asked whether or not interaction
            // is allowed.
            switch (ret)
            {
                case ManagedDialogReturnValue.dlgNo:
                    return DialogReturnValue.dlgReturnNo;
                case ManagedDialogReturnValue.dlgYes:
                    return DialogReturnValue.dlgReturnYes;
                case ManagedDialogReturnValue.dlgOk:
                    return DialogReturnValue.dlgReturnOk;
                case ManagedDialogReturnValue.dlgCancel:
                    return DialogReturnValue.dlgReturnCancel;
                case ManagedDialogReturnValue.dlgOverwrite:
                    return DialogReturnValue.dlgReturnOverwrite;
                case ManagedDialogReturnValue.dlgDiscard:
                    return DialogReturnValue.dlgReturnDiscard;
                case ManagedDialogReturnValue.dlgKeepBoth:
                    return DialogReturnValue.dlgReturnKeepBoth;
            }

            return DialogReturnValue.dlgReturnCancel;
        }

        /// <summary>
        /// The native path is converted before being added; the same pattern applies to the other
        /// list methods below.
        /// </summary>
        public unsafe void AddToMRUList(WideString* filePath)
        {
            _host.AddToMRUList(NativeInterop.WStringToManagedString(filePath));
        }

        public unsafe void AddToMRAdded(WideString* filePath)
        {
            _host.AddToMRAdded(NativeInterop.WStringToManagedString(filePath));
        }

        public unsafe void RemoveFromMRUList(WideString* filePath)
        {
            _host.RemoveFromMRUList(NativeInterop.WStringToManagedString(filePath));
        }

        public unsafe void RemoveFromMRAdded(WideString* filePath)
        {
            _host.RemoveFromMRAdded(NativeInterop.WStringToManagedString(filePath));
        }

        /// <summary>
        /// The spatial structure view is both the initial value and the result for any host code
        /// other than the two known ones.
        /// </summary>
        public ActiveTreeView GetActiveTreeView()
        {
            ActiveTreeView res = ActiveTreeView.SpatialStructureTreeView;
            ManagedActiveTreeViewCode code = _host.GetManagedActiveTreeViewCode();
            if(code == ManagedActiveTreeViewCode.SpatialStructureTreeView)
                res = ActiveTreeView.SpatialStructureTreeView;
            else if(code == ManagedActiveTreeViewCode.TypesTreeView)
                res = ActiveTreeView.TypesTreeView;

            return res;
        }

        public unsafe void ShowMessage(WideString* message, [MarshalAs(UnmanagedType.U1)] bool async)
        {
            _host.ShowMessage(NativeInterop.WStringToManagedString(message));
        }

        /// <summary>
        /// Error messages are dropped when user interaction is not allowed, whereas ShowMessage
        /// forwards its message in every case.
        /// </summary>
        public unsafe void ShowErrorMessage(WideString* message)
        {
            if (_userInteractionAllowed)
            {
                _host.ShowErrorMessage(NativeInterop.WStringToManagedString(message));
            }
        }

        public void EnableDrawing([MarshalAs(UnmanagedType.U1)] bool enabled)
        {
            _host.EnableDrawing(enabled);
        }

        public void SetAutomaticFloorPlansState([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            _host.SetAutomaticFloorPlansState(enable);
        }

        public void SetFootprintOnFloorPlansState([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            _host.SetFootprintOnFloorPlansState(enable);
        }

        public void SetGridOnFloorPlansState([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            _host.SetGridOnFloorPlansState(enable);
        }

        public void SetSpaceInfoOnFloorPlansState([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            _host.SetSpaceInfoOnFloorPlansState(enable);
        }

        public void TerminateApplicationBeforeStart()
        {
            _host.TerminateApplicationBeforeStart();
        }

        public void DisplayDefaultCursor()
        {
            _host.DisplayDefaultCursor();
        }

        public void DisplayHourGlassCursor()
        {
            _host.DisplayHourGlassCursor();
        }

        public void DisplayZoomAreaCursor()
        {
            _host.DisplayZoomAreaCursor();
        }

        public void DisplayAnnotationCursor()
        {
            _host.DisplayAnnotationCursor();
        }

        /// <summary>
        /// Corner, edge and plane each select their own host cursor. Any other value falls to the
        /// general dimension cursor, even though the default case is written first, because case
        /// order in a C# switch does not affect matching.
        /// </summary>
        public void DisplayDimensionCursor(DimensionCursor cursor)
        {
            switch (cursor)
            {
                default:
                    _host.DisplayDimensionCursor();
                    break;
                case DimensionCursor.DimensionCursorCorner:
                    _host.DisplayDimensionCursorCorner();
                    break;
                case DimensionCursor.DimensionCursorEdge:
                    _host.DisplayDimensionCursorEdge();
                    break;
                case DimensionCursor.DimensionCursorPlane:
                    _host.DisplayDimensionCursorPlane();
                    break;
            }
        }

        public void DisplayLookPerpendicularCursor()
        {
            _host.DisplayLookPerpendicularCursor();
        }

        public void DisplayAddClippingPlaneCursor()
        {
            _host.DisplayAddClippingPlaneCursor();
        }

        public void OrthographicCameraButtonDown()
        {
            _host.OrthographicCameraButtonDown();
        }

        public void PerspectiveCameraButtonDown()
        {
            _host.PerspectiveCameraButtonDown();
        }

        public void OrbitButtonDown()
        {
            _host.OrbitButtonDown();
        }

        public void WalkButtonDown()
        {
            _host.WalkButtonDown();
        }

        public void SetProLabel([MarshalAs(UnmanagedType.U1)] bool visible)
        {
            _host.SetProLabel(visible);
        }

        public void SetUpdateButtonVisible([MarshalAs(UnmanagedType.U1)] bool visible)
        {
            _host.SetUpdateButtonVisible(visible);
        }

        /// <summary>
        /// Both the message and the JSON data are converted independently before the host call.
        /// </summary>
        public unsafe void ExecuteScriptAsync(WideString* message, WideString* jsonData)
        {
            _host.ExecuteScriptAsync(NativeInterop.WStringToManagedString(message), NativeInterop.WStringToManagedString(jsonData));
        }

        public void RefreshBrowser()
        {
            _host.RefreshBrowser();
        }

        public unsafe void LoadNewAddress(WideString* address)
        {
            _host.LoadNewAddress(NativeInterop.WStringToManagedString(address));
        }

        public void FocusBrowser()
        {
            _host.FocusBrowser();
        }

        public void EnablePivotTable()
        {
            _host.EnablePivotTable();
        }

        public void DisablePivotTable()
        {
            _host.DisablePivotTable();
        }

        public void ShowFeedbackForm()
        {
            _host.ShowFeedbackForm();
        }

        public void ShowFeedbackRate()
        {
            _host.ShowFeedbackRate();
        }

        public void ShowFeedbackSmile()
        {
            _host.ShowFeedbackSmile();
        }

        public void SetFeedbackEnabled([MarshalAs(UnmanagedType.U1)] bool enabled)
        {
            _host.SetFeedbackEnabled(enabled);
        }

        public void RenameMenuItemAddToOpen()
        {
            _host.RenameMenuItemAddToOpen();
        }

        public void RenameMenuItemOpenToAdd()
        {
            _host.RenameMenuItemOpenToAdd();
        }

        public void ShowNavigationTab()
        {
            _host.ShowNavigationTab();
        }

        public void ShowIssuesTab()
        {
            _host.ShowIssuesTab();
        }

        public void ShowTablesTab()
        {
            _host.ShowTablesTab();
        }

        /// <summary>
        /// Each native annotation type maps to the managed type of the same name. A type with no
        /// case is passed to the host as Undefined, which is also the initial value.
        /// </summary>
        public void AdaptAnnotationGUI(Viewer.AnnotationType type)
        {
            ManagedAnnotationType mType = ManagedAnnotationType.Undefined;
            switch (type)
            {
                case Viewer.AnnotationType.Line:
                    mType = ManagedAnnotationType.Line;
                    break;
                case Viewer.AnnotationType.Arrow:
                    mType = ManagedAnnotationType.Arrow;
                    break;
                case Viewer.AnnotationType.Circle:
                    mType = ManagedAnnotationType.Circle;
                    break;
                case Viewer.AnnotationType.Cloud:
                    mType = ManagedAnnotationType.Cloud;
                    break;
                case Viewer.AnnotationType.PropertyStamp:
                    mType = ManagedAnnotationType.PropertyStamp;
                    break;
                case Viewer.AnnotationType.Rectangle:
                    mType = ManagedAnnotationType.Rectangle;
                    break;
                case Viewer.AnnotationType.Text:
                    mType = ManagedAnnotationType.Text;
                    break;
            }

            _host.AdaptAnnotationSegmentCell(mType);
        }

        public Single GetScale()
        {
            return _host.GetScale();
        }

        public Single GetScaleExact()
        {
            return _host.GetScaleExact();
        }

        public void CheckForNewVersion()
        {
            _host.CheckForNewerVersion();
        }

        /// <summary>
        /// The link is converted to a managed string, and isURL is passed through unchanged.
        /// </summary>
        public unsafe void OpenLink(WideString* link, [MarshalAs(UnmanagedType.U1)] bool isURL)
        {
            _host.OpenLink(NativeInterop.WStringToManagedString(link), isURL);
        }

        public void SetSmartViewsPropertyTabChange([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            _host.SetSmartViewsPropertyTabChange(enable);
        }

        public void SetClashResultsPropertyTabChange([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            _host.SetClashResultsPropertyTabChange(enable);
        }

        public void SetSynchronizationButton([MarshalAs(UnmanagedType.U1)] bool hasDataForPublish)
        {
            _host.SetSynchronizationButton(hasDataForPublish);
        }

        /// <summary>
        /// The status and the tooltip text are converted separately and passed to the host together
        /// in a single call.
        /// </summary>
        public unsafe void RefreshConnectionStatus(WideString* status, WideString* bcTooltipInfo)
        {
            _host.RefreshConnectionStatus(NativeInterop.WStringToManagedString(status),
                NativeInterop.WStringToManagedString(bcTooltipInfo));
        }

        public void RefreshSaveToolbarButton([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            _host.RefreshSaveToolbarButton(enable);
        }

        /// <summary>
        /// Reports the flag kept by ShowProgressBar and HideProgressBar without asking the host; it
        /// is false until ShowProgressBar is first called.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsLoading()
        {
            return _isLoading;
        }

        public void SmartViewsTreeViewEventsEnabled([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            _host.SmartViewsTreeViewEventsEnabled(enable);
        }

        public void TablesTreeViewEventsEnabled([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            _host.TablesTreeViewEventsEnabled(enable);
        }

        public void UpdateClashRuleTreeViewNodes()
        {
            _host.UpdateClashRuleTreeViewNodes();
        }

        public void StartRadSpy()
        {
            _host.StartRadSpy();
        }

        public void RefreshUpdateButton()
        {
            _host.RefreshUpdateButton();
        }

        /// <summary>
        /// Robot mode is exactly the absence of user interaction. This is the same flag that makes
        /// ShowUserMessage return defaults and ShowErrorMessage drop messages.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsInRobotMode()
        {
            return !_userInteractionAllowed;
        }

        private IHost _host;
        /// <summary>
        /// Written only by ShowProgressBar and HideProgressBar, and read only by IsLoading.
        /// </summary>
        private bool _isLoading;
        /// <summary>
        /// Read by ShowUserMessage and ShowErrorMessage, and negated by IsInRobotMode.
        /// </summary>
        private bool _userInteractionAllowed;
    }
}
