// Stand-in for the native BCF core's BCF file reading and writing (BC_Project Load/Save,
// BC_Issue Save): a .bcfzip/.bcf is a zip with bcf.version and one folder per topic holding
// markup.bcf (topic, comments, viewpoint list), the viewpoints (.bcfv) and their snapshots (.png),
// as the open BCF 2.1 format describes them. Also the point constructors and annotation setters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

internal static partial class BcfCore
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    static string LabelAt(NObj project, string list, uint index)
    {
        var l = Labels(project, list);
        return index < l.Count ? (string)l[(int)index] : "";
    }

    static uint LabelIndex(NObj project, string list, string label)
    {
        var l = Labels(project, list);
        int i = l.IndexOf(label);
        if (i < 0 && !string.IsNullOrEmpty(label)) { l.Add(label); i = l.Count - 1; }
        return (uint)Math.Max(0, i);
    }

    static readonly string[] statusNames = { "Active", "Resolved", "Closed" };

    static string UserName(object user) => (user as NObj)?.Str("Email") ?? "";

    static XElement Xyz(string name, NObj p) => new XElement(name,
        new XElement("X", p?.Get<double>("X").ToString("R", Inv) ?? "0"),
        new XElement("Y", p?.Get<double>("Y").ToString("R", Inv) ?? "0"),
        new XElement("Z", p?.Get<double>("Z").ToString("R", Inv) ?? "0"));

    static NObj Point(XElement e)
    {
        var p = New("BC_3DPoint");
        foreach (var c in new[] { "X", "Y", "Z" })
            p.P[c] = e == null ? 0.0 : double.Parse((string)e.Element(c) ?? "0", Inv);
        return p;
    }

    /// <summary>Writes the issues as a BCF 2.1 zip.</summary>
    public static void WriteBcf(string path, IEnumerable<NObj> issues)
    {
        if (File.Exists(path)) File.Delete(path);
        using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
        {
            Add(zip, "bcf.version", new XDocument(new XElement("Version", new XAttribute("VersionId", "2.1"), new XElement("DetailedVersion", "2.1"))));
            foreach (var issue in issues)
            {
                var project = ProjectOf(issue);
                string guid = issue.Str("Guid");
                var topic = new XElement("Topic",
                    new XAttribute("Guid", guid),
                    new XAttribute("TopicType", LabelAt(project, "IssueType", issue.Get<uint>("IssueType"))),
                    new XAttribute("TopicStatus", statusNames[Math.Min(issue.Get<uint>("Status"), 2u)]),
                    new XElement("Title", issue.Str("Title")),
                    new XElement("Priority", LabelAt(project, "IssuePriority", issue.Get<uint>("Priority"))),
                    new XElement("Index", issue.Get<int>("Index")));
                foreach (var label in issue.List("Labels"))
                    topic.Add(new XElement("Labels", LabelAt(project, "IssueLabel", Convert.ToUInt32(label))));
                topic.Add(new XElement("CreationDate", issue.Str("CreatedOn")),
                    new XElement("CreationAuthor", UserName(issue.Get<NObj>("Creator"))),
                    new XElement("ModifiedDate", issue.Str("ModifiedOn")),
                    new XElement("ModifiedAuthor", UserName(issue.Get<NObj>("Modifier"))));
                if (issue.Get<uint>("EpochDeadline") > 0) topic.Add(new XElement("DueDate", Deadline(issue, "yyyy-MM-ddTHH:mm:ssZ")));
                if (issue.Get<NObj>("Owner") != null) topic.Add(new XElement("AssignedTo", UserName(issue.Get<NObj>("Owner"))));
                topic.Add(new XElement("Description", issue.Str("Description")));
                var markup = new XElement("Markup", topic);
                foreach (NObj c in issue.List("Comments"))
                {
                    var ce = new XElement("Comment", new XAttribute("Guid", c.Str("Guid")),
                        new XElement("Date", c.Str("CreatedOn")),
                        new XElement("Author", UserName(c.Get<NObj>("Creator"))),
                        new XElement("Comment", c.Str("Text")));
                    if (c.Get<NObj>("ViewPoint") != null) ce.Add(new XElement("Viewpoint", new XAttribute("Guid", c.Get<NObj>("ViewPoint").Str("Guid"))));
                    markup.Add(ce);
                }
                var def = DefaultViewPoint(issue);
                foreach (NObj vp in issue.List("ViewPoints").Cast<NObj>().OrderBy(v => v == def ? 0 : 1))
                {
                    string vg = vp.Str("Guid");
                    string vfile = vp == def ? "viewpoint.bcfv" : vg + ".bcfv";
                    var vpe = new XElement("Viewpoints", new XAttribute("Guid", vg), new XElement("Viewpoint", vfile));
                    var image = vp.Get<NObj>("SnapShot")?.Get<byte[]>("Image");
                    if (image != null)
                    {
                        string sfile = vp == def ? "snapshot.png" : vg + ".png";
                        vpe.Add(new XElement("Snapshot", sfile));
                        using (var s = zip.CreateEntry(guid + "/" + sfile).Open()) s.Write(image, 0, image.Length);
                    }
                    markup.Add(vpe);
                    Add(zip, guid + "/" + vfile, new XDocument(Visualization(vp)));
                }
                Add(zip, guid + "/markup.bcf", new XDocument(markup));
            }
        }
    }

    static XElement Visualization(NObj vp)
    {
        var vi = new XElement("VisualizationInfo", new XAttribute("Guid", vp.Str("Guid")));
        var comps = vp.List("Components").Cast<NObj>().ToList();
        if (comps.Count > 0)
        {
            var components = new XElement("Components");
            var selection = comps.Where(c => c.Get<bool>("Selected")).ToList();
            if (selection.Count > 0) components.Add(new XElement("Selection", selection.Select(Component)));
            components.Add(new XElement("Visibility", new XAttribute("DefaultVisibility", "true"),
                new XElement("Exceptions", comps.Where(c => !c.Get<bool>("Visible")).Select(Component))));
            var colored = comps.Where(c => c.Str("Color").Length > 0).GroupBy(c => c.Str("Color")).ToList();
            if (colored.Count > 0) components.Add(new XElement("Coloring", colored.Select(g => new XElement("Color", new XAttribute("Color", g.Key), g.Select(Component)))));
            vi.Add(components);
        }
        bool orthogonal = vp.Get<uint>("ProjectionType") == 1;
        string cam = orthogonal ? "Orthogonal" : "Perspective";
        var camera = new XElement(cam + "Camera",
            Xyz("CameraViewPoint", vp.Get<NObj>(cam + "CameraViewPoint")),
            Xyz("CameraDirection", vp.Get<NObj>(cam + "CameraDirection")),
            Xyz("CameraUpVector", vp.Get<NObj>(cam + "CameraUpVector")));
        camera.Add(orthogonal
            ? new XElement("ViewToWorldScale", vp.Get<double>("OrthogonalCameraViewToWorldScale").ToString("R", Inv))
            : new XElement("FieldOfView", vp.Get<double>("PerspectiveCameraFieldOfView").ToString("R", Inv)));
        vi.Add(camera);
        var planes = vp.List("ClippingPlanes").Cast<NObj>().ToList();
        if (planes.Count > 0)
            vi.Add(new XElement("ClippingPlanes", planes.Select(p => new XElement("ClippingPlane", Xyz("Location", p.Get<NObj>("Location")), Xyz("Direction", p.Get<NObj>("Direction"))))));
        return vi;
    }

    static XElement Component(NObj c) => new XElement("Component", new XAttribute("IfcGuid", c.Str("IfcGlobalId")));

    static void Add(ZipArchive zip, string name, XDocument doc)
    {
        using (var s = zip.CreateEntry(name).Open()) doc.Save(s);
    }

    /// <summary>Reads the topics of a BCF zip into the project as issues, but those whose guid skip answers true for.</summary>
    public static void ReadBcf(NObj project, string path, Func<string, bool> skip = null)
    {
        using (var zip = ZipFile.OpenRead(path))
        {
            foreach (var folder in zip.Entries.Where(e => e.FullName.EndsWith("/markup.bcf")).Select(e => e.FullName.Substring(0, e.FullName.Length - 10)))
            {
                XDocument markup;
                using (var s = zip.GetEntry(folder + "markup.bcf").Open()) markup = XDocument.Load(s);
                var topic = markup.Root.Element("Topic");
                if (topic == null || (skip != null && skip((string)topic.Attribute("Guid")))) continue;
                var issue = NewIssue(project);
                issue.P["Guid"] = (string)topic.Attribute("Guid") ?? issue.Str("Guid");
                issue.P["Title"] = (string)topic.Element("Title") ?? "";
                issue.P["Description"] = (string)topic.Element("Description") ?? "";
                if (int.TryParse((string)topic.Element("Index"), out int index)) issue.P["Index"] = index;
                issue.P["IssueType"] = LabelIndex(project, "IssueType", (string)topic.Attribute("TopicType"));
                int status = Array.IndexOf(statusNames, (string)topic.Attribute("TopicStatus"));
                issue.P["Status"] = (uint)Math.Max(0, status);
                issue.P["Priority"] = LabelIndex(project, "IssuePriority", (string)topic.Element("Priority"));
                foreach (var label in topic.Elements("Labels")) issue.List("Labels").Add(LabelIndex(project, "IssueLabel", label.Value));
                issue.P["CreatedOn"] = (string)topic.Element("CreationDate") ?? Now();
                issue.P["ModifiedOn"] = (string)topic.Element("ModifiedDate") ?? issue.Str("CreatedOn");
                issue.P["Creator"] = UserOf(project, (string)topic.Element("CreationAuthor"));
                issue.P["Modifier"] = UserOf(project, (string)topic.Element("ModifiedAuthor")) ?? issue.P["Creator"];
                if (topic.Element("DueDate") != null)
                    issue.P["EpochDeadline"] = (uint)(DateTime.Parse(topic.Element("DueDate").Value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal) - DateTime.SpecifyKind(new DateTime(1970, 1, 1), DateTimeKind.Utc)).TotalSeconds;
                if (topic.Element("AssignedTo") != null) issue.P["Owner"] = UserOf(project, topic.Element("AssignedTo").Value);
                bool first = true;
                foreach (var v in markup.Root.Elements("Viewpoints"))
                {
                    var vp = NewViewPoint(issue, (string)v.Attribute("Guid"));
                    string vfile = (string)v.Element("Viewpoint");
                    var ventry = vfile == null ? null : zip.GetEntry(folder + vfile);
                    if (ventry != null)
                        using (var s = ventry.Open()) ReadVisualization(vp, XDocument.Load(s).Root);
                    string sfile = (string)v.Element("Snapshot");
                    var sentry = sfile == null ? null : zip.GetEntry(folder + sfile);
                    if (sentry != null)
                        using (var s = sentry.Open())
                        using (var ms = new MemoryStream()) { s.CopyTo(ms); SnapShotOf(vp).P["Image"] = ms.ToArray(); }
                    if (first) { issue.P["DefaultViewPoint"] = vp; first = false; }
                }
                foreach (var c in markup.Root.Elements("Comment"))
                {
                    var comment = NewComment(issue);
                    comment.P["Guid"] = (string)c.Attribute("Guid") ?? comment.Str("Guid");
                    comment.P["Text"] = (string)c.Element("Comment") ?? "";
                    comment.P["CreatedOn"] = comment.P["ModifiedOn"] = (string)c.Element("Date") ?? Now();
                    comment.P["Creator"] = comment.P["Modifier"] = UserOf(project, (string)c.Element("Author"));
                    string vg = (string)c.Element("Viewpoint")?.Attribute("Guid");
                    if (vg != null) comment.P["ViewPoint"] = issue.List("ViewPoints").Cast<NObj>().FirstOrDefault(x => x.Str("Guid") == vg);
                }
                issue.P["Changes"] = false;
            }
        }
    }

    static void ReadVisualization(NObj vp, XElement vi)
    {
        var components = vi.Element("Components");
        if (components != null)
        {
            var all = new Dictionary<string, NObj>();
            NObj Comp(XElement e)
            {
                string g = (string)e.Attribute("IfcGuid") ?? "";
                if (!all.TryGetValue(g, out var c))
                {
                    c = New("BC_Component");
                    c.P["IfcGlobalId"] = g; c.P["Color"] = ""; c.P["Visible"] = true; c.P["Selected"] = false;
                    all[g] = c;
                    vp.List("Components").Add(c);
                }
                return c;
            }
            foreach (var e in components.Element("Selection")?.Elements("Component") ?? Enumerable.Empty<XElement>()) Comp(e).P["Selected"] = true;
            foreach (var e in components.Element("Visibility")?.Element("Exceptions")?.Elements("Component") ?? Enumerable.Empty<XElement>()) Comp(e).P["Visible"] = false;
            foreach (var color in components.Element("Coloring")?.Elements("Color") ?? Enumerable.Empty<XElement>())
                foreach (var e in color.Elements("Component")) Comp(e).P["Color"] = (string)color.Attribute("Color") ?? "";
        }
        foreach (var cam in new[] { "Perspective", "Orthogonal" })
        {
            var c = vi.Element(cam + "Camera");
            if (c == null) continue;
            vp.P["ProjectionType"] = cam == "Perspective" ? 2u : 1u;
            vp.P[cam + "CameraViewPoint"] = Point(c.Element("CameraViewPoint"));
            vp.P[cam + "CameraDirection"] = Point(c.Element("CameraDirection"));
            vp.P[cam + "CameraUpVector"] = Point(c.Element("CameraUpVector"));
            if (cam == "Perspective") vp.P["PerspectiveCameraFieldOfView"] = double.Parse((string)c.Element("FieldOfView") ?? "60", Inv);
            else vp.P["OrthogonalCameraViewToWorldScale"] = double.Parse((string)c.Element("ViewToWorldScale") ?? "1", Inv);
        }
        foreach (var p in vi.Element("ClippingPlanes")?.Elements("ClippingPlane") ?? Enumerable.Empty<XElement>())
        {
            var plane = New("BC_ClippingPlane");
            plane.P["Location"] = Point(p.Element("Location"));
            plane.P["Direction"] = Point(p.Element("Direction"));
            vp.List("ClippingPlanes").Add(plane);
        }
    }
}

