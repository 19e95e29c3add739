/*
 * A player's ship steered each tick by its Keyboard. It moves four units per axis, stays clamped
 * inside the match, fires shots along its last heading and drops bombs, both paid for in Ammo, and
 * collects the ammo packs it touches. Create places it at the match centre and adds it to the
 * match, which Update needs because it reads Game's bounds.
 */
using System;
using System.Linq;
using SpaceShooterServer.Structures;

namespace SpaceShooterServer.Game
{
    public class Ship : GameObject
    {
        private const double Speed = 4;
        private const double ShotSpeed = 8;
        private const int BombCost = 5;

        /// <summary>
        /// The last non-zero heading, which starts as upward; shots fly along it even while the
        /// ship stands still.
        /// </summary>
        private Point direction = new Point { Y = -1 };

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
            // The color index is the count of ships already present, so the first ship gets
            // palette row 0.
            Ship ship = new Ship { X = start.X, Y = start.Y, Color = Colors.Predefined(match.Objects.OfType<Ship>().Count()) };
            match.Add(ship);
            return ship;
        }

        public override void Update()
        {
            int dx = (Keyboard.Right ? 1 : 0) - (Keyboard.Left ? 1 : 0);
            int dy = (Keyboard.Down ? 1 : 0) - (Keyboard.Up ? 1 : 0);
            if (dx != 0 || dy != 0)
            {
                direction = new Point { X = dx, Y = dy };
            }
            X = Math.Clamp(X + dx * Speed, 0, Game.Width);
            Y = Math.Clamp(Y + dy * Speed, 0, Game.Height);
            if (Keyboard.Shoot && Ammo > 0)
            {
                Ammo--;
                Game.Add(new Particle { X = X, Y = Y, Owner = this, Velocity = new Point { X = direction.X * ShotSpeed, Y = direction.Y * ShotSpeed } });
            }
            // Checked after the shot, so with 10 ammo and both keys held the ship pays 1 and then
            // 5, leaving 4.
            if (Keyboard.Bomb && Ammo >= BombCost)
            {
                Ammo -= BombCost;
                Game.Add(new Bomb { X = X, Y = Y, Owner = this });
            }
        }

        public bool OnCollision(Ammopack pack)
        {
            Ammo += pack.Ammo;
            pack.Alive = false;
            return true;
        }

        public override string ToString()
        {
            return $"{base.ToString()} {Color.Primary} ammo {Ammo} score {Score}";
        }
    }
}
