using UnityEngine;
using Varwin;
using Varwin.Public;

namespace Varwin.Types.LegoBulldozerPart4_a65b4fb6d85641f39b3c9d4f4bd06855
{
	/// <summary>
	/// Holds no behaviour; its only role is to be found as the VarwinObject under the placed
	/// object's descriptor.
	/// </summary>
	public class LegoBulldozerPart4 : VarwinObject
	{
		/// <summary>
		/// Called every time when object is initialized or re-initialized.
		/// </summary>
		private void Start()
		{
		}

		/// <summary>
		/// Called on every frame.
		/// </summary>
		private void Update()
		{
		}
	}
}
