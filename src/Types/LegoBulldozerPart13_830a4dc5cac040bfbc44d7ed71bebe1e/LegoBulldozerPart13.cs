using System.CodeDom.Compiler;
using Varwin.Public;
using UnityEngine;
using Varwin.Core.Adapters;

namespace Varwin.Types.LegoBulldozerPart13_830a4dc5cac040bfbc44d7ed71bebe1e 
{
	/// <summary>
	/// Scene component for this bulldozer piece; Start and Update are empty, so it adds nothing
	/// beyond VarwinObject. Being private Unity messages, they run only when this class declares
	/// them and do not chain to any base version.
	/// </summary>
	public class LegoBulldozerPart13 : VarwinObject
	{
		/// <summary>
		/// Calls on script initialization.<br/> 
		/// <b>Required component:</b> <see cref="Varwin.Public.VarwinObject"/><br/>
		/// <b><color=red>Warning</color>! Overriding methods does NOT call base method. Add <c>base.Start()</c> at the start of an overriding method to call it.</b>
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Script", "1.0.0.0")]
		private void Start()
		{
		
		}
		
		/// <summary>
		/// Calls every frame.<br/>
		/// <b>Required component:</b> <see cref="Varwin.Public.VarwinObject"/><br/>
		/// <b><color=red>Warning</color>! Overriding methods does NOT call base method. Add <c>base.Update()</c> at the start of an overriding method to call it.</b>
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Script", "1.0.0.0")]
		private void Update()
		{
		
		}
	}
}
