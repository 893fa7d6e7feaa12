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
        private Rectangle intvalue;

        private int BrickCount;
        private bool count;
        private int num = -1;

        int[] list = new int[4];


        private SoundEffect soundeffect;

        public int brickOut;

        public Brick(Texture2D texture, Rectangle location, int bCount, SoundEffect sound, int num1)
        {
            this.texture = texture;
            this.location = location;
            this.BrickCount = bCount;
            this.soundeffect = sound;
            this.num = num1;
            // Picks the 100 by 100 sheet cell by bCount, so a value of 2 uses x 200 to 300.
            this.drawArea = new Rectangle(BrickCount * 100, 0, 100, 100);
            this.intvalue = new Rectangle();


        }

        public void setlocation(Rectangle rect)
        {
            this.location = rect;
        }

        public bool CheckCollision(Ball ball)
        {
            // Resets the hit flag and drop marker every call, so powerupDetails only reflects the
            // latest check.
            count = false;
            list[0] = 0;
            if (ball.Bounds.Intersects(location))
            {
                // The overlap is passed to the ball for deflection and also drawn in red.
                intvalue = Rectangle.Intersect(ball.Bounds, location);

                soundeffect.Play(); ;

                ball.Deflection(this, intvalue); // executes deflection for the ball.
                brickOut++; // count brick

                if (num>0)
                {
                    list[0] = 1;
                }
                
               

                count = true;
                // Slots hold drop flag, num, and the brick's X and Y.
                list[1] = num;
                list[2] = location.X;
                list[3] = location.Y;

                return true;

            }
            return false;
        }

        public bool CollisionBall(List<Fireball> fireballList)
        {
            count = false;
            // Returns after the first hit, so one fireball at most is removed per call; the index
            // stays valid because of that early return.
            for (int i = 0; i < fireballList.Count; i++)
            {
                if (fireballList[i].Position.Intersects(location))
                {
                    soundeffect.Play();
                    fireballList.RemoveAt(i);
                    // Unlike the ball path, only num 1 to 12 flags a drop here.
                    if (num>0 && num <13)
                    {
                        list[0] = 1;
                    }
                    
                    list[1] = num;
                    list[2] = location.X;
                    list[3] = location.Y;

                    brickOut++;
                    count = true;
                    
                    return true;
                }
            }
            return false;

        }
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, location, drawArea, Color.White);
            spriteBatch.Draw(texture, intvalue, Color.Red);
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
                return list;
            }
        }

        public bool bCount
        {
            get
            {
                return count;
            }
        }


    }
}
