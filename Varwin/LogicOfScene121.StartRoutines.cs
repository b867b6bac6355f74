/*
 * Coroutines for this scene's logic: some run once, filling shared variables with lists of objects
 * fetched from Collection by number, and others loop every frame with no exit. Each opens a
 * BlocklyLogger scope and logs markers along the way; the one-shot ones close it before their
 * final yield. RotateHelmetsInZones iterates Zoni_vrashcheniya.Value, which SetupHelmetsAndZones
 * fills, so that list must be assigned before the rotation loop runs.
 */
namespace Varwin
{
	public partial class LogicOfScene121 : SceneLogic
	{
		private System.Collections.IEnumerator SetupHelmetsAndZones()
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("XYuya5w@IA.k3?XX__3S");
			logger.Log("4kx-R1KmTPRF]!LM8ytZ");
			logger.Log("zS_u#hLXywNgD._,efo*");
			// Eighteen zone objects; both lists are assigned before Razmestit_shlemi starts.
			Zoni_vrashcheniya.Value = new System.Collections.Generic.List<object>
			{
				Collection.Get(312), Collection.Get(314), Collection.Get(316),
				Collection.Get(318), Collection.Get(322), Collection.Get(324),
				Collection.Get(326), Collection.Get(328), Collection.Get(330),
				Collection.Get(332), Collection.Get(334), Collection.Get(336),
				Collection.Get(338), Collection.Get(340), Collection.Get(342),
				Collection.Get(344), Collection.Get(346), Collection.Get(348)
			};
			logger.Log("1,,`[Z4`$l+Z@wJ.Xhy;");
			Tochki_dlya_shlemov.Value = new System.Collections.Generic.List<object>
			{
				Collection.Get(36), Collection.Get(45), Collection.Get(54),
				Collection.Get(63), Collection.Get(280), Collection.Get(72),
				Collection.Get(81), Collection.Get(289), Collection.Get(298),
				Collection.Get(307), Collection.Get(90), Collection.Get(99),
				Collection.Get(108), Collection.Get(117), Collection.Get(126),
				Collection.Get(135), Collection.Get(270), Collection.Get(144)
			};
			logger.Log("=-o(M]^U;K}uBRO#Y}nD");
			// Yielding the started coroutine suspends this one until Razmestit_shlemi finishes, so
			// the scope closes only afterwards.
			yield return base.StartCoroutine(Razmestit_shlemi());
			BlocklyLogger.ExitScope(logger);
			yield return null;
		}

