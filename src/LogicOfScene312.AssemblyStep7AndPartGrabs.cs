/*
 * Coroutine handlers for scene logic react to connection and grab events on scene objects, which
 * they fetch by number from Collection. Each handler opens a BlocklyLogger scope, logs an
 * identifier before each step, and closes the scope once its steps finish. The connect handlers
 * read connection state through a dynamic call on the sender. Handler 7 updates the shared scene
 * variables Kolichestvo_sobrannikh_modelei and Model_sobrana, while the grab handlers only change
 * physics obstacle settings. Handlers that never wait end with yield break so they still fit the
 * IEnumerator signature.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using Random = System.Random;
using Tayx.Graphy.Utils;
using System.Collections;
using Varwin.Triggers;
using Newtonsoft.Json;
using Varwin;
using Varwin.Extensions;
using Varwin.Public;
using Varwin.PlatformAdapter;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Core.Logic;
using Varwin.Core.Physics;
using Varwin.Core.Behaviours;
using Varwin.Core.Behaviours.ConstructorLib.CollidersBehaviours;
using Varwin.Core.ObjectUI;
using Varwin.Core.UI;

namespace Varwin
{
    public partial class LogicOfScene312 : SceneLogic
    {
        /// <summary>
        /// Counts an assembly only when both the sender and object 112 report connected, so the
        /// counter rises once for each connect event in which both hold. When the mode variable
        /// matches the literal string, it also marks the model assembled and switches the UI.
        /// </summary>
        private IEnumerator OnConnectHandler7(Wrapper point, Wrapper sender)
        {
            
            var logger = BlocklyLogger.EnterScope("c63fe643aed84a038c8118cac20a7488");
            
            logger.Log("bd5b47d82c83416e9cb92f8e6c276926");
            // The inner && needs both checks to be truthy. Because IsConnected is called through
            // dynamic, the method is looked up at run time on whatever object is passed as sender.
            if (VCompare.NotEmpty(VCompare.NotEmpty(((dynamic)sender).IsConnected()) && VCompare.NotEmpty(Collection.Get(112).IsConnected())))
            {
                
                logger.Log("b15c03e6849d48f1a52bb934ed6b4f95");
                // VMath.Sum adds 1 to the current value, so a stored 3 becomes 4.
                this.Kolichestvo_sobrannikh_modelei.Value = VMath.Sum((this.Kolichestvo_sobrannikh_modelei.Value), 1);
                
                logger.Log("4c09fb412e764eab8763a8f68df197f0");
                if (VCompare.NotEmpty(VCompare.Equals((this.Kakoi_rezhim.Value), "Обучение")))
                {
                    
                    logger.Log("98eb1894c7be442fa8a23213fd04e0e8");
                    this.Model_sobrana.Value = true;
                    
                    logger.Log("fb9201ad42d247ceb9d55e720fa89d59");
                    // Yielding the nested coroutine waits until panel 129's opening animation
                    // ends, so 121 is activated and 148 deactivated only after the panel is open.
                    yield return this.StartCoroutine(Collection.Get(129).OpenPanelWithAnimation(1));
                    
                    logger.Log("824e0f35417e42ad863bfca23dd4ec0b");
                    Collection.Get(121).Activate();
                    
                    logger.Log("4a27aebc137b45aea913967004e7fdaf");
                    Collection.Get(148).Deactivate();
                }
            }
            // Reached on every path, including when either condition fails, so the scope opened
            // above is closed.
            BlocklyLogger.ExitScope(logger);
        }

        /// <summary>
        /// Plays object 40 whenever the sender reports connected. Unlike handler 7, it checks no
        /// other object and changes no variables.
        /// </summary>
        private IEnumerator OnConnectHandler8(Wrapper point, Wrapper sender)
        {
            
            var logger = BlocklyLogger.EnterScope("749308f5ab4d41ac81da907fa4bbeed9");
            
            logger.Log("26e90b55e41a4e0bb5248f3f045d67f9");
            if (VCompare.NotEmpty(((dynamic)sender).IsConnected()))
            {
                
                logger.Log("f7f73e50a6b34defac80a8d080b3b7b1");
                Collection.Get(40).Play();
            }
            BlocklyLogger.ExitScope(logger);
            // Nothing is awaited, so the coroutine finishes in the frame it starts.
            yield break;
        }

        /// <summary>
        /// These grab handlers set object 48, 47 or 44 to the No obstacle mode. Each handler always
        /// sets its own object, whichever hand or sender fired it.
        /// </summary>
        private IEnumerator OnObjectGrabbedHandler1(object hand, Wrapper sender)
        {
            
            var logger = BlocklyLogger.EnterScope("38889628809f411b80d1a96d5e8e127e");
            
            logger.Log("263b7727c9c5414ebeac33f118b98777");
            // Applies to object 48 directly, not to sender.
            Collection.Get(48).GetBehaviour<PhysicsBehaviour>().ObstacleSetter = Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour.Obstacle.No;
            BlocklyLogger.ExitScope(logger);
            yield break;
        }

        private IEnumerator OnObjectGrabbedHandler2(object hand, Wrapper sender)
        {
            
            var logger = BlocklyLogger.EnterScope("8a8f93d24b9a42b7a88cc4f4cf0b9559");
            
            logger.Log("f40a707a8b9c41dd9ee9851df05ccb4e");
            Collection.Get(47).GetBehaviour<PhysicsBehaviour>().ObstacleSetter = Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour.Obstacle.No;
            BlocklyLogger.ExitScope(logger);
            yield break;
        }

        private IEnumerator OnObjectGrabbedHandler3(object hand, Wrapper sender)
        {
            
            var logger = BlocklyLogger.EnterScope("26f21ebc6a444d96bfef9032420639e3");
            
            logger.Log("3689bf96fe5e46abacc45be679c180dd");
            Collection.Get(44).GetBehaviour<PhysicsBehaviour>().ObstacleSetter = Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour.Obstacle.No;
            BlocklyLogger.ExitScope(logger);
            yield break;
        }
    }
}
