/*
 * Static forwarders that hand each issue panel request to the matching Module1.IssueApi_ function.
 * Every call passes the shared static _viewerController except the screenshot call, which passes
 * only the out width. Nothing is kept here, so each call acts on whatever controller
 * _viewerController holds at that moment.
 */
using System.Collections.Generic;

namespace IfcViewer
{
    /// <summary>
    /// The viewer functions the issue panel reaches through Zoom.IssueAPI: camera, projection,
    /// section box, screenshots and the components (selected, hidden) of the active viewer.
    /// </summary>
    public unsafe partial class DNETViewerController
    {
        /// <summary>
        /// The camera comes back as a flat array, and Zoom.IssueAPI reads position, direction, up
        /// vector, field of view and view-to-world scale from indices 0 to 10.
        /// </summary>
        public static double[] IssueApiGetCamera() => Module1.IssueApi_GetCamera(_viewerController);

        public static void IssueApiSetCamera(double[] camera, bool perspective) => Module1.IssueApi_SetCamera(_viewerController, camera, perspective);

        public static bool IssueApiIsCameraPerspective() => Module1.IssueApi_IsCameraPerspective(_viewerController);

        public static void IssueApiCreateSectionBox() => Module1.IssueApi_CreateSectionBox(_viewerController);

        public static byte[] IssueApiTakeScreenshot(out uint width) => Module1.IssueApi_TakeScreenshot(out width);

        public static int IssueApiFindComponents(List<string> guids) => Module1.IssueApi_FindComponents(_viewerController, guids);

        public static void IssueApiSelectComponents(IEnumerable<string> guids) => Module1.IssueApi_SelectComponents(_viewerController, guids);

        public static void IssueApiHideComponents(IEnumerable<string> guids, bool hideOthers) => Module1.IssueApi_HideComponents(_viewerController, guids, hideOthers);

        public static List<(string Guid, bool Shown, bool Selected)> IssueApiGetComponents() => Module1.IssueApi_GetComponents(_viewerController);

        public static string IssueApiGetIfcClass(string guid) => Module1.IssueApi_GetIfcClass(_viewerController, guid);
    }
}
