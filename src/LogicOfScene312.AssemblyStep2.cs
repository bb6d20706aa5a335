/*
 * Handles a connection event as a coroutine: when both the sender and object 61 report being
 * connected, it adds one to Kolichestvo_sobrannikh_modelei, deactivates object 47 and activates 65
 * and 53. In "Обучение" mode it also moves and shows object 44 and swaps 138 for 140.
 */
namespace Varwin
{
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    using Varwin;
    using Varwin.Types;
    using Varwin.Public;
    using Varwin.PUN;
    using Varwin.Registry;
    using Varwin.Data.ServerData;
    using Varwin.Data;

        using Varwin.UI;
        using Varwin.Core.Behaviours;
            using Varwin.Core.Behaviours.ConstructorLib;

	
	/// <summary>
	/// LogicOfScene312
	/// </summary>
	public partial class LogicOfScene312 : SceneLogic
	{
		/// <summary>
		/// Обработчик события "При соединении"
		/// </summary>
		private IEnumerator OnConnectHandler2(Wrapper point, Wrapper sender)
		{
			var logger = BlocklyLogger.EnterScope("pkCbvBT+?AW0Ij]*de~4");
			logger.Log("Bs=/X(q17TkhaKuGnEeT");
			
			
			// Both checks must pass, and sender is called through dynamic, so IsConnected is
			// resolved at run time.
			if (VCompare.NotEmpty(VCompare.NotEmpty(((dynamic)sender).IsConnected()) && VCompare.NotEmpty(Collection.Get(61).IsConnected())))
			{
			    logger.Log("guPedC6r[ly`!(HzZu-K");
			    // The counter grows by one per successful connection, e.g. 2 becomes 3.
			    Kolichestvo_sobrannikh_modelei.Value = VMath.Sum(Kolichestvo_sobrannikh_modelei.Value, 1);
			    logger.Log("2C%L+kY`]})F8,Kzy,v$");
				
				
				Collection.Get(47).Deactivate();
				logger.Log("=Y{cv$WB@UUuEE9#mdS8");
				
				Collection.Get(65).Activate();
				logger.Log("0spQ2sCn@(AxMlVj910@");
				
				Collection.Get(53).Activate();
				logger.Log("W]02:?e5;-pxrQU|SlZI");
				
				if (VCompare.NotEmpty(VCompare.Equals(Kakoi_rezhim.Value, "Обучение")))
				{
				    logger.Log("0_JcOkH9Ro:q7Ov;b_`U");
					// Object 44 is teleported before it is activated, so it appears already at
					// object 35's position.
					Collection.Get(44).GetBehaviour<MotionBehaviour>().TeleportTo(Collection.Get(35));
					logger.Log("f/W`(M:8x7J)2Ulgo[a`");
					
					
					Collection.Get(44).Activate();
					logger.Log("Z{qqjVy*~5g;e4Zk;3jL");
					
					Collection.Get(138).Deactivate();
					logger.Log("{^ddR#2TdoGu]bHg*MnV");
					
					Collection.Get(140).Activate();
				}
			}
			
			// This line is reached whether or not the condition passed, so the logging scope
			// opened at the start is closed.
			BlocklyLogger.ExitScope(logger);
			yield break;
		}
		
		
	}
}
