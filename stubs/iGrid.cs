// Stand-in for the grid control of the grid library, which can't be had here: it holds the
// grid's data for the print manager and paints nothing.
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	public class iGrid : Control
	{
	}
}
