/*
 * Builds one sloped angle-steel solid from the numbers in d and registers it under the key
 * "FBT_ZT_GL_N". Two closed four-point outlines, in the planes y = -GLL2 and y = GLL1 - GLL2, are
 * lofted into a solid and then deleted. The solid is rotated about Z by ang0 and moved from the
 * origin to (x, y, z). Every entry of s and d is then attached to it, and it is coloured from
 * s["color"].
 */
namespace DrawMethod_FBT_ZT_GL_N//用导线槽+角钢做立柱型

{
    using MainFormWithIterface;
    using Calveren.Plugin;
    using System.Collections.Generic;
    using System;

    public class DrawMethod_FBT_ZT_GL_N : IDrawMethod
    {
        public (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod() => (new[] { "FBT_ZT_GL_N" }, (s, d, tempIds) =>
        {
            
            double GLH = d["GLH"];//导高
            double GLW1 = d["GLW1"];//角钢1,生产时由GLW派生
            double GLW2 = d["GLW2"];//角钢2，生产时由GLW派生
            double GLL1 = d["GLL1"];//角钢1，包括立柱内侧长度片开角钢两侧长度
            double GLL2 = d["GLL2"];//角钢2
            // P and a arrive in degrees and are turned into radians. Every key read from d must
            // exist, or the indexer throws KeyNotFoundException.
            double P = d["P"] * Math.PI / 180;//角钢爬坡度
            double ang1 = d["a"] * Math.PI / 180;//折点角度

            

            // A width cut at angle ang1 spans width/sin(ang1). For example, ang1 = 90° gives L1 =
            // GLW1, and ang1 = 30° doubles it.
            double L1 = GLW1 / Math.Sin(ang1);
            double L2 = GLW2 / Math.Sin(ang1);//这两行是角钢片开的计长

            // tan(π/2 − ang1) is the cotangent of ang1, so at ang1 = 90° the extra run is zero and
            // dx1 = L1.
            double dx1 = L1 + GLL2 * Math.Tan(Math.PI/2-ang1);

            // This outline lies on the other side of y = 0, so the run over GLL1 − GLL2 is
            // subtracted instead of added.
            double dx8 = L1 - (GLL1 - GLL2) * Math.Tan(Math.PI / 2 - ang1);

            //铰座柱定三维空间位置
            var x = d["x"];
            var y = d["y"];
            var z = d["z"];//三维点数据输入
            
            //x=这个值是导轨槽+角钢在图上箭头对应的定位尺寸。与铰座柱的定位点性质相同。+I值是靠铰座柱的里侧为箭头指向。
            //y=下值是里侧+II是外侧---左打负右打正（图纸看）

            double ang0 = d["北偏角"]+ang1-Math.PI/2;//和支柱面盘绕式柱的走向角定义相同北偏角方向减90°度角，+角度归零。

            //通长轮廓坐标变量定义方式
            Calveren.Plugin.Point sloar0 = 
                    new Calveren.Plugin.Point(-dx1, -(GLL2), -(dx1 * Math.Tan(P)));
      
            // Top points sit on z = x·tan(P). Bottom points drop GLH/cos(P), so the band is GLH
            // deep measured square to the slope.
            Calveren.Plugin.Point sloar1 =
                    new Calveren.Plugin.Point(-dx1, -(GLL2),
                    -(dx1 * Math.Tan(P)) - GLH / Math.Cos(P));
          
            Calveren.Plugin.Point sloar2 =
                    new Calveren.Plugin.Point(-dx1+ L2 , -(GLL2),
                    (-dx1 + L2) * Math.Tan(P) - GLH / Math.Cos(P));
           
            Calveren.Plugin.Point sloar3 =
                    new Calveren.Plugin.Point(-dx1+ L2, -(GLL2),
                    (-dx1 + L2) * Math.Tan(P));
            

            Calveren.Plugin.Point[] points00 = new[] { sloar0, sloar1, sloar2, sloar3 };
     

            //另一个角钢外部通长轮廓坐标
            Calveren.Plugin.Point sloart0 =
                    new Calveren.Plugin.Point(-dx8, GLL1 - GLL2, -(dx8 * Math.Tan(P)));
            Calveren.Plugin.Point sloart1 =
                    new Calveren.Plugin.Point(-dx8, GLL1 - GLL2,
                    -(dx8 * Math.Tan(P)) - GLH / Math.Cos(P));
            Calveren.Plugin.Point sloart2 =
                    new Calveren.Plugin.Point(-dx8 + L2, GLL1 - GLL2,
                    (-dx8 + L2) * Math.Tan(P) - GLH / Math.Cos(P));
            Calveren.Plugin.Point sloart3 =
                    new Calveren.Plugin.Point(-dx8+ L2, GLL1 - GLL2,
                    (-dx8 + L2) * Math.Tan(P));

            Calveren.Plugin.Point[] points0 = new[] { sloart0, sloart1, sloart2, sloart3 };

            //建体函数调用。


            ulong e6 = Calveren.Plugin.CCreateObject.CreatePline(ref points00[0], points00.Length, true);
            ulong e7 = Calveren.Plugin.CCreateObject.CreatePline(ref points0[0], points0.Length, true);

          

            ulong[] e8 = new ulong[] { e6, e7 };


            // The loft pairs the two outlines, each of four vertices listed in the same order.
            ulong e9 = Calveren.Plugin.CCreateObject.LoftSolid(ref e8[0], e8.Length);

            Calveren.Plugin.CCreateObject.ObjectDelete(e6);
            Calveren.Plugin.CCreateObject.ObjectDelete(e7);


            Calveren.Plugin.CCreateObject.ObjectTransform_Z(e9, ang0);

            // The solid is rotated before it is moved, so it turns about the origin where the
            // outlines were built.
            Calveren.Plugin.CCreateObject.ObjectMove(e9, new Calveren.Plugin.Point(), new Calveren.Plugin.Point(x, y, z));


            foreach (var kv in s)
            {
                //将字典s中的键值对作为特性添加到实体中
                Tools.AddXData(e9, kv.Key, kv.Value);
                
            }
            // Values from d are stored as their ToString text, and a key found in both s and d is
            // added twice.
            foreach (var kv in d)
            {
                //将字典d中的键值对作为特性添加到实体中
                Tools.AddXData(e9, kv.Key, kv.Value.ToString());
              
            }

            //对实体进行渲染
            var color = (System.Drawing.Color)new System.Web.UI.WebControls.WebColorConverter().ConvertFromString(s["color"]);
            // s must hold a "color" string that WebColorConverter can parse.
            Tools.SetObjectColor(e9, color.R, color.G, color.B);

        }
        );

    
    }


}
