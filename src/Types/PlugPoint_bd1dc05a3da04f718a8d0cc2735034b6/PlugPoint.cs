/*
 * A plug point type with no members of its own; connecting and disconnecting come wholly from
 * PlugPointVarwinObject.
 */
using Varwin.SocketPointsLibrary;

namespace Varwin.Types.PlugPoint_bd1dc05a3da04f718a8d0cc2735034b6
{
    public class PlugPoint : PlugPointVarwinObject
    {
    }
}
