/*
 * The base of every match object: a point with a collision radius that moves by Velocity once per
 * tick and is removed by its Match once Alive turns false.
 */
using SpaceShooterServer.Structures;

namespace SpaceShooterServer.Game
{
    public class GameObject : Point
    {
        public Match Game { get; set; }
        public double Radius { get; set; }
        public Point Velocity { get; set; } = new Point();
        public bool Alive { get; set; } = true;

        public virtual void Update()
        {
            X += Velocity.X;
            Y += Velocity.Y;
        }

        public virtual bool CheckCollision(GameObject other)
        {
            // The circles must strictly overlap: with radii 10 and 8, objects collide at distance
            // 17.9 but not at 18.
            return double.Hypot(X - other.X, Y - other.Y) < Radius + other.Radius;
        }

        /// <summary>
        /// The fallback for pairs that don't interact.
        /// </summary>
        public bool OnCollision(GameObject other)
        {
            return false;
        }

        public override string ToString()
        {
            return $"{GetType().Name} {X:0},{Y:0}";
        }
    }
}
