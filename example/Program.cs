// Does the host program's part, which cannot be had here: runs one draw method of the plug-in and prints what the CAD stand-in holds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Calveren.Plugin;
using MainFormWithIterface;

static class Program
{
    static void Main(string[] args)
    {
        // DrawMethod gives the names of the draw methods the plug-in offers, together with one
        // action that does the drawing.
        IDrawMethod method = new DrawMethod_FBT_ZT_GL_N.DrawMethod_FBT_ZT_GL_N();
        var (names, action) = method.DrawMethod();
        // The first argument names the method to run; with no arguments FirstOrDefault gives null.
        if (!names.Contains(args.FirstOrDefault()))
        {
            Console.WriteLine($"The plug-in has no draw method {args.FirstOrDefault()}");
            return;
        }
        var s = new Dictionary<string, string>();
        var d = new Dictionary<string, double>();
        foreach (var arg in args.Skip(1))
        {
            // Each further argument must be key=value; splitting at the first '=' only keeps any
            // later ones in the value, so a=b=c gives key a and value b=c.
            var kv = arg.Split(new[] { '=' }, 2);
            // Values that parse as invariant-culture numbers go to d and the rest to s: x=10 gives
            // d["x"] = 10, while color=Orange gives s["color"].
            if (double.TryParse(kv[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var number)) d[kv[0]] = number;
            else s[kv[0]] = kv[1];
        }
        action(s, d, new List<ulong>());
        foreach (var o in CCreateObject.Objects)
        {
            Console.WriteLine($"object {o.Key}, colour R={o.Value.R} G={o.Value.G} B={o.Value.B}, corners:");
            foreach (var p in o.Value.Points) Console.WriteLine($"  ({p.X:0.###}, {p.Y:0.###}, {p.Z:0.###})");
            Console.WriteLine("XData: " + string.Join(", ", o.Value.XData.Select(x => $"{x.Key}={x.Value}")));
        }
    }
}
