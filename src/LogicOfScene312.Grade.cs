/*
 * Runs an endless coroutine that, once per frame, picks one of three grade texts from Taimer.Value
 * and Kolichestvo_sobrannikh_modelei.Value. It writes the chosen text through Collection.Get(123),
 * waiting on each Text call as its own coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using Varwin;
using Varwin.Data;
using Varwin.Models.Data;
using Varwin.Public;
using Varwin.PlatformAdapter;
using System.Linq.Expressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Varwin.UI;
using Object = UnityEngine.Object;
using Random = System.Random;
using TMPro;
using Varwin.ApplicationStarter;
using Varwin.Log;
using Varwin.UI.Server;
using Varwin.WWW;
using UnityEngine.XR;
using Valve.VR.InteractionSystem;
using Varwin.Data.ServerData;
namespace Varwin
{
	public partial class LogicOfScene312 : SceneLogic
	{
		/// <summary>
		/// The loop never exits, so this routine runs until its coroutine is stopped from outside.
		/// </summary>
		IEnumerator GradeRoutine()
		{
			var logger = BlocklyLogger.EnterScope("j{@kMEX3x9Z0f-Fs?:Ug"); // if/else
			logger.Log("{SK}T;|CtXvanxd?Yeya"); // If
			while (true)
			{
				logger.Log("ViiE]o)i#YA~oYG,h^Ti"); // if
				// Every branch needs Kolichestvo_sobrannikh_modelei.Value of at least 28, and
				// Taimer.Value then picks the band: up to 60, above 60 through 75, or above 75.
				// For example, 70 and 30 take the second branch.
				if (VCompare.NotEmpty(VCompare.NotEmpty(VCompare.LessOrEquals(Taimer.Value, 60)) && VCompare.NotEmpty(VCompare.GreaterOrEquals(Kolichestvo_sobrannikh_modelei.Value, 28))))
				{
					logger.Log("Y`K_?URW]olL]],q`$Ac"); // text_set
					yield return StartCoroutine(Collection.Get(123).Text("Оценка - Отлично)"));
				}
				else if (VCompare.NotEmpty(VCompare.NotEmpty(VCompare.NotEmpty(VCompare.Greater(Taimer.Value, 60)) && VCompare.NotEmpty(VCompare.LessOrEquals(Taimer.Value, 75))) && VCompare.NotEmpty(VCompare.GreaterOrEquals(Kolichestvo_sobrannikh_modelei.Value, 28))))
				{
					logger.Log("*c{!vK7R3I(+TCOf|.|0"); // text_set
					yield return StartCoroutine(Collection.Get(123).Text("Оценка - Хорошо)"));
				}
				else if (VCompare.NotEmpty(VCompare.NotEmpty(VCompare.Greater(Taimer.Value, 75)) && VCompare.NotEmpty(VCompare.GreaterOrEquals(Kolichestvo_sobrannikh_modelei.Value, 28))))
				{
					logger.Log("s-?y$6S+c|)|%Q]j5yfa"); // text_set
					yield return StartCoroutine(Collection.Get(123).Text("Оценка - Удовлетворительно! Ты можешь лучше)"));
				}
				// When no branch matches, as with a count below 28, no text is written. Yielding
				// null waits one frame so the loop does not freeze Unity.
				yield return null;
			}
		}
	}
}
