/*
 * Wraps a GameObject, finding its descriptor and the LegoBulldozerPart13 component beneath it.
 */
namespace Varwin.Types.LegoBulldozerPart13_830a4dc5cac040bfbc44d7ed71bebe1e 
{
	public class LegoBulldozerPart13Wrapper : Varwin.Wrapper
	{
		public readonly Varwin.Public.VarwinObjectDescriptor VarwinObjectDescriptor;

		public LegoBulldozerPart13 LegoBulldozerPart13_0;

		public LegoBulldozerPart13Wrapper(UnityEngine.GameObject gameObject) : base(gameObject)
		{
			VarwinObjectDescriptor = gameObject.GetComponent<Varwin.Public.VarwinObjectDescriptor>();
			// Searches inactive children too; the cast throws if the first VarwinObject found is
			// another type.
			LegoBulldozerPart13_0 = (LegoBulldozerPart13)VarwinObjectDescriptor.GetComponentInChildren<Varwin.Public.VarwinObject>(true);
		}
	}
}
