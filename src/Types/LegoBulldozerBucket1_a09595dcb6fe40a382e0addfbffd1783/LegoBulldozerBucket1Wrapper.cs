/*
 * Wraps one LegoBulldozerBucket1 object, fetching its descriptor from the given GameObject and
 * then the behaviour component beneath it.
 */
using UnityEngine;
using Varwin.Public;

namespace Varwin.Types.LegoBulldozerBucket1_a09595dcb6fe40a382e0addfbffd1783
{
    
    /// <summary>
    /// Обертка для доступа к элементам объекта типа LegoBulldozerBucket1 
    /// </summary>
    public partial class LegoBulldozerBucket1Wrapper : Varwin.Wrapper
    {
        public readonly VarwinObjectDescriptor VarwinObjectDescriptor;
        public readonly LegoBulldozerBucket1 LegoBulldozerBucket1_0;

        public LegoBulldozerBucket1Wrapper(UnityEngine.GameObject gameObject) : base(gameObject)
		{
            VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();		
            // Includes inactive children (true); the cast throws if the first VarwinObject found
            // is another type.
            LegoBulldozerBucket1_0 = (LegoBulldozerBucket1)VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);
		}
    }
}
