/*
 * Four coroutine handlers react when a scene object is used, each comparing the sender with
 * objects fetched from Collection by number. The first moves the shared Tekushchii_dialog counter
 * up or down within 1 to the count of Rech. The second and fourth swap which object of a pair is
 * active, and the second also waits on Gromkost. The third briefly uses Tekushchii_dialog as a
 * 1-based index, saving it in Tekushchii_dialog_bank and restoring it afterwards. Each handler
 * opens a BlocklyLogger scope at its start and exits it at its end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using VarwinPlayer;
namespace Varwin
{
    public partial class LogicOfScene121 : SceneLogic
    {
        /// <summary>
        /// Keeps Tekushchii_dialog between 1 and Rech.Value.Count: object 515 steps it up only
        /// while it is below the count, and object 517 steps it down only while it is above 1. With
        /// a count of 3, values go 1→2→3 and stop, then 3→2→1 and stop; a sender matching neither
        /// object leaves it unchanged.
        /// </summary>
        private IEnumerator OnObjectUsedHandler1(object hand, Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("e]jZsim1K4Bu,@RlLNJr");
            logger.Log("?AVDx_g_~as.O5^.Wi{,");
            if (VCompare.NotEmpty(VCompare.NotEmpty(VCompare.Equals(sender, Collection.Get(515))) && VCompare.NotEmpty(VCompare.Less(Tekushchii_dialog.Value, Rech.Value.Count))))
            {
                logger.Log("aB568[jF~wDxQ/(1IRTx");
                this.Tekushchii_dialog.Value = VMath.Sum(Tekushchii_dialog.Value, 1);
            }
            else if (VCompare.NotEmpty(VCompare.NotEmpty(VCompare.Equals(sender, Collection.Get(517))) && VCompare.NotEmpty(VCompare.Greater(Tekushchii_dialog.Value, 1))))
            {
                logger.Log("V*vG8-0dWtOWrD90?{%]");
                this.Tekushchii_dialog.Value = VMath.Sum(Tekushchii_dialog.Value, -1);
            }
            BlocklyLogger.ExitScope(logger);
            yield break;
        }
        /// <summary>
        /// Toggles objects 377 and 379 so the one used is hidden and the other shown, then runs
        /// Gromkost with 0 or 1 and waits for it to finish before the scope is exited.
        /// </summary>
        private IEnumerator OnObjectUsedHandler2(object hand, Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("ErL?0-~q.c)8KmLH^-Ic");
            logger.Log("`hk]@BJ!`|Ol*sX/f{N?");
            if (VCompare.NotEmpty(VCompare.Equals(sender, Collection.Get(377))))
            {
                logger.Log("c29_Zt4d;HCpK!A^uNX*");
                Collection.Get(377).Deactivate();
                logger.Log("99U7FVbcX$6jRmA+`ikJ");
                Collection.Get(379).Activate();
                logger.Log("2vfyj%Y}D!QrqM*-#!Xp");
                yield return StartCoroutine(Gromkost(0));
            }
            else if (VCompare.NotEmpty(VCompare.Equals(sender, Collection.Get(379))))
            {
                logger.Log("V4hrGi.Y~I(R]wrnZKVP");
                Collection.Get(377).Activate();
                logger.Log("flG0Z.Ixj9v|7O,1_g|k");
                Collection.Get(379).Deactivate();
                logger.Log("wySqrF0Lg;0]UZ.P;UK}");
                yield return StartCoroutine(Gromkost(1));
            }
            BlocklyLogger.ExitScope(logger);
        }
        /// <summary>
        /// While this handler waits, any other handler reading Tekushchii_dialog sees 1, not the
        /// value saved in the bank.
        /// </summary>
        private IEnumerator OnObjectUsedHandler3(object hand, Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("Cs.w^X-X^?xPNko5i%e4");
            logger.Log("aIgz@nJE:G[CMa70x4-8");
            Tekushchii_dialog_bank.Value = Tekushchii_dialog.Value;
            logger.Log("^L}]=T/nOT/Q1=p%x=vU");
            Tekushchii_dialog.Value = 1;
            logger.Log("Sv,j:^^@3%K#F:doimUQ");
            // The counter is 1-based, so a value of 1 minus 1 selects index 0, the first child of
            // object 375; the coroutine returned by StopCoroutine on that child is then awaited.
            yield return StartCoroutine(VList.GetItem(Collection.GetChildren(Collection.Get(375)), Tekushchii_dialog.Value - 1, false).StopCoroutine());
            logger.Log(".|jqT}wSW%kS%f0$dg+C");
            // Restores the value saved at the start so the position kept by the first handler is
            // not lost.
            Tekushchii_dialog.Value = Tekushchii_dialog_bank.Value;
            BlocklyLogger.ExitScope(logger);
        }
        /// <summary>
        /// Does the same swap as the second handler, for objects 381 and 383, with no further call.
        /// </summary>
        private IEnumerator OnObjectUsedHandler4(object hand, Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("PyQhp=tz(3ld}e@UWnhA");
            logger.Log("ydSL-,bIIFH[!XZzmoAZ");
            if (VCompare.NotEmpty(VCompare.Equals(sender, Collection.Get(381))))
            {
                logger.Log("PH6[Q_=jBw|tA#iJ`]kk");
                Collection.Get(381).Deactivate();
                logger.Log("VOj.gf#qsqnLc5Xt+mT2");
                Collection.Get(383).Activate();
            }
            else if (VCompare.NotEmpty(VCompare.Equals(sender, Collection.Get(383))))
            {
                logger.Log("3,TF2I+mOMHVar0LAY;0");
                Collection.Get(381).Activate();
                logger.Log("o]+NWZ#fMHg!ew^RG%_F");
                Collection.Get(383).Deactivate();
            }
            BlocklyLogger.ExitScope(logger);
            yield break;
        }
    }
}
