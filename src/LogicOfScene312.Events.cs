/*
 * Wires scene logic to object events by calling LogicUtils.AddEventHandler once per pairing,
 * passing this scene, an event source, an event name and the name of the handler to run. Sources
 * come from Collection.Get, either by number (mostly through their InteractionBehaviour) or by a
 * type-name string. The pairings cover use events on several objects, grab and ungrab on seven
 * objects, connect events on socket and plug points, disconnect on the plug point, and one
 * panel-closed event. All of it runs inside one BlocklyLogger scope that is opened first and
 * closed last.
 */
using UnityEngine;

using Varwin;
using Varwin.Public;
using Varwin.Core.Behaviours;

namespace Varwin
{
    public partial class LogicOfScene312 : SceneLogic
    {
        /// <summary>
        /// Runs the registrations top to bottom with no branching, so each call below executes once
        /// per call of Events. Handlers are named by string rather than bound as delegates, so each
        /// name must match a handler on this class for the pairing to do anything useful.
        /// </summary>
        protected override void Events()
        {
            // The scope object returned here is the one each Log call writes through and the one
            // handed to ExitScope at the end, so it must be opened before any registration.
            var loggerLogicOfScene312 = BlocklyLogger.EnterScope("4JOcuV=L/ZG%1Zz9!kIH");

            // A fixed tag is logged before each registration, which marks in the log how far the
            // sequence got.
            loggerLogicOfScene312.Log("~?D*V~0Alf^o?t[vpnqv");

            // The handler names count up per event name in registration order, so
            // OnObjectUsedHandler1 is the first use-event pairing and OnObjectUsedHandler11 the
            // last.
            LogicUtils.AddEventHandler(this, Collection.Get(12).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", "OnObjectUsedHandler1");

            loggerLogicOfScene312.Log("_Y;vZ`o5baFjS1pDX.o0");

            LogicUtils.AddEventHandler(this, Collection.Get(121).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", "OnObjectUsedHandler2");

            loggerLogicOfScene312.Log("966cVL=n:o|rEwML5_m]");

            LogicUtils.AddEventHandler(this, Collection.Get(14).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", "OnObjectUsedHandler3");

            loggerLogicOfScene312.Log("9M]0Gy[mj4VC*.aX!rOr");

            LogicUtils.AddEventHandler(this, Collection.Get(117).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", "OnObjectUsedHandler4");

            loggerLogicOfScene312.Log("}1zqasn2diDynFWn4bDk");

            LogicUtils.AddEventHandler(this, Collection.Get(21).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", "OnObjectUsedHandler5");

            loggerLogicOfScene312.Log("(0BfkQ(Y#@8F_]4`TgwE");

            // Object 59 is registered here and again further down with OnObjectUsedHandler8. Both
            // lines register a handler for the same event, so one use of that object reaches two
            // handler names.
            LogicUtils.AddEventHandler(this, Collection.Get(59).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", "OnObjectUsedHandler6");

            loggerLogicOfScene312.Log("kaC[A,9:yPf6%|OEbR?5");

            // The source here is whatever the type-string lookup returns, passed in directly
            // without GetBehaviour. The same string is registered for OnConnect seven times, with
            // OnConnectHandler1 through OnConnectHandler7.
            LogicUtils.AddEventHandler(this, Collection.Get("Varwin.Types.SocketPoint_fb0919fb53f9494fbd35deb998deacdc.SocketPointWrapper"), "OnConnect", "OnConnectHandler1");

            loggerLogicOfScene312.Log("w717P[QGrn_7d@jHf*P9");

            // Grab and ungrab are registered as a pair on the same numbered object: 48 here, then
            // 47, 44, 46, 45, 26 and 25. Each pair follows a socket-point OnConnect registration.
            LogicUtils.AddEventHandler(this, Collection.Get(48).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectGrabbed", "OnObjectGrabbedHandler1");

            loggerLogicOfScene312.Log("oROaHR9O%fNW/FTr{fVu");

            // Pairs with the grab registration just above on object 48 and shares its handler
            // number, 1.
            LogicUtils.AddEventHandler(this, Collection.Get(48).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUnGrabbed", "OnObjectUnGrabbedHandler1");

            loggerLogicOfScene312.Log("qR!zz,p,]#W./D,H0yra");

            // This repeats the socket-point lookup from above, adding OnConnectHandler2 to the
            // same event.
            LogicUtils.AddEventHandler(this, Collection.Get("Varwin.Types.SocketPoint_fb0919fb53f9494fbd35deb998deacdc.SocketPointWrapper"), "OnConnect", "OnConnectHandler2");

            loggerLogicOfScene312.Log(")uhW]Rjj9qH#a]uI_:jJ");

            LogicUtils.AddEventHandler(this, Collection.Get(47).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectGrabbed", "OnObjectGrabbedHandler2");

            loggerLogicOfScene312.Log("f/)4tzm!XJjBQaFIqXIf");

            LogicUtils.AddEventHandler(this, Collection.Get(47).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUnGrabbed", "OnObjectUnGrabbedHandler2");

            loggerLogicOfScene312.Log("32uv}RC1aq`vkT7`qh7!");

            LogicUtils.AddEventHandler(this, Collection.Get("Varwin.Types.SocketPoint_fb0919fb53f9494fbd35deb998deacdc.SocketPointWrapper"), "OnConnect", "OnConnectHandler3");

            loggerLogicOfScene312.Log("2`Y%8;SALc*3N8t6W2%s");

            LogicUtils.AddEventHandler(this, Collection.Get(44).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectGrabbed", "OnObjectGrabbedHandler3");

            loggerLogicOfScene312.Log("B%NkxRV.E23KZQ*s[rIx");

            LogicUtils.AddEventHandler(this, Collection.Get(44).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUnGrabbed", "OnObjectUnGrabbedHandler3");

            loggerLogicOfScene312.Log("7DONbNN,z.6cZC5g99b{");

            LogicUtils.AddEventHandler(this, Collection.Get("Varwin.Types.SocketPoint_fb0919fb53f9494fbd35deb998deacdc.SocketPointWrapper"), "OnConnect", "OnConnectHandler4");

            loggerLogicOfScene312.Log("[sW+rXi^DHCiXp2n`I;W");

            LogicUtils.AddEventHandler(this, Collection.Get(46).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectGrabbed", "OnObjectGrabbedHandler4");

            loggerLogicOfScene312.Log("3Zzsy}^swNu9Qc?jCC;O");

            LogicUtils.AddEventHandler(this, Collection.Get(46).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUnGrabbed", "OnObjectUnGrabbedHandler4");

            loggerLogicOfScene312.Log("3*%#tDpzZrXz`uC=d9aZ");

            LogicUtils.AddEventHandler(this, Collection.Get("Varwin.Types.SocketPoint_fb0919fb53f9494fbd35deb998deacdc.SocketPointWrapper"), "OnConnect", "OnConnectHandler5");

            loggerLogicOfScene312.Log("utS5IEc]JYu+2LgzH401");

            LogicUtils.AddEventHandler(this, Collection.Get(45).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectGrabbed", "OnObjectGrabbedHandler5");

            loggerLogicOfScene312.Log("/A)tEg{AHnP9-h[H1_go");

            LogicUtils.AddEventHandler(this, Collection.Get(45).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUnGrabbed", "OnObjectUnGrabbedHandler5");

            loggerLogicOfScene312.Log("APwN;c|eBH0/zA@)Wb{7");

            LogicUtils.AddEventHandler(this, Collection.Get("Varwin.Types.SocketPoint_fb0919fb53f9494fbd35deb998deacdc.SocketPointWrapper"), "OnConnect", "OnConnectHandler6");

            loggerLogicOfScene312.Log("?1$beve7^@t1`Xx7/@5.");

            LogicUtils.AddEventHandler(this, Collection.Get(26).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectGrabbed", "OnObjectGrabbedHandler6");

            loggerLogicOfScene312.Log("KB9HPz^SWFg;|{4^hrdD");

            LogicUtils.AddEventHandler(this, Collection.Get(26).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUnGrabbed", "OnObjectUnGrabbedHandler6");

            loggerLogicOfScene312.Log("hcN|Z(KZ6u~J55QTMBm3");

            LogicUtils.AddEventHandler(this, Collection.Get("Varwin.Types.SocketPoint_fb0919fb53f9494fbd35deb998deacdc.SocketPointWrapper"), "OnConnect", "OnConnectHandler7");

            loggerLogicOfScene312.Log("(4:.||$1*vAdFK}htf]q");

            LogicUtils.AddEventHandler(this, Collection.Get(25).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectGrabbed", "OnObjectGrabbedHandler7");

            loggerLogicOfScene312.Log("cpoF|V/kE[g~JN#!qID@");

            LogicUtils.AddEventHandler(this, Collection.Get(25).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUnGrabbed", "OnObjectUnGrabbedHandler7");

            loggerLogicOfScene312.Log("w*:;[@iWDu[pKq%6+z[t");

            // Object 23 gets a second use registration further down, OnObjectUsedHandler11,
            // alongside this one.
            LogicUtils.AddEventHandler(this, Collection.Get(23).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", "OnObjectUsedHandler7");

            loggerLogicOfScene312.Log("}`:mE{tfCIy6xEry2)}+");

            // This is the second use registration on object 59, after OnObjectUsedHandler6.
            LogicUtils.AddEventHandler(this, Collection.Get(59).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", "OnObjectUsedHandler8");

            loggerLogicOfScene312.Log("$-{r0-ne-=tT1j61UZsu");

            // The plug-point source takes two registrations, connect here and disconnect next.
            // This continues the OnConnect numbering at 8 after the seven socket-point handlers.
            LogicUtils.AddEventHandler(this, Collection.Get("Varwin.Types.PlugPoint_bd1dc05a3da04f718a8d0cc2735034b6.PlugPointWrapper"), "OnConnect", "OnConnectHandler8");

            loggerLogicOfScene312.Log("?u[s:drXQ#+:]t)]/S++");

            // This is the first and only OnDisconnect registration in the method, so its handler
            // number is 1.
            LogicUtils.AddEventHandler(this, Collection.Get("Varwin.Types.PlugPoint_bd1dc05a3da04f718a8d0cc2735034b6.PlugPointWrapper"), "OnDisconnect", "OnDisconnectHandler1");

            loggerLogicOfScene312.Log(":Vmi.y,0?2K8QPa{?4zz");

            // This lookup combines both styles: the object is found by type-name string, and its
            // InteractionBehaviour is then taken as the event source.
            LogicUtils.AddEventHandler(this, Collection.Get("Varwin.Types.AdvancedVText_666c93d4d27b4f769e31f784b49afb30.AdvancedVTextWrapper").GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", "OnObjectUsedHandler9");

            loggerLogicOfScene312.Log("-xTg4+3dj^mDM:15AMh?");

            // Object 21 already had OnObjectUsedHandler5. This adds OnObjectUsedHandler10 to the
            // same event.
            LogicUtils.AddEventHandler(this, Collection.Get(21).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", "OnObjectUsedHandler10");

            loggerLogicOfScene312.Log("_g]E]@zR,wFIp^RY8.t~");

            // This completes the second registration on object 23 noted at OnObjectUsedHandler7.
            LogicUtils.AddEventHandler(this, Collection.Get(23).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", "OnObjectUsedHandler11");

            loggerLogicOfScene312.Log("#UpIvq-S}Dkk$4Te.luG");

            // Object 7 is passed without GetBehaviour and uses its own event name, PanelClosed,
            // unlike the InteractionBehaviour events above.
            LogicUtils.AddEventHandler(this, Collection.Get(7), "PanelClosed", "PanelClosedHandler1");

            // Closes the scope opened at the start. This is the method's last step, so it runs
            // after every registration has been made.
            BlocklyLogger.ExitScope(loggerLogicOfScene312);
        }
    }
}
