using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Zoom;
using Zoom.Issues;
using PRIVIVEX;

namespace BCF_Manager
{
    /// <summary>
    /// Static bridge between the issue manager and the viewer; the public flags are defaults that
    /// callers may override.
    /// </summary>
    internal class App_Interface
    {
        // *** Overridable values ***
        // DEFAULT VALUES!
        public static bool hasModel = true;
        /// <summary>
        /// Feature switches read by the host UI to decide which buttons to show.
        /// </summary>
        public static bool hasButtonBoundingBox = false;
        public static bool hasButtonQuickZoom = true;
        public static bool hasButtonToggleColor = true;
        public static bool hasButtonImportIssues = false;
        public static bool hasButtonMinMax = false;
        public static bool setSecurityProtocol = true;
        public static string importIssuesToolTip = "";

        // ** Interface Methods **
        public delegate void ShowZoomMessageDelegate();                 // Log messages for WIP-state features
        public delegate void AddZoomMessageDelegate(string message);    // Log messages for WIP-state features

        /// <summary>
        /// Both delegates stay null until their setters are called; ZoomTo3D invokes
        /// ShowZoomMessage unguarded, so it must be set first.
        /// </summary>
        private static ShowZoomMessageDelegate ShowZoomMessage = null;  // Log messages for WIP-state features
        private static AddZoomMessageDelegate AddZoomMessage = null;    // Log messages for WIP-state features

        public static void SetShowZoomMessageDelegate(ShowZoomMessageDelegate showZoomMessageDelegate)  // Log messages for WIP-state features
        {
            App_Interface.ShowZoomMessage = showZoomMessageDelegate;
        }

        public static void SetAddZoomMessageDelegate(AddZoomMessageDelegate addZoomMessageDelegate)  // Log messages for WIP-state features
        {
            App_Interface.AddZoomMessage = addZoomMessageDelegate;
        }

        public static string GetToken()
        {
            return "YOUR-ZOOM-TOKEN";
        }


        public static string GetRegistryValuePrefix()
        {
            return "BCZ_";
        }

        public static string GetLanguageFilesPath()
        {
            return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + System.IO.Path.DirectorySeparatorChar;
        }

        public static string GetApplicationName()
        {
            return Application.ProductName;
        }

        public static string GetApplicationClientId()
        {
            return "IP";
        }

