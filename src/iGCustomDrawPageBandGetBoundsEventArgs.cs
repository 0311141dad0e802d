/*
 * Event data for a page band bounds request. Unlike the drawing arguments, Bounds is writable, so
 * a handler can overwrite the rectangle passed in. The page number and count are given for
 * page-dependent bounds.
 */
using System.Drawing;

using EvteRio.Windows.iGridLib;

namespace EvteRio.Windows.iGridLib.Printing
{
    public class iGCustomDrawPageBandGetBoundsEventArgs : System.EventArgs
    {
        public readonly Graphics Graphics;
        /// <summary>
        /// Rectangle is a struct: assign the whole field, or set members on e.Bounds directly.
        /// Changes made to a local copy are lost.
        /// </summary>
        public Rectangle Bounds;
        public readonly int PageNumber;
        public readonly int PageCount;

        public iGCustomDrawPageBandGetBoundsEventArgs(Graphics graphics, Rectangle bounds, int pageNumber, int pageCount)
        {
            this.Graphics = graphics;
            this.Bounds = bounds;
            this.PageNumber = pageNumber;
            this.PageCount = pageCount;
        }
    }

    public delegate void iGCustomDrawPageBandGetBoundsEventHandler(object sender, iGCustomDrawPageBandGetBoundsEventArgs e);

}
