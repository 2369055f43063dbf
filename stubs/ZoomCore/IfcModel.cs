// Stand-in for the viewer core's IFC engine (an engine that cannot be had): it reads a model's IFC
// file (STEP text, ISO 10303-21) for the entity lines the viewer's jobs use: each object's IFC
// class, GlobalId and name, the spatial tree (IFCRELAGGREGATES, IFCRELCONTAINEDINSPATIALSTRUCTURE)
// and the property sets (IFCRELDEFINESBYPROPERTIES, IFCPROPERTYSET, IFCPROPERTYSINGLEVALUE), the
// storeys' elevations and the objects' locations (their IFCLOCALPLACEMENT points, added up along
// the placements they are relative to; rotations are not read). No other geometry is read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>An object of a model (project, site, building, storey or element) as the core keeps it.</summary>
internal sealed class IfcElement
{
    /// <summary>The core's entity number, unique in the process; the trees and the selection use it.</summary>
    public ulong Entity;
    public int StepId;
    /// <summary>The IFC class as written in the file, e.g. IFCWALL.</summary>
    public string IfcClass;
    public string GlobalId;
    public string Name;
    /// <summary>The elevation of a storey (IFCBUILDINGSTOREY); 0 for other objects.</summary>
    public double Elevation;
    /// <summary>Where the object is placed (x, y, z); null when it has no placement.</summary>
    public double[] Location;
    public IfcElement Parent;
    public readonly List<IfcElement> Children = new List<IfcElement>();
    /// <summary>Property set name to its (name, value) pairs, in file order.</summary>
    public readonly List<KeyValuePair<string, List<KeyValuePair<string, string>>>> PropertySets = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();

    /// <summary>The title the trees show: the name, or the class when the object has none.</summary>
    public string Title => string.IsNullOrEmpty(Name) ? IfcClass : Name;
}

/// <summary>The objects of one model file, read from its IFC entity lines.</summary>
internal sealed class IfcModelData
{
    /// <summary>Every object of the spatial tree and its elements, in file order.</summary>
    public readonly List<IfcElement> Elements = new List<IfcElement>();
    public readonly Dictionary<ulong, IfcElement> ByEntity = new Dictionary<ulong, IfcElement>();
    /// <summary>The top of the tree (IFCPROJECT, or every object without a parent).</summary>
    public readonly List<IfcElement> Tops = new List<IfcElement>();
    /// <summary>Where the IFC site is placed (x, y, z in the model's units): the points of its placement and of those it is relative to.</summary>
    public readonly double[] SiteLocation = new double[3];

    private static readonly Regex EntityLine = new Regex(@"^#(\d+)\s*=\s*([A-Za-z0-9_]+)\s*\((.*)\)$", RegexOptions.Singleline);

