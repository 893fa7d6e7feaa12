/*
 * A pickup drawn from one 100-pixel-wide frame of a sprite strip; each update moves it down one
 * pixel and keeps it horizontally inside the play area, and PaddleCollision records whether it
 * overlaps the paddle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Windows.Forms;

namespace BreakingoutGame
{
    class Powerups
    {
        private Texture2D texture;
        private Rectangle position, area, playArea;
        int powerupNO;
        bool caught;
        public Powerups(Texture2D txtr, Rectangle pos, int pNo, Rectangle pArea)
        {
            texture = txtr;
            position = pos;
            powerupNO = pNo;
            playArea = pArea;
            // Frame pNo - 1 of the strip: pNo 3 uses source x 200 to 300.
            area = new Rectangle((powerupNO - 1) * 100, 0, 100, 100);
        }
        public void update(GameTime gameTime)
        {
            // Moves one pixel per update call, regardless of elapsed time.
            position.Y += 1;
            CheckWallCollision();
        }
        private void CheckWallCollision()
        {
            // Only X is clamped, to the range 0 to playArea.Width minus the pickup's width;
            // nothing limits Y.
            if (position.X < 0) { position.X = 0; }
            if (position.X + position.Width > playArea.Width) { position.X = playArea.Width - position.Width; }
        }
        public void PaddleCollision(Rectangle paddleLocation)
        {
            // Overwritten on every call, so Caught reflects only the latest check.
            if (location.Intersects(paddleLocation)) caught = true;
            else caught = false;
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, area, Color.White);
        }
        public Rectangle location
        {
            get { return position; }
        }
        public bool Caught
        {
            get { return caught; }
        }
        public int pNo
        {
            get { return powerupNO; }
        }
    }
}
