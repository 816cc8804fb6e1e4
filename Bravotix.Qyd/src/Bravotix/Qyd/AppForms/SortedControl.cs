/*
 * Renders a tree of WinForms controls as absolutely positioned HTML, scaled to fit a page. The
 * file-writing ControlToHtml overloads clear the shared static onePageForCA, write the page
 * header, and call the recursive ControlToHtml for each control, then append GetCAMark. The
 * recursive ControlToHtml wraps each child in a SortedControl through the private
 * SortAllSubControl, which scales positions and sizes and snaps bordered boxes onto each other's
 * edges. It then emits one div per Label, TextBox, EditBox or DateTimePicker, and hands DataGrid
 * and GridControl to DataGridToHtml and XtraGridToHtml. onePageForCA is written while children are
 * walked and read by GetCAMark, so the mark must be produced after all rendering.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraExport;
using DevExpress.XtraGrid;
using Bravotix.Qyd.Data;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Util;

namespace Bravotix.Qyd.AppForms
{
  public partial class SortedControl : IComparable
  {
    /// <summary>
    /// The wrapped control; its Text, Font, Handle, Visible flag and exact type decide what
    /// ControlToHtml emits for it.
    /// </summary>
    private Control myControl;
    /// <summary>
    /// Scaled left/top, set by the TheControl setter as the control's Left/Top times rate, rounded;
    /// the snapping pass in the private SortAllSubControl may shift it by one pixel.
    /// </summary>
    private Point point;
    private Size size;
    /// <summary>
    /// Stays false unless HasBorder(SortedControl) has run for this item; the snapping passes in
    /// the private SortAllSubControl touch only items where it is true.
    /// </summary>
    public bool hasborder;
    /// <summary>
    /// Shared by every call: each SortAllSubControl overwrites it with any UserControlSBXMBase met
    /// as a parent or child, so after a render it holds the last one found.
    /// </summary>
    private static UserControlSBXMBase onePageForCA;
    /// <summary>
    /// Multiplier applied by the TheControl setter; the default 1.0 keeps the control's own pixels.
    /// </summary>
    private double rate = 1.0;
    /// <summary>
    /// Chooses the sort key order in CompareTo: X then Y when true, Y then X when false.
    /// </summary>
    private bool leftFirst = true;

    public Point Point
    {
      get
      {
        return this.point;
      }
      set
      {
        this.point = value;
      }
    }

    public Size Size
    {
      get
      {
        return this.size;
      }
      set
      {
        this.size = value;
      }
    }

    /// <summary>
    /// Orders by the scaled point only, using this instance's leftFirst; e.g. (10,50) sorts before
    /// (20,5) when leftFirst is true and after it when false. Any other argument type throws
    /// ArgumentException.
    /// </summary>
    public int CompareTo(object obj)
    {
      int num = 0;
      if (obj is SortedControl)
      {
        SortedControl sortedControl = (SortedControl) obj;
        if (this.leftFirst)
        {
          num = this.point.X.CompareTo(sortedControl.point.X);
          if (num == 0)
            num = this.point.Y.CompareTo(sortedControl.point.Y);
        }
        else
        {
          num = this.point.Y.CompareTo(sortedControl.point.Y);
          if (num == 0)
            num = this.point.X.CompareTo(sortedControl.point.X);
        }
      }
      else
        throw new ArgumentException("object is not a Temperature");
      return num;
    }

    public bool LeftFirst
    {
      get
      {
        return this.leftFirst;
      }
      set
      {
        this.leftFirst = value;
      }
    }

    public Control TheControl
    {
      get
      {
        return this.myControl;
      }
      set
      {
        // Position and size are taken from the control at the current Rate, so Rate is set
        // first where it matters.
        this.myControl = value;
        // Math.Round rounds halves to even, so Left 101 at rate 0.5 gives 50.5 and then 50, while
        // Left 103 gives 51.5 and then 52.
        this.point = new Point((int) Math.Round((double) value.Left * this.rate), (int) Math.Round((double) value.Top * this.rate));
        this.size = new Size((int) Math.Round((double) value.Width * this.rate), (int) Math.Round((double) value.Height * this.rate));
      }
    }

    public double Rate
    {
      get
      {
        return this.rate;
      }
      set
      {
        this.rate = value;
      }
    }

    /// <summary>
    /// Returns false only for a Label or TextBox whose BorderStyle is None; every other control
    /// counts as bordered.
    /// </summary>
    private static bool HasBorder(Control control)
    {
      bool flag = true;
      if (control is Label)
      {
        Label label = (Label) control;
        if (label.BorderStyle == BorderStyle.None)
          flag = false;
      }
      else if (control.GetType().FullName == "System.Windows.Forms.TextBox" || control.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
      {
        // The type test compares exact full names, so a TextBox subclass other than EditBox skips
        // this branch and counts as bordered.
        TextBox textBox = (TextBox) control;
        if (textBox.BorderStyle == BorderStyle.None)
          flag = false;
      }
      return flag;
    }

    /// <summary>
    /// Same test as the Control overload, but it also stores the result in sc.hasborder, which the
    /// snapping passes rely on.
    /// </summary>
    private static bool HasBorder(SortedControl sc)
    {
      bool flag = true;
      Control control = sc.myControl;
      if (control is Label)
      {
        Label label = (Label) control;
        if (label.BorderStyle == BorderStyle.None)
          flag = false;
      }
      else if (control.GetType().FullName == "System.Windows.Forms.TextBox" || control.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
      {
        TextBox textBox = (TextBox) control;
        if (textBox.BorderStyle == BorderStyle.None)
          flag = false;
      }
      sc.hasborder = flag;
      return flag;
    }

    /// <summary>
    /// Wraps every direct child at rate 1.0 and sorts with CompareTo under the given order; no
    /// children gives an empty list.
    /// </summary>
    public static ArrayList SortAllSubControl(Control parentcontrol, bool isleftfirst)
    {
      if (parentcontrol is UserControlSBXMBase)
        SortedControl.onePageForCA = (UserControlSBXMBase) parentcontrol;
      Control.ControlCollection controls = parentcontrol.Controls;
      ArrayList arrayList = new ArrayList();
      if (controls.Count == 0)
        return arrayList;
      for (int index = 0; index < controls.Count; ++index)
      {
        Control control = controls[index];
        if (control is UserControlSBXMBase)
          SortedControl.onePageForCA = (UserControlSBXMBase) control;
        SortedControl sortedControl = new SortedControl();
        sortedControl.LeftFirst = isleftfirst;
        sortedControl.TheControl = control;
        arrayList.Add((object) sortedControl);
      }
      // ArrayList.Sort is not stable, so controls at the same point may come out in any order.
      arrayList.Sort();
      return arrayList;
    }

    /// <summary>
    /// Wraps the visible-size children at the given scale and, for most scales, aligns bordered
    /// boxes so that edges within one pixel of each other coincide. rate is by reference because 0
    /// is replaced with a fitted scale that the caller passes on to deeper levels.
    /// </summary>
    private static ArrayList SortAllSubControl(Control parentcontrol, ref double rate)
    {
      if (parentcontrol is UserControlSBXMBase)
        SortedControl.onePageForCA = (UserControlSBXMBase) parentcontrol;
      Control.ControlCollection controls = parentcontrol.Controls;
      ArrayList arrayList1 = new ArrayList();
      if (controls.Count == 0)
        return arrayList1;
      // Zero means fit the parent into 900 by 650, long side to 900. E.g. a 1300x800 parent gives
      // 650/800 = 0.8125 and 900/1300 ≈ 0.692, so rate ≈ 0.692.
      if (rate == 0.0)
      {
        float num1;
        float num2;
        if (parentcontrol.Width > parentcontrol.Height)
        {
          num1 = 650f / (float) parentcontrol.Height;
          num2 = 900f / (float) parentcontrol.Width;
        }
        else
        {
          num1 = 650f / (float) parentcontrol.Width;
          num2 = 900f / (float) parentcontrol.Height;
        }
        rate = num1 < num2 ? (double) num1 : (double) num2;
        // The fit only shrinks; a small parent keeps rate 1.0.
        if (rate > 1.0)
          rate = 1.0;
      }
      Hashtable hashtable1 = new Hashtable();
      Hashtable hashtable2 = new Hashtable();
      for (int index = 0; index < controls.Count; ++index)
      {
        Control control = controls[index];
        // Children 2 pixels or less in either dimension are left out, including their own
        // subtrees.
        if (control.Width > 2 && control.Height > 2)
        {
          if (control is UserControlSBXMBase)
            SortedControl.onePageForCA = (UserControlSBXMBase) control;
          SortedControl sortedControl = new SortedControl();
          // Rate must be set before TheControl, because the setter scales with the current rate.
          sortedControl.Rate = rate;
          sortedControl.TheControl = control;
          arrayList1.Add((object) sortedControl);
          // Floor(rate) is 1 only for rates from 1 up to below 2, and those return unsnapped; e.g.
          // 0.69 floors to 0 and snaps. HasBorder sits right of the && so hasborder is only filled
          // when snapping happens.
          if (int.Parse(Math.Floor(rate).ToString()) != 1 && SortedControl.HasBorder(sortedControl))
          {
            int x = sortedControl.Point.X;
            int y = sortedControl.Point.Y;
            // An edge is recorded only if no recorded edge lies within one pixel: after 100, a
            // control at 101 adds nothing, so 100 stands for both.
            if (!hashtable1.ContainsKey((object) x) && !hashtable1.ContainsKey((object) (x - 1)) && !hashtable1.ContainsKey((object) (x + 1)))
              hashtable1.Add((object) x, (object) x);
            if (!hashtable2.ContainsKey((object) y) && !hashtable2.ContainsKey((object) (y - 1)) && !hashtable2.ContainsKey((object) (y + 1)))
              hashtable2.Add((object) y, (object) y);
          }
        }
      }
      // For these scales no item has hasborder set, so the list is returned as plain scaled items.
      if (int.Parse(Math.Floor(rate).ToString()) == 1)
        return arrayList1;
      // Right and bottom edges are added only after every left and top edge, so left/top edges win
      // when two fall within a pixel.
      for (int index = 0; index < arrayList1.Count; ++index)
      {
        SortedControl sortedControl = (SortedControl) arrayList1[index];
        if (sortedControl.hasborder)
        {
          int x = sortedControl.Point.X + sortedControl.Size.Width;
          int y = sortedControl.Point.Y + sortedControl.Size.Height;
          if (!hashtable1.ContainsKey((object) x) && !hashtable1.ContainsKey((object) (x - 1)) && !hashtable1.ContainsKey((object) (x + 1)))
            hashtable1.Add((object) x, (object) x);
          if (!hashtable2.ContainsKey((object) y) && !hashtable2.ContainsKey((object) (y - 1)) && !hashtable2.ContainsKey((object) (y + 1)))
            hashtable2.Add((object) y, (object) y);
        }
      }
      // Snaps each bordered box's origin onto a recorded edge one pixel away. E.g. keys {100}, box
      // at x 101: offset -1 finds 100 and x becomes 100.
      for (int index1 = 0; index1 < arrayList1.Count; ++index1)
      {
        SortedControl sortedControl = (SortedControl) arrayList1[index1];
        if (sortedControl.hasborder)
        {
          int x = sortedControl.Point.X;
          int y = sortedControl.Point.Y;
          int num = 1;
          // Both offsets test the original x and y, so if edges exist at both x-1 and x+1 the two
          // shifts cancel.
          for (int index2 = -num; index2 <= num; ++index2)
          {
            if (index2 != 0)
            {
              if (hashtable1.ContainsKey((object) (x + index2)))
                sortedControl.Point = new Point(sortedControl.Point.X + index2, sortedControl.Point.Y);
              if (hashtable2.ContainsKey((object) (y + index2)))
                sortedControl.Point = new Point(sortedControl.Point.X, sortedControl.Point.Y + index2);
            }
          }
          // These are the right and bottom edges after the origin snap; changing Size moves that
          // edge by one pixel onto a recorded key.
          int width = sortedControl.Point.X + sortedControl.Size.Width;
          int height = sortedControl.Point.Y + sortedControl.Size.Height;
          for (int index2 = -num; index2 <= num; ++index2)
          {
            if (index2 != 0)
            {
              if (hashtable1.ContainsKey((object) (width + index2)))
                sortedControl.Size = new Size(sortedControl.Size.Width + index2, sortedControl.Size.Height);
              if (hashtable2.ContainsKey((object) (height + index2)))
                sortedControl.Size = new Size(sortedControl.Size.Width, sortedControl.Size.Height + index2);
            }
          }
        }
      }
      // The list keeps the Controls collection order; callers place items by their points, not by
      // list order.
      return arrayList1;
    }

    /// <summary>
    /// Wraps the grid's HTML export in a div placed at the grid's own unscaled Left/Top plus the
    /// parent offsets.
    /// </summary>
    public static string XtraGridToHtml(GridControl gridControl, float rate, int parentLeft, int parentTop)
    {
      int num1 = gridControl.Left + parentLeft;
      int num2 = gridControl.Top + parentTop;
      int width = gridControl.Width;
      int height = gridControl.Height;
      string str1 = "<div style=\"POSITION: absolute;font-family:" + gridControl.Font.Name + ";background-color:#" + gridControl.BackColor.R.ToString("x") + gridControl.BackColor.G.ToString("x") + gridControl.BackColor.B.ToString("x") + ";font-size:" + (object) gridControl.Font.Size + "pt;top:" + (object) num2 + "px;left:" + (object) num1 + "px;width:" + (object) width + "px;height:" + (object) height + "px;visibility:none;border:0px black solid;\" >";
      MemoryStream memoryStream = new MemoryStream();
      ExportHtmlProvider htmlProvider = new ExportHtmlProvider((Stream) memoryStream);
      // Export only fills the provider; its text is collected afterwards from the styles and the
      // cache, in that order.
      gridControl.MainView.CreateExportLink((IExportProvider) htmlProvider).ExportTo(true);
      memoryStream.Close();
      MemoryStream stream1 = new MemoryStream();
      StreamWriter streamWriter1 = new StreamWriter((Stream) stream1, Encoding.Default);
      // CommitStyles is reached by reflection with NonPublic included, writing into its own stream
      // so the styles can be read back.
      typeof (ExportHtmlProvider).InvokeMember("CommitStyles", BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod, (Binder) null, (object) htmlProvider, new object[1]
      {
        (object) streamWriter1
      });
      // Flush moves the writer's buffer into the stream, and Position is reset so Read starts from
      // the first byte.
      streamWriter1.Flush();
      byte[] numArray = new byte[stream1.Length];
      stream1.Position = 0L;
      stream1.Read(numArray, 0, numArray.Length);
      stream1.Close();
      // The same Encoding.Default is used to write and decode, so the bytes turn back into the
      // original text.
      string str2 = str1 + Encoding.Default.GetString(numArray);
      MemoryStream stream2 = new MemoryStream();
      StreamWriter streamWriter2 = new StreamWriter((Stream) stream2, Encoding.Default);
      // The cached body export is written after the styles, so the styles come first in the
      // returned string.
      htmlProvider.CommitCache(streamWriter2);
      streamWriter2.Flush();
      byte[] buffer = new byte[stream2.Length];
      stream2.Position = 0L;
      stream2.Read(buffer, 0, buffer.Length);
      stream2.Close();
      return (str2 + Encoding.Default.GetString(buffer)) + "</div>";
    }

    /// <summary>
    /// Emits a CSS block and a bordered div holding a table with an optional header row and one row
    /// per grid row, using the first table style's columns.
    /// </summary>
    public static string DataGridToHtml(DataGrid grd, float rate, int parentleft, int parenttop)
    {
      string str1 = "";
      int num1 = grd.Left + parentleft;
      int num2 = grd.Top + parenttop;
      int width = grd.Width;
      int height = grd.Height;
      // The left-column classes add a left border and the others only right and bottom, so
      // neighbouring cells do not double their borders; title rows also draw the top border.
      string str2 = str1 + "<style type=\"text/css\">" + "body {\tfont-size: 9px;}td {\tfont-size: 9pt;}.errorcell {\tfont-size: 9pt;\tcolor: #FF0000;\tborder-top-width: 1pt;\tborder-right-width: 1pt;\tborder-bottom-width: 1pt;\tborder-left-width: 1pt;\tborder-top-style: none;\tborder-right-style: solid;\tborder-bottom-style: solid;\tborder-left-style: none;\tborder-top-color: #000000;\tborder-right-color: #000000;\tborder-bottom-color: #000000;\tborder-left-color: #000000;}.leftcell {\tborder-top-width: 1pt;\tborder-right-width: 1pt;\tborder-bottom-width: 1pt;\tborder-left-width: 1pt;\tborder-top-style: none;\tborder-right-style: solid;\tborder-bottom-style: solid;\tborder-left-style: solid;\tborder-top-color: #000000;\tborder-right-color: #000000;\tborder-bottom-color: #000000;\tborder-left-color: #000000;}.commoncell {\tborder-top-width: 1pt;\tborder-right-width: 1pt;\tborder-bottom-width: 1pt;\tborder-left-width: 1pt;\tborder-top-style: none;\tborder-right-style: solid;\tborder-bottom-style: solid;\tborder-left-style: none;\tborder-top-color: #000000;\tborder-right-color: #000000;\tborder-bottom-color: #000000;\tborder-left-color: #000000;}.lefttitle {\tborder-top-width: 1pt;\tborder-right-width: 1pt;\tborder-bottom-width: 2pt;\tborder-left-width: 1pt;\tborder-top-style: solid;\tborder-right-style: solid;\tborder-bottom-style: solid;\tborder-left-style: solid;\tborder-top-color: #000000;\tborder-right-color: #000000;\tborder-bottom-color: #000000;\tborder-left-color: #000000;\ttext-align: center;\tcolor: #FFFFFF;\tbackground-color: #999999;}.commontitle {\tborder-top-width: 1pt;\tborder-right-width: 1pt;\tborder-bottom-width: 2pt;\tborder-top-style: solid;\tborder-right-style: solid;\tborder-bottom-style: solid;\tborder-left-style: none;\tborder-top-color: #000000;\tborder-right-color: #000000;\tborder-bottom-color: #000000;\tborder-left-color: #000000;\tborder-left-width: 0pt;\ttext-align: center;\tcolor: #FFFFFF;\tbackground-color: #999999;}" + "</style>" + "<div style=\"POSITION: absolute;font-family:" + grd.Font.Name + ";background-color:#" + grd.BackColor.R.ToString("x") + grd.BackColor.G.ToString("x") + grd.BackColor.B.ToString("x") + ";font-size:" + (object) grd.Font.Size + "pt;top:" + (object) num2 + "px;left:" + (object) num1 + "px;width:" + (object) width + "px;height:" + (object) height + "px;visibility:none;border:1px black solid;\" ><table width=\"100%\" border=\"0\" cellspacing=\"0\">";
      // Requires at least one table style; its column styles give the column count, headers,
      // alignment and formats.
      GridColumnStylesCollection columnStyles = grd.TableStyles[0].GridColumnStyles;
      if (grd.ColumnHeadersVisible)
      {
        str2 += "<tr>";
        for (int index = 0; index < columnStyles.Count; ++index)
          str2 = index != 0 ? str2 + "<td nowrap=\"\" class=\"commontitle\">" + WebUtility.HtmlEncode(columnStyles[index].HeaderText) + "</td>" : str2 + "<td nowrap=\"\" class=\"lefttitle\">" + WebUtility.HtmlEncode(columnStyles[index].HeaderText) + "</td>";
        str2 += "</tr>";
      }
      try
      {
        int index1 = 0;
        // The loop has no end test of its own; it stops only when something inside throws, which
        // the outer catch swallows before the table is closed.
        while (true)
        {
          for (int index2 = 0; index2 < columnStyles.Count; ++index2)
          {
            Type propertyType = columnStyles[index2].PropertyDescriptor.PropertyType;
            HorizontalAlignment alignment = columnStyles[index2].Alignment;
            // The cell is read before anything is written for the column, so a throw at column 0
            // leaves no unclosed row.
            string format = grd[index1, index2].ToString();
            // Empty text skips formatting and is emitted as an empty cell.
            if (format != "")
            {
              try
              {
                if (propertyType == typeof (bool))
                  format = !bool.Parse(format) ? "　" : "√";
                else
                {
                  try
                  {
                    // Only when the column style casts to GridColumn does its CellAlignment
                    // replace the style's own Alignment.
                    alignment = ((GridColumn) columnStyles[index2]).CellAlignment;
                  }
                  catch
                  {
                  }
                  // A non-DataGridTextBoxColumn throws here, and the catch leaves the raw cell
                  // text.
                  string str3 = ((DataGridTextBoxColumn) columnStyles[index2]).Format;
                  if (propertyType == typeof (Decimal))
                    format = StaticLib.ToDecimal(format).ToString(str3);
                  else if (propertyType == typeof (DateTime))
                    format = DateTime.Parse(format).ToString(str3);
                }
              }
              catch
              {
              }
            }
            // Column 0 opens the row and uses the left-bordered class.
            if (index2 == 0)
            {
              str2 = str2 + "<tr><td nowrap=\"\" class=\"leftcell\" align=\"" + alignment.ToString() + "\">" + WebUtility.HtmlEncode(format) + "</td>";
            }
            else
            {
              str2 = str2 + "<td nowrap=\"\" class=\"commoncell\" align=\"" + alignment.ToString() + "\">" + WebUtility.HtmlEncode(format) + "</td>";
            }
          }
          str2 += "</tr>";
          ++index1;
        }
      }
      catch
      {
      }
      return str2 + "</table></div>";
    }

    /// <summary>
    /// Overwrites destfilename, writing every control's HTML into one page before the mark.
    /// </summary>
    public static void ControlToHtml(Control[] controls, string destfilename, double rate)
    {
      SortedControl.onePageForCA = null;
      StreamWriter streamWriter = new StreamWriter(destfilename, false, Encoding.Default);
      streamWriter.WriteLine("<HTML><HEAD><TITLE>申报表</TITLE><META http-equiv=Content-Type content=\"text/html; charset=gb2312\"><BODY>");
      for (int index = 0; index < controls.Length; ++index)
        streamWriter.WriteLine(SortedControl.ControlToHtml(controls[index], rate, 0, 0));
      // Must follow the controls, because rendering is what sets onePageForCA.
      streamWriter.WriteLine(SortedControl.GetCAMark());
      streamWriter.WriteLine("</BODY></HTML>");
      streamWriter.Close();
    }

    /// <summary>
    /// Single-control variant of the array overload, with the same reset, header and trailing mark.
    /// </summary>
    public static void ControlToHtml(Control control, string destfilename, double rate)
    {
      SortedControl.onePageForCA = null;
      StreamWriter streamWriter = new StreamWriter(destfilename, false, Encoding.Default);
      streamWriter.WriteLine("<HTML><HEAD><TITLE>申报表</TITLE><META http-equiv=Content-Type content=\"text/html; charset=gb2312\"><BODY>");
      streamWriter.WriteLine(SortedControl.ControlToHtml(control, rate, 0, 0));
      streamWriter.WriteLine(SortedControl.GetCAMark());
      streamWriter.WriteLine("</BODY></HTML>");
      streamWriter.Close();
    }

    /// <summary>
    /// Returns an img tag for onePageForCA's mark image, or an empty string when there is no page,
    /// the mark is hidden or the image is null.
    /// </summary>
    private static string GetCAMark()
    {
      string str = "";
      // The property getters are called by their get_ method names through CallFunction.
      if (SortedControl.onePageForCA != null && (bool) SortedControl.CallFunction((object) SortedControl.onePageForCA, "get_CAImageVisible", (object[]) null))
      {
        Image image = (Image) SortedControl.CallFunction((object) SortedControl.onePageForCA, "GetMarkImage", (object[]) null);
        if (image != null)
        {
          Point point = (Point) SortedControl.CallFunction((object) SortedControl.onePageForCA, "get_CALocation", (object[]) null);
          int num1 = 0;
          int num2 = 0;
          // The location is used only when both coordinates are positive; otherwise the image is
          // placed at 0,0.
          if (point.X > 0 && point.Y > 0)
          {
            num1 = point.X;
            num2 = point.Y;
          }
          // The file goes under temp in the startup folder, but the src holds only the file name,
          // so it resolves relative to the HTML file's own folder.
          string filename = DateTime.Now.ToString("ss") + ".gif";
          image.Save(Path.Combine(Application.StartupPath, "temp\\" + filename));
          str = str + "<img src='" + filename + "' style='POSITION: absolute;top:" + (object) num2 + "px;left:" + (object) num1 + "px;'>";
        }
      }
      return str;
    }

    /// <summary>
    /// Returns the HTML for a visible control and, recursively, its visible children. Child
    /// positions are offset by this control's computed origin.
    /// </summary>
    public static string ControlToHtml(Control control, double rate, int parentleft, int parenttop)
    {
      string str = "";
      // A negative parent top is treated as 0.
      if (parenttop < 0)
        parenttop = 0;
      // Only controls that have children are scaled; a leaf keeps its unscaled Left/Top.
      int num1 = control.Controls.Count > 0 ? (int) Math.Round((double) control.Left * rate) + parentleft : control.Left + parentleft;
      // At the top level, parentleft 0 puts the origin at x = 1 regardless of Left.
      if (parentleft == 0)
        num1 = 1;
      int num2 = control.Controls.Count > 0 ? (int) Math.Round((double) control.Top * rate) + parenttop : control.Top + parenttop;
      // A copy, so a 0 rate can be replaced by the fitted scale without changing the rate used for
      // this control's origin and grids.
      double rate1 = rate;
      if (!control.Visible)
        return str;
      // A DataGrid is rendered here, and its children are still walked below.
      if (control is DataGrid)
        str += SortedControl.DataGridToHtml((DataGrid) control, (float) rate, parentleft, parenttop);
      ArrayList arrayList = SortedControl.SortAllSubControl(control, ref rate1);
      for (int index = 0; index < arrayList.Count; ++index)
      {
        SortedControl sortedControl = (SortedControl) arrayList[index];
        int num3 = num1 + sortedControl.Point.X;
        int num4 = num2 + sortedControl.Point.Y;
        // One pixel is added to each dimension of every child's box.
        int width1 = sortedControl.Size.Width + 1;
        int height1 = sortedControl.Size.Height + 1;
        string text = sortedControl.myControl.Text;
        int num5 = 0;
        // Centers text vertically, e.g. box height 41 with two 12-pixel lines gives (41-24)/2 = 8
        // px of top padding; getTextHeight may also cut text to what fits.
        if (text.Length != 0)
          num5 = (height1 - SortedControl.getTextHeight(sortedControl, ref text)) / 2;
        Control theControl = sortedControl.TheControl;
        if (theControl.Visible)
        {
          // Recurse first, passing this control's origin so the child's own children are offset by
          // it; only labels, text boxes, date pickers and XtraGrid controls add their own div
          // below.
          str += SortedControl.ControlToHtml(theControl, rate1, num1, num2);
          // The font is scaled and floored, e.g. 9 pt at rate 0.69 gives 6.21 and then 6.
          double fontsize = Math.Floor((double) theControl.Font.Size * rate1);
          if (theControl is Label)
          {
            Label label = (Label) theControl;
            string str1 = "left";
            // The ContentAlignment name decides the CSS alignment, so MiddleRight maps to Right.
            if (label.TextAlign.ToString().IndexOf("Left") != -1)
              str1 = "Left";
            if (label.TextAlign.ToString().IndexOf("Center") != -1)
              str1 = "Center";
            if (label.TextAlign.ToString().IndexOf("Right") != -1)
              str1 = "Right";
            int num6 = 0;
            if (label.BorderStyle != BorderStyle.None)
              num6 = 1;
            str = str + "<div type=\"textbox\" name=\"" + theControl.Name + "\" value=\"\" style=\"POSITION: absolute;font-family:" + theControl.Font.Name + ";font-size:" + (object) fontsize + "pt;top:" + (object) num4 + "px;left:" + (object) num3 + "px;width:" + (object) width1 + "px;height:" + (object) height1 + "px;";
            // Only the control with this exact name may wrap long words.
            if (theControl.Name == "labelCASignContent")
              str += "word-wrap:break-word;";
            // Encoding happens before the replacements, so the inserted &nbsp; and <br> are not
            // escaped. Runs of spaces keep their width.
            str = str + "visibility:none;border:" + (object) num6 + "px black solid; text-align:" + str1 + ";padding-top:" + (object) num5 + "px;\" >" + WebUtility.HtmlEncode(text).Replace(" ", "&nbsp;").Replace(Environment.NewLine, "<br>") + "</div>";
          }
          else if (theControl.GetType().FullName == "System.Windows.Forms.TextBox" || theControl.GetType().FullName == "Bravotix.Qyd.Forms.EditBox")
          {
            TextBox textBox = (TextBox) theControl;
            int num6 = 0;
            if (textBox.BorderStyle != BorderStyle.None)
              num6 = 1;
            str = str + "<div type=\"textbox\" name=\"" + theControl.Name + "\"";
            // Single-line boxes get nowrap; multiline ones get word-break instead.
            if (!(theControl as TextBox).Multiline)
              str += " nowrap=\"\"";
            str = str + " style=\"POSITION: absolute;font-family:" + theControl.Font.Name + ";background-color:#" + textBox.BackColor.R.ToString("x") + textBox.BackColor.G.ToString("x") + textBox.BackColor.B.ToString("x") + ";font-size:" + (object) fontsize + "pt;top:" + (object) num4 + "px;left:" + (object) num3 + "px;width:" + (object) width1 + "px;height:" + (object) height1 + "px;visibility:none;border:" + (object) num6 + "px black solid; text-align:" + textBox.TextAlign.ToString() + ";padding-top:" + (object) num5 + "px;";
            if ((theControl as TextBox).Multiline)
              str += "word-break:break-all;";
            str = str + "\" >" + WebUtility.HtmlEncode(text).Replace(" ", "&nbsp;").Replace(Environment.NewLine, "<br>") + "</div>";
          }
          else if (theControl.GetType().FullName == "System.Windows.Forms.DataGrid")
          {
            // The grid itself is rendered by the recursive ControlToHtml call above.
          }
          else if (theControl is GridControl)
            str += SortedControl.XtraGridToHtml(theControl as GridControl, (float) rate, num1, num2);
          else if (theControl.GetType().FullName == "System.Windows.Forms.DateTimePicker")
            str = str + "<div type=\"textbox\" name=\"" + theControl.Name + "\" nowrap=\"\"  style=\"POSITION: absolute;font-family:" + theControl.Font.Name + ";font-size:" + (object) fontsize + "pt;top:" + (object) num4 + "px;left:" + (object) num3 + "px;width:" + (object) width1 + "px;height:" + (object) height1 + "px;visibility:none;border:0px black solid; text-align:left;padding-top:" + (object) num5 + "px;\" >" + WebUtility.HtmlEncode(text).Replace(" ", "&nbsp;").Replace(Environment.NewLine, "<br>") + "</div>";
        }
      }
      // Invisible children contribute nothing, and an empty string means no visible output.
      return str;
    }

    /// <summary>
    /// Resolves the type by name and creates a new instance by its full name through its assembly.
    /// </summary>
    private static object GetObject(string typestr)
    {
      Type type = Type.GetType(typestr);
      return type.Assembly.CreateInstance(type.ToString());
    }

    /// <summary>
    /// Invokes the first method whose name matches, public or not, static or instance; it returns
    /// null when none matches.
    /// </summary>
    private static object CallFunction(object obj, string funcstr, object[] param)
    {
      object obj1 = (object) null;
      foreach (MethodInfo method in obj.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
      {
        if (method.Name == funcstr)
        {
          obj1 = method.Invoke(obj, param);
          break;
        }
      }
      return obj1;
    }

    /// <summary>
    /// Returns the pixel height the text needs inside the box, or the full box height when it does
    /// not fit. In that case it also cuts str to the characters that fit.
    /// </summary>
    private static int getTextHeight(SortedControl sc, ref string str)
    {
      int height = sc.Size.Height;
      Graphics graphics = Graphics.FromHwnd(sc.myControl.Handle);
      // The measuring font is scaled by the item's rate, matching the scaled box it is measured
      // in.
      Font font = new Font(sc.myControl.Font.FontFamily, (float) ((double) sc.myControl.Font.Size * sc.rate));
      RectangleF rectangleF = new RectangleF()
      {
        Location = (PointF) new Point(-1, -1),
        Width = (float) sc.Size.Width,
        Height = (float) sc.Size.Height
      };
      StringFormat format = new StringFormat();
      format.Alignment = StringAlignment.Near;
      format.LineAlignment = StringAlignment.Center;
      int charactersFitted;
      int linesFilled;
      // The height is trimmed to whole lines of the scaled font, e.g. a 40-pixel box with a
      // 15-pixel font gives 40/15 = 2 lines, i.e. 30.
      SizeF layoutArea = new SizeF()
      {
        Width = rectangleF.Width,
        Height = (float) ((int) Math.Floor((double) rectangleF.Height) / font.Height * font.Height)
      };
      SizeF sizeF = graphics.MeasureString(sc.myControl.Text, font, layoutArea, format, out charactersFitted, out linesFilled);
      // When text overflows, the returned height is the box height, so the caller's padding works
      // out to 0.
      if (charactersFitted < sc.myControl.Text.Length)
        str = sc.myControl.Text.Substring(0, charactersFitted);
      else
        height = linesFilled * sc.myControl.Font.Height;
      return height;
    }
  }
}
