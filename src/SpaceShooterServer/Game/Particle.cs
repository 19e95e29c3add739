/*
 * A shot of radius 2 that dies on hitting an asteroid, destroying it and crediting Owner.
 */
namespace SpaceShooterServer.Game
{
    public class Particle : GameObject
    {
        public Particle()
        {
            Radius = 2;
        }

        public Ship Owner { get; set; }

        public bool OnCollision(Asteroid asteroid)
        {
            Alive = false;
            asteroid.Destroy(Owner);
            return true;
        }
    }
}
