/*
 * Lays out CustomMenuItem children as arcs around the panel centre and keeps the whole panel
 * spinning. Each arrange pass works out an angle range, radius and end points for every item and
 * stores them on the item, which draws its own arc and letters from those values in OnRender. In
 * single-track mode all items share one ring in equal slices. In multi-track mode the first ring
 * holds two items and each later ring up to four, with the radius growing by 15 per ring. A
 * DispatcherTimer turns the panel's RotateTransform one degree per tick; it stops while the owning
 * ContextMenu is closed or the mouse is over an item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RoundMenu
{
    public class RoundPanel : Panel
    {
        /// <summary>
        /// Defaults to false, which puts every item on one ring.
        /// </summary>
        public static readonly DependencyProperty IsMultiTrackProperty =
            DependencyProperty.Register("IsMultiTrack",typeof(bool),typeof(RoundPanel),new UIPropertyMetadata(false));

        /// <summary>
        /// Reprsents wether the RoundPanel is a mutlitrack or not.
        /// </summary>
        public bool IsMultiTrack
        {
            get { return (bool)GetValue(IsMultiTrackProperty); }
            set { SetValue(IsMultiTrackProperty, value); }
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            // Grows by 50 for every full four children, so 0 to 3 items give 30, and 4 to 7 items
            // give 80. Several rings need at least twice the outer radius 15·n, as ring 1 takes two
            // entries and each later ring four, so 3 items on two rings need 60.
            double dimension = 30 + (this.InternalChildren.Count / 4) * 50;
            if (IsMultiTrack)
                dimension = Math.Max(dimension, 30 * (1 + (this.InternalChildren.Count + 1) / 4));
            return new Size(dimension, dimension);
        }


        /// <summary>
        /// Returns start and end angles in pairs, one pair per item, with a 2-degree gap between
        /// neighbours: a single item gets 0 to 359, two get halves, and three get two quarters plus
        /// one half (180 to 358).
        /// </summary>
        private List<int> GetAnglesByCount(int count)
        {
            if (count == 1)
            {
                var angles = new List<int>();
                angles.Add(0);
                angles.Add(359);
                return angles;
            }
            else if (count == 2)
            {
                var angles = new List<int>();
                angles.Add(0);
                angles.Add(178);
                angles.Add(180);
                angles.Add(358);
                return angles;
            }
            else if (count == 3)
            {
                var angles = new List<int>();
                angles.Add(0);
                angles.Add(88);
                angles.Add(90);
                angles.Add(178);
                angles.Add(180);
                angles.Add(358);
                return angles;
            }
            else
            {
                // Any count of four or more yields four quarter pairs, so one call never supplies
                // more than four items.
                var angles = new List<int>();
                angles.Add(0);
                angles.Add(88);
                angles.Add(90);
                angles.Add(178);
                angles.Add(180);
                angles.Add(268);
                angles.Add(270);
                angles.Add(358);
                return angles;
            }
        }

        /// <summary>
        /// A lone leftover item takes the full circle on any ring. The first ring is always split
        /// in halves. Later rings are split by how many items are still unplaced.
        /// </summary>
        private List<int> GetAngles(int track, int elementCount)
        {
            if (elementCount == 1)
                return GetAnglesByCount(1);

            switch (track)
            {
                case 1:
                    return GetAnglesByCount(2);
                default:
                    return GetAnglesByCount(elementCount);
            }
        }

        /// <summary>
        /// Ring capacity, matching the pair counts from GetAngles: two items on ring 1 and four on
        /// every later ring.
        /// </summary>
        private int GetMaximumAllowedElements(int track)
        {
            switch (track)
            {
                case 1:
                    return 2;
                default:
                    return 4;
            }
        }
        /// <summary>
        /// Next rotation in degrees. It persists across arrange passes, so the spin carries on from
        /// the same point even though each pass installs a new transform.
        /// </summary>
        private int angle = 0;
        /// <summary>
        /// Shared by the tick, open/close and mouse handlers, which start and stop it.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _timer= new System.Windows.Threading.DispatcherTimer();
        protected override Size ArrangeOverride(Size finalSize)
        {
            
            //add rotate transform to spin layout
            var ro = new RotateTransform();
            // Rotating about the middle of the arranged area makes the rings turn in place.
            ro.CenterX = finalSize.Width / 2;
            ro.CenterY = finalSize.Height / 2;
            // Replaced on every arrange. The tick handler reads it back through RenderTransform,
            // so it always drives the current transform.
            this.RenderTransform=ro;

            // draw items on multiple track
            if (IsMultiTrack)
                DrawForMultiTrack(finalSize.Width / 2, finalSize.Height / 2);
            else{
                DrawForSingleTrack(finalSize.Width / 2, finalSize.Height / 2);
            }
            // Ticks arrive as often as the dispatcher allows, and each one turns the panel by one
            // degree.
            _timer.Interval=TimeSpan.FromMilliseconds(1);
            // Removing the handler before adding it keeps a single subscription across repeated
            // arrange passes.
            _timer.Tick -= new EventHandler(_timer_Tick);
            _timer.Tick += new EventHandler(_timer_Tick);
            _timer.Start();
            

            return finalSize;
        }

        void _timer_Tick(object sender, EventArgs e)
        {
            if (this.RenderTransform is RotateTransform)
            {
                var rt = this.RenderTransform as RotateTransform;
                // Assigns the value and then increments it, so the angle cycles through 0 to 359.
                rt.Angle = angle++;
                if (angle > 359)
                    angle = 0;
            }
        }

        /// <summary>
        /// Fills rings from the inside out. Example with 5 items: ring 1 (radius 15) takes items 0
        /// and 1 as halves; ring 2 (radius 30) has 3 items left, so it gets 0 to 88, 90 to 178 and
        /// 180 to 358.
        /// </summary>
        private void DrawForMultiTrack(double midX, double midY)
        {
            List<int> angles = new List<int>();
            int angleIndex = 0;
            double hyp = 0;
            int track = 1;
            int remaining = 0, first = 0;
            while (first < this.InternalChildren.Count)
            {
                hyp = 15 * track;
                int maxAllowedElements = GetMaximumAllowedElements(track);
                int end = first + maxAllowedElements;
                remaining = this.InternalChildren.Count - first;
                // Sized by all items left, not just this ring's share. The per-ring cap in the
                // loop stops the loop before it runs past the returned pairs.
                angles = GetAngles(track, remaining);
                angleIndex = 0;

                for (int i = first; i < end && i < this.InternalChildren.Count; i++)
                {
                    var child = this.InternalChildren[i];
                    // Each child is expected to be a CustomMenuItem whose Parent is a ContextMenu.
                    // Handlers are unsubscribed first so re-arranging does not stack them.
                    var item = child as CustomMenuItem;
                    (item.Parent as ContextMenu).Opened -= new RoutedEventHandler(RoundPanel_Opened);
                    (item.Parent as ContextMenu).Opened += new RoutedEventHandler(RoundPanel_Opened);
                    (item.Parent as ContextMenu).Closed -= new RoutedEventHandler(RoundPanel_Closed);
                    (item.Parent as ContextMenu).Closed += new RoutedEventHandler(RoundPanel_Closed);
                    // add row mouse event on the internal children.
                    item.MouseEvent -= new EventHandler<MouseEventArgs>(menuItem_MouseEvent);
                    item.MouseEvent += new EventHandler<MouseEventArgs>(menuItem_MouseEvent);

                    // A lone entry on a ring spans 0 to 359, which needs the large-arc flag; every
                    // other entry spans less than 180 degrees and needs it cleared.
                    item.IsLargeArc = angles.Count == 2;

                    int startAngle = angles[angleIndex];
                    int endAngle = angles[angleIndex + 1];
                    item.StartAngle = startAngle;
                    item.EndAngle = endAngle;
                    item.MidX = midX;
                    item.MidY = midY;
                    item.Hyp = hyp;
                    // Points on the circle. Screen Y grows downward, so rising angles run
                    // clockwise, matching the clockwise sweep in OnRender. With centre (15,15) and
                    // radius 15, angle 0 gives (30,15).
                    var x = midX + Math.Cos(DegToRad(startAngle)) * hyp;
                    var y = midY + Math.Sin(DegToRad(startAngle)) * hyp;
                    item.StartX = x;
                    item.StartY = y;
                    var xx = midX + Math.Cos(DegToRad(endAngle)) * hyp;
                    var yy = midY + Math.Sin(DegToRad(endAngle)) * hyp;
                    item.X = xx;
                    item.Y = yy;

                    // Moves to the next start/end pair.
                    angleIndex += 2;

                    // Every item is placed at the origin. Its drawing is positioned by the
                    // absolute MidX/MidY stored above.
                    child.Arrange(new Rect(new Point(0, 0), child.DesiredSize));
                }
                first = end;
                track++;
            }


        }

        private void DrawForSingleTrack(double midX, double midY)
        {
            // draw paths

            int startAngle = 0;
            // Grows by 15 for every full four items, as MeasureOverride does. For example, 5 items
            // give a radius of 30.
            int hyp = 15 * (this.InternalChildren.Count / 4 + 1);
            bool isLargeArc = this.InternalChildren.Count == 1;
            // Integer slice width. For 3 items it is 120, giving arcs of 0 to 118, 120 to 238 and
            // 240 to 358.
            int space = 360 / this.InternalChildren.Count;

            for (int i = 0; i < this.InternalChildren.Count; i++)
            {
                var child = this.InternalChildren[i];
                var item = child as CustomMenuItem;
                (item.Parent as ContextMenu).Opened -= new RoutedEventHandler(RoundPanel_Opened);
                (item.Parent as ContextMenu).Opened += new RoutedEventHandler(RoundPanel_Opened);
                (item.Parent as ContextMenu).Closed -= new RoutedEventHandler(RoundPanel_Closed);
                (item.Parent as ContextMenu).Closed += new RoutedEventHandler(RoundPanel_Closed);
                // add row mouse event on the internal children.
                item.MouseEvent -= new EventHandler<MouseEventArgs>(menuItem_MouseEvent);
                item.MouseEvent += new EventHandler<MouseEventArgs>(menuItem_MouseEvent);
                item.IsLargeArc = isLargeArc;
                // Leaves a 2-degree gap before the next slice. Only a single item spans more than
                // 180 degrees (0 to 358), hence the large-arc flag above.
                var endAngle = startAngle + (space-2);
                item.StartAngle = startAngle;
                item.EndAngle = endAngle;
                item.MidX = midX;
                item.MidY = midY;
                item.Hyp = hyp;
                var x = midX + Math.Cos(DegToRad(startAngle)) * hyp;
                var y = midY + Math.Sin(DegToRad(startAngle)) * hyp;
                item.StartX = x;
                item.StartY = y;
                var xx = midX + Math.Cos(DegToRad(endAngle)) * hyp;
                var yy = midY + Math.Sin(DegToRad(endAngle)) * hyp;
                item.X = xx;
                item.Y = yy;

                startAngle += space;

                child.Arrange(new Rect(new Point(0, 0), child.DesiredSize));


                // Keeps the start angle within 0 to 359.
                if (startAngle > 359)
                    startAngle = 0;
            }
        }

        /// <summary>
        /// Stops spinning while the menu is hidden.
        /// </summary>
        void RoundPanel_Closed(object sender, RoutedEventArgs e)
        {
            if(_timer.IsEnabled)
                _timer.Stop();
        }

        /// <summary>
        /// Resumes spinning when the menu opens.
        /// </summary>
        void RoundPanel_Opened(object sender, RoutedEventArgs e)
        {
            if(!_timer.IsEnabled)
                _timer.Start();
        }

        void menuItem_MouseEvent(object sender, MouseEventArgs e)
        {
            // if mouse hovers over the custom item, then animation stops until mouse leaves.
            if(e.IsMouseEntered)
                _timer.Stop();
            else if(e.IsMouseLeft){
                // Leaving an item resumes the spin from the stored angle.
                _timer.Start();
            }
        }

        /// <summary>
        /// Degrees to radians for Math.Cos and Math.Sin; for example, 180 gives π.
        /// </summary>
        private double DegToRad(int deg)
        {
            return deg * Math.PI / 180;
        }
    }

}
