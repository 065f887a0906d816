/*
 * Checks each comparer against hand-picked points or levels, and checks that two bitmaps load from
 * Resources at 16×16.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Autodesk.Revit.DB;
using TableTools.Geometry;
using TableTools.Properties;
using TableTools.Utilities.Generics;
using Xunit;

namespace TableTools.Tests
{
  public class ComparerTests
  {
    private static readonly XYZ Origin = new XYZ(0, 0, 0);

    [Fact]
    public void ComparintMergesOnlyWhatItsEqualsComparerCallsEqual()
    {
      XYZ[] points = { Origin, new XYZ(1, 0, 0), new XYZ(0, 0, 0) };
      // The two separate (0,0,0) instances fall within the lambda's 1E-06 tolerance, so they merge
      // into one and the count is 2.
      Assert.Equal(2, points.Distinct(new Comparint<XYZ>((a, b) => a.IsAlmostEqualTo(b, 1E-06))).Count());
      // Without an equality function, Comparint keeps even the same Origin instance twice, so all
      // three items survive.
      Assert.Equal(3, new[] { Origin, Origin, points[1] }.Distinct(new Comparint<XYZ>()).Count());
    }

    [Fact]
    public void LevelComparerSortsByElevation()
    {
      List<Level> levels = new[] { 8.0, -3.0, 4.0 }.Select(e => new Level { Elevation = e }).ToList();
      levels.Sort(new LevelComparer());
      Assert.Equal(new[] { -3.0, 4.0, 8.0 }, levels.Select(l => l.Elevation));
    }

    [Fact]
    public void DistanceComparerPutsNearestFirst()
    {
      XYZ far = new XYZ(5, 5, 0), near = new XYZ(2, 1, 0), nearest = new XYZ(1, 2, 1);
      List<XYZ> points = new List<XYZ> { far, near, nearest };
      // Measured from (1,1,1), nearest is at distance 1, near is at √2 and far is at √33.
      points.Sort(new DistanceComparer(new XYZ(1, 1, 1)));
      Assert.Equal(new[] { nearest, near, far }, points);
    }

    [Fact]
    public void AngleComparerOrdersCounterClockwiseFromTheReferenceDirection()
    {
      // Measured from (1,1,0), the points lie at about 0°, 45°, 90°, 180° and 270°
      // counter-clockwise from the reference direction (2,0,0).
      XYZ hairClockwise = new XYZ(2, 1 - 1E-09, 0), diagonal = new XYZ(2, 2, 0), up = new XYZ(1, 2, 0), left = new XYZ(0, 1, 0), down = new XYZ(1, 0, 0);
      List<XYZ> points = new List<XYZ> { down, left, hairClockwise, up, diagonal };
      points.Sort(new AngleComparer(new XYZ(3, 1, 0), new XYZ(1, 1, 0)));
      // hairClockwise lies 1E-09 clockwise of the reference, yet it is expected first: it is
      // treated as angle zero, not as nearly 2π.
      Assert.Equal(new[] { hairClockwise, diagonal, up, left, down }, points);
    }

    [Fact]
    public void XyzEqualityComparerMergesPointsWithinTolerance()
    {
      XYZ far = new XYZ(0, 0, 0.001);
      // The point 0.00004 away is expected to merge with Origin, while the point 0.001 away stays
      // separate.
      Assert.Equal(new[] { Origin, far }, new[] { Origin, new XYZ(0, 0, 0.00004), far }.Distinct(new XyzEqualityComparer()));
    }
  }

  public class ResourcesTests
  {
    [Fact]
    public void BothBitmapsAreEmbedded()
    {
      Assert.Equal(new Size(16, 16), Resources.GetBackInterfaceBitmap().Size);
      Assert.Equal(new Size(16, 16), Resources.GetReset01Bitmap().Size);
    }
  }
}
