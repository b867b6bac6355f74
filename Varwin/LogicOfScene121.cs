/*
 * Scene logic that keeps its state in LogicVariable fields and runs three coroutines over scene
 * objects looked up by numeric id. One coroutine teleports each child of object 146 to the
 * matching entry of the Tochki_dlya_shlemov list. Another assigns one volume value to every child
 * of object 375. The third runs a timed sequence in which door movement, a sound, an animation and
 * a helper object 541 are all tied to the teleport and turn of object 369. Each coroutine opens a
 * logger scope, closes it before its final one-frame yield, and logs between steps.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

using UnityEngine; 
using Varwin.Core.Behaviours.ConstructorLib;

namespace Varwin 
{
      public partial class LogicOfScene121 : SceneLogic  
      {
            // Variable "Взято в руки"
            private LogicVariable Vzyato_v_ruki;

            // Variable "текущий диалог"
            private LogicVariable Tekushchii_dialog;

            // Variable "зоны вращения"
            private LogicVariable Zoni_vrashcheniya;

            // Variable "счетчик для телепорта"
            private LogicVariable Schetchik_dlya_teleporta;

            // Variable "Речь"
            private LogicVariable Rech;

            // Variable "текущий диалог (банк)"
            private LogicVariable Tekushchii_dialog_bank;

            // Variable "кнопки с подсказками"
            private LogicVariable Knopki_s_podskazkami;

            // Variable "Точки для шлемов"
            private LogicVariable Tochki_dlya_shlemov;

            // Variable "Время"
            private LogicVariable Vremya;

            // Variable "секунди"
            private LogicVariable Sekundi;

      		// Method "Разместить шлемы"
            private System.Collections.IEnumerator Razmestit_shlemi()
            {
                IBlocklyLogger logger = BlocklyLogger.EnterScope("YvZVW!~u2u/RLZ%w(W1Z");
                {
                                logger.Log(@"Rt2vR9dRoPgjZttz*p`7");
                    
                        // Resetting the shared counter makes each run start again from the first
                        // point; without it a second run would begin indexing where the previous
                        // run stopped.
                        Schetchik_dlya_teleporta.Value = 0;
                        logger.Log(@"|pBtcXwJJbyF%1V1KS2`");
                        
                        // Children are paired with points by visit order. The counter, less one,
                        // is the zero-based list index.
                        foreach (var helmet in Collection.GetChildren(Collection.Get(146)))
                            {
                                logger.Log(@"(QX2c0|~#Vi$]DAX-%bJ");
                                
                        // Incrementing before the teleport lets the call below subtract one. The
                        // first child makes the counter 1 and goes to index 0, and the third goes
                        // to index 2. After the loop the counter equals the number of children.
                        Schetchik_dlya_teleporta.Value = VMath.Sum(Schetchik_dlya_teleporta.Value, 1);
                        logger.Log(@"[L?R:?|hoBXZeTRElm4J");
                        helmet.GetBehaviour<MotionBehaviour>().TeleportTo(VList.GetItem(Tochki_dlya_shlemov.Value, Schetchik_dlya_teleporta.Value - 1, false));
                    }
                    
                    
                    BlocklyLogger.ExitScope(logger);
                    // The logger scope is closed before this yield, so the coroutine finishes one
                    // frame after its work and log output.
                    yield return null;
                }
            }
      		// Method "Громкость"
            private System.Collections.IEnumerator Gromkost(object Uroven)
            {
                IBlocklyLogger logger = BlocklyLogger.EnterScope("DzyN$f8OogW;,uEAN]Rq");
                {
                                logger.Log(@"tlh+Pvg}vZFse}IbMZo-");
                    
                        foreach (var sound in Collection.GetChildren(Collection.Get(375)))
                            {
                                logger.Log(@"z}bVf=y},)3elwIa=|,A");
                                
                                // The same Uroven value goes unchanged to every child's Volume;
                                // nothing here converts or bounds it.
                                sound.Volume = Uroven;
                    
                    }
                    
                    
                    BlocklyLogger.ExitScope(logger);
                    yield return null;
                }
            }
      		// Method "лесник сходит с ума"
            private System.Collections.IEnumerator lesnik_skhodit_s_uma(object Dver, object kuda, object Povorot)
            {
                IBlocklyLogger logger = BlocklyLogger.EnterScope("Q0X8:[9RG(!Eh0Om=dEc");
                {
                                logger.Log(@"[9wu)%#Zt$F3vWRN+Q{j");
                    
                        
                        // Touch interaction on object 369 is turned off at the start and is not
                        // turned back on in this method.
                        Collection.Get(369).GetBehaviour<InteractionBehaviour>().TouchingSetter = InteractionBehaviour.Touching.Untouching;
                        
                        logger.Log(@"tWHl8=AK(fL)v3j(CJ{U");
                        
                        // StartCoroutine is not yielded here or at the animation below, so the
                        // sound and animation run alongside the following steps rather than before
                        // them.
                        this.StartCoroutine(Collection.Get(542).PlaySound());
                        
                        logger.Log(@"f5Oos(v0;T~@6K{4^azd");
                        
                        this.StartCoroutine(Collection.Get(369).EduBotCustomRuntimeAnimationController_0_PlayCustomAnimation(4, DynamicValueDictionary.Get("Varwin.Types.EduBot.EduBotCustomRuntimeAnimationController.PlayOptions.Once")));
                        
                        logger.Log(@"t(#0KdQ:x^pfB|s)-JxG");
                        
                        Collection.Get(541).Activate();
                        
                        logger.Log(@"]OV%RVqB:y}D_{*kiluZ");
                        
                        Collection.Get(541).Play();
                        
                        logger.Log(@"t,U?,=IR`MeZ3{`D5JB$");
                        
                        Collection.Get(370).Deactivate();
                        
                        logger.Log(@"Pq[e;f^!))Fzadd7;$S1");
                        
                        // This is yielded, so the door's 4-unit move along y must finish before
                        // the wait starts. Dver is dispatched dynamically, so an object without a
                        // matching GetBehaviour fails at runtime.
                        yield return this.StartCoroutine(((dynamic)Dver).GetBehaviour<MotionBehaviour>().MoveByAxisAtDistance(MotionBehaviour.Axis.y, 4, 4));
                        
                        logger.Log(@"tSceBa7CI-GC!18AKwy!");
                        
                        // WaitForSecondsRealtime counts unscaled time, so Time.timeScale does not
                        // stretch this one-second pause.
                        yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(1));
                        logger.Log(@"u+DF%Ak32]O=vP[^o#k1");
                        
                        // kuda is bound at runtime to a TeleportTo overload; the object is moved
                        // in place while its motion is hidden behind the door sequence.
                        Collection.Get(369).GetBehaviour<MotionBehaviour>().TeleportTo((dynamic)kuda);
                        logger.Log(@")0Pn#ieQ?ld:4bM#$7@c");
                        
                        // The turn is relative, by Povorot degrees about y, so repeated calls add
                        // up rather than set an absolute heading.
                        Collection.Get(369).GetBehaviour<RotateBehaviour>().RotateByDegreesOnAxis((dynamic)Povorot, RotateBehaviour.Axis.y);
                        logger.Log(@"Tr:j1zw%X#.6[lS-6Bfm");
                        
                        yield return new WaitForSecondsRealtime(DynamicCast.ConvertToFloat(1));
                        logger.Log(@"wS#ZIAD#3~+~/)~Kiwh*");
                        
                        Collection.Get(541).Stop();
                        logger.Log(@"ycQw$KPYxE8i(8B!Gp]*");
                        
                        Collection.Get(541).Deactivate();
                        
                        logger.Log(@"QmnA=2+20T!BExT59yNZ");
                        
                        // After being stopped and hidden, object 541 is parked at object 547's
                        // position, so its next activation begins from there.
                        Collection.Get(541).GetBehaviour<MotionBehaviour>().TeleportTo(Collection.Get(547));
                    
                    
                    BlocklyLogger.ExitScope(logger);
                    yield return null;
                }
            }
        }
}
