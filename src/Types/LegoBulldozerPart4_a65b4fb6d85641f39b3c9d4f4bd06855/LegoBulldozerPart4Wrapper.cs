/*
 * Wraps a scene GameObject, caching its VarwinObjectDescriptor and the LegoBulldozerPart4
 * component found beneath it once, at construction.
 */
using UnityEngine;
using Varwin;
using Varwin.Public;
using Varwin.Types.LegoBulldozerPart4_a65b4fb6d85641f39b3c9d4f4bd06855;

namespace Varwin.Types.LegoBulldozerPart4_a65b4fb6d85641f39b3c9d4f4bd06855
{
	public partial class LegoBulldozerPart4Wrapper : Wrapper
	{
		public readonly VarwinObjectDescriptor VarwinObjectDescriptor;
		public readonly LegoBulldozerPart4 LegoBulldozerPart4_0;

		public LegoBulldozerPart4Wrapper(GameObject gameObject) : base(gameObject)
		{
			VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();
			// Passing true also searches inactive children; the cast throws if the first
			// VarwinObject found is another type, and yields null if none exists.
			LegoBulldozerPart4_0 = (LegoBulldozerPart4) VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);
		}
	}
}
