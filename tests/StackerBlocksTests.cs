/*
 * Drives the StackerBlocks game form through its paint and mouse handlers by reflection. The first
 * paint seeds the game, setting start to 1, and draws into bmp2. ClickCell moves the pointer and
 * releases the button. The first release lifts a block into oldpiece and sets move to 2, and the
 * second drops the block on an empty cell reachable through empty cells. A turn that clears four
 * in a line scores and adds no blocks, while a turn that clears nothing adds eight. brd is indexed
 * [column, row] from 1 to 10.
 */
using System.Drawing;
using StackerBlocks;
using Xunit;
using static Games.Tests.Reflect;

namespace Games.Tests
{
    public class StackerBlocksTests
    {
        static readonly Color Grid = Color.Aquamarine;

        static GameForm1 Started()
        {
            var form = new GameForm1();
            // The paint draws into a throwaway window bitmap; this call is what seeds the game.
            Call(form, "GameForm1_Paint", form, Paint(new Bitmap(792, 573)));
            return form;
        }

        /// <summary>Moves the pointer into board cell (x, y), then lets the button go.</summary>
        static void ClickCell(GameForm1 form, int x, int y)
        {
            // Cells are 50 pixels apart starting from (180, 20), and +20 lands inside one: cell
            // (3, 3) gives (300, 140). The release carries (0, 0), so it acts on the cell the move
            // recorded.
            Call(form, "GameForm1_MouseMove", form, Mouse(180 + (x - 1) * 50 + 20, 20 + (y - 1) * 50 + 20));
            Call(form, "GameForm1_MouseUp", form, Mouse(0, 0));
        }

        [Fact]
        public void FirstPaintSeedsTheBoardAndDrawsIt()
        {
            using (var form = Started())
            {
                Assert.Equal(1, Get<int>(form, "start"));
                // The seeded board holds between one and six blocks, and (450, 480) in bmp2 shows
                // the grid colour.
                Assert.InRange(Blocks(Get<int[,]>(form, "brd")), 1, 6);
                Reflect.Same(Grid, Get<Bitmap>(form, "bmp2").GetPixel(450, 480));
            }
        }

        [Fact]
        public void ClickLiftsABlockWithAnEmptyNeighbourOnly()
        {
            using (var form = Started())
            {
                var brd = Cleared(form);
                // Block 2 has a block on each of its four sides, so it cannot be lifted.
                brd[3, 3] = 2; brd[2, 3] = 1; brd[4, 3] = 1; brd[3, 2] = 1; brd[3, 4] = 1;
                ClickCell(form, 3, 3);
                Assert.Equal(2, brd[3, 3]);

                // move is set back to 1 before the retry, and emptying (3, 4) gives the block a
                // free side.
                Set(form, "move", 1);
                brd[3, 4] = 0;
                ClickCell(form, 3, 3);
                Assert.Equal(0, brd[3, 3]);
                Assert.Equal(2, Get<int>(form, "oldpiece"));
                Assert.Equal(2, Get<int>(form, "move"));
            }
        }

        [Fact]
        public void DropPutsTheBlockOnAnEmptyCellItsSquareReaches()
        {
            using (var form = Started())
            {
                var brd = Cleared(form);
                brd[3, 3] = 2;
                ClickCell(form, 3, 3);
                // On an otherwise empty board, (8, 6) is reachable, and the drop empties oldpiece.
                ClickCell(form, 8, 6);
                Assert.Equal(2, brd[8, 6]);
                Assert.Equal(0, Get<int>(form, "oldpiece"));
            }
        }

        [Fact]
        public void DropOnACellWithNoPathDoesNotPutTheBlockBack()
        {
            using (var form = Started())
            {
                var brd = Cleared(form);
                // Blocks at (9, 10) and (10, 9) wall in the corner cell (10, 10).
                brd[3, 3] = 2; brd[9, 10] = 1; brd[10, 9] = 1;
                ClickCell(form, 3, 3);
                ClickCell(form, 10, 10);
                // The drop fails: the block is still held in oldpiece, and its first cell stays
                // empty.
                Assert.Equal(2, Get<int>(form, "oldpiece"));
                Assert.Equal(0, brd[3, 3]);
            }
        }

