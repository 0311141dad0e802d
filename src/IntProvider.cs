/*
 * Parameterless delegate returning an int, for values computed on demand.
 */
namespace EvteRio.Windows.iGridLib.Printing
{
    internal delegate int IntProvider();
}
