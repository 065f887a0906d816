/*
 * Comparers for Revit data. One tests equality with a supplied delegate. The others order levels
 * by elevation, points by distance from a fixed point, and points by counterclockwise angle around
 * a centre, measured from a reference direction.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace TableTools.Utilities.Generics
{
  public delegate bool EqualsComparer<T>(T x, T y);

  public class Comparint<T> : IEqualityComparer<T>
  {
    private EqualsComparer<T> f_equalsComparer;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Comparint()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Comparint(EqualsComparer<T> e) => this.f_equalsComparer = e;

    /// <summary>
    /// With no delegate, from the parameterless constructor, no two values are equal, not even a
    /// value and itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Equals(T x, T y) => this.f_equalsComparer != null && this.f_equalsComparer(x, y);

    /// <summary>
    /// The hash comes from the value's ToString text, so values that the delegate calls equal need
    /// the same text to meet in hash-based collections; a null reference obj throws here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetHashCode(T obj) => obj.ToString().GetHashCode();
  }

  public class LevelComparer : IComparer<Autodesk.Revit.DB.Level>
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Compare(Autodesk.Revit.DB.Level x, Autodesk.Revit.DB.Level y) => x.Elevation.CompareTo(y.Elevation);
  }

  public class DistanceComparer : IComparer<XYZ>
  {
    private XYZ m_refPoint;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DistanceComparer(XYZ refPoint) => this.m_refPoint = refPoint;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Compare(XYZ pt1, XYZ pt2) => pt1.DistanceTo(this.m_refPoint).CompareTo(pt2.DistanceTo(this.m_refPoint));
  }

  public class AngleComparer : IComparer<XYZ>
  {
    private XYZ m_refPoint;
    private XYZ m_center;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public AngleComparer(XYZ refPoint, XYZ center)
    {
      this.m_refPoint = refPoint;
      this.m_center = center;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Compare(XYZ pt1, XYZ pt2)
    {
      XYZ refVector = this.m_refPoint - this.m_center;
      XYZ vector1 = pt1 - this.m_center;
      XYZ vector2 = pt2 - this.m_center;
      // AngleOnPlaneTo measures counterclockwise about Z, from 0 up to 2π. An angle within 1e-6 of
      // 2π lies almost on the reference direction, so it is folded to 0 and sorts first with that
      // direction instead of last.
      double angle1 = refVector.AngleOnPlaneTo(vector1, XYZ.BasisZ);
      if (Math.Abs(angle1 - Math.PI * 2.0) < 1E-06)
        angle1 = 0.0;
      double angle2 = refVector.AngleOnPlaneTo(vector2, XYZ.BasisZ);
      if (Math.Abs(angle2 - Math.PI * 2.0) < 1E-06)
        angle2 = 0.0;
      return angle1.CompareTo(angle2);
    }
  }
}
