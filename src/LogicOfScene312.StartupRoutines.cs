/*
 * Scene startup coroutines that share the scene's variables and the objects in Collection.
 * StartupRoutine1 zeroes the counters and sets up object 2's pointer. StartupRoutine3 resets the
 * panels so that only 7 ends up open. StartupRoutine2 polls every frame: it shows the
 * assembled-model count on object 123 and raises Model_sobrana once the count reaches 28.
 * StartupRoutine4 also polls every frame until it first sees that flag, then clears it, adds one
 * to the count and opens three panels.
 */
using System.Collections;
using UnityEngine;
using Varwin;
using Varwin.Public;

namespace Varwin
{
	public partial class LogicOfScene312 : SceneLogic
	{
		private IEnumerator StartupRoutine1()
		{
			// Each routine logs its steps through a scope obtained here.
			var logger = BlocklyLogger.EnterScope("iGKj,M7%#6njR]3veeDg");
			logger.Log("BPb|=}saU,7nDIER*MXR");
			logger.Log("SF0))(zEb[2F!#(Gj92b");
			// The timer and the counter start from zero so that StartupRoutine2 and 4 count from a clean
			// state.
			Taimer.Value = 0;
			logger.Log("(`t^n9a1d{V/Z%g]KkR7");
			Kolichestvo_sobrannikh_modelei.Value = 0;
			logger.Log("qs64v{oI.js+J(va;Nez");
			// Object 2's pointer gets an opaque colour (alpha 1) and a length of 100, set once at
			// startup.
			Collection.Get(2).PointerSettings_0_BeginColor = new Color(0.1f, 0.8f, 0.99f, 1f);
			logger.Log("FAG(cHd}JTiVM(_qox=(");
			Collection.Get(2).PointerSettings_0_PointerLenght = 100;
			BlocklyLogger.ExitScope(logger);
			// With no loop, the routine completes after this single yield.
			yield return null;
		}
		
		private IEnumerator StartupRoutine2()
		{
			var logger = BlocklyLogger.EnterScope("KdhpThUeS|pm|NH]*U.7");
			logger.Log("fuItq::}):oCQH/f%P|*");
			// The yield at the end of the loop body gives one pass per frame, so object 123 always
			// shows the current count.
			while (true)
			{
				logger.Log("jd!78}d,5[i_%=_kQ0xO");
				yield return StartCoroutine(Collection.Get(123).Text(Kolichestvo_sobrannikh_modelei.Value.ToString()));
				logger.Log("eIF(,k*d_9!]#V{?Zk$*");
				// Count of 28 or more assembled models is the target; at that point the assembled
				// flag is raised and kept raised, and StartupRoutine4 consumes it once.
				if (VCompare.NotEmpty(VCompare.GreaterOrEquals(Kolichestvo_sobrannikh_modelei.Value, 28)))
				{
					logger.Log("_DO#XG1uiW7miTyHy]aF");
					Model_sobrana.Value = true;
					logger.Log("LZcCMFF:w1oXGy2_-AFY");
					// The mode is switched to "Сброс режима" at the end of this branch, so the
					// branch does not run again until the mode is set back to "Контроль".
					if (VCompare.NotEmpty(VCompare.Equals(Kakoi_rezhim.Value, "Контроль")))
					{
						logger.Log("8|mo|iI3)9@:oy@8s1ui");
						yield return StartCoroutine(Collection.Get(131).OpenPanelWithAnimation(0.5f));
						logger.Log("ZLXJntQB)8s.1a41#uqe");
						Collection.Get(121).Activate();
						logger.Log("8.nsc;.d8vOH`:Rriw.|");
						Collection.Get(135).Activate();
						logger.Log("LbnO0^/.ag~#Q?jbvZ1s");
						Collection.Get(135).Play();
						logger.Log("RW)F:K25^go-P3P[kv@n");
						Kakoi_rezhim.Value = "Сброс режима";
					}
				}
				yield return null;
			}
			BlocklyLogger.ExitScope(logger);
			yield return null;
		}
		
		private IEnumerator StartupRoutine3()
		{
			var logger = BlocklyLogger.EnterScope("!%Y|XjN/H5(kJMai4h4I");
			logger.Log("pLM0Ge2nG3+UdQrI!8|-");
			logger.Log("]en?+2m!eFADtx.,CLdf");
			// All four panels are closed before 7 opens, so 7 is the only panel left open.
			Collection.Get(7).ClosePanel();
			logger.Log("B#iVmFwQ,|]c8dgW^vRI");
			Collection.Get(125).ClosePanel();
			logger.Log(";`!d|~bJgB6PH_eOW^~Z");
			Collection.Get(129).ClosePanel();
			logger.Log("Xl~f:C*?8rPqyMOP-}Cw");
			Collection.Get(131).ClosePanel();
			logger.Log("Dhtkh8:PhFvA|kJDmC[:");
			yield return StartCoroutine(Collection.Get(7).OpenPanelWithAnimation(0.5f));
			BlocklyLogger.ExitScope(logger);
			yield return null;
		}
		
		private IEnumerator StartupRoutine4()
		{
			var logger = BlocklyLogger.EnterScope("*kTS|Uhbc$W=)Qh|Yw.N");
			logger.Log("|msbnr$SS~x^hW6tf%3j");
			while (true)
			{
				logger.Log("Bt,]j9x#/K{NQlHCu#>q");
				// Polled once per frame.
				if (Model_sobrana.Value == true)
				{
					logger.Log("yvyE2tDoON8m`k!rIR_G");
					// The flag is cleared before the count is incremented, so each frame that sees
					// the flag adds only one.
					Model_sobrana.Value = false;
					logger.Log("DjN{q9@7B5}y1++28]jC");
					Kolichestvo_sobrannikh_modelei.Value += 1;
					logger.Log("([8p7@8*;poP4|rM]5+H");
					// The three panels open one after another, each waiting for its 0.5 s
					// animation; then the loop ends, as StartupRoutine2 raises the flag again.
					yield return StartCoroutine(Collection.Get(125).OpenPanelWithAnimation(0.5f));
					logger.Log("f`0qKsoLSfATF8A=IW}#");
					yield return StartCoroutine(Collection.Get(129).OpenPanelWithAnimation(0.5f));
					logger.Log("ezm#<G9xC;Yo+fgv^z_[");
					yield return StartCoroutine(Collection.Get(131).OpenPanelWithAnimation(0.5f));
					// Leaving the loop means this routine reacts only to the first time the flag
					// is raised.
					break;
				}
				logger.Log("fr6*MpBIE8l9Z58_!SW}");
				yield return null;
			}
			BlocklyLogger.ExitScope(logger);
			yield return null;
		}
	}
}
