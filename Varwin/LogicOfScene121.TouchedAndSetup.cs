/*
 * Handles touch and release events for scene objects and sets up the scene at start in a partial
 * scene-logic class. Each handler opens a Blockly logger scope, branches on a shared variable such
 * as Tekushchii_dialog or Knopki_s_podskazkami, and closes the scope before it ends. Setup
 * subscribes change handlers to ten shared variables, then starts ten coroutines that run side by
 * side without waiting on each other.
 */
#pragma warning disable CS0162
#pragma warning disable CS1998
#pragma warning disable CS0219
#pragma warning disable CS0067

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Varwin.Core.Behaviours.ConstructorLib;

// ReSharper disable once CheckNamespace
namespace Varwin
{
    public partial class LogicOfScene121 : SceneLogic
    {
        /// <summary>
        /// Branches on Tekushchii_dialog. A value of 6 runs lesnik_skhodit_s_uma with objects 8 and
        /// 547 and 90. A value of 9 runs it with 552, 562 and 180, then recolors object 560. Any
        /// other value only logs.
        /// </summary>
        private IEnumerator OnObjectTouchedHandler1(Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("6O4k.:MfQF*Yci]+mGu}");
            logger.Log("/!we1E(qc(7B`R%?e-pg");
            if ((VCompare.NotEmpty(VCompare.Equals((Tekushchii_dialog.Value), 6))))
            {
                logger.Log("b1]K-VizN/.JikDnkZ*J");
                // yield return StartCoroutine pauses this handler until the nested coroutine
                // finishes, so ExitScope runs only after it.
                yield return StartCoroutine(this.lesnik_skhodit_s_uma(Collection.Get(8), Collection.Get(547), 90));
            }
            else
            {
                if ((VCompare.NotEmpty(VCompare.Equals((Tekushchii_dialog.Value), 9))))
                {
                    logger.Log("q/HweJvN]8L{bdxxpO-u");
                    yield return StartCoroutine(this.lesnik_skhodit_s_uma(Collection.Get(552), Collection.Get(562), 180));
                    logger.Log("I]7?)eHav4sZ$^}_.3Dp");
                    // The recolor happens only after the nested coroutine has completed, not when
                    // the touch begins.
                    Collection.Get(560).GetBehaviour<VisualizationBehaviour>().ChangeObjectColor(new Color(0.1f, 0.8f, 0.99f, 0f));
                }
            }
            BlocklyLogger.ExitScope(logger);
        }


        /// <summary>
        /// If the sender is in the Knopki_s_podskazkami list, activates its child at index 0.
        /// Otherwise it only writes a Unity console message. It finishes in the same frame through
        /// yield break.
        /// </summary>
        private IEnumerator OnObjectTouchedHandler2(Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope("03Lt[^M@W{Otn5FeUtai");
            logger.Log("e7cd^$#@+6T:mYy7q|7o");
            if ((VCompare.NotEmpty(VList.Contains((Knopki_s_podskazkami.Value), sender))))
            {
                logger.Log("3Q3$f@t47pOX~ZEKbe;-");
                (VList.GetItem((Collection.GetChildren(sender)), 0, false)).Activate();
            }
            else
            {
                logger.Log("0v{AT./g]d.z]AuQ2W6V");
                Debug.Log("ничего");
            }
            BlocklyLogger.ExitScope(logger);
            yield break;
        }


        /// <summary>
        /// Mirrors OnObjectTouchedHandler2 for listed senders by deactivating the same first child,
        /// so touching shows it and releasing hides it.
        /// </summary>
        private IEnumerator OnObjectNotTouchedHandler1(Wrapper sender)
        {
            IBlocklyLogger logger = BlocklyLogger.EnterScope(";KfSzJzfbf[G(/_BfurH");
            logger.Log("}tdzgn1%=du1){^wW6p5");
            if ((VCompare.NotEmpty(VList.Contains((Knopki_s_podskazkami.Value), sender))))
            {
                logger.Log("a(,neap5`vYtMv.BYR]B");
                (VList.GetItem((Collection.GetChildren(sender)), 0, false)).Deactivate();
            }
            else
            {
                logger.Log("}dssQ*^!PlEBW=R02bhe");
                Debug.Log("ничего");
            }
            BlocklyLogger.ExitScope(logger);
            yield break;
        }


        /// <summary>
        /// Empty overrides mean a platform mode switch needs no scene-specific reaction.
        /// </summary>
        protected override void OnPlatformModeChangedToVr() { }


        protected override void OnPlatformModeChangedToDesktop() { }


        protected override void Setup()
        {
            // Subscriptions come before any coroutine starts, so a variable change made in a
            // coroutine's first step already reaches its handler.
            Vzyato_v_ruki.ValueChanged += OnValueChanged__Vzyato_v_ruki;
            Tekushchii_dialog.ValueChanged += OnValueChanged__Tekushchii_dialog;
            Zoni_vrashcheniya.ValueChanged += OnValueChanged__Zoni_vrashcheniya;
            Schetchik_dlya_teleporta.ValueChanged += OnValueChanged__Schetchik_dlya_teleporta;
            Rech.ValueChanged += OnValueChanged__Rech;
            Tekushchii_dialog_bank.ValueChanged += OnValueChanged__Tekushchii_dialog_bank;
            Knopki_s_podskazkami.ValueChanged += OnValueChanged__Knopki_s_podskazkami;
            Tochki_dlya_shlemov.ValueChanged += OnValueChanged__Tochki_dlya_shlemov;
            Vremya.ValueChanged += OnValueChanged__Vremya;
            Sekundi.ValueChanged += OnValueChanged__Sekundi;
            // StartCoroutine runs each coroutine up to its first yield before it returns, so the
            // order of these calls sets which initial steps run first.
            StartCoroutine(this.SetPointerLength());
            StartCoroutine(this.SetupHelmetsAndZones());
            StartCoroutine(this.TrackHeldObject());
            StartCoroutine(this.ResolveModelWrapper());
            StartCoroutine(this.RotateHelmetsInZones());
            StartCoroutine(this.PlayBotAnimation());
            StartCoroutine(this.FillDialogAndHints());
            StartCoroutine(this.Ожидание_диалога_6());
            StartCoroutine(this.Ожидание_диалога_9());
            StartCoroutine(this.HoldDialogUntilSecondHall());
        }
    }
}
