// Stand-in for HYCodeBase (the maker's own code base): a window handle the dialogs are shown over.
using System;
using System.Windows.Forms;

namespace HYCodeBase.WinForm
{
  public class WindowHandle : IWin32Window
  {
    public WindowHandle(IntPtr handle) => this.Handle = handle;

    public IntPtr Handle { get; }
  }
}
