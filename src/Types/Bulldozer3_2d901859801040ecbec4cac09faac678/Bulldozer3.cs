/*
 * Declares a Varwin object component for the bulldozer whose Unity Start and Update callbacks have
 * empty bodies.
 */
using Varwin;
using Varwin.Public;
using UnityEngine;

namespace Varwin.Types.Bulldozer3_2d901859801040ecbec4cac09faac678
{
	public class Bulldozer3 : VarwinObject
    {
		private void Start()
		{
		}

		private void Update()
		{
		}
	}
}
