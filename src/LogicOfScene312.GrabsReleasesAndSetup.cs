/*
 * Switches whether individual scene objects act as physics obstacles as they are grabbed and
 * released, reacts to a disconnect and a panel closing, and wires up scene startup. Each handler
 * is a coroutine that opens a BlocklyLogger scope, logs, does its one action and closes that same
 * scope before finishing. Grab handlers set an object's ObstacleSetter to Obstacle.No, and release
 * handlers set it back to Obstacle.Yes, looking each object up by its number in Collection. Setup
 * subscribes the value-change handlers and then starts the startup and grade coroutines.
 */
using System.Collections;
using Varwin;

namespace Varwin {
    public partial class LogicOfScene312 : SceneLogic {
        #region Event Handlers

        #region On Event Handlers
        /// <summary>
        /// Grabbing clears the obstacle flag on object 46, and OnObjectUnGrabbedHandler4 sets it
        /// again on release. Because the body ends in yield break with no earlier yield, all of it
        /// runs on the coroutine's first step.
        /// </summary>
        private IEnumerator OnObjectGrabbedHandler4(object hand, Wrapper sender) {
            var logger = BlocklyLogger.EnterScope("?,D#MtUPMR*R|v,?m`/C");
            logger.Log("~qVix+_Z[(}*|;7ze[f+");
            // The cast to PhysicsBehaviour is through GetBehaviour, so this line needs object 46
            // to carry that behaviour for the assignment to reach a component.
            Collection.Get(46).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour>().ObstacleSetter = Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour.Obstacle.No;
            BlocklyLogger.ExitScope(logger);
            yield break;
        }

        /// <summary>
        /// Same grab pattern for object 45, paired with OnObjectUnGrabbedHandler5.
        /// </summary>
        private IEnumerator OnObjectGrabbedHandler5(object hand, Wrapper sender) {
            var logger = BlocklyLogger.EnterScope("cv4l$bj}+#)9[17vH@7L");
            logger.Log("YdteTD{tz3g0f`iP!*77");
            Collection.Get(45).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour>().ObstacleSetter = Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour.Obstacle.No;
            BlocklyLogger.ExitScope(logger);
            yield break;
        }

        /// <summary>
        /// Same grab pattern for object 26, paired with OnObjectUnGrabbedHandler6.
        /// </summary>
        private IEnumerator OnObjectGrabbedHandler6(object hand, Wrapper sender) {
            var logger = BlocklyLogger.EnterScope("%0S(D=vrS$*mCL4K$4k]");
            logger.Log(";f{vMBT/dIO@2NYU!i-4");
            Collection.Get(26).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour>().ObstacleSetter = Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour.Obstacle.No;
            BlocklyLogger.ExitScope(logger);
            yield break;
        }

        /// <summary>
        /// Same grab pattern for object 25, paired with OnObjectUnGrabbedHandler7.
        /// </summary>
        private IEnumerator OnObjectGrabbedHandler7(object hand, Wrapper sender) {
            var logger = BlocklyLogger.EnterScope("#0#6wOo?]`]*^O4T#^Hf");
            logger.Log("~eX~@~.|U}oy$_CDsI*(");
            Collection.Get(25).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour>().ObstacleSetter = Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour.Obstacle.No;
            BlocklyLogger.ExitScope(logger);
            yield break;
        }

        /// <summary>
        /// Release sets object 48 back to Obstacle.Yes.
        /// </summary>
        private IEnumerator OnObjectUnGrabbedHandler1(object hand, Wrapper sender) {
            var logger = BlocklyLogger.EnterScope("n#xRX%m~LJ8XYLv]v]G1");
            logger.Log("6KepZ|_UK~L[kp(iIYg~");
            Collection.Get(48).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour>().ObstacleSetter = Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour.Obstacle.Yes;
            // ExitScope takes the logger returned by EnterScope above, so each handler closes
            // exactly the scope it opened.
            BlocklyLogger.ExitScope(logger);
            yield break;
        }

        /// <summary>
        /// Release sets object 47 back to Obstacle.Yes.
        /// </summary>
        private IEnumerator OnObjectUnGrabbedHandler2(object hand, Wrapper sender) {
            var logger = BlocklyLogger.EnterScope("5eA!*mC**F}FM8qM0Iej");
            logger.Log("/J]$n)j;vdf]s]v|`k_Y");
            Collection.Get(47).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour>().ObstacleSetter = Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour.Obstacle.Yes;
            BlocklyLogger.ExitScope(logger);
            yield break;
        }

        /// <summary>
        /// Release sets object 44 back to Obstacle.Yes.
        /// </summary>
        private IEnumerator OnObjectUnGrabbedHandler3(object hand, Wrapper sender) {
            var logger = BlocklyLogger.EnterScope("Oz9yu/~E~F0{)DV9VWs[");
            logger.Log("pRRw;If*J4vf1NzB2zQg");
            Collection.Get(44).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour>().ObstacleSetter = Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour.Obstacle.Yes;
            BlocklyLogger.ExitScope(logger);
            yield break;
        }