internal partial class JaltaTra_ProjectManagerPINVOKE
{
    public static void BC_Project_Load(HandleRef self, string fileName) => BcfCore.ReadBcf(BcfCore.Obj(self), fileName);

    public static void BC_Project_Save(HandleRef self, string fileName)
    {
        var issues = BcfCore.Obj(self).List("Issues").Cast<NObj>().Where(i => !i.Get<bool>("Deleted")).ToList();
        BcfCore.WriteBcf(fileName, issues);
        foreach (var issue in issues) issue.P["Changes"] = false;
    }
}

internal partial class JaltaTra_3DPointPINVOKE
{
    public static IntPtr new_BC_3DPoint(double x, double y, double z)
    {
        var p = BcfCore.New("BC_3DPoint");
        p.P["X"] = x; p.P["Y"] = y; p.P["Z"] = z;
        return p.H;
    }
}

internal partial class JaltaTra_2DPointPINVOKE
{
    public static IntPtr new_BC_2DPoint(double x, double y)
    {
        var p = BcfCore.New("BC_2DPoint");
        p.P["X"] = x; p.P["Y"] = y;
        return p.H;
    }
}

internal partial class JaltaTra_AnnotationPINVOKE
{
    public static void BC_Annotation_SetLineParameters(HandleRef self, uint lineType, uint start, uint end)
    {
        var a = BcfCore.Obj(self);
        a.P["LineType"] = lineType; a.P["LineStartPointSymbol"] = start; a.P["LineEndPointSymbol"] = end;
    }

    public static void BC_Annotation_SetTextParameters(HandleRef self, string text, double charWidth)
    {
        var a = BcfCore.Obj(self);
        a.P["Text"] = text; a.P["CharacterWidth"] = charWidth;
    }
}
