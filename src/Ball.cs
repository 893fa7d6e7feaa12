/*
 * Moves a single ball sprite across the play area and bounces it off the left, right and top
 * edges, the paddle and bricks. Update advances position by motion times ballSpeed and clears the
 * per-frame collided flag, so Deflection reverses the ball at most once between two Update calls.
 * Bounds, the wall tests and Draw use one 14x14 sprite cell chosen by setFrame, while paddle
 * placement uses the full texture height. Falling past the bottom is only reported by OffBottom,
 * not bounced.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace BreakingoutGame
{
  internal class Ball
  {
    /// <summary>
    /// Sign applied when a brick reverses a motion component; ballMotion multiplies it, so a factor
    /// of -1 turns it into 1 and bricks stop reversing the ball.
    /// </summary>
    private float brickReflection = -1f;
    private const float ballStartSpeed = 6f;
    private Vector2 motion;
    private Vector2 position;
    private Rectangle bounds;
    private bool collided;
    private bool paddleCollide;
    private SoundEffect soundeffect;
    private float lockOffset;
    private float frame;
    private Rectangle area;
    private float ballSpeed;
    private Texture2D texture;
    private Rectangle screenBounds;
    private Rectangle PaddleRect;

    /// <summary>
    /// Rebuilt from position on every read, using the cell size rather than the texture size set in
    /// the constructor.
    /// </summary>
    public Rectangle Bounds
    {
      get
      {
        this.bounds.X = (int) this.position.X;
        this.bounds.Y = (int) this.position.Y;
        this.bounds.Width = this.area.Width;
        this.bounds.Height = this.area.Height;
        return this.bounds;
      }
    }

    public Ball(Texture2D texture, Rectangle screenBounds, SoundEffect sound)
    {
      this.bounds = new Rectangle(0, 0, texture.Width, texture.Height);
      this.texture = texture;
      this.screenBounds = screenBounds;
      this.soundeffect = sound;
      // One 14x14 cell of the sprite sheet; setFrame moves it sideways to pick the frame.
      this.area = new Rectangle(0, 0, 14, 14);
    }

    public void up(Rectangle rect)
    {
      // Puts the ball's left edge, not its centre, at the rectangle's centre; only X changes.
      this.position.X = rect.X + rect.Width / 2;
    }

    public void setLockOffset(float offset)
    {
      this.lockOffset = offset;
    }

    public void locked(Rectangle rect)
    {
      this.position.X = rect.X + this.lockOffset;
    }

    public void Update()
    {
      // Cleared before moving so the next Deflection call can act again.
      this.collided = false;
      this.position += this.motion * this.ballSpeed;
      this.CheckWallCollision();
    }

    private void CheckWallCollision()
    {
      if (this.position.X < this.screenBounds.X)
      {
        this.position.X = this.screenBounds.X;
        this.motion.X *= -1f;
      }
      // The right edge is tested and clamped with the width of one sprite cell.
      if (this.position.X + this.area.Width > this.screenBounds.Width + this.screenBounds.X)
      {
        this.position.X = this.screenBounds.Right - this.area.Width;
        this.motion.X *= -1f;
      }
      // Only the top edge reflects Y; a ball below screenBounds.Y returns here, and the bottom is
      // left to OffBottom.
      if (this.position.Y >= this.screenBounds.Y)
        return;
      this.position.Y = this.screenBounds.Y;
      this.motion.Y *= -1f;
    }

    public void SetInStartPosition(Rectangle paddleLocation)
    {
      System.Random random = new System.Random();
      // Next(2, 4) yields 2 or 3, so the start is always up and to the right; (3, -2) normalizes
      // to about (0.83, -0.55).
      this.motion = new Vector2(random.Next(2, 4), -random.Next(2, 4));
      this.motion.Normalize();
      this.ballSpeed = ballStartSpeed;
      this.PaddleRect = paddleLocation;
      this.position.Y = paddleLocation.Y - this.texture.Height;
      // Centres the cell on the paddle: a 150 wide paddle at X 100 gives 100 + (150 - 14) / 2 =
      // 168.
      this.position.X = paddleLocation.X + (paddleLocation.Width - this.area.Width) / 2;
    }

    public bool OffBottom()
    {
      if (this.position.Y <= this.screenBounds.Height)
        return false;
      return true;
    }

    public bool PaddleCollision(Rectangle paddleLocation)
    {
      this.paddleCollide = false;
      // Collision box is the one-cell hit box, matching the right-wall test.
      Rectangle hitBox = this.Bounds;
      if (paddleLocation.Intersects(hitBox))
      {
        Rectangle intersection = Rectangle.Intersect(hitBox, paddleLocation);
        this.soundeffect.Play();
        this.position.Y = paddleLocation.Y - this.texture.Height;
        this.motion.Y = -6f;
        // All operands are int, so the offset of the overlap's centre from the paddle's centre is
        // truncated when divided by 10: paddle X 100 width 150 (centre 175) and overlap X 230
        // width 14 (centre 237) give 6, and (6, -6) normalizes to a 45 degree rise; offsets under
        // 10 give 0 and a straight-up bounce.
        this.motion.X = (intersection.X + intersection.Width / 2 - (paddleLocation.X + paddleLocation.Width / 2)) / 10;
        this.motion.Normalize();
        this.paddleCollide = true;
      }
      return this.paddleCollide;
    }

    public void Deflection(Brick brick, Rectangle intersection)
    {
      if (this.collided)
        return;
      int offsetX = brick.Location.X + brick.Location.Width / 2 - (this.Bounds.X + this.Bounds.Width / 2);
      int offsetY = brick.Location.Y + brick.Location.Height / 2 - (this.Bounds.Y + this.Bounds.Height / 2);
      // The larger centre offset picks the reflected axis; equal offsets reflect Y.
      if (System.Math.Abs(offsetX) > System.Math.Abs(offsetY))
      {
        this.motion.X *= this.brickReflection;
      }
      else
      {
        this.motion.Y *= this.brickReflection;
      }
      this.collided = true;
    }

    public void Draw(SpriteBatch spriteBatch)
    {
      spriteBatch.Draw(this.texture, this.position, this.area, Color.White);
    }

    public float speed
    {
      get
      {
        return this.ballSpeed;
      }
      set
      {
        this.ballSpeed = value;
      }
    }

    public void ballMotion(int factor)
    {
      this.brickReflection *= factor;
    }

    public void setPosition(float x)
    {
      this.position.X = x;
    }

    public void setFrame(byte frame)
    {
      this.frame = frame;
      // Selects the sprite frame; frame 3, for example, starts at source x 42.
      this.area.X = (byte) this.frame * 14;
    }
  }
}
