/*
 * Value holders for drawing data: a curve with a pen colour and line width, and a text note with
 * colour, height, centre point and bounding-box size. Each struct has a copy constructor and a
 * constructor that takes every value.
 */
using Autodesk.Revit.DB;
using System.Runtime.CompilerServices;

namespace TableTools.Kits
{
  public enum PenColor
  {
  }

  public struct CurveInfo
  {
    private Autodesk.Revit.DB.Curve m_Curve;
    private PenColor m_Color;
    private float m_LineWidth;

    public Autodesk.Revit.DB.Curve CurveObj => this.m_Curve;

    public PenColor Color => this.m_Color;

    public float LineWidth => this.m_LineWidth;

    /// <summary>
    /// Copies the curve reference, so the copy and the source share one Revit curve object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CurveInfo(CurveInfo rhs)
    {
      this.m_Curve = rhs.CurveObj;
      this.m_Color = rhs.Color;
      this.m_LineWidth = rhs.m_LineWidth;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public CurveInfo(Autodesk.Revit.DB.Curve curve, PenColor color, float lineWidth)
    {
      this.m_Curve = curve;
      this.m_Color = color;
      this.m_LineWidth = lineWidth;
    }
  }

  public struct TextNoteInfo
  {
    /// <summary>
    /// Unlike CurveInfo, these fields are public and stay writable after construction.
    /// </summary>
    public string m_Text;
    public PenColor m_Color;
    public double m_Height;
    public XYZ m_Center;
    public double m_BoundingBoxWidth;
    public double m_BoundingBoxHeight;

    /// <summary>
    /// m_Center is copied by reference, so both notes share the same XYZ instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TextNoteInfo(TextNoteInfo rhs)
    {
      this.m_Text = rhs.m_Text;
      this.m_Color = rhs.m_Color;
      this.m_Height = rhs.m_Height;
      this.m_Center = rhs.m_Center;
      this.m_BoundingBoxWidth = rhs.m_BoundingBoxWidth;
      this.m_BoundingBoxHeight = rhs.m_BoundingBoxHeight;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TextNoteInfo(
      string text,
      PenColor color,
      double height,
      XYZ center,
      double boundingBoxWidth,
      double boundingBoxHeight)
    {
      this.m_Text = text;
      this.m_Color = color;
      this.m_Height = height;
      this.m_Center = center;
      this.m_BoundingBoxWidth = boundingBoxWidth;
      this.m_BoundingBoxHeight = boundingBoxHeight;
    }
  }
}
