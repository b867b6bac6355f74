/*
 * Toggles the child at index 1 of a used button from Knopki_s_podskazkami: it shows the child if
 * hidden and hides it if shown. The handler runs as a coroutine that finishes at once and logs
 * inside a BlocklyLogger scope.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Varwin;
using Varwin.Core;
using Varwin.Public;
using Varwin.UI;
using Varwin.Data;
using Varwin.Types;
using TMPro;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;
using UnityEngine.Events;
namespace Varwin
{
	public partial class LogicOfScene121 : SceneLogic
	{
		private IEnumerator OnObjectUsedHandler5(dynamic hand, Wrapper sender)
		{
			var loggerScope = BlocklyLogger.EnterScope("hiOLq4N=Zd}$7P#o+PHx");
loggerScope.Log("@sU*oEL.:1xCIg,5#l_7");
// Senders outside Knopki_s_podskazkami fail both checks, so nothing changes for them.
if (VCompare.NotEmpty(VCompare.NotEmpty(VList.Contains(Knopki_s_podskazkami.Value, sender)) && VCompare.NotEmpty(((dynamic)VList.GetItem(Collection.GetChildren(sender), 1, false)).IsInactive())))
{
loggerScope.Log("nA!L[DD=Ne9P?ba+Ak=d");
((dynamic)VList.GetItem(Collection.GetChildren(sender), 1, false)).Activate();
}
else
if (VCompare.NotEmpty(VCompare.NotEmpty(VList.Contains(Knopki_s_podskazkami.Value, sender)) && VCompare.NotEmpty(((dynamic)VList.GetItem(Collection.GetChildren(sender), 1, false)).IsActive())))
{
loggerScope.Log("[Gti|8J_,PN.d5Fr+ya#");
((dynamic)VList.GetItem(Collection.GetChildren(sender), 1, false)).Deactivate();
}
			// The scope closes before the coroutine ends, whichever branch ran or none.
			BlocklyLogger.ExitScope(loggerScope);
			yield break;
		}
	}
}
