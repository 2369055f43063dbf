// Stand-in for the native viewer core's issue API entry points (the functions the C++/CLI bridge
// calls for the issue panel): the core keeps the camera, the projection and the section box of the
// one viewer; a screenshot is a blank image of the view, since the renderer draws nothing.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

internal unsafe partial class Module1
{
    private static double[] issueApiCamera = { 0, 0, 10, 0, 0, -1, 0, 1, 0, 60, 1 };
    private static bool issueApiPerspective = true;
    private static bool issueApiSectionBox;
    private static int issueApiViewWidth = 800, issueApiViewHeight = 600;

    internal static double[] IssueApi_GetCamera() => (double[])issueApiCamera.Clone();

    internal static void IssueApi_SetCamera(double[] camera, bool perspective)
    {
        issueApiCamera = (double[])camera.Clone();
        issueApiPerspective = perspective;
    }

    internal static bool IssueApi_IsCameraPerspective() => issueApiPerspective;

    internal static void IssueApi_CreateSectionBox() => issueApiSectionBox = true;

    internal static bool IssueApi_HasSectionBox() => issueApiSectionBox;

    internal static byte[] IssueApi_TakeScreenshot(out uint width)
    {
        width = (uint)issueApiViewWidth;
        using (var bmp = new Bitmap(issueApiViewWidth, issueApiViewHeight))
        using (var g = Graphics.FromImage(bmp))
        using (var ms = new MemoryStream())
        {
            g.Clear(Color.White);
            bmp.Save(ms, ImageFormat.Png);
            return ms.ToArray();
        }
    }
}
