// Stand-in for the Calveren.Plugin CAD API, which cannot be had here: it keeps what is drawn in memory, in Objects under each id.
namespace Calveren.Plugin
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public struct Point
    {
        public double X, Y, Z;
        public Point(double x, double y, double z) { X = x; Y = y; Z = z; }
    }

    public class CadObject
    {
        public List<Point> Points;
        public Dictionary<string, string> XData = new Dictionary<string, string>();
        public byte R, G, B;
    }

    public static unsafe class CCreateObject
    {
        public static Dictionary<ulong, CadObject> Objects = new Dictionary<ulong, CadObject>();
        static ulong lastId;

        static ulong Add(List<Point> points)
        {
            Objects[++lastId] = new CadObject { Points = points };
            return lastId;
        }

        static void Change(ulong id, Func<Point, Point> change) => Objects[id].Points = Objects[id].Points.Select(change).ToList();

        public static ulong CreatePline(ref Point first, int count, bool closed)
        {
            var points = new List<Point>();
            fixed (Point* p = &first)
                for (int i = 0; i < count; i++) points.Add(p[i]);
            return Add(points);
        }

        public static ulong LoftSolid(ref ulong firstId, int count)
        {
            var points = new List<Point>();
            fixed (ulong* id = &firstId)
                for (int i = 0; i < count; i++) points.AddRange(Objects[id[i]].Points);
            return Add(points);
        }

        public static void ObjectDelete(ulong id) => Objects.Remove(id);

        public static void ObjectTransform_Z(ulong id, double angle) =>
            Change(id, p => new Point(p.X * Math.Cos(angle) - p.Y * Math.Sin(angle), p.X * Math.Sin(angle) + p.Y * Math.Cos(angle), p.Z));

        public static void ObjectMove(ulong id, Point from, Point to) =>
            Change(id, p => new Point(p.X + to.X - from.X, p.Y + to.Y - from.Y, p.Z + to.Z - from.Z));
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value) => CCreateObject.Objects[id].XData[key] = value;

        public static void SetObjectColor(ulong id, byte r, byte g, byte b)
        {
            var o = CCreateObject.Objects[id];
            o.R = r; o.G = g; o.B = b;
        }
    }
}
