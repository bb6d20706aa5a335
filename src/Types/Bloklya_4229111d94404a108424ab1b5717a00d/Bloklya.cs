/*
 * An object type with no members of its own, so it adds nothing beyond VarwinObject.
 */
using Varwin.Public;

namespace Varwin.Types.Bloklya_4229111d94404a108424ab1b5717a00d
{
	public class Bloklya : VarwinObject
	{
	}
}
