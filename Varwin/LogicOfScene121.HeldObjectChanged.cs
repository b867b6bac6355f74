/*
 * Runs as a coroutine when a watched value changes. If the new value equals false or true, it
 * waits for object 349 to play its sound, then waits for that object's StopCoroutine, logging each
 * step inside one scope.
 */
using System;
using System.Collections;
using System.Reflection;
using Microsoft.CSharp.RuntimeBinder;
using UnityEngine;
using Varwin;
using Varwin.Data.ServerData;
using Varwin.Models.Data;
using Varwin.PUN;
using Varwin.Public;
using Varwin.WWW;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using Debug = UnityEngine.Debug;
using Mathf = UnityEngine.Mathf;
using Object = UnityEngine.Object;

namespace Varwin
{
    public partial class LogicOfScene121 : SceneLogic
    {
        private IEnumerator OnValueChanged__Vzyato_v_ruki(dynamic oldValue, dynamic newValue)
        {
            // The scope opened here is closed by ExitScope at the end.
            IBlocklyLogger logger = BlocklyLogger.EnterScope(@")[??MfuQ}?iWPfZ7gGPr");
            logger.Log(@"}plf1dZ-_09D+^oG*f%x");
            logger.Log(@"HU66E428}x?BhNi(O7Oi");
            // Passes when newValue equals false or true under VCompare's comparison; any other
            // value skips the sound.
            if (VCompare.NotEmpty(VCompare.NotEmpty(VCompare.Equals(newValue, false)) || VCompare.NotEmpty(VCompare.Equals(newValue, true))))
            {
                logger.Log(@"EE8/$iV~UxyK1Ix]upG-");
                // Yielding the started coroutine makes this one wait until PlaySound finishes.
                yield return this.StartCoroutine(Collection.Get(349).PlaySound());
            }

            logger.Log(@"~JG*3eu,n3@9YflpqmhA");
            // Runs whether or not the sound branch was taken.
            yield return this.StartCoroutine(Collection.Get(349).StopCoroutine());

            BlocklyLogger.ExitScope(logger);
            yield return true;
        }

    }
}
#pragma warning restore 108, 109
