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
      string str1 = a.X.ToString("0.0000");
      string str2 = a.Y.ToString("0.0000");
      string str3 = a.Z.ToString("0.0000");
      return ("FaceComparer" + str1 + "_" + str2 + "_" + str3 + "_").GetHashCode();
    }
  }
}
