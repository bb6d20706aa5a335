/*
 * Wraps a scene GameObject and, when it is built, caches its VarwinObjectDescriptor and the gear
 * component found beneath that descriptor.
 */
using Varwin.Data;
using Varwin.Public;
using UnityEngine;
using Varwin.Types.LegoGear16Teeth2_4c4858c170334f9e900cde0689c3c67b;
using Varwin;

namespace Varwin.Types.LegoGear16Teeth2_4c4858c170334f9e900cde0689c3c67b
{
    public class LegoGear16Teeth2Wrapper : Wrapper
    {
        public readonly VarwinObjectDescriptor VarwinObjectDescriptor;
        public readonly LegoGear16Teeth2 LegoGear16Teeth2_0;

        public LegoGear16Teeth2Wrapper(GameObject gameObject) : base(gameObject)
        {
            VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();
            // The true argument makes the search include inactive children; a VarwinObject of
            // another type there makes the cast throw.
            LegoGear16Teeth2_0 = (LegoGear16Teeth2)VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);
        }
    }
}
