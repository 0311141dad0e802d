// Stand-in for the grid library's iGIndent: the four gaps of a band, compared by value.
namespace EvteRio.Windows.iGridLib
{
	public struct iGIndent
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public iGIndent(int left, int top, int right, int bottom)
		{
			this.Left = left;
			this.Top = top;
			this.Right = right;
			this.Bottom = bottom;
		}
	}
}
