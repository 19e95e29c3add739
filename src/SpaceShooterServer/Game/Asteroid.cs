using System;

namespace SpaceShooterServer.Game
{
    public class Asteroid : GameObject
    {
        public const int Points = 10;

        public Asteroid()
        {
            Radius = 20;
        }

        public static Asteroid Generate(Match match)
        {
            Asteroid asteroid = new Asteroid { X = Random.Shared.NextDouble() * match.Width, Y = Random.Shared.NextDouble() * match.Height };
            match.Add(asteroid);
            return asteroid;
        }

        /// <summary>
        /// Destroyed by a shot or a bomb of the given ship, which gets the points.
        /// </summary>
        public void Destroy(Ship by)
        {
            Alive = false;
            if (by != null)
            {
                by.Score += Points;
                InfoText.Add(this, "+" + Points, 30, by);
            }
            Game?.Add(new Ammopack { X = X, Y = Y });
        }
    }
}
