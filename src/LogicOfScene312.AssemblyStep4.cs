/*
 * Runs as a coroutine when a connection occurs and, only if both the sender and object 102 report
 * being connected, adds one to Kolichestvo_sobrannikh_modelei. When Kakoi_rezhim also equals the
 * given mode string, object 45 is moved to object 35 and activated, 142 is deactivated and 144
 * activated. All work runs inside one logger scope.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Varwin;
using Varwin.Types;
using Varwin.Models.Data;
using Varwin.WWW;
using Varwin.Core.Behaviours;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Core.Syscalls;
using Varwin.PUN;
using Varwin.Core.Physics;
using Varwin.Public;

namespace Varwin
{
    public partial class LogicOfScene312 : SceneLogic
    {
        private IEnumerator OnConnectHandler4(Wrapper point, Wrapper sender)
        {
			IBlocklyLogger logger = BlocklyLogger.EnterScope("FqY=8H05R](gCX?e_3g)");
			logger.Log("gFK8=yCDUt~P}BGR~;O.");
			// Because sender is dynamic, IsConnected is bound at runtime, and a sender lacking it
			// throws.
			if (VCompare.NotEmpty(VCompare.NotEmpty(((dynamic)sender).IsConnected()) && VCompare.NotEmpty(Collection.Get(102).IsConnected())))
			{
				logger.Log("j.Mnz?S^#n+C^m829.ud");
				Kolichestvo_sobrannikh_modelei.Value = VMath.Sum(Kolichestvo_sobrannikh_modelei.Value, 1);
				logger.Log("W$-DiFF!(VDuDmmwC7?G");
				if (VCompare.NotEmpty(VCompare.Equals(Kakoi_rezhim.Value, "Обучение")))
				{
					logger.Log("zT-Bt:,oHD6x6{ha.mLl");
					// Object 45 is teleported before it is activated.
					Collection.Get(45).GetBehaviour<MotionBehaviour>().TeleportTo(Collection.Get(35));

					logger.Log("!KI0@?.;+@]fySpp}C^E");
					Collection.Get(45).Activate();
					logger.Log("i-qxV8$9mOx!xk!8U;{%");
					Collection.Get(142).Deactivate();
					logger.Log("ncNq*90U4Th}u9m$ePGX");
					Collection.Get(144).Activate();
				}
			}
			BlocklyLogger.ExitScope(logger);
			// Makes this an iterator that finishes on its first step.
			yield break;
        }
    }
}
