/*
 * Animates a small sprite that drifts by a fixed motion on each update call, regardless of elapsed
 * time. frameTimer steps the source cell one width to the right every 0.06 seconds and wraps at x
 * 32. count records those steps and is read through countStar, and draw scales the cell by 2.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace BreakingoutGame
{
  internal class MagicBall
  {
    private Texture2D texture;
    private Vector2 position;
    private Vector2 motion;
    private Rectangle area;
    private int count;
    private float frameTimer;
    private Random rand = new Random();

    public int countStar
    {
      get
      {
        return this.count;
      }
    }

    public MagicBall(Texture2D tex, Vector2 pos, Vector2 motion)
    {
      this.position = pos;
      this.texture = tex;
      this.motion = motion;
      // A 1x1 cell, so the frames wrap after 32 steps; frameTimer starts at 0, so the first update
      // already advances.
      this.area = new Rectangle(0, 0, 1, 1);
    }

    public void update(GameTime gameTime)
    {
      this.frameTimer -= (float) gameTime.ElapsedGameTime.TotalSeconds;
      this.position += this.motion;
      if (this.frameTimer > 0)
        return;
      ++this.count;
      this.area.X += this.area.Width;
      if (this.area.X == 32)
        this.area.X = 0;
      this.frameTimer = 0.06f;
    }

    public void draw(SpriteBatch sprite)
    {
      sprite.Draw(this.texture, this.position, this.area, Color.White, 0f, Vector2.Zero, 2f, SpriteEffects.None, 0.0f);
    }
  }
}
