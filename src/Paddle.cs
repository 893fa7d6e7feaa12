/*
 * Keeps a 150x15 paddle rectangle whose left edge follows the mouse X on each Update and is then
 * clamped inside screenBounds. Callers read it through GetBounds or position and may replace it
 * through position or setPosition.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace BreakingoutGame
{
  internal class Paddle
  {
    private Vector2 motion;
    private int paddleWidth;
    private Rectangle paddleBounds;
    private MouseState mousestate;
    private Texture2D texture;
    private Rectangle screenBounds;

    public Paddle(Texture2D texture, Rectangle screenBounds)
    {
      this.texture = texture;
      this.screenBounds = screenBounds;
      this.SetInStartPosition();
    }

    public void Update()
    {
      // Width is captured before LockPaddle runs, so a rectangle set from outside is clamped with
      // its own width.
      this.paddleWidth = this.paddleBounds.Width;
      this.motion = Vector2.Zero;
      this.mousestate = Mouse.GetState();
      this.paddleBounds.X = this.mousestate.X;
      this.LockPaddle();
    }

    private void LockPaddle()
    {
      if (this.paddleBounds.X < this.screenBounds.X)
      {
        this.paddleBounds.X = this.screenBounds.X;
      }
      if (this.paddleBounds.X + this.paddleWidth <= this.screenBounds.Width + this.screenBounds.X)
        return;
      // Clamps the right edge: with screenBounds 0 to 800 and the 150 width, mouse X 700 becomes
      // 650.
      this.paddleBounds.X = this.screenBounds.Width + this.screenBounds.X - this.paddleWidth;
    }

    public void SetInStartPosition()
    {
      // The 15 px high paddle ends 5 px above the bottom.
      this.paddleBounds = new Rectangle(this.mousestate.X, this.screenBounds.Bottom - 15 - 5, 150, 15);
    }

    public void Draw(SpriteBatch spriteBatch)
    {
      spriteBatch.Draw(this.texture, this.paddleBounds, Color.White);
    }

    public Rectangle GetBounds()
    {
      return this.paddleBounds;
    }

    public Rectangle position
    {
      get
      {
        return this.paddleBounds;
      }
      set
      {
        this.paddleBounds = value;
      }
    }

    public void setPosition(Rectangle p)
    {
      this.paddleBounds = p;
    }
  }
}
