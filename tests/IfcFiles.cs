using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace JaltaTraZoom.Tests
{
    /// <summary>An element of a test IFC file: class (e.g. IFCWALL), name, GlobalId and the storey it is on.</summary>
    public sealed class IfcElementSpec
    {
        public string IfcClass = "IFCWALL";
        public string Name;
        public string GlobalId = IfcFiles.NewGlobalId();
        public string Storey;
        /// <summary>The value of the element's property Pset_Test.Reference; "R-" + the name when not given.</summary>
        public string Reference;
        /// <summary>Where the element is placed (x, y, z); no placement when not given.</summary>
        public double[] Location;
    }

    /// <summary>
    /// Writes small IFC files (STEP text) for the tests: a project, a site, a building, the given
    /// storeys (3 m apart, the first at 0) and elements (each contained in its storey, with the
    /// property set Pset_Test holding Reference, and placed when a location is given). GlobalIds
    /// can be chosen, so two files can share one.
    /// </summary>
    public static class IfcFiles
    {
        public static string NewGlobalId() => Guid.NewGuid().ToString("N").Substring(0, 22);

        public static IfcElementSpec Element(string name, string storey, string ifcClass = "IFCWALL", string globalId = null) =>
            new IfcElementSpec { Name = name, Storey = storey, IfcClass = ifcClass, GlobalId = globalId ?? NewGlobalId() };

        public static string Write(string path, string[] storeys, params IfcElementSpec[] elements)
        {
            var data = new StringBuilder();
            int id = 0;
            Func<string, int> line = text => { data.AppendLine("#" + (++id) + "=" + text + ";"); return id; };
            Func<IEnumerable<int>, string> list = ids => "(" + string.Join(",", ids.Select(i => "#" + i)) + ")";
            int project = line("IFCPROJECT('" + NewGlobalId() + "',$,'Project',$,$,$,$,$,$)");
            int site = line("IFCSITE('" + NewGlobalId() + "',$,'Site',$,$,$,$,$,.ELEMENT.,$,$,$,$,$)");
            int building = line("IFCBUILDING('" + NewGlobalId() + "',$,'Building',$,$,$,$,$,.ELEMENT.,$,$,$)");
            line("IFCRELAGGREGATES('" + NewGlobalId() + "',$,$,$,#" + project + ",(#" + site + "))");
            line("IFCRELAGGREGATES('" + NewGlobalId() + "',$,$,$,#" + site + ",(#" + building + "))");
            var storeyIds = storeys.ToDictionary(s => s, s => line("IFCBUILDINGSTOREY('" + NewGlobalId() + "',$,'" + s + "',$,$,$,$,$,.ELEMENT.," + 3 * Array.IndexOf(storeys, s) + ".)"));
            line("IFCRELAGGREGATES('" + NewGlobalId() + "',$,$,$,#" + building + "," + list(storeyIds.Values) + ")");
            foreach (IfcElementSpec e in elements)
            {
                string placement = e.Location == null ? "$" : "#" + line("IFCLOCALPLACEMENT($,#" + line("IFCAXIS2PLACEMENT3D(#" +
                    line("IFCCARTESIANPOINT((" + string.Join(",", e.Location.Select(v => v.ToString(System.Globalization.CultureInfo.InvariantCulture) + (v % 1 == 0 ? "." : ""))) + "))") + ",$,$)") + ")");
                int element = line(e.IfcClass + "('" + e.GlobalId + "',$,'" + e.Name + "',$,$," + placement + ",$,$)");
                int property = line("IFCPROPERTYSINGLEVALUE('Reference',$,IFCLABEL('" + (e.Reference ?? "R-" + e.Name) + "'),$)");
                int set = line("IFCPROPERTYSET('" + NewGlobalId() + "',$,'Pset_Test',$,(#" + property + "))");
                line("IFCRELDEFINESBYPROPERTIES('" + NewGlobalId() + "',$,$,$,(#" + element + "),#" + set + ")");
                line("IFCRELCONTAINEDINSPATIALSTRUCTURE('" + NewGlobalId() + "',$,$,$,(#" + element + "),#" + storeyIds[e.Storey] + ")");
            }
            File.WriteAllText(path, "ISO-10303-21;\nHEADER;\nFILE_DESCRIPTION(('ViewDefinition [CoordinationView]'),'2;1');\n" +
                "FILE_NAME('" + Path.GetFileName(path) + "','2026-01-01T00:00:00',(''),(''),'','','');\nFILE_SCHEMA(('IFC2X3'));\nENDSEC;\nDATA;\n" +
                data + "ENDSEC;\nEND-ISO-10303-21;\n");
            return path;
        }
    }
}
