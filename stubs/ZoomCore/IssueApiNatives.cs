// Stand-in for the native viewer core's issue API entry points (the functions the C++/CLI bridge
// calls for the issue panel): the viewer's one camera (NavigationNatives.cs moves it; its field of
// view is the user's setting), with the
// projection the viewer's perspective and orthographic commands switch; the section box is the
// viewer's; a screenshot is a blank image of the view, since the renderer draws nothing. With no
// viewer made yet, the calls go to a viewer with nothing loaded.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

internal unsafe partial class Module1
{
    private static readonly double[] issueApiCamera = { 0, 0, 10, 0, 0, -1, 0, 1, 0, 45, 1 };
    private static readonly ViewerControllerState issueApiNoViewer = new ViewerControllerState();
    private static int issueApiViewWidth = 800, issueApiViewHeight = 600;

    private static ViewerControllerState IssueApiViewer(ViewerController* vc) => vc == null ? issueApiNoViewer : VcState(vc);

    /// <summary>Position, direction, up vector, field of view and view-to-world scale.</summary>
    internal static double[] IssueApi_GetCamera(ViewerController* vc) { FieldOfView(); return (double[])issueApiCamera.Clone(); }

    internal static void IssueApi_SetCamera(ViewerController* vc, double[] camera, bool perspective)
    {
        var s = IssueApiViewer(vc);
        Array.Copy(camera, issueApiCamera, issueApiCamera.Length);
        s.Set("Perspective", perspective);
        s.Frontend.Notify?.Invoke(perspective ? "PerspectiveCamera" : "OrthographicCamera");
    }

    internal static bool IssueApi_IsCameraPerspective(ViewerController* vc) => IssueApiViewer(vc).Get("Perspective", true);

    /// <summary>A section box around the models, as the viewer's own section box command makes.</summary>
    internal static void IssueApi_CreateSectionBox(ViewerController* vc) { if (vc != null) ViewerControllerCreateSectionBox(vc, true); }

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
