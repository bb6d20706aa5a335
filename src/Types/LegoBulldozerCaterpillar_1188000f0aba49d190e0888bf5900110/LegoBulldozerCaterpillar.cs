using UnityEngine;
using Unity.Netcode;
using Varwin;
using Varwin.Public;
namespace Varwin.Types.LegoBulldozerCaterpillar_1188000f0aba49d190e0888bf5900110
{
	/// <summary>
	/// The empty Start and Update give this part no behaviour beyond what VarwinObject itself
	/// provides.
	/// </summary>
	public  class LegoBulldozerCaterpillar : global::Varwin.Public.VarwinObject
	{
		/// <summary>
		/// Called when scripts start.
		/// </summary>
		void Start()
		{
			
		}

		/// <summary>
		/// Called every frame.
		/// </summary>
		void Update()
		{
			
		}
	}
}
