/*
 * Handles a connection event as a coroutine that finishes without waiting a frame. When the sender
 * and object 69 both report being connected, it increases a counter, deactivates object 44 and
 * activates object 96. In one mode it also moves object 46 to object 35, shows it, and swaps
 * object 140 for object 142. Each step is logged within one logger scope.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using Varwin;
using Varwin.Data.ServerData;
using Varwin.Public;
using Varwin.PUN;
using Varwin.UI;
using Varwin.WWW;
using UnityEngine;
using Varwin.Core.Behaviours;
using Varwin.Core.Physics;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Core.UI;
using Varwin.Types;
using UnityEngine.UI;
using Varwin.Models.Data;
using Varwin.Core.Behaviours.Internal;

namespace Varwin
{
    public partial class LogicOfScene312 : SceneLogic
    {
        private IEnumerator OnConnectHandler3(Wrapper point, Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("D(}$`[5|F}w8|#ZCbRRa");
            logger.Log("zb!hR}6Cb$-RA-Jb~K%8");
            // The sender is dynamic, so its IsConnected is bound only at run time.
            if (VCompare.NotEmpty(VCompare.NotEmpty(((dynamic)sender).IsConnected()) && VCompare.NotEmpty(Collection.Get(69).IsConnected())))
            {
                logger.Log("|+dp4tFX.k#VU#`#:](W");
                // Adds one to the counter on each passing event, so 2 becomes 3.
                Kolichestvo_sobrannikh_modelei.Value = VMath.Sum(Kolichestvo_sobrannikh_modelei.Value, 1);
                logger.Log("TP1GUrc)crND.u9+C=j2");
                Collection.Get(44).Deactivate();
                logger.Log("GbQHL-hg$Iezq`wAb!dc");
                Collection.Get(96).Activate();
                logger.Log("?e*NiuuELs@4+-FFu)/~");
                if (VCompare.NotEmpty(VCompare.Equals(Kakoi_rezhim.Value, "Обучение")))
                {
                    logger.Log("H-bUuBM$rUXh7YHkZpt1");
                    // Object 46 is teleported while still inactive, so it appears already in place
                    // at object 35.
                    Collection.Get(46).GetBehaviour<MotionBehaviour>().TeleportTo(Collection.Get(35));
                    logger.Log("CMA/iP}eRfFQY74i!h(-");
                    Collection.Get(46).Activate();
                    logger.Log("eh@U$b5XQ=nqkrVwNYwh");
                    Collection.Get(140).Deactivate();
                    logger.Log("j,3K@*{?ORb*bVPJK!67");
                    Collection.Get(142).Activate();
                }
            }
            // Closes the scope opened at the start; every path through the method reaches this
            // line.
            BlocklyLogger.ExitScope(logger);
            yield break;
        }
    }
}
