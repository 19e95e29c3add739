/*
 * A blast that stays where it was dropped and grows its radius by 5 each tick from 0, dying on
 * reaching 100 after 20 ticks, and destroys each asteroid it overlaps, crediting Owner.
 */
using System.Collections.Generic;

namespace SpaceShooterServer.Game
{
    public class Bomb : GameObject
    {
        private const double MaxRadius = 100;

        /// <summary>
        /// Compared by reference, because Point equality would treat two distinct objects at the
        /// same spot as one.
        /// </summary>
        private readonly HashSet<GameObject> hits = new HashSet<GameObject>(ReferenceEqualityComparer.Instance);

        public Ship Owner { get; set; }

        public override void Update()
        {
            Radius += 5;
            if (Radius >= MaxRadius)
            {
                Alive = false;
            }
        }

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
