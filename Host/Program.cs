using System;

namespace Host
{
    /// <summary>
    /// The start: runs the game from the Title scene and reads the player's commands, one a line.
    /// Options: --prefs FILE (where PlayerPrefs persist; default playerprefs.json here), --seed N.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string prefs = "playerprefs.json";
            int seed = Environment.TickCount;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--prefs") prefs = args[i + 1];
                else if (args[i] == "--seed") seed = int.Parse(args[i + 1]);
            }
            var session = new Session(prefs, seed);
            Console.Write(session.Start());
            bool prompt = !Console.IsInputRedirected;
            string line;
            while (true)
            {
                if (prompt) Console.Write("> ");
                if ((line = Console.ReadLine()) == null || line.Trim() == "quit") break;
                Console.Write(session.Run(line));
            }
        }
    }
}
