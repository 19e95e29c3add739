/*
 * Drives the server end to end through redirected console streams, and directly through a Match,
 * to check movement, shooting, scoring and ammo pickup.
 */
using System;
using System.IO;
using System.Json;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using SpaceShooterServer;
using SpaceShooterServer.Game;

namespace Test
{
    [TestClass]
    public class ServerTests
    {
        [TestMethod]
        public void MainMovesShipByKey()
        {
            Console.SetIn(new StringReader("{\"player\":\"ann\",\"right\":true}\n\n"));
            StringWriter output = new StringWriter();
            Console.SetOut(output);

            Program.Main();

            string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
            Assert.HasCount(2, lines);
            // The ship starts at the centre, 512,384. The first tick moves it 4 to the right, and
            // the blank line's tick keeps the key held, giving 520.
            Assert.Contains("Ship 516,384", lines[0]);
            Assert.Contains("Ship 520,384", lines[1]);
        }

        [TestMethod]
        public void ShotDestroysAsteroidAndShipTakesAmmopack()
        {
            Match match = new Match(0);
            match.Width = 1000;
            match.Height = 1000;
            Ship ship = Ship.Create(match);
            Asteroid asteroid = Asteroid.Generate(match);
            asteroid.X = 500;
            asteroid.Y = 400;
            ship.Keyboard.Update(new JsonObject { { "shoot", true } });

            // Shots leave 500,500 moving up at 8 per tick. The first one reaches 500,420 on tick
            // 11, within the combined radius of 22 from the asteroid, after all 10 ammo has been
            // spent.
            for (int i = 0; i < 20; ++i)
            {
                match.Update();
            }

            Assert.IsFalse(match.Objects.Exists(obj => obj is Asteroid));
            Assert.AreEqual(Asteroid.Points, ship.Score);
            Assert.IsTrue(match.Objects.Exists(obj => obj is InfoText text && text.Color == ship.Color.Primary));
            Ammopack pack = match.Objects.OfType<Ammopack>().Single();

            int ammo = ship.Ammo;
            ship.Keyboard.Update(new JsonObject { { "shoot", false } });
            ship.X = pack.X;
            ship.Y = pack.Y;
            // With ammo at 0 and the ship on top of the pack, one tick adds the pack's 5.
            match.Update();

            Assert.AreEqual(ammo + pack.Ammo, ship.Ammo);
            Assert.IsFalse(match.Objects.Exists(obj => obj is Ammopack));
        }
    }
}
