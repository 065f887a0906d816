// Stand-in for Autodesk Revit's API (RevitAPI.dll): only the members TableTools calls, with real math.
using System;

namespace Autodesk.Revit.DB
{
  public class XYZ
  {
    public XYZ(double x, double y, double z)
    {
      this.X = x;
      this.Y = y;
      this.Z = z;
    }

    public double X { get; }

    public double Y { get; }

    public double Z { get; }

    public static XYZ BasisZ => new XYZ(0.0, 0.0, 1.0);

    public static XYZ operator -(XYZ a, XYZ b) => new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

    private double Dot(XYZ v) => this.X * v.X + this.Y * v.Y + this.Z * v.Z;

    public double DistanceTo(XYZ point)
    {
      XYZ d = this - point;
      return Math.Sqrt(d.Dot(d));
    }

    public bool IsAlmostEqualTo(XYZ other, double tolerance) => this.DistanceTo(other) <= tolerance;

    // Counter-clockwise angle about normal from this vector to right, both projected onto the plane, in [0, 2π).
    public double AngleOnPlaneTo(XYZ right, XYZ normal)
    {
      double n2 = normal.Dot(normal);
      XYZ a = this - Scale(normal, this.Dot(normal) / n2);
      XYZ b = right - Scale(normal, right.Dot(normal) / n2);
      XYZ cross = new XYZ(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
      double angle = Math.Atan2(cross.Dot(normal) / Math.Sqrt(n2), a.Dot(b));
      return angle < 0.0 ? angle + 2.0 * Math.PI : angle;
    }

    private static XYZ Scale(XYZ v, double k) => new XYZ(v.X * k, v.Y * k, v.Z * k);
  }

  /// <summary>
  /// Revit makes levels only through Level.Create; this stub has a public constructor.
  /// </summary>
  public class Level
  {
    public double Elevation { get; set; }
  }

  public class Curve
  {
  }
}
