using System;
using System.Linq;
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
            Game.RunOneFrame();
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

        internal static void Step(Game game, params Keys[] keys)
        {
            game.Step(new GameTime(), new KeyboardState(keys), new MouseState());
        }

        static void Click(Game game)
        {
            MouseState pressed = new MouseState(0, 0, 0, ButtonState.Pressed, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
            game.Step(new GameTime(), new KeyboardState(), pressed);
            Step(game);
        }

        /// <summary>
        /// From the menu, or from play through the menu, into a new game.
        /// </summary>
        Game Play()
        {
            Game game = fixture.Game;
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
            below.Y = brick.Location.Bottom + 14;
            game.ball.SetInStartPosition(below);
            Step(game);
        }

        static Rectangle[] Layout(int level)
        {
            Levels levels = new Levels(new Rectangle(0, 0, 800, 600), null, null);
            typeof(Levels).GetMethod("Level" + level).Invoke(levels, null);
            return levels.brik().Select(brick => brick.Location).ToArray();
        }

        [Fact]
        public void SplashReachesTheMenuInItsTime()
        {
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
        }

        [Fact]
        public void ClearingALevelBringsTheNextLayoutAndLevelTenWins()
        {
            Game game = Play();
            for (int level = 1; level <= 10; level++)
            {
                Assert.Equal(level, game.level);
                Assert.Equal(Layout(level), game.bricks.Select(brick => brick.Location));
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
                game.ball.SetInStartPosition(new Rectangle(0, 700, 150, 15));
                Step(game);
                Assert.Equal(lives - 1, game.lives);
            }
            Assert.Equal(Game.Screen.Menu, game.state);
            Assert.Equal("Game over", game.result);
            Step(game, Keys.Enter);
            Assert.Equal(Game.Screen.Play, game.state);
            Assert.Equal(3, game.lives);
        }
    }
}