        [Fact]
        public void FourInALineAreClearedAndThatTurnAddsNoBlocks()
        {
            using (var form = Started())
            {
                var brd = Cleared(form);
                // This builds five lines of four, each in its own colour: a row from (2, 1), a
                // column from (1, 3), a diagonal from (3, 3), and two running the other way, from
                // (10, 5) to (7, 8) and from (4, 7) to (1, 10).
                for (int i = 0; i < 4; i++)
                {
                    brd[2 + i, 1] = 3;      // row
                    brd[1, 3 + i] = 4;      // column
                    brd[3 + i, 3 + i] = 5;  // diagonal
                    brd[10 - i, 5 + i] = 6; // other diagonal
                    brd[4 - i, 7 + i] = 2;  // other diagonal, ending in column 1
                }
                brd[9, 1] = 1;
                ClickCell(form, 9, 1);
                ClickCell(form, 9, 2);
                // All twenty line cells are cleared, leaving only the moved block, and this turn
                // adds no new block.
                Assert.Equal(200, Get<int>(form, "score"));
                Assert.Equal(1, Blocks(brd));
                Assert.Equal(1, brd[9, 2]);
            }
        }

        [Fact]
        public void TurnThatClearsNothingAddsEightBlocks()
        {
            using (var form = Started())
            {
                var brd = Cleared(form);
                brd[9, 1] = 1;
                Set(form, "rndcnt", 50);
                ClickCell(form, 9, 1);
                ClickCell(form, 9, 2);
                Assert.Equal(0, Get<int>(form, "score"));
                // The moved block plus eight new ones make nine.
                Assert.Equal(9, Blocks(brd));
            }
        }

        [Fact]
        public void LiftWithMoreThan95CellsFilledEndsTheGame()
        {
            using (var form = Started())
            {
                var brd = Cleared(form);
                // Every cell gets a colour from 1 to 6.
                for (int x = 1; x < 11; x++)
                    for (int y = 1; y < 11; y++)
                        brd[x, y] = (x + 2 * y) % 6 + 1;
                // Emptying four cells leaves 96 filled, and (10, 9) can be lifted because (10, 10)
                // beside it is empty.
                brd[10, 10] = 0; brd[1, 1] = 0; brd[5, 5] = 0; brd[6, 6] = 0;
                ClickCell(form, 10, 9);
                // Lifting with 96 cells filled does not end the game.
                Assert.Equal(0, Get<int>(form, "gameover"));

                Set(form, "move", 1);
                // Refilling (10, 9) and (1, 1) gives 97 filled cells before the next lift, and
                // that lift ends the game.
                brd[10, 9] = 1;
                brd[1, 1] = 1;
                ClickCell(form, 10, 9);
                Assert.Equal(1, Get<int>(form, "gameover"));
                Call(form, "GameForm1_Paint", form, Paint(new Bitmap(792, 573)));
                // After the game ends, the paint shows (0, 0, 40) where the grid was seen before.
                Reflect.Same(Color.FromArgb(0, 0, 40), Get<Bitmap>(form, "bmp2").GetPixel(450, 480));

                // While the game is over, the held block is not dropped on the empty corner.
                ClickCell(form, 10, 10);
                Assert.Equal(0, brd[10, 10]);
            }
        }

        [Fact]
        public void Rand10StaysInsideTheBoardForEveryCursorPosition()
        {
            using (var form = Started())
            {
                var width = Get<int[,]>(form, "brd").GetLength(0);
                for (int position = 1; position < 100; position++)
                {
                    // rndcnt runs from 0 to 98, and each value must give an index inside brd's
                    // first dimension.
                    Set(form, "rndcnt", position - 1);
                    Assert.InRange((int)Call(form, "Rand10"), 0, width - 1);
                }
            }
        }
    }
}
