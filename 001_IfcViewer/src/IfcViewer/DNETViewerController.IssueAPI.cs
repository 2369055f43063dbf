namespace IfcViewer
{
    /// <summary>
    /// The viewer functions the issue panel reaches through Zoom.IssueAPI: camera, projection,
    /// section box and screenshots of the active viewer.
    /// </summary>
    public unsafe partial class DNETViewerController
    {
        public static double[] IssueApiGetCamera() => Module1.IssueApi_GetCamera();

        public static void IssueApiSetCamera(double[] camera, bool perspective) => Module1.IssueApi_SetCamera(camera, perspective);

        public static bool IssueApiIsCameraPerspective() => Module1.IssueApi_IsCameraPerspective();

        public static void IssueApiCreateSectionBox() => Module1.IssueApi_CreateSectionBox();

        public static byte[] IssueApiTakeScreenshot(out uint width) => Module1.IssueApi_TakeScreenshot(out width);
    }
}
