/*
 * Static state and viewer calls behind the issue panel. Camera, projection, section box,
 * screenshots, and component visibility and selection pass through DNETViewerController. Component
 * lists, colours, clipping planes, annotations, dimensions, loaded issues, reported clashes, the
 * screenshot batch, progress and tracked events live in static fields here. Find calls store a
 * guid list under a list number, and later Set calls read it back, so a Find must come before the
 * Set that uses its list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using IfcViewer;
using Zoom.Conflicts;
using Zoom.Issues;

namespace Zoom
{
    /// <summary>
    /// The viewer side the issue panel calls: camera, screenshots, components, clipping planes,
    /// annotations, dimensions, issue pins, clashes, progress and analytics. Camera, projection,
    /// section box, screenshots and the components (found, selected, hidden) go to the viewer through
    /// DNETViewerController; what the viewer keeps for the panel (the issue pins, the component
    /// lists found last, the colours) is held here.
    /// </summary>
    public static class IssueAPI
    {
        /// <summary>
        /// Keyed by issue guid. ModifyLoadedIssueList overwrites an entry with the same guid, so
        /// each guid appears once.
        /// </summary>
        private static readonly Dictionary<string, ManagedIssueData> loadedIssues = new Dictionary<string, ManagedIssueData>();
        private static readonly List<string> selectedIssueGuids = new List<string>();
        /// <summary>
        /// Screenshots are kept in capture order, and a screenshot's index is its position in this
        /// list. AddScreenShotToBatch hands the index out and GetScreenShotFromBatch reads it back,
        /// and nothing here removes entries.
        /// </summary>
        private static readonly List<byte[]> screenshotBatch = new List<byte[]>();
        /// <summary>
        /// Guid lists by list number (1 visible, 2 invisible, 3 selected). Each is replaced whole
        /// by the next Find for that number, and a copy is stored so later changes to the caller's
        /// list do not reach it.
        /// </summary>
        private static readonly Dictionary<int, List<string>> componentLists = new Dictionary<int, List<string>>();
        /// <summary>
        /// Guid lists by colour string. GetComponents looks a guid up here and takes the first
        /// colour whose list contains it.
        /// </summary>
        private static readonly Dictionary<string, List<string>> colouredComponents = new Dictionary<string, List<string>>();
        /// <summary>
        /// Clash ids by issue guid. An issue guid counts as a conflict issue exactly when it has an
        /// entry here.
        /// </summary>
        private static readonly Dictionary<string, List<string>> reportedClashes = new Dictionary<string, List<string>>();
        private static readonly List<string> shownClashes = new List<string>();
        private static ManagedBcClippingPlane[] clippingPlanes = new ManagedBcClippingPlane[0];
        private static ManagedBcAnnotation[] annotations = new ManagedBcAnnotation[0];
        private static ManagedBcDimension[] dimensions = new ManagedBcDimension[0];
        /// <summary>
        /// Three flags that are cloned on the way in and out, so callers never share this array.
        /// </summary>
        private static bool[] updateConflictSettings = { true, true, false };

        // Components lists the viewpoint code passes by number (Utils.ComponentsListType).
        private const int VisibleList = 1, InvisibleList = 2, SelectedList = 3;

        /// <summary>Analytics events the panel tracked, in order.</summary>
        public static readonly List<string> TrackedEvents = new List<string>();

        /// <summary>Progress shown for long runs: (current, total, text).</summary>
        public static (int Current, int Total, string Text) Progress { get; private set; }

        public static void TakeScreenshot(out byte[] bytes, out uint width)
        {
            bytes = DNETViewerController.IssueApiTakeScreenshot(out width);
        }

        public static void AddScreenShotToBatch(out uint index)
        {
            TakeScreenshot(out byte[] bytes, out _);
            // The index is the count before adding, so the first screenshot gets 0, the second 1,
            // and so on.
            index = (uint)screenshotBatch.Count;
            screenshotBatch.Add(bytes);
        }

        public static void GetScreenShotFromBatch(uint index, out byte[] bytes, out uint width)
        {
            // An index past the end gives null bytes and width 0 instead of throwing. Otherwise
            // the width is found by decoding the stored bytes as an image; for example, index 2
            // with three stored returns the third screenshot.
            bytes = index < screenshotBatch.Count ? screenshotBatch[(int)index] : null;
            width = bytes == null ? 0 : (uint)Image.FromStream(new MemoryStream(bytes)).Width;
        }

        // Camera
        public static void GetCamera(out double x, out double y, out double z, out double dirX, out double dirY, out double dirZ,
            out double upX, out double upY, out double upZ, out double fieldOfView, out double viewToWorldScale)
        {
            double[] camera = DNETViewerController.IssueApiGetCamera();
            x = camera[0]; y = camera[1]; z = camera[2];
            dirX = camera[3]; dirY = camera[4]; dirZ = camera[5];
            upX = camera[6]; upY = camera[7]; upZ = camera[8];
            fieldOfView = camera[9]; viewToWorldScale = camera[10];
        }

        public static bool IsCameraPerspective() => DNETViewerController.IssueApiIsCameraPerspective();

        public static void SetPerspectiveCamera(double x, double y, double z, double dirX, double dirY, double dirZ,
            double upX, double upY, double upZ, double fieldOfView, bool animate)
        {
            double[] camera = DNETViewerController.IssueApiGetCamera();
            // The current camera is read only to carry its view-to-world scale (index 10) into the
            // new array, since a perspective call supplies a field of view but no scale. The true
            // flag asks for perspective.
            DNETViewerController.IssueApiSetCamera(new[] { x, y, z, dirX, dirY, dirZ, upX, upY, upZ, fieldOfView, camera[10] }, true);
        }

        public static void SetOrthographicCamera(double x, double y, double z, double dirX, double dirY, double dirZ,
            double upX, double upY, double upZ, double viewToWorldScale, bool animate)
        {
            double[] camera = DNETViewerController.IssueApiGetCamera();
            // This mirrors the perspective case: the current field of view (index 9) is kept, the
            // given scale is set, and false asks for orthographic.
            DNETViewerController.IssueApiSetCamera(new[] { x, y, z, dirX, dirY, dirZ, upX, upY, upZ, camera[9], viewToWorldScale }, false);
        }

        public static void RestoreView(bool restoreColours, bool restoreVisibility, bool restoreSelection, bool restoreClipping, bool restoreCamera)
        {
            // Visibility and selection are reset by passing empty guid lists to the viewer's hide
            // and select calls. Colours and clipping are reset by clearing or replacing the stored
            // data.
            if (restoreColours) colouredComponents.Clear();
            if (restoreVisibility) DNETViewerController.IssueApiHideComponents(new string[0], false);
            if (restoreSelection) DNETViewerController.IssueApiSelectComponents(new string[0]);
            if (restoreClipping) clippingPlanes = new ManagedBcClippingPlane[0];
        }

        public static void CreateSectionBox() => DNETViewerController.IssueApiCreateSectionBox();

        // Components: finding a list keeps it for the calls that set the view, and tells how many of
        // its components the loaded models lack (0: all found).
        private static int FindComponents(int list, List<string> guids)
        {
            // The list is copied before it is stored, and the viewer's count is returned
            // unchanged.
            componentLists[list] = new List<string>(guids);
            return DNETViewerController.IssueApiFindComponents(guids);
        }

        public static int FindVisibleComponents(List<string> guids) => FindComponents(VisibleList, guids);

        public static int FindInvisibleComponents(List<string> guids) => FindComponents(InvisibleList, guids);

        public static int FindSelectedComponents(List<string> guids) => FindComponents(SelectedList, guids);

        public static int FindColoredComponents(string colour, List<string> guids)
        {
            // Works like FindComponents but stores by colour, and a second call for the same
            // colour replaces its list.
            colouredComponents[colour] = new List<string>(guids);
            return DNETViewerController.IssueApiFindComponents(guids);
        }

        /// <summary>
        /// Shows only the components of the visible list found last (all when none was found), or
        /// hides those of the invisible list and shows the others.
        /// </summary>
        public static void SetComponentsVisibility(bool modifyCurrent, int list)
        {
            // TryGetValue leaves guids null for a list number never found, and then an empty list
            // goes to the viewer with hideOthers false. hideOthers is true only for list 1 when a
            // list is stored.
            componentLists.TryGetValue(list, out var guids);
            DNETViewerController.IssueApiHideComponents(guids ?? new List<string>(), list == VisibleList && guids != null);
        }

        public static void SetComponentsColour(string colour)
        {
            // Only makes sure the colour has a list, leaving an existing one untouched, and makes
            // no viewer call.
            if (!colouredComponents.ContainsKey(colour)) colouredComponents[colour] = new List<string>();
        }

        public static void SetSelectedComponents(int list) =>
            SetSelectedComponents(componentLists.TryGetValue(list, out var l) ? l : new List<string>());

        public static void SetSelectedComponents(IEnumerable<string> guids) => DNETViewerController.IssueApiSelectComponents(guids);

        /// <summary>
        /// The components of the view as the viewer keeps them: the shown ones (visibleOnly), the
        /// selected ones (selectedOnly), or else the selected (saveSelected) and coloured
        /// (saveColour) ones; with their selection and colours.
        /// </summary>
        public static ManagedBcComponent[] GetComponents(bool visibleOnly, bool selectedOnly, bool saveSelected, bool saveColour)
        {
            // Gives the first colour whose stored list holds the guid, or an empty string when
            // none does, so an empty string means uncoloured.
            string Colour(string g) => colouredComponents.FirstOrDefault(c => c.Value.Contains(g)).Key ?? "";
            return DNETViewerController.IssueApiGetComponents()
                .Where(c => visibleOnly ? c.Shown : c.Selected && (selectedOnly || saveSelected) || !selectedOnly && saveColour && Colour(c.Guid) != "")
                .Select(c => new ManagedBcComponent { IfcGuid = c.Guid, Selected = saveSelected && c.Selected, HexColour = saveColour ? Colour(c.Guid) : "" }).ToArray();
        }

        public static string GetIfcTypeByIfcGuid(string ifcGuid) => DNETViewerController.IssueApiGetIfcClass(ifcGuid);

        public static void ClearLists()
        {
            // Empties the found lists and colours, so later Set calls by list number act on empty
            // lists.
            componentLists.Clear();
            colouredComponents.Clear();
        }

        // Clipping planes, annotations, dimensions
        public static void SetClippingPlanes(ManagedBcClippingPlane[] planes) => clippingPlanes = planes ?? new ManagedBcClippingPlane[0];

        /// <summary>
        /// Returns the stored array itself. Null input is stored as an empty array, so this never
        /// returns null.
        /// </summary>
        public static ManagedBcClippingPlane[] GetClippingPlanes() => clippingPlanes;

        public static void SetAnnotations(ManagedBcAnnotation[] list) => annotations = list ?? new ManagedBcAnnotation[0];

        public static ManagedBcAnnotation[] GetAnnotations() => annotations;

        public static void SetDimensions(ManagedBcDimension[] list) => dimensions = list ?? new ManagedBcDimension[0];

        public static ManagedBcDimension[] GetDimensions() => dimensions;

        // Issue pins
        public static bool AreIssuePinsEnabled() => true;

        public static void ClearLoadedIssueList() => loadedIssues.Clear();

        public static void ModifyLoadedIssueList(List<ManagedIssueData> updated, List<ManagedIssueData> added, List<string> removed)
        {
            // Updated and added issues are written the same way, replacing any entry with the same
            // guid. Removals run afterwards, so a guid that is both added and removed ends up
            // absent.
            foreach (var issue in updated.Concat(added)) loadedIssues[issue.guid] = issue;
            foreach (var guid in removed) loadedIssues.Remove(guid);
        }

        /// <summary>The issue pins the viewer shows.</summary>
        public static IReadOnlyCollection<ManagedIssueData> LoadedIssues => loadedIssues.Values;

        public static void UpdateSelectionIssueList(List<string> guids)
        {
            // The selection is replaced, not merged.
            selectedIssueGuids.Clear();
            selectedIssueGuids.AddRange(guids);
        }

        // Clashes and conflict issues: an issue made from clashes is a conflict issue.
        public static ManagedClashResultsIssueInfo GetSelectedClashes() => DNETViewerController.IssueApiGetSelectedClashes();

        /// <summary>
        /// Each count calls GetSelectedClashes again, so it reflects the viewer's selection at that
        /// moment.
        /// </summary>
        public static uint GetAmountOfSelectedClashes() => (uint)GetSelectedClashes().Clashes.Length;

        public static uint GetAmountOfSelectedClashGroups() => (uint)GetSelectedClashes().Groups.Length;

        public static void ReportClashesById(string[] clashIds, string issueGuid)
        {
            // A second report for the same issue replaces its clash ids before the viewer is told.
            reportedClashes[issueGuid] = clashIds.ToList();
            DNETViewerController.IssueApiReportClashes(clashIds);
        }

        public static void ShowClashesById(string[] clashIds, string[] componentGuids)
        {
            // Replaces the shown clash ids, then selects the given components in the viewer.
            shownClashes.Clear();
            shownClashes.AddRange(clashIds);
            SetSelectedComponents(componentGuids);
        }

        public static bool IsConflictIssue(string issueGuid) => reportedClashes.ContainsKey(issueGuid);

        public static bool AreAllConflictsSupported(string issueGuid) => IsConflictIssue(issueGuid);

        public static string[] GetConflictIssues(string[] issueGuids) => issueGuids.Where(IsConflictIssue).ToArray();

        /// <summary>The clashes of the issue as the viewer knows them now: found by the last run of their rule
        /// (reported), no longer found (resolved), or their rule not run since (unknown).</summary>
        public static ManagedIssueConflictStatus GetIssueConflictStatus(string issueGuid)
        {
            // Each stored clash id is put to the viewer, which answers true, false or null, and an
            // issue with no entry gives all three counts 0. For example, answers [true, null,
            // false, true] give 2 reported, 1 resolved and 1 unknown.
            var found = (reportedClashes.TryGetValue(issueGuid, out var c) ? c : new List<string>()).Select(DNETViewerController.IssueApiIsClashFound).ToList();
            return new ManagedIssueConflictStatus { NumReported = found.Count(f => f == true), NumResolved = found.Count(f => f == false), NumUnknown = found.Count(f => f == null) };
        }

        public static bool UpdateConflictIssue(string issueGuid) => IsConflictIssue(issueGuid);

        public static bool ZoomToConflictIssue(string issueGuid, bool animate) => ZoomToConflictIssue(issueGuid, animate, new List<ulong>());

        public static bool ZoomToConflictIssue(string issueGuid, bool animate, List<ulong> zoomIfcElementUniqueIDs)
        {
            // An issue with no reported clashes returns false and changes nothing. Otherwise its
            // clashes are shown again with the currently selected components passed back as the
            // selection.
            if (!reportedClashes.TryGetValue(issueGuid, out var clashes)) return false;
            ShowClashesById(clashes.ToArray(), GetComponents(false, true, true, false).Select(c => c.IfcGuid).ToArray());
            return true;
        }

        /// <summary>
        /// True once any issue has had clashes reported.
        /// </summary>
        public static bool ShouldShowUpdateIssues() => reportedClashes.Count > 0;

        /// <summary>
        /// The array is cloned in both directions, so the stored flags change only through
        /// SetUpdateConflictSettings.
        /// </summary>
        public static bool[] GetUpdateConflictSettings() => (bool[])updateConflictSettings.Clone();

        public static void SetUpdateConflictSettings(bool[] settings) => updateConflictSettings = (bool[])settings.Clone();

        public static void RefreshSynchronizationButtonStatus() { }

        // Progress and analytics
        public static void StartProgress(int total, string text) => Progress = (0, total, text);

        /// <summary>
        /// Keeps the total set by StartProgress, and only current and text change.
        /// </summary>
        public static void UpdateProgress(int current, string text) => Progress = (current, Progress.Total, text);

        public static void EndProgress() => Progress = (0, 0, "");

        public static void TrackEvent(string category, string eventName) => TrackedEvents.Add(category + "/" + eventName);

        /// <summary>
        /// Events are stored as category/name, with =value appended when a number is given; for
        /// example, (View, Zoom, 3) is stored as View/Zoom=3.
        /// </summary>
        public static void TrackEvent(string category, string eventName, int value) => TrackedEvents.Add(category + "/" + eventName + "=" + value);
    }
}
