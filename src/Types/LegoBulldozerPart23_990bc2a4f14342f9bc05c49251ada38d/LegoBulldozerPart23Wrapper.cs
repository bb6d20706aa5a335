/*
 * Wraps a GameObject, caching its VarwinObjectDescriptor and the LegoBulldozerPart23 found beneath
 * it when the wrapper is constructed.
 */
using UnityEngine;

using Varwin.Public;

namespace Varwin.Types.LegoBulldozerPart23_990bc2a4f14342f9bc05c49251ada38d
{
	public partial class LegoBulldozerPart23Wrapper : Wrapper
	{
		public readonly VarwinObjectDescriptor VarwinObjectDescriptor;
		public readonly LegoBulldozerPart23 LegoBulldozerPart23_0;

		public LegoBulldozerPart23Wrapper(GameObject gameObject) : base(gameObject)
		{
			VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();
			// Passing true also finds the component on inactive children; a VarwinObject of any
			// other type makes this cast throw.
			LegoBulldozerPart23_0 = (LegoBulldozerPart23) VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);
		}
	}
}
