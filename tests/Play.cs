/*
 * Helpers the tests share: they build the example's scene from text commands, capture what
 * commands print, and read the scene's objects by numeric id through the static Collection rather
 * than through the Scene instance.
 */
using System;
using System.IO;
using System.Linq;
using Example;
using Varwin;
using Varwin.Types;
using Xunit;

// The scene, the engine's clock and the console are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The example's scene, driven through its own command handler.</summary>
    static class Play
    {
        static readonly string[] LineStarts = { "Привет", "Здесь", "В мире", "Все модели", "В первом", "Когда будете", "Во втором", "Устройства", "Как и прежде" };

        public static Scene Scene(params string[] commands)
        {
            var scene = new Scene();
            foreach (var command in commands) scene.Execute(command);
            return scene;
        }

        /// <summary>What the commands print.</summary>
        public static string Output(Scene scene, params string[] commands)
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                foreach (var command in commands) scene.Execute(command);
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        /// <summary>The dialogue line that panel 374 shows, 1 to 9.</summary>
        public static int Line() => Array.FindIndex(LineStarts, start => ((string)Collection.Get(374).PanelText ?? "").StartsWith(start)) + 1;

        public static SoundWrapper Speech(int line) => (SoundWrapper)Children(375)[line - 1];

        public static WrapperList Children(int id) => Collection.GetChildren((Wrapper)Collection.Get(id));

        public static Wrapper Child(int id, int index) => Children(id)[index];

        public static System.Numerics.Vector3 Position(int id) => ((Wrapper)Collection.Get(id)).gameObject.Position;

        /// <summary>
        /// The object's name serves as its id: tests pass it back into commands and parse it with
        /// int.Parse.
        /// </summary>
        public static string Id(Wrapper wrapper) => wrapper.gameObject.Name;
    }
}
