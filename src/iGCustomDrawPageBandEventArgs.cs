/*
 * Event data for custom drawing of a page band. The handler gets the Graphics, fixed Bounds and
 * the page number and count. It may clear DoDefault, which the constructor sets to true.
 */
using System.Drawing;

using EvteRio.Windows.iGridLib;

namespace EvteRio.Windows.iGridLib.Printing
{
    public class iGCustomDrawPageBandEventArgs : System.EventArgs
    {
        public readonly Graphics Graphics;
        public readonly Rectangle Bounds;
        public readonly int PageNumber;
        public readonly int PageCount;
        /// <summary>
        /// The only writable field. It starts true, so a handler that changes nothing leaves the
        /// default requested.
        /// </summary>
        public bool DoDefault;

        public iGCustomDrawPageBandEventArgs(Graphics graphics, Rectangle bounds, int pageNumber, int pageCount)
        {
            this.Graphics = graphics;
            this.Bounds = bounds;
            this.PageNumber = pageNumber;
            this.PageCount = pageCount;
            this.DoDefault = true;
        }
    }

    public delegate void iGCustomDrawPageBandEventHandler(object sender, iGCustomDrawPageBandEventArgs e);

}
