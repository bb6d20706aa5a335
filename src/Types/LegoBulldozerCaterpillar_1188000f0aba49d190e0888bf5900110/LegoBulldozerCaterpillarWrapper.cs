/*
 * Wraps a scene object by finding its VarwinObjectDescriptor and the LegoBulldozerCaterpillar
 * component under it, once in the constructor, and keeping both in read-only fields.
 */
using UnityEngine;
using Unity.Netcode;
using Varwin;
using Varwin.Public;
using Varwin.Types.LegoBulldozerCaterpillar_1188000f0aba49d190e0888bf5900110;
namespace Varwin.Types.LegoBulldozerCaterpillar_1188000f0aba49d190e0888bf5900110
{
	public partial class LegoBulldozerCaterpillarWrapper : global::Varwin.Wrapper
	{
		public readonly global::Varwin.Public.VarwinObjectDescriptor VarwinObjectDescriptor;
		public readonly LegoBulldozerCaterpillar LegoBulldozerCaterpillar_0;

		public LegoBulldozerCaterpillarWrapper(GameObject gameObject) : base(gameObject)
		{
			VarwinObjectDescriptor = gameObject.GetComponent<global::Varwin.Public.VarwinObjectDescriptor>();
			// Takes the first VarwinObject on the descriptor's object or its children, inactive
			// ones included; the cast throws if that is another VarwinObject type.
			LegoBulldozerCaterpillar_0 = (LegoBulldozerCaterpillar)VarwinObjectDescriptor.GetComponentInChildren<global::Varwin.Public.VarwinObject>(true);
		}
	}
}
