using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BreakingoutGame.Tests
{
    /// <summary>
    /// Each test runs the real Game, whose GraphicsDevice needs a display (Xvfb), one update at a
    /// time with the input it is given.
    /// </summary>
    public class GameTests
    {
        static Game Start()
        {
            Game game = new Game();
            game.RunOneFrame();
            return game;
        }

        static void Step(Game game, params Keys[] keys)
        {
            game.Step(new GameTime(), new KeyboardState(keys), new MouseState());
        }

        [Fact]
        public void SplashReachesTheMenuInItsTime()
        {
            using (Game game = Start())
            {
                for (int i = 0; i < 700; i++)
                {
                    Assert.Equal(Game.Screen.Splash, game.state);
                    Step(game);
                }
                for (int i = 0; i < 300 && game.state == Game.Screen.Splash; i++)
                    Step(game);
                Assert.Equal(Game.Screen.Menu, game.state);
            }
        }
    }
}
