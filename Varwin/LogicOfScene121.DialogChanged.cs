/*
 * Runs when Tekushchii_dialog changes: it stops the previous entry among the children of object
 * 375, shows the matching Rech text on object 374, may start an animation on object 369, plays the
 * new entry's sound, waits, then may advance the dialog. Dialog values are 1-based, so each list
 * read subtracts one.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using Varwin;
using Varwin.Core.Animation;
using Varwin.Data;
using Varwin.Data.ServerData;
using Varwin.ECS.Components;
using Varwin.Markup;
using Varwin.Models.Data;
using Varwin.Models.Vari;
using Varwin.Models.Convertation;
using Varwin.Models.Vari.Objects;
using Varwin.Public;
using Varwin.WWW;
using Object = Varwin.Models.Vari.Objects.Object;
using Varwin.Types.EduBot;

namespace Varwin
{
    public partial class LogicOfScene121 : SceneLogic
    {
        private IEnumerator OnValueChanged__Tekushchii_dialog(object oldValue, object newValue)
        {
            var logger = BlocklyLogger.EnterScope("$!9??i%_G.-TNtj3LZ}o");
            logger.Log("O);zh,l)+Kw9QE]N$;tK");
            logger.Log("0/@P4.Qx+5fI7l{[(#]`");
            // With oldValue 3 this reads child index 2 and waits on its StopCoroutine call.
            yield return StartCoroutine(VList.GetItem(Collection.GetChildren(Collection.Get(375)), (dynamic)oldValue - 1, false).StopCoroutine());
            logger.Log("@(+S4mi8ENAGRG-TX9ne");
            ((dynamic)Collection.Get(374)).PanelText = VList.GetItem(Rech.Value, (dynamic)newValue - 1, false);
            logger.Log(".aQF`j0Xoya/.F3]wZos");
            // Values 2, 5 and 7 play animation 0 once, and 3, 4 and 8 play animation 1; any other
            // value plays none.
            if (VCompare.NotEmpty(VList.Contains(new List<object>(){2,5,7}, Tekushchii_dialog.Value)))
            {
                logger.Log("D{YdOnL+Y8nwtZ/{-X@i");
                // Started without waiting, so the animation runs alongside the sound below.
                StartCoroutine(((dynamic)Collection.Get(369)).EduBotCustomRuntimeAnimationController_0_PlayCustomAnimation(0, DynamicValueDictionary.Get("Varwin.Types.EduBot.EduBotCustomRuntimeAnimationController.PlayOptions.Once")));
            }
            else if (VCompare.NotEmpty(VList.Contains(new List<object>(){3,4,8}, Tekushchii_dialog.Value)))
            {
                logger.Log(",H7p2T:.?6.ku3;oD2;l");
                StartCoroutine(((dynamic)Collection.Get(369)).EduBotCustomRuntimeAnimationController_0_PlayCustomAnimation(1, DynamicValueDictionary.Get("Varwin.Types.EduBot.EduBotCustomRuntimeAnimationController.PlayOptions.Once")));
            }
            logger.Log("Q?8Hike71DEcE9P,aZ-.");
            // Waits for the new entry's sound to finish before going on.
            yield return StartCoroutine(VList.GetItem(Collection.GetChildren(Collection.Get(375)), (dynamic)newValue - 1, false).PlaySound());
            logger.Log("p-)yFgC%X~:!F.r*5,:F");
            // Realtime wait, so the time scale does not change the one-second pause.
            yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(1));
            logger.Log("6CG~3#Nqm}bGW=`cOaV+");
            // Advances only while object 381 is active and the value is below Rech's count: with 8
            // entries, 7 becomes 8, and 8 stays.
            if (VCompare.NotEmpty(VCompare.NotEmpty((object)Collection.Get(381).IsActive()) && VCompare.NotEmpty(VCompare.Less(Tekushchii_dialog.Value, Rech.Value.Count))))
            {
                logger.Log("WTpVT@U#Wu6nHUkNv(8*");
                Tekushchii_dialog.Value = VMath.Sum(Tekushchii_dialog.Value, 1);
            }
            BlocklyLogger.ExitScope(logger);
            yield return true;
        }
    }
}
