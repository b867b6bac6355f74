/*
 * Wraps a spot light object so its settings can be changed through dynamic values. The constructor
 * takes the descriptor component from the given game object, finds the light behaviour among its
 * children, and picks named components from the descriptor's component list. It then registers the
 * three shadow type values in a dynamic value dictionary. Each property setter validates and
 * converts the incoming value to the declared type. On success it forwards the value to the light
 * inside a try/catch helper tied to the descriptor's game object; otherwise it logs an error
 * naming the wrapper, the value and the property. Only Angle can also be read.
 */
using System.Linq;
using UnityEngine.UI;
namespace Varwin.Types.VSpotLight_49326d44aebc4b07937ca41b00050c62
{
    public class VSpotLightWrapper : Wrapper
    {
        /// <summary>
        /// Source of both the light behaviour and the named components, and its game object is
        /// passed as context to every try/catch helper call.
        /// </summary>
        public readonly Varwin.Public.VarwinObjectDescriptor VarwinObjectDescriptor;
        /// <summary>
        /// Every setter and the Angle getter forward to this light behaviour.
        /// </summary>
        public readonly VSpotLight VSpotLight_39639212;
        /// <summary>
        /// This and the next three fields stay null when the descriptor lists no component with the
        /// matching name.
        /// </summary>
        public readonly CanvasScaler CanvasScaler_0;
        public readonly GraphicRaycaster GraphicRaycaster_0;
        public readonly Text Text_0;
        public readonly Unity.Netcode.NetworkObject NetworkObject_0;
        
