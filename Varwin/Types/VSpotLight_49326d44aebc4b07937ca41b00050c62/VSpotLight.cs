using UnityEngine;
using Varwin.Core.Behaviours.ConstructorLib;
namespace Varwin.Types.VSpotLight_49326d44aebc4b07937ca41b00050c62
{
    /// <summary>
    /// The spot light object: each setting that the wrapper forwards is applied to the object's Light.
    /// </summary>
    public class VSpotLight : Varwin.Public.VarwinObject
    {
        Light Light => GetComponent<Light>();

        public float RangeBlockly { set => Light.range = value; }

        public float IntensityBlockly { set => Light.intensity = value; }

        public Color ColorBlockly { set => Light.color = value; }

        public LightBehaviour.ShadowType ShadowTypeBlockly { set => Light.shadows = (LightShadows)value; }

        public float ChangeShadowStrength { set => Light.shadowStrength = value; }

        public float Angle
        {
            get => Light.spotAngle;
            set => Light.spotAngle = value;
        }
    }
}
