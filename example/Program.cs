using System;

namespace Example
{
    /// <summary>
    /// Plays the host: builds the scene, starts its logic and hands it the visitor's actions,
    /// one command a line from standard input, until the input ends.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var scene = new Scene();
            for (string line; (line = Console.ReadLine()) != null;) scene.Execute(line);
        }
    }
}
