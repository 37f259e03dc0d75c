// Robot host stand-in: a plain in-memory model in place of the Robot application that the
// program reaches over COM through RobotOM. This file: points, point arrays, segments, contours,
// circles, selections and the 1-based collections.
using System;
using System.Collections.Generic;
using System.Linq;
using RobotOM;

namespace RobotHost
{
    public class RobotGeoPoint3DClass : RobotGeoPoint3D
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public void Set(double x, double y, double z) { X = x; Y = y; Z = z; }
    }

    public class RobotPointsArrayClass : RobotPointsArray
    {
        public readonly List<RobotGeoPoint3DClass> Points = new List<RobotGeoPoint3DClass>();

        public void SetSize(int size)
        {
            Points.Clear();
            for (int i = 0; i < size; i++) Points.Add(new RobotGeoPoint3DClass());
        }

        public void Set(int idx, double x, double y, double z) => Points[idx - 1].Set(x, y, z);
    }

    // A segment holds its start point P1 and ends where the next segment of the contour starts.
    public class RobotGeoSegmentLineClass : RobotGeoSegmentLine
    {
        public IRobotGeoSegmentType Type => IRobotGeoSegmentType.I_GST_LINE;
        public RobotGeoPoint3D P1 { get; set; } = new RobotGeoPoint3DClass();
    }

    // Set gives the start and the pass-through point; the arc ends where the next segment starts.
    public class RobotGeoSegmentArcClass : RobotGeoSegmentArc
    {
        public IRobotGeoSegmentType Type => IRobotGeoSegmentType.I_GST_ARC;
        public RobotGeoPoint3D P1 { get; set; } = new RobotGeoPoint3DClass();
        public RobotGeoPoint3D P2 { get; set; } = new RobotGeoPoint3DClass();
        public void Set(RobotGeoPoint3D start, RobotGeoPoint3D middle) { P1 = start; P2 = middle; }
    }

    // A contour (closed) or a polyline (open): one segment per defining point, kept live.
    public class RobotGeoContourClass : RobotGeoContour, RobotGeoObject
    {
        public readonly List<object> Segs = new List<object>();
        public IRobotGeoObjectType Type { get; set; } = IRobotGeoObjectType.I_GOT_CONTOUR;
        public void Initialize() { }
        public IRobotCollection Segments => new RobotCollectionClass(Segs);
        public void Add(RobotGeoSegment segment) => Segs.Add(segment);
    }

    public class RobotGeoCircleClass : RobotGeoCircle
    {
        public IRobotGeoObjectType Type => IRobotGeoObjectType.I_GOT_CIRCLE;
        public RobotGeoPoint3D P1 { get; } = new RobotGeoPoint3DClass();
        public RobotGeoPoint3D P2 { get; } = new RobotGeoPoint3DClass();
        public RobotGeoPoint3D P3 { get; } = new RobotGeoPoint3DClass();
    }

    // Numbers of one object kind; text form "1 2 5to8" (runs of three or more as "atob").
    public class RobotSelectionClass : RobotSelection
    {
        readonly SortedSet<int> numbers = new SortedSet<int>();

        public void FromText(string text) { numbers.Clear(); AddText(text); }

        public string ToText()
        {
            var parts = new List<string>();
            var n = numbers.ToList();
            for (int i = 0; i < n.Count; i++)
            {
                int j = i;
                while (j + 1 < n.Count && n[j + 1] == n[j] + 1) j++;
                if (j - i >= 2) { parts.Add(n[i] + "to" + n[j]); i = j; }
                else parts.Add(n[i].ToString());
            }
            return string.Join(" ", parts);
        }

        public void Clear() => numbers.Clear();
        public int Count => numbers.Count;
        public void AddOne(int num) => numbers.Add(num);
        public bool Contains(int num) => numbers.Contains(num);

        // Words that are no number or range are passed over.
        public void AddText(string text)
        {
            foreach (string word in text.Split(new[] { ' ', ',', ';', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] ends = word.ToLowerInvariant().Split(new[] { "to" }, StringSplitOptions.None);
                if (int.TryParse(ends[0], out int first) && int.TryParse(ends[ends.Length - 1], out int last))
                    for (int i = first; i <= last; i++) numbers.Add(i);
            }
        }
    }

    public class RobotCollectionClass : RobotCaseCollection, RobotGeoPoint3DCollection, RobotGeoSegmentCollection
    {
        readonly IList<object> items;
        public RobotCollectionClass(IEnumerable<object> items) { this.items = items as IList<object> ?? items.ToList(); }
        public int Count => items.Count;
        public object Get(int idx) => items[idx - 1];
    }

    public class RobotNamesClass : IRobotNamesArray, RobotMaterialQuantitySurvey
    {
        readonly List<string> names;
        public RobotNamesClass(IEnumerable<string> names) { this.names = names.ToList(); }
        public int Count => names.Count;
        public string Get(int idx) => names[idx - 1];
        public string GetName(int idx) => names[idx - 1];
    }
}
