/*
 * Builds brick layouts on a 20-column grid for ten fixed levels and collects them in one list.
 * Each LevelN method walks nested row and column loops, keeps the cells that form its shape, sets
 * a count value and a pickup number for each, and appends a Brick whose rectangle comes from the
 * cell's grid position. The pickup number comes from a counter shared by all methods, and each
 * level sets it back to 1 when it finishes, so every level numbers its pickups from the same
 * start. Bricks are only appended, never removed, so calling two level methods on one instance
 * combines both layouts in the list GetBricks returns.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace BreakingoutGame
{
    /// <summary>
    /// Holds the image, sound and play-area width that every brick is built from, plus scratch
    /// fields reused by every level method.
    /// </summary>
    class Levels
    {
        /// <summary>
        /// Only its Width is read: each level divides it by 20 to get the square cell size, so a
        /// width of 800 gives 40-pixel bricks, and integer division drops any remainder, so 810
        /// also gives 40.
        /// </summary>
        private Rectangle playAreaRectangle;
        /// <summary>
        /// The one texture handed to every brick built here.
        /// </summary>
        private Texture2D brickImage;
        /// <summary>
        /// Passed unchanged to every Brick constructor call.
        /// </summary>
        private SoundEffect soundeffect2;
        /// <summary>
        /// Grows with each level method call and is never cleared in this class; GetBricks exposes
        /// this same list object.
        /// </summary>
        private List<Brick> bricks = new List<Brick>();
        /// <summary>
        /// count and num are scratch values written just before each Brick is built, so what they
        /// hold between bricks means nothing. powUpNo is the running pickup counter: it starts at
        /// 1, each qualifying cell bumps it, and once it has reached 13 the next qualifying cell
        /// sets it back to 1, so pickup numbers run 2, 3, ..., 13, 1, 2, and so on. Each level
        /// method ends by resetting it to 1.
        /// </summary>
        private int count, powUpNo = 1, num;
        /// <summary>
        /// Used only by Level9, to pick a random count for each brick, so that layout differs
        /// between calls.
        /// </summary>
        Random rand = new Random();
        /// <summary>
        /// Only stores the inputs; no bricks exist until a level method is called.
        /// </summary>
        public Levels(Rectangle playRect,Texture2D brickImg, SoundEffect soundeff)
        {
            playAreaRectangle = playRect;
            brickImage = brickImg;
            soundeffect2 = soundeff;
        }
        /// <summary>
        /// Five shapes: a triangle of count-3 bricks in each corner, a hollow count-1 square in the
        /// centre, and a smaller hollow count-7 square inside it.
        /// </summary>
        public void Level1()
        {
            // With cell size s, the brick at row i and column j sits at (j*s + 10, i*s + 10), so
            // the 20 columns span 20*s pixels starting 10 pixels in from the left.
            int divideBy = 20, size = playAreaRectangle.Width / divideBy;
            // Top-left triangle: row i holds columns 0 through i, so row 0 has 1 brick and row 4
            // has 5.
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    count = 3;
                    // Only bricks on even rows in columns divisible by 3 get a pickup number; all
                    // others get 0. Starting from powUpNo = 1, cell (0,0) gets 2, (2,0) gets 3,
                    // and on row 4 (4,0) gets 4 and (4,3) gets 5.
                    if (j % 3 == 0 && i % 2 == 0) 
                    {
                        // The check comes before the increment, so 13 is handed out once before
                        // the counter wraps back to 1.
                        if (powUpNo > 12) {
                            powUpNo = 1;
                            num = powUpNo;
                        }
                        else {
                            powUpNo++;
                            num = powUpNo;
                        }
                    }
                    else 
                    { 
                        num=0;
                    }
                    // Bricks are squares with side size, offset 10 pixels on both axes.
                    Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num);
                    bricks.Add(tempBrick);
                }
            }
            // Bottom-left triangle: the column loop runs backwards from 9 - i, so row 5 covers
            // columns 4 down to 0 and row 9 only column 0. Because of the reverse order, on row 6
            // column 3 takes its pickup number before column 0.
            for (int i = 5; i < 10; i++)
            {
                for (int j = 9-i; j >= 0; j--)
                {
                    count = 3;
                    if (j % 3 == 0 && i % 2 == 0)
                    {
                        if (powUpNo > 12)
                        {
                            powUpNo = 1;
                            num = powUpNo;
                        }
                        else
                        {
                            powUpNo++;
                            num = powUpNo;
                        }
                    }
                    else
                    {
                        num = 0;
                    }
                    Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                }
            }
            // Top-right triangle: j starts at 19 - i, so row 0 has only column 19 and row 4 covers
            // columns 15 to 19.
            for (int i = 0; i < 5; i++)
            {
                for (int j = 15 + (4 - i); j < 20; j++)
                {
                    count = 3;
                    if (j % 3 == 0 && i % 2 == 0)
                    {
                        if (powUpNo > 12)
                        {
                            powUpNo = 1;
                            num = powUpNo;
                        }
                        else
                        {
                            powUpNo++;
                            num = powUpNo;
                        }
                    }
                    else
                    {
                        num = 0;
                    }
                    Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                }
            }
           
            // Bottom-right triangle: j starts at 15 + (i - 5), so row 5 covers columns 15 to 19
            // and row 9 only column 19.
            for (int i = 5; i < 10; i++)
            {
                for (int j = 15 + (i - 5); j < 20; j++)
                {
                    count = 3;
                    if (j % 3 == 0 && i % 2 == 0)
                    {
                        if (powUpNo > 12)
                        {
                            powUpNo = 1;
                            num = powUpNo;
                        }
                        else
                        {
                            powUpNo++;
                            num = powUpNo;
                        }
                    }
                    else
                    {
                        num = 0;
                    }
                    Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                }
            }
            // Walks the 8 by 8 block of rows 1–8 and columns 6–13 but keeps only its edge cells,
            // giving a hollow square of 28 count-1 bricks.
            for (int i = 1; i < 9; i++)
            {
                for (int j = 6; j < 14; j++)
                {
                    if (i == 1 || i == 8 || j == 6 || j == 13)
                    {
                        count = 1;
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12)
                            {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else
                            {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            // Inner hollow square on rows 3–6 and columns 8–11: 12 edge cells with count 7,
            // leaving a one-cell gap to the count-1 square around it.
            for (int i = 3; i < 7; i++)
            {
                for (int j = 8; j < 12; j++)
                {
                    if (i == 3 || i == 6 || j == 8 || j == 11)
                    {
                        count = 7;
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12)
                            {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else
                            {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick= new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            // Resets the shared counter so the next level method again numbers its pickups from 2.
            powUpNo = 1;
        }
        /// <summary>
        /// Three groups: a figure in columns 0–5 on rows 2–8, two hollow 5 by 5 squares with a
        /// centre brick each on rows 4–8, and three full-width count-6 rows on rows 9–11, the
        /// middle one offset by half a cell.
        /// </summary>
        public void Level2()
        {
            int divideBy = 20, size = playAreaRectangle.Width / divideBy;
            for (int i = 0; i < 9; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    // The left figure: row 3 keeps columns 2–3, row 4 columns 1–4, row 5 all of
                    // columns 0–5, and rows 6–8 columns 1–4.
                    if (i == 5 || ((i == 4 && (j > 0 && j < 5)) || ((i == 3 && (j > 1 && j < 4)) || ((i == 6 || i == 7 || i == 8) && (j > 0 && j < 5)))))
                    {
                        // Removes columns 2 and 3 from rows 7 and 8, leaving only columns 1 and 4
                        // there.
                        if ((i != 7 && i != 8) || (j != 2 && j != 3))
                        {
                            // Rows 3 to 5 get count 2, rows 6 to 8 count 3.
                            if (i == 3 || i == 4 || i == 5) { count = 2; }
                            else { count = 3; }
                            if (j % 3 == 0 && i % 2 == 0)
                            {
                                if (powUpNo > 12) {
                                    powUpNo = 1;
                                    num = powUpNo;
                                }
                                else {
                                    powUpNo++;
                                    num = powUpNo;
                                }
                            }
                            else
                            {
                                num = 0;
                            }
                            Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                        }
                    }
                    // A lone brick on row 2 whose x adds half a cell, placing it at 2.5 cells,
                    // centred over the column 2–3 pair of row 3. Column 2 is not a multiple of 3,
                    // so its pickup test never passes and num is always 0.
                    if (i == 2 && j == 2)
                    {
                        count = 2;
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + (size / 2) + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            // Scans rows 0–8 and columns 8–19, but the condition below only admits rows 4–8.
            for (int i = 0; i < 9; i++)
            {
                for (int j = 8; j < 20; j++)
                {
                    // Admits the edges of two 5 by 5 squares, rows 4–8 with columns 8–12 and with
                    // columns 15–19, plus one centre cell in each, (6,10) and (6,17).
                    if ((i > 3 && i < 9) && (j == 15 || j == 19) || (j > 14 && j < 20) && (i == 4 || i == 8) || (i > 3 && i < 9) && (j == 8 || j == 12) || (j > 7 && j < 13) && (i == 4 || i == 8) || ((i == 6) && (j == 10 || j == 17)))
                    {
                        // Only the two centre cells get count 2; edge cells that also lie on row 6
                        // fall through to count 1 like the rest.
                        if (i == 6)
                        {
                            if (j == 10 || j == 17)
                            {
                                count = 2;
                            }
                            else {
                                count = 1;
                            }
                        }
                        else {
                            count = 1;
                        }
                        // On rows 4 and 8 columns 9, 12, 15 and 18 qualify; on row 6 only the edge
                        // cells at columns 12 and 15 do, since the centre columns 10 and 17 are
                        // not multiples of 3.
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            // Three rows of count-6 bricks across the whole width.
            for (int i = 9; i < 12; i++)
            {
                for (int j = 0; j < 20; j++)
                {
                    // Rows 9 and 11 take all 20 columns at normal positions.
                    if (i == 9 || i == 11)
                    {
                        count = 6;
                        // Rows 9 and 11 are odd, so these bricks always get num 0.
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                    // Row 10 is shifted right by half a cell so its bricks straddle the joints of
                    // rows 9 and 11; stopping at column 18 keeps the last one ending at 19.5 cells
                    // instead of running half a cell past the 20-column grid.
                    if (i == 10 && j < 19)
                    {
                        count = 6;
                        // Row 10 is even, so columns 0, 3, ..., 18 get pickups, seven in all.
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + (size / 2) + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            powUpNo = 1;
        }
        /// <summary>
        /// An outer count-2 frame around the whole 20 by 10 grid, an inner count-1 frame two cells
        /// in, and one row of count-5 bricks in the middle.
        /// </summary>
        public void Level3()
        {
            int divideBy = 20, size = playAreaRectangle.Width / divideBy;
            for (int i = 0; i < 10; i++)
            {
                for (int j = 0; j < 20; j++)
                {
                    // Edge cells of the full 10-row, 20-column block: 2*20 + 2*8 = 56 bricks.
                    if (i == 0 || i == 9 || j == 0 || j == 19)
                    {
                        count = 2;
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            for (int i = 2; i < 8; i++)
            {
                for (int j = 2; j < 18; j++)
                {
                    // Frame on rows 2–7 and columns 2–17: 2*16 + 2*4 = 40 bricks, with a one-cell
                    // gap to the outer frame.
                    if (i == 2 || i == 7 || j == 2 || j == 17)
                    {
                        count = 1;
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            // The loop covers rows 4 and 5 but only row 4 adds bricks: 12 of them, in columns
            // 4–15.
            for (int i = 4; i < 6; i++)
            {
                for (int j = 4; j < 16; j++)
                {
                    if (i == 4)
                    {
                        count = 5;
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        // y adds half a cell, so the row spans 4.5 to 5.5 cells, centred between
                        // the inner frame's rows 2 and 7, with one empty cell on each side inside
                        // the frame.
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + (size / 2) + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            powUpNo = 1;
        }
        /// <summary>
        /// Eight hollow 4 by 4 squares of 12 bricks each, each with its own count: three on rows
        /// 0–3 and three on rows 6–9 at columns 0–3, 8–11 and 16–19, and two on rows 3–6 at columns
        /// 4–7 and 12–15. The middle squares share row 3 with the top ones and row 6 with the
        /// bottom ones in directly adjacent columns, so each meets its neighbours at a corner.
        /// </summary>
        public void Level4()
        {
            int divideBy = 20, size = playAreaRectangle.Width / divideBy;
            // Top-left square, count 7.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (i == 0 || i == 3 || j == 0 || j == 3)
                    {
                        count = 7;
                        // Cells (0,0), (0,3), (2,0) and (2,3) qualify, so this square takes pickup
                        // numbers 2 to 5 in that order.
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            // Bottom-left square, count 2; its edge cells on rows 6 and 8 in columns 0 and 3 all
            // get pickups.
            for (int i = 6; i < 10; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (i == 6 || i == 9 || j == 0 || j == 3)
                    {
                        count = 2;
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            // Middle-left square, count 4; only (6,6) qualifies, since row 4 keeps just columns 4
            // and 7.
            for (int i = 3; i < 7; i++)
            {
                for (int j = 4; j < 8; j++)
                {
                    if (i == 3 || i == 6 || j == 4 || j == 7)
                    {
                        count = 4;
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            // Top-centre square, count 0; only (0,9) qualifies.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 8; j < 12; j++)
                {
                    if (i == 0 || i == 3 || j == 8 || j == 11)
                    {
                        count = 0;
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            // Bottom-centre square, count 5; only (6,9) qualifies.
            for (int i = 6; i < 10; i++)
            {
                for (int j = 8; j < 12; j++)
                {
                    if (i == 6 || i == 9 || j == 8 || j == 11)
                    {
                        count = 5;
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            // Middle-right square, count 6; columns 12 and 15 are both multiples of 3, so (4,12),
            // (4,15), (6,12) and (6,15) qualify.
            for (int i = 3; i < 7; i++)
            {
                for (int j = 12; j < 16; j++)
                {
                    if (i == 3 || i == 6 || j == 12 || j == 15)
                    {
                        count = 6;
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            // Top-right square, count 1; only (0,18) qualifies.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 16; j < 20; j++)
                {
                    if (i == 0 || i == 3 || j == 16 || j == 19)
                    {
                        count = 1;
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            // Bottom-right square, count 3; only (6,18) qualifies.
            for (int i = 6; i < 10; i++)
            {
                for (int j = 16; j < 20; j++)
                {
                    if (i == 6 || i == 9 || j == 16 || j == 19)
                    {
                        count = 3;
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            powUpNo = 1;
        }
        /// <summary>
        /// Here i is the column and j the row, so x uses i. Columns 0–9 grow from 1 to 10 bricks
        /// tall and columns 10–19 shrink from 10 to 1.
        /// </summary>
        public void Level5()
        { 
            int divideBy = 20, size = playAreaRectangle.Width / divideBy;
            for (int i = 0; i < 10; i++)
            {
                // Column i holds rows 0 through i.
                for (int j = 0; j <= i; j++)
                {
                    // The two lowest bricks of each column, on rows i and i - 1, get count 2 and
                    // the ones above get 4; column 0 has only one brick, with count 2.
                    if (i == j || (i - j == 1)) { count = 2; }
                    else { count = 4; }
                    // With the roles swapped, pickups go to columns divisible by 3 and even rows;
                    // column 3, holding rows 0–3, gets them on rows 0 and 2.
                    if (i % 3 == 0 && j % 2 == 0)
                    {
                        if (powUpNo > 12) {
                            powUpNo = 1;
                            num = powUpNo;
                        }
                        else {
                            powUpNo++;
                            num = powUpNo;
                        }
                    }
                    else
                    {
                        num = 0;
                    }
                    Brick tempBrick = new Brick(brickImage, new Rectangle(i * size + 10, j * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                }
            }
            // Column i holds rows 0 through 19 - i, so column 10 has 10 bricks and column 19 one.
            for (int i = 10; i < 20; i++)
            {
                for (int j = 0; j < (20-i); j++)
                {
                    // Rows 19 - i and 18 - i are again the two lowest bricks of the column; column
                    // 19 has only row 0, where i + j = 19, so that brick gets count 2.
                    if ((i+j)==19||(i+j)==18) { count = 2; }
                    else { count = 4; }
                    if (i % 3 == 0 && j % 2 == 0)
                    {
                        if (powUpNo > 12) {
                            powUpNo = 1;
                            num = powUpNo;
                        }
                        else {
                            powUpNo++;
                            num = powUpNo;
                        }
                    }
                    else
                    {
                        num = 0;
                    }
                    Brick tempBrick = new Brick(brickImage, new Rectangle(i * size + 10, j * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                }
            }
            powUpNo = 1;
        }
        /// <summary>
        /// Two hollow count-7 squares on rows 2–5, then ten separate count-0 bricks on rows 9–11,
        /// six of them shifted down by half a cell.
        /// </summary>
        public void Level6()
        {
            int divideBy = 20, size = playAreaRectangle.Width / divideBy;
            for (int i = 2; i < 6; i++)
            {
                // Left square, columns 4–7. Both squares are built in the same row loop, so their
                // bricks are appended interleaved row by row.
                for (int j = 4; j < 8; j++)
                {
                    if (i == 2 || i == 5 || j == 4 || j == 7)
                    {
                        count = 7;
                        // In the left square only (2,6) qualifies, since row 4 keeps just columns
                        // 4 and 7.
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
                // Right square, columns 12–15, the mirror of the left one about the line between
                // columns 9 and 10.
                for (int j = 12; j < 16; j++)
                {
                    if (i == 2 || i == 5 || j == 12 || j == 15)
                    {
                        count = 7;
                        // Columns 12 and 15 are multiples of 3, so (2,12), (2,15), (4,12) and
                        // (4,15) all get pickups here.
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            // Scans rows 9–11 and columns 3–16; the two tests below pick separate sets of cells,
            // the second drawn half a cell lower.
            for (int i = 9; i < 12; i++)
            {
                for (int j = 3; j < 17; j++)
                {
                    // Four bricks at normal height, (10,6), (10,13), (11,8) and (11,11), each pair
                    // mirrored about the centre line.
                    if ((i == 10 && (j == 6 || j == 13)) || (i == 11 && (j == 8 || j == 11)))
                    {
                        count = 0;
                        // Only (10,6) passes the pickup test in this set.
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                    // Six bricks drawn half a cell lower: (9,5) and (9,14) end up at 9.5 cells,
                    // (10,7) and (10,12) at 10.5, and (11,9) and (11,10) at 11.5.
                    if ((i == 10 && (j == 7 || j == 12)) || (i == 11 && (j == 9 || j == 10)) || (i == 9 && (j == 5 || j == 14)))
                    {
                        count = 0;
                        // Only (10,12) gets a pickup in this set; rows 9 and 11 are odd.
                        if (j % 3 == 0 && i % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(j * size + 10, i * size + (size / 2) + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            powUpNo = 1;
        }
        /// <summary>
        /// Five rows of 20 bricks with a blank row between each, i being the column.
        /// </summary>
        public void Level7()
        {
            int divideBy = 20, size = playAreaRectangle.Width / divideBy;
            for (int i = 0; i < 20; i++)
            {
                // j runs up to 10, but the test below rejects 10 and every odd row, leaving rows
                // 0, 2, 4, 6 and 8.
                for (int j = 0; j <= 10; j++)
                {
                    if ((j % 2) == 0 && j < 10)
                    {
                        // Each accepted row matches exactly one of these lines, giving counts 1,
                        // 7, 4, 2 and 3 from top to bottom, so count is always set before the
                        // brick is built.
                        if (j == 0) count = 1;
                        if (j == 2) count = 7;
                        if (j == 4) count = 4;
                        if (j == 6) count = 2;
                        if (j == 8) count = 3;
                        // j is always even here, so pickups depend only on the column: 7 columns
                        // per row, 35 in all. Column 0 takes 2 to 6, column 3 takes 7 to 11, and
                        // column 6 takes 12 and 13 on rows 0 and 2, then wraps to 1 on row 4.
                        if (i % 3 == 0 && j % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        // Column i gives x and row j gives y.
                        Brick tempBrick = new Brick(brickImage, new Rectangle(i * size + 10, j * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            powUpNo = 1;
        }
        /// <summary>
        /// Ten columns of 10 bricks on the even columns, shifted right by half a cell, over a full
        /// unshifted row of count-6 bricks on row 10.
        /// </summary>
        public void Level8()
        {
            int divideBy = 20, size = playAreaRectangle.Width / divideBy;
            for (int i = 0; i < 20; i++)
            {
                for (int j = 0; j <= 10; j++)
                {
                    // Accepts even columns 0–18 and rows 0–9; row 10 is left to the block below.
                    if ((i % 2) == 0 && j < 10 && i < 19)
                    {
                        // Counts repeat every ten columns: columns 0 and 10 get 1, 2 and 12 get 7,
                        // 4 and 14 get 4, 6 and 16 get 2, 8 and 18 get 3.
                        if (i == 0 || i == 10) count = 1;
                        if (i == 2 || i == 12) count = 7;
                        if (i == 4 || i == 14) count = 4;
                        if (i == 6 || i == 16) count = 2;
                        if (i == 8 || i == 18) count = 3;
                        if (i % 3 == 0 && j % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        // x adds half a cell, so column 18's bricks end at 19.5 cells, inside the
                        // 20-column grid.
                        Brick tempBrick = new Brick(brickImage, new Rectangle(i * size + (size / 2) + 10, j * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                    // Row 10 is built for every column, odd ones too, making a full row of 20
                    // bricks; within each column it is appended after that column's upper bricks.
                    if (j == 10)
                    {
                        count = 6;
                        // j is 10 and even, so this row's pickups fall on columns 0, 3, ..., 18.
                        if (i % 3 == 0 && j % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(i * size + 10, j * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            powUpNo = 1;
        }
        /// <summary>
        /// A 10 by 5 lattice of single bricks with gaps between them on every side, each with a
        /// random count.
        /// </summary>
        public void Level9()
        {
            int divideBy = 20, size = playAreaRectangle.Width / divideBy;
            // i stops at 18; with the even test below, columns 0, 2, ..., 18 remain, and rows 0,
            // 2, 4, 6 and 8, giving 50 bricks.
            for (int i = 0; i < 19; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    if ((i % 2) == 0 && (j % 2) == 0)
                    {
                        // Random.Next(7) returns 0 to 6 inclusive, so each brick gets a count in
                        // that range and the layout changes on every call.
                        count = rand.Next(7);
                        // Since i is even here, pickups go to columns 0, 6, 12 and 18 on all five
                        // rows: 20 in all.
                        if (i % 3 == 0 && j % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        // Shifted right by half a cell like Level8, so column 18's bricks end at
                        // 19.5 cells.
                        Brick tempBrick = new Brick(brickImage, new Rectangle(i * size + (size / 2) + 10, j * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            powUpNo = 1;
        }
        /// <summary>
        /// Two staircases of separate columns, i being the column: odd columns 1–9 grow taller to
        /// the right, even columns 10–18 shrink, with a blank column between each pair.
        /// </summary>
        public void Level10()
        {
            int divideBy = 20, size = playAreaRectangle.Width / divideBy;
            for (int i = 0; i < 10; i++)
            {
                // Column i spans rows 0 to i, but only odd columns are kept, so column 1 has 2
                // bricks and column 9 has 10.
                for (int j = 0; j <= i; j++)
                {
                    if ((i % 2) != 0)
                    {
                        // Counts for columns 1, 3, 5, 7 and 9 are 1, 7, 4, 2 and 3.
                        if (i == 1) count = 1;
                        if (i == 3) count = 7;
                        if (i == 5) count = 4;
                        if (i == 7) count = 2;
                        if (i == 9) count = 3;
                        // Among the odd columns only 3 and 9 are divisible by 3: column 3 gets
                        // pickups on rows 0 and 2, column 9 on rows 0, 2, 4, 6 and 8.
                        if (i % 3 == 0 && j % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(i * size + 10, j * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            // Column i spans rows 0 to 19 - i, keeping only even columns, so column 10 has 10
            // bricks and column 18 has 2; column 19 is odd and stays empty.
            for (int i = 10; i < 20; i++)
            {
                for (int j = 0; j < (20-i); j++)
                {
                    if ((i % 2) == 0)
                    {
                        // Counts for columns 10 to 18 are 3, 2, 4, 7 and 1, the first half's
                        // sequence reversed.
                        if (i == 10) count = 3;
                        if (i == 12) count = 2;
                        if (i == 14) count = 4;
                        if (i == 16) count = 7;
                        if (i == 18) count = 1;
                        // Only columns 12 and 18 qualify: column 12 on rows 0, 2, 4 and 6, column
                        // 18 only on row 0.
                        if (i % 3 == 0 && j % 2 == 0)
                        {
                            if (powUpNo > 12) {
                                powUpNo = 1;
                                num = powUpNo;
                            }
                            else {
                                powUpNo++;
                                num = powUpNo;
                            }
                        }
                        else
                        {
                            num = 0;
                        }
                        Brick tempBrick = new Brick(brickImage, new Rectangle(i * size + 10, j * size + 10, size, size), count, soundeffect2, num); bricks.Add(tempBrick);
                    }
                }
            }
            // Resetting here also means a later level starts from 1 even though this level's
            // counter ended mid-cycle.
            powUpNo = 1;
        }
        /// <summary>
        /// Returns the live list, not a copy: changes the caller makes show up here, and later
        /// level calls keep appending to the same list.
        /// </summary>
        public List<Brick> GetBricks()
        {
            return bricks;
        }
    }
}
