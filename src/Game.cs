using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace BreakingoutGame
{
    /// <summary>
    /// Runs the game: the splash screen, then the menu, from which play starts and to which it
    /// returns when the game is over or won.
    /// </summary>
    public class Game : Microsoft.Xna.Framework.Game
    {
        internal enum Screen { Splash, Menu, Play }

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        Rectangle screen = new Rectangle(0, 0, 800, 600);

        Texture2D ballTexture, paddleTexture, brickTexture, powerupTexture, starTexture, logo;
        SoundEffect paddleSound, brickSound;
        SpriteFont font;

        SplashScreen splash;
        internal Screen state = Screen.Splash;
        // What the menu says of the last game: over or won.
        internal string result;

        internal Levels levels;
        internal List<Brick> bricks;
        internal int level, lives, bricksBroken;
        internal Paddle paddle;
        internal Ball ball;
        // The ball rests on the paddle until a left click launches it.
        internal bool ballInFlight;

        List<Stars> stars = new List<Stars>();
        List<MagicBall> sparkles = new List<MagicBall>();
        Random random = new Random();

        // The input of the last update, so that a press acts once and not on every frame it is held.
        KeyboardState oldKeys;
        MouseState oldMouse;

        public Game()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = screen.Width;
            graphics.PreferredBackBufferHeight = screen.Height;
            Content.RootDirectory = "Content";
            IsMouseVisible = true;
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            ballTexture = LoadTexture("ball");
            paddleTexture = LoadTexture("paddle");
            brickTexture = LoadTexture("bricks");
            powerupTexture = LoadTexture("powerups");
            starTexture = LoadTexture("stars");
            logo = LoadTexture("logo");
            paddleSound = SoundEffect.FromFile(ContentFile("paddle.wav"));
            brickSound = SoundEffect.FromFile(ContentFile("brick.wav"));
            font = Content.Load<SpriteFont>("font");
            splash = new SplashScreen(screen, logo, font);
        }

        string ContentFile(string name)
        {
            return Path.Combine(AppContext.BaseDirectory, Content.RootDirectory, name);
        }

        Texture2D LoadTexture(string name)
        {
            return Texture2D.FromFile(GraphicsDevice, ContentFile(name + ".png"));
        }

        protected override void Update(GameTime gameTime)
        {
            Step(gameTime, Keyboard.GetState(), Mouse.GetState());
            base.Update(gameTime);
        }

        /// <summary>
        /// One update with the given input.
        /// </summary>
        internal void Step(GameTime gameTime, KeyboardState keys, MouseState mouse)
        {
            switch (state)
            {
                case Screen.Splash:
                    splash.Update3();
                    if (splash.ActiveMenu)
                        state = Screen.Menu;
                    break;
                case Screen.Menu:
                    UpdateStars(gameTime);
                    if (Pressed(keys, Keys.Escape))
                        Exit();
                    else if (Pressed(keys, Keys.Enter) || Clicked(mouse))
                        NewGame();
                    break;
                case Screen.Play:
                    UpdateStars(gameTime);
                    if (Pressed(keys, Keys.Escape))
                        state = Screen.Menu;
                    else
                        UpdatePlay(gameTime, mouse);
                    break;
            }
            oldKeys = keys;
            oldMouse = mouse;
        }

        bool Pressed(KeyboardState keys, Keys key)
        {
            return keys.IsKeyDown(key) && oldKeys.IsKeyUp(key);
        }

        bool Clicked(MouseState mouse)
        {
            return mouse.LeftButton == ButtonState.Pressed && oldMouse.LeftButton == ButtonState.Released;
        }

        void NewGame()
        {
            levels = new Levels(screen, brickTexture, brickSound);
            bricks = levels.brik();
            level = 1;
            lives = 3;
            bricksBroken = 0;
            result = null;
            paddle = new Paddle(paddleTexture, screen);
            ball = new Ball(ballTexture, screen, paddleSound);
            sparkles.Clear();
            StartLevel();
            state = Screen.Play;
        }

        void StartLevel()
        {
            Action[] layouts = { levels.Level1, levels.Level2, levels.Level3, levels.Level4, levels.Level5,
                                 levels.Level6, levels.Level7, levels.Level8, levels.Level9, levels.Level10 };
            layouts[level - 1]();
            ServeBall();
        }

        void ServeBall()
        {
            ball.SetInStartPosition(paddle.GetBounds());
            ballInFlight = false;
        }

        void UpdatePlay(GameTime gameTime, MouseState mouse)
        {
            paddle.Update();
            if (!ballInFlight)
            {
                ball.up(paddle.GetBounds());
                ballInFlight = Clicked(mouse);
            }
            else
            {
                ball.Update();
                ball.PaddleCollision(paddle.GetBounds());
                foreach (Brick brick in bricks.ToArray())
                {
                    if (brick.CheckCollision(ball))
                        BreakBrick(brick);
                }
                if (ball.OffBottom())
                    LoseLife();
            }
            foreach (MagicBall sparkle in sparkles.ToArray())
            {
                sparkle.update(gameTime);
                // One loop of its 32 frames.
                if (sparkle.countStar > 32)
                    sparkles.Remove(sparkle);
            }
            if (state == Screen.Play && bricks.Count == 0)
                NextLevel();
        }

        void BreakBrick(Brick brick)
        {
            bricks.Remove(brick);
            bricksBroken += brick.brickOut;
            Vector2 drift = new Vector2((float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1);
            sparkles.Add(new MagicBall(starTexture, brick.Location.Center.ToVector2(), drift));
        }

        void LoseLife()
        {
            lives--;
            if (lives == 0)
                EndGame("Game over");
            else
                ServeBall();
        }

        void NextLevel()
        {
            if (level == 10)
            {
                EndGame("You won!");
                return;
            }
            level++;
            StartLevel();
        }

        void EndGame(string text)
        {
            result = text;
            state = Screen.Menu;
        }

        void UpdateStars(GameTime gameTime)
        {
            stars.Add(new Stars(starTexture, new Vector2(random.Next(screen.Width), random.Next(screen.Height)), Vector2.Zero));
            foreach (Stars star in stars.ToArray())
            {
                star.update(gameTime);
                if (star.countStar > 120)
                    stars.Remove(star);
            }
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            // The splash fades by the alpha of its colours alone.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            if (state == Screen.Splash)
                splash.Draw(spriteBatch);
            else
            {
                foreach (Stars star in stars)
                    star.draw(spriteBatch);
                if (state == Screen.Menu)
                    DrawMenu();
                else
                    DrawPlay();
            }
            spriteBatch.End();
            base.Draw(gameTime);
        }

        void DrawMenu()
        {
            DrawCentred("Breakingout", 200, Color.BurlyWood);
            if (result != null)
                DrawCentred(result, 250, Color.White);
            DrawCentred("Enter or left click: play", 300, Color.White);
            DrawCentred("Esc: quit", 340, Color.White);
        }

        void DrawPlay()
        {
            foreach (Brick brick in bricks)
                brick.Draw(spriteBatch);
            foreach (MagicBall sparkle in sparkles)
                sparkle.draw(spriteBatch);
            paddle.Draw(spriteBatch);
            ball.Draw(spriteBatch);
            // Below the lowest row of bricks of any level.
            spriteBatch.DrawString(font, "Level " + level + "   Lives " + lives + "   Bricks " + bricksBroken, new Vector2(10, 530), Color.BurlyWood);
        }

        void DrawCentred(string text, int y, Color color)
        {
            spriteBatch.DrawString(font, text, new Vector2((screen.Width - font.MeasureString(text).X) / 2, y), color);
        }
    }
}