        /// <summary>
        /// Undoes OnObjectGrabbedHandler4 on object 46.
        /// </summary>
        private IEnumerator OnObjectUnGrabbedHandler4(object hand, Wrapper sender) {
            var logger = BlocklyLogger.EnterScope("vJ*Y]|D]vp)bM_|8-V$P");
            logger.Log("/5lGyBC%D{p8YVB[i^_T");
            Collection.Get(46).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour>().ObstacleSetter = Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour.Obstacle.Yes;
            BlocklyLogger.ExitScope(logger);
            yield break;
        }

        /// <summary>
        /// Undoes OnObjectGrabbedHandler5 on object 45.
        /// </summary>
        private IEnumerator OnObjectUnGrabbedHandler5(object hand, Wrapper sender) {
            var logger = BlocklyLogger.EnterScope("84;X]Nw%__Sw=wsBaxEv");
            logger.Log("12pU4L]lxig%#nL87O/c");
            Collection.Get(45).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour>().ObstacleSetter = Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour.Obstacle.Yes;
            BlocklyLogger.ExitScope(logger);
            yield break;
        }

        /// <summary>
        /// Undoes OnObjectGrabbedHandler6 on object 26.
        /// </summary>
        private IEnumerator OnObjectUnGrabbedHandler6(object hand, Wrapper sender) {
            var logger = BlocklyLogger.EnterScope("^i5cusGa~jg7OP`7hn2N");
            logger.Log("GErBCt3^5]Wf#e^mop{_");
            Collection.Get(26).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour>().ObstacleSetter = Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour.Obstacle.Yes;
            BlocklyLogger.ExitScope(logger);
            yield break;
        }

        /// <summary>
        /// Undoes OnObjectGrabbedHandler7 on object 25.
        /// </summary>
        private IEnumerator OnObjectUnGrabbedHandler7(object hand, Wrapper sender) {
            var logger = BlocklyLogger.EnterScope("y~q)9m,d%X?)H^GV))_%");
            logger.Log("2EwF?v*@xYiU*_AQhI;k");
            Collection.Get(25).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour>().ObstacleSetter = Varwin.Core.Behaviours.ConstructorLib.PhysicsBehaviour.Obstacle.Yes;
            BlocklyLogger.ExitScope(logger);
            yield break;
        }
        #endregion

        #endregion

        /// <summary>
        /// Plays object 42 only when the sender's CanDisconnectState result passes
        /// VCompare.NotEmpty.
        /// </summary>
        private IEnumerator OnDisconnectHandler1(Wrapper point, Wrapper sender) {
            var logger = BlocklyLogger.EnterScope("%AJ{*NAI)%EPf6wa?En3");
            logger.Log("2BJ4oobkoe!_Az{!]WaK");
            // The dynamic cast defers the CanDisconnectState lookup to run time, so a sender
            // without that method throws a runtime binder exception here rather than failing at
            // compile time.
            if (VCompare.NotEmpty(((dynamic)sender).CanDisconnectState())) {
                logger.Log("I_-go^%2q!/-Hm#M5=,p");
                Collection.Get(42).Play();
            }
            BlocklyLogger.ExitScope(logger);
            yield break;
        }

        /// <summary>
        /// Opens panel 125 with an animation when a panel closes.
        /// </summary>
        private IEnumerator PanelClosedHandler1(Wrapper sender) {
            var logger = BlocklyLogger.EnterScope("EV^G$v^|tnhJ!.mf5Mgg");
            logger.Log("tZk_w9dr{2o9V;8=xm6e");
            // Yielding the started coroutine makes this handler wait until the animation finishes,
            // so ExitScope runs only after the panel has opened.
            yield return StartCoroutine(Collection.Get(125).OpenPanelWithAnimation(0.5f));
            BlocklyLogger.ExitScope(logger);
        }

        /// <summary>
        /// Scene preparation step that yields true when done.
        /// </summary>
        protected override IEnumerator PrepareScene() {
            int runningCoroutinesCounter = 0;
            // With the counter at zero, the loop body is not entered and the routine moves
            // straight to its final yield.
            while (runningCoroutinesCounter > 0) {
                yield return null;
            }
            yield return true;
        }

        /// <summary>
        /// No work is done on switching to VR.
        /// </summary>
        protected override void OnPlatformModeChangedToVr() {
        }

        /// <summary>
        /// No work is done on switching to desktop.
        /// </summary>
        protected override void OnPlatformModeChangedToDesktop() {
        }

        /// <summary>
        /// Handlers are attached before any coroutine starts, so a value change made by a routine
        /// in its first synchronous step still reaches its handler.
        /// </summary>
        protected override void Setup() {
            Taimer.ValueChanged += OnValueChanged__Taimer;
            Kakoi_rezhim.ValueChanged += OnValueChanged__Kakoi_rezhim;
            Kolichestvo_sobrannikh_modelei.ValueChanged += OnValueChanged__Kolichestvo_sobrannikh_modelei;
            Model_sobrana.ValueChanged += OnValueChanged__Model_sobrana;
            // Each StartCoroutine runs its routine up to its first yield before the next one
            // starts, so the routines begin in the listed order.
            StartCoroutine(StartupRoutine1());
            StartCoroutine(StartupRoutine2());
            StartCoroutine(StartupRoutine3());
            StartCoroutine(StartupRoutine4());
            StartCoroutine(GradeRoutine());
        }
    }
}
