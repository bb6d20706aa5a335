/*
 * Declares a VarwinObject subclass whose Unity Start and Update callbacks are both empty.
 */
using UnityEngine;

using Varwin.Public;

namespace Varwin.Types.LegoBulldozerPart23_990bc2a4f14342f9bc05c49251ada38d
{
	public class LegoBulldozerPart23 : VarwinObject
	{
		private void Start()
		{
			
		}

		private void Update()
		{
			
		}
	}
}
