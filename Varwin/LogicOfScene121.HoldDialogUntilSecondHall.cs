/*
 * Each frame, while object 550 is active and the current dialog value is above 6, this coroutine
 * waits on object 555's stop routine and then lowers the value by one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;  
using Varwin;
using Varwin.PublicSDK;
using Varwin.Core.Behaviours.ConstructorLib;
using Helpers = Varwin.Public.Helpers;
using Varwin.Public;
using System.Linq;
using Varwin.Core.Behaviours;

namespace Varwin
{
    public partial class LogicOfScene121 : SceneLogic
    {
        private IEnumerator HoldDialogUntilSecondHall()
        {
            var logger = BlocklyLogger.EnterScope("A;r#oCVuCZ?]Z[VVwbvt");
            logger.Log("Zd+Z:wa_}HVXB|f(!C=P");
            while (true)
            {
                logger.Log("J8drS?$QxjbF%LPsvs,0");
                // Both checks are re-evaluated every pass, so deactivating 550 or reaching 6 ends
                // the rollback.
                if (VCompare.NotEmpty(VCompare.NotEmpty(Collection.Get(550).IsActive()) && VCompare.NotEmpty(VCompare.Greater((dynamic)Tekushchii_dialog.Value, 6))))
                {
                    logger.Log("r,jYiK6}Eo?]V%}oeoFN");
                    yield return StartCoroutine(((dynamic)Collection.Get(555)).StopCoroutine());
                    logger.Log("z,l@1_d[..%x,,r7BlDU");
                    // From 8, successive passes give 7 then 6, where it stops.
                    Tekushchii_dialog.Value = VMath.Sum((dynamic)Tekushchii_dialog.Value, -1);
                }
                // Waiting one frame keeps the endless loop from blocking.
                yield return null;
            }
        }
    }
}
