using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Globalization;

namespace RoundMenu
{
    public class MouseEventArgs : EventArgs
    {
        public bool IsMouseEntered { get; set; }
        public bool IsMouseLeft { get; set; }
        public bool IsMouseDown { get; set; }

    }

    public class CustomMenuItem : MenuItem
    {
        /// <summary>
        /// Event that is fired when mouse hovers over any custom item.
        /// </summary>
        public event EventHandler<MouseEventArgs> MouseEvent;

        /// <summary>
        /// Closes the owning menu before raising Click, so the click handler runs with the menu
        /// already shut. This assumes the item's logical parent is a ContextMenu; any other parent
        /// throws here.
        /// </summary>
        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            (this.Parent as ContextMenu).IsOpen = false;
            this.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
        }

        protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseEnter(e);

            // Shadows the framework's read-only IsMouseOver with a settable flag that OnRender
            // reads to draw the thicker hover stroke.
            this.IsMouseOver = true;
            this.InvalidateVisual();

            // Notifies the panel so it can pause the spin while the pointer is over this entry.
            if (MouseEvent != null)
                MouseEvent(this, new MouseEventArgs() { IsMouseEntered = true });
        }

        protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            
            // Cleared on leave so the next render goes back to the 15-wide stroke, and the panel
            // resumes spinning.
            IsMouseOver = false;
            this.InvalidateVisual();

            if (MouseEvent != null)
                MouseEvent(this, new MouseEventArgs() { IsMouseLeft = true });
        }

        /// <summary>
        /// custom properties that field value is true if mouse hovers over the custom element.
        /// </summary>
        public bool IsMouseOver { get; set; }

        /// <summary>
        /// Custom properties of each single element that represents start angle of pie like visual circle pie.
        /// </summary>
        public int StartAngle { get; set; }

        /// <summary>
        /// Custom properties of each single element that represents end angle of pie like visual circle pie.
        /// </summary>
        public int EndAngle { get; set; }

        /// <summary>
        /// Custom properties of each single element that represents start X axis position of the pie like visual circle pie.
        /// </summary>
        public double StartX { get; set; }

        /// <summary>
        /// Custom properties of each single element that represents start Y axis position of the pie like visual circle pie.
        /// </summary>
        public double StartY { get; set; }

        /// <summary>
        /// Custom properties of each single element that represents end X axis position of the pie like visual circle pie.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Custom properties of each single element that represents  end Y axis position of the pie like visual circle pie.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Custom properties that represents X axis position of any single element.
        /// </summary>
        public double MidX { get; set; }

        /// <summary>
        /// Custom properties that represents Y axis position of any single element.
        /// </summary>
        public double MidY { get; set; }

        /// <summary>
        /// Custom properties that represents the hypotenuse side for determining any single element position.
        /// </summary>
        public double Hyp { get; set; }

        /// <summary>
        /// Field that represents wether the angle of the single element has to be more than 180.
        /// </summary>
        public bool IsLargeArc { get; set; }

        /// <summary>
        /// Draws the entry as an open arc of radius Hyp from (StartX, StartY) clockwise to (X, Y).
        /// The pen carries the colour, so the red fill is never seen on this unfilled figure. Each
        /// character is then placed along the same arc.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            PathGeometry pathGeometry = new PathGeometry();
            var path = new PathFigure() { IsClosed = false, IsFilled = false };

            path.StartPoint = new Point(StartX, StartY);
            var arcSegment = new ArcSegment();
            arcSegment.IsLargeArc = IsLargeArc;
            arcSegment.Size = new Size(Hyp, Hyp);
            arcSegment.SweepDirection = SweepDirection.Clockwise;
            arcSegment.RotationAngle = 0;
            arcSegment.Point = new Point(X, Y);
            path.Segments.Add(arcSegment);
            pathGeometry.Figures.Add(path);
           
            // draw custom single element.
            
            if (IsMouseOver)
                drawingContext.DrawGeometry(Brushes.Red, new Pen(this.Background, 20), pathGeometry);
            else
                drawingContext.DrawGeometry(Brushes.Red, new Pen(this.Background, 15), pathGeometry);

            // No header means an arc with no text and no tooltip.
            if (this.Header == null)
                return;

            string text = this.Header.ToString();
            this.ToolTip = text;

            // An empty header is stopped here, which also keeps the division by text length below
            // from seeing zero.
            if (text.Length == 0)
                return;

            // Entries lying within 0 to 180 degrees sit in the lower half in screen coordinates,
            // where y grows downward. Their text is reversed there, so it reads the other way
            // round once placed clockwise.
            if (StartAngle >= 0 && EndAngle <= 180)
                text = new string(text.Reverse().ToArray());
            else
                text = this.Header.ToString();

            // Starts 10 degrees into the arc and spreads the characters evenly. For example, an
            // arc from 0 to 88 with 4 characters gives space 22, so the glyphs go at 10, 32, 54
            // and 76. When space rounds to 0, all glyphs stack at one angle until the text runs
            // out.
            int angle = StartAngle + 10;
            int space = (EndAngle - StartAngle) / text.Length;
            int i = 0;

            // draw characters for each custom item
            do
            {

                // The -4 and -7 pull the glyph's top-left corner back so that roughly its centre
                // lands on the arc.
                double x = MidX - 4 + Math.Cos(DegToRad(angle)) * Hyp;
                double y = MidY - 7 + Math.Sin(DegToRad(angle)) * Hyp;

                FormattedText formattedText = new FormattedText(text[i++].ToString(),
                   CultureInfo.GetCultureInfo("en-us"),
                   FlowDirection.LeftToRight,
                   new Typeface(this.FontFamily,this.FontStyle,this.FontWeight,this.FontStretch),
                   this.FontSize,
                   this.Foreground);
                angle += space;
                drawingContext.DrawText(formattedText, new Point(x, y));

            } while (angle < EndAngle && i < text.Length);
        }

        private double DegToRad(int deg)
        {
            return deg * Math.PI / 180;
        }
    }

}
