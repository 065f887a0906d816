/*
 * Treats Revit points as equal when IsAlmostEqualTo finds them within 0.0001 of each other, and
 * hashes a point from its coordinates each formatted to four decimal places.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace TableTools.Geometry
{
  internal class XyzEqualityComparer : IEqualityComparer<XYZ>
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Equals(XYZ a, XYZ b) => a.IsAlmostEqualTo(b, 0.0001);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetHashCode(XYZ a)
    {
      string x = a.X.ToString("0.0000");
      string y = a.Y.ToString("0.0000");
      string z = a.Z.ToString("0.0000");
      return ("FaceComparer" + x + "_" + y + "_" + z + "_").GetHashCode();
    }
  }
}
