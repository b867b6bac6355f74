/*
 * Builds a scene of placeholder objects under fixed ids, starts LogicOfScene121 on it, and turns
 * each text command into a call on those objects. The constructor resets the engine and the shared
 * Collection first, so an earlier scene's coroutines, frame count and ids are gone. Add then makes
 * every object: it places it, parents it, wraps it and registers it. Execute looks objects up by
 * id through Find and reaches wrapper properties by reflection for set and get, with Value turning
 * the command's text into a value. Show builds a state line whose extra fields depend on the
 * wrapper's type and on the behaviours the object has.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Numerics;
using UnityEngine;
using Varwin;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Public;
using Varwin.Types;
using Varwin.Types.CustomZone_610793b3a89e405daa2ecf1527337d5a;
using Varwin.Types.EduBot;
using Varwin.Types.VarwinImage_a04929dca29d4babbbd1fb979d93af47;
using Varwin.Types.VSpotLight_49326d44aebc4b07937ca41b00050c62;
using VarwinPlayer;

namespace Example
{
    /// <summary>
    /// The scene's placeholder objects under the ids that the logic names, the logic started as
    /// the host starts it, and the visitor's commands.
    /// </summary>
    public class Scene
    {
        public const int SpotLightId = 600;
        /// <summary>
        /// Ids for children that the logic doesn't name start at 1000, above every fixed id used
        /// here (the highest is 600), so the two ranges can't collide; each child takes the next
        /// one.
        /// </summary>
        int nextChildId = 1000;

        public Scene()
        {
            // Reset drops earlier coroutines and FrameEnded handlers and sets the clock to 0;
            // Clear empties both id maps, so a second Scene can't reach the first one's wrappers.
            Engine.Reset();
            Collection.Clear();
            // Id 2 is the player, which Execute fetches by that id for use, grab, drop and Show.
            Add(2, o => new PlayerWrapper(o));
            var helmets = Add(146, Plain);
            // Three children of 146 take ids 1000 to 1002.
            for (int i = 0; i < 3; i++) Add(nextChildId++, Plain, helmets);
            int[] points = { 36, 45, 54, 63, 280, 72, 81, 289, 298, 307, 90, 99, 108, 117, 126, 135, 270, 144 };
            int[] rotationZones = { 312, 314, 316, 318, 322, 324, 326, 328, 330, 332, 334, 336, 338, 340, 342, 344, 346, 348 };
            for (int i = 0; i < points.Length; i++)
            {
                // Each rotation zone ends at the position of the point with the same index, e.g.
                // zone 312 is set to point 36's position (360, 0, 0) instead of its own (3120, 0,
                // 0).
                Add(rotationZones[i], Zone).gameObject.Position = Add(points[i], Plain).gameObject.Position;
            }
            Add(157, Zone);
            Add(550, Zone);
            var exhibits = Add(367, Plain);
            // Arguments are evaluated left to right, so the outer inactive child takes its id
            // before the zone it sits under: child 1003 under zone 1004, then child 1005 under
            // zone 1006, both zones under 367.
            for (int i = 0; i < 2; i++) Add(nextChildId++, Plain, Add(nextChildId++, Zone, exhibits), false);
            Add(219, o => new ButtonWrapper(o));
            Add(221, o => new TextWrapper(o));
            Add(374, o => new PanelWrapper(o));
            // Objects that start inactive ignore Use, Touch and Untouch until something activates
            // them.
            Add(370, Plain, active: false);
            foreach (int id in new[] { 349, 542, 544, 546, 555 }) Add(id, Sound);
            var speech = Add(375, Plain);
            // Nine sounds under 375 take ids 1007 to 1015.
            for (int i = 0; i < 9; i++) Add(nextChildId++, Sound, speech);
            Add(541, Sound, active: false);
            foreach (int id in new[] { 547, 562, 8, 552, 560 }) Add(id, Plain);
            Add(369, o => new EduBotWrapper(o));
            foreach (int id in new[] { 377, 381, 385, 515, 517 }) Add(id, Image);
            foreach (int id in new[] { 379, 383 }) Add(id, Image, active: false);
            int[] hintButtons =
            {
                390, 388, 398, 395, 405, 402, 416, 419, 412, 409, 426, 423,
                508, 511, 504, 501, 497, 494, 490, 487, 483, 480, 478, 472,
                468, 465, 461, 458, 454, 451, 447, 444, 440, 437, 433, 430
            };
            // Each of the 36 hint buttons is an image with two inactive plain children; together
            // they take ids 1016 to 1087.
            foreach (int id in hintButtons)
            {
                var button = Add(id, Image);
                Add(nextChildId++, Plain, button, false);
                Add(nextChildId++, Plain, button, false);
            }
            // VSpotLight reads its Light through GetComponent on every set, so without the Light
            // component added here its setters would hit null; Show reads the same component.
            Add(SpotLightId, o =>
            {
                o.AddComponent<VarwinObjectDescriptor>();
                o.AddComponent<VSpotLight>();
                o.AddComponent<Light>();
                return new VSpotLightWrapper(o);
            });
            // StartLogic runs Setup, Events and Run up to its first yield right away, so every
            // object that the logic looks up by id has to be registered before this line.
            new GameObject("LogicOfScene121").AddComponent<LogicOfScene121>().StartLogic();
        }

        static Wrapper Plain(GameObject o) => new Wrapper(o);
        static Wrapper Zone(GameObject o) => new CustomZoneWrapper(o);
        static Wrapper Sound(GameObject o) => new SoundWrapper(o);
        static Wrapper Image(GameObject o) => new VarwinImageWrapper(o);

        // Every object stands apart from the others at ten times its id along x.
        static Wrapper Add(int id, Func<GameObject, Wrapper> create, Wrapper parent = null, bool active = true)
        {
            // The name is the id as text; Show prints it for the held object.
            var gameObject = new GameObject(id.ToString()) { Active = active, Position = new Vector3(10 * id, 0, 0) };
            gameObject.SetParent(parent?.gameObject);
            var wrapper = create(gameObject);
            // Register overwrites an id that is already taken, so a repeated id would leave only
            // the later wrapper reachable by id.
            Collection.Register(id, wrapper);
            return wrapper;
        }

        /// <summary>
        /// A non-number or an unregistered id gives an ArgumentException, which Execute prints as a
        /// "cannot" line.
        /// </summary>
        static Wrapper Find(string id) =>
            (int.TryParse(id, out int number) ? Collection.Get(number) : null) ?? throw new ArgumentException($"unknown id: {id}");

        /// <summary>Runs one command; a wrong one says so in one line.</summary>
        public void Execute(string line)
        {
            // RemoveEmptyEntries lets extra spaces pass, and a blank line does nothing.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return;
            PlayerWrapper player = Collection.Get(2);
            try
            {
                switch (words[0])
                {
                    // The time is rounded to whole frames: "wait 1.5" runs 1.5 / 0.05 = 30 frames,
                    // while "wait 0.02" rounds 0.4 to 0 and runs none.
                    case "wait": Engine.Run(double.Parse(words[1], CultureInfo.InvariantCulture)); break;
                    // Only the position is copied; the rotation stays as it was.
                    case "goto": Find(words[1]).gameObject.Position = Find(words[2]).gameObject.Position; break;
                    case "use": Find(words[1]).GetBehaviour<InteractionBehaviour>().Use(player); break;
                    case "touch": Find(words[1]).GetBehaviour<InteractionBehaviour>().Touch(); break;
                    case "untouch": Find(words[1]).GetBehaviour<InteractionBehaviour>().Untouch(); break;
                    case "click": ((ButtonWrapper)Find(words[1])).Click(int.Parse(words[2])); break;
                    case "grab": player.Grab(Find(words[1])); break;
                    case "drop": player.Drop(); break;
                    // The value text is everything after the property name, rejoined with single
                    // spaces, so text that contains spaces survives the split.
                    case "set": Property(words).SetValue(Find(words[1]), Value(string.Join(" ", words.Skip(3)))); break;
                    case "get": Console.WriteLine(Property(words).GetValue(Find(words[1]))); break;
                    case "show": Console.WriteLine(Show(words[1], Find(words[1]))); break;
                    default: Console.WriteLine($"unknown command: {words[0]}"); break;
                }
            }
            catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException || e is InvalidCastException)
            {
                Console.WriteLine($"cannot {line}: {e.Message}");
            }
        }

        /// <summary>
        /// Lookup is by exact, case-sensitive public property name on the wrapper's runtime type.
        /// </summary>
        static System.Reflection.PropertyInfo Property(string[] words) =>
            Find(words[1]).GetType().GetProperty(words[2]) ?? throw new ArgumentException($"no property {words[2]}");

        // A DynamicValueDictionary key gives its value, a number a number, r,g,b,a a Color, anything else the text.
        static object Value(string text)
        {
            // A colour is tried first, so "1,0,0,1" becomes a Color; under the invariant culture a
            // comma is never a decimal sign, so "0,5" fails both numeric checks and is looked up
            // as a key or kept as text.
            var parts = text.Split(',');
            if (parts.Length == 4 && parts.All(p => float.TryParse(p, NumberStyles.Float, CultureInfo.InvariantCulture, out _)))
            {
                var c = parts.Select(p => float.Parse(p, CultureInfo.InvariantCulture)).ToArray();
                return new Color(c[0], c[1], c[2], c[3]);
            }
            // Every number comes out as a double, so "3" gives 3.0 and not an int.
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number)) return number;
            // A key comes before plain text; a key that is missing or holds null gives the text
            // itself back.
            return DynamicValueDictionary.Get(text) ?? text;
        }

        static string Show(string id, Wrapper wrapper)
        {
            var o = wrapper.gameObject;
            var parts = new System.Collections.Generic.List<string>
            {
                $"{id} {wrapper.GetType().Name}", o.Active ? "active" : "inactive", $"position {Format(o.Position)}", $"rotation {Format(o.Rotation)}"
            };
            switch (wrapper)
            {
                case TextWrapper text: parts.Add($"text \"{text.BlocklyText}\""); break;
                case PanelWrapper panel: parts.Add($"text \"{panel.PanelText}\""); break;
                // Invariant formatting keeps a decimal dot whatever the machine's culture; the
                // time shows at most two decimals, e.g. 1.257 as 1.26.
                case SoundWrapper sound: parts.Add(FormattableString.Invariant($"sound {(sound.IsPlaying ? "playing" : "stopped")} at {sound.Time:0.##} s, volume {sound.Volume}")); break;
                // The count check keeps Last from throwing on an empty list, which shows as none.
                case EduBotWrapper bot: parts.Add($"animation {(bot.Animations.Count > 0 ? bot.Animations.Last().ToString() : "none")}"); break;
                case PlayerWrapper player:
                    parts.Add(FormattableString.Invariant($"pointer length {player.PointerSettings_0_PointerLenght}, holding {player.HeldObject?.gameObject.Name ?? "nothing"}"));
                    break;
                // The light is read straight from its component because most VSpotLight properties
                // can only be set.
                case VSpotLightWrapper:
                    var light = o.GetComponent<Light>();
                    parts.Add(FormattableString.Invariant($"light range {light.range}, intensity {light.intensity}, colour {light.color}, shadows {light.shadows}, shadow strength {light.shadowStrength}, angle {light.spotAngle}"));
                    break;
            }
            // A behaviour is there only once something added it, e.g. GetBehaviour on the first
            // use or touch, so an untouched object shows no touching field.
            if (o.GetComponent<VisualizationBehaviour>() is { } visualization) parts.Add($"colour {visualization.Color}");
            if (o.GetComponent<InteractionBehaviour>() is { } interaction) parts.Add($"touching {interaction.TouchingSetter}");
            return string.Join(", ", parts);
        }

        /// <summary>
        /// At most two decimals and no trailing zeros: (3120, 0, 0) or (1.5, 0, 0).
        /// </summary>
        static string Format(Vector3 v) => FormattableString.Invariant($"({v.X:0.##}, {v.Y:0.##}, {v.Z:0.##})");
    }
}
