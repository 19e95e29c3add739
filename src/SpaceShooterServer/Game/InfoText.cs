/*
 * A floating label in its ship's primary color that rises one unit per tick and expires after
 * Ticks updates; Update skips the base, so Velocity is ignored.
 */
namespace SpaceShooterServer.Game
{
    public class InfoText : GameObject
    {
        public string Text { get; set; }
        public string Color { get; set; }
        public int Ticks { get; set; }

        public static InfoText Add(GameObject at, string text, int ticks, Ship ship)
        {
            // ship must not be null, because the label's color is read from it.
            InfoText info = new InfoText { X = at.X, Y = at.Y, Text = text, Ticks = ticks, Color = ship.Color.Primary };
            at.Game?.Add(info);
            return info;
        }

        public override void Update()
        {
            Y--;
            if (--Ticks <= 0)
            {
                Alive = false;
            }
        }

        public override string ToString()
        {
            return $"{base.ToString()} {Text} {Color}";
        }
    }
}