		private System.Collections.IEnumerator TrackHeldObject()
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("naqn5_H{XR:8|s+9=Q)g");
			logger.Log("0Jx?_joYB7YfJI:u?V(v");
			// Polls once per frame and overwrites Vzyato_v_ruki each time, so the value reflects
			// the current frame's result from object 2.
			while (true)
			{
				logger.Log("TtqfzAI;j~ne2lhKO1ej");
				Vzyato_v_ruki.Value = ((dynamic)Collection.Get(2)).CheckHoldAnyObject();
				yield return null;
			}
		}

		private System.Collections.IEnumerator ResolveModelWrapper()
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("2_/e3y[n#r9-@7a^du:2");
			logger.Log("zPJmr,1-*]q10;j.FxeT");
			// The returned object is discarded; only the lookup by full type name happens.
			Collection.Get("Varwin.Types.VarwinModel_cc40f198fdd24b7c94cac1455df48feb.VarwinModelWrapper");
			BlocklyLogger.ExitScope(logger);
			yield return null;
		}

		private System.Collections.IEnumerator RotateHelmetsInZones()
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("9coC2Iz^Gd~++L~,+GNF");
			logger.Log("K].pa)_BgiNEEiQN-xP.");
			while (true)
			{
				logger.Log("i[K.lemrj0=2?Ft8NtOH");
				// Checks every child of object 146 against every zone, each frame.
				foreach (var zone in (dynamic)Zoni_vrashcheniya.Value)
				{
					logger.Log("MX%)3h)G$f|xgLv5twZ_");
					foreach (var item in (dynamic)Collection.GetChildren(Collection.Get(146)))
					{
						logger.Log("=Mb}(b7Y_VR^:Y8_1u(K");
						if (VCompare.NotEmpty(zone.IsContainObject(item)))
						{
							logger.Log("+_i$%1T3C?/ufmkLo!~j");
							// A new rotation coroutine, about y with arguments 1 and 0.2, starts
							// on every frame in which the item is still inside a zone, so several
							// can overlap.
							StartCoroutine(item.GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.RotateBehaviour>().RotateAroundAxisForDurationWithSpeed(Varwin.Core.Behaviours.ConstructorLib.RotateBehaviour.Axis.y, 1, 0.2f));
						}
					}
				}
				yield return null;
			}
		}

		private System.Collections.IEnumerator PlayBotAnimation()
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("8/+qwg~`#2_bmg_`.Q,F");
			logger.Log("b5IDbn9rc3_]QNPbfvZk");
			logger.Log("U91VKrYCoK|ma/Dgc^C|");
			// The Once option is looked up by its full name string; the outer coroutine waits
			// until the animation coroutine on object 369 completes.
			yield return StartCoroutine(((dynamic)Collection.Get(369)).EduBotCustomRuntimeAnimationController_0_PlayCustomAnimation(2, DynamicValueDictionary.Get("Varwin.Types.EduBot.EduBotCustomRuntimeAnimationController.PlayOptions.Once")));
			BlocklyLogger.ExitScope(logger);
			yield return null;
		}

		private System.Collections.IEnumerator FillDialogAndHints()
		{
			// Tracks how many of the two local coroutines have not yet reached their decrement;
			// each adds one before starting and subtracts one before its single yield.
			int runningCoroutinesCounter = 0;

			System.Collections.IEnumerator FillSpeech()
			{
				IBlocklyLogger logger = BlocklyLogger.EnterScope("R2|n5zPNe9|aKE2gftUx");
				logger.Log("hhc`i_AeUc)[3-/*EZiY");
				logger.Log(",8r`Fy0Kv~b08?Q[!#xJ");
				// Nine lines go into Rech, in this order.
				System.Collections.Generic.List<object> speech = new System.Collections.Generic.List<object>();
				speech.Add("Привет! Добро пожаловать в музей ВИАР техники!");
				speech.Add("Здесь вы сможете познакомиться с множеством моделей XR устройств и их характеристиками, а так-же аксессуарами для этих устройств.");
				speech.Add("В мире существует огромное количество VR, AR и MR оборудования. У нас есть только основные и самые заметные представители мира виртуальной реальности!");
				speech.Add("Все модели можно брать в руки и осматривать. Информацию про каждый экспонат можно прослушать, а так же посмотреть их характеристики.");
				speech.Add("В первом зале вы увидите первых представителей VR и AR устройств.");
				speech.Add("Когда будете готовы продолжить, прикоснитесь ко мне!");
				speech.Add("Во втором зале, мы познакомимся со следующей эпохой развития XR.");
				speech.Add("Устройства перестали требовать подключение к компьютеру или телефону - стали мобильными, получили встроенное отслеживание движений, а так же начали уменьшаться в размерах.");
				speech.Add("Как и прежде, прикоснитесь ко мне для продолжения!");
				Rech.Value = speech;
				logger.Log("=f1[yAQ|M1VW(Z9P6M?+");
				// Set only after Rech holds the full list.
				Tekushchii_dialog.Value = 2;
				BlocklyLogger.ExitScope(logger);
				runningCoroutinesCounter--;
				yield return null;
			}

			System.Collections.IEnumerator FillHintButtons()
			{
				IBlocklyLogger logger = BlocklyLogger.EnterScope(":T6GDkHR1AqbGyfXKjW;");
				logger.Log("|v9~?;O~cANPp/^]?DY[");
				logger.Log(":t0tX,!]B^QCKa(Pr=5B");
				// Thirty-six ids; the list keeps this order, not numeric order.
				int[] buttonIds =
				{
					390, 388, 398, 395, 405, 402, 416, 419, 412, 409, 426, 423,
					508, 511, 504, 501, 497, 494, 490, 487, 483, 480, 478, 472,
					468, 465, 461, 458, 454, 451, 447, 444, 440, 437, 433, 430
				};
				System.Collections.Generic.List<object> buttons = new System.Collections.Generic.List<object>();
				foreach (int buttonId in buttonIds)
				{
					buttons.Add(Collection.Get(buttonId));
				}
				Knopki_s_podskazkami.Value = buttons;
				BlocklyLogger.ExitScope(logger);
				runningCoroutinesCounter--;
				yield return null;
			}

			// StartCoroutine runs each body up to its first yield at once, and both decrement
			// before yielding, so with this code the counter is back to zero when the wait loop is
			// reached.
			runningCoroutinesCounter++;
			StartCoroutine(FillSpeech());
			runningCoroutinesCounter++;
			StartCoroutine(FillHintButtons());
			while (runningCoroutinesCounter > 0)
			{
				yield return null;
			}
			// Yields true once both fills are done, after the waiting loop ends.
			yield return true;
		}
	}
}
