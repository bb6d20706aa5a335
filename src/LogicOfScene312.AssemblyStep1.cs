/*
 * Coroutine handler that, when both the sender and collection object 74 report being connected,
 * adds one to Kolichestvo_sobrannikh_modelei and switches which scene objects are active. When
 * Kakoi_rezhim equals "Обучение", it also teleports object 47 to object 35 and toggles two more
 * objects. Each action is logged inside one logger scope, which is opened on entry and closed
 * before the coroutine ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Varwin;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Public;
using VarwinCore;

namespace Varwin
{

public partial class LogicOfScene312 : SceneLogic
{
    private IEnumerator OnConnectHandler1(Wrapper point, Wrapper sender)
    { var logger = BlocklyLogger.EnterScope("iPv;Txiq|h9}Mdr#azu)"); 
        logger.Log("Rw$2Y8Gqo0$DbAF#T/9u");
        // The sender is cast to dynamic, so IsConnected is resolved at runtime. The whole branch
        // runs only when both connection checks are true.
        if (VCompare.NotEmpty(VCompare.NotEmpty(((dynamic)sender).IsConnected()) && VCompare.NotEmpty(Collection.Get(74).IsConnected())))
            {
                logger.Log("=jY$M%=$v{#g]?(KP-AA");
                // The counter rises by one on every call that passes the check, so repeated
                // connection events each add one.
                Kolichestvo_sobrannikh_modelei.Value = VMath.Sum(Kolichestvo_sobrannikh_modelei.Value, 1);
                logger.Log("OhZmZblJ,fss)KmgoZ-W");
                Collection.Get(48).Deactivate();
                logger.Log("M+Z41`ou|HV4~@8P-*UI");
                Collection.Get(76).Activate();
                logger.Log("qDeHi/D=0F74Gj[jHo-q");
                Collection.Get(55).Activate();
                logger.Log("(,$!@G:Inw_4}dc=NCCd");
                Collection.Get(78).Activate();
                logger.Log("(E,$dgu#RnSkB|-5rD;e");
                Collection.Get(79).Activate();
                logger.Log("KO97k?cHQ6k^B?:kw+EQ");
                // This is an exact string comparison against the mode value. Any other mode skips
                // the teleport and the extra toggles.
                if (VCompare.NotEmpty(VCompare.Equals(Kakoi_rezhim.Value, "Обучение")))
                {
                    logger.Log("lhqTpSj$~@IT;tOd/?o6");
                    Collection.Get(47).GetBehaviour<MotionBehaviour>().TeleportTo(Collection.Get(35));
                    logger.Log("K}nqM%YO#+m(e=CKYtRc");
                    Collection.Get(47).Activate();
                    logger.Log("9ko$%pCV+@iL1r2I)e6D");
                    Collection.Get(136).Deactivate();
                    logger.Log("6Hja03[`W6uVR;4-~qRY");
                    Collection.Get(138).Activate();
                }
            }
        BlocklyLogger.ExitScope(logger);
        // The coroutine has no yield before this point, so all of its work runs on the first step.
        yield break; }
}
}
