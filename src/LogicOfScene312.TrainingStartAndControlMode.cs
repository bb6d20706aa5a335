/*
 * Two coroutine handlers switch scene objects between modes when an object is used.
 * OnObjectUsedHandler6 acts only while Kakoi_rezhim holds the "Обучение" literal. It waits for
 * panel 125 to close, hides 121 and 59, moves 43 and 48, and shows them along with 136.
 * OnObjectUsedHandler7 sets the mode to "Контроль", shows 59, scales it, starts its rotation, and
 * makes it usable only at the end. Each handler opens a logger scope and closes it after its last
 * step.
 */
using System.Collections;
using Google.Protobuf;
using System;
using static Varwin.Blockly;
using Varwin.Core;
using Varwin.Core.PublicInterfaces;
using UnityEngine;
using VarwinCSharp;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.PUN;
using Vector3 = UnityEngine.Vector3;
namespace Varwin
{
    public partial class LogicOfScene312 : SceneLogic
    {
        IEnumerator OnObjectUsedHandler6(object hand, Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("ne!Q}RwOd+NIQ8wwo5o*");
            logger.Log(":,IO:vrUxx9B7erXlAdN");
            // Any other mode value skips every step, and the handler only closes its logger scope.
            if (VCompare.NotEmpty(VCompare .Equals(Kakoi_rezhim.Value, @"Обучение")))
            {
                logger.Log("5DNv_L4N9zm7/_E3O5B,");
                // Yielding on the started coroutine makes the hiding and moving below wait until
                // the panel finishes closing over 0.5.
                yield return StartCoroutine(Collection.Get(125).ClosePanelWithAnimation(0.5f));
                logger.Log("e!Dasz$E5=_rfDkb?_,@");
                Collection.Get(121).Deactivate();
                logger.Log("5C4RUO|6AI(-tO$MVF?+");
                Collection.Get(59).Deactivate();
                logger.Log("XwKHQ#m`f~~.tDiesXuS");
                (Collection.Get(43).GetBehaviour<MotionBehaviour>()).TeleportTo(Collection.Get(33));
                logger.Log("Q?]L87x,@`9C9VBEPSB.");
                (Collection.Get(48).GetBehaviour<MotionBehaviour>()).TeleportTo(Collection.Get(35));
                logger.Log("/mHFG:W`C.;:!.W=N7*R");
                Collection.Get(43).Activate();
                logger.Log("6d[7H5JBjfV56%%oMQ?B");
                Collection.Get(48).Activate();
                logger.Log("WvOHAN|}iu~**`1aPkGu");
                Collection.Get(136).Activate();
            }
            BlocklyLogger.ExitScope(logger);
        }
        IEnumerator OnObjectUsedHandler7(object hand, Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("I]-yhu%n-DQ2uwd3?9N8");
            logger.Log("2m~X3xtOqQ=,3*n!#|?=");
            // With the mode changed here, a later call of OnObjectUsedHandler6 finds no match and
            // does nothing.
            Kakoi_rezhim.Value = @"Контроль";
            logger.Log("awh[-Tsu3*T$$Fa];%fQ");
            Collection.Get(59).Activate();
            logger.Log("wdDHuvno3|]?}KBpwZQ|");
            (Collection.Get(59).GetBehaviour<InteractionBehaviour>()).UsingSetter = InteractionBehaviour.Using.NotUsable;
            logger.Log("siS+#bTsc%K7)_t8W[;^");
            Collection.Get(21).Deactivate();
            logger.Log("B[w_xF~hJ8UXdtb6b`1o");
            Collection.Get(23).Deactivate();
            logger.Log("J{4%^$,-INMS:Ih.a*LW");
            // Target scale is 1.2 on each axis over a duration of 1, and the handler waits for it
            // to finish.
            yield return StartCoroutine((Collection.Get(59).GetBehaviour<ScaleBehaviour>()).ScaleUpToForTime(DynamicCast.ConvertToVector3((1.2), (1.2), (1.2)), 1));
            logger.Log("+~[Yoba152ae-%|SFkZW");
            (Collection.Get(59).GetBehaviour<RotateBehaviour>()).RotateAroundAxisWithSpeed(RotateBehaviour.Axis.Y, -30);
            logger.Log("zeg-(+1iRBhZ{D0V[J:X");
            (Collection.Get(59).GetBehaviour<InteractionBehaviour>()).UsingSetter = InteractionBehaviour.Using.Usable;
            BlocklyLogger.ExitScope(logger);
        }
    }
}
