/*
 * Handles a connect event as a coroutine. When both the sender and collection object 104 report
 * connected, it adds one to the assembled-model counter. In the "Обучение" mode it also moves
 * object 26 to object 35 and changes which objects are active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Varwin;
using Varwin.Core.Behaviours.ConstructorLib;

namespace Varwin
{
    public partial class LogicOfScene312 : SceneLogic
    {
        private IEnumerator OnConnectHandler5(Wrapper point, Wrapper sender)
        {
            IBlocklyLogger blocklyLogger = BlocklyLogger.EnterScope(",8d8mTFklk9V=h!+*s?*");
            blocklyLogger.Log("EtrgGvUt~/0(NWZdq2@Q");
            // Because sender is dynamic, IsConnected is bound at runtime, so a sender without that
            // method throws here.
            if (VCompare.NotEmpty(VCompare.NotEmpty(((dynamic)sender).IsConnected()) && VCompare.NotEmpty(Collection.Get(104).IsConnected())))
            {
                blocklyLogger.Log("Zf*3Q$@JPx7!UIa?Ay@,");
                Kolichestvo_sobrannikh_modelei.Value = VMath.Sum(Kolichestvo_sobrannikh_modelei.Value, 1);
                blocklyLogger.Log("#sRR[8^hve;[{G;rzskp");
                if (VCompare.NotEmpty(VCompare.Equals(Kakoi_rezhim.Value, "Обучение")))
                {
                    blocklyLogger.Log("u)%RkxZ2SzQ(QL`7Jh0J");
                    Collection.Get(26).GetBehaviour<MotionBehaviour>().TeleportTo(Collection.Get(35));
                    blocklyLogger.Log("RqoPe;eLI2]+{XhNCmSb");
                    Collection.Get(26).Activate();
                    blocklyLogger.Log("}7hADv+hW6paPb@)ZRw;");
                    Collection.Get(144).Deactivate();
                    blocklyLogger.Log("87K1JEt^=5qdx`26JPZE");
                    Collection.Get(146).Activate();
                }
            }
            // This sits outside both ifs, so the scope opened on entry is closed whichever branch
            // ran.
            BlocklyLogger.ExitScope(blocklyLogger);
            // The coroutine finishes on its first step and never waits.
            yield break;
        }
    }
}
