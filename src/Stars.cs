/*
 * A small animated particle that moves by a fixed amount on each update. It cycles through a
 * 32-pixel strip of 1 by 1 cells and is drawn at twice scale. countStar gives the number of
 * updates so far.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;


namespace BreakingoutGame
{
    class Stars
    {
        Texture2D texture;
        Vector2 position;
        Vector2 motion;
        Rectangle area;
        int count;
        Random rand = new Random();

        public Stars(Texture2D tex, Vector2 pos, Vector2 motion)
        {
            this.position = pos;
            this.texture = tex;
            this.motion = motion;
            // The starting column is random, from 0 to 30.
            this.area = new Rectangle(rand.Next(31), 0, 1, 1);
        }

        public int countStar 
        {
            get
            {
                return count;
            }
        }

        public void update(GameTime gameTime)
        {
            count++;
            // The step is per call, not scaled by elapsed time.
            this.position += motion;
            this.area.X += area.Width;
            // The column wraps to 0 when it reaches 32, so it cycles through columns 0 to 31; for
            // example, a start of 30 gives 31 and then 0.
            if (this.area.X == 32)
            {
                this.area.X = 0;
            }

        }

        public void draw(SpriteBatch sprite)
        {
            // Scale 2 makes each 1 by 1 cell cover 2 by 2 screen pixels.
            sprite.Draw(texture, position, area, Color.White, 0, Vector2.Zero, 2, 0, 0);

        }
    }
}
