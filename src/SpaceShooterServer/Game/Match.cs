/*
 * Holds one match's objects and advances them one tick at a time. Each object updates first, then
 * every ordered pair of live, overlapping objects goes to a type-specific OnCollision, and dead or
 * out-of-bounds objects are removed last. Objects join through Add, which sets the Game
 * back-reference they rely on.
 */
using System.Collections.Generic;
using System.Linq;
using SpaceShooterServer.Structures;

namespace SpaceShooterServer.Game
{
    public class Match
    {
        public Match(int id)
        {
            Id = id;
        }

        public int Id { get; }
        public int Width { get; set; }
        public int Height { get; set; }
        public List<GameObject> Objects { get; } = new List<GameObject>();

        public Point StartingPosition()
        {
            return new Point { X = Width / 2.0, Y = Height / 2.0 };
        }

        public void Update()
        {
            // Iterates a copy so that objects added during updates, such as new shots, don't break
            // the loop; they first move on the next tick.
            Objects.ToList().ForEach(obj => obj.Update());
            GameObject[] objects = Objects.ToArray();
            foreach (GameObject a in objects)
            {
                foreach (GameObject b in objects)
                {
                    // Each pair is tried in both orders, and Alive is checked again so an object
                    // destroyed earlier in this loop takes no further hits.
                    if (a != b && a.Alive && b.Alive && a.CheckCollision(b))
                    {
                        PerformCollision(a, b);
                    }
                }
            }
            Objects.RemoveAll(obj => !obj.Alive || obj.X < 0 || obj.Y < 0 || obj.X > Width || obj.Y > Height);
        }

        public void Add(GameObject obj)
        {
            obj.Game = this;
            Objects.Add(obj);
        }

        /// <summary>
        /// Runs the OnCollision of a's class that fits b's type; true when they interacted.
        /// </summary>
        public bool PerformCollision(GameObject a, GameObject b)
        {
            return ((dynamic)a).OnCollision((dynamic)b);
        }

        public Ship ClosestEnemy(Ship ship)
        {
            return Objects.OfType<Ship>().Where(other => other != ship)
                .OrderBy(other => double.Hypot(other.X - ship.X, other.Y - ship.Y)).FirstOrDefault();
        }
    }
}
