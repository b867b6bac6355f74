/*
 * Scene-logic coroutines run when variables change, a button is clicked or an object enters a
 * zone. The value-change hooks yield once and do nothing else. The button handler, for index 1,
 * starts Razmestit_shlemi and waits for it to finish. The zone handlers first check that the zone
 * target is object 2. The first reveals the sender's children and plays object 544's sound; the
 * other two hide the sender, show object 370 and set a dialogue step. Each handler opens a logging
 * scope at the start and closes it after its work.
 */
using UnityEngine;
using Varwin;
using Varwin.Data;
using Varwin.Data.ServerData;
using Varwin.PlatformAdapter;
using Varwin.WWW;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Collections;
using System;
using UnityEngine.SceneManagement;
using Debug = UnityEngine.Debug;

namespace Varwin
{ 
	public partial class LogicOfScene121 : SceneLogic
	{
		/// <summary>
		/// Each value-change hook yields true once and then ends, so a caller that runs it resumes
		/// after one step with nothing changed.
		/// </summary>
		private System.Collections.IEnumerator OnValueChanged__Zoni_vrashcheniya(object oldValue, object newValue)
		{
			yield return true;
		}
		
		private System.Collections.IEnumerator OnValueChanged__Schetchik_dlya_teleporta(object oldValue, object newValue)
		{
			yield return true;
		}
		
		private System.Collections.IEnumerator OnValueChanged__Rech(object oldValue, object newValue)
		{
			yield return true;
		}
		
		private System.Collections.IEnumerator OnValueChanged__Tekushchii_dialog_bank(object oldValue, object newValue)
		{
			yield return true;
		}
		
		private System.Collections.IEnumerator OnValueChanged__Knopki_s_podskazkami(object oldValue, object newValue)
		{
			yield return true;
		}
		
		private System.Collections.IEnumerator OnValueChanged__Tochki_dlya_shlemov(object oldValue, object newValue)
		{
			yield return true;
		}
		
		private System.Collections.IEnumerator OnValueChanged__Vremya(object oldValue, object newValue)
		{
			yield return true;
		}
		
		private System.Collections.IEnumerator OnValueChanged__Sekundi(object oldValue, object newValue)
		{
			yield return true;
		}

		private System.Collections.IEnumerator ButtonClickedHandler1(int index, Wrapper sender)
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("zH@Cf3$Q{`ArxmT][mZ%");
			logger.Log("@X2N%.rw#Zpjz-D`sw.x");
			// Only index 1 does anything; other indexes just log and close the scope.
			if (VCompare.NotEmpty(VCompare.Equals(index, 1)))
			{
				logger.Log("W8[zpvC?:OBKN0`nsMKh");
				// Waiting on Razmestit_shlemi means ExitScope runs only after that coroutine has
				// completed.
				yield return StartCoroutine(Razmestit_shlemi());
			}
			BlocklyLogger.ExitScope(logger);
		}

		private System.Collections.IEnumerator Zone_0_ObjectEnteredHandler1(Wrapper zoneTarget, Wrapper sender)
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("(N_}`[nP:6)rui9^C(W{");
			logger.Log("8`}lZnQoXTB7Y!iF2Y=2");
			// Acts only when sender is one of object 367's children (the one-based index is not 0)
			// and the zone target is object 2.
			if (VCompare.NotEmpty(VCompare.NotEmpty(VCompare.NotEquals(0, VList.GetItemIndexOf((dynamic)Collection.GetChildren(Collection.Get(367)), sender))) && VCompare.NotEmpty(VCompare.Equals(zoneTarget, (object)Collection.Get(2)))))
			{
				logger.Log("F4X{l-tbOstU5R5`wDLr");
				((dynamic)Collection.GetChildren(sender)).Activate();
				logger.Log("vB[O_hJPjsAyIg3fZTpN");
				// Yielding on PlaySound keeps this handler and its logging scope open until object
				// 544's sound coroutine finishes.
				yield return StartCoroutine(((dynamic)Collection.Get(544)).PlaySound());
			}
			BlocklyLogger.ExitScope(logger);
		}

		private System.Collections.IEnumerator Zone_0_ObjectEnteredHandler2(Wrapper zoneTarget, Wrapper sender)
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("xuq2PoIWe-$:Pz%z22b|");
			logger.Log("i};t|0_A$z_!^`w/aSe/");
			// Unlike handler 1, this handler does not check the sender; any sender counts once the
			// zone target is object 2.
			if (VCompare.NotEmpty(VCompare.Equals(zoneTarget, (object)Collection.Get(2))))
			{
				logger.Log("@l!,,SiDjo]O$m[Lg)8Q");
				sender.Deactivate();
				logger.Log("3$]HkspE,gaUJr=iZAya");
				Collection.Get(370).Activate();
				logger.Log("8p;s_6mKQeBBrRL)PcDg");
				Tekushchii_dialog.Value = 1;
			}
			BlocklyLogger.ExitScope(logger);
			// Nothing here waits, so the coroutine ends right after the scope is closed.
			yield break;
		}

		private System.Collections.IEnumerator Zone_0_ObjectEnteredHandler3(Wrapper zoneTarget, Wrapper sender)
		{
			IBlocklyLogger logger = BlocklyLogger.EnterScope("DhukIbKizEQ2x{{:nVdo");
			logger.Log("5!uF-%VVj;U/vC%yP;XD");
			// Uses the same zone-target test as handler 2.
			if (VCompare.NotEmpty(VCompare.Equals(zoneTarget, (object)Collection.Get(2))))
			{
				logger.Log("^6^eh4SOP+;t=.(=MwE9");
				sender.Deactivate();
				logger.Log(":Nv/))I|=EfAZdz|w8^V");
				Collection.Get(370).Activate();
				logger.Log("jtgvHCSe8kj9,1q7w/[I");
				// Same steps as handler 2 but sets dialogue step 7.
				Tekushchii_dialog.Value = 7;
			}
			BlocklyLogger.ExitScope(logger);
			yield break;
		}
	}
}
