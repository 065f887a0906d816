using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace TableTools.Properties
{
  [DebuggerNonUserCode]
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  internal class Resources
  {
    private static ResourceManager s_resourceMan;
    private static CultureInfo s_resourceCulture;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (TableTools.Properties.Resources.s_resourceMan == null)
          TableTools.Properties.Resources.s_resourceMan = new ResourceManager("TableTools.Properties.Resources", typeof (TableTools.Properties.Resources).Assembly);
        return TableTools.Properties.Resources.s_resourceMan;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo ResourceCulture
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => TableTools.Properties.Resources.s_resourceCulture;
      [MethodImpl(MethodImplOptions.NoInlining)] set => TableTools.Properties.Resources.s_resourceCulture = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap GetBackInterfaceBitmap()
    {
      return (Bitmap) TableTools.Properties.Resources.ResourceManager.GetObject("back_Interface", TableTools.Properties.Resources.s_resourceCulture);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap GetReset01Bitmap()
    {
      return (Bitmap) TableTools.Properties.Resources.ResourceManager.GetObject("reset_01", TableTools.Properties.Resources.s_resourceCulture);
    }
  }
}
