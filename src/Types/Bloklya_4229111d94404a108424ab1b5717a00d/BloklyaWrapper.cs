/*
 * Resolves typed references to a game object's descriptor, its Bloklya component and an optional
 * CenterOfMassTweaker once, in the constructor.
 */
using System.Linq;
using UnityEngine;

namespace Varwin.Types.Bloklya_4229111d94404a108424ab1b5717a00d
{
	public class BloklyaWrapper : Wrapper
	{
		public readonly Varwin.Public.VarwinObjectDescriptor VarwinObjectDescriptor;
		public readonly Bloklya Bloklya_0;
		public readonly CenterOfMassTweaker CenterOfMassTweaker_0;
		
		public BloklyaWrapper(GameObject gameObject) : base(gameObject)
		{
			Varwin.Public.ComponentReference componentReference;
			
			VarwinObjectDescriptor = gameObject.GetComponent<Varwin.Public.VarwinObjectDescriptor>();
			// The true argument lets the search include inactive children, and the cast throws if
			// the first VarwinObject found is not a Bloklya.
			Bloklya_0 = (Bloklya) VarwinObjectDescriptor.GetComponentInChildren<Varwin.Public.VarwinObject>(true);
			componentReference = VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "CenterOfMassTweaker_0");
			// The name match is exact, and the field stays null when no component entry matches.
			CenterOfMassTweaker_0 = (componentReference is null) ? null : (CenterOfMassTweaker) componentReference.Component;
		}
	}
}
