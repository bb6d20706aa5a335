/*
 * Coroutines that drive this scene by showing and hiding objects fetched by integer id from
 * Collection, in reply to object-use events. OnObjectUsedHandler1 and OnObjectUsedHandler2 switch
 * the same five objects in opposite directions, as do OnObjectUsedHandler3 and
 * OnObjectUsedHandler4 for their four. OnObjectUsedHandler5 sets Kakoi_rezhim, then shows and
 * animates object 59. When Model_sobrana is true, OnObjectUsedHandler2 loads another scene.
 * Otherwise it shrinks and hides 59, closes panel 129 and awaits Podgotovka_k_novoi_igre, which
 * reads the same shared variables to reset the round.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Runtime;
using Varwin;
using Varwin.Core.Sdk.Core;
using Varwin.Core;
using Varwin.Hands.UI;
using Varwin.UI;
using Varwin.Core.Sdk.Core.Interfaces;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.UI.Pdf_js;
using Object = UnityEngine.Object;
namespace Varwin
{
    public partial class LogicOfScene312 : SceneLogic
    {
		/// <summary>
		/// Shared state of the scene logic: Model_sobrana selects the branches in
		/// OnObjectUsedHandler2 and Podgotovka_k_novoi_igre, Taimer and
		/// Kolichestvo_sobrannikh_modelei are zeroed by the reset, and Kakoi_rezhim is written by
		/// OnObjectUsedHandler5.
		/// </summary>
		private SceneLogic.LogicVariable Taimer;
		private SceneLogic.LogicVariable Kakoi_rezhim;
		private SceneLogic.LogicVariable Kolichestvo_sobrannikh_modelei;
		private SceneLogic.LogicVariable Model_sobrana;

        #region Functions

		/// <summary>
		/// Resets the round: hides nine objects and zeroes both counters, then yields one frame so
		/// a caller awaiting it through StartCoroutine resumes on the next frame.
		/// </summary>
		private System.Collections.IEnumerator Podgotovka_k_novoi_igre()
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("v*v?%c,-%)bN/QJ@=![,");
			logger.Log("7;}l3=M+DkF*=(rSqr{s");
			// The reset runs only when Model_sobrana equals false. Any other value skips it, and
			// the coroutine still yields once.
			if (VCompare.NotEmpty(VCompare.Equals(Model_sobrana.Value, false)))
			{
				logger.Log("s=HF{6U:]TzVfnCyo=Ml");
				Collection.Get(48).Deactivate();
				logger.Log(".$wOjCNz;A_E`o)uaTk{");
				Collection.Get(47).Deactivate();
				logger.Log("zpc}cwp)LvkP-q(EGU@L");
				Collection.Get(43).Deactivate();
				logger.Log("vN=3,1B5h;Y@[%:NA`o%");
				Collection.Get(44).Deactivate();
				logger.Log("A$/[8;tf@SFl?*P3#r5G");
				Collection.Get(46).Deactivate();
				logger.Log("$cNe;!rS.]Vr7(-)oT0l");
				Collection.Get(45).Deactivate();
				logger.Log(";vY/C.H).c4Jp:cU3^gP");
				Collection.Get(26).Deactivate();
				logger.Log("Z-N_#;1`=*:xz1,%I!)2");
				Collection.Get(25).Deactivate();
				logger.Log("Ld0`HOC/`.+fD;0mBYRY");
				Collection.Get(19).Deactivate();
				logger.Log("By|j}cSHbPdBY^{(4:#2");
				// Both counters return to 0 only inside this branch, so they are left unchanged
				// whenever the reset is skipped.
				Taimer.Value = (0);
				logger.Log("m{By%^hk@2Nomg!sR@Jy");
				Kolichestvo_sobrannikh_modelei.Value = (0);
			}
			// The logger scope is closed before the final yield, so it is already closed when the
			// caller resumes.
			BlocklyLogger.ExitScope(logger);
			yield return null;
		}

        #endregion

        #region Variables
        #endregion

        #region Logic functions

		// GlobalFunctions
		private System.Collections.IEnumerator OnValueChanged__Taimer(object oldValue, object newValue)
		{
			// These change hooks do nothing beyond yielding true once, so assigning any of the
			// four variables has no side effect here.
			yield return true;
		}

		private System.Collections.IEnumerator OnValueChanged__Kakoi_rezhim(object oldValue, object newValue)
		{
			yield return true;
		}

		private System.Collections.IEnumerator OnValueChanged__Kolichestvo_sobrannikh_modelei(object oldValue, object newValue)
		{
			yield return true;
		}

		private System.Collections.IEnumerator OnValueChanged__Model_sobrana(object oldValue, object newValue)
		{
			yield return true;
		}

		// Events
		private System.Collections.IEnumerator OnObjectUsedHandler1(object hand, Wrapper sender)
		{
			// Shows 21, 23 and 121 and hides 12 and 14, which is the exact inverse of the first
			// five steps of OnObjectUsedHandler2.
			IBlocklyLogger logger = BlocklyLogger.EnterScope("jo23@*gpjKg?^tvxi}i{");
			logger.Log("twH9%KWH*{Bu^?_F#d(R");
			Collection.Get(21).Activate();
			logger.Log("bey:trTqgmffZM3EA$=:");
			Collection.Get(23).Activate();
			logger.Log("(V9L@QUh127p,{tnJPa,");
			Collection.Get(121).Activate();
			logger.Log("S4,aeR402dO?!xw?|^2i");
			Collection.Get(12).Deactivate();
			logger.Log("$!4.`U$C!Z_!5Nx)*s)w");
			Collection.Get(14).Deactivate();
			BlocklyLogger.ExitScope(logger);
			yield break;
		}

		private System.Collections.IEnumerator OnObjectUsedHandler2(object hand, Wrapper sender)
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("$etdo!z0c!yhRB[b-%iO");
			logger.Log("*qT#RcMI6G/NpiQ?xJdU");
			Collection.Get(21).Deactivate();
			logger.Log("l1-g*0=((;SRs6]Dz/|A");
			Collection.Get(23).Deactivate();
			logger.Log("`@OaX-8{P(f?]BPi6RC,");
			Collection.Get(121).Deactivate();
			logger.Log("j4)DoOOYrU$z#@x}mftD");
			Collection.Get(12).Activate();
			logger.Log("47UJwfvZKzz](b%-1kXy");
			Collection.Get(14).Activate();
			logger.Log("]|n,!6T?d^~n|RizA@Dt");
			// The early branch closes the logger scope itself before yield break, because the
			// ExitScope at the end of the method is never reached on this path.
			if (VCompare.NotEmpty(VCompare.Equals(Model_sobrana.Value, true)))
			{
				logger.Log("-](9+csmPHccefg=e9aa");
				// Waits one frame before loading the next scene, then ends, so the model, the
				// panel and the round stay as they are.
				yield return null;
				Scene.Load("dffe5058-fbf0-43b1-83a5-370be52066d6");
				BlocklyLogger.ExitScope(logger);
				yield break;
			}
			logger.Log("-V]eM]ewPb)xGZc97rMj");
			// Awaiting the scale coroutine shrinks 59 to 0.8 on every axis with a time argument of
			// 1, and only then hides it, so the animation finishes before the object disappears.
			yield return StartCoroutine(Collection.Get(59).GetBehaviour<ScaleBehaviour>().ScaleUpToForTime(DynamicCast.ConvertToVector3(0.8, 0.8, 0.8), 1));
			logger.Log("c,S_sir![k^_Fx~VQsPe");
			Collection.Get(59).Deactivate();
			logger.Log("1(}4qO)8-$UNMD|y#r:{");
			yield return StartCoroutine(Collection.Get(129).ClosePanelWithAnimation(1));
			logger.Log("g27PB,yVHoKd#4f|ut2(");
			// The reset starts only after the panel-close animation has been awaited.
			yield return StartCoroutine(Podgotovka_k_novoi_igre());
			BlocklyLogger.ExitScope(logger);
		}

		private System.Collections.IEnumerator OnObjectUsedHandler3(object hand, Wrapper sender)
		{
			// Hides 12 and 14 and shows 115 and 117; OnObjectUsedHandler4 undoes each of these
			// four changes.
			IBlocklyLogger logger = BlocklyLogger.EnterScope("j)E5S/Lh/k9T$8w~$k=a");
			logger.Log("~6[MA7?8M7dvN.N*=4YS");
			Collection.Get(12).Deactivate();
			logger.Log("7/|yA.?5#:baf,_cT#k9");
			Collection.Get(14).Deactivate();
			logger.Log("U824=aavOrfpz[5`+pjc");
			Collection.Get(115).Activate();
			logger.Log("[YUp5^b#7Z6zP]M,9Aem");
			Collection.Get(117).Activate();
			BlocklyLogger.ExitScope(logger);
			yield break;
		}

		private System.Collections.IEnumerator OnObjectUsedHandler4(object hand, Wrapper sender)
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("mN[FRBsjTHqNaD3Rd/:2");
			logger.Log("`EV2)BB#pC4zaS]jM0d)");
			Collection.Get(12).Activate();
			logger.Log("QV_Bgmju4kspuv$d(3}6");
			Collection.Get(14).Activate();
			logger.Log("eCuabK.T8/ey=nOxt*^6");
			Collection.Get(115).Deactivate();
			logger.Log("V,ttcnn-YbU(+.KikmNp");
			Collection.Get(117).Deactivate();
			BlocklyLogger.ExitScope(logger);
			yield break;
		}

		private System.Collections.IEnumerator OnObjectUsedHandler5(object hand, Wrapper sender)
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("/=L6=C4f0^euNOR9NxuX");
			logger.Log("XB8;xSn?D-}TK^:|{+Le");
			Kakoi_rezhim.Value = ("Обучение");
			logger.Log("wKc}hh.=?Zoz!OeLDB9M");
			Collection.Get(59).Activate();
			logger.Log("pM}-vH.XS_08LrbA2:_A");
			// Object 59 is made unusable before its animation and switched back to Usable only
			// after the scale finishes and the rotation starts, so it cannot be used mid-grow.
			Collection.Get(59).GetBehaviour<InteractionBehaviour>().UsingSetter = InteractionBehaviour.Using.NotUsable;
			logger.Log("kDcPey,L03AD*9(z@gKJ");
			Collection.Get(21).Deactivate();
			logger.Log("rF`@d0:7;a!dK{YeTE/e");
			Collection.Get(23).Deactivate();
			logger.Log("I!~LkX]oS7/J6Bq6E0yB");
			yield return StartCoroutine(Collection.Get(59).GetBehaviour<ScaleBehaviour>().ScaleUpToForTime(DynamicCast.ConvertToVector3(1.2, 1.2, 1.2), 1));
			logger.Log("Cbz0shkk5SpKE`yV)|c9");
			// The rotation is started without being awaited, so it keeps spinning 59 about Y at
			// -30 after this coroutine ends.
			Collection.Get(59).GetBehaviour<RotateBehaviour>().RotateAroundAxisWithSpeed((RotateBehaviour.Axis.Y), -30);
			logger.Log("E6hKesVJQrJweLiOfJBe");
			Collection.Get(59).GetBehaviour<InteractionBehaviour>().UsingSetter = InteractionBehaviour.Using.Usable;
			BlocklyLogger.ExitScope(logger);
		}

        #endregion

    }
}
