/*
 * Runs a puzzle on a 10 by 10 board: the player lifts a block and drops it on an empty cell joined
 * to its old spot by empty cells, and each run of four equal blocks in a row, column or diagonal
 * is cleared for 40 points. The board lives in brd and the mouse handlers drive the turn:
 * MouseMove turns the pointer into a cell, and MouseUp alternates between RemovePiece and a drop
 * click that runs ScanBoard, PlacePiece, points and, when nothing cleared, AddPieces. ScanBoard
 * floods brd2 to mark the reachable cells that PlacePiece checks. Every repaint goes through Draw,
 * which rebuilds two off-screen bitmaps from that state and copies them to the form, and the first
 * paint also calls Start to seed the board. Block kinds and positions come from two fixed tables
 * walked by one shared cursor, and a small class wraps the Windows sound call used for the click
 * beep.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace StackerBlocks
{
    public class GameForm1 : System.Windows.Forms.Form
    {
        static Size s1 = new Size(160, 500);
        static Bitmap bmp1 = new Bitmap(190, 500);      //This is the left bitmap
        /// <summary>
        /// Holds the board at 50 pixels per cell; Draw copies it to the form at (180, 20).
        /// </summary>
        static Bitmap bmp2 = new Bitmap(500, 500);     //This is the right bitmap
        private int mx = 0;
        private int my = 0;
        private int cnt = 0;
        /// <summary>
        /// Board column and row under the pointer, set by MouseMove and read by RemovePiece and
        /// PlacePiece.
        /// </summary>
        private int bx = 0;
        private int by = 0;
        private int lasttries = 0;
        /// <summary>
        /// Cell the lifted block came from; ScanBoard starts its flood fill there.
        /// </summary>
        private int oldbx = 0;
        private int oldby = 0;
        private int pathclear = 0;
        private int r1 = 0;
        private int r2 = 0;
        private int rnd1 = 1;
        private int rnd2 = 1;
        /// <summary>
        /// rndcnt is the one cursor that both Rand6 and Rand10 advance, so every draw from either
        /// table moves the other along too.
        /// </summary>
        private int rndcnt = 1;
        private int rndcnt2 = 1;
        /// <summary>
        /// Stays 0 until the first paint has run Start.
        /// </summary>
        private int start = 0;
        private int cnt2 = 0;
        private int tmp1 = 0;
        /// <summary>
        /// Turn state: 1 waits for a lift click, 2 waits for a drop click, and 3 only exists inside
        /// MouseUp while the drop is scored and refilled.
        /// </summary>
        private int move = 1;
        private int movecnt = 0;
        private int rowcnt = 6;
        private int score = 0;
        /// <summary>
        /// Set to 1 by Gameover; it stops all click handling and makes Draw show the end text in
        /// place of the board.
        /// </summary>
        private int gameover = 0;
        /// <summary>
        /// Kind of the lifted block, kept between the lift click and the drop click.
        /// </summary>
        private int oldpiece = 1;
        /// <summary>
        /// Set to 1 by points when a line clears, which skips AddPieces on that drop; the next lift
        /// click resets it.
        /// </summary>
        private int delay = 0;
        Random rnd = new Random();
        /// <summary>
        /// Board cells at indices 1 to 10 on each axis; 0 is empty and 1 to 6 are block kinds.
        /// </summary>
        private int[,] brd = new int[20, 20];
        /// <summary>
        /// Working copy of brd for the path check, in which 10 marks an empty cell that the lifted
        /// block can reach.
        /// </summary>
        private int[,] brd2 = new int[20, 20];
        /// <summary>
        /// Fixed sequence of block kinds that Rand6 reads at indices 1 to 99.
        /// </summary>
        private int[] rnd6 = new int[] {1,2,3,4,5,6,3,5,2,1,4,6,4,5,6,3,2,1,1,2,6,3,5,4,4,5,3,6,2,0,5,4,3,2,1,5,3,1,6,4,2,1,2,3,4,5,6,3,5,2,1,4,6,4,5,6,3,2,1,1,2,6,3,5,4,2,6,3,5,4,1,6,2,5,3,4,6,4,3,2,5,1,5,4,3,2,1,6,1,5,4,6,3,2,4,3,6,1,2,5};
        /// <summary>
        /// Fixed sequence that Rand10 reads at index rndcnt + rndcnt2, or at rndcnt when that sum
        /// passes 99.
        /// </summary>
        private int[] rnd10 = new int[] {1,2,9,3,4,8,5,6,7,10,3,7,5,2,8,1,9,4,10,6,10,7,8,9,4,5,3,6,2,0,9,10,7,8,5,4,3,2,1,5,3,10,9,1,6,8,7,4,2,1,2,9,8,10,7,3,4,5,6,1,10,9,8,2,6,3,7,5,4,9,2,6,3,7,5,4,10,8,1,10,7,6,2,5,8,9,3,4,6,10,4,9,3,7,2,8,5,1,5,4,3,2,1,6,7,8,9,10};
        Brush br1 = new SolidBrush(Color.Black);
        Brush br2 = new SolidBrush(Color.FromArgb(0, 0, 40));
        /// <summary>
        /// z2 draws on the left panel and z on the board bitmap; both stay bound to their bitmaps
        /// for the life of the form.
        /// </summary>
        Graphics z2 = Graphics.FromImage(bmp1);
        Graphics z = Graphics.FromImage(bmp2);
        Font myfont = new Font("Arial", 14);
        Font font10 = new Font("Arial", 10);

        /// <summary>
        /// bm1 to bm6 are the tiles for block kinds 1 to 6; bm7 to bm12 carry the letter labels
        /// drawn over them.
        /// </summary>
        static Bitmap bm1 = new Bitmap(47, 47);
        static Bitmap bm2 = new Bitmap(47, 47);
        static Bitmap bm3 = new Bitmap(47, 47);
        static Bitmap bm4 = new Bitmap(47, 47);
        static Bitmap bm5 = new Bitmap(47, 47);
        static Bitmap bm6 = new Bitmap(47, 47);
        static Bitmap bm7 = new Bitmap(47, 47);
        static Bitmap bm8 = new Bitmap(22, 22);
        static Bitmap bm9 = new Bitmap(22, 22);
        static Bitmap bm10 = new Bitmap(22, 22);
        static Bitmap bm11 = new Bitmap(22, 22);
        static Bitmap bm12 = new Bitmap(22, 22);

        /// <summary>
        /// Each bN draws onto bmN; MakeBitmaps paints the tiles through them once.
        /// </summary>
        Graphics b1 = Graphics.FromImage(bm1);
        Graphics b2 = Graphics.FromImage(bm2);
        Graphics b3 = Graphics.FromImage(bm3);
        Graphics b4 = Graphics.FromImage(bm4);
        Graphics b5 = Graphics.FromImage(bm5);
        Graphics b6 = Graphics.FromImage(bm6);
        Graphics b7 = Graphics.FromImage(bm7);
        Graphics b8 = Graphics.FromImage(bm8);
        Graphics b9 = Graphics.FromImage(bm9);
        Graphics b10 = Graphics.FromImage(bm10);
        Graphics b11 = Graphics.FromImage(bm11);
        Graphics b12 = Graphics.FromImage(bm12);

        public GameForm1()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Filling from (2, 2) on a 47-pixel bitmap leaves a 2-pixel clear margin; with DrawBlocks
        /// placing tiles at X + 1, the colour spans pixels 3 to 47 of a 50-pixel cell and stays
        /// clear of the grid lines.
        /// </summary>
        public void MakeBitmaps()
        {
            b1.FillRectangle(Brushes.Red, 2, 2, 46, 46);
            b2.FillRectangle(Brushes.Blue, 2, 2, 46, 46);
            b3.FillRectangle(Brushes.Green, 2, 2, 46, 46);
            b4.FillRectangle(Brushes.Navy, 2, 2, 46, 46);
            b5.FillRectangle(Brushes.Purple, 2, 2, 46, 46);
            b6.FillRectangle(Brushes.Crimson, 2, 2, 46, 46);
            b7.FillRectangle(Brushes.Aqua, 0, 0, 22, 22);
            b8.FillRectangle(Brushes.Aqua, 0, 0, 22, 22);
            b9.FillRectangle(Brushes.Aqua, 0, 0, 22, 22);
            b10.FillRectangle(Brushes.Aqua, 0, 0, 22, 22);
            b11.FillRectangle(Brushes.Aqua, 0, 0, 22, 22);
            b12.FillRectangle(Brushes.Aqua, 0, 0, 22, 22);


            // One letter per kind, so kind 1 shows A over red and kind 4 shows X over navy.
            b7.DrawString("A", myfont, Brushes.Black, 3, 0);
            b8.DrawString("B", myfont, Brushes.Black, 3, 0);
            b9.DrawString("C", myfont, Brushes.Black, 2, 0);
            b10.DrawString("X",myfont,Brushes.Black,3,0);
            b11.DrawString("Y", myfont, Brushes.Black, 3, 0);
            b12.DrawString("Z", myfont, Brushes.Black, 3, 0);

            b7.DrawRectangle(new Pen(Color.Blue), 0, 0, 20, 20);
            b7.DrawRectangle(new Pen(Color.Coral), 1, 1, 19, 19);
            b8.DrawRectangle(new Pen(Color.Black), 0, 0, 20, 20);
            b8.DrawRectangle(new Pen(Color.Coral), 1, 1, 19, 19);
            b9.DrawRectangle(new Pen(Color.Blue), 0, 0, 20, 20);
            b9.DrawRectangle(new Pen(Color.Coral), 1, 1, 19, 19);
            b10.DrawRectangle(new Pen(Color.Black), 0, 0, 20, 20);
            b10.DrawRectangle(new Pen(Color.Coral), 1, 1, 19, 19);
            b11.DrawRectangle(new Pen(Color.Black), 0, 0, 20, 20);
            b11.DrawRectangle(new Pen(Color.Coral), 1, 1, 19, 19);
            b12.DrawRectangle(new Pen(Color.Black), 0, 0, 20, 20);
            b12.DrawRectangle(new Pen(Color.Coral), 1, 1, 19, 19);

        }
        /// <summary>
        /// Both bitmaps are cleared and redrawn in full from the game state on every paint, then
        /// copied to the form, so nothing drawn earlier survives.
        /// </summary>
        public void Draw(Graphics g)
        {
            z2.FillRectangle(br1, 0, 0, 176, 500);
            z.FillRectangle(br2, 0, 0, 500, 500);
            Instructions();

            z2.DrawString("Score  =", myfont, Brushes.White, 10, 40);
            z2.DrawString(score.ToString(), myfont, Brushes.White, 100, 40);
            // lasttries holds the number of random tries AddPieces needed on its last call.
            z2.DrawString(lasttries.ToString(), myfont, Brushes.White, 100, 20);
            // At game over the end text takes the board's place and no tiles or grid are drawn.
            if (gameover > 0) EndPrint();
            
            if (gameover < 1) DrawBlocks();
            if (gameover < 1) DrawFrame();
            g.DrawImage(bmp1, 5, 50);
            // The blue box sits 2 pixels outside the board bitmap, which covers x 180 to 679 and y
            // 20 to 519.
            g.DrawLine(Pens.Blue, 178, 18, 682, 18);
            g.DrawLine(Pens.Blue, 178, 521, 682, 521);
            g.DrawLine(Pens.Blue, 178, 18, 178, 521);
            g.DrawLine(Pens.Blue, 681, 18, 681, 521);
            g.DrawImage(bmp2, 180, 20);
            
        }
        void Instructions()
        {
            z2.DrawString("Click on a block to remove ", font10, Brushes.White, 0, 100);
            z2.DrawString("from the board. Click on an", font10, Brushes.White, 0, 100+18);
            z2.DrawString("empty square to put it back.", font10, Brushes.White, 0, 100+2*18);
            z2.DrawString("There must be a clear path", font10, Brushes.White, 0, 100 + 3 * 18);
            z2.DrawString("between the two points. You", font10, Brushes.White, 0, 100 + 4 * 18);
            z2.DrawString("score points when you get 4", font10, Brushes.White, 0, 100 + 5 * 18);
            z2.DrawString("of the same blocks in a row ", font10, Brushes.White, 0, 100 + 6 * 18);
            z2.DrawString("and they are removed from ", font10, Brushes.White, 0, 100 + 7 * 18);
            z2.DrawString("the board. ", font10, Brushes.White, 0, 100 + 8 * 18);
            z2.DrawString(" ", font10, Brushes.White, 0, 100 + 9 * 18);
            z2.DrawString(" ", font10, Brushes.White, 0, 100 + 10 * 18);

        }
        /// <summary>
        /// Writes the end text onto the board bitmap, except the title, which goes on the left
        /// panel.
        /// </summary>
        void EndPrint()
        {
            z2.DrawString("Game Over", myfont, Brushes.White, 10, 10);

            Print("This program brought to you by:", 10,10);
            Print("Sample Community Center",10,30);
            Print("100 Example Street",10,50);
            Print("Sampletown, Anystate 555-555-0100", 10, 70);
            Print("See our website at:", 10, 130);
            Print("www.sponsor.example", 10, 150);
            Print("Phillippians 4:8  NKJV", 10, 200);
            Print("Finally, brethren, whatever things are true,", 10, 240);
            Print("whatever things are noble,"+
            "whatever things are just,", 10, 260);
            Print("whatever things are pure, whatever things"+
            " are lovely,", 10, 280);
            Print("whatever things are of good report, if"+
            " there is any",10,300);
            Print("virtue and if there is anything praiseworthy -", 10, 320);
            Print(" meditate on these things.", 10, 340);



        }
        /// <summary>
        /// The second coordinate is the vertical position on the board bitmap.
        /// </summary>
        void Print(string str, int x1,int x2)
        {
            z.DrawString(str, myfont, Brushes.White, x1, x2);
        }

        /// <summary>
        /// Walks rows y and columns x from 1 to 10 while X and Y track the pixel corner of the
        /// cell, 50 pixels per step.
        /// </summary>
        void DrawBlocks()
        {
            int x = 1;
            int y = 1;

            int X = 1;
            int Y = 0;
            while (y < 11)
            {
                while (x < 11)
                {
                    //markers for null board positions
                    if (brd2[x, y] == 10)
                    {
                        z.DrawImage(bm3, X + 1, Y + 1);
                    }

                    // Draws the coloured tile for the cell's kind; an empty cell draws nothing, so
                    // the cleared background shows.
                    if (brd[x, y] == 1)
                    {
                        z.DrawImage(bm1, X + 1, Y + 1);
                    }
                    if (brd[x, y] == 2)
                    {
                        z.DrawImage(bm2, X + 1, Y + 1);
                    }
                    if (brd[x, y] == 3)
                    {
                        z.DrawImage(bm3, X + 1, Y + 1);
                    }
                    if (brd[x, y] == 4)
                    {
                        z.DrawImage(bm4, X + 1, Y + 1);
                    }
                    if (brd[x, y] == 5)
                    {
                        z.DrawImage(bm5, X + 1, Y + 1);
                    }
                    if (brd[x, y] == 6)
                    {
                        z.DrawImage(bm6, X + 1, Y + 1);
                    }
                    //interior
                    if (brd[x, y] == 1)
                    {
                        // The 22-pixel label at offset 14 is centred in the cell, since 14 + 11 =
                        // 25 is half of 50.
                        z.DrawImage(bm7, X + 14, Y + 14);
                    }
                    if (brd[x, y] == 2)
                    {
                        z.DrawImage(bm8, X + 14, Y + 14);
                    }
                    if (brd[x, y] == 3)
                    {
                        z.DrawImage(bm9, X + 14, Y + 14);
                    }
                    if (brd[x, y] == 4)
                    {
                        z.DrawImage(bm10, X + 14, Y + 14);
                    }
                    if (brd[x, y] == 5)
                    {
                        z.DrawImage(bm11, X + 14, Y + 14);
                    }
                    if (brd[x, y] == 6)
                    {
                        z.DrawImage(bm12, X + 14, Y + 14);
                    }
                    
                    X += 50;
                    x++;
                }
                y++;
                x = 1;
                X = 0;
                Y += 50;
            }
        }
        /// <summary>
        /// Grid lines fall on every 50th pixel from 0 to 450; the bitmap is 500 wide, so the
        /// closing lines go at 499, the last pixel inside.
        /// </summary>
        void DrawFrame()
        {
            int cnt = 0;
            while (cnt < 10)
            {
                z.DrawLine(Pens.Aquamarine, cnt * 50, 0, cnt * 50, 499);
                cnt++;
            }
            z.DrawLine(Pens.Aquamarine, 499, 0, 499, 499);
            z.DrawLine(Pens.Aquamarine, 0, 499, 499, 499);
            cnt = 0;
            while (cnt < 10)
            {
                z.DrawLine(Pens.Aquamarine, 0, 50 * cnt, 499, 50 * cnt);
                cnt++;
            }
            // Inner blue border just inside the outer grid lines.
            z.DrawLine(Pens.Blue, 2, 2,2,498);
            z.DrawLine(Pens.Blue, 2, 2, 498, 2);
            z.DrawLine(Pens.Blue, 2, 498, 498, 498);
            z.DrawLine(Pens.Blue, 497, 498, 497, 2);



        }

        /// <summary>
        /// Seeds the board with six blocks; two draws can land on the same cell, and the later one
        /// then overwrites it, so fewer than six may appear.
        /// </summary>
        void Start()
        {
            int X = 0;
            int Y = 0;
            int P;
            int S;
            int Q;
            int R;
            int T;
            int U;


            // Random start points for the table cursor, so each game follows a different stretch
            // of the fixed tables.
            rndcnt = rnd.Next(1, 70);
            rndcnt2 = rnd.Next(1, 70);

            P = Rand6();
            S = Rand6();
            Q = Rand6();
            R = Rand6();
            T = Rand6();
            U = Rand6();

            for (int cnt = 1; cnt < 7; cnt++)
            {
                X = Rand10();
                Y = Rand10();
                if (cnt == 1) brd[X, Y] = P;
                if (cnt == 2) brd[X, Y] = S;
                if (cnt == 3) brd[X, Y] = Q;
                if (cnt == 4) brd[X, Y] = R;
                if (cnt == 5) brd[X, Y] = T;
                if (cnt == 6) brd[X, Y] = U;
            }
            // Marks setup done so later paints skip Start; MakeBitmaps runs here so the tiles
            // exist before Draw first uses them.
            start = 1;
            MakeBitmaps();
        }

        /// <summary>
        /// Advances the shared cursor and wraps past 99 back to 1, so index 0 is never read; with
        /// rndcnt at 99 the next call returns rnd6[1].
        /// </summary>
        int Rand6()
        {
            rndcnt++;
            if (rndcnt > 99) rndcnt = 1;
            return rnd6[rndcnt];
        }
        /// <summary>
        /// Reads two adjacent cursor positions and uses their sum as the index; for example rndcnt
        /// 10 becomes 11, rndcnt2 becomes 12, and the result is rnd10[23].
        /// </summary>
        int Rand10()
        {
            int X = 1;
            int Y = 1;

            rndcnt++;
            if (rndcnt > 99) rndcnt = 1;
            rndcnt2=rndcnt+1;
            if (rndcnt2 > 99) rndcnt2 = 1;

            X = rndcnt;
            Y=rndcnt2;

            if (X + Y <= 99) X = rnd10[X + Y];
            // Only reached when the sum passes 99, as with rndcnt 60 and rndcnt2 61, giving
            // rnd10[60].
            if (X + Y > 99) X = rnd10[rndcnt];
            return X;
        }

        /// <summary>
        /// Rebuilds brd2 from brd, seeds the lifted block's empty cell with 10 and spreads 10 into
        /// orthogonal empty neighbours, so blocks act as walls.
        /// </summary>
        void ScanBoard()
        {
            int cnt=0;
            MarkBoard();

            brd2[oldbx, oldby] = 10;

            // Thirty passes always reach any cell within 30 steps of the seed; since each pass
            // scans top to bottom and left to right, spread right or down can run several cells in
            // one pass, while spread left or up moves one cell per pass.
            while (cnt < 30)
            {

                for (int y = 1; y < 11; y++)
                {
                    for (int x = 1; x < 11; x++)
                    {
                        if (brd2[x, y] == 10)
                        {
                            // The bounds checks keep the spread inside columns and rows 1 to 10.
                            if (x < 10) if (brd2[x + 1, y] == 0) brd2[x + 1, y] = 10;
                            if (x > 1) if (brd2[x - 1, y] == 0) brd2[x - 1, y] = 10;
                            if (y < 10) if (brd2[x, y + 1] == 0) brd2[x, y + 1] = 10;
                            if (y > 1) if (brd2[x, y - 1] == 0) brd2[x, y - 1] = 10;
                        }
                    }
                }
                cnt++;
            }

        }
        /// <summary>
        /// Copying brd over brd2 also wipes the 10 markers from the last scan.
        /// </summary>
        void MarkBoard()
        {
            for (int y = 1; y < 11; y++)
            {
                int x = 1;
                while (x < 11)
                {
                    brd2[x, y] = brd[x, y];
                    x++;
                }
            }
        }

        private void GameForm1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        private void GameForm1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            mx = e.X;
            my = e.Y;
            // The board starts at x 180, so a pointer at x 180 to 229 gives (50..99) / 50 = column
            // 1, and anything left of x 180 gives column 0.
            bx = mx - 130;
            bx /= 50;
            if (bx < 0) bx = 0;

           by = (my - 20) / 50+1;

            r1 = rnd.Next(1, 7);
            r2 = rnd.Next(1, 7);
            cnt = 0;
            // Invalidate queues a repaint, and the paint redraws everything from state.
            this.Invalidate();
            DrawBlocks();
        }

        private void GameForm1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The first paint seeds the board before anything is drawn.
            if(start==0)Start();
            
            Draw(e.Graphics);
        }

        /// <summary>
        /// A lift click runs RemovePiece and the fill check; a drop click runs ScanBoard and
        /// PlacePiece, then in the same call scores lines, refills if nothing cleared, and returns
        /// move to 1.
        /// </summary>
        private void GameForm1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (gameover < 1)
            {
                Sounds.Play("beep1.wav");

                if (move == 2) { ScanBoard(); PlacePiece(); move = 3; }
                // Scoring runs before AddPieces, so a line made by the new blocks is only counted
                // on a later drop.
                if (move == 3) points();
                if (move == 3) if (delay == 0) AddPieces();
                // The fill check runs after each click of the lift step, whether it lifted a block
                // or not, so a full board with nothing to lift still ends the game.
                if (move == 1) { RemovePiece(); delay = 0; Gameover(); }
                if (move == 3) move = 1;
                if (move > 3) move = 1;
                
                
                cnt2++;
                if (cnt2 > rowcnt) {  cnt2 = 0; }
               
                
                this.Invalidate(); DrawBlocks();
            }
        }

        /// <summary>
        /// For each block, checks four lines of four starting there: right, down, down-right and
        /// down-left. The limits 8 and 3 keep the fourth cell within 1 to 10. Cleared cells are
        /// zeroed at once, so a row of five at x 3 to 7 clears 3 to 6 and leaves 7.
        /// </summary>
        void points()
        {
            int p = 0;
            for (int y = 1; y < 11; y++)
            {
                for (int x = 1; x < 11; x++)
                {
                    // p is read before any clearing, so when a row and a column both start at this
                    // cell, both are matched and cleared, scoring 80.
                    p = brd[x, y];
                    if (p > 0)
                    {
                        if (x < 8) if (brd[x + 1, y] == p) if (brd[x + 2, y] == p) if (brd[x + 3, y] == p)
                                    { brd[x + 1, y] = 0; brd[x + 2, y] = 0; brd[x + 3, y] = 0; brd[x, y] = 0; score += 40;delay=1; }
                        if (y < 8) if (brd[x, y + 1] == p) if (brd[x, y + 2] == p) if (brd[x, y + 3] == p)
                                    { brd[x, y] = 0; brd[x, y + 1] = 0; brd[x, y + 2] = 0; brd[x, y + 3] = 0; score += 40;delay=1; }
                        if (x < 8) if (y < 8) if (brd[x + 1, y + 1] == p) if (brd[x + 2, y + 2] == p) if (brd[x + 3, y + 3] == p)
                                    { brd[x + 1, y + 1] = 0; brd[x + 2, y + 2] = 0; brd[x + 3, y + 3] = 0; brd[x, y] = 0; score += 40; delay = 1; }
                        if (y < 8) if (x > 3) if (brd[x - 1, y + 1] == p) if (brd[x - 2, y + 2] == p) if (brd[x - 3, y + 3] == p)
                                    { brd[x, y] = 0; brd[x - 1, y + 1] = 0; brd[x - 2, y + 2] = 0; brd[x - 3, y + 3] = 0; score += 40; delay = 1; }
                    }
                }
            }
        }
        void Gameover()
        {
            int p=0;
            for (int y = 1; y < 11; y++)
            {
                for (int x = 1; x < 11; x++)
                {
                    if (brd[x,y] > 0){p++;}
                }
            }
            // The game ends once 96 or more of the 100 cells hold blocks.
            if (p > 95) gameover = 1;
        }

        /// <summary>
        /// Drops up to eight new blocks on random empty cells, each try drawing a kind and two
        /// coordinates from the shared cursor.
        /// </summary>
        void AddPieces()
        {
            int X = 0;
            int Y = 0;
            int P = 1;
            int S=1;
            int Q=1;
            int R=1;
            int T=1;
            int U = 1;
            int cnt = 0;
            int tries = 0;

            while (cnt < 8)
            {
                P = Rand6();
                X = Rand10();
                Y = Rand10();
                if (brd[X, Y] == 0) { brd[X, Y] = P; cnt++; }
                tries++;
                // A crowded board may never yield eight empty hits; after 2001 tries cnt is forced
                // to 11 to end the loop, and lasttries then shows 2001.
                if (tries > 2000) cnt = 11;
            }

            lasttries = tries;
            X = 1; Y = 1;

            // When the random search needed more than 10 tries, a sweep through columns from X 1
            // drops more blocks into empty cells; cnt carries over from the loop above, 8 or 11,
            // and a column's scan ends once cnt passes 12.
            if (tries>10)
            while (X < 11)
            {
                while (Y < 11)
                {
                    P = Rand6();
                    if (brd[X, Y] == 0)
                    {
                        brd[X, Y] = P; X++; cnt++;
                    }
                    Y++;
                    if (cnt > 12) Y = 11;
                }
                X++; Y = 1;
            }
            
        }
        
        /// <summary>
        /// Drops the held block only on a cell that ScanBoard marked reachable, which is always
        /// empty and may be the cell it was lifted from.
        /// </summary>
        void PlacePiece()
        {

            if (brd2[bx, by] == 10)
            {
                brd[bx,by] = oldpiece;
                oldpiece = 0;
                MarkBoard();
            }
        }
        /// <summary>
        /// A block can be lifted only if at least one orthogonal neighbour is empty, so that it has
        /// somewhere to move. Only a lift moves the turn on to the drop.
        /// </summary>
        void RemovePiece()
        {
            int x = 0;
            // The bounds checks keep neighbour lookups inside the 1 to 10 board.
            if (bx < 10) if (brd[bx + 1, by] == 0) x = 1;
            if (bx > 1) if (brd[bx - 1, by] == 0) x = 1;
            if (by < 10) if (brd[bx, by + 1] == 0) x = 1;
            if (by > 1) if (brd[bx, by - 1] == 0) x = 1;

            if (brd[bx, by] > 0) if (x == 1)
                {
                    // Saves the kind for PlacePiece and the cell for ScanBoard's seed before
                    // emptying the cell.
                    oldpiece = brd[bx, by];
                    oldbx = bx;
                    oldby = by;
                    brd[bx, by] = 0;
                    move = 2;
                }
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components are released when called from Dispose rather than from a
            // finalizer.
            if( disposing )
            {
                if (components != null) 
			    {
				    components.Dispose();
			    }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // GameForm1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Name = "GameForm1";
            this.Text = "FourNaRow";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GameForm1_Paint);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GameForm1_MouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GameForm1_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GameForm1_MouseDown);
            this.ResumeLayout(false);

        }
        #endregion
    }



    /// <summary>
    /// Wraps the Windows PlaySound call with its flag values.
    /// </summary>
    public class Sounds
    {
        public static int SND_PURGE = 0x0040;
        public static int SND_ASYNC = 0x0001;
        public static int SND_SYNC = 0x0000;   /* play synchronously (default) */
        public static int SND_NODEFAULT = 0x0002;   /* silence (!default) if sound not found */
        public static int SND_MEMORY = 0x0004;   /* pszSound points to a memory file */
        public static int SND_LOOP = 0x0008;   /* loop the sound until next sndPlaySound */
        public static int SND_NOSTOP = 0x0010;   /* don't stop any currently playing sound */
        public static int SND_NOWAIT = 0x00002000; /* don't wait if the driver is busy */
        public static int SND_ALIAS = 0x00010000; /* name is a registry alias */
        public static int SND_ALIAS_ID = 0x00110000; /* alias is a predefined id */
        public static int SND_FILENAME = 0x00020000; /* name is file name */
        public static int SND_RESOURCE = 0x00040004; /* name is resource name or atom */

        /// <summary>
        /// PlaySound is imported from the Windows multimedia library.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("WinMM.dll")]
        public static extern bool PlaySound(string fname, int Mod, int flag);

        /// <summary>
        /// The flags name a file, return at once without waiting for playback, and stay silent if
        /// the file can't be found; the return value is ignored.
        /// </summary>
        public static void Play(string fname)
        {
            //Play the wav selected by name -  use relative path 
            PlaySound( fname, 0, SND_ASYNC | SND_NODEFAULT | SND_FILENAME | SND_NOWAIT);
        }

        /// <summary>
        /// A null name with the purge flag stops the sound that is playing.
        /// </summary>
        public static void Stop()
        {
            //stop sound from playing
            PlaySound(null,0,SND_PURGE);
        }

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resource1
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on first access and reused afterwards.
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("StackerBlocks.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
