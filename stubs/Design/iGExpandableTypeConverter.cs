// Stand-in for the grid library's design-time iGExpandableTypeConverter, which can't be had here:
// it lets the Properties window expand an object into its properties, as the framework's
// ExpandableObjectConverter does.
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib.Design
{
	public class iGExpandableTypeConverter : ExpandableObjectConverter
	{
	}
}
