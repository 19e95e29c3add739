/*
 * A pickup of radius 8 whose Ammo, five by default, goes to the ship that touches it.
 */
namespace SpaceShooterServer.Game
{
    public class Ammopack : GameObject
    {
        public Ammopack()
        {
            Radius = 8;
        }

        public int Ammo { get; set; } = 5;
    }
}