        public VSpotLightWrapper(UnityEngine.GameObject gameObject) : base(gameObject)
        {
            VarwinObjectDescriptor = gameObject.GetComponent<Varwin.Public.VarwinObjectDescriptor>();
            // The true argument lets the search include inactive children. The explicit cast
            // requires the first VarwinObject found to be a VSpotLight.
            VSpotLight_39639212 = (VSpotLight)VarwinObjectDescriptor.GetComponentInChildren<Varwin.Public.VarwinObject>(true);
            // FirstOrDefault takes the first entry whose Name matches. With no match the
            // null-conditional operator yields null instead of throwing, so the cast stores null.
            CanvasScaler_0 = (UnityEngine.UI.CanvasScaler)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "CanvasScaler_0")?.Component;
            GraphicRaycaster_0 = (UnityEngine.UI.GraphicRaycaster)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "GraphicRaycaster_0")?.Component;
            Text_0 = (UnityEngine.UI.Text)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "Text_0")?.Component;
            NetworkObject_0 = (Unity.Netcode.NetworkObject)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "NetworkObject_0")?.Component;
            // Each ShadowType value is stored under its fully qualified name as a string key. The
            // three calls cover None, Hard and Soft.
            DynamicValueDictionary.Set("Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.None", Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.None);
            DynamicValueDictionary.Set("Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.Hard", Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.Hard);
            DynamicValueDictionary.Set("Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.Soft", Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.Soft);
        }


        /// <summary>
        /// light range to 
        /// </summary>
        [Variable("light range to ", ko: "의 빛의 범위 ", zh: "光範圍到", ru: "дальность света")]
        [SourceTypeContainer(typeof(float))]
        public dynamic RangeBlockly
        {
            set
            {
                // Validation converts the dynamic input to float. Only a converted value reaches
                // the light; the original input is never assigned.
                if (Validation.ValidateAndConvert(value, typeof(float), out dynamic __convertedValue))
                {
                    DebugUtils.ExecuteActionWithTryCatch(delegate {
                        VSpotLight_39639212.RangeBlockly = (float)(__convertedValue);
                    }, VarwinObjectDescriptor.gameObject);
                    // Returning here keeps the error log below from running after a successful
                    // assignment.
                    return;
                }
                // Reached only when validation fails, so the light keeps its previous range.
                UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, nameof(RangeBlockly)));
            }
        }

        /// <summary>
        /// light intensity to 
        /// </summary>
        [Variable("light intensity to ", ko: "의 빛의 강도 ", zh: "光強度為", ru: "интенсивность света")]
        [SourceTypeContainer(typeof(float))]
        public dynamic IntensityBlockly
        {
            set
            {
                // Same pattern as the range setter: the float is forwarded to the light's
                // intensity only after conversion succeeds.
                if (Validation.ValidateAndConvert(value, typeof(float), out dynamic __convertedValue))
                {
                    DebugUtils.ExecuteActionWithTryCatch(delegate {
                        VSpotLight_39639212.IntensityBlockly = (float)(__convertedValue);
                    }, VarwinObjectDescriptor.gameObject);
                    return;
                }
                UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, nameof(IntensityBlockly)));
            }
        }

        /// <summary>
        /// glow color to 
        /// </summary>
        [Variable("glow color to ", ko: "의 불빛 색 ", zh: "發光顏色到", ru: "цвет свечения")]
        [SourceTypeContainer(typeof(UnityEngine.Color))]
        public dynamic ColorBlockly
        {
            set
            {
                // The conversion target here is UnityEngine.Color rather than float, so the value
                // must validate as a colour.
                if (Validation.ValidateAndConvert(value, typeof(UnityEngine.Color), out dynamic __convertedValue))
                {
                    DebugUtils.ExecuteActionWithTryCatch(delegate {
                        VSpotLight_39639212.ColorBlockly = (UnityEngine.Color)(__convertedValue);
                    }, VarwinObjectDescriptor.gameObject);
                    return;
                }
                UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, nameof(ColorBlockly)));
            }
        }

        /// <summary>
        /// shadows type to 
        /// </summary>
        [Variable("shadows type to ", ko: "의 그림자 유형 ", zh: "陰影類型為", ru: "тип теней")]
        [SourceTypeContainer(typeof(Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType))]
        public dynamic ShadowTypeBlockly
        {
            set
            {
                // The input must convert to a ShadowType. This matches the type of the three
                // values registered in the constructor.
                if (Validation.ValidateAndConvert(value, typeof(Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType), out dynamic __convertedValue))
                {
                    DebugUtils.ExecuteActionWithTryCatch(delegate {
                        VSpotLight_39639212.ShadowTypeBlockly = (Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType)(__convertedValue);
                    }, VarwinObjectDescriptor.gameObject);
                    return;
                }
                UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, nameof(ShadowTypeBlockly)));
            }
        }

        /// <summary>
        /// shadow intensity to
        /// </summary>
        [Variable("shadow intensity to", ko: "의 그림자 강도", zh: "影子強度", ru: "интенсивность тени")]
        [SourceTypeContainer(typeof(float))]
        public dynamic ChangeShadowStrength
        {
            set
            {
                // Unlike the other setters, this property's name does not end in Blockly. It
                // forwards to the light member with the same name.
                if (Validation.ValidateAndConvert(value, typeof(float), out dynamic __convertedValue))
                {
                    DebugUtils.ExecuteActionWithTryCatch(delegate {
                        VSpotLight_39639212.ChangeShadowStrength = (float)(__convertedValue);
                    }, VarwinObjectDescriptor.gameObject);
                    return;
                }
                UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, nameof(ChangeShadowStrength)));
            }
        }

        /// <summary>
        /// spotlight angle to 
        /// </summary>
        [IgnoreLogicEditorGetter]
        [Variable("spotlight angle to ", ko: "의 스포트라이트 각도 ", zh: "聚光燈角度", ru: "угол прожектора")]
        [SourceTypeContainer(typeof(float))]
        public dynamic Angle
        {
            // The read goes through the try/catch helper with the descriptor's game object, and
            // the helper's return value becomes the property value.
            get => DebugUtils.ExecuteFunctionWithTryCatch(delegate {
                return VSpotLight_39639212.Angle;
            }, VarwinObjectDescriptor.gameObject);

            set
            {
                // For example, an input that converts to 45 as a float is passed to the light's
                // Angle unchanged. An input that fails conversion only produces the error log.
                if (Validation.ValidateAndConvert(value, typeof(float), out dynamic __convertedValue))
                {
                    DebugUtils.ExecuteActionWithTryCatch(delegate {
                        VSpotLight_39639212.Angle = (float)(__convertedValue);
                    }, VarwinObjectDescriptor.gameObject);
                    return;
                }
                UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, nameof(Angle)));
            }
        }
    }
}
