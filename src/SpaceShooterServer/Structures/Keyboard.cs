/*
 * Held-key state for one ship, kept between messages so a key stays pressed until a message sets
 * it to false; Ship.Update reads it on every tick.
 */
using System.Json;

namespace SpaceShooterServer.Structures
{
    public class Keyboard
    {
        public bool Left { get; private set; }
        public bool Right { get; private set; }
        public bool Up { get; private set; }
        public bool Down { get; private set; }
        public bool Shoot { get; private set; }
        public bool Bomb { get; private set; }

        /// <summary>
        /// Takes the keys that the client sent; the others keep their state.
        /// </summary>
        public void Update(JsonObject keys)
        {
            Left = Read(keys, "left", Left);
            Right = Read(keys, "right", Right);
            Up = Read(keys, "up", Up);
            Down = Read(keys, "down", Down);
            Shoot = Read(keys, "shoot", Shoot);
            Bomb = Read(keys, "bomb", Bomb);
        }

        private static bool Read(JsonObject keys, string name, bool current)
        {
            // A missing key keeps its current value and a present one is cast to bool, so a
            // message holding only shoot leaves movement unchanged.
            return keys.TryGetValue(name, out JsonValue value) ? (bool)value : current;
        }
    }
}
