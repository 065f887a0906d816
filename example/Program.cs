/*
 * Steps a progress dialog, shown over an open form, until ProgressStep returns false, then stops
 * early if the user cancelled. Otherwise it prints the sample points sorted by distance, sorted by
 * angle and deduplicated, and the levels sorted by elevation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using HYCodeBase.WinForm;
using TableTools.Utilities;
using TableTools.Utilities.Generics;

namespace TableTools.Example
{
  internal static class Program
  {
    private static string Show(IEnumerable<XYZ> points) => string.Join(" ", points.Select(p => $"({p.X}, {p.Y})"));

    [STAThread]
    private static void Main()
    {
      // The point (3,4,0) is listed twice so that the distinct pass has a pair to merge.
      List<XYZ> points = new List<XYZ> { new XYZ(3, 4, 0), new XYZ(-2, 0, 0), new XYZ(0, 1, 0), new XYZ(3, 4, 0), new XYZ(1, -1, 0) };
      List<Level> levels = new List<Level> { new Level { Elevation = 8 }, new Level { Elevation = 0 }, new Level { Elevation = 4 } };
      Form main = new Form { Text = "Revit" };
      main.Show();
      // One sub-type is sized by the number of points (5) and one by the number of levels (3), so
      // the steps follow the sample data.
      List<KeyValuePair<int, string>> subTypes = new List<KeyValuePair<int, string>>
      {
        new KeyValuePair<int, string>(points.Count, "点"),
        new KeyValuePair<int, string>(levels.Count, "标高")
      };
      MyProgressBar bar = new MyProgressBar(new WindowHandle(main.Handle), subTypes, "生成施工图数据标注", true);
      int steps = 0;
      // The tests show ProgressStep returning false once the steps pass the counts' sum, or after
      // a cancel is confirmed, which ends this loop.
      while (bar.ProgressStep(1))
      {
        Console.WriteLine($"step {++steps}");
        Thread.Sleep(500);
      }
      bar.Dispose();
      // IsStoped is what tells a confirmed cancel apart from a normal finish.
      if (bar.IsStoped)
      {
        Console.WriteLine("中断");
        return;
      }
      XYZ origin = new XYZ(0, 0, 0);
      // Distances from the origin are 5, 2, 1, 5 and √2, so (0,1) comes first and both copies of
      // (3,4) come last.
      Console.WriteLine("nearest first: " + Show(points.OrderBy(p => p, new DistanceComparer(origin))));
      Console.WriteLine("by angle: " + Show(points.OrderBy(p => p, new AngleComparer(new XYZ(1, 0, 0), origin))));
      // A tolerance of 1E-06 merges the repeated (3,4,0), which leaves four points.
      Console.WriteLine("distinct: " + Show(points.Distinct(new Comparint<XYZ>((a, b) => a.IsAlmostEqualTo(b, 1E-06)))));
      Console.WriteLine("levels: " + string.Join(" ", levels.OrderBy(l => l, new LevelComparer()).Select(l => l.Elevation)));
    }
  }
}
