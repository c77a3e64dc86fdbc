/*
 * Drives the CubeSlide form through its private load, mouse and timer handlers by reflection, then
 * checks its board array brd, its turn state and its drawn bitmaps. Most tests empty brd with
 * Cleared, place numbered pieces and make two ClickCell calls. The first click selects a piece, so
 * move goes from 1 to 2 and oldx and oldy record the cell. The second click tries the neighbouring
 * cell. Each test loads a fresh form, and brd is indexed [column, row] with row 8 at the bottom.
 */
using System;
using System.Drawing;
using System.Linq;
using CubeSlide;
using Xunit;
using static Games.Tests.Reflect;

namespace Games.Tests
{
    public class CubeSlideTests
    {
        /// <summary>
        /// These are the bottom rows the start test accepts, each read from column 1 to 8; a
        /// freshly loaded board must hold one of these five in row 8.
        /// </summary>
        static readonly int[][] BottomRows =
        {
            new[] { 36, 29, 24, 23, 19, 7, 13, 10 },
            new[] { 35, 7, 23, 10, 24, 23, 13, 29 },
            new[] { 34, 7, 24, 23, 19, 24, 10, 29 },
            new[] { 33, 13, 29, 23, 19, 24, 7, 10 },
            new[] { 31, 7, 24, 7, 10, 29, 19, 23 },
        };

        /// <summary>Moves the pointer into board cell (x, y), then presses the button.</summary>
        static void ClickCell(Form1 form, int x, int y)
        {
            // Cell corners sit 56 pixels apart starting from (224, 56), and +20 lands inside the
            // cell: cell (3, 2) gives (356, 132).
            Call(form, "Form1_MouseMove", form, Mouse(224 + (x - 1) * 56 + 20, 56 + (y - 1) * 56 + 20));
            // The press carries (0, 0), so the cell it acts on is the one the preceding move
            // recorded.
            Call(form, "Form1_MouseDown", form, Mouse(0, 0));
        }

        [Fact]
        public void StartFillsTheBoardWithAFixedBottomRowAndDrawsIt()
        {
            using (var form = Loaded<Form1>())
            {
                var brd = Get<int[,]>(form, "brd");
                // Every cell in columns and rows 1 to 8 holds a piece number from 1 to 36, so a
                // new board has no gaps.
                for (int x = 1; x < 9; x++)
                    for (int y = 1; y < 9; y++)
                        Assert.InRange(brd[x, y], 1, 36);
                var bottom = Enumerable.Range(1, 8).Select(x => brd[x, 8]).ToArray();
                Assert.Contains(BottomRows, row => row.SequenceEqual(bottom));
                // (212, 44) lies 12 pixels left of and above the first cell's corner.
                Reflect.Same(Color.DarkSlateGray, Get<Bitmap>(form, "bmp1").GetPixel(212, 44));
            }
        }

        [Fact]
        public void FirstClickSelectsOnlyAPiece()
        {
            using (var form = Loaded<Form1>())
            {
                // (100, 300) is left of the board, which starts at x 224, so the press selects
                // nothing and move stays 1.
                Call(form, "Form1_MouseMove", form, Mouse(100, 300));
                Call(form, "Form1_MouseDown", form, Mouse(0, 0));
                Assert.Equal(1, Get<int>(form, "move"));

                // An emptied cell cannot be selected either.
                Get<int[,]>(form, "brd")[3, 2] = 0;
                ClickCell(form, 3, 2);
                Assert.Equal(1, Get<int>(form, "move"));

                ClickCell(form, 4, 5);
                Assert.Equal(2, Get<int>(form, "move"));
                Assert.Equal(4, Get<int>(form, "oldx"));
                Assert.Equal(5, Get<int>(form, "oldy"));
            }
        }

        [Fact]
        public void SecondClickOnAMatchingNeighbourTakesItsCell()
        {
            using (var form = Loaded<Form1>())
            {
                var brd = Cleared(form);
                // Piece 1's bottom is blue, and so is piece 10's top.
                brd[1, 7] = 1; brd[1, 8] = 10;
                ClickCell(form, 1, 7);
                ClickCell(form, 1, 8);
                // The move leaves the first cell empty and piece 1 in the second, and this one
                // match scores 1.
                Assert.Equal(0, brd[1, 7]);
                Assert.Equal(1, brd[1, 8]);
                Assert.Equal(1, Get<int>(form, "score"));
            }
        }

