/*
 * Drives the MultiplicationCreation form by reflection. ClickSquare moves the pointer over pic1
 * and clicks, and the form places the next digit from set1 (at index st1) on an empty square when
 * the two digits in line with that square multiply to a number ending in that digit. brd is
 * indexed [row, column] with a border ring in rows and columns 0 and 9, so square (bx, by) is
 * brd[by, bx]; 20 marks an empty square and 10 the border. Drawn looks for drawing in a band of
 * rows of the panel bitmap bmp1. The tests call the two timers directly: timer1 draws the panel
 * and timer2 advances the clock.
 */
using System;
using System.Drawing;
using MultiplicationCreation;
using Xunit;
using static Games.Tests.Reflect;

namespace Games.Tests
{
    public class MultiplicationCreationTests
    {
        /// <summary>Moves the pointer over board square (bx, by) in pic1, then clicks.</summary>
        static void ClickSquare(Form1 form, int bx, int by)
        {
            // Squares are 48 pixels apart from the picture's corner, and +10 lands inside one:
            // square (6, 4) gives (298, 202). The click carries no position, so it acts on the
            // square the move recorded.
            Call(form, "pic1_MouseMove", form, Mouse(bx * 48 + 10, by * 48 + 10));
            Call(form, "pic1_Click", form, EventArgs.Empty);
        }

        /// <summary>A board of empty squares inside the border ring.</summary>
        static int[,] EmptyBoard(Form1 form)
        {
            // Only rows and columns 1 to 8 are filled, so the border ring keeps its values.
            var brd = Get<int[,]>(form, "brd");
            for (int row = 1; row < 9; row++)
                for (int col = 1; col < 9; col++)
                    brd[row, col] = 20;
            return brd;
        }

        static bool Drawn(Bitmap bmp, int top, int bottom)
        {
            int background = Color.FromArgb(20, 20, 50).ToArgb();
            // Scans columns 0 to 229 of rows top to bottom - 1, and returns at the first pixel
            // whose ARGB value differs from the background.
            for (int y = top; y < bottom; y++)
                for (int x = 0; x < 230; x++)
                    if (bmp.GetPixel(x, y).ToArgb() != background) return true;
            return false;
        }

        [Fact]
        public void StartShowsFourDigitsTheClockAndTheNextDigit()
        {
            using (var form = Loaded<Form1>())
            {
                var brd = Get<int[,]>(form, "brd");
                // The start board holds 4 and 7 side by side in row 4, with 9 below the 4; the
                // digit at [5, 5] varies but is never 5.
                Assert.Equal(new[] { 4, 7, 9 }, new[] { brd[4, 4], brd[4, 5], brd[5, 4] });
                Assert.InRange(brd[5, 5], 1, 9);
                Assert.NotEqual(5, brd[5, 5]);
                Assert.Equal(10, brd[0, 3]);
                Assert.Equal(10, brd[9, 9]);

                Call(form, "timer1_Tick", form, EventArgs.Empty);
                var panel = Get<Bitmap>(form, "bmp1");
                Reflect.Same(Color.FromArgb(180, 180, 220), panel.GetPixel(105, 440));
                Assert.True(Drawn(panel, 360, 400));
                // After a paint, rows 18 to 49 of bmp1 hold drawing as well.
                Call(form, "Form1_Paint", form, Paint(new Bitmap(792, 573)));
                Assert.True(Drawn(panel, 18, 50));
            }
        }

        [Fact]
        public void ClickPlacesTheDigitThatCompletesAProduct()
        {
            using (var form = Loaded<Form1>())
            {
                // 4 x 7 = 28 to the left of square (6, 4), and the first digit shown is 8.
                ClickSquare(form, 6, 4);
                // Square (6, 4) is brd[4, 6]; placing the digit advances st1 to the next entry of
                // set1.
                Assert.Equal(8, Get<int[,]>(form, "brd")[4, 6]);
                Assert.Equal(1, Get<int>(form, "st1"));
            }
        }

