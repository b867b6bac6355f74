/*
 * Wires scene objects to handler methods of this class and sets one object's pointer setting.
 * Events finds each source object in Collection, either by a numeric id or by a wrapper type name.
 * For interaction events it first takes the object's InteractionBehaviour.
 * LogicUtils.AddEventHandler then links the named event on that source to a handler passed by name
 * through nameof, with a log entry before each link inside one BlocklyLogger scope.
 * SetPointerLength is a coroutine that writes a pointer length on object 2 and then yields once.
 */
using System.Collections;
using UnityEngine;
using Varwin;
using Varwin.Core;
using Varwin.PUN;
using Varwin.Core.Behaviours;
using Varwin.Public;
using Varwin.Registry;
using Varwin.Types;
using Varwin.UI;
using Varwin.UI.Runtime;
using Varwin.Types.VarwinImage_a04929dca29d4babbbd1fb979d93af47;
using Varwin.Types.CustomZone_610793b3a89e405daa2ecf1527337d5a;
namespace Varwin
{
	public partial class LogicOfScene121 : SceneLogic
	{
		/// <summary>
		/// Each registration is a separate call, so several handlers can share one event name, as
		/// OnObjectUsed does with five handlers.
		/// </summary>
		protected override void Events()
		{
			// This scope stays open for every Log call below and is closed by ExitScope at the end
			// of the method.
			var logger = BlocklyLogger.EnterScope("6AwIJS0AGt#~Bcf]AVFt");
			logger.Log("Q(9FAYm!2qY}=f2[vEBO");
			LogicUtils.AddEventHandler(this, Collection.Get(219), "ButtonClicked", nameof(ButtonClickedHandler1));
			logger.Log("IoRnc`CX`aYHUVOaZ]S^");
			// The type-name lookup is cast to dynamic so it can be passed without a static type,
			// and the zone event is named by a string that the compiler does not check.
			LogicUtils.AddEventHandler(this, (dynamic)Collection.Get("Varwin.Types.CustomZone_610793b3a89e405daa2ecf1527337d5a.CustomZoneWrapper"), "Zone_0_ObjectEntered", nameof(Zone_0_ObjectEnteredHandler1));
			logger.Log("2uQEQ~|;)ZJ:N_$i{mg+");
			LogicUtils.AddEventHandler(this, (dynamic)Collection.Get("Varwin.Types.CustomZone_610793b3a89e405daa2ecf1527337d5a.CustomZoneWrapper"), "Zone_0_ObjectExited", nameof(Zone_0_ObjectExitedHandler1));
			logger.Log("|KGkLe$l5Mg+kHQe;ky]");
			// Interaction events are subscribed on the InteractionBehaviour, so GetBehaviour is
			// called on the found object before the handler is linked.
			LogicUtils.AddEventHandler(this, ((dynamic)Collection.Get("Varwin.Types.VarwinImage_a04929dca29d4babbbd1fb979d93af47.VarwinImageWrapper")).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", nameof(OnObjectUsedHandler1));
			logger.Log("M[`rE/iLoZFej]_ee^$$");
			LogicUtils.AddEventHandler(this, ((dynamic)Collection.Get("Varwin.Types.VarwinImage_a04929dca29d4babbbd1fb979d93af47.VarwinImageWrapper")).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", nameof(OnObjectUsedHandler2));
			logger.Log("efn2Oz:$EP!,QdMX]ZGY");
			LogicUtils.AddEventHandler(this, Collection.Get(385).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", nameof(OnObjectUsedHandler3));
			logger.Log("$[`e9]Eo}nzFYr/+2P8!");
			LogicUtils.AddEventHandler(this, ((dynamic)Collection.Get("Varwin.Types.VarwinImage_a04929dca29d4babbbd1fb979d93af47.VarwinImageWrapper")).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", nameof(OnObjectUsedHandler4));
			logger.Log("P_0]~sJ]{Gb(,2SSAx|V");
			LogicUtils.AddEventHandler(this, Collection.Get(369).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectTouched", nameof(OnObjectTouchedHandler1));
			logger.Log("N.Djo.|}3qzY/8BQN:on");
			LogicUtils.AddEventHandler(this, Collection.Get(157), "Zone_0_ObjectEntered", nameof(Zone_0_ObjectEnteredHandler2));
			logger.Log(";=Mq;2~,)X/*)Q7,aXH`");
			LogicUtils.AddEventHandler(this, Collection.Get(550), "Zone_0_ObjectEntered", nameof(Zone_0_ObjectEnteredHandler3));
			logger.Log("`|hDZqNW_;*H~qR;0]|C");
			LogicUtils.AddEventHandler(this, ((dynamic)Collection.Get("Varwin.Types.VarwinImage_a04929dca29d4babbbd1fb979d93af47.VarwinImageWrapper")).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectTouched", nameof(OnObjectTouchedHandler2));
			logger.Log("j$K5]gI(mTzGPb,C7_Iz");
			LogicUtils.AddEventHandler(this, ((dynamic)Collection.Get("Varwin.Types.VarwinImage_a04929dca29d4babbbd1fb979d93af47.VarwinImageWrapper")).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectNotTouched", nameof(OnObjectNotTouchedHandler1));
			logger.Log("N;)Z=Br5YD3A4taz45NS");
			LogicUtils.AddEventHandler(this, ((dynamic)Collection.Get("Varwin.Types.VarwinImage_a04929dca29d4babbbd1fb979d93af47.VarwinImageWrapper")).GetBehaviour<Varwin.Core.Behaviours.ConstructorLib.InteractionBehaviour>(), "OnObjectUsed", nameof(OnObjectUsedHandler5));
			// Closes the scope opened at the start, after the last registration.
			BlocklyLogger.ExitScope(logger);
		}
		public LogicOfScene121()
		{
		}
		/// <summary>
		/// The single yield of null means that, when run as a Unity coroutine, it ends one frame
		/// after the assignment.
		/// </summary>
		private IEnumerator SetPointerLength()
		{
			var logger = BlocklyLogger.EnterScope("km,;ku|xuQaG@/NWV:cJ");
			logger.Log("1ex],LU{e6QfgTK[R}h#");
			// Object 2 is reached through dynamic, so the PointerSettings_0_PointerLenght property
			// is resolved at run time and set to 1.8f.
			logger.Log(")VwQ60b,4Ea#w!86Hc;`");
			((dynamic)Collection.Get(2)).PointerSettings_0_PointerLenght = 1.8f;
			BlocklyLogger.ExitScope(logger);
			yield return null;
		}
	}
}