    /// <summary>Reads the file; an entity number is taken from newEntity for each object.</summary>
    public static IfcModelData Read(string path, Func<ulong> newEntity)
    {
        var lines = new Dictionary<int, KeyValuePair<string, List<string>>>();
        foreach (string statement in Statements(File.ReadAllText(path)))
        {
            Match m = EntityLine.Match(statement);
            if (m.Success) lines[int.Parse(m.Groups[1].Value)] = new KeyValuePair<string, List<string>>(m.Groups[2].Value.ToUpperInvariant(), Arguments(m.Groups[3].Value));
        }
        var data = new IfcModelData();
        var byStep = new Dictionary<int, IfcElement>();
        Func<int, IfcElement> object_ = id =>
        {
            IfcElement e;
            KeyValuePair<string, List<string>> line;
            if (byStep.TryGetValue(id, out e) || !lines.TryGetValue(id, out line)) return e;
            e = new IfcElement { StepId = id, IfcClass = line.Key, GlobalId = Text(line.Value.ElementAtOrDefault(0)), Name = Text(line.Value.ElementAtOrDefault(2)),
                Elevation = line.Key == "IFCBUILDINGSTOREY" ? Number(line.Value.ElementAtOrDefault(9)) : 0, Location = Placement(lines, Reference(line.Value.ElementAtOrDefault(5))) };
            byStep[id] = e;
            return e;
        };
        foreach (var pair in lines.OrderBy(p => p.Key))
        {
            var args = pair.Value.Value;
            switch (pair.Value.Key)
            {
            case "IFCPROJECT": object_(pair.Key); break;
            case "IFCRELAGGREGATES": Relate(object_, Reference(args.ElementAtOrDefault(4)), References(args.ElementAtOrDefault(5))); break;
            case "IFCRELCONTAINEDINSPATIALSTRUCTURE": Relate(object_, Reference(args.ElementAtOrDefault(5)), References(args.ElementAtOrDefault(4))); break;
            }
        }
        foreach (var pair in lines.Where(p => p.Value.Key == "IFCRELDEFINESBYPROPERTIES"))
        {
            KeyValuePair<string, List<string>> set;
            if (!lines.TryGetValue(Reference(pair.Value.Value.ElementAtOrDefault(5)), out set) || set.Key != "IFCPROPERTYSET") continue;
            var properties = new List<KeyValuePair<string, string>>();
            foreach (int p in References(set.Value.ElementAtOrDefault(4)))
            {
                KeyValuePair<string, List<string>> property;
                if (lines.TryGetValue(p, out property) && property.Key == "IFCPROPERTYSINGLEVALUE")
                    properties.Add(new KeyValuePair<string, string>(Text(property.Value.ElementAtOrDefault(0)), Text(property.Value.ElementAtOrDefault(2))));
            }
            foreach (int id in References(pair.Value.Value.ElementAtOrDefault(4)))
            {
                IfcElement e;
                if (byStep.TryGetValue(id, out e)) e.PropertySets.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(Text(set.Value.ElementAtOrDefault(2)), properties));
            }
        }
        var site = lines.Values.FirstOrDefault(l => l.Key == "IFCSITE").Value;
        for (int placement = Reference(site?.ElementAtOrDefault(5)); lines.TryGetValue(placement, out var local) && local.Key == "IFCLOCALPLACEMENT"; placement = Reference(local.Value.ElementAtOrDefault(0)))
        {
            KeyValuePair<string, List<string>> axes, point;
            if (!lines.TryGetValue(Reference(local.Value.ElementAtOrDefault(1)), out axes) || !lines.TryGetValue(Reference(axes.Value.ElementAtOrDefault(0)), out point)) continue;
            double[] xyz = point.Value[0].Trim('(', ')').Split(',').Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            for (int i = 0; i < Math.Min(3, xyz.Length); i++) data.SiteLocation[i] += xyz[i];
        }
        foreach (IfcElement e in byStep.Values.OrderBy(x => x.StepId))
        {
            e.Entity = newEntity();
            data.Elements.Add(e);
            data.ByEntity[e.Entity] = e;
            if (e.Parent == null) data.Tops.Add(e);
        }
        return data;
    }

    private static void Relate(Func<int, IfcElement> object_, int parentId, List<int> childIds)
    {
        IfcElement parent = object_(parentId);
        if (parent == null) return;
        foreach (int id in childIds)
        {
            IfcElement child = object_(id);
            if (child == null || child.Parent != null) continue;
            child.Parent = parent;
            parent.Children.Add(child);
        }
    }

    /// <summary>The statements of the DATA section, split at the semicolons outside strings.</summary>
    private static IEnumerable<string> Statements(string text)
    {
        var current = new StringBuilder();
        bool inString = false;
        foreach (char c in text)
        {
            if (c == '\'') inString = !inString;
            if (c == ';' && !inString)
            {
                yield return current.ToString().Trim();
                current.Clear();
            }
            else current.Append(c);
        }
    }

    /// <summary>The top-level arguments of an entity line, split at the commas outside strings and lists.</summary>
    private static List<string> Arguments(string text)
    {
        var args = new List<string>();
        var current = new StringBuilder();
        bool inString = false;
        int depth = 0;
        foreach (char c in text)
        {
            if (c == '\'') inString = !inString;
            else if (!inString && c == '(') depth++;
            else if (!inString && c == ')') depth--;
            if (c == ',' && !inString && depth == 0)
            {
                args.Add(current.ToString().Trim());
                current.Clear();
            }
            else current.Append(c);
        }
        args.Add(current.ToString().Trim());
        return args;
    }

    /// <summary>The text of a value: a quoted string, a typed value such as IFCLABEL('x'), or the value as written; "" for $.</summary>
    private static string Text(string value)
    {
        if (value == null || value == "$" || value == "*") return "";
        Match typed = Regex.Match(value, @"^[A-Za-z0-9_]+\((.*)\)$", RegexOptions.Singleline);
        if (typed.Success) value = typed.Groups[1].Value.Trim();
        if (value.Length >= 2 && value[0] == '\'' && value[value.Length - 1] == '\'') return value.Substring(1, value.Length - 2).Replace("''", "'");
        return value.Trim('.');
    }

    /// <summary>The point of a local placement plus the location of the placement it is relative to; null when there is none.</summary>
    private static double[] Placement(Dictionary<int, KeyValuePair<string, List<string>>> lines, int id)
    {
        KeyValuePair<string, List<string>> placement, axes, point;
        if (!lines.TryGetValue(id, out placement) || placement.Key != "IFCLOCALPLACEMENT" || !lines.TryGetValue(Reference(placement.Value.ElementAtOrDefault(1)), out axes)
            || !lines.TryGetValue(Reference(axes.Value.ElementAtOrDefault(0)), out point) || point.Key != "IFCCARTESIANPOINT") return null;
        double[] relativeTo = Placement(lines, Reference(placement.Value.ElementAtOrDefault(0))) ?? new double[3];
        return point.Value[0].Trim('(', ')').Split(',').Select(Number).Concat(new double[3]).Take(3).Select((v, i) => v + relativeTo[i]).ToArray();
    }

    private static double Number(string value)
    {
        double number;
        return double.TryParse(value?.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number) ? number : 0;
    }

    private static int Reference(string value)
    {
        int id;
        return value != null && value.StartsWith("#") && int.TryParse(value.Substring(1), out id) ? id : 0;
    }

    private static List<int> References(string value)
    {
        return value == null ? new List<int>() : value.Trim('(', ')').Split(',').Select(v => Reference(v.Trim())).Where(id => id != 0).ToList();
    }
}
