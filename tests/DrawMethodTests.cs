using System;
using System.Collections.Generic;
using System.Linq;
using Calveren.Plugin;
using MainFormWithIterface;
using Xunit;

public class DrawMethodTests
{
    /// <summary>
    /// Objects is static and shared, so it is cleared first; Assert.Single then fails unless
    /// exactly one object remains after the action.
    /// </summary>
    static CadObject Draw(Dictionary<string, string> s, Dictionary<string, double> d)
    {
        CCreateObject.Objects.Clear();
        IDrawMethod method = new DrawMethod_FBT_ZT_GL_N.DrawMethod_FBT_ZT_GL_N();
        var (names, action) = method.DrawMethod();
        Assert.Contains("FBT_ZT_GL_N", names);
        action(s, d, new List<ulong>());
        return Assert.Single(CCreateObject.Objects).Value;
    }

    /// <summary>
    /// Flattens the corners to X, Y, Z triples in stored order and compares each within 1e-9, so
    /// the corner order matters as well as the positions.
    /// </summary>
    static void AssertCorners(CadObject solid, params double[] expected) =>
        Assert.Equal(expected, solid.Points.SelectMany(p => new[] { p.X, p.Y, p.Z }), (a, b) => Math.Abs(a - b) < 1e-9);

    [Fact]
    public void DrawsOneColouredSolidWithItsDataAtThePoint()
    {
        var s = new Dictionary<string, string> { ["color"] = "Orange", ["name"] = "column 1" };
        var d = new Dictionary<string, double> { ["GLH"] = 5, ["GLW1"] = 1, ["GLW2"] = 2, ["GLL1"] = 4, ["GLL2"] = 3, ["P"] = 0, ["a"] = 90, ["北偏角"] = 0, ["x"] = 10, ["y"] = 20, ["z"] = 30 };
        var solid = Draw(s, d);
        // With z = 30 and GLH = 5, the corners run from z 30 down to 25, around x = 10, y = 20.
        AssertCorners(solid,
            9, 17, 30, 9, 17, 25, 11, 17, 25, 11, 17, 30,
            9, 21, 30, 9, 21, 25, 11, 21, 25, 11, 21, 30);
        // XData is expected to hold the string entries, then every number as its ToString text, in
        // that order.
        Assert.Equal(s.Concat(d.Select(kv => new KeyValuePair<string, string>(kv.Key, kv.Value.ToString()))), solid.XData);
        // The colour name Orange is expected as 255, 165, 0.
        Assert.Equal(new byte[] { 255, 165, 0 }, new[] { solid.R, solid.G, solid.B });
    }

    [Fact]
    public void CutAngleSlopeAndBearingShapeAndTurnTheSolid()
    {
        // a = 45° and GLW = √½ give cut lengths of 1; P = 45° with GLH = √½ gives a drop of 1; the bearing 3π/4 turns it by 90°.
        var d = new Dictionary<string, double> { ["GLH"] = Math.Sqrt(0.5), ["GLW1"] = Math.Sqrt(0.5), ["GLW2"] = Math.Sqrt(0.5), ["GLL1"] = 3, ["GLL2"] = 1, ["P"] = 45, ["a"] = 45, ["北偏角"] = 3 * Math.PI / 4, ["x"] = 0, ["y"] = 0, ["z"] = 0 };
        // A hex string is given as the colour here; only the corners are checked.
        AssertCorners(Draw(new Dictionary<string, string> { ["color"] = "#FF0000" }, d),
            1, -2, -2, 1, -2, -3, 1, -1, -2, 1, -1, -1,
            -2, 1, 1, -2, 1, 0, -2, 2, 1, -2, 2, 2);
    }
}
