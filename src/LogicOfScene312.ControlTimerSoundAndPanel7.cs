/*
 * Coroutine handlers for object-use events, run by Unity's coroutine scheduler, each wrapped in a
 * logger scope that is entered first and exited at the end. One handler checks the shared
 * Kakoi_rezhim value against "Контроль", closes a panel, and toggles a set of objects. It then
 * counts elapsed real seconds into the shared Taimer until Model_sobrana becomes true. The other
 * handlers play object 119 or close panel 7.
 */
namespace Varwin
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;
    using Random = System.Random;

    public partial class LogicOfScene312: SceneLogic
    {
        /// <summary>
        /// Both mode checks read Kakoi_rezhim anew, so the second one sees any change made while
        /// the first block waits for panel 125 to close.
        /// </summary>
        System.Collections.IEnumerator OnObjectUsedHandler8(object hand, Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("Lyut?Y)b?pa%XyXGIiCC");
            logger.Log("v.:p,KLqlAf6`1|IN@u=");
            if (VCompare.NotEmpty(VCompare.Equals(Kakoi_rezhim.Value, "Контроль")))
            {
                logger.Log("Sx-oLg%VE;4rIOMq9I#O");
                // Waiting on the nested coroutine means the objects below are toggled only after
                // the 0.5-second close animation has finished.
                yield return StartCoroutine(Collection.Get(125).ClosePanelWithAnimation(0.5F));
                logger.Log("K56Qafc`M5RmHp#pw9D%");
                Collection.Get(19).Activate();
                logger.Log("%;2VaeiMRw~5q*;a/_a0");
                Collection.Get(59).Deactivate();
                logger.Log("s}9d!n]uRz0R-T|%gv3V");
                Collection.Get(48).Activate();
                logger.Log("]DSo?i[_.]?:`Z$Qe?-o");
                Collection.Get(47).Activate();
                logger.Log("P90cu6Po$!Akb!K9y0o0");
                Collection.Get(43).Activate();
                logger.Log("p)HjlfmI,nMV1J{[y.{2");
                Collection.Get(44).Activate();
                logger.Log("~3Y(H`(s?ZaN1Zi|/;WM");
                Collection.Get(46).Activate();
                logger.Log("#JK/Zr-c$^~{QzRXFetL");
                Collection.Get(45).Activate();
                logger.Log("K|tqxy3wNV,xr]h!Rx,g");
                Collection.Get(26).Activate();
                logger.Log("GWKRfZdTU,iP#tD5Cae9");
                Collection.Get(25).Activate();
            }
            logger.Log("!.kiZRvC}9^iJ4;u)F?0");
            if (VCompare.NotEmpty(VCompare.Equals(Kakoi_rezhim.Value, "Контроль")))
            {
                logger.Log("[+?Ar+CXc~Z`v{[vf$o;");
                // Resetting to 0 restarts the count on every use. The increment comes before the
                // display, so the panel shows "Время: 1" at once, and after three seconds the
                // display reads 3.
                Taimer.Value = 0;
                logger.Log("AsaMQUtY5gw*?E/!v8m#");
                // The loop ends only when another handler sets Model_sobrana to a value other than
                // false. Until then this coroutine runs indefinitely.
                while (VCompare.Equals(Model_sobrana.Value, false))
                {
                    logger.Log("G15`J@%!Q]s0A.,]N2Mw");
                    Taimer.Value = VMath.Sum(Taimer.Value, 1);
                    logger.Log("7OV1#TP_{M_p2$c/|zz/");
                    Collection.Get(19).PanelText = VString.Concat("Время: ", Taimer.Value);
                    logger.Log(")MBo+4CG`J/5,.9x6N8I");
                    // Realtime waits ignore Time.timeScale, so the count keeps going while game
                    // time is paused or scaled.
                    yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(1));
                }
            }
            BlocklyLogger.ExitScope(logger);
        }

        System.Collections.IEnumerator OnObjectUsedHandler9(object hand, Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("d?]7c;zg[,;I^#!ogos.");
            logger.Log("~ekug[(mX@wSx%o{xu#B");
            Collection.Get(119).Play();
            BlocklyLogger.ExitScope(logger);
            // Even without a wait, the yield break keeps this method an iterator, so it can be
            // started like the other handlers.
            yield break;
        }

        /// <summary>
        /// Closes panel 7 over 0.5 seconds and leaves the logger scope only after the animation
        /// completes. The next handler does the same.
        /// </summary>
        System.Collections.IEnumerator OnObjectUsedHandler10(object hand, Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("/TFJ8},w9j0u66ph(vQ`");
            logger.Log("c={52}Qp$b93)B/Tm1M8");
            yield return StartCoroutine(Collection.Get(7).ClosePanelWithAnimation(0.5F));
            BlocklyLogger.ExitScope(logger);
        }

        System.Collections.IEnumerator OnObjectUsedHandler11(object hand, Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("*w!)fF_DP5L?kj3N1Pmy");
            logger.Log("b}1(.]]`lKgdUmfdT%G@");
            yield return StartCoroutine(Collection.Get(7).ClosePanelWithAnimation(0.5F));
            BlocklyLogger.ExitScope(logger);
        }
    }
}
