/*
 * Runs one 1024 by 768 match seeded with five asteroids and keeps one ship per player name,
 * creating it on that player's first message.
 */
using System;
using System.Collections.Generic;
using System.Json;
using SpaceShooterServer.Game;

namespace SpaceShooterServer
{
    public static class Program
    {
        /// <summary>
        /// Runs one match, a tick per line of input: a player's JSON message, or an empty line.
        /// </summary>
        public static void Main()
        {
            Match match = new Match(0) { Width = 1024, Height = 768 };
            for (int i = 0; i < 5; ++i)
            {
                Asteroid.Generate(match);
            }
            Dictionary<string, Ship> ships = new Dictionary<string, Ship>();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length > 0)
                {
                    // The line must be a JSON object with a string player field; its other fields
                    // are read as keys.
                    JsonObject message = (JsonObject)JsonValue.Parse(line);
                    string player = message["player"];
                    if (!ships.TryGetValue(player, out Ship ship))
                    {
                        ship = ships[player] = Ship.Create(match);
                    }
                    ship.Keyboard.Update(message);
                }
                // Blank lines still advance a tick, so keys held since the last message keep
                // acting; each tick prints every object's ToString joined by semicolons.
                match.Update();
                Console.WriteLine(string.Join("; ", match.Objects));
            }
        }
    }
}
