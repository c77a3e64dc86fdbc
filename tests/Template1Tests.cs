/*
 * Drives the Template1 form through its load and mouse handlers, then checks the cell coordinates
 * bx and by, the board brd and the screen bitmap bmp1. A pointer move records the cell under the
 * pointer and redraws the board. A click then stores piece 5 in brd at that cell, and later
 * redraws show it with sprite bm5.
 */
using System.Drawing;
using Template1;
using Xunit;
using static Games.Tests.Reflect;

namespace Games.Tests
{
    public class Template1Tests
    {
        static Bitmap Screen(Form1 form)
        {
            return Get<Bitmap>(form, "bmp1");
        }

        [Fact]
        public void StartLoadsThePlaceholderImageAndTheTiles()
        {
            using (var form = Loaded<Form1>())
            {
                // bt1 is 48 pixels wide, and the centre (23, 23) of bm5 is light blue.
                Assert.Equal(48, Get<Image>(form, "bt1").Width);
                Reflect.Same(Color.LightBlue, Get<Bitmap>(form, "bm5").GetPixel(23, 23));
            }
        }

        [Fact]
        public void MovingThePointerTracksTheCellAndRedrawsTheBoard()
        {
            using (var form = Loaded<Form1>())
            {
                // (296, 108) falls in cell (3, 2); the later test finds (250, 110) in cell (2, 2).
                Call(form, "Form1_MouseMove", form, Mouse(296, 108));
                Assert.Equal(3, Get<int>(form, "bx"));
                Assert.Equal(2, Get<int>(form, "by"));
                Reflect.Same(Color.FromArgb(90, 90, 150), Screen(form).GetPixel(200, 60));
                Reflect.Same(Color.Black, Screen(form).GetPixel(100, 10));
            }
        }

        [Fact]
        public void ClickPutsTheRoundPieceInTheLastCell()
        {
            using (var form = Loaded<Form1>())
            {
                Call(form, "Form1_MouseMove", form, Mouse(250, 110));
                // The click carries (0, 0) and stores the piece at the cell of the last move.
                Call(form, "Form1_MouseClick", form, Mouse(0, 0));
                Assert.Equal(5, Get<int[,]>(form, "brd")[2, 2]);
                // A move elsewhere redraws the board, and the centre of cell (2, 2) then shows
                // bm5's colour.
                Call(form, "Form1_MouseMove", form, Mouse(700, 500));
                Reflect.Same(Color.LightBlue, Screen(form).GetPixel(240 + 23, 96 + 23));
            }
        }

        [Fact]
        public void PointerLeftOfOrAboveTheBoardClampsToCellOne()
        {
            using (var form = Loaded<Form1>())
            {
                // A point left of and above the board gives cell 1 in both directions, never 0.
                Call(form, "Form1_MouseMove", form, Mouse(10, 5));
                Call(form, "Form1_MouseClick", form, Mouse(10, 5));
                Assert.Equal(1, Get<int>(form, "bx"));
                Assert.Equal(1, Get<int>(form, "by"));
                Assert.Equal(5, Get<int[,]>(form, "brd")[1, 1]);
            }
        }
    }
}
