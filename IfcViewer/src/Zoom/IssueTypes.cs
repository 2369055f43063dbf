using System.Collections.Generic;

namespace Zoom.Issues
{
    /// <summary>The issue status as the viewer shows it on issue pins (the core's status value).</summary>
    public enum ManagedIssueStatus : uint
    {
        Open = 0,
        Closed = 1,
    }

    /// <summary>A point or direction in model coordinates passed between the panel and the viewer.</summary>
    public class ManagedBcPoint
    {
        public double X;
        public double Y;
        public double Z;

        public ManagedBcPoint() { }

        public ManagedBcPoint(double x, double y, double z) { X = x; Y = y; Z = z; }

        public static bool operator ==(ManagedBcPoint a, ManagedBcPoint b) =>
            ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && !ReferenceEquals(b, null) && a.X == b.X && a.Y == b.Y && a.Z == b.Z);

        public static bool operator !=(ManagedBcPoint a, ManagedBcPoint b) => !(a == b);

        public override bool Equals(object obj) => obj is ManagedBcPoint p && this == p;

        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 31) ^ (Z.GetHashCode() * 17);
    }

    /// <summary>What the viewer shows of an issue: its pin at a location, its number, title and status.</summary>
    public class ManagedIssueData
    {
        public string guid = "";
        public string title = "";
        public int number;
        public ManagedIssueStatus status;
        public ManagedBcPoint location;
    }

    /// <summary>A model component as a viewpoint records it.</summary>
    public class ManagedBcComponent
    {
        public string IfcGuid = "";
        public string HexColour = "";
        public bool Selected;
        public bool Visible = true;
    }

    /// <summary>A clipping plane of the viewer: its normal and a point on it.</summary>
    public class ManagedBcClippingPlane
    {
        public float NormalX, NormalY, NormalZ;
        public float PointX, PointY, PointZ;

        public ManagedBcClippingPlane(float normalX, float normalY, float normalZ, float pointX, float pointY, float pointZ)
        {
            NormalX = normalX; NormalY = normalY; NormalZ = normalZ;
            PointX = pointX; PointY = pointY; PointZ = pointZ;
        }
    }

    public enum ManagedBcAnnotationType : uint { Text = 0, Line = 1, Rectangle = 2, Ellipse = 3, Cloud = 4 }

    public enum ManagedBcLineType : uint { Solid = 0, Dashed = 1, Dotted = 2 }

    public enum ManagedBcArrowEndType : uint { None = 0, Arrow = 1, Dot = 2, Bar = 3 }

    public enum ManagedBcDimensionPointType : uint { Free = 0, Vertex = 1, Edge = 2, Face = 3 }

    /// <summary>An annotation drawn in the viewer: its plane, its extent, its kind and style.</summary>
    public class ManagedBcAnnotation
    {
        public ManagedBcPoint Normal, Origin, WidthPoint, HeightPoint;
        public ManagedBcAnnotationType BcType;
        public double LineWidth;
        public string Color = "";
        public ManagedBcLineType LineType;
        public ManagedBcArrowEndType LineStartSymbol, LineEndSymbol;
        public string Text = "";
        public double CharWidth;

        public ManagedBcAnnotation(double nx, double ny, double nz, double ox, double oy, double oz,
            double wx, double wy, double wz, double hx, double hy, double hz, ManagedBcAnnotationType type,
            double lineWidth, string color, ManagedBcLineType lineType, ManagedBcArrowEndType lineStartSymbol,
            ManagedBcArrowEndType lineEndSymbol)
        {
            Normal = new ManagedBcPoint(nx, ny, nz);
            Origin = new ManagedBcPoint(ox, oy, oz);
            WidthPoint = new ManagedBcPoint(wx, wy, wz);
            HeightPoint = new ManagedBcPoint(hx, hy, hz);
            BcType = type; LineWidth = lineWidth; Color = color; LineType = lineType;
            LineStartSymbol = lineStartSymbol; LineEndSymbol = lineEndSymbol;
        }
    }

    /// <summary>One end of a dimension: the point, the normal and direction there, what it snapped to.</summary>
    public class ManagedBcDimensionPoint
    {
        public ManagedBcPoint Point, Normal, Vector;
        public ManagedBcDimensionPointType Type;

        public ManagedBcDimensionPoint(ManagedBcPoint point, ManagedBcPoint normal, ManagedBcPoint vector, ManagedBcDimensionPointType type)
        {
            Point = point; Normal = normal; Vector = vector; Type = type;
        }
    }

    /// <summary>A dimension measured in the viewer between two points.</summary>
    public class ManagedBcDimension
    {
        public ManagedBcDimensionPoint A, B;
        public bool PointToPoint;
        public ManagedBcPoint Up, DirToCamera;
        public float Width, TextHeight;
        public string Color = "";
        public ManagedBcArrowEndType EndType;
        public float EndPointSymbolHeight;
    }

    /// <summary>A clash of a clash rule result, to report as an issue.</summary>
    public class ManagedClashIssueInfo
    {
        public string Id = "";
        public string Title = "";
        public string Description = "";
        public string[] SelectedComponentGuids = new string[0];
    }

    /// <summary>A group of clashes, to report as one issue.</summary>
    public class ManagedClashGroupIssueInfo
    {
        public string[] ClashIds = new string[0];
        public string Title = "";
        public string Description = "";
        public string[] SelectedComponentGuids = new string[0];
    }

    /// <summary>The clashes and clash groups selected in the clash results of one rule.</summary>
    public class ManagedClashResultsIssueInfo
    {
        public string RuleTitle = "";
        public ManagedClashIssueInfo[] Clashes = new ManagedClashIssueInfo[0];
        public ManagedClashGroupIssueInfo[] Groups = new ManagedClashGroupIssueInfo[0];
    }
}

namespace Zoom.Conflicts
{
    /// <summary>How many of the clashes reported in a conflict issue are unknown, still reported, or resolved.</summary>
    public class ManagedIssueConflictStatus
    {
        public int NumUnknown;
        public int NumReported;
        public int NumResolved;
    }
}
