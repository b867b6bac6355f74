using System;
using System.IO;
using UnityEngine;
using Varwin;
using Varwin.Public;
using Varwin.Types.VSpotLight_49326d44aebc4b07937ca41b00050c62;
using Xunit;

namespace Tests
{
    public class SpotLightTests
    {
        static (VSpotLightWrapper, Light) BuildSpotLight()
        {
            var gameObject = new GameObject("spot light");
            gameObject.AddComponent<VarwinObjectDescriptor>();
            gameObject.AddComponent<VSpotLight>();
            var light = gameObject.AddComponent<Light>();
            return (new VSpotLightWrapper(gameObject), light);
        }

        [Fact]
        public void SettingsReachTheLight()
        {
            var (wrapper, light) = BuildSpotLight();

            wrapper.RangeBlockly = 12;
            wrapper.IntensityBlockly = "2.5";
            wrapper.ColorBlockly = new Color(1, 0.5f, 0, 1);
            wrapper.ShadowTypeBlockly = DynamicValueDictionary.Get("Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.Soft");
            wrapper.ChangeShadowStrength = 0.7;
            wrapper.Angle = 45;

            Assert.Equal(12f, light.range);
            Assert.Equal(2.5f, light.intensity);
            Assert.Equal(new Color(1, 0.5f, 0, 1), light.color);
            Assert.Equal(LightShadows.Soft, light.shadows);
            Assert.Equal(0.7f, light.shadowStrength);
            Assert.Equal(45f, (float)wrapper.Angle);
        }

        [Fact]
        public void ValueThatDoesNotConvertIsLoggedAndLeavesTheLight()
        {
            var (wrapper, light) = BuildSpotLight();
            wrapper.RangeBlockly = 12;
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                wrapper.RangeBlockly = "far";
                wrapper.ShadowTypeBlockly = "Sharp";
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Equal(12f, light.range);
            Assert.Equal(LightShadows.None, light.shadows);
            Assert.Contains("Error: VSpotLightWrapper.RangeBlockly cannot take far", output.ToString());
            Assert.Contains("Error: VSpotLightWrapper.ShadowTypeBlockly cannot take Sharp", output.ToString());
        }
    }
}