        [Fact]
        public void ProductCountsTwoToTheLeftRightAboveOrBelow()
        {
            using (var form = Loaded<Form1>())
            {
                // Square (bx, by) to click, then the two cells that hold 2 and 3 in line with it.
                var cases = new[]
                {
                    new[] { 6, 4, 4, 4, 4, 5 },
                    new[] { 3, 4, 4, 4, 4, 5 },
                    new[] { 4, 3, 4, 4, 5, 4 },
                    new[] { 4, 6, 4, 4, 5, 4 },
                    new[] { 2, 3, 2, 2, 1, 2 },
                    new[] { 3, 2, 2, 2, 2, 1 },
                };
                // Each case gives the square (bx, by) to click, then the [row, column] of the 2
                // and of the 3. The first four cases put the pair to the left, right, above and
                // below; the last two put it above and to the left, with the 3 farther out against
                // the border ring.
                foreach (var c in cases)
                {
                    var brd = EmptyBoard(form);
                    brd[c[2], c[3]] = 2; brd[c[4], c[5]] = 3;
                    // This makes 6 (2 × 3) the digit at the current st1, wherever earlier cases
                    // have advanced it.
                    Get<int[]>(form, "set1")[Get<int>(form, "st1")] = 6;
                    ClickSquare(form, c[0], c[1]);
                    // The board is read as brd[by, bx], so c[1] is the row.
                    Assert.Equal(6, brd[c[1], c[0]]);
                }
            }
        }

        [Fact]
        public void ClickThatCompletesNoProductOrHitsAFilledSquareChangesNothing()
        {
            using (var form = Loaded<Form1>())
            {
                // Clone keeps the start board for comparison after the three rejected clicks.
                var before = (int[,])Get<int[,]>(form, "brd").Clone();
                // 4 x 9 below square (4, 3) ends in 6, not the 8 shown.
                ClickSquare(form, 4, 3);
                // Square (4, 4) already holds the 4.
                ClickSquare(form, 4, 4);
                // Column 0 is the border ring.
                ClickSquare(form, 0, 4);
                Assert.Equal(before, Get<int[,]>(form, "brd"));
                // st1 stays 0, so rejected clicks leave the shown digit in place.
                Assert.Equal(0, Get<int>(form, "st1"));
            }
        }

        [Fact]
        public void NextDigitThatFitsNowhereIsReplacedByOneThatFits()
        {
            using (var form = Loaded<Form1>())
            {
                var brd = EmptyBoard(form);
                var set1 = Get<int[]>(form, "set1");
                brd[4, 4] = 2; brd[4, 5] = 3;
                // After the 6 goes to column 6, st1 points at the 9, which no square in row 4 can
                // take.
                set1[0] = 6; set1[1] = 9;
                ClickSquare(form, 6, 4);
                Assert.Equal(6, brd[4, 6]);
                // Only 2 x 3 and 3 x 6 stand in line now, so the 9 becomes 6 or 8.
                Assert.Contains(set1[1], new[] { 6, 8 });
                // Column 3 puts a 6 left of 2 × 3, and column 7 puts an 8 right of 3 × 6 = 18;
                // either placement moves st1 to 2.
                ClickSquare(form, set1[1] == 6 ? 3 : 7, 4);
                Assert.Equal(2, Get<int>(form, "st1"));
            }
        }

        [Fact]
        public void ClockRollsSecondsIntoMinutesAndStopsWithNoEmptySquare()
        {
            using (var form = Loaded<Form1>())
            {
                Set(form, "sec", 59);
                // At 59 seconds a tick rolls over into the first minute.
                Call(form, "timer2_Tick", form, EventArgs.Empty);
                Assert.Equal(1, Get<int>(form, "min"));
                Assert.Equal(0, Get<int>(form, "sec"));

                // Every square is filled with 1 except [4, 6], which has 4 and 2 to its left, so
                // the 8 fills the last empty square.
                var brd = EmptyBoard(form);
                for (int row = 1; row < 9; row++)
                    for (int col = 1; col < 9; col++)
                        brd[row, col] = 1;
                brd[4, 6] = 20; brd[4, 5] = 2; brd[4, 4] = 4;
                Get<int[]>(form, "set1")[0] = 8;
                ClickSquare(form, 6, 4);
                Assert.Equal(8, brd[4, 6]);
                // sec was already 0 before this tick and is still 0, so once no square is empty
                // the clock does not advance.
                Call(form, "timer2_Tick", form, EventArgs.Empty);
                Assert.Equal(0, Get<int>(form, "sec"));
            }
        }

        [Fact]
        public void PastFiveMinutesTheClosingTextTakesTheInstructionsPlace()
        {
            using (var form = Loaded<Form1>())
            {
                var panel = Get<Bitmap>(form, "bmp1");
                Set(form, "min", 6);
                Call(form, "timer1_Tick", form, EventArgs.Empty);
                Call(form, "Form1_Paint", form, Paint(new Bitmap(792, 573)));
                // The band the instructions used at the start stays blank, while rows 60 to 74
                // hold the closing text.
                Assert.False(Drawn(panel, 18, 58));
                Assert.True(Drawn(panel, 60, 75));
            }
        }
    }
}
