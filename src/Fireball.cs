/*
 * A projectile that moves straight up the screen at speed pixels per second and draws one fixed
 * cell of its sheet. Brick.CollisionBall reads Position to test hits.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace BreakingoutGame
{
    class Fireball
    {
        Rectangle position;
        Texture2D picture;
        float speed;

        public Fireball(Texture2D firePicture, Rectangle startPosition, float updateSpeed)
        {
            this.picture = firePicture;
            this.position = startPosition;
            this.speed = updateSpeed;
        }
     
        public Rectangle Position
        {
            get
            {
                return this.position;
            }
        }
        public void Update(GameTime gameTime)
        {
            // The cast drops fractions each frame: at speed 600 and 1/60 s it moves 10 pixels, but
            // at speed 100 it moves 1 pixel, not 1.67.
            this.position.Y -= (int)(this.speed * (float)gameTime.ElapsedGameTime.TotalSeconds);
        }
        public void Draw(SpriteBatch batch)
        {
            // Uses the 50 by 50 cell at x 400 to 450.
            batch.Draw(picture, position, new Rectangle(400, 0, 50, 50), Color.White);
        }
    }
}
