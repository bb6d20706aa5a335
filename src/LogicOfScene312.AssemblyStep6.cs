/*
 * Coroutine handler for a connect event: when both the sender and object 39 report being
 * connected, it adds one to Kolichestvo_sobrannikh_modelei and activates objects 108, 51 and 25.
 * In the mode named by the fixed string, it then moves object 25 to object 35 and swaps which of
 * objects 26, 146 and 148 are active. Every step is logged inside one logger scope.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;


namespace Varwin
{
    public partial class LogicOfScene312 : SceneLogic
    {
        IEnumerator OnConnectHandler6(Wrapper point, Wrapper sender)
        {
            // The scope opened here is closed at the end on both branches; each Log call in
            // between marks the step that follows it.
            var blocklyScope = BlocklyLogger.EnterScope("8Q2UZ%uaP.Lq6*IQ.1?V");
            blocklyScope.Log("AifE?a`-w!{!?moZ;o$8");
            // Both IsConnected results must be non-empty; sender is cast to dynamic, so its
            // IsConnected call is resolved only at runtime.
            if (VCompare.NotEmpty((VCompare.NotEmpty(((dynamic) sender).IsConnected()) && VCompare.NotEmpty(Collection.Get(39).IsConnected()))))
            {
                blocklyScope.Log("BroS8jGs}bJ2KLw8ws(B");
                // Each successful connection adds one to the counter, so a Value of 3 becomes 4.
                Kolichestvo_sobrannikh_modelei.Value = VMath.Sum((Kolichestvo_sobrannikh_modelei.Value), 1);
                blocklyScope.Log("XKK.ZS(=#W]vWVrLX]EJ");
                Collection.Get(108).Activate();
                blocklyScope.Log("c8Vq9}:(Ow|dC.~-6lFJ");
                Collection.Get(51).Activate();
                blocklyScope.Log("j[WDNT@LfLo%g9oR`J,c");
                Collection.Get(25).Activate();
                blocklyScope.Log("-!TE!GRO*AU,7X?xObQs");
                if (VCompare.NotEmpty(VCompare.Equals((Kakoi_rezhim.Value), "Обучение")))
                {
                    blocklyScope.Log("9?xI8%)4$nQ{1|g]fQ$p");
                    // Object 25 was activated just above, so it is active before its
                    // MotionBehaviour teleports it to object 35.
                    Collection.Get(25).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.MotionBehaviour>().TeleportTo(Collection.Get(35));
                    blocklyScope.Log(":{e]hcgYDJ*DB}yigPDp");
                    Collection.Get(26).Deactivate();
                    blocklyScope.Log(":)aS{,-NKOT/-#2bc?Z?");
                    Collection.Get(146).Deactivate();
                    blocklyScope.Log("dU?06J1}3B#}XoX2p);c");
                    Collection.Get(148).Activate();
                }
            }
            // yield break finishes the coroutine on its first step, so all its work runs without
            // waiting a frame.
            BlocklyLogger.ExitScope(blocklyScope);
            yield break;
        }
    }
}
