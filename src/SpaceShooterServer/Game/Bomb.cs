using System.Collections.Generic;

namespace SpaceShooterServer.Game
{
    public class Bomb : GameObject
    {
        private readonly HashSet<GameObject> hits = new HashSet<GameObject>(ReferenceEqualityComparer.Instance);

        public Ship Owner { get; set; }

        public override bool CheckCollision(GameObject other)
        {
            return !hits.Contains(other) && base.CheckCollision(other);
        }

        public bool OnCollision(Asteroid asteroid)
        {
            hits.Add(asteroid);
            asteroid.Destroy(Owner);
            return true;
        }
    }
}
