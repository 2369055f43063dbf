// Stand-in for the viewer core's camera, navigation and floor plans (an engine that cannot be
// had). The viewer's one camera is the one the issue panel reads for its viewpoints
// (IssueApiNatives.cs): position, direction, up, field of view and the orthographic view height.
// Mouse drags orbit (left button in orbit mode), turn (left button in fly mode) or pan (other
// buttons), the wheel zooms, the flying keys move the camera on each tick while held, zoom
// extents, restore view and the look-to sides fit the models' extents (the box of their elements'
// placements, IfcModel.cs), zoom to area brings the dragged rectangle to fill the view; the field of
// view is the user's setting. Automatic floor plans are the storeys of the loaded models: showing one looks
// down on the storey at its elevation with the orthographic camera. Once the GUI is initialized, a
// changed value of the controller has the frontend update its menus and buttons, as the core
// does through ViewerView.UpdateGUI. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using IfcViewer;

internal unsafe partial class Module1
{
    /// <summary>From the camera to the point it orbits around and zooms to.</summary>
    private static double cameraDistance = 10;
    /// <summary>The direction of the home view restore view goes back to: down on the models from the front left.</summary>
    private static readonly double[] HomeDirection = { 1, 1, -1 };

    private static double[] Vec(double x, double y, double z) { return new[] { x, y, z }; }
    private static double[] Add(double[] a, double[] b, double k) { return Vec(a[0] + k * b[0], a[1] + k * b[1], a[2] + k * b[2]); }
    private static double Dot(double[] a, double[] b) { return a[0] * b[0] + a[1] * b[1] + a[2] * b[2]; }
    private static double[] Cross(double[] a, double[] b) { return Vec(a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0]); }
    private static double[] Unit(double[] a) { double l = Math.Sqrt(Dot(a, a)); return Vec(a[0] / l, a[1] / l, a[2] / l); }
    /// <summary>The vector turned by the angle (radians) around the unit axis.</summary>
    private static double[] Turn(double[] v, double[] axis, double angle) { return Add(Add(Vec(v[0] * Math.Cos(angle), v[1] * Math.Cos(angle), v[2] * Math.Cos(angle)), Cross(axis, v), Math.Sin(angle)), axis, Dot(axis, v) * (1 - Math.Cos(angle))); }

    private static double[] CameraPosition => issueApiCamera.Take(3).ToArray();
    private static double[] CameraDirection => issueApiCamera.Skip(3).Take(3).ToArray();
    private static double[] CameraTarget => Add(CameraPosition, CameraDirection, cameraDistance);
    /// <summary>The camera's field of view (degrees): the user's setting.</summary>
    private static double FieldOfView() { return issueApiCamera[9] = ZoomUserData.GetFloat("FieldOfView", 45f); }

    /// <summary>Points the camera along the direction at the target from the distance, with the world's Z (or Y, looking straight down or up) as up.</summary>
    private static void Look(double[] target, double[] direction, double distance)
    {
        double[] d = Unit(direction), side = Cross(d, Vec(0, 0, 1));
        double[] up = Dot(side, side) < 1e-9 ? Vec(0, 1, 0) : Unit(Cross(side, d));
        Array.Copy(Add(target, d, -distance).Concat(d).Concat(up).ToArray(), issueApiCamera, 9);
        // The orthographic view is as high as the perspective view is at the target.
        issueApiCamera[10] = 2 * distance * Math.Tan(FieldOfView() * Math.PI / 360);
        cameraDistance = distance;
    }

    /// <summary>Looks along the direction at the box of the placed, shown elements of the loaded models that match; false when there are none.</summary>
    private static bool VcFit(ViewerControllerState s, double[] direction, Func<IfcElement, bool> match)
    {
        var points = s.Models.Where(m => m.Loaded && m.Ifc != null).SelectMany(m => m.Ifc.Elements)
            .Where(e => e.Location != null && !s.Hidden.Contains(e.Entity) && match(e)).Select(e => e.Location).ToList();
        if (points.Count == 0) return false;
        double[] min = Enumerable.Range(0, 3).Select(i => points.Min(p => p[i])).ToArray(), max = Enumerable.Range(0, 3).Select(i => points.Max(p => p[i])).ToArray();
        double[] diagonal = Add(max, min, -1);
        double radius = Math.Max(1, Math.Sqrt(Dot(diagonal, diagonal)) / 2);
        Look(Add(min, diagonal, 0.5), direction, radius / Math.Sin(FieldOfView() * Math.PI / 360));
        return true;
    }

    /// <summary>Restore view: the home view of all models, or the start view when no model is placed.</summary>
    private static void VcRestoreView(ViewerControllerState s)
    {
        if (!VcFit(s, HomeDirection, e => true)) Look(Vec(0, 0, 0), Vec(0, 0, -1), 10);
    }

    /// <summary>Looks at the models' box from a side (around the target when no model is placed).</summary>
    private static void VcLookTo(ViewerControllerState s, double[] direction)
    {
        if (!VcFit(s, direction, e => true)) Look(CameraTarget, direction, cameraDistance);
    }

    /// <summary>
    /// Zoom to area: the camera looks at the middle of the rectangle dragged in the view (taken as the
    /// snapshot's pixels) from so near that the rectangle fills the view; a click zooms nothing.
    /// </summary>
    private static void VcZoomToRectangle(float[] from, float x, float y)
    {
        double width = Math.Abs(x - from[0]), height = Math.Abs(y - from[1]), perPixel = issueApiCamera[10] / issueApiViewHeight;
        if (width < 1 && height < 1) return;
        double[] up = issueApiCamera.Skip(6).Take(3).ToArray(), right = Cross(CameraDirection, up);
        double[] target = Add(Add(CameraTarget, right, ((from[0] + x) / 2 - issueApiViewWidth / 2) * perPixel), up, (issueApiViewHeight / 2 - (from[1] + y) / 2) * perPixel);
        Look(target, CameraDirection, cameraDistance * Math.Max(width / issueApiViewWidth, height / issueApiViewHeight));
    }

    /// <summary>The wheel zooms to the target: a notch (120) brings the camera a tenth closer.</summary>
    private static void VcZoom(float delta) { Look(CameraTarget, CameraDirection, cameraDistance * Math.Pow(0.9, delta / 120)); }

    /// <summary>A mouse move with a button held orbits, turns or pans the camera by the distance moved.</summary>
    private static void VcNavigate(ViewerControllerState s, string what, float x, float y)
    {
        float[] last = s.Get<float[]>("MousePosition", null);
        int button = s.Get("MouseButton", -1);
        if (what != "Move" || last == null || button < 0 || s.Get("DrawingAnnotation", false) || s.Get("DimensionsEnabled", false) || s.Get("DrawingRubberBand", false)) return;
        double dx = x - last[0], dy = y - last[1];
        double[] d = CameraDirection, side = Cross(d, Vec(0, 0, 1));
        if (button == (int)ManagedEventType.LeftButton)
        {
            double[] target = s.Get("Orbit", true) ? CameraTarget : null;
            d = Turn(d, Vec(0, 0, 1), -dx * 0.01);
            if (Dot(side, side) > 1e-9) d = Turn(d, Unit(Cross(d, Vec(0, 0, 1))), -dy * 0.01);
            Look(target ?? Add(CameraPosition, d, cameraDistance), d, cameraDistance);
        }
        else
        {
            // Panning moves the view by the mouse's distance at the target's depth (the view is taken as 600 pixels high).
            double perPixel = issueApiCamera[10] / 600;
            Look(Add(Add(CameraTarget, Unit(Dot(side, side) > 1e-9 ? side : Vec(1, 0, 0)), -dx * perPixel), issueApiCamera.Skip(6).Take(3).ToArray(), dy * perPixel), d, cameraDistance);
        }
    }

    /// <summary>Values that follow the mouse and the timers; the menus and buttons show none of them.</summary>
    private static readonly HashSet<string> UnshownValues = new HashSet<string> { "Ticks", "TooltipPending", "MouseOverPending", "MousePosition", "MouseDownAt", "MouseButton", "MouseInView", "Modifiers", "Zoom", "Trackpad" };
    private static bool updatingGui;

    /// <summary>Once the GUI is initialized, a changed value has the frontend update its menus and buttons (ViewerView.UpdateGUI).</summary>
    internal static void VcValueChanged(ViewerControllerState s, string key)
    {
        if (updatingGui || UnshownValues.Contains(key) || !s.Get("GuiInitialized", false)) return;
        updatingGui = true;
        try { (s.Frontend.View as ViewerView)?.UpdateGUI(); }
        finally { updatingGui = false; }
    }

    /// <summary>The regular tick: in fly mode the held flying keys move the camera.</summary>
    private static void VcTick(ViewerControllerState s)
    {
        double step = 0.1 * ZoomUserData.GetFloat("WalkSpeedLevel", 1f);
        double[] d = CameraDirection, right = Cross(d, issueApiCamera.Skip(6).Take(3).ToArray()), move = new double[3];
        foreach (int key in s.Get("Orbit", true) ? new int[0] : s.PressedKeys.ToArray())
        {
            switch ((ManagedKeyboardKey)key)
            {
            case ManagedKeyboardKey.W: case ManagedKeyboardKey.UpArrow: move = Add(move, d, step); break;
            case ManagedKeyboardKey.S: case ManagedKeyboardKey.DownArrow: move = Add(move, d, -step); break;
            case ManagedKeyboardKey.D: move = Add(move, right, step); break;
            case ManagedKeyboardKey.A: move = Add(move, right, -step); break;
            case ManagedKeyboardKey.PageUp: move = Add(move, Vec(0, 0, 1), step); break;
            case ManagedKeyboardKey.PageDown: move = Add(move, Vec(0, 0, 1), -step); break;
            }
        }
        if (Dot(move, move) > 0) Array.Copy(Add(CameraPosition, move, 1), issueApiCamera, 3);
    }

    /// <summary>The storeys of the loaded models, which automatic floor plans are made of; none while automatic floor plans are off.</summary>
    private static IEnumerable<IfcElement> VcFloorPlans(ViewerControllerState s)
    {
        return s.Get("AutomaticFloorPlans", false) ? s.Models.Where(m => m.Loaded && m.Ifc != null).SelectMany(m => m.Ifc.Elements).Where(e => e.IfcClass == "IFCBUILDINGSTOREY") : new IfcElement[0];
    }

    /// <summary>
    /// Shows the floor plan of the storey selected in the tree, or hides it when it is shown: the
    /// orthographic camera looks down on the storey's elements at the storey's elevation. Nothing
    /// happens when the selection is no storey with a floor plan.
    /// </summary>
    private static void VcHideShowFloorPlan(ViewerController* vc)
    {
        var s = VcState(vc);
        var selected = s.Frontend.GetSelectedEntities?.Invoke() ?? new List<ulong>();
        IfcElement storey = VcFloorPlans(s).FirstOrDefault(e => selected.Contains(e.Entity));
        if (storey == null) return;
        if (s.Get("FloorPlan", 0UL) == storey.Entity)
        {
            VcSet(vc, "FloorPlan", 0UL);
            ViewerControllerUsePerspectiveCamera(vc);
            return;
        }
        VcSet(vc, "FloorPlan", storey.Entity);
        if (!VcFit(s, Vec(0, 0, -1), e => e.Parent == storey)) Look(Vec(0, 0, 0), Vec(0, 0, -1), 10);
        Look(Vec(CameraTarget[0], CameraTarget[1], storey.Elevation), Vec(0, 0, -1), cameraDistance);
        ViewerControllerUseOrthographicCamera(vc);
    }
}
