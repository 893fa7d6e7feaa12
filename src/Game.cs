using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace BreakingoutGame
{
    /// <summary>
    /// Runs the game: the splash screen, then the menu.
    /// </summary>
    public class Game : Microsoft.Xna.Framework.Game
    {
        internal enum Screen { Splash, Menu }

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        Rectangle screen = new Rectangle(0, 0, 800, 600);

        Texture2D ballTexture, paddleTexture, brickTexture, powerupTexture, starTexture, logo;
        SoundEffect paddleSound, brickSound;
        SpriteFont font;

        SplashScreen splash;
        internal Screen state = Screen.Splash;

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
                    if (Pressed(keys, Keys.Escape))
                        Exit();
                    break;
            }
            oldKeys = keys;
            oldMouse = mouse;
        }

        bool Pressed(KeyboardState keys, Keys key)
        {
            return keys.IsKeyDown(key) && oldKeys.IsKeyUp(key);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            // The splash fades by the alpha of its colours alone.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            if (state == Screen.Splash)
                splash.Draw(spriteBatch);
            else
                DrawMenu();
            spriteBatch.End();
            base.Draw(gameTime);
        }

        void DrawMenu()
        {
            DrawCentred("Breakingout", 200, Color.BurlyWood);
            DrawCentred("Enter or left click: play", 300, Color.White);
            DrawCentred("Esc: quit", 340, Color.White);
        }

        void DrawCentred(string text, int y, Color color)
        {
            spriteBatch.DrawString(font, text, new Vector2((screen.Width - font.MeasureString(text).X) / 2, y), color);
        }
    }
}
