/*
 * Tests one shared Game that GameFixture creates and steps past the splash. Parallel runs are
 * turned off because every test drives that same instance and the process's standard error. Each
 * test reaches play through Play, which goes through the menu into NewGame, so every test starts a
 * fresh game on that instance. Helpers build input: Step gives keys with no button down, Click
 * gives a press then a release, Hit sends the ball into a brick, and CatchPowerup drops a power-up
 * onto the paddle. Stderr captures file descriptor 2 so the volume keys' output can be checked.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BreakingoutGame.Tests
{
    /// <summary>
    /// The one Game of the test run, as Program starts it; its GraphicsDevice needs a display
    /// (Xvfb). It is run up to the menu, counting the updates that the splash takes.
    /// </summary>
    public class GameFixture : IDisposable
    {
        public Game Game = new Game();
        public int SplashUpdates;

        public GameFixture()
        {
            // RunOneFrame initialises the game, which loads content, before any Step uses the
            // splash, paddle or ball.
            Game.RunOneFrame();
            // The paddle follows the pointer: below the middle of the bricks.
            Mouse.SetPosition(400, 500);
            // The cap of 2000 stops a splash that never ends from hanging the run;
            // SplashReachesTheMenuInItsTime then fails on the count.
            while (Game.state == Game.Screen.Splash && SplashUpdates < 2000)
            {
                GameTests.Step(Game);
                SplashUpdates++;
            }
        }

        public void Dispose()
        {
            Game.Dispose();
        }
    }

    /// <summary>
    /// Each test drives the game one update at a time with the input it is given.
    /// </summary>
    public class GameTests : IClassFixture<GameFixture>
    {
        readonly GameFixture fixture;

        public GameTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// A zero total time and 1/60 of a second elapsed for every step.
        /// </summary>
        static readonly GameTime Frame = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1 / 60.0));
        static readonly Rectangle Screen = new Rectangle(0, 0, 800, 600);

        internal static void Step(Game game, params Keys[] keys)
        {
            // The default MouseState has the left button released, so a Step after a Click brings
            // the button back up and the next Click is a fresh press.
            game.Step(Frame, new KeyboardState(keys), new MouseState());
        }

        static void Click(Game game)
        {
            MouseState pressed = new MouseState(0, 0, 0, ButtonState.Pressed, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
            game.Step(Frame, new KeyboardState(), pressed);
            Step(game);
        }

        /// <summary>
        /// From the menu, or from play through the menu, into a new game.
        /// </summary>
        Game Play()
        {
            Game game = fixture.Game;
            // Escape first takes a game left in play to the menu; Enter on the following step
            // starts a new game, because Enter was up on the update before.
            if (game.state == Game.Screen.Play)
                Step(game, Keys.Escape);
            Assert.Equal(Game.Screen.Menu, game.state);
            Step(game, Keys.Enter);
            return game;
        }

        /// <summary>
        /// Launches the ball if it rests, puts it just below the brick heading up and lets it fly.
        /// </summary>
        static void Hit(Game game, Brick brick)
        {
            if (!game.ballInFlight)
                Click(game);
            Rectangle below = brick.Location;
            // The target rectangle is the brick's, moved down to 14 pixels below its bottom; the
            // ball starts from it and one Step carries it into the brick.
            below.Y = brick.Location.Bottom + 14;
            game.ball.SetInStartPosition(below);
            Step(game);
        }

        static void CatchPowerup(Game game, int number)
        {
            // The texture can be null because Step never draws. The power-up starts on the
            // paddle's bounds, so the update that follows catches it.
            game.powerups.Add(new Powerups(null, game.paddle.GetBounds(), number, Screen));
            Step(game);
        }

        /// <summary>
        /// Whether the ball, sent up into the lowest brick, comes back down.
        /// </summary>
        static bool BallTurnsOnBrick(Game game)
        {
            // The brick with the largest bottom is the lowest, so no other brick lies between it
            // and the ball coming up.
            Brick lowest = game.bricks.OrderBy(brick => brick.Location.Bottom).Last();
            Hit(game, lowest);
            Assert.DoesNotContain(lowest, game.bricks);
            int y = game.ball.Bounds.Y;
            Step(game);
            // Screen Y grows downward, so a larger Y after the hit means the ball turned back.
            return game.ball.Bounds.Y > y;
        }

        /// <summary>
        /// Whether the ball, sent onto the paddle, stays there.
        /// </summary>
        static bool BallIsHeldOnPaddle(Game game)
        {
            if (!game.ballInFlight)
                Click(game);
            Rectangle inPaddle = game.paddle.GetBounds();
            // 19 pixels down into the paddle, so the next update's paddle test finds the ball on
            // the paddle.
            inPaddle.Y += 19;
            game.ball.SetInStartPosition(inPaddle);
            Step(game);
            int y = game.ball.Bounds.Y;
            Step(game);
            // An unchanged Y over a whole update means the ball is being held.
            return game.ball.Bounds.Y == y;
        }

        [DllImport("libc")]
        static extern int dup(int fd);

        [DllImport("libc")]
        static extern int dup2(int fd, int to);

        [DllImport("libc")]
        static extern int open(string path, int flags);

        /// <summary>
        /// What the action writes on the process's standard error, where User32.dll prints.
        /// </summary>
        static string[] Stderr(Action action)
        {
            string path = Path.GetTempFileName();
            // fd 2 is copied first and put back in finally, so standard error is restored even if
            // the action throws.
            int saved = dup(2);
            dup2(open(path, 1), 2);
            try
            {
                action();
            }
            finally
            {
                dup2(saved, 2);
            }
            // The file is read only after standard error is restored.
            return File.ReadAllLines(path);
        }

        static Rectangle[] Layout(int level)
        {
            // Null texture and sound do no harm here because only the bricks' locations are used.
            // The layout method is found by name: level 3 calls Level3.
            Levels levels = new Levels(Screen, null, null);
            typeof(Levels).GetMethod("Level" + level).Invoke(levels, null);
            return levels.GetBricks().Select(brick => brick.Location).ToArray();
        }

        [Fact]
        public void SplashReachesTheMenuInItsTime()
        {
            // The splash has to end, and within 700 to 1000 updates.
            Assert.InRange(fixture.SplashUpdates, 700, 1000);
        }

        [Fact]
        public void BrickHitByTheBallIsRemovedAndCounted()
        {
            Game game = Play();
            Assert.Equal(Game.Screen.Play, game.state);
            Assert.Equal(3, game.lives);
            Assert.Equal(0, game.bricksBroken);
            Assert.InRange(game.paddle.GetBounds().Bottom, 0, 600);
            int count = game.bricks.Count;
            Brick brick = game.bricks[0];
            Hit(game, brick);
            Assert.DoesNotContain(brick, game.bricks);
            Assert.Equal(count - game.bricks.Count, game.bricksBroken);
            // Exactly one power-up must be falling, and it carries the number from the broken
            // brick's details.
            Assert.Equal(brick.powerupDetails[1], Assert.Single(game.powerups).pNo);
            // Flying up and right into the right wall, below the bricks, it turns at the wall.
            game.ball.SetInStartPosition(new Rectangle(0, 464, 0, 15));
            game.ball.setPosition(790);
            Step(game);
            Assert.Equal(800, game.ball.Bounds.Right);
        }

        [Fact]
        public void ClearingALevelBringsTheNextLayoutAndLevelTenWins()
        {
            Game game = Play();
            for (int level = 1; level <= 10; level++)
            {
                Assert.Equal(level, game.level);
                Assert.Equal(Layout(level), game.bricks.Select(brick => brick.Location));
                // Only the first brick is left. Hitting it empties the list and brings the next
                // level; after level 10 the game is won.
                game.bricks.RemoveRange(1, game.bricks.Count - 1);
                Hit(game, game.bricks[0]);
            }
            Assert.Equal(Game.Screen.Menu, game.state);
            Assert.Equal("You won!", game.result);
        }

        [Fact]
        public void LostBallCostsALifeAndTheLastEndsTheGame()
        {
            Game game = Play();
            for (int lives = 3; lives > 0; lives--)
            {
                Assert.Equal(lives, game.lives);
                Click(game);
                // The click launches the ball, because the off-bottom check runs only for a ball
                // in flight. Y 700 is below the 600-pixel screen.
                game.ball.SetInStartPosition(new Rectangle(0, 700, 150, 15));
                Step(game);
                Assert.Equal(lives - 1, game.lives);
            }
            Assert.Equal(Game.Screen.Menu, game.state);
            Assert.Equal("Game over", game.result);
            // Enter from the menu after a game over starts a new game with 3 lives.
            Step(game, Keys.Enter);
            Assert.Equal(Game.Screen.Play, game.state);
            Assert.Equal(3, game.lives);
        }

        [Fact]
        public void CaughtPowerupAppliesItsEffect()
        {
            Game game = Play();
            // A missed one is gone.
            game.powerups.Add(new Powerups(null, new Rectangle(0, 600, 40, 40), 7, Screen));
            Step(game);
            Assert.Empty(game.powerups);
            Assert.Equal(3, game.lives);
            // The paddle: 1 wider, 11 back, 2 narrower but not below 50.
            CatchPowerup(game, 1);
            // 150 plus 50 gives 200; 11 sets it back to 150; three 2s give 100, 50 and 50.
            Assert.Equal(200, game.paddle.GetBounds().Width);
            CatchPowerup(game, 11);
            Assert.Equal(150, game.paddle.GetBounds().Width);
            CatchPowerup(game, 2);
            CatchPowerup(game, 2);
            CatchPowerup(game, 2);
            Assert.Equal(50, game.paddle.GetBounds().Width);
            // The ball's speed: 3 faster, 10 back, 4 slower but not below 2.
            CatchPowerup(game, 3);
            // 6 plus 2 gives 8; 10 sets it back to 6; three 4s give 4, 2 and 2.
            Assert.Equal(8f, game.ball.speed);
            CatchPowerup(game, 10);
            Assert.Equal(6f, game.ball.speed);
            CatchPowerup(game, 4);
            CatchPowerup(game, 4);
            CatchPowerup(game, 4);
            Assert.Equal(2f, game.ball.speed);
            // 7 one more life, 8 one less, 9 the next level.
            CatchPowerup(game, 7);
            Assert.Equal(4, game.lives);
            CatchPowerup(game, 8);
            Assert.Equal(3, game.lives);
            CatchPowerup(game, 9);
            Assert.Equal(2, game.level);
            Assert.Equal(Layout(2), game.bricks.Select(brick => brick.Location));
            // 5 through-ball (twice is still through), 6 catch, 13 fireballs; 12 ends all three.
            CatchPowerup(game, 5);
            CatchPowerup(game, 5);
            // With the through-ball the ball keeps rising after breaking the brick.
            Assert.False(BallTurnsOnBrick(game));
            CatchPowerup(game, 6);
            Assert.True(BallIsHeldOnPaddle(game));
            // A click releases the caught ball.
            Click(game);
            Assert.False(game.ballCaught);
            CatchPowerup(game, 13);
            // The ball is already flying, so this click fires one fireball.
            Click(game);
            Assert.Single(game.fireballs);
            CatchPowerup(game, 12);
            // After 12 a click adds no fireball; the single one left is the shot fired earlier.
            Click(game);
            Assert.Single(game.fireballs);
            Assert.True(BallTurnsOnBrick(game));
            Assert.False(BallIsHeldOnPaddle(game));
        }

        [Fact]
        public void EffectsEndWhenTheBallIsLost()
        {
            Game game = Play();
            foreach (int number in new[] { 1, 3, 5, 6, 13 })
                CatchPowerup(game, number);
            // The first click launches the served ball; the second, with the ball flying, fires
            // one fireball.
            Click(game);
            Click(game);
            Assert.Single(game.fireballs);
            // A power-up at the top of the screen, still falling, is cleared by the serve that the
            // lost ball causes.
            game.powerups.Add(new Powerups(null, new Rectangle(0, 0, 40, 40), 7, Screen));
            game.ball.SetInStartPosition(new Rectangle(0, 700, 150, 15));
            Step(game);
            Assert.Equal(2, game.lives);
            // Paddle width and ball speed are back to their start values after the serve.
            Assert.Equal(150, game.paddle.GetBounds().Width);
            Assert.Equal(6f, game.ball.speed);
            Assert.Empty(game.powerups);
            Assert.Empty(game.fireballs);
            // Launch, then a click that fires nothing, because the serve turned fireballs off.
            Click(game);
            Click(game);
            Assert.Empty(game.fireballs);
            Assert.True(BallTurnsOnBrick(game));
            Assert.False(BallIsHeldOnPaddle(game));
        }

        [Fact]
        public void FireballBreaksABrickAndIsUsedUp()
        {
            Game game = Play();
            CatchPowerup(game, 13);
            Click(game);
            Click(game);
            Fireball fireball = Assert.Single(game.fireballs);
            int x = fireball.Position.Center.X;
            // The lowest brick that spans the fireball's centre column is the first one the rising
            // fireball reaches.
            Brick target = game.bricks.Where(brick => brick.Location.Left <= x && brick.Location.Right > x).OrderBy(brick => brick.Location.Bottom).Last();
            int count = game.bricks.Count;
            // Up to 100 steps for the fireball to reach the target.
            for (int i = 0; i < 100 && game.fireballs.Contains(fireball); i++)
                Step(game);
            Assert.DoesNotContain(fireball, game.fireballs);
            Assert.DoesNotContain(target, game.bricks);
            Assert.Equal(count - game.bricks.Count, game.bricksBroken);
        }

        [Fact]
        public void VolumeKeysActOncePerPressInPlayAndMenu()
        {
            Game game = Play();
            string[] printed = Stderr(() =>
            {
                Step(game, Keys.Up);
                Step(game, Keys.Up);
                Step(game, Keys.Down);
                Step(game, Keys.M);
                Step(game, Keys.Escape);
                Step(game, Keys.Up);
            });
            // The starting volume is read from the first line, so the test does not depend on the
            // system's volume.
            int volume = int.Parse(printed[0].Split(' ')[1]);
            // Four lines are expected. The second Up is a held key and prints nothing, while the
            // Up after Escape counts in the menu, still muted.
            Assert.Equal(new[] { "volume " + volume, "volume " + (volume - 2), "volume " + (volume - 2) + " (muted)", "volume " + volume + " (muted)" }, printed);
            Assert.Equal(Game.Screen.Menu, game.state);
        }
    }
}
