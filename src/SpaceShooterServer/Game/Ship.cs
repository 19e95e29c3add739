using System.Linq;
using SpaceShooterServer.Structures;

namespace SpaceShooterServer.Game
{
    public class Ship : GameObject
    {
        public Ship()
        {
            Radius = 10;
        }

        public Keyboard Keyboard { get; } = new Keyboard();
        public Colors Color { get; set; }
        public int Ammo { get; set; } = 10;
        public int Score { get; set; }

        public static Ship Create(Match match)
        {
            Point start = match.StartingPosition();
            Ship ship = new Ship { X = start.X, Y = start.Y, Color = Colors.Predefined(match.Objects.OfType<Ship>().Count()) };
            match.Add(ship);
            return ship;
        }

        public bool OnCollision(Ammopack pack)
        {
            Ammo += pack.Ammo;
            pack.Alive = false;
            return true;
        }
    }
}