        /// <summary>
        /// Returns IntPtr.Zero, so callers get no owner window for dialogs from here.
        /// </summary>
        public static IntPtr GetApplicationMainWindowHandle()
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// Create a snapshot of the current 3D screen
        /// </summary>
        /// <param name="snapshotPath"></param>
        /// <returns></returns>
        public static bool CreateSnapshot(string snapshotPath = "")
        {
            // Any failure in capture, decode, directory creation or save is reported through
            // HandleException and yields false.
            try
            {
                byte[] shotBytes;
                uint shotWidth;
                IssueAPI.TakeScreenshot(out shotBytes, out shotWidth);

                // The snapshot always goes to sUnzipPath; the snapshotPath argument is not used.
                string path = Globals.sUnzipPath + "\\";

                using (MemoryStream ms = new MemoryStream(shotBytes))
                {
                    // The stream stays open until Save finishes, because a GDI+ Image decoded from
                    // a stream needs that stream alive.
                    Image shot = Image.FromStream(ms);

                    // A failed directory creation is reported but not fatal; the Save below then
                    // throws and the outer catch returns false.
                    try
                    {
                        // Ensure file-structure exists for thumbnail file
                        Directory.CreateDirectory(Globals.sUnzipPath);
                    }
                    catch (Exception ex)
                    {
                        Globals.HandleException(ex);
                    }
                    // Save the thumbnail in .Png format
                    shot.Save(path + Globals.FILE_SNAPSHOT, ImageFormat.Png);
                }
                return true;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return false;
        }

        /// <summary>
        /// Create a snapshot of the current 3D screen
        /// </summary>
        /// <returns></returns>
        public static byte[] CreateScreenshot()
        {
            // The width reported by the viewer is discarded; only the encoded bytes are returned,
            // or null on failure.
            try
            {
                byte[] shotBytes;
                uint shotWidth;
                IssueAPI.TakeScreenshot(out shotBytes, out shotWidth);

                return shotBytes;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return null;
        }

        /// <summary>
        /// Add a new screenshot to the screenshot batch
        /// </summary>
        /// <returns></returns>
        public static uint AddScreenShotToBatch()
        {
            try
            {
                uint width;
                IssueAPI.AddScreenShotToBatch(out width);

                return width;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            // UInt32.MaxValue signals failure, since 0 could be a real width.
            return UInt32.MaxValue;
        }
        /// <summary>
        /// Get screenshot from batch
        /// </summary>
        /// <param name="screenshotIndex"></param>
        /// <returns></returns>
        public static byte[] GetScreenShotFromBatch(uint screenshotIndex)
        {
            // Returns null on failure, so callers must check before decoding.
            try
            {
                uint width;
                byte[] screenShotBytes;
                IssueAPI.GetScreenShotFromBatch(screenshotIndex, out screenShotBytes, out width);

                return screenShotBytes;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return null;
        }

        /// <summary>
        /// Always allows the view and reports it as 3D; message is left untouched.
        /// </summary>
        public static bool OkToSetView(ref String message, ref bool is2D, bool resettingView = false)
        {
            is2D = false;
            return (true);
        }

        public static void SetView2D(BC_ViewPoint viewpoint)
        {
        }

        /// <summary>
        /// Captures the live camera into the viewpoint. The return value is always false, meaning
        /// no view reset took place.
        /// </summary>
        public static bool SetView3D(BC_ViewPoint viewpoint)
        {
            bool resettingView = false;
            double x, y, z, dirX, dirY, dirZ, upX, upY, upZ, fieldOfView, viewToWorldScale;

            // Get orthogonal camera view
            IssueAPI.GetCamera(out x, out y, out z, out dirX, out dirY, out dirZ, out upX, out upY, out upZ, out fieldOfView, out viewToWorldScale);

            // Determine the projection mode, orthogonal or perspective
            if (IssueAPI.IsCameraPerspective())
            {
                // Set projection mode to perspective
                uint perspIndex = viewpoint.GetProject().GetProjectionTypeIndex("Perspective");
                // Only the matching projection's fields are written, so the other set keeps
                // whatever the viewpoint held before.
                viewpoint.SetProjectionType(perspIndex);

                // Save the camera view
                viewpoint.SetPerspectiveCameraViewPoint(new BC_3DPoint(x, y, z));
                viewpoint.SetPerspectiveCameraDirection(new BC_3DPoint(dirX, dirY, dirZ));
                viewpoint.SetPerspectiveCameraUpVector(new BC_3DPoint(upX, upY, upZ));
                viewpoint.SetPerspectiveCameraFieldOfView(fieldOfView);
            }
            else
            {
                // Set projection mode to orthogonal
                uint orthIndex = viewpoint.GetProject().GetProjectionTypeIndex("Orthogonal");
                viewpoint.SetProjectionType(orthIndex);

                // Save the camera view
                viewpoint.SetOrthogonalCameraViewPoint(new BC_3DPoint(x, y, z));
                viewpoint.SetOrthogonalCameraDirection(new BC_3DPoint(dirX, dirY, dirZ));
                viewpoint.SetOrthogonalCameraUpVector(new BC_3DPoint(upX, upY, upZ));
                // The viewer's scale is halved before storing; for example a viewer scale of 40.0
                // is saved as 20.0, and this factor must match the reverse conversion when the
                // camera is restored.
                viewpoint.SetOrthogonalCameraViewToWorldScale(viewToWorldScale / 2.0);
            }

            //Get clipping planes
            Utils.GetClippingPlanes(ref viewpoint);

            //Get annotations
            Utils.GetAnnotations(ref viewpoint);

            //Get dimensions
            Utils.GetDimensions(ref viewpoint);

            // NB: Getting hidden elements and colored elements only works
            // on site, because it involves manipulations that are impossible
            // to undo for a single view.
            Utils.AddComponents(ref viewpoint);
            return (resettingView);
        }

        public static void ZoomTo2D(BC_ViewPoint viewpoint)
        {
            string clientName = viewpoint.GetDrawingViewportClient();

            // 2D cannot be restored, nor are the 3D settings changed,
            // so simply show a message that 2D is a manual operation,
            // which is the best option for now.
            MessageBox.Show(Localization.GetText(Globals.TEXT_2D_CANT_ZOOM, clientName), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Show a message for updating Zoom, only if it hasn't been shown for a given BC_Project
        /// </summary>
        internal static void ShowUpdateMessageForProjectOnce()
        {
            // Skips the warning entirely when the work session is off, and does not record the
            // project as warned.
            if (Globals.mWS_Params.IsEnabled == false)
            {
                // Updating makes no sense when WorkSession is disabled
                return;
            }

            // Determine the active project
            string projectGuid = Globals.mDataModel.GetActiveProject().GetId();

            //Check if the warning is shown already for this project
            if (mUpdateMessageForProjectShownOnce.Contains(projectGuid))
            {
                return;
            }

            // The project is marked only after the dialog closes, so an exception from Show lets
            // the warning appear again next time.
            MessageBox.Show(Localization.GetText(Globals.GUI_WARN_USER_TO_UPDATE_ZOOM), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            //Remember that we've shown this message for this project
            mUpdateMessageForProjectShownOnce.Add(projectGuid);
        }

        /// <summary>
        /// Lives for the process lifetime and is never cleared; GUIDs compare case-insensitively,
        /// so "ABC" and "abc" count as one project.
        /// </summary>
        private static HashSet<String> mUpdateMessageForProjectShownOnce = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// 3D-version
        /// </summary>
        /// <param name="viewpoint"></param>
        /// <param name="issue"></param>
        /// <param name="fullZoom"></param>
        /// <param name="overrideProjectionMode"></param>
        public static void ZoomTo3D(BC_ViewPoint viewpoint, BC_Issue issue, bool fullZoom, bool overrideProjectionMode, bool animateZoomTo)
        {
            // A conflict issue without full conflict support triggers the once-per-project update
            // warning.
            bool bIsConflict = IssueAPI.IsConflictIssue(issue.GetGuid());
            bool bAreAllConflictsSupported = IssueAPI.AreAllConflictsSupported(issue.GetGuid());

            if (bAreAllConflictsSupported == false && bIsConflict == true)
            {
                //Show a message to the user that he should update Zoom (only once per BC_Project)
                ShowUpdateMessageForProjectOnce();
            }

            bool zoomToViewpoint = true;
            bool setComponents = false;
            uint count = viewpoint.GetNumberOfComponentsInSource();
            List<string> selectedGuids = new List<String>();
            List<string> visibleGuids = new List<String>();
            List<string> invisibleGuids = new List<String>();
            Dictionary<string, List<string>> coloredGuidsWithColor = new Dictionary<string, List<String>>();

            // Component matching runs only for a full zoom on a viewpoint that has components;
            // otherwise setComponents stays false and the viewer's component state is left alone.
            if (fullZoom && count > 0)
            {
                // Retrieve all components for this viewpoint
                viewpoint.SetNumberOfComponentsToRetrieve(count);

                try
                {
                    // A failed iterator reset is reported but the lists are still read.
                    viewpoint.MoveComponentIteratorToFirst();
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }

                Utils.GetComponentGuidLists(ref viewpoint,
                            ref selectedGuids,   /* contains selected GUIDs   */
                            ref visibleGuids,    /* contains visible GUIDs    */
                            ref invisibleGuids,  /* contains invisible GUIDs  */
                            ref coloredGuidsWithColor /* contains colored GUIDs */);

                // Only do full zoom when there are components
                IssueAPI.ClearLists();

                //Find all components
                long foundDirectly = Utils.FindComponents(ref viewpoint,
                    ref selectedGuids,   /* contains selected GUIDs   */
                    ref visibleGuids,    /* contains visible GUIDs    */
                    ref invisibleGuids,  /* contains invisible GUIDs  */
                    ref coloredGuidsWithColor /* contains colored GUIDs */);

                // Coloured GUIDs are counted separately because they are kept in the dictionary,
                // not the three lists.
                bool noComponentsFound = foundDirectly == 0;

                //And also calculate how many components we found in the additional information (when merging)
                long foundSecondary = 0;
                // Example: 2 selected, 3 visible, 0 invisible and 4 coloured make 9; if
                // foundDirectly is 7, components are reported as not all found.
                foreach (KeyValuePair<string, List<String>> kvp in coloredGuidsWithColor)
                {
                    foundSecondary += kvp.Value.Count;
                }

                //Check if we found all components
                bool componentsNotAllFound = (selectedGuids.Count + visibleGuids.Count + invisibleGuids.Count + foundSecondary != foundDirectly) && foundDirectly > 0;

                // Ask the user if components are missing even though they are available (Very strange edge-case)
                if (noComponentsFound)
                {
                    // The issue API counts the components it cannot find: with none missing, the
                    // viewpoint's lists are applied without a message.
                    setComponents = true;
                }
                else if (componentsNotAllFound)
                {
                    setComponents = true;
                    Globals.AddZoomMessage(Localization.GetText(Globals.COMPONENTS_NOT_ALL_FOUND), Globals.ZOOMMESSAGE_ORDER_COMPONENTS_NOT_FOUND);
                }
                else if (Globals.triggerComponentDialog)
                {
                    // Reached only when no component was found and the dialog flag is set;
                    // answering No skips the whole zoom, but the zoom message is still shown.
                    if (MessageBox.Show(Localization.GetText(Globals.TEXT_COMPONENTS_NONE_FOUND_PROCEED), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // User requested perform 'Zoom To'
                        Globals.AddZoomMessage(Localization.GetText(Globals.COMPONENTS_NONE_FOUND), Globals.ZOOMMESSAGE_ORDER_COMPONENTS_NOT_FOUND);
                    }
                    else
                    {
                        // User answered 'No', so don't apply 'Zoom To'
                        zoomToViewpoint = false;
                    }

                }
            }

            if (zoomToViewpoint)
            {
                // Only zoom-to the default view when appropriate
                bool isDefaultView = issue.HasDefaultViewPoint() && issue.GetDefaultViewPoint().GetGuid() == viewpoint.GetGuid();
                // The conflict zoom applies only to the issue's default viewpoint; any other
                // viewpoint always needs a full view restore.
                bool isConflictZoomRestoreNeeded = !isDefaultView;

                // Keep track of the element GUIDs to zoom-to, in case of a conflict issue
                List<ulong> zoomIfcElementUniqueIDs = new List<ulong>();

                // Perform BCF conflict-specific actions, when applicable
                if (bAreAllConflictsSupported == true && isDefaultView == true)
                {
                    // A successful conflict zoom replaces RestoreView; on failure the restore
                    // below still runs.
                    isConflictZoomRestoreNeeded = !IssueAPI.ZoomToConflictIssue(issue.GetGuid(), animateZoomTo, zoomIfcElementUniqueIDs);
                }
                else
                {
                    isConflictZoomRestoreNeeded = true;
                }

                // Restore the view if needed
                if (isConflictZoomRestoreNeeded == true)
                {
                    // Component colours are restored only for a full zoom with colour display
                    // enabled.
                    IssueAPI.RestoreView((fullZoom && Globals.showComponentColor), fullZoom, true, true, true);
                }

                if (setComponents)
                {
                    // Viewers without full conflict support get no colouring for conflict issues.
                    if (!bAreAllConflictsSupported && bIsConflict)
                    {
                        // Clear the colored GUIDs-list when applying this on older BCZoom-versions than 6.00
                        coloredGuidsWithColor.Clear();
                    }

                    // Usual case
                    Utils.SetComponents(ref viewpoint,
                      ref selectedGuids,   /* contains selected GUIDs   */
                      ref visibleGuids,    /* contains visible GUIDs    */
                      ref invisibleGuids,  /* contains invisible GUIDs  */
                      ref coloredGuidsWithColor /* contains colored GUIDs */);
                }

                // Update the camera and clipping planes etc with the values from the viewpoint
                UpdateViewFromViewpoint(ref viewpoint, animateZoomTo);
            }

            //show zoom message at end
            ShowZoomMessage();
        }

        /// <summary>
        /// Order is fixed: camera first, then clipping planes, annotations and dimensions.
        /// </summary>
        private static void UpdateViewFromViewpoint(ref BC_ViewPoint viewpoint, bool animateZoomTo)
        {
            Utils.SetCamera(ref viewpoint, animateZoomTo);
            Utils.SetClippingPlanes(ref viewpoint);
            Utils.SetAnnotations(ref viewpoint);
            Utils.SetDimensions(ref viewpoint);
        }

        /// <summary>
        /// Select ONE component in the 3D model of the Zoom-engine, or de-select all when guid is "". 
        /// This method is also called by the BCF-Manager (when BC_Issue_Entry-items are selected)
        /// </summary>
        /// <param name="ifcGuid"></param>
        public static bool SelectComponent(string ifcGuid)
        {
            // Passes the single GUID as a one-item list, so an empty string is forwarded rather
            // than being turned into an empty list.
            IssueAPI.SetSelectedComponents(new List<string>() { ifcGuid });
            return true;
        }

        public static bool SelectComponents(string[] ifcGuids)
        {
            IssueAPI.SetSelectedComponents(ifcGuids);
            return true;
        }

        public static string GetComponentIfcType(String ifcGuid)
        {
            return IssueAPI.GetIfcTypeByIfcGuid(ifcGuid);
        }

        public static void SetBoundingBox()
        {
            IssueAPI.CreateSectionBox();
        }

        public static Zoom.Issues.ManagedClashResultsIssueInfo GetSelectedClashes()
        {
            return (IssueAPI.GetSelectedClashes());
        }

        public static uint GetAmountOfSelectedClashes()
        {
            return (IssueAPI.GetAmountOfSelectedClashes());
        }

        public static uint GetAmountOfSelectedClashGroups()
        {
            return (IssueAPI.GetAmountOfSelectedClashGroups());
        }

        public static void ReportClashesById(string[] clashIds, string issueGuid)
        {
            IssueAPI.ReportClashesById(clashIds, issueGuid);
        }

        public static void ShowClashesById(string[] selectedClashIds, string[] allSelectedComponentGuids)
        {
            IssueAPI.ShowClashesById(selectedClashIds, allSelectedComponentGuids);
        }

        public static void RefreshSynchronizationButtonStatus()
        {
            IssueAPI.RefreshSynchronizationButtonStatus();
        }

        /// <summary>
        /// Unlike the other GetComponentGuidLists-methods, this version doesn't use BC_ViewPoint, so it may be called when the ViewpointUI isn't visible etc. *
        /// </summary>
        /// <param name="issueGuid"></param>
        /// <param name="viewpointGuid"></param>
        /// <param name="selectedGuids"></param>
        /// <param name="visibleGuids"></param>
        /// <param name="invisibleGuids"></param>
        /// <param name="dictColored"></param>
        public static void GetComponentGuidLists(string issueGuid, string viewpointGuid, ref List<string> selectedGuids, ref List<string> visibleGuids, ref List<string> invisibleGuids, ref Dictionary<string, List<string>> dictColored)
        {
            // Looks up only the active project; an unknown issue or viewpoint returns silently and
            // leaves the lists unchanged.
            BC_Issue issue = Globals.mDataModel.GetActiveProject().GetIssueByGuid(issueGuid);

            if (null == issue) return;

            BC_ViewPoint viewpoint = issue.GetViewPointByGuid(viewpointGuid);

            if (null == viewpoint) return;

            Utils.GetComponentGuidLists(ref viewpoint,
                            ref selectedGuids,   /* contains selected GUIDs   */
                            ref visibleGuids,    /* contains visible GUIDs    */
                            ref invisibleGuids,  /* contains invisible GUIDs  */
                            ref dictColored /* contains colored GUIDs */);
        }

    }
}
