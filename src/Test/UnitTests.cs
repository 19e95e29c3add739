using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using SpaceShooterServer.Structures;
using SpaceShooterServer.Game;
using System.Json;

namespace Test
{
    [TestClass]
    public class UnitTests
    {
        public UnitTests() { }

        private TestContext testContextInstance;

        /// <summary>
        /// Gets or sets the test context which provides
        /// information about and functionality for the current test run.
        /// </summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }

        #region Unit Test

        /// <summary>
        /// Checks that a ship spawns in the center of the match.
        /// </summary>
        [TestMethod]
        public void SpawnShipTest()
        {
            Match match = new Match(0);
            match.Width = 1000;
            match.Height = 1000;

            // On a 1000 by 1000 match, half of each dimension gives the expected (500,500).
            Point starting_position = match.StartingPosition();

            Assert.AreEqual(new Point() { X = 500, Y = 500 }, starting_position);
        }

        /// <summary>
        /// Tests if debug logqueue does not exceed the limit.
        /// </summary>
        [TestMethod]
        public void DebugLogCapacity()
        {
            int max = 10;
            Queue<string> queue = new Queue<string>(max);

            // Running max + 1 times forces exactly one eviction, so the test covers the overflow
            // path and not only the filling path.
            for (int i = 0; i < max + 1; ++i)
            {
                // The literal 10 equals max here, so one item is dequeued before each enqueue once
                // the queue is full, and the count never rises above max.
                if (queue.Count == 10)
                    queue.Dequeue();
                queue.Enqueue("Teststring");
            }

            Assert.AreEqual(max, queue.Count);
        }


        /// <summary>
        /// Sends a keyboard to the method "update"
        /// </summary>
        [TestMethod]
        public void SendKeyboardLeft()
        {
            Keyboard keyboard = new Keyboard();
            var d = new JsonObject {
                     {"bomb", true},
                     {"left", true},
                     {"right", false},                     
                     {"up", false},
                     {"down", false},
                     {"shoot", false}
            };

            keyboard.Update(d);

            Assert.AreEqual(keyboard.Left, true);
        }


        /// <summary>
        /// Sends a keyboard to the method "update"
        /// </summary>
        [TestMethod]
        public void SendKeyboardShoot()
        {
            Keyboard keyboard = new Keyboard();
            var d = new JsonObject {
                     {"bomb", true},
                     {"left", true},
                     {"right", false},                     
                     {"up", false},
                     {"down", false},
                     {"shoot", false}
            };

            keyboard.Update(d);

            Assert.AreEqual(keyboard.Shoot, false);
        }
        /// <summary>
        ///After sending a Keyboard test checks if the variables are initilized correctly
        /// </summary>
        [TestMethod]
        public void SendKeyboardReceived()
        {
            bool value = true;
            bool another = false;

            Keyboard keyboard = new Keyboard();

            // Only two of the six keys are supplied, so this test relies on Update accepting a
            // partial object.
            var d = new JsonObject{
                                         {"bomb", value},
                                         {"left", another}
            };

            keyboard.Update(d);

            Assert.AreEqual(keyboard.Bomb,value);
            Assert.AreEqual(keyboard.Left,another);
        }

        /// <summary>
        /// Testing dynamic cast failure with particle and ammopack
        /// </summary>
        [TestMethod]
        public void DynamicCastFailure()
        {
            Match match = new Match(0);
            Ammopack pack = new Ammopack();
            Particle particle = new Particle();
            
            // The ammopack is passed first and the particle second, while the success test passes
            // the particle first, so argument order is part of what these two tests cover.
            bool hasCollided = match.PerformCollision(pack, particle);

            //Make sure the collision failed
            Assert.IsFalse(hasCollided);
        }

        /// <summary>
        /// Testing dynamic cast success with particle and asteroid
        /// </summary>
        [TestMethod]
        public void DynamicCastSuccess()
        {
            Match match = new Match(0);
            Asteroid asteroid = new Asteroid();
            Particle particle = new Particle();

            bool hasCollided = match.PerformCollision(particle, asteroid);

            //Make sure the collision was succesfull
            Assert.IsTrue(hasCollided);
        }

        [TestMethod]
        public void CheckBombHitList()
        {
            Match match = new Match(0);
            // Width and height are set before Asteroid.Generate, which receives the match and may
            // place the asteroid using these bounds.
            match.Width = 1024;
            match.Height = 768;            
            
            Bomb bomb = new Bomb();
            bomb.Game = match;
            Asteroid asteroid = Asteroid.Generate(match);
            
            // The first collision should record the asteroid on the bomb, so the following check
            // for the same asteroid is expected to report no new hit.
            bomb.OnCollision(asteroid);

            bool hasCollided = bomb.CheckCollision(asteroid);
            Assert.IsFalse(hasCollided);
        }


        [TestMethod]
        public void InfoTextColor()
        {
            //Makes a default match
            Match match = new Match(0);
            match.Width = 1024;
            match.Height = 768;            
            
            
            //Asteroid
            Asteroid asteroid = Asteroid.Generate(match);
           
            //Ship color change
            Ship testship = Ship.Create(match);
            // The ship's primary colour is overwritten with a known predefined value so the
            // expected colour does not depend on what Ship.Create assigns.
            string TrueColor = Colors.Predefined(1).Primary;
            testship.Color.Primary = TrueColor;

            //Add infotext asteroid
            InfoText Text1 = InfoText.Add(asteroid, "", 00, testship);
    
            //Check if the information gotten from the asteroids infotext, it gets the correct ships color
            Assert.AreEqual(Text1.Color, TrueColor);

        }

        [TestMethod]
        public void ClosestEnemyWorks()
        {
            Match match = new Match(0);
            match.Width = 1000;
            match.Height = 1000;

            Ship me = Ship.Create(match);
            // All ships and the asteroid are placed on the diagonal, so their order by distance is
            // clear without rounding.
            me.X = 500;
            me.Y = 500;

            Ship far = Ship.Create(match);
            far.X = 100;
            far.Y = 100;

            Ship mid = Ship.Create(match);
            mid.X = 200;
            mid.Y = 200;

            Ship close = Ship.Create(match);
            close.X = 300;
            close.Y = 300;

            Asteroid rock = Asteroid.Generate(match);
            rock.X = 400;
            rock.Y = 400;

            // Distances from (500,500): close at (300,300) is about 283, mid about 424, far about
            // 566. The asteroid at (400,400) is nearer, at about 141, but it is not a ship and
            // must be ignored.
            Ship closestEnemy = match.ClosestEnemy(me);

            // The expected value is built from close's coordinates, so the assertion depends on
            // the position of the returned ship.
            Assert.AreEqual(new Point() { X = close.X, Y = close.Y }, closestEnemy);
        }


        #endregion



    }
}
