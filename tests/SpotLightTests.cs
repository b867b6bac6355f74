/*
 * Checks that values set on the spot light by set commands reach its Light component, and that a
 * value that cannot be converted is printed as an error and leaves the light as it was.
 */
using UnityEngine;
using Varwin;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class SpotLightTests
    {
        const int SpotLight = Example.Scene.SpotLightId;

        /// <summary>
        /// Read again on each use, so every assertion sees the component's current values.
        /// </summary>
        static Light Light => ((Wrapper)Collection.Get(SpotLight)).gameObject.GetComponent<Light>();

        [Fact]
        public void SettingsReachTheLight()
        {
            var scene = Scene(
                $"set {SpotLight} RangeBlockly 12",
                $"set {SpotLight} IntensityBlockly 2.5",
                $"set {SpotLight} ColorBlockly 1,0.5,0,1",
                $"set {SpotLight} ShadowTypeBlockly Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.Soft",
                $"set {SpotLight} ChangeShadowStrength 0.7",
                $"set {SpotLight} Angle 45");

            Assert.Equal(12f, Light.range);
            Assert.Equal(2.5f, Light.intensity);
            Assert.Equal(new Color(1, 0.5f, 0, 1), Light.color);
            Assert.Equal(LightShadows.Soft, Light.shadows);
            Assert.Equal(0.7f, Light.shadowStrength);
            // Carriage returns are removed so the check gives the same result on Windows line
            // endings.
            Assert.Equal("45\n", Output(scene, $"get {SpotLight} Angle").Replace("\r", ""));
        }

        [Fact]
        public void ValueThatDoesNotConvertIsLoggedAndLeavesTheLight()
        {
            var scene = Scene($"set {SpotLight} RangeBlockly 12");

            var output = Output(scene, $"set {SpotLight} RangeBlockly far", $"set {SpotLight} ShadowTypeBlockly Sharp");

            Assert.Equal(12f, Light.range);
            // Shadows stays at None because the only shadow value sent here, Sharp, was refused.
            Assert.Equal(LightShadows.None, Light.shadows);
            // A refused value is printed as Error, the wrapper and property name, and the text
            // that could not be taken.
            Assert.Contains("Error: VSpotLightWrapper.RangeBlockly cannot take far", output);
            Assert.Contains("Error: VSpotLightWrapper.ShadowTypeBlockly cannot take Sharp", output);
        }
    }
}
