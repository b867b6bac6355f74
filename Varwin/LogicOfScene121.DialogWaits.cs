/*
 * Two coroutines poll Tekushchii_dialog once per frame until it equals their number (6 or 9). Each
 * then waits one real-time second, starts animation 3 once on object 369, waits two more seconds,
 * disables touching on that object, closes its logger scope and ends. Only the dialog-6 coroutine
 * re-enables touching each frame while it waits. If both run, that re-enabling can undo the
 * other's disable.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Collections;
using UnityEngine;
using System;
using Varwin.Core.Behaviours.ConstructorLib.DialogWindow;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Core.Behaviours.ModelBehaviours.Logic;
using Varwin.Log;
using Varwin;
using Varwin.PlatformAdapter;
using Varwin.Public;
using Varwin.Registry;
using Varwin.WWW;
using Varwin.Core;

namespace Varwin
{
    public partial class LogicOfScene121 : SceneLogic
    {
		public IEnumerator Ожидание_диалога_6()
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("gd,WW$SE}_vwHR8^uOif");
			logger.Log("jD|V;c^Ao[^QL)1:fGsV");
			while (true)
			{
				logger.Log("^Pvg+A~XbN#v_Pfea[2+");
				// The check is repeated once per frame, because the loop ends with yield return
				// null.
				if (VCompare.NotEmpty(VCompare.Equals(Tekushchii_dialog.Value, 6)))
				{
					logger.Log("vP7~#SVe%4a!_`axW[Nq");
					// WaitForSecondsRealtime ignores Time.timeScale, so the delay is not stretched
					// by a paused or slowed game.
					yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(1));
					logger.Log("MOX39R$M6}Qh=p$OjLU4");
					// StartCoroutine does not wait for the animation, so the two-second delay
					// below runs alongside it.
					StartCoroutine(Collection.Get(369).EduBotCustomRuntimeAnimationController_0_PlayCustomAnimation(3, DynamicValueDictionary.Get("Varwin.Types.EduBot.EduBotCustomRuntimeAnimationController.PlayOptions.Once")));
					logger.Log("$S*+wE(EVg7yCZ}XlK3G");
					yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(2));
					logger.Log("Uk~%b3bSt!B6^21Yz.~j");
					Collection.Get(369).GetBehaviour<InteractionBehaviour>().TouchingSetter = InteractionBehaviour.Touching.DisableInteraction;
					logger.Log("$nvQ/)h9!bG@{$cNQ0[g");
					// The scope opened by EnterScope above is closed only on this exit path.
					BlocklyLogger.ExitScope(logger);
					yield break;
				}
				logger.Log("7[n-i2K+pa[hq-9Pz{Y_");
				// This runs on every frame that the dialog is not 6, so touching stays enabled
				// until the match branch disables it.
				Collection.Get(369).GetBehaviour<InteractionBehaviour>().TouchingSetter = InteractionBehaviour.Touching.EnableInteraction;
				yield return null;
			}
		}
		public IEnumerator Ожидание_диалога_9()
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("$$OkB,d^gsmK}nbQ6zDa");
			logger.Log("VG;*[zpL`BlGV6QIqr{o");
			while (true)
			{
				logger.Log("vHPnC)|-g((@zIMco#0b");
				if (VCompare.NotEmpty(VCompare.Equals(Tekushchii_dialog.Value, 9)))
				{
					logger.Log("Pnyl]R%VZdzc{Z#NX5zD");
					yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(1));
					logger.Log("1.0axhNZtHXPYv0fVSh=");
					StartCoroutine(Collection.Get(369).EduBotCustomRuntimeAnimationController_0_PlayCustomAnimation(3, DynamicValueDictionary.Get("Varwin.Types.EduBot.EduBotCustomRuntimeAnimationController.PlayOptions.Once")));
					logger.Log("1xxw~7b.aS%9wyl%7{gH");
					yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(2));
					logger.Log("`Q*5|[et;[240?Ei:{D$");
					Collection.Get(369).GetBehaviour<InteractionBehaviour>().TouchingSetter = InteractionBehaviour.Touching.DisableInteraction;
					logger.Log("qDSIn*c!7`8Z]w=WN@5c");
					BlocklyLogger.ExitScope(logger);
					yield break;
				}
				// Unlike the dialog-6 loop, this loop leaves touching unchanged while it waits.
				yield return null;
			}
		}
	}
}
