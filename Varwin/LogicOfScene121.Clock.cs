/*
 * Runs an endless coroutine that, once per real-time second, adds one to Vremya and writes it as
 * minutes:seconds text to the object with id 221. Seconds below ten get a leading zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Varwin;
using Varwin.Data;
using Varwin.Data.ServerData;
using Varwin.PLATFORM;
using Varwin.Public;
using Varwin.WWW;

namespace Varwin
{
    public partial class LogicOfScene121 : SceneLogic
    {
        protected override IEnumerator Run()
        {
            var blocklyLogger = BlocklyLogger.EnterScope("]Vxd~cq@jN36vul,m}8_");

            blocklyLogger.Log("N+xrPy6oe/k{S[m;CBFd");
            // The loop has no exit, so the clock keeps ticking until the coroutine itself is
            // stopped.
            while (true)
            {
                blocklyLogger.Log("eLrch+|h#@(njai^n@HM");
                // WaitForSecondsRealtime ignores Time.timeScale, so the count continues even when
                // game time is paused or scaled.
                yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(1));

                blocklyLogger.Log("xucwOV#`Y+nrzT5LwRBL");
                Vremya.Value = VMath.Sum(Vremya.Value, 1);

                blocklyLogger.Log("8C=2g+;9,[WbIQ,`]ZeB");
                // Vremya.Value % 60 gives the seconds within the current minute. For example, 65
                // gives 5, which is below 10, so Sekundi becomes "05".
                if (VCompare.NotEmpty(VCompare.Less(Vremya.Value % 60, 10)))
                {
                    blocklyLogger.Log("H{]Tl2n]WZJAP@%YYz5U");
                    Sekundi.Value = VString.Concat("0", VString.ConvertToString(Vremya.Value % 60));
                }
                else
                {
                    blocklyLogger.Log("qO;SF0}D[J#|W0{%Pb7O");
                    Sekundi.Value = VString.ConvertToString(Vremya.Value % 60);
                }


                blocklyLogger.Log("RuzOr|m#1K}|zSyB/[h*");
                // The whole minutes come from rounding Vremya/60 down. For example, 65 gives
                // "1:05". Minutes are not padded and are never wrapped at 60.
                Collection.Get(221).BlocklyText = VString.Concat(VMath.RoundDown(VMath.Division(Vremya.Value, 60)), ":", Sekundi.Value);
            }
        }
    }
}
