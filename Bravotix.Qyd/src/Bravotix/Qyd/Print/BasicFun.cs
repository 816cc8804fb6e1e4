/*
 * Prints a WinForms screen onto a DevExpress PrintingSystem page by walking its controls and
 * redrawing each one as bricks on printingsystem.Graph, so a form prints as laid out on screen.
 * DrawContainerControls walks up to five levels of nested controls, adding each container's Left
 * and Top to a running offset, and hands every child to DrawControl. DrawControl drops hidden and
 * opted-out controls and dispatches by type to one Draw method per control kind. All drawers
 * multiply positions and sizes by a zoom factor and set state on the one shared Graph, so Font,
 * StringFormat and BackColor left by one call carry into the next. Grids are printed cell by cell,
 * with row heights grown to fit wrapped text and band hierarchies laid out from band row counts;
 * two delegate fields let callers take over band and cell drawing.
 */
using System;
using System.Collections;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views;
using System.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;

using Bravotix.Qyd.WinControls;
using Bravotix.Qyd.Forms;
using Bravotix.Qyd.Data;

namespace Bravotix.Qyd.Print
    {
    /// <summary>
    /// Holds the settings shared by all draw calls on one instance: the Zoom9 font rule, the head
    /// and foot panels to skip, and the two drawing hooks. Nothing resets the graph between calls.
    /// Most drawers that print text set their own Font and StringFormat first, but DrawTabPage
    /// prints with whatever font the graph already holds.
    /// </summary>
    public class BasicFun
        {
        /// <summary>
        /// Called by DrawBandedGridViewDetail and DrawBandedGridView for each visible cell, before
        /// the default text is read. A handler that puts a non-empty string in
        /// CustomDrawCellArg.Text replaces the cell's display text; null or empty falls back to
        /// GetRowCellDisplayText. Plain GridView printing never calls it.
        /// </summary>
        public CustomDrawCellHandler CustomDrawCellText;
        /// <summary>
        /// Called only by DrawBandedGridHeadBand, once per band, with the band, the graph and its
        /// bounds already zoomed. Setting Handled to true suppresses the default bordered caption,
        /// so the handler must draw the band itself.
        /// </summary>
        public CustomDrawBandHandler CustomDrawBand;
        /// <summary>
        /// Multiplies every point size whenever a Font is built for the graph. A 9-point font at
        /// zoom 1 becomes 9 × 1 × 3.5 = 31.5, and at zoom 0.8 becomes 25.2.
        /// </summary>
        private const float PIXELS_PER_MM = (float)3.50;
        /// <summary>
        /// When true, DrawLabel, DrawDateTimePicker, DrawTextBox and DrawEditBox print a control
        /// whose font is exactly 9 points as if it were 10 points. At zoom 1 that is 10 × 3.5 = 35
        /// instead of 31.5. The other drawers ignore this flag.
        /// </summary>
        public Boolean Zoom9 = false;
        /// <summary>
        /// 表头、表尾：panels of the container that the caller prints on their own, so that
        /// DrawContainerControls leaves them out of the container.
        /// </summary>
        public Control HeadPanel;
        public Control FootPanel;
        /// <summary>
        /// Maps a control's exact full type name to a case number in DrawControl's switch. It is
        /// static, so it is built on the first DrawControl call of any instance and then shared by
        /// all instances. Lookup is by exact name, so a subclass of a listed type is not found
        /// through this table.
        /// </summary>
        private static Hashtable ControlsName;

        public BasicFun ( )
            {
            }

        /// <summary>
        /// 打印标签
        /// </summary>
        public void DrawLabel ( Label lbl , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Maps the label's ContentAlignment to a horizontal StringAlignment, always centres
            // vertically, and prints in the label's ForeColor. The rectangle is the label's bounds
            // moved by containerTopLeft and then scaled: Left 10, container X 40 and zoom 0.5 give
            // x = (10 + 40) × 0.5 = 25.
            BrickGraphics graph = printingsystem.Graph;
            BrickStringFormat srtformat;

            RectangleF rectf = new RectangleF ( ( lbl.Left + containerTopLeft.X ) * zoomfactor ,
                ( lbl.Top + containerTopLeft.Y ) * zoomfactor , lbl.Width * zoomfactor , lbl.Height * zoomfactor );
            // Only a font of exactly 9 points is swapped for 10. A 9.5 or 8 point font is scaled
            // unchanged, e.g. 8 × 1 × 3.5 = 28 at zoom 1.
            if ( Zoom9 && lbl.Font.Size == 9 )
                graph.Font = new Font ( lbl.Font.Name , 10 * zoomfactor * PIXELS_PER_MM );
            else
                graph.Font = new Font ( lbl.Font.Name , lbl.Font.Size * zoomfactor * PIXELS_PER_MM );
            StringAlignment halign;
            // Only the horizontal part of TextAlign is used. The three Center values give Center
            // and the three Right values give Far; every Left value gives Near. The
            // top/middle/bottom part is dropped because the format below always centres
            // vertically.
            if ( lbl.TextAlign == ContentAlignment.BottomCenter || lbl.TextAlign == ContentAlignment.MiddleCenter || lbl.TextAlign == ContentAlignment.TopCenter )
                halign = StringAlignment.Center;
            else if ( lbl.TextAlign == ContentAlignment.BottomRight || lbl.TextAlign == ContentAlignment.MiddleRight || lbl.TextAlign == ContentAlignment.TopRight )
                halign = StringAlignment.Far;
            else
                halign = StringAlignment.Near;
            // LineLimit lays out only whole lines that fit the rectangle, so text longer than the
            // label is cut at a line boundary instead of spilling below it.
            srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , halign , StringAlignment.Center );
            graph.StringFormat = srtformat;
            // Any border style other than None prints as a full box. With no border and no text
            // nothing is drawn; with a border but no text an empty black outline keeps the box
            // visible on paper.
            if ( lbl.BorderStyle == BorderStyle.None )
                {
                if ( lbl.Text.Length > 0 )
                    graph.DrawString ( lbl.Text , lbl.ForeColor , rectf , BorderSide.None );
                }
            else
                {
                if ( lbl.Text.Length > 0 )
                    graph.DrawString ( lbl.Text , lbl.ForeColor , rectf , BorderSide.All );
                else
                    graph.DrawRect ( rectf , BorderSide.All , Color.Transparent , Color.Black );
                }
            }
        public void DrawPanel ( Panel panel , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Only a FixedSingle border produces output, as a black outline over the panel's
            // scaled bounds. The panel's children are not visited here; DrawContainerControls
            // reaches them separately.
            if ( panel.BorderStyle == BorderStyle.FixedSingle )
                {
                RectangleF rectf = new RectangleF ( ( panel.Left + containerTopLeft.X ) * zoomfactor ,
                    ( panel.Top + containerTopLeft.Y ) * zoomfactor , panel.Width * zoomfactor , panel.Height * zoomfactor );
                printingsystem.Graph.DrawRect ( rectf , BorderSide.All , Color.Transparent , Color.Black );

                }
            }

        /// <summary>
        /// 打印单选钮
        /// </summary>
        void DrawRadioButton ( RadioButton radioButton , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // A radio button without text prints nothing. Only the caption is printed, never the
            // selected state. It is moved 8 units right and 2 down from the control's position
            // before scaling, while the rectangle keeps the full control width.
            if ( radioButton.Text.Length == 0 ) return;
            BrickGraphics graph = printingsystem.Graph;
            // Zoom9 is not applied here, so a 9-point radio button stays at 9 × zoom × 3.5.
            graph.Font = new Font ( radioButton.Font.Name , radioButton.Font.Size * zoomfactor * PIXELS_PER_MM );
            BrickStringFormat srtformat;
            srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit ,
                StringAlignment.Near , StringAlignment.Center );
            graph.StringFormat = srtformat;
            graph.DrawString ( radioButton.Text , radioButton.ForeColor , new RectangleF (
                ( radioButton.Left + 8 + containerTopLeft.X ) * zoomfactor , ( radioButton.Top + 2 + containerTopLeft.Y ) * zoomfactor ,
                radioButton.Width * zoomfactor , radioButton.Height * zoomfactor ) , BorderSide.None );

            }

        /// <summary>
        /// 打印左上右下线对象
        /// </summary>
        public void DrawTopLeftLabel ( TopLeftLabel lbl , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Prints a black box over the control's scaled bounds plus one diagonal from its
            // top-left to its bottom-right corner. The control's text, font and colours are not
            // used.
            BrickGraphics graph = printingsystem.Graph;

            RectangleF rectf = new RectangleF ( ( lbl.Left + containerTopLeft.X ) * zoomfactor ,
                ( lbl.Top + containerTopLeft.Y ) * zoomfactor , lbl.Width * zoomfactor , lbl.Height * zoomfactor );
            graph.DrawRect ( rectf , BorderSide.All , Color.Transparent , Color.Black );
            graph.DrawLine ( new PointF ( rectf.Left , rectf.Top ) , new PointF ( rectf.Right , rectf.Bottom ) , Color.Black , 1 );
            }

        /// <summary>
        ///  打印标签刻度线
        /// </summary>
        public void DrawScaleLabel ( ScaleLabel lbl , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Follows the same alignment, border and empty-text rules as DrawLabel, except that
            // Zoom9 is not applied: a 9-point ScaleLabel stays at 9 × zoom × 3.5.
            BrickGraphics graph = printingsystem.Graph;
            BrickStringFormat srtformat;

            RectangleF rectf = new RectangleF ( ( lbl.Left + containerTopLeft.X ) * zoomfactor ,
                ( lbl.Top + containerTopLeft.Y ) * zoomfactor , lbl.Width * zoomfactor , lbl.Height * zoomfactor );
            graph.Font = new Font ( lbl.Font.Name , lbl.Font.Size * zoomfactor * PIXELS_PER_MM );
            StringAlignment halign;
            if ( lbl.TextAlign == ContentAlignment.BottomCenter || lbl.TextAlign == ContentAlignment.MiddleCenter || lbl.TextAlign == ContentAlignment.TopCenter )
                halign = StringAlignment.Center;
            else if ( lbl.TextAlign == ContentAlignment.BottomRight || lbl.TextAlign == ContentAlignment.MiddleRight || lbl.TextAlign == ContentAlignment.TopRight )
                halign = StringAlignment.Far;
            else
                halign = StringAlignment.Near;
            srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , halign , StringAlignment.Center );
            graph.StringFormat = srtformat;
            if ( lbl.BorderStyle == BorderStyle.None )
                {
                if ( lbl.Text.Length > 0 )
                    graph.DrawString ( lbl.Text , lbl.ForeColor , rectf , BorderSide.None );
                }
            else
                {
                if ( lbl.Text.Length > 0 )
                    graph.DrawString ( lbl.Text , lbl.ForeColor , rectf , BorderSide.All );
                else
                    graph.DrawRect ( rectf , BorderSide.All , Color.Transparent , Color.Black );
                }
            }

        /// <summary>
        ///  打印选择对象
        /// </summary>
        public void DrawMRUEdit ( MRUEdit mru , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Alignment comes from the editor's Properties.Style through
            // HorzAlignmentToStringAlignment. No border is printed, whatever the editor's border
            // style.
            BrickGraphics graph = printingsystem.Graph;
            BrickStringFormat srtformat;
            RectangleF rectf = new RectangleF ( ( mru.Left + containerTopLeft.X ) * zoomfactor ,
                ( mru.Top + containerTopLeft.Y ) * zoomfactor , mru.Width * zoomfactor , mru.Height * zoomfactor );
            graph.Font = new Font ( mru.Font.Name , mru.Font.Size * zoomfactor * PIXELS_PER_MM );
            srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit ,
                mru.Properties.Style.HorzAlignmentToStringAlignment ( mru.Properties.Style.HAlignment ) ,
                StringAlignment.Center );
            graph.StringFormat = srtformat;
            // Font and StringFormat are already set on the shared graph here. An empty editor
            // therefore prints nothing but still leaves that graph state for the next drawer.
            if ( mru.Text.Length == 0 ) return;
            graph.DrawString ( mru.Text , mru.ForeColor , rectf , BorderSide.None );
            }
        /// <summary>
        /// 打印日期
        /// </summary>
        public void DrawDateTimePicker ( DateTimePicker pk , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Prints the picker centred both ways with no border. Zoom9 applies, as in DrawLabel.
            BrickGraphics graph = printingsystem.Graph;
            BrickStringFormat srtformat;
            RectangleF rectf = new RectangleF ( ( pk.Left + containerTopLeft.X ) * zoomfactor ,
                ( pk.Top + containerTopLeft.Y ) * zoomfactor , pk.Width * zoomfactor , pk.Height * zoomfactor );
            if ( Zoom9 && pk.Font.Size == 9 )
                graph.Font = new Font ( pk.Font.Name , 10 * zoomfactor * PIXELS_PER_MM );
            else
                graph.Font = new Font ( pk.Font.Name , pk.Font.Size * zoomfactor * PIXELS_PER_MM );
            srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit ,
                StringAlignment.Center , StringAlignment.Center );
            graph.StringFormat = srtformat;
            // Prints Value rather than Text, so the picker's own Format and CustomFormat settings
            // have no effect. The pattern gives a four-digit year and two-digit month and day,
            // each followed by its Chinese unit character.
            graph.DrawString ( pk.Value.ToString ( "yyyy年MM月dd日" ) , pk.ForeColor , rectf , BorderSide.None );
            }
        /// <summary>
        ///  打印斜线
        /// </summary>
        public void DrawUserControlSlash ( UserControlSlash slash , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Draws a single black diagonal from the scaled top-left to the bottom-right corner,
            // without the box that DrawTopLeftLabel adds.
            BrickGraphics graph = printingsystem.Graph;
            RectangleF rectf = new RectangleF ( ( slash.Left + containerTopLeft.X ) * zoomfactor ,
                ( slash.Top + containerTopLeft.Y ) * zoomfactor , slash.Width * zoomfactor , slash.Height * zoomfactor );
            graph.DrawLine ( new PointF ( rectf.Left , rectf.Top ) , new PointF ( rectf.Right , rectf.Bottom ) , Color.Black , 1 );
            }

        /// <summary>
        ///打印数字文本框
        /// </summary>
        public void DrawCalcEdit ( CalcEdit cet , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Right-aligns the value and centres it vertically.
            BrickGraphics graph = printingsystem.Graph;
            BrickStringFormat srtformat;
            RectangleF rectf = new RectangleF ( ( cet.Left + containerTopLeft.X ) * zoomfactor ,
                ( cet.Top + containerTopLeft.Y ) * zoomfactor , cet.Width * zoomfactor , cet.Height * zoomfactor );
            graph.Font = new Font ( cet.Font.Name , cet.Font.Size * zoomfactor * PIXELS_PER_MM );
            srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit ,
                StringAlignment.Far , StringAlignment.Center );
            graph.StringFormat = srtformat;
            // The printed text is Value formatted with DisplayFormat.FormatString, not the
            // editor's Text, so a format string such as N2 decides the printed digits. NoBorder
            // prints without a border; every other border style prints a full box.
            if ( cet.BorderStyle == BorderStyles.NoBorder )
                {
                graph.DrawString ( ( cet.Value ).ToString ( cet.Properties.DisplayFormat.FormatString ) , cet.ForeColor , rectf , BorderSide.None );
                }
            else
                {
                graph.DrawString ( ( cet.Value ).ToString ( cet.Properties.DisplayFormat.FormatString ) , cet.ForeColor , rectf , BorderSide.All );
                }
            }

        /// <summary>
        ///打印文本框
        /// </summary>
        public void DrawTextEdit ( TextEdit textedit , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Prints Text with the horizontal alignment from Properties.Style; only
            // BorderStyles.NoBorder suppresses the box. DrawControl also routes LookUpEdit
            // controls here, since LookUpEdit derives from TextEdit.
            BrickGraphics graph = printingsystem.Graph;
            BrickStringFormat srtformat;
            RectangleF rectf = new RectangleF ( ( textedit.Left + containerTopLeft.X ) * zoomfactor ,
                ( textedit.Top + containerTopLeft.Y ) * zoomfactor , textedit.Width * zoomfactor , textedit.Height * zoomfactor );
            graph.Font = new Font ( textedit.Font.Name , textedit.Font.Size * zoomfactor * PIXELS_PER_MM );
            srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit ,
                textedit.Properties.Style.HorzAlignmentToStringAlignment ( textedit.Properties.Style.HAlignment ) ,
                StringAlignment.Center );
            graph.StringFormat = srtformat;
            if ( textedit.BorderStyle == BorderStyles.NoBorder )
                graph.DrawString ( textedit.Text , textedit.ForeColor , rectf , BorderSide.None );
            else
                graph.DrawString ( textedit.Text , textedit.ForeColor , rectf , BorderSide.All );


            }

        /// <summary>
        /// 打印下拉框
        /// </summary>
        public void DrawLookUpEdit ( LookUpEdit lookupedit , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Applies the same steps as DrawTextEdit to a LookUpEdit: the displayed Text, the
            // Style alignment, and a box unless the border style is NoBorder.
            BrickGraphics graph = printingsystem.Graph;
            BrickStringFormat srtformat;
            RectangleF rectf = new RectangleF ( ( lookupedit.Left + containerTopLeft.X ) * zoomfactor ,
                ( lookupedit.Top + containerTopLeft.Y ) * zoomfactor , lookupedit.Width * zoomfactor , lookupedit.Height * zoomfactor );
            graph.Font = new Font ( lookupedit.Font.Name , lookupedit.Font.Size * zoomfactor * PIXELS_PER_MM );
            srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit ,
                lookupedit.Properties.Style.HorzAlignmentToStringAlignment ( lookupedit.Properties.Style.HAlignment ) ,
                StringAlignment.Center );
            graph.StringFormat = srtformat;
            if ( lookupedit.BorderStyle == BorderStyles.NoBorder )
                graph.DrawString ( lookupedit.Text , lookupedit.ForeColor , rectf , BorderSide.None );
            else
                graph.DrawString ( lookupedit.Text , lookupedit.ForeColor , rectf , BorderSide.All );
            }
        /// <summary>
        /// 打印下拉框
        /// </summary>
        public void DrawComboBox ( ComboBox combobox , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Always left-aligned and borderless, whatever the combo box's own settings. The
            // printed text is the current Text, and Zoom9 is not applied.
            BrickGraphics graph = printingsystem.Graph;
            BrickStringFormat srtformat;
            RectangleF rectf = new RectangleF ( ( combobox.Left + containerTopLeft.X ) * zoomfactor ,
                ( combobox.Top + containerTopLeft.Y ) * zoomfactor , combobox.Width * zoomfactor , combobox.Height * zoomfactor );
            graph.Font = new Font ( combobox.Font.Name , combobox.Font.Size * zoomfactor * PIXELS_PER_MM );
            StringAlignment halign = StringAlignment.Near;
            srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , halign , StringAlignment.Center );
            graph.StringFormat = srtformat;
            graph.DrawString ( combobox.Text , combobox.ForeColor , rectf , BorderSide.None );
            }
        /// <summary>
        ///打印文本框
        /// </summary>
        public void DrawTextBox ( TextBox txtbox , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Prints a TextBox's Text with the Zoom9 rule applied.
            BrickGraphics graph = printingsystem.Graph;
            BrickStringFormat srtformat;
            RectangleF rectf = new RectangleF ( ( txtbox.Left + containerTopLeft.X ) * zoomfactor ,
                ( txtbox.Top + containerTopLeft.Y ) * zoomfactor , txtbox.Width * zoomfactor , txtbox.Height * zoomfactor );
            if ( Zoom9 && txtbox.Font.Size == 9 )
                graph.Font = new Font ( txtbox.Font.Name , 10 * zoomfactor * PIXELS_PER_MM );
            else
                graph.Font = new Font ( txtbox.Font.Name , txtbox.Font.Size * zoomfactor * PIXELS_PER_MM );
            StringAlignment halign;
            // TextAlign Center maps to Center, Right to Far, and Left to Near.
            if ( txtbox.TextAlign == HorizontalAlignment.Center )
                halign = StringAlignment.Center;
            else if ( txtbox.TextAlign == HorizontalAlignment.Right )
                halign = StringAlignment.Far;
            else
                halign = StringAlignment.Near;
            srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , halign , StringAlignment.Center );
            graph.StringFormat = srtformat;
            // Only FixedSingle gets a printed box; Fixed3D is treated like None.
            if ( txtbox.BorderStyle == BorderStyle.None || txtbox.BorderStyle == BorderStyle.Fixed3D )
                graph.DrawString ( txtbox.Text , txtbox.ForeColor , rectf , BorderSide.None );
            else
                graph.DrawString ( txtbox.Text , txtbox.ForeColor , rectf , BorderSide.All );
            }
        /// <summary>
        ///打印文本包
        /// </summary>
        public void DrawRichTextBox ( RichTextBox richTxtbox , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Prints the plain Text only, in the control's base Font and ForeColor. Per-run fonts,
            // colours and other rich formatting are not carried to the page.
            BrickGraphics graph = printingsystem.Graph;
            BrickStringFormat srtformat;
            float height = richTxtbox.Height;
            RectangleF rectf = new RectangleF ( ( richTxtbox.Left + containerTopLeft.X ) * zoomfactor ,
                ( richTxtbox.Top + containerTopLeft.Y ) * zoomfactor , richTxtbox.Width * zoomfactor , height * zoomfactor );
            graph.Font = new Font ( richTxtbox.Font.Name , richTxtbox.Font.Size * zoomfactor * PIXELS_PER_MM );
            StringAlignment halign;

            // Alignment is derived from RightToLeft, not from any paragraph alignment. Yes gives
            // Far, No gives Near, and the remaining value, Inherit, gives Center.
            if ( richTxtbox.RightToLeft == RightToLeft.Yes )
                halign = StringAlignment.Far;
            else if ( richTxtbox.RightToLeft == RightToLeft.No )
                halign = StringAlignment.Near;
            else
                halign = StringAlignment.Center;
            srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , halign , StringAlignment.Center );
            graph.StringFormat = srtformat;

            // Only BorderStyle.None prints without a box; FixedSingle and Fixed3D both get a full
            // border here, unlike DrawTextBox.
            if ( richTxtbox.BorderStyle == BorderStyle.None )
                graph.DrawString ( richTxtbox.Text , richTxtbox.ForeColor , rectf , BorderSide.None );
            else
                graph.DrawString ( richTxtbox.Text , richTxtbox.ForeColor , rectf , BorderSide.All );
            }
        /// <summary>
        ///打印文本框
        /// </summary>
        public void DrawEditBox ( EditBox txtbox , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Applies the same rules as DrawTextBox to an EditBox: the Zoom9 substitution, the
            // alignment mapping, and Fixed3D treated as borderless.
            BrickGraphics graph = printingsystem.Graph;
            BrickStringFormat srtformat;
            RectangleF rectf = new RectangleF ( ( txtbox.Left + containerTopLeft.X ) * zoomfactor ,
                ( txtbox.Top + containerTopLeft.Y ) * zoomfactor , txtbox.Width * zoomfactor , txtbox.Height * zoomfactor );
            if ( Zoom9 && txtbox.Font.Size == 9 )
                graph.Font = new Font ( txtbox.Font.Name , 10 * zoomfactor * PIXELS_PER_MM );
            else
                graph.Font = new Font ( txtbox.Font.Name , txtbox.Font.Size * zoomfactor * PIXELS_PER_MM );
            StringAlignment halign;
            if ( txtbox.TextAlign == HorizontalAlignment.Center )
                halign = StringAlignment.Center;
            else if ( txtbox.TextAlign == HorizontalAlignment.Right )
                halign = StringAlignment.Far;
            else
                halign = StringAlignment.Near;
            srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , halign , StringAlignment.Center );
            graph.StringFormat = srtformat;
            if ( txtbox.BorderStyle == BorderStyle.None || txtbox.BorderStyle == BorderStyle.Fixed3D )
                graph.DrawString ( txtbox.Text , txtbox.ForeColor , rectf , BorderSide.None );
            else
                graph.DrawString ( txtbox.Text , txtbox.ForeColor , rectf , BorderSide.All );

            }
        /// <summary>
        ///打印选择框
        /// </summary>
        public void DrawCheckBox ( CheckBox chkbox , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Splits the control into a 16-unit strip for the check mark and the rest for the
            // caption. The caption rectangle is 16 units narrower than the control, and the check
            // strip is raised 2 units.
            BrickGraphics graph = printingsystem.Graph;
            BrickStringFormat srtformat;
            RectangleF rectf;
            RectangleF rectf2;
            // Any of the three Right CheckAlign values puts the strip at the right edge; every
            // other value puts it at the left. Example with Left 0, Width 100 and zoom 1: a right
            // strip spans x 84 to 100 with the caption at 0 to 84, and a left strip spans 0 to 16
            // with the caption at 16 to 100.
            if ( chkbox.CheckAlign == ContentAlignment.TopRight || chkbox.CheckAlign == ContentAlignment.MiddleRight || chkbox.CheckAlign == ContentAlignment.BottomRight )
                {
                rectf = new RectangleF ( ( chkbox.Left + containerTopLeft.X ) * zoomfactor ,
                    ( chkbox.Top + containerTopLeft.Y ) * zoomfactor , ( chkbox.Width - 16 ) * zoomfactor , chkbox.Height * zoomfactor );
                rectf2 = new RectangleF ( ( chkbox.Left + chkbox.Width - 16 + containerTopLeft.X ) * zoomfactor ,
                    ( chkbox.Top - 2 + containerTopLeft.Y ) * zoomfactor , 16 * zoomfactor , chkbox.Height * zoomfactor );
                }
            else
                {
                rectf = new RectangleF ( ( chkbox.Left + 16 + containerTopLeft.X ) * zoomfactor ,
                    ( chkbox.Top + containerTopLeft.Y ) * zoomfactor , ( chkbox.Width - 16 ) * zoomfactor , chkbox.Height * zoomfactor );
                rectf2 = new RectangleF ( ( chkbox.Left + containerTopLeft.X ) * zoomfactor ,
                    ( chkbox.Top - 2 + containerTopLeft.Y ) * zoomfactor , 16 * zoomfactor , chkbox.Height * zoomfactor );
                }
            // Zoom9 is not applied to check boxes.
            graph.Font = new Font ( chkbox.Font.Name , chkbox.Font.Size * zoomfactor * PIXELS_PER_MM );
            StringAlignment halign;
            if ( chkbox.TextAlign == ContentAlignment.BottomCenter || chkbox.TextAlign == ContentAlignment.MiddleCenter || chkbox.TextAlign == ContentAlignment.TopCenter )
                halign = StringAlignment.Center;
            else if ( chkbox.TextAlign == ContentAlignment.BottomRight || chkbox.TextAlign == ContentAlignment.MiddleRight || chkbox.TextAlign == ContentAlignment.TopRight )
                halign = StringAlignment.Far;
            else
                halign = StringAlignment.Near;
            srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , halign , StringAlignment.Center );
            graph.StringFormat = srtformat;
            if ( chkbox.Text.Length > 0 )
                graph.DrawString ( chkbox.Text , chkbox.ForeColor , rectf , BorderSide.None );
            // The check mark prints even when the caption is empty, filled according to Checked.
            // Checked is also true for CheckState.Indeterminate, so an indeterminate box prints as
            // checked.
            graph.DrawCheckBox ( rectf2 , BorderSide.None , Color.Transparent , chkbox.Checked );
            }

        /// <summary>
        ///打印选择卡
        /// </summary>
        public void DrawTabPage ( TabPage tpg , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Prints only the tab's caption, in black. Width is 21 units per character before zoom
            // and height is twice Font.Height, so a 4-character caption at zoom 1 gets 84 units
            // across. No Font is set here; the page's children are printed by
            // DrawContainerControls.
            BrickGraphics graph = printingsystem.Graph;
            BrickStringFormat srtformat;
            RectangleF rectf = new RectangleF ( ( tpg.Left + containerTopLeft.X ) * zoomfactor ,
                ( tpg.Top + containerTopLeft.Y ) * zoomfactor , tpg.Text.Length * 21 * zoomfactor , tpg.Font.Height * zoomfactor * 2 );
            srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , StringAlignment.Near , StringAlignment.Center );
            graph.StringFormat = srtformat;
            graph.DrawString ( tpg.Text , Color.Black , rectf , BorderSide.None );
            }
        public void DrawGridControl ( GridControl grd , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // A BandedGridView main view goes to DrawBandedGridView. Any other main view must be a
            // GridView, because DrawGridView casts it; it is printed with its column header row.
            BrickGraphics graph = printingsystem.Graph;
            if ( grd.MainView is BandedGridView )
                DrawBandedGridView ( grd , containerTopLeft , printingsystem , zoomfactor );
            else
                DrawGridView ( grd , containerTopLeft , printingsystem , zoomfactor , true );
            }

        public int DrawGridColHead ( GridControl grd , PrintingSystem printingsystem ,
            float zoomfactor , int left , int col1 , int col2 )
            {
            // Prints only the column header row, from x = left at page y 0, for visible columns
            // whose index in grdv.Columns lies in the inclusive range col1..col2. Headers follow
            // collection order, not VisibleIndex order. Returns the height used:
            // ColumnPanelRowHeight when positive, else 21, or 0 when headers are hidden. For
            // example, a ColumnPanelRowHeight of 30 returns 30, which a body can use as its top.
            BrickStringFormat srtformat;

            BrickGraphics graph = printingsystem.Graph;
            GridView grdv = (GridView)grd.MainView;
            Font rowfont, headerpanelfont;
            rowfont = grdv.ViewStylesInfo.Row.Font;
            headerpanelfont = grdv.ViewStylesInfo.HeaderPanel.Font;
            float GrdV_HeadHeight = 21; int GrdV_RowHeight = 21;
            float xPos = left; float yPos = 0;
            // A zero or negative ColumnPanelRowHeight keeps the default height of 21.
            if ( grdv.ColumnPanelRowHeight > 0 )
                GrdV_HeadHeight = grdv.ColumnPanelRowHeight;
            if ( grdv.RowHeight > 0 )
                GrdV_RowHeight = grdv.RowHeight + 1;
            StringAlignment srtalign = StringAlignment.Center;
            if ( grdv.OptionsView.ShowColumnHeaders )
                {
                //Draw Header
                graph.Font = new Font ( headerpanelfont.Name ,
                    headerpanelfont.Size * zoomfactor * PIXELS_PER_MM );
                for ( int i = 0 ; i < grdv.Columns.Count ; i++ )
                    {
                    // col1 and col2 are both inclusive and count hidden columns too. With col1 2
                    // and col2 4, indexes 2, 3 and 4 are considered, and hidden ones among them
                    // are then skipped.
                    if ( i < col1 || i > col2 ) continue;
                    if ( grdv.Columns[i].VisibleIndex < 0 ) continue;
                    // A column without its own HeaderStyle falls back to centred. This else branch
                    // is needed because srtalign carries over from the previous column in this
                    // loop.
                    if ( grdv.Columns[i].HeaderStyle != null )
                        srtalign = grdv.Columns[i].HeaderStyle.HorzAlignmentToStringAlignment ( grdv.Columns[i].HeaderStyle.HAlignment );
                    else
                        srtalign = StringAlignment.Center;
                    srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , srtalign , StringAlignment.Center );
                    graph.StringFormat = srtformat;
                    // left arrives unscaled; zoomfactor is applied to x, y, width and height
                    // together in this rectangle.
                    RectangleF rectf = new RectangleF ( xPos * zoomfactor , yPos * zoomfactor ,
                        grdv.Columns[i].VisibleWidth * zoomfactor , GrdV_HeadHeight * zoomfactor );
                    graph.DrawString ( grdv.Columns[i].Caption , Color.Black , rectf , BorderSide.All );
                    xPos += grdv.Columns[i].VisibleWidth;
                    }
                yPos += GrdV_HeadHeight;
                }
            return ( (int)yPos );
            }

        public void DrawGridView ( GridControl grd , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor , Boolean drawcolhead )
            {
            // Prints a whole GridView at its on-screen position: an optional header row, every
            // data row at heights from GetGridViewRowHeight, and an optional footer of summary
            // texts. With drawcolhead false, the header is skipped and rows start at page y 0
            // instead of at the container offset plus the grid's Top. Columns are laid out left to
            // right in grdv.Columns order, skipping any with VisibleIndex below zero.
            BrickStringFormat srtformat;
            float GrdV_HeadHeight = 21; int GrdV_RowHeight = 21;
            BrickGraphics graph = printingsystem.Graph;
            GridView grdv = (GridView)grd.MainView;
            Font rowfont, headerpanelfont;
            rowfont = grdv.ViewStylesInfo.Row.Font;
            headerpanelfont = grdv.ViewStylesInfo.HeaderPanel.Font;
            int GrdV_ColsWidth = 0;
            for ( int i = 0 ; i < grdv.Columns.Count ; i++ )
                {
                if ( grdv.Columns[i].VisibleIndex < 0 ) continue;//显示的列数
                GrdV_ColsWidth += grdv.Columns[i].VisibleWidth;//列的宽度
                }
            // x starts at the container's X plus the grid's Left in unscaled units; zoom is
            // applied only when each rectangle is built.
            float left = grd.Left + containerTopLeft.X;
            float yPos = 0;
            if ( drawcolhead )
                yPos = containerTopLeft.Y + grd.Top;
            else
                yPos = 0;
            if ( grdv.ColumnPanelRowHeight > 0 )
                GrdV_HeadHeight = grdv.ColumnPanelRowHeight;
            // With drawcolhead false the header height becomes 0, so even a positive
            // ColumnPanelRowHeight takes no space.
            if ( !drawcolhead )
                GrdV_HeadHeight = 0;
            if ( grdv.RowHeight > 0 )
                GrdV_RowHeight = grdv.RowHeight + 1;
            // Headers print only when the view shows them and drawcolhead is true. Either one
            // being false leaves yPos at the start of the body.
            if ( grdv.OptionsView.ShowColumnHeaders )
                {
                //Draw Header
                if ( drawcolhead )
                    {
                    graph.Font = new Font ( headerpanelfont.Name ,
                                                    headerpanelfont.Size * zoomfactor * PIXELS_PER_MM );
                    for ( int i = 0 ; i < grdv.Columns.Count ; i++ )
                        {
                        if ( grdv.Columns[i].VisibleIndex < 0 ) continue;
                        RectangleF rectf = new RectangleF ( left * zoomfactor , yPos * zoomfactor ,
                            grdv.Columns[i].VisibleWidth * zoomfactor , GrdV_HeadHeight * zoomfactor );
                        graph.DrawString ( grdv.Columns[i].Caption , Color.Black , rectf , BorderSide.All );
                        left += grdv.Columns[i].VisibleWidth;
                        }
                    yPos += GrdV_HeadHeight;
                    }
                }
            //RowHeight字段间距
            int[] rowHeight = GetGridViewRowHeight ( grdv , printingsystem , zoomfactor );
            //大小 跟rowfont间距
            graph.Font = new Font ( rowfont.Name , rowfont.Size * zoomfactor * PIXELS_PER_MM );
            // Heights were measured before the row font was assigned, so MeasureString used the
            // font the graph held at that moment. Moving the row font assignment above the
            // measurement changes the row heights.
            for ( int rowhandle = 0 ; rowhandle < grdv.DataRowCount ; rowhandle++ )
                {
                // x returns to the grid's left edge for every row, while yPos keeps growing by
                // each row's measured height.
                left = grd.Left + containerTopLeft.X;
                for ( int i = 0 ; i < grdv.Columns.Count ; i++ )
                    {
                    if ( grdv.Columns[i].VisibleIndex < 0 ) continue;
                    #region "Print Horz Alignment"
                    // For cell alignment, a column Style wins. Otherwise a column whose editor is
                    // named repositoryItemCalcEditData is right-aligned; every other cell is
                    // left-aligned.
                    StringAlignment srtalign = StringAlignment.Near;
                    if ( grdv.Columns[i].Style != null )
                        srtalign = grdv.Columns[i].Style.HorzAlignmentToStringAlignment ( grdv.Columns[i].Style.HAlignment );
                    else if ( grdv.Columns[i].ColumnEditName == "repositoryItemCalcEditData" )
                        srtalign = StringAlignment.Far;
                    #endregion
                    srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit ,
                        srtalign ,
                         StringAlignment.Center );
                    graph.StringFormat = srtformat;
                    RectangleF rectf = new RectangleF ( left * zoomfactor , yPos * zoomfactor ,
                        grdv.Columns[i].VisibleWidth * zoomfactor , rowHeight[rowhandle] * zoomfactor );
                    // GetRowCellDisplayText gives the formatted text the grid shows. Every cell in
                    // a row shares that row's measured height and gets a full border, so the
                    // printed cells form a ruled table.
                    graph.DrawString ( grdv.GetRowCellDisplayText ( rowhandle ,
                        grdv.Columns[i] ) , Color.Black , rectf , BorderSide.All );
                    left += grdv.Columns[i].VisibleWidth;
                    }
                yPos += rowHeight[rowhandle];
                }
            // The footer is one row of SummaryText per visible column, placed right below the last
            // data row. Its height is fixed at RowHeight + 1, or 21, and is not measured.
            if ( grdv.OptionsPrint.PrintFooter )
                {
                left = grd.Left + containerTopLeft.X;
                for ( int i = 0 ; i < grdv.Columns.Count ; i++ )
                    {
                    if ( grdv.Columns[i].VisibleIndex < 0 ) continue;
                    #region "Print Horz Alignment"
                    // In the footer, the column at collection index 0 defaults to left alignment
                    // and all other columns to right. Style and the calc-edit editor name can
                    // still override that.
                    StringAlignment srtalign = StringAlignment.Far;
                    if ( i == 0 )
                        srtalign = StringAlignment.Near;
                    if ( grdv.Columns[i].Style != null )
                        srtalign = grdv.Columns[i].Style.HorzAlignmentToStringAlignment ( grdv.Columns[i].Style.HAlignment );
                    else if ( grdv.Columns[i].ColumnEditName == "repositoryItemCalcEditData" )
                        srtalign = StringAlignment.Far;
                    #endregion
                    srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , srtalign , StringAlignment.Center );
                    graph.StringFormat = srtformat;
                    RectangleF rectf = new RectangleF ( left * zoomfactor , yPos * zoomfactor ,
                        grdv.Columns[i].VisibleWidth * zoomfactor , GrdV_RowHeight * zoomfactor );
                    graph.DrawString ( grdv.Columns[i].SummaryText , Color.Black , rectf , BorderSide.All );
                    left += grdv.Columns[i].VisibleWidth;
                    }
                }
            }
        public void DrawGridViewDetail ( GridControl grd , PrintingSystem printingsystem ,
            float zoomfactor , int left , int top , int col1 , int col2 )
            {
            // Prints the data rows and footer of a GridView at an explicit page position (left,
            // top), with no container offset. Only visible columns whose collection index is
            // within col1..col2 are printed. It takes the same column range as DrawGridColHead, so
            // the two can print the same slice of columns.
            BrickStringFormat srtformat;
            float GrdV_HeadHeight = 21; int GrdV_RowHeight = 21;
            BrickGraphics graph = printingsystem.Graph;
            GridView grdv = (GridView)grd.MainView;
            Font rowfont, headerpanelfont;
            rowfont = grdv.ViewStylesInfo.Row.Font;
            headerpanelfont = grdv.ViewStylesInfo.HeaderPanel.Font;
            int GrdV_ColsWidth = 0;
            for ( int i = 0 ; i < grdv.Columns.Count ; i++ )
                {
                if ( i < col1 || i > col2 ) continue;
                if ( grdv.Columns[i].VisibleIndex < 0 ) continue;//显示的列数
                GrdV_ColsWidth += grdv.Columns[i].VisibleWidth;//列的宽度
                }
            // left2 is the running x; left stays fixed so every row and the footer restart at the
            // same edge.
            float left2 = left;
            float yPos = top;
            if ( grdv.RowHeight > 0 )
                GrdV_RowHeight = grdv.RowHeight + 1;
            // Heights cover every data row and measure every column, not only those in col1..col2.
            // A long text in a column outside the range can still make its row taller on this
            // page.
            int[] rowHeight = GetGridViewRowHeight ( grdv , printingsystem , zoomfactor );
            graph.Font = new Font ( rowfont.Name , rowfont.Size * zoomfactor * PIXELS_PER_MM );
            for ( int rowhandle = 0 ; rowhandle < grdv.DataRowCount ; rowhandle++ )
                {
                left2 = left;
                // The new-item row is not drawn.
                if ( grdv.IsNewItemRow ( rowhandle ) )
                    continue;
                for ( int i = 0 ; i < grdv.Columns.Count ; i++ )
                    {
                    // Columns outside the range take no width, so the printed slice closes up from
                    // left with no gaps.
                    if ( i < col1 || i > col2 ) continue;
                    if ( grdv.Columns[i].VisibleIndex < 0 ) continue;
                    #region "Print Horz Alignment"
                    // Unlike DrawGridView, body cells here default to right alignment for every
                    // column except collection index 0. Style and the calc-edit editor name can
                    // still override that.
                    StringAlignment srtalign = StringAlignment.Near;
                    if ( i != 0 )
                        srtalign = StringAlignment.Far;
                    if ( grdv.Columns[i].Style != null )
                        srtalign = grdv.Columns[i].Style.HorzAlignmentToStringAlignment ( grdv.Columns[i].Style.HAlignment );
                    else if ( grdv.Columns[i].ColumnEditName == "repositoryItemCalcEditData" )
                        srtalign = StringAlignment.Far;
                    #endregion

                    srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit ,
                      srtalign ,
                       StringAlignment.Center );
                    graph.StringFormat = srtformat;
                    RectangleF rectf = new RectangleF ( left2 * zoomfactor , yPos * zoomfactor ,
                        grdv.Columns[i].VisibleWidth * zoomfactor , rowHeight[rowhandle] * zoomfactor );
                    graph.DrawString ( grdv.GetRowCellDisplayText ( rowhandle ,
                        grdv.Columns[i] ) , Color.Black , rectf , BorderSide.All );
                    left2 += grdv.Columns[i].VisibleWidth;
                    }
                // A skipped new-item row never reaches this line, so it leaves no gap.
                yPos += rowHeight[rowhandle];
                }
            //添加要印数据的底部
            if ( grdv.OptionsPrint.PrintFooter )
                {
                left2 = left;
                for ( int i = 0 ; i < grdv.Columns.Count ; i++ )
                    {
                    if ( i < col1 || i > col2 ) continue;
                    if ( grdv.Columns[i].VisibleIndex < 0 ) continue;
                    #region "Print Horz Alignment"
                    // Footer alignment follows the same rule as the body: index 0 left, all others
                    // right, unless Style or the calc-edit editor name decides.
                    StringAlignment srtalign = StringAlignment.Far;
                    if ( i == 0 )
                        srtalign = StringAlignment.Near;
                    if ( grdv.Columns[i].Style != null )
                        srtalign = grdv.Columns[i].Style.HorzAlignmentToStringAlignment ( grdv.Columns[i].Style.HAlignment );
                    else if ( grdv.Columns[i].ColumnEditName == "repositoryItemCalcEditData" )
                        srtalign = StringAlignment.Far;
                    #endregion
                    srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , srtalign , StringAlignment.Center );
                    graph.StringFormat = srtformat;
                    RectangleF rectf = new RectangleF ( left2 * zoomfactor , yPos * zoomfactor ,
                        grdv.Columns[i].VisibleWidth * zoomfactor , GrdV_RowHeight * zoomfactor );
                    graph.DrawString ( grdv.Columns[i].SummaryText , Color.Black , rectf , BorderSide.All );
                    left2 += grdv.Columns[i].VisibleWidth;
                    }
                }
            }
        /// <summary>
        /// 计算gridcontrol一个字段间距
        /// </summary>
        private int[] GetGridViewRowHeight ( GridView grdv , PrintingSystem printingsystem , float zoomfactor )
            {
            // Builds one height per data row. Each height is the base height (RowHeight + 1 when
            // the view sets one, else 20) times the largest number of lines any column needs. A
            // cell's line count is its measured text width divided by the zoomed column width,
            // truncated, plus one.
            int[] rowHeight = new int[grdv.DataRowCount];
            int RowHeight = 20;
            if ( grdv.RowHeight > 0 )
                RowHeight = grdv.RowHeight + 1;
            for ( int rowhandle = 0 ; rowhandle < grdv.DataRowCount ; rowhandle++ )
                {
                rowHeight[rowhandle] = 0;
                int Mostdown = 1;

                for ( int i = 0 ; i < grdv.Columns.Count ; i++ )
                    {
                    SizeF size = printingsystem.Graph.MeasureString ( grdv.GetRowCellDisplayText ( rowhandle ,
                        grdv.Columns[i] ) );
                    // Example: base 21, and a cell measuring 250 in a 100-wide column at zoom 1
                    // needs (int)2.5 + 1 = 3 lines, so the row is 63 high. A cell measuring
                    // exactly 200 also gives 3 lines, and an empty cell gives 1.
                    int TempDown = ( int ) ( size.Width / ( grdv.Columns[i].VisibleWidth * zoomfactor ) ) + 1;
                    if ( TempDown > Mostdown ) Mostdown = TempDown;
                    }
                rowHeight[rowhandle] = RowHeight * Mostdown;
                }
            return rowHeight;
            }
        #region "BandedGridView 数据验单处理"
        //带层索引的Gridview取得最大数据行数
        private int GetMaxRowCount ( ArrayList bandList )
            {
            // Returns the number of band rows on the deepest leaf path: for each band without
            // children, its own RowCount plus the RowCount of every ancestor. The result is the
            // largest such sum, never less than 1. Example: a root with RowCount 1 over a leaf
            // with RowCount 2 gives 3; an empty list gives 1.
            int temp = 1;
            foreach ( GridBand gridband in bandList )
                {
                if ( gridband.HasChildren == true )
                    continue;

                // Walks ParentBand up to the top-level band, whose ParentBand is null, adding
                // every ancestor's RowCount on the way.
                GridBand curBand = gridband.ParentBand;
                int bandrowcount = gridband.RowCount;
                while ( curBand != null )
                    {
                    bandrowcount += curBand.RowCount;
                    curBand = curBand.ParentBand;
                    }
                if ( bandrowcount > temp ) temp = bandrowcount;
                }
            return temp;
            }
        //带层索引的Grdview和带'行-层'的Gridview
        private int GetMaxRowCount ( int level , ArrayList bandList )
            {
            int temp = 1;
            foreach ( GridBand gridband in bandList )
                {
                if ( gridband.BandLevel == level && gridband.RowCount > temp )
                    temp = gridband.RowCount;
                }
            return temp;
            }
        public int DrawBandedGridHeadBand ( GridControl grd , PrintingSystem printingsystem , float zoomfactor , int left )
            {
            // Prints the band header rows, then the column header row, of a BandedGridView from x
            // = left at page y 0. It returns the total height used, where detail rows can begin.
            // Band rows are BandPanelRowHeight (or 21) each and the column row is
            // ColumnPanelRowHeight (or 21). Example: bands three rows deep at 21 plus a 25-high
            // column row returns 3 × 21 + 25 = 88.
            BrickStringFormat srtformat;
            float BandHeight = 21;
            float RowHeight = 20;
            int draw_total_row = 0;
            float yPos = 0;
            BrickGraphics graph = printingsystem.Graph;
            BandedGridView bgrdv = (BandedGridView)grd.MainView;
            Font rowfont, headerpanelfont;
            rowfont = bgrdv.ViewStylesInfo.Row.Font;
            headerpanelfont = bgrdv.ViewStylesInfo.HeaderPanel.Font;
            //Get total width
            int total_width = 0;
            for ( int i = 0 ; i < bgrdv.Columns.Count ; i++ )
                total_width += bgrdv.Columns[i].VisibleWidth;
            if ( bgrdv.BandPanelRowHeight > 0 )
                BandHeight = bgrdv.BandPanelRowHeight;
            if ( bgrdv.RowHeight > 0 )
                RowHeight = bgrdv.RowHeight + 1;

            #region "Get Bands"
            // Flattens the band tree depth first, each parent before its children, down to four
            // levels. This order lets the drawing loop below give a parent the same x as its first
            // child.
            ArrayList gridBandList = new ArrayList ( );
            // With ShowBands off the list stays empty, no band row is drawn, and the column row
            // starts at y 0.
            if ( bgrdv.OptionsView.ShowBands )
                {
                for ( int i = 0 ; i < bgrdv.Bands.Count ; i++ )
                    {
                    gridBandList.Add ( bgrdv.Bands[i] );
                    if ( bgrdv.Bands[i].HasChildren == true )
                        {
                        for ( int j = 0 ; j < bgrdv.Bands[i].Children.Count ; j++ )
                            {
                            gridBandList.Add ( bgrdv.Bands[i].Children[j] );
                            if ( bgrdv.Bands[i].Children[j].HasChildren == true )
                                {
                                for ( int k = 0 ; k < bgrdv.Bands[i].Children[j].Children.Count ; k++ )
                                    {
                                    gridBandList.Add ( bgrdv.Bands[i].Children[j].Children[k] );
                                    if ( bgrdv.Bands[i].Children[j].HasChildren == true )
                                        {
                                        for ( int m = 0 ; m < bgrdv.Bands[i].Children[j].Children[k].Children.Count ; m++ )
                                            gridBandList.Add ( bgrdv.Bands[i].Children[j].Children[k].Children[m] );
                                        }
                                    }
                                }
                            }
                        }
                    }

                // get the number of bands rows
                // has two rows.
                int band_level_count = 0;
                for ( int i = 0 ; i < gridBandList.Count ; i++ )
                    {
                    GridBand tempBand = (GridBand)gridBandList[i];
                    if ( tempBand.BandLevel > band_level_count )
                        band_level_count = tempBand.BandLevel;
                    }
                band_level_count = band_level_count + 1;
                int[] rowheight = new int[gridBandList.Count];
                int[] rowlevelheight = new int[band_level_count];
                int maxrowcount = GetMaxRowCount ( gridBandList );
                // rowheight holds each band's height in band rows. A parent band spans its own
                // RowCount. A leaf stretches from below its ancestors to the bottom of the band
                // area: maxrowcount minus its ancestors' RowCounts.
                for ( int i = 0 ; i < gridBandList.Count ; i++ )
                    {
                    if ( !( gridBandList[i] is GridBand ) )
                        continue;
                    GridBand gridband = gridBandList[i] as GridBand;
                    //计算当前Gridband所在的行数
                    if ( gridband.HasChildren == true )
                        rowheight[i] = gridband.RowCount;
                    else
                        {
                        // Example with maxrowcount 3: a leaf under a root of RowCount 1 spans 3 −
                        // 1 = 2 rows, and a top-level leaf with no parent spans all 3.
                        int temp = maxrowcount;
                        GridBand curBand = gridband.ParentBand;
                        while ( curBand != null )
                            {
                            temp -= curBand.RowCount;
                            curBand = curBand.ParentBand;
                            }
                        rowheight[i] = temp;
                        }
                    }

                //draw band
                float left2 = left;
                yPos = 0;

                // Every band caption uses the view's HeaderPanel font, scaled the same way as
                // control fonts.
                graph.Font = new Font ( headerpanelfont.Name ,
                                headerpanelfont.Size * zoomfactor * PIXELS_PER_MM );
                // A band's y is the sum of its ancestors' RowCounts times BandHeight. x advances
                // only after a leaf band. Example: root A (width 200) with children B (80) and C
                // (120) puts A and B at left, C at left + 80, and the next root at left + 200.
                for ( int i = 0 ; i < gridBandList.Count ; i++ )
                    {
                    int temp = 0;
                    GridBand gridband = gridBandList[i] as GridBand;
                    GridBand curBand = gridband.ParentBand;
                    while ( curBand != null )
                        {
                        temp += curBand.RowCount;
                        curBand = curBand.ParentBand;
                        }
                    // draw_total_row ends as the largest ancestors-plus-own row count, i.e. the
                    // number of band rows occupied. That value fixes where the column header row
                    // starts.
                    if ( temp + gridband.RowCount > draw_total_row ) draw_total_row = temp + gridband.RowCount;
                    yPos = temp * BandHeight;

                    RectangleF rectf = new RectangleF ( left2 * zoomfactor , yPos * zoomfactor ,
                        gridband.VisibleWidth * zoomfactor , rowheight[i] * BandHeight * zoomfactor );
                    #region "Custom Draw Band"
                    // The argument is created even without a handler, so Handled stays false and
                    // the default caption is drawn.
                    CustomDrawBandArg eBand = new CustomDrawBandArg ( );
                    if ( CustomDrawBand != null )
                        {
                        eBand.Band = gridband;
                        eBand.Graphics = graph;
                        eBand.Bounds = rectf;
                        CustomDrawBand ( eBand );
                        }
                    #endregion
                    if ( !eBand.Handled )
                        {
                        // Only Far or Near in the band's HeaderStyle changes the default centred
                        // alignment; a band without a HeaderStyle stays centred.
                        StringAlignment srtalign = StringAlignment.Center;
                        if ( gridband.HeaderStyle != null && gridband.HeaderStyle.HAlignment == DevExpress.Utils.HorzAlignment.Far )
                            srtalign = StringAlignment.Far;
                        if ( gridband.HeaderStyle != null && gridband.HeaderStyle.HAlignment == DevExpress.Utils.HorzAlignment.Near )
                            srtalign = StringAlignment.Near;
                        srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , srtalign , StringAlignment.Center );
                        graph.StringFormat = srtformat;
                        graph.DrawString ( gridband.Caption , Color.Black , rectf , BorderSide.All );
                        }
                    // Parents do not advance x, because their width is covered by the children
                    // that follow them in the list.
                    if ( gridband.HasChildren == false )
                        left2 += gridband.VisibleWidth;
                    }
                }
            else
                draw_total_row = 0;
            #endregion
            // Column headers start right under the band rows. BandHeight is then reused to hold
            // the column header height, so this y must be computed before that reassignment.
            yPos = BandHeight * draw_total_row;
            float left3 = left;
            if ( bgrdv.ColumnPanelRowHeight > 0 )
                BandHeight = bgrdv.ColumnPanelRowHeight;
            if ( bgrdv.RowHeight > 0 )
                RowHeight = bgrdv.RowHeight + 1;
            //Column Header
            if ( bgrdv.OptionsView.ShowColumnHeaders )
                {
                graph.Font = new Font ( headerpanelfont.Name ,
                            headerpanelfont.Size * zoomfactor * PIXELS_PER_MM );
                // Column headers are laid out in Columns collection order, skipping hidden
                // columns. The string format left by the last band is reused for their captions.
                for ( int i = 0 ; i < bgrdv.Columns.Count ; i++ )
                    {
                    if ( bgrdv.Columns[i].VisibleIndex < 0 ) continue;
                    RectangleF rectf = new RectangleF ( left3 * zoomfactor , yPos * zoomfactor ,
                        bgrdv.Columns[i].VisibleWidth * zoomfactor , BandHeight * zoomfactor );
                    string strDisplay;
                    strDisplay = bgrdv.Columns[i].Caption;
                    graph.DrawString ( strDisplay , Color.Black , rectf , BorderSide.All );
                    left3 += bgrdv.Columns[i].VisibleWidth;
                    }
                yPos += BandHeight;
                }

            return ( int ) yPos;
            }
        public void DrawBandedGridViewDetail ( GridControl grd , PrintingSystem printingsystem ,
            float zoomfactor , int left , int top )
            {
            // Prints the data rows and footer of a BandedGridView from page position (left, top),
            // with no container offset. Cell text can come from the CustomDrawCellText hook.
            BrickStringFormat srtformat;
            float left1;
            float yPos = top;
            float rowheight = 21;
            BrickGraphics graph = printingsystem.Graph;
            BandedGridView bgrdv = (BandedGridView)grd.MainView;
            Font rowfont, headerpanelfont;
            rowfont = bgrdv.ViewStylesInfo.Row.Font;
            headerpanelfont = bgrdv.ViewStylesInfo.HeaderPanel.Font;
            left1 = left;
            int[] rowHeight = GetBandedGridViewRowHeight ( bgrdv , printingsystem , zoomfactor );
            graph.Font = new Font ( rowfont.Name , rowfont.Size * zoomfactor * PIXELS_PER_MM );
            for ( int rowhandle = 0 ; rowhandle < bgrdv.DataRowCount ; rowhandle++ )
                {
                // New-item rows and invalid handles are skipped without advancing y, so they leave
                // no gap.
                if ( bgrdv.IsNewItemRow ( rowhandle ) || !bgrdv.IsValidRowHandle ( rowhandle ) ) continue;
                left1 = left;
                for ( int i = 0 ; i < bgrdv.Columns.Count ; i++ )
                    {
                    if ( bgrdv.Columns[i].VisibleIndex < 0 ) continue;
                    #region "Print Horz Alignment"
                    // A numeric display format takes priority and right-aligns the cell. Next the
                    // column Style decides, then the calc-edit editor name; anything else is
                    // left-aligned.
                    StringAlignment srtalign = StringAlignment.Near;
                    if ( bgrdv.Columns[i].DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric )
                        srtalign = StringAlignment.Far;
                    else if ( bgrdv.Columns[i].Style != null )
                        srtalign = bgrdv.Columns[i].Style.HorzAlignmentToStringAlignment ( bgrdv.Columns[i].Style.HAlignment );
                    else if ( bgrdv.Columns[i].ColumnEditName == "repositoryItemCalcEditData" )
                        srtalign = StringAlignment.Far;
                    #endregion
                    srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit ,
                         srtalign , StringAlignment.Center );
                    graph.StringFormat = srtformat;
                    RectangleF rectf = new RectangleF ( left1 * zoomfactor , yPos * zoomfactor ,
                        bgrdv.Columns[i].VisibleWidth * zoomfactor , rowHeight[rowhandle] * zoomfactor );
                    string strDisplay = String.Empty;
                    //draw with custom draw text event
                    if ( CustomDrawCellText != null )
                        {
                        CustomDrawCellArg eCell = new CustomDrawCellArg ( );
                        eCell.RowHandle = rowhandle;
                        eCell.Column = bgrdv.Columns[i];
                        CustomDrawCellText ( eCell );
                        if ( eCell.Text != null && eCell.Text.Length > 0 )
                            strDisplay = eCell.Text;
                        }
                    // When there is no handler, or the handler returns null or an empty string,
                    // GetRowCellDisplayText is used. A handler therefore cannot force a cell to
                    // print blank.
                    if ( strDisplay.Length == 0 ) strDisplay = bgrdv.GetRowCellDisplayText ( rowhandle , bgrdv.Columns[i] );
                    graph.DrawString ( strDisplay , Color.Black , rectf , BorderSide.All );
                    left1 += bgrdv.Columns[i].VisibleWidth;
                    }
                yPos += rowHeight[rowhandle];
                }
            // The footer height is RowHeight + 1, or 21, independent of the measured data rows.
            if ( bgrdv.RowHeight > 0 )
                rowheight = bgrdv.RowHeight + 1;
            if ( bgrdv.OptionsPrint.PrintFooter )
                {
                float left2 = left;
                for ( int i = 0 ; i < bgrdv.Columns.Count ; i++ )
                    {
                    if ( bgrdv.Columns[i].VisibleIndex < 0 ) continue;
                    #region "Print Horz Alignment"
                    // Footer cells default to right alignment for every column, including the
                    // first, unless Style decides.
                    StringAlignment srtalign = StringAlignment.Far;
                    if ( bgrdv.Columns[i].Style != null )
                        srtalign = bgrdv.Columns[i].Style.HorzAlignmentToStringAlignment ( bgrdv.Columns[i].Style.HAlignment );
                    else if ( bgrdv.Columns[i].ColumnEditName == "repositoryItemCalcEditData" )
                        srtalign = StringAlignment.Far;
                    #endregion
                    srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , srtalign , StringAlignment.Center );
                    graph.StringFormat = srtformat;
                    RectangleF rectf = new RectangleF ( left2 * zoomfactor , yPos * zoomfactor ,
                        bgrdv.Columns[i].VisibleWidth * zoomfactor , rowheight * zoomfactor );
                    graph.DrawString ( bgrdv.Columns[i].SummaryText , Color.Black , rectf , BorderSide.All );
                    left2 += bgrdv.Columns[i].VisibleWidth;
                    }
                }
            }

        public void DrawBandedGridView ( GridControl grd , Point containerTopLeft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Prints a whole BandedGridView at its on-screen position. Output is a right border
            // over the grid area, the band header rows, an optional row of first-column captions
            // per band, the data rows and the footer. Unlike DrawBandedGridHeadBand it does not
            // call CustomDrawBand, and every y is offset by containerTopLeft and the grid's Top.
            BrickStringFormat srtformat;
            float left;
            float yPos;//with band height
            float BandHeight = 21;
            float RowHeight = 20;
            int draw_total_row = 0;
            BrickGraphics graph = printingsystem.Graph;
            BandedGridView bgrdv = (BandedGridView)grd.MainView;
            Font rowfont, headerpanelfont;
            rowfont = bgrdv.ViewStylesInfo.Row.Font;
            headerpanelfont = bgrdv.ViewStylesInfo.HeaderPanel.Font;
            //Get total width
            int total_width = 0;
            for ( int i = 0 ; i < bgrdv.Columns.Count ; i++ )
                total_width += bgrdv.Columns[i].VisibleWidth;
            // The rectangle spans the sum of all columns' VisibleWidth and the grid's full height.
            // Only its right side is stroked.
            graph.DrawRect ( new RectangleF ( ( grd.Left + containerTopLeft.X ) * zoomfactor ,
                ( grd.Top + containerTopLeft.Y ) * zoomfactor , total_width * zoomfactor ,
                grd.Height * zoomfactor ) , BorderSide.Right ,
                Color.Transparent , Color.Black );
            //draw Header
            if ( bgrdv.BandPanelRowHeight > 0 )
                BandHeight = bgrdv.BandPanelRowHeight;
            if ( bgrdv.RowHeight > 0 )
                RowHeight = bgrdv.RowHeight + 1;
            #region "Get Bands"
            ArrayList gridBandList = new ArrayList ( );
            if ( bgrdv.OptionsView.ShowBands )
                {
                for ( int i = 0 ; i < bgrdv.Bands.Count ; i++ )
                    {
                    gridBandList.Add ( bgrdv.Bands[i] );
                    if ( bgrdv.Bands[i].HasChildren == true )
                        {
                        for ( int j = 0 ; j < bgrdv.Bands[i].Children.Count ; j++ )
                            {
                            gridBandList.Add ( bgrdv.Bands[i].Children[j] );
                            if ( bgrdv.Bands[i].Children[j].HasChildren == true )
                                {
                                for ( int k = 0 ; k < bgrdv.Bands[i].Children[j].Children.Count ; k++ )
                                    {
                                    gridBandList.Add ( bgrdv.Bands[i].Children[j].Children[k] );
                                    if ( bgrdv.Bands[i].Children[j].HasChildren == true )
                                        {
                                        for ( int m = 0 ; m < bgrdv.Bands[i].Children[j].Children[k].Children.Count ; m++ )
                                            gridBandList.Add ( bgrdv.Bands[i].Children[j].Children[k].Children[m] );
                                        }
                                    }
                                }
                            }
                        }
                    }

                // get the number of bands rows
                // has two rows.
                int band_level_count = 0;
                for ( int i = 0 ; i < gridBandList.Count ; i++ )
                    {
                    GridBand tempBand = (GridBand)gridBandList[i];
                    if ( tempBand.BandLevel > band_level_count )
                        band_level_count = tempBand.BandLevel;
                    }
                band_level_count = band_level_count + 1;
                int[] rowheight = new int[gridBandList.Count];
                // Band row spans follow the same rule as in DrawBandedGridHeadBand: a parent gets
                // its own RowCount, and a leaf gets maxrowcount minus its ancestors' RowCounts.
                int maxrowcount = GetMaxRowCount ( gridBandList );
                for ( int i = 0 ; i < gridBandList.Count ; i++ )
                    {
                    if ( !( gridBandList[i] is GridBand ) )
                        continue;
                    GridBand gridband = gridBandList[i] as GridBand;
                    if ( gridband.HasChildren == true )
                        rowheight[i] = gridband.RowCount;
                    else
                        {
                        int temp = maxrowcount;
                        GridBand curBand = gridband.ParentBand;
                        while ( curBand != null )
                            {
                            temp -= curBand.RowCount;
                            curBand = curBand.ParentBand;
                            }
                        rowheight[i] = temp;
                        }
                    }

                //draw band
                left = grd.Left + containerTopLeft.X;
                yPos = 0;
                graph.Font = new Font ( headerpanelfont.Name ,
                                headerpanelfont.Size * zoomfactor * PIXELS_PER_MM );
                for ( int i = 0 ; i < gridBandList.Count ; i++ )
                    {
                    int temp = 0;
                    GridBand gridband = gridBandList[i] as GridBand;
                    GridBand curBand = gridband.ParentBand;
                    while ( curBand != null )
                        {
                        temp += curBand.RowCount;
                        curBand = curBand.ParentBand;
                        }
                    if ( temp + gridband.RowCount > draw_total_row ) draw_total_row = temp + gridband.RowCount;
                    // y is absolute here: container top plus the grid's Top plus the ancestors'
                    // rows times BandHeight.
                    yPos = containerTopLeft.Y + grd.Top + temp * BandHeight;

                    RectangleF rectf = new RectangleF ( left * zoomfactor , yPos * zoomfactor ,
                        gridband.VisibleWidth * zoomfactor , rowheight[i] * BandHeight * zoomfactor );

                    //check horz alignment
                    StringAlignment srtalign = StringAlignment.Center;
                    if ( gridband.HeaderStyle != null && gridband.HeaderStyle.HAlignment == DevExpress.Utils.HorzAlignment.Far )
                        srtalign = StringAlignment.Far;
                    if ( gridband.HeaderStyle != null && gridband.HeaderStyle.HAlignment == DevExpress.Utils.HorzAlignment.Near )
                        srtalign = StringAlignment.Near;
                    srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , srtalign , StringAlignment.Center );
                    graph.StringFormat = srtformat;
                    graph.DrawString ( gridband.Caption , Color.Black , rectf , BorderSide.All );

                    // As in DrawBandedGridHeadBand, only leaf bands advance x, so a parent starts
                    // where its first child does.
                    if ( gridband.HasChildren == false )
                        left += gridband.VisibleWidth;
                    }
                }
            else
                draw_total_row = 0;
            #endregion



            left = grd.Left + containerTopLeft.X;
            yPos = containerTopLeft.Y + grd.Top + draw_total_row * BandHeight;
            // With PrintHeader set, each band that directly owns columns gets one cell holding its
            // first column's caption, as wide as the band and fixed at 21 high. y then moves by
            // BandHeight, not by 21. With ShowBands off the band list is empty, so nothing prints
            // there but y still advances.
            if ( bgrdv.OptionsPrint.PrintHeader )
                {
                foreach ( GridBand gridband in gridBandList )
                    {
                    if ( gridband.Columns.Count > 0 )
                        {
                        RectangleF rectf = new RectangleF ( left * zoomfactor , yPos * zoomfactor ,
                             gridband.VisibleWidth * zoomfactor , 21 * zoomfactor );
                        graph.DrawString ( gridband.Columns[0].Caption , Color.Black , rectf , BorderSide.All );
                        left += gridband.VisibleWidth;
                        }
                    }
                yPos += BandHeight;
                }
            left = grd.Left + containerTopLeft.X;
            // Heights are measured here, before the row font is assigned, with whatever font the
            // graph holds from the earlier steps.
            int[] rowHeight = GetBandedGridViewRowHeight ( bgrdv , printingsystem , zoomfactor );
            graph.Font = new Font ( rowfont.Name , rowfont.Size * zoomfactor * PIXELS_PER_MM );
            for ( int rowhandle = 0 ; rowhandle < bgrdv.DataRowCount ; rowhandle++ )
                {
                // Invalid handles and the new-item row are skipped without moving y.
                if ( !bgrdv.IsValidRowHandle ( rowhandle ) || bgrdv.IsNewItemRow ( rowhandle ) ) continue;
                left = grd.Left + containerTopLeft.X;
                for ( int i = 0 ; i < bgrdv.Columns.Count ; i++ )
                    {
                    if ( bgrdv.Columns[i].VisibleIndex < 0 ) continue;
                    #region "Print Horz Alignment"
                    StringAlignment srtalign = StringAlignment.Near;
                    // Alignment priority matches DrawBandedGridViewDetail: numeric format, then
                    // Style, then the calc-edit editor name, then left.
                    if ( bgrdv.Columns[i].DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric )
                        srtalign = StringAlignment.Far;
                    else if ( bgrdv.Columns[i].Style != null )
                        srtalign = bgrdv.Columns[i].Style.HorzAlignmentToStringAlignment ( bgrdv.Columns[i].Style.HAlignment );
                    else if ( bgrdv.Columns[i].ColumnEditName == "repositoryItemCalcEditData" )
                        srtalign = StringAlignment.Far;
                    #endregion
                    srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit ,
                         srtalign , StringAlignment.Center );
                    graph.StringFormat = srtformat;
                    RectangleF rectf = new RectangleF ( left * zoomfactor , yPos * zoomfactor ,
                        bgrdv.Columns[i].VisibleWidth * zoomfactor , rowHeight[rowhandle] * zoomfactor );
                    string strDisplay = String.Empty;
                    //draw with custom draw text event
                    if ( CustomDrawCellText != null )
                        {
                        CustomDrawCellArg eCell = new CustomDrawCellArg ( );
                        eCell.RowHandle = rowhandle;
                        eCell.Column = bgrdv.Columns[i];
                        CustomDrawCellText ( eCell );
                        // Only a non-empty handler result replaces the grid's display text.
                        if ( eCell.Text != null && eCell.Text.Length > 0 )
                            strDisplay = eCell.Text;
                        }
                    if ( strDisplay.Length == 0 ) strDisplay = bgrdv.GetRowCellDisplayText ( rowhandle , bgrdv.Columns[i] );
                    graph.DrawString ( strDisplay , Color.Black , rectf , BorderSide.All );
                    left += bgrdv.Columns[i].VisibleWidth;
                    }
                yPos += rowHeight[rowhandle];
                }
            if ( bgrdv.RowHeight > 0 )
                RowHeight = bgrdv.RowHeight + 1;
            // The footer sits right under the last data row at the fixed RowHeight + 1 (or 20)
            // height. Each column prints its SummaryText, right-aligned unless Style says
            // otherwise.
            if ( bgrdv.OptionsPrint.PrintFooter )
                {
                float left2 = grd.Left + containerTopLeft.X;
                for ( int i = 0 ; i < bgrdv.Columns.Count ; i++ )
                    {
                    if ( bgrdv.Columns[i].VisibleIndex < 0 ) continue;
                    #region "Print Horz Alignment"
                    StringAlignment srtalign = StringAlignment.Far;
                    if ( bgrdv.Columns[i].Style != null )
                        srtalign = bgrdv.Columns[i].Style.HorzAlignmentToStringAlignment ( bgrdv.Columns[i].Style.HAlignment );
                    else if ( bgrdv.Columns[i].ColumnEditName == "repositoryItemCalcEditData" )
                        srtalign = StringAlignment.Far;
                    #endregion
                    srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , srtalign , StringAlignment.Center );
                    graph.StringFormat = srtformat;
                    RectangleF rectf = new RectangleF ( left2 * zoomfactor , yPos * zoomfactor ,
                        bgrdv.Columns[i].VisibleWidth * zoomfactor , RowHeight * zoomfactor );
                    graph.DrawString ( bgrdv.Columns[i].SummaryText , Color.Black , rectf , BorderSide.All );
                    left2 += bgrdv.Columns[i].VisibleWidth;
                    }
                }
            }

        /// <summary>
        /// 计算bandgridview一个字段间距
        /// </summary>
        private int[] GetBandedGridViewRowHeight ( BandedGridView bgrdv , PrintingSystem printingsystem , float zoomfactor )
            {
            // Uses the same line-count rule as GetGridViewRowHeight on a BandedGridView. Base
            // height is RowHeight + 1 or 20, times the most lines any column's text needs at its
            // zoomed width. Example: base 20 and a widest need of 2 lines give 40.
            int[] rowHeight = new int[bgrdv.DataRowCount];
            int RowHeight = 20;
            BrickGraphics graph = printingsystem.Graph;
            if ( bgrdv.RowHeight > 0 )
                RowHeight = bgrdv.RowHeight + 1;
            for ( int rowhandle = 0 ; rowhandle < bgrdv.DataRowCount ; rowhandle++ )
                {
                rowHeight[rowhandle] = 0;
                int Mostdown = 1;
                for ( int i = 0 ; i < bgrdv.Columns.Count ; i++ )
                    {
                    SizeF size = printingsystem.Graph.MeasureString ( bgrdv.GetRowCellDisplayText ( rowhandle ,
                        bgrdv.Columns[i] ) );
                    int TempDown = ( int ) ( size.Width / ( bgrdv.Columns[i].VisibleWidth * zoomfactor ) ) + 1;
                    if ( TempDown > Mostdown ) Mostdown = TempDown;
                    }

                rowHeight[rowhandle] = ( int ) RowHeight * Mostdown;
                }
            return rowHeight;
            }

        #endregion
        #region "DataGrid打印"
        public void DrawDataGridHead ( DataGrid grd , PrintingSystem printingsystem ,
            float zoomfactor , int left , int top , int col1 , int col2 )
            {
            // Prints the optional caption bar and the column heading row of a WinForms DataGrid at
            // page position (left, top), limited to column styles whose index is within
            // col1..col2. Columns outside the range take no space, so the printed headings close
            // up. Headings use the table style's PreferredRowHeight, the grid's Font, and
            // HeaderBackColor and HeaderForeColor.
            BrickStringFormat srtformat;
            BrickGraphics graph = printingsystem.Graph;
            // Labeling each column.
            DataGridTableStyle TableStyle = GetTableStyle ( grd );
            GridColumnStylesCollection colstyle = TableStyle.GridColumnStyles;
            int x = 0;
            int y = top;
            StringAlignment srtalign;
            // A visible row-header column prints as a shaded empty cell and pushes the headings
            // right by RowHeaderWidth.
            if ( TableStyle.RowHeadersVisible )
                {
                graph.DrawRect ( new RectangleF ( left * zoomfactor , y * zoomfactor ,
                    TableStyle.RowHeaderWidth * zoomfactor , TableStyle.PreferredRowHeight *
                    zoomfactor ) , BorderSide.All , grd.HeaderBackColor , Color.Black );
                x += TableStyle.RowHeaderWidth;
                }
            // The caption takes CaptionFont.Height + 4 above the headings. With top 0 and a
            // 15-high caption font, the headings start at y = 19.
            if ( grd.CaptionVisible == true )
                y = y + grd.CaptionFont.Height + 4;
            // Draw the columns heading.
            if ( TableStyle.ColumnHeadersVisible )
                {
                graph.Font = new Font ( grd.Font.Name ,
                            grd.Font.Size * zoomfactor * PIXELS_PER_MM );
                // BackColor set on the shared graph stays in effect for later drawing until
                // something changes it. DrawDataGridDetail resets it to Transparent.
                graph.BackColor = grd.HeaderBackColor;

                for ( int i = 0 ; i < colstyle.Count ; i++ )
                    {
                    if ( i < col1 || i > col2 ) continue;
                    srtalign = StringAlignment.Center;
                    srtformat = new BrickStringFormat(StringFormatFlags.LineLimit , srtalign , StringAlignment.Center );
                    graph.StringFormat = srtformat;
                    // Only X, Width and Height of bounds are used; the printed y is taken from y
                    // directly.
                    Rectangle bounds = new Rectangle ( x , ( int ) ( y * zoomfactor ) ,
                        TableStyle.GridColumnStyles[i].Width , TableStyle.PreferredRowHeight );
                    RectangleF rectf = new RectangleF ( ( bounds.X + left ) * zoomfactor ,
                        ( y ) * zoomfactor ,
                        bounds.Width * zoomfactor , bounds.Height * zoomfactor );
                    graph.DrawString ( colstyle[i].HeaderText , grd.HeaderForeColor , rectf , BorderSide.All );
                    // increment x.

                    x += TableStyle.GridColumnStyles[i].Width;
                    }
                }
            // The caption is drawn after the headings because its width is x, the total width they
            // used including the row header. The caption box runs from page y 0 down to y and is
            // left-aligned.
            if ( grd.CaptionVisible == true )
                {
                //桉左对齐
                srtalign = StringAlignment.Near;
                graph.Font = new Font ( grd.CaptionFont.Name ,
                                    grd.CaptionFont.Size * zoomfactor * PIXELS_PER_MM );
                srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit , srtalign , StringAlignment.Center );
                graph.StringFormat = srtformat;
                RectangleF rectf = new RectangleF ( ( left * zoomfactor ) , 0 * zoomfactor ,
                    x * zoomfactor , y * zoomfactor );
                graph.BackColor = grd.CaptionBackColor;
                graph.DrawString ( grd.CaptionText , grd.CaptionForeColor , rectf , BorderSide.All );
                }
            }
        private Rectangle GetColumnBounds ( DataGridTableStyle tableStyle , int column )
            {
            int left = 0;
            if ( tableStyle.RowHeadersVisible )
                left += tableStyle.RowHeaderWidth;
            for ( int i = 0 ; i < column ; i++ )
                left += tableStyle.GridColumnStyles[i].Width;
            return new Rectangle ( left , 0 , tableStyle.GridColumnStyles[column].Width ,
                tableStyle.PreferredRowHeight );
            }
        /// <summary>
        /// Returns the table style the DataGrid is currently using; DrawDataGridHead and
        /// DrawDataGridDetail take column widths, row height and header flags from it.
        /// </summary>
        private DataGridTableStyle GetTableStyle ( DataGrid dataGrid )
            {
            // Reads the grid's current table style from the non-public DataGrid field
            // "myGridTable", because the public TableStyles collection can be empty while the grid
            // still shows columns. Mono's DataGrid keeps it in "current_style".
            FieldInfo fieldInfo = typeof ( System.Windows.Forms.DataGrid ).GetField ( "myGridTable" ,
                BindingFlags.NonPublic | BindingFlags.Instance );
            if ( fieldInfo == null )
                fieldInfo = typeof ( System.Windows.Forms.DataGrid ).GetField ( "current_style" ,
                    BindingFlags.NonPublic | BindingFlags.Instance );
            return ( DataGridTableStyle ) ( fieldInfo.GetValue ( dataGrid ) );
            }
        public void DrawDataGridDetail ( DataGrid grd , PrintingSystem printingsystem ,
            float zoomfactor , int left , int top , int col1 , int col2 )
            {
            // Prints every row of the grid's bound list below a caption and heading area computed
            // as in DrawDataGridHead, so both calls with the same top line up. Each row gets an
            // optional shaded row-header cell, then one bordered cell per column style in
            // col1..col2 at PreferredRowHeight. y then moves by the on-screen height of the row's
            // first cell.
            BrickStringFormat srtformat;
            BrickGraphics graph = printingsystem.Graph;
            // Labeling each column.
            DataGridTableStyle TableStyle = GetTableStyle ( grd );
            GridColumnStylesCollection colstyle = TableStyle.GridColumnStyles;
            int y = top;
            // The offsets for caption and headings are recomputed the same way as in
            // DrawDataGridHead; changing one formula without the other makes the body overlap or
            // drift from the headings.
            if ( grd.CaptionVisible == true )
                y = y + grd.CaptionFont.Height + 4;
            if ( TableStyle.ColumnHeadersVisible )
                y = y + TableStyle.PreferredRowHeight;
            graph.BackColor = Color.Transparent;
            graph.Font = new Font ( grd.Font.Name , grd.Font.Size * zoomfactor * PIXELS_PER_MM );
            StringAlignment strAlign;
            //Bind dataset
            BindingManagerBase bindingManagerBase = grd.BindingContext[grd.DataSource, grd.DataMember];
            // The row count comes from the BindingManagerBase for DataSource and DataMember; a
            // null manager prints nothing.
            if ( bindingManagerBase == null )
                {
                return;
                }
            for ( int rowNo = 0 ; rowNo < bindingManagerBase.Count ; rowNo++ )
                {
                int x = 0;
                #region  Printing row header
                // The row-header cell is shaded with HeaderBackColor and moves the first data cell
                // right by RowHeaderWidth.
                if ( TableStyle.RowHeadersVisible )
                    {
                    // Shade the row header cell.
                    graph.DrawRect ( new RectangleF ( left * zoomfactor , y * zoomfactor ,
                        TableStyle.RowHeaderWidth * zoomfactor ,
                        TableStyle.PreferredRowHeight * zoomfactor ) , BorderSide.All ,
                        grd.HeaderBackColor , Color.Black );
                    x = TableStyle.RowHeaderWidth;
                    }
                #endregion
                // Paint the row contents
                for ( int colNo = 0 ; colNo < colstyle.Count ; colNo++ )
                    {
                    // BackColor is reset for every cell so the row-header shading does not fill
                    // the data cells.
                    graph.BackColor = Color.Transparent;
                    if ( colNo < col1 || colNo > col2 ) continue;
                    Type cellType = colstyle[colNo].PropertyDescriptor.PropertyType;

                    #region  "Print Horz Alignment"
                    // For non-bool columns, CellAlignment is used when the column style is a
                    // Bravotix.Qyd.Forms.GridColumn. For any other style the cast throws, the
                    // empty catch swallows it, and the style's own Alignment stays. Left maps to
                    // Near, Right to Far, and Center to Center.
                    HorizontalAlignment columnAlignment = colstyle[colNo].Alignment;
                    if ( cellType != typeof(bool))
                        {
                        try
                            {
                            columnAlignment = ( ( Bravotix.Qyd.Forms.GridColumn ) colstyle[colNo] ).CellAlignment;
                            }
                        catch
                            {
                            }
                        }
                    
                    
                    if ( columnAlignment == HorizontalAlignment.Left )
                        strAlign = StringAlignment.Near;
                    else if ( columnAlignment == HorizontalAlignment.Right )
                        strAlign = StringAlignment.Far;
                    else
                        strAlign = StringAlignment.Center;
                    #endregion
                    srtformat = new BrickStringFormat ( StringFormatFlags.LineLimit ,
                        strAlign , StringAlignment.Center );
                    graph.StringFormat = srtformat;
                    try
                        {
                        // Cells are PreferredRowHeight high, placed at the running x plus left.
                        Rectangle bounds = new Rectangle ( x , 0 , TableStyle.GridColumnStyles[colNo].Width , TableStyle.PreferredRowHeight );
                        bounds.Y = y;
                        bounds.X += left;
                        RectangleF rectf = new RectangleF ( bounds.X * zoomfactor , bounds.Y * zoomfactor ,
                            bounds.Width * zoomfactor , bounds.Height * zoomfactor );
                        // The text is the cell's ToString(). Bool cells become a check mark for
                        // true and a blank for false. DateTime and decimal cells are parsed back
                        // with the current culture and re-formatted with the column's Format: a
                        // decimal 1234.5 with Format N2 prints as 1,234.50 under an en-US culture.
                        string strCell = grd[rowNo , colNo].ToString ( );
                        if ( strCell != "" )
                            {
                            //判断列是否为布尔值
                            if ( cellType == typeof ( bool) )
                                {
                                if ( bool.Parse ( strCell ) )
                                    strCell = "√";
                                else
                                    strCell = "";
                                }
                            else
                                {
                                //判断是否为日期
                                if(cellType == typeof(System.DateTime))
                                    {
                                    string f= ( ( DataGridTextBoxColumn ) colstyle[colNo] ).Format;
                                    strCell = DateTime.Parse(strCell).ToString(f); 
                                    }
                                //判断是否为数字
                                else
                                    {
                                    if ( cellType == typeof ( decimal ) )
                                        {
                                        string f = ( ( DataGridTextBoxColumn ) colstyle[colNo] ).Format;
                                        strCell = ( Decimal.Parse ( strCell ) ).ToString ( f );
                                        }
                                    }
                                }
                            }
                        graph.DrawString ( strCell , Color.Black , rectf , BorderSide.All );
                        // x advances only for printed columns, so columns outside col1..col2 leave
                        // no gap.
                        x += TableStyle.GridColumnStyles[colNo].Width;
                        }
                    catch ( Exception )
                        {
                            // Any exception in a cell ends the whole method, so no further cells
                            // or rows are printed. Examples are a failed parse, or a date or
                            // decimal column whose style is not a DataGridTextBoxColumn.
                            return;
                        }
                    }
                // Update the vertical position.
                y += grd.GetCellBounds ( rowNo , 0 ).Height;
                }
            }
        #endregion
        #region "ToolBar Hint to Chinese"
        public static void ToolBarHintToChinese ( PrintingSystem printingsystem )
            {
            // Adjusts the preview form of a PrintingSystem. It sets the form title and the button
            // tooltips to Chinese text and hides the background, first, last, next and previous
            // page, magnifier, multiple-page and page-setup buttons plus one separator. It also
            // keeps the form off the taskbar. A null PrintingSystem returns at once; PreviewForm
            // itself is used without a null check.
            if ( printingsystem == null ) return;
            //界面文字
            printingsystem.PreviewForm.Text = "打印预览";
            //背景按钮
            printingsystem.PreviewForm.PrintPreviewBar.btnBackgr.ToolTipText = "背景";
            printingsystem.PreviewForm.PrintPreviewBar.btnBackgr.Visible = false;
            //关闭按钮
            printingsystem.PreviewForm.PrintPreviewBar.btnClosePreview.ToolTipText = "关闭打印预览";
            //首页
            printingsystem.PreviewForm.PrintPreviewBar.btnFirstPage.ToolTipText = "首页";
            printingsystem.PreviewForm.PrintPreviewBar.btnFirstPage.Visible = false;
            //页眉页腳
            printingsystem.PreviewForm.PrintPreviewBar.btnHeaderFooter.ToolTipText = "页眉页角";
            //最后一页
            printingsystem.PreviewForm.PrintPreviewBar.btnLastPage.ToolTipText = "最后一页";
            printingsystem.PreviewForm.PrintPreviewBar.btnLastPage.Visible = false;
            //放大镜
            printingsystem.PreviewForm.PrintPreviewBar.btnMagnifier.ToolTipText = "放大镜";
            printingsystem.PreviewForm.PrintPreviewBar.btnMagnifier.Visible = false;
            //多页预览
            printingsystem.PreviewForm.PrintPreviewBar.btnMultiplePage.ToolTipText = "多页预览";
            printingsystem.PreviewForm.PrintPreviewBar.btnMultiplePage.Visible = false;
            //下一页
            printingsystem.PreviewForm.PrintPreviewBar.btnNextPage.ToolTipText = "下一页";
            printingsystem.PreviewForm.PrintPreviewBar.btnNextPage.Visible = false;
            //页面设置
            printingsystem.PreviewForm.PrintPreviewBar.btnPageSetup.Visible = false;
            //上一页
            printingsystem.PreviewForm.PrintPreviewBar.btnPrevPage.ToolTipText = "上一页";
            printingsystem.PreviewForm.PrintPreviewBar.btnPrevPage.Visible = false;
            //直接打印
            printingsystem.PreviewForm.PrintPreviewBar.btnPrintDirect.ToolTipText = "直接打印";
            //打印
            printingsystem.PreviewForm.PrintPreviewBar.btnPrint.ToolTipText = "打印";
            //缩放
            printingsystem.PreviewForm.PrintPreviewBar.btnZoom.ToolTipText = "缩放";
            printingsystem.PreviewForm.PrintPreviewBar.btnZoomIn.ToolTipText = "放大";
            printingsystem.PreviewForm.PrintPreviewBar.btnZoomOut.ToolTipText = "缩小";
            printingsystem.PreviewForm.PrintPreviewBar.btnSeparator2.Visible = false; //分隔线
            //PrintPreviewBar不显示在状态栏
            printingsystem.PreviewForm.ShowInTaskbar = false;
            }
        #endregion

        public void DrawContainerControls ( System.Windows.Forms.Control ctl , Point containertopleft ,
            PrintingSystem printingsystem , float zoomfactor )
            {
            // Walks ctl's children down to five levels and prints each through DrawControl, adding
            // each container's Left and Top to the offset passed to the next level. Example: a
            // panel at (20, 30) inside ctl with offset (0, 0) gives its children offset (20, 30);
            // a group box at (5, 5) inside that panel gives (25, 35). The first three levels go
            // from last child to first and the deeper two from first to last; anything nested
            // deeper is not printed.
            for ( int i = ctl.Controls.Count - 1 ; i >= 0 ; i-- )
                {
                // Only direct children of ctl are compared with HeadPanel and FootPanel; deeper
                // controls are never skipped by this test.
                if ( ctl.Controls[i] == HeadPanel || ctl.Controls[i] == FootPanel )
                    continue;
                DrawControl ( ctl.Controls[i] , containertopleft , printingsystem , zoomfactor );
                // A container is printed before its children, for instance a panel's border or a
                // tab page's caption, and then its children follow with the extended offset.
                if ( ctl.Controls[i].Controls.Count > 0 )
                    {
                    Point pt = new Point ( ctl.Controls[i].Left + containertopleft.X , ctl.Controls[i].Top
                        + containertopleft.Y );
                    Control ctlContainer = ctl.Controls[i];
                    for ( int j = ctlContainer.Controls.Count - 1 ; j >= 0 ; j-- )
                        {
                        DrawControl ( ctlContainer.Controls[j] , pt , printingsystem , zoomfactor );
                        if ( ctlContainer.Controls[j].Controls.Count > 0 )
                            {
                            Point pt2 = new Point ( ctlContainer.Controls[j].Left + pt.X , ctlContainer.Controls[j].Top
                                + pt.Y );
                            // Inside a TabControl, the controls of each tab page are pushed down
                            // by the Font.Height of the outermost ctl, not of the TabControl. This
                            // offset applies only when the TabControl sits at the second level
                            // under ctl.
                            if ( ctlContainer.GetType ( ).FullName.Equals ( "System.Windows.Forms.TabControl" ) )
                                pt2.Y = ctlContainer.Controls[j].Top + pt.Y + ctl.Font.Height;
                            Control ctlContainer2 = ctlContainer.Controls[j];
                            for ( int k = ctlContainer2.Controls.Count - 1 ; k >= 0 ; k-- )
                                {
                                DrawControl ( ctlContainer2.Controls[k] , pt2 , printingsystem , zoomfactor );
                                if ( ctlContainer2.Controls[k].Controls.Count > 0 )
                                    {
                                    Point pt3 = new Point ( ctlContainer2.Controls[k].Left + pt2.X
                                        , ctlContainer2.Controls[k].Top + pt2.Y );
                                    Control ctlContainer3 = ctlContainer2.Controls[k];
                                    for ( int m = 0 ; m < ctlContainer3.Controls.Count ; m++ )
                                        {
                                        DrawControl ( ctlContainer3.Controls[m] , pt3 , printingsystem , zoomfactor );
                                        if ( ctlContainer3.Controls[m].Controls.Count > 0 )
                                            {
                                            Point pt4 = new Point ( ctlContainer3.Controls[m].Left + pt3.X
                                                , ctlContainer3.Controls[m].Top + pt3.Y );
                                            Control ctlContainer4 = ctlContainer3.Controls[m];
                                            for ( int n = 0 ; n < ctlContainer4.Controls.Count ; n++ )
                                                DrawControl ( ctlContainer4.Controls[n] , pt4 , printingsystem , zoomfactor );
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        /// <summary>
        /// 不缩放地打印一个控件：一个像素画作 Graph.PageUnit 的一个单位
        /// </summary>
        public void DrawControl ( Control ctl , Point containerTopLeft , PrintingSystem printingsystem )
            {
            DrawControl ( ctl , containerTopLeft , printingsystem , 1 );
            }
        public void DrawControl ( Control ctl , Point containerTopLeft , PrintingSystem printingsystem , float zoomfactor )
            {
            //列出可能出现的控件，这儿是为了缩短控件typeof的判断时间，
            //把最有可能出现的放在程序的最前，把最不可能的放在程序的最后
            if ( ControlsName == null )
                {
                // Built on the first call; the numbers are the case labels of the switch below.
                // Capacity and load factor only size the table.
                ControlsName = new Hashtable ( 28 , 0.5f );
                ControlsName.Add ( "DevExpress.XtraEditors.MRUEdit" , 0 );
                ControlsName.Add ( "Bravotix.Qyd.WinControls.TopLeftLabel" , 1 );
                ControlsName.Add ( "Bravotix.Qyd.Forms.ScaleLabel" , 2 );
                ControlsName.Add ( "System.Windows.Forms.DateTimePicker" , 3 );
                ControlsName.Add ( "DevExpress.XtraEditors.CalcEdit" , 4 );
                ControlsName.Add ( "System.Windows.Forms.TextBox" , 5 );
                ControlsName.Add ( "System.Windows.Forms.RichTextBox" , 6 );
                ControlsName.Add ( "System.Windows.Forms.CheckBox" , 7 );
                ControlsName.Add ( "DevExpress.XtraEditors.TextEdit" , 8 );
                ControlsName.Add ( "DevExpress.XtraEditors.LookUpEdit" , 9 );
                ControlsName.Add ( "Bravotix.Qyd.Forms.EditBox" , 10 );
                ControlsName.Add ( "System.Windows.Forms.ComboBox" , 11 );
                ControlsName.Add ( "Bravotix.Qyd.Forms.UserControlSlash" , 12 );
                ControlsName.Add ( "System.Windows.Forms.TabPage" , 13 );
                }
            //去掉不可见的控件
            if ( !ctl.Visible ) return;
            // A string Tag equal to NOPRINT in any letter case excludes the control. This test
            // runs after the visibility check.
            if ( ctl.Tag is string )
                if ( ( ctl.Tag as string ).ToUpper ( ) == "NOPRINT" )
                    return;
            // Any control that derives from the DevExpress BaseEdit class and whose exact type
            // name is not in the table above stops here and is not printed by this method. This
            // check runs before the custom-print, grid and type-name checks below.
            if ( ctl is BaseEdit && !ControlsName.ContainsKey ( ctl.GetType ( ).FullName ) )
                return;
            RectangleF rectf = new RectangleF ( ctl.Left * zoomfactor , ctl.Top * zoomfactor ,
                            ctl.Width * zoomfactor , ctl.Height * zoomfactor );

            // Checks run in this order, so a control implementing ICustomPrintControl prints
            // itself even if it is also a grid, label or panel; it receives the offset and zoom
            // and draws on the graph. Label, Panel and RadioButton are tested with is, so their
            // subclasses match too. The types handled after them must match a table key exactly.
            if ( ctl is ICustomPrintControl )
                ( ctl as ICustomPrintControl ).Print ( containerTopLeft , zoomfactor , printingsystem.Graph );
            else if ( ctl is GridControl )
                {
                GridControl grd = (GridControl)ctl;
                DrawGridControl ( grd , containerTopLeft , printingsystem , zoomfactor );
                }
            else if ( ctl is Label )
                {
                Label lbl = (Label)ctl;
                DrawLabel ( lbl , containerTopLeft , printingsystem , zoomfactor );
                }
            else if ( ctl is Panel )
                DrawPanel ( ctl as Panel , containerTopLeft , printingsystem , zoomfactor );
            else if ( ctl is RadioButton )
                DrawRadioButton ( ctl as RadioButton , containerTopLeft , printingsystem , zoomfactor );
            else
                {
                // A control whose exact full type name is not a key in the table is skipped
                // without output.
                string tn = ctl.GetType ( ).FullName;
                object ob = ControlsName[tn];
                if ( tn != null && ob != null )
                    {
                    //获得不同类型的对象
                    switch ( ( int ) ob )
                        {
                        case 0:
                            MRUEdit mru = (MRUEdit)ctl;
                            DrawMRUEdit ( mru , containerTopLeft , printingsystem , zoomfactor );
                            break;
                        case 1:
                            DrawTopLeftLabel ( ctl as TopLeftLabel , containerTopLeft , printingsystem , zoomfactor );
                            break;
                        case 2:
                            ScaleLabel slab = (ScaleLabel)ctl;
                            DrawScaleLabel ( slab , containerTopLeft , printingsystem , zoomfactor );
                            break;
                        case 3:
                            DateTimePicker pk = (DateTimePicker)ctl;
                            DrawDateTimePicker ( pk , containerTopLeft , printingsystem , zoomfactor );
                            break;
                        case 4:
                            CalcEdit cet = (CalcEdit)ctl;
                            DrawCalcEdit ( cet , containerTopLeft , printingsystem , zoomfactor );
                            break;
                        case 5:
                            TextBox txtbox = (TextBox)ctl;
                            DrawTextBox ( txtbox , containerTopLeft , printingsystem , zoomfactor );
                            break;
                        case 6:
                            RichTextBox richTxtbox = (RichTextBox)ctl;
                            DrawRichTextBox ( richTxtbox , containerTopLeft , printingsystem , zoomfactor );
                            break;
                        case 7:
                            CheckBox chkbox = (CheckBox)ctl;
                            DrawCheckBox ( chkbox , containerTopLeft , printingsystem , zoomfactor );
                            break;
                        case 8:
                            TextEdit textedit = (TextEdit)ctl;
                            DrawTextEdit ( textedit , containerTopLeft , printingsystem , zoomfactor );
                            break;
                        case 9:
                            LookUpEdit lookupedit = (LookUpEdit)ctl;
                            // A LookUpEdit is printed by DrawTextEdit, which reads its Text,
                            // Properties.Style alignment and border style.
                            DrawTextEdit ( lookupedit , containerTopLeft , printingsystem , zoomfactor );
                            break;
                        case 10:
                            EditBox txtbox1 = (EditBox)ctl;
                            DrawEditBox ( txtbox1 , containerTopLeft , printingsystem , zoomfactor );
                            break;
                        case 11:
                            DrawComboBox ( ctl as ComboBox , containerTopLeft , printingsystem , zoomfactor );
                            break;
                        case 12:
                            UserControlSlash slash = (UserControlSlash)ctl;
                            DrawUserControlSlash ( slash , containerTopLeft , printingsystem , zoomfactor );
                            break;
                        case 13:
                            TabPage tpg = (TabPage)ctl;
                            DrawTabPage ( tpg , containerTopLeft , printingsystem , zoomfactor );
                            break;
                        }
                    }
                }
            }
        /// <summary>
        /// Signature for the CustomDrawBand field; the handler reads Band, Graphics and Bounds and
        /// may set Handled.
        /// </summary>
        public delegate void CustomDrawBandHandler ( CustomDrawBandArg e );
        /// <summary>
        /// Signature for the CustomDrawCellText field; the handler reads RowHandle and Column and
        /// may set Text.
        /// </summary>
        public delegate void CustomDrawCellHandler ( CustomDrawCellArg e );
        }
    /// <summary>
    /// Carries one cell's row handle and column to a CustomDrawCellText handler and takes its
    /// replacement text back. Text left null or empty means the grid's display text is printed.
    /// </summary>
    public class CustomDrawCellArg : EventArgs
        {
        public int RowHandle;
        public DevExpress.XtraGrid.Columns.GridColumn Column;
        public string Text;
        }
    /// <summary>
    /// Passes one band, the shared brick graphics and the band's zoomed rectangle to a
    /// CustomDrawBand handler. Handled starts false; a handler that draws the band itself sets it
    /// to true so the default caption is skipped.
    /// </summary>
    public class CustomDrawBandArg : EventArgs
        {
        public GridBand Band;
        public BrickGraphics Graphics;
        public RectangleF Bounds;
        public bool Handled;
        }
    }
