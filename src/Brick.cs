/*
 * A breakable block that checks itself against the ball or against a list of fireballs. On contact
 * it plays its sound, adds one to brickOut, sets Hit and fills a four-slot array that callers read
 * through powerupDetails. A ball hit also passes the overlap rectangle to the ball so the ball can
 * work out its bounce.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
using System.Linq;

namespace BreakingoutGame
{
    class Brick
    {
        private Texture2D texture;
        
        private Rectangle location;
        private Rectangle drawArea;
        private Rectangle overlap;

        private int strength;
        private bool hit;
        private int powerupNumber = -1;

        /// <summary>
        /// The same array is returned by powerupDetails, so callers see every later write.
        /// </summary>
        int[] details = new int[4];


        private SoundEffect soundeffect;

        /// <summary>
        /// This count goes up by one per hit and nothing here resets it.
        /// </summary>
        public int brickOut;

        public Brick(Texture2D texture, Rectangle location, int strength, SoundEffect sound, int powerupNumber)
        {
            this.texture = texture;
            this.location = location;
            this.strength = strength;
            this.soundeffect = sound;
            this.powerupNumber = powerupNumber;
            // Picks the 100 by 100 sheet cell by strength, so a value of 2 uses x 200 to 300.
            this.drawArea = new Rectangle(strength * 100, 0, 100, 100);
            // A zero-size rectangle makes the red pass in Draw show nothing until the first ball
            // hit.
            this.overlap = new Rectangle();


        }

        /// <summary>
        /// Moves both the hit box and the drawn position, but overlap stays where it was.
        /// </summary>
        public void setlocation(Rectangle rect)
        {
            this.location = rect;
        }

        /// <summary>
        /// Hit and the drop flag are cleared first, so a miss clears the last frame's flag, while
        /// slots 1 to 3 keep their old values.
        /// </summary>
        public bool CheckCollision(Ball ball)
        {
            hit = false;
            details[0] = 0;
            if (ball.Bounds.Intersects(location))
            {
                // For example, a ball at (95,40,10,10) and a brick at (100,40,100,50) give an
                // overlap of (100,40,5,10).
                overlap = Rectangle.Intersect(ball.Bounds, location);

                soundeffect.Play();

                ball.Deflection(this, overlap); // executes deflection for the ball.
                brickOut++; // count brick

                // Any positive number flags a drop, while 0 and the default -1 do not.
                if (powerupNumber>0)
                {
                    details[0] = 1;
                }
                
               

                hit = true;
                // Slots hold drop flag, power-up number, and the brick's X and Y.
                details[1] = powerupNumber;
                details[2] = location.X;
                details[3] = location.Y;

                return true;

            }
            return false;
        }

        /// <summary>
        /// Stops at the first fireball that touches the brick, removes it from the caller's list
        /// and returns true, so each call handles at most one fireball.
        /// </summary>
        public bool CollisionBall(List<Fireball> fireballList)
        {
            hit = false;
            for (int i = 0; i < fireballList.Count; i++)
            {
                if (fireballList[i].Position.Intersects(location))
                {
                    soundeffect.Play();
                    fireballList.RemoveAt(i);
                    // Unlike the ball path, only power-ups 1 to 12 flag a drop here.
                    if (powerupNumber>0 && powerupNumber <13)
                    {
                        details[0] = 1;
                    }
                    
                    details[1] = powerupNumber;
                    details[2] = location.X;
                    details[3] = location.Y;

                    brickOut++;
                    hit = true;
                    
                    return true;
                }
            }
            return false;

        }
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, location, drawArea, Color.White);
            // Stretches the whole texture over the last overlap, tinted red.
            spriteBatch.Draw(texture, overlap, Color.Red);
        }

        public Rectangle Location
        {
            get
            {
                return location;
            }
        }

        public int[] powerupDetails
        {
            get
            {
                return details;
            }
        }

        public bool Hit
        {
            get
            {
                return hit;
            }
        }


    }
}
