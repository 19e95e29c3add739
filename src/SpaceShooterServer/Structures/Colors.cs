/*
 * Player colors come from a fixed table of four primary and secondary hex pairs, picked by index.
 */
namespace SpaceShooterServer.Structures
{
    public class Colors
    {
        private static readonly string[,] palette =
        {
            { "#ff4040", "#802020" },
            { "#40ff40", "#208020" },
            { "#4080ff", "#204080" },
            { "#ffff40", "#808020" }
        };

        public string Primary { get; set; }
        public string Secondary { get; set; }

        public static Colors Predefined(int index)
        {
            // Wraps around the four rows: index 5 gives row 1.
            int row = index % palette.GetLength(0);
            return new Colors { Primary = palette[row, 0], Secondary = palette[row, 1] };
        }
    }
}