        [Fact]
        public void EachSideMatchesOnlyTheNeighbourItTouches()
        {
            using (var form = Loaded<Form1>())
            {
                // First cell, second cell, the second piece: 13's right side is piece 1's left
                // (yellow), 3's bottom is 1's top (green), 7's left is 1's right (red).
                var cases = new[] { new[] { 2, 8, 1, 8, 13 }, new[] { 1, 8, 1, 7, 3 }, new[] { 1, 8, 2, 8, 7 } };
                foreach (var c in cases)
                {
                    // Cleared resets only brd; move, score and the rest of the form's state carry
                    // over from the previous case.
                    var brd = Cleared(form);
                    brd[c[0], c[1]] = 1; brd[c[2], c[3]] = c[4];
                    ClickCell(form, c[0], c[1]);
                    ClickCell(form, c[2], c[3]);
                    // Piece 1 ends at (1, 8) in all three cases. From (2, 8) it moves left. From
                    // (1, 8) it moves up into (1, 7) and falls back. From (1, 8) it moves right
                    // into (2, 8), and the empty column 1 then closes up. Blocks of 1 shows the
                    // other piece is gone.
                    Assert.Equal(1, brd[1, 8]);
                    Assert.Equal(1, Blocks(brd));
                }
            }
        }

        [Fact]
        public void SecondClickWithoutAColourMatchEndsTheTurn()
        {
            using (var form = Loaded<Form1>())
            {
                var brd = Cleared(form);
                // Piece 1's bottom is blue, its own top green; the left and right sides differ too.
                brd[1, 7] = 1; brd[1, 8] = 1; brd[2, 7] = 1; brd[2, 8] = 1;
                ClickCell(form, 1, 7);
                ClickCell(form, 1, 8);
                // This tries piece 1 at (2, 8) against piece 1 to its left, after the first
                // attempt downwards failed.
                ClickCell(form, 2, 8);
                ClickCell(form, 1, 8);
                // The board is unchanged, nothing is scored, and move is back at 1 after the
                // failed second click.
                Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { brd[1, 7], brd[1, 8], brd[2, 7], brd[2, 8] });
                Assert.Equal(0, Get<int>(form, "score"));
                Assert.Equal(1, Get<int>(form, "move"));
            }
        }

        [Fact]
        public void PiecesFallAndColumnsCloseUpLeftwards()
        {
            using (var form = Loaded<Form1>())
            {
                var brd = Cleared(form);
                brd[2, 8] = 5; brd[3, 2] = 6;
                ClickCell(form, 2, 8);
                // Both clicks go to the same cell.
                ClickCell(form, 2, 8);
                // Column 1 starts empty, so column 2 closes up into it and column 3 into column 2,
                // while piece 6 falls from row 2 to row 8; column 3 ends empty.
                Assert.Equal(5, brd[1, 8]);
                Assert.Equal(6, brd[2, 8]);
                Assert.Equal(0, brd[3, 8]);
                Assert.Equal(0, brd[3, 2]);
                Assert.Equal(20, Get<int>(form, "score"));
            }
        }

        [Fact]
        public void EmptyBoardEndsTheGameAndTheClosingTextReplacesIt()
        {
            using (var form = Loaded<Form1>())
            {
                // The loaded board is full, so a tick does not end the game.
                Call(form, "timer1_Tick", form, EventArgs.Empty);
                Assert.Equal(0, Get<int>(form, "gameover"));

                Cleared(form);
                // With brd emptied, the next tick sets gameover.
                Call(form, "timer1_Tick", form, EventArgs.Empty);
                Assert.Equal(1, Get<int>(form, "gameover"));
                // A mouse move redraws bmp1, and (730, 470) then shows the closing text's colour.
                Call(form, "Form1_MouseMove", form, Mouse(10, 10));
                Reflect.Same(Color.FromArgb(50, 50, 90), Get<Bitmap>(form, "bmp1").GetPixel(730, 470));
            }
        }

        [Fact]
        public void EverySpriteDrawsTheSideColoursThatPiececolorNames()
        {
            using (var form = Loaded<Form1>())
            {
                // Index 0 of colours and points is padding, so side numbers 1 to 4 index both
                // arrays directly.
                var colours = new[] { Color.Empty, Color.Red, Color.Green, Color.Blue, Color.Yellow };
                // A point inside the right, top, bottom and left triangles.
                var points = new[] { Point.Empty, new Point(45, 27), new Point(27, 10), new Point(27, 45), new Point(10, 27) };
                var piececolor = Get<int[,]>(form, "piececolor");
                for (int piece = 1; piece < 37; piece++)
                {
                    // Sprites are the fields bm1 to bm36, one for each piece number; each side's
                    // sample point must show the colour that piececolor gives that side.
                    var sprite = Get<Bitmap>(form, "bm" + piece);
                    for (int side = 1; side < 5; side++)
                        Reflect.Same(colours[piececolor[piece, side]], sprite.GetPixel(points[side].X, points[side].Y));
                }
            }
        }
    }
}
