/*
 * A mutable 2D position with value equality on X and Y; objects compared with == or != still
 * compare by reference.
 */
using System;

namespace SpaceShooterServer.Structures
{
    public class Point
    {
        public double X { get; set; }
        public double Y { get; set; }

        public override bool Equals(object obj)
        {
            return obj is Point other && other.X == X && other.Y == Y;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(X, Y);
        }
    }
}
