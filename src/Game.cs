/*
 * Runs the game as a three-state machine: splash, menu and play. Update reads the real keyboard
 * and mouse and hands them to Step, which saves them at the end so that Pressed and Clicked fire
 * only on the update where a key or the left button goes down. In play, UpdatePlay moves the
 * paddle, then the ball in one of three phases (resting, caught, flying), tests bricks against the
 * ball and fireballs, and applies falling power-ups that land on the paddle. NewGame, StartLevel
 * and ServeBall reset the shared fields in that order, and Draw picks what to show from the same
 * state.
 */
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
        /// <summary>
        /// Splash moves to Menu once the splash reports ActiveMenu; Menu moves to Play through
        /// NewGame; Play returns to Menu on Escape or through EndGame.
        /// </summary>
        internal enum Screen { Splash, Menu, Play }

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>
        /// The 800 by 600 window. The same rectangle is given to the paddle, ball, levels and
        /// power-ups as their bounds, and is used to place stars and centre text.
        /// </summary>
        Rectangle screen = new Rectangle(0, 0, 800, 600);

        Texture2D ballTexture, paddleTexture, brickTexture, powerupTexture, starTexture, logo;
        SoundEffect paddleSound, brickSound;
        SpriteFont font;

        SplashScreen splash;
        // The volume keys send the system's volume commands through it.
        Sound sound = new Sound();
        internal Screen state = Screen.Splash;
        // What the menu says of the last game: over or won.
        internal string result;

        internal Levels levels;
        internal List<Brick> bricks;
        internal int level, lives, bricksBroken;
        internal Paddle paddle;
        internal Ball ball;
        // The ball rests on the paddle until a left click launches it; a caught ball is held where
        // it landed until a click releases it.
        internal bool ballInFlight, ballCaught;
        // Power-up effects: the through-ball (5), catch (6) and fireballs (13).
        internal bool throughBall, catchBall, fireballsOn;
        /// <summary>
        /// Both lists are emptied on every serve, so nothing falling or flying outlives a lost ball
        /// or a level change.
        /// </summary>
        internal List<Powerups> powerups = new List<Powerups>();
        internal List<Fireball> fireballs = new List<Fireball>();

        /// <summary>
        /// One star is added on every menu or play update and removed once its countStar passes
        /// 120.
        /// </summary>
        List<Stars> stars = new List<Stars>();
        List<MagicBall> sparkles = new List<MagicBall>();
        Random random = new Random();

        // The input of the last update, so that a press acts once and not on every frame it is held.
        KeyboardState oldKeys;
        MouseState oldMouse;

        public Game()
        {
            graphics = new GraphicsDeviceManager(this);
            // The back buffer takes the window's size, so drawing coordinates match the screen
            // rectangle.
            graphics.PreferredBackBufferWidth = screen.Width;
            graphics.PreferredBackBufferHeight = screen.Height;
            Content.RootDirectory = "Content";
            IsMouseVisible = true;
        }

        protected override void LoadContent()
        {
            // Splash, paddle and ball exist only after this runs, so Step must not be called
            // before it; the test fixture's RunOneFrame runs it first.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // Textures and sounds are read from files through FromFile; only the font goes through
            // the content manager.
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
            paddle = new Paddle(paddleTexture, screen);
            ball = new Ball(ballTexture, screen, paddleSound);
        }

        string ContentFile(string name)
        {
            // Built from AppContext.BaseDirectory, so loading does not depend on the working
            // directory: "ball.png" resolves to the Content folder beside the executable.
            return Path.Combine(AppContext.BaseDirectory, Content.RootDirectory, name);
        }

        Texture2D LoadTexture(string name)
        {
            return Texture2D.FromFile(GraphicsDevice, ContentFile(name + ".png"));
        }

        protected override void Update(GameTime gameTime)
        {
            // Step takes the input as arguments, so tests can drive it with input they build
            // themselves.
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
                    splash.Update();
                    if (splash.ActiveMenu)
                        state = Screen.Menu;
                    break;
                case Screen.Menu:
                    UpdateStars(gameTime);
                    UpdateVolume(keys);
                    // Escape is tested first, so Escape and Enter pressed on the same update quit
                    // rather than start a game.
                    if (Pressed(keys, Keys.Escape))
                        Exit();
                    else if (Pressed(keys, Keys.Enter) || Clicked(mouse))
                        NewGame();
                    break;
                case Screen.Play:
                    UpdateStars(gameTime);
                    UpdateVolume(keys);
                    // Escape in play only shows the menu; the game's fields are kept until Enter
                    // or a click starts a new game.
                    if (Pressed(keys, Keys.Escape))
                        state = Screen.Menu;
                    else
                        UpdatePlay(gameTime, mouse);
                    break;
            }
            // Saved in every state, including the splash, so a key held through the splash's end
            // does not count as a press in the menu.
            oldKeys = keys;
            oldMouse = mouse;
        }

        bool Pressed(KeyboardState keys, Keys key)
        {
            return keys.IsKeyDown(key) && oldKeys.IsKeyUp(key);
        }

        void UpdateVolume(KeyboardState keys)
        {
            if (Pressed(keys, Keys.Up))
                sound.up();
            if (Pressed(keys, Keys.Down))
                sound.down();
            if (Pressed(keys, Keys.M))
                sound.mute();
        }

        bool Clicked(MouseState mouse)
        {
            return mouse.LeftButton == ButtonState.Pressed && oldMouse.LeftButton == ButtonState.Released;
        }

        void NewGame()
        {
            // A new Levels for each game. The brick list is fetched once here and never again, so
            // the later levels' layouts reach play through this same list.
            levels = new Levels(screen, brickTexture, brickSound);
            bricks = levels.GetBricks();
            level = 1;
            lives = 3;
            bricksBroken = 0;
            // Cleared so that the menu shows only the outcome of the game that just ended.
            result = null;
            sparkles.Clear();
            StartLevel();
            state = Screen.Play;
        }

        void StartLevel()
        {
            // Levels 1 to 10 map to indices 0 to 9: level 3 runs layouts[2], which is Level3.
            // NextLevel never goes past 10.
            Action[] layouts = { levels.Level1, levels.Level2, levels.Level3, levels.Level4, levels.Level5,
                                 levels.Level6, levels.Level7, levels.Level8, levels.Level9, levels.Level10 };
            layouts[level - 1]();
            ServeBall();
        }

        /// <summary>
        /// Puts paddle and ball back to start and ends every power-up effect.
        /// </summary>
        void ServeBall()
        {
            // Runs before the ball is reset, so the through-ball's changes to the ball are undone
            // first.
            EndBallEffects();
            paddle.SetInStartPosition();
            ball.SetInStartPosition(paddle.GetBounds());
            ballInFlight = false;
            ballCaught = false;
            powerups.Clear();
            fireballs.Clear();
        }

        void EndBallEffects()
        {
            // The ball is touched only when the through-ball is on, matching case 5, which makes
            // the same ballMotion call once and sets frame 1; here frame 0 is set back.
            if (throughBall)
            {
                ball.ballMotion(-1);
                ball.setFrame(0);
            }
            throughBall = false;
            catchBall = false;
            fireballsOn = false;
        }

        void UpdatePlay(GameTime gameTime, MouseState mouse)
        {
            // The paddle moves first, so the ball and power-ups below test against this update's
            // paddle bounds.
            paddle.Update();
            Rectangle paddleBounds = paddle.GetBounds();
            if (!ballInFlight)
            {
                ball.up(paddleBounds);
                // The ball keeps riding the paddle until a click; that click also saves the mouse
                // state, so it cannot fire a fireball on the same update.
                ballInFlight = Clicked(mouse);
            }
            else if (ballCaught)
            {
                ball.locked(paddleBounds);
                // A click releases the ball. ballInFlight is still true, so the next update takes
                // the flying branch.
                ballCaught = !Clicked(mouse);
            }
            else
            {
                if (fireballsOn && Clicked(mouse))
                    fireballs.Add(new Fireball(powerupTexture, new Rectangle(paddleBounds.Center.X - 10, paddleBounds.Y - 20, 20, 20), 600f));
                ball.Update();
                // PaddleCollision runs on every flying update, whether or not catch is on. On a
                // catch, the ball's offset from the paddle's left edge is kept so it stays at the
                // spot where it landed.
                if (ball.PaddleCollision(paddleBounds) && catchBall)
                {
                    ball.setLockOffset(ball.Bounds.X - paddleBounds.X);
                    ballCaught = true;
                }
                // The loop walks a copy because BreakBrick removes bricks from the list during it.
                foreach (Brick brick in bricks.ToArray())
                {
                    if (brick.CheckCollision(ball))
                        BreakBrick(brick);
                }
                if (ball.OffBottom())
                    LoseLife();
            }
            // Fireballs move in every ball phase, so shots already fired keep going while the ball
            // rests or is held. Each is dropped once it is wholly above the screen's top.
            foreach (Fireball fireball in fireballs.ToArray())
            {
                fireball.Update(gameTime);
                if (fireball.Position.Bottom < screen.Top)
                    fireballs.Remove(fireball);
            }
            foreach (Brick brick in bricks.ToArray())
            {
                if (brick.CollisionBall(fireballs))
                    BreakBrick(brick);
            }
            // The paddle's bounds are read again for each power-up, because an earlier catch in
            // the same loop can change the paddle's width. The copy keeps the loop valid when
            // ApplyPowerup clears the list through ServeBall or NextLevel.
            foreach (Powerups powerup in powerups.ToArray())
            {
                powerup.update(gameTime);
                powerup.PaddleCollision(paddle.GetBounds());
                if (powerup.Caught)
                {
                    powerups.Remove(powerup);
                    ApplyPowerup(powerup.pNo);
                }
                else if (powerup.location.Top > screen.Bottom)
                    powerups.Remove(powerup);
            }
            foreach (MagicBall sparkle in sparkles.ToArray())
            {
                sparkle.update(gameTime);
                // One loop of its 32 frames.
                if (sparkle.countStar > 32)
                    sparkles.Remove(sparkle);
            }
            // The state check stops a game that a power-up or a lost ball has just ended from
            // moving on to a level. It also covers power-up 9, which has already called NextLevel.
            if (state == Screen.Play && bricks.Count == 0)
                NextLevel();
        }

        void BreakBrick(Brick brick)
        {
            bricks.Remove(brick);
            // The count grows by the brick's brickOut, not by a fixed 1.
            bricksBroken += brick.brickOut;
            // Slots: drop flag, power-up number, the brick's X and Y.
            int[] drop = brick.powerupDetails;
            if (drop[0] == 1)
                powerups.Add(new Powerups(powerupTexture, new Rectangle(drop[2], drop[3], brick.Location.Width, brick.Location.Height), drop[1], screen));
            // Each component is NextDouble times 2 minus 1, so it lies in [-1, 1): a draw of 0.75
            // gives 0.5.
            Vector2 drift = new Vector2((float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1);
            sparkles.Add(new MagicBall(starTexture, brick.Location.Center.ToVector2(), drift));
        }

        void ApplyPowerup(int number)
        {
            // Rectangle is a struct, so the changed copy takes effect only when it is written back
            // to paddle.position.
            Rectangle bounds = paddle.position;
            switch (number)
            {
                case 1:
                    bounds.Width += 50;
                    paddle.position = bounds;
                    break;
                case 2:
                    // Narrowing stops at 50: from 150 it gives 100, then 50, then 50 again.
                    bounds.Width = Math.Max(50, bounds.Width - 50);
                    paddle.position = bounds;
                    break;
                case 3:
                    ball.speed += 2;
                    break;
                case 4:
                    // Slowing stops at 2: from 6 it gives 4, then 2, then 2 again.
                    ball.speed = Math.Max(2, ball.speed - 2);
                    break;
                case 5:
                    // Bricks no longer turn the ball; a second one must not turn that back.
                    if (!throughBall)
                    {
                        ball.ballMotion(-1);
                        ball.setFrame(1);
                        throughBall = true;
                    }
                    break;
                case 6:
                    catchBall = true;
                    break;
                case 7:
                    lives++;
                    break;
                case 8:
                    // This can end the game if it takes the last life.
                    LoseLife();
                    break;
                case 9:
                    // The level is skipped as if it were cleared; on level 10 this wins the game.
                    bricks.Clear();
                    NextLevel();
                    break;
                case 10:
                    // Cases 10 and 11 set fixed values rather than adjusting the current ones.
                    ball.speed = 6;
                    break;
                case 11:
                    bounds.Width = 150;
                    paddle.position = bounds;
                    break;
                case 12:
                    // Ends through-ball, catch and fireballs without serving again.
                    EndBallEffects();
                    break;
                case 13:
                    fireballsOn = true;
                    break;
            }
        }

        void LoseLife()
        {
            lives--;
            // With the starting 3 lives the third loss ends the game, and each power-up 7 adds one
            // more loss before that.
            if (lives == 0)
                EndGame("Game over");
            else
                ServeBall();
        }

        void NextLevel()
        {
            // Level 10 is the last layout, so clearing it wins instead of asking StartLevel for an
            // eleventh.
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
            // Each star starts at a random point on the screen with zero velocity.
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
            // Title, outcome and help lines sit 200, 250, 300 and 340 pixels down.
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
            foreach (Powerups powerup in powerups)
                powerup.Draw(spriteBatch);
            foreach (Fireball fireball in fireballs)
                fireball.Draw(spriteBatch);
            paddle.Draw(spriteBatch);
            ball.Draw(spriteBatch);
            // Below the lowest row of bricks of any level.
            spriteBatch.DrawString(font, "Level " + level + "   Lives " + lives + "   Bricks " + bricksBroken, new Vector2(10, 530), Color.BurlyWood);
        }

        void DrawCentred(string text, int y, Color color)
        {
            // The text's X position is half of the width left over: a 200-pixel string on the
            // 800-pixel screen starts at X 300.
            spriteBatch.DrawString(font, text, new Vector2((screen.Width - font.MeasureString(text).X) / 2, y), color);
        }
    }
}
