/*
 * Draws a mouse-driven board onto an 800×600 off-screen bitmap and copies it to the window on each
 * paint. Each mouse move does four things: it maps the pointer to a board cell, redraws the side
 * text and then the board into that bitmap, and forces an immediate repaint. A click stores code 5
 * in the board array at the last hovered cell. Small bitmaps are drawn once at load as tiles, and
 * UpdateScreen picks one per cell by its integer code. All drawing goes through the shared
 * Graphics z, so the call order decides what ends up on top.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Template1
{
    public class Form1 : Form
    {
        /// <summary>
        /// Static, so it exists before the instance field initializers run, which lets z wrap it;
        /// it is shared by every instance of the form.
        /// </summary>
        static Bitmap bmp1 = new Bitmap(800, 600);
        /// <summary>
        /// Tile bitmaps: 32×32 for codes 1–4 and 11–14, 48×48 for code 5, and 47×47 for codes 6–8;
        /// each has its own Graphics below.
        /// </summary>
        private static Bitmap bm1 = new Bitmap(32, 32);
        private static Bitmap bm2 = new Bitmap(32, 32);
        private static Bitmap bm3 = new Bitmap(32, 32);
        private static Bitmap bm4 = new Bitmap(32, 32);
        private static Bitmap bm5 = new Bitmap(48, 48);
        private static Bitmap bm6 = new Bitmap(47, 47);
        private static Bitmap bm7 = new Bitmap(47, 47);
        private static Bitmap bm8 = new Bitmap(47, 47);
        private static Bitmap bm11 = new Bitmap(32, 32);
        private static Bitmap bm12 = new Bitmap(32, 32);
        private static Bitmap bm13 = new Bitmap(32, 32);
        private static Bitmap bm14 = new Bitmap(32, 32);

        /// <summary>
        /// mx and my hold the last pointer position in pixels; bx and by hold the board cell it
        /// maps to.
        /// </summary>
        int mx = 0;
        int my = 0;
        int bx = 0;
        int by = 0;
        int option = 32;
        int cnt = 0;
        int cnt2 = 0;
        int cnt3 = 0;
        int cnt4 = 0;

        int r1 = 1;
        int r2 = 2;
        int r3 = 3;
        int r4 = 4;
        int score = 0;
             
        int gameover = 0;
        int start = 0;
       
        Random rnd = new Random();       

        /// <summary>
        /// Cell codes indexed [column, row]; UpdateScreen reads only indices 1–14, and brd2
        /// supplies a second drawing layer for codes 11–14.
        /// </summary>
        int[,] brd = new int[60, 60];
        int[,] brd2 = new int[60, 60];

        Brush br1 = new SolidBrush(Color.Black);
        Brush br2 = new SolidBrush(Color.FromArgb(40, 40, 80));
        Brush br3 = new SolidBrush(Color.FromArgb( 90, 90, 150));

        Font myfont = new Font("Arial", 14);
        Font font10 = new Font("Arial", 10);
        
        Pen bluepen = new Pen(Color.Blue);
        Pen whitepen = new Pen(Color.White);
        Pen redpen = new Pen(Color.Red);

        /// <summary>
        /// Every text and board drawing lands here and reaches the screen only when Form1_Paint
        /// copies bmp1.
        /// </summary>
        Graphics z = Graphics.FromImage(bmp1);

        Graphics b1 = Graphics.FromImage(bm1);
        Graphics b2 = Graphics.FromImage(bm2);
        Graphics b3 = Graphics.FromImage(bm3);
        Graphics b4 = Graphics.FromImage(bm4);
        Graphics b5 = Graphics.FromImage(bm5);
        Graphics b6 = Graphics.FromImage(bm6);
        Graphics b7 = Graphics.FromImage(bm7);
        Graphics b8 = Graphics.FromImage(bm8);
        Graphics b11 = Graphics.FromImage(bm11);
        Graphics b12 = Graphics.FromImage(bm12);
        Graphics b13 = Graphics.FromImage(bm13);
        Graphics b14 = Graphics.FromImage(bm14);

        /// <summary>
        /// Loaded at construction from a path relative to the working directory; Image.FromFile
        /// throws if the file is missing, so the form cannot be created.
        /// </summary>
        Image bt1 = Image.FromFile("aa.bmp");

        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();
            
        }
     
        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            // Copies the whole off-screen frame at once; DoubleBuffered keeps this from
            // flickering.
            e.Graphics.DrawImage(bmp1, 0, 0);
        }

        private void Form1_MouseClick(object sender, MouseEventArgs e)
        {
            // The new code 5 shows only after the next mouse move, because only Form1_MouseMove
            // redraws bmp1.
            brd[bx, by] = 5;
        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            mx = e.X;
            my = e.Y;
            // Cell 1 starts at x=192 (4×48), hence the minus 3; for example, mx=250, my=100 gives
            // 250/48=5, minus 3 = bx 2, and 100/48 = by 2.
            bx = mx / 48 - 3;
            by = my / 48;
            // Clamping to 1–18 keeps both indices inside the 60×60 arrays.
            if (bx < 1) { bx = 1; }
            if (by < 1) { by = 1; }
            if (bx > 18) { bx = 18; }
            if (by > 18) { by = 18; }

            r1= rnd.Next(1, 7);
            r2 = rnd.Next(1, 7);
            
            // UpdateText clears all of bmp1, so it must run before UpdateScreen or it would erase
            // the board.
            UpdateText();
            UpdateScreen();

            // Invalidate followed by Update paints synchronously instead of waiting for the
            // message queue.
            this.Invalidate();
            this.Update();
        }

        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Seeds one cell with code 5 before any click.
            brd[20, 20] = 5;

            // Tiles 1–4 are a coloured square with a 16 px disc centred by the 8 px margin.
            b1.FillRectangle(Brushes.Red, 0, 0, 32, 32);
            b2.FillRectangle(Brushes.Green, 0, 0, 32, 32);
            b3.FillRectangle(Brushes.Blue, 0, 0, 32, 32);
            b4.FillRectangle(Brushes.Violet, 0, 0, 32, 32);

            b1.FillEllipse(Brushes.SlateBlue, 8, 8, 16, 16);
            b2.FillEllipse(Brushes.SlateBlue, 8, 8, 16, 16);
            b3.FillEllipse(Brushes.SlateBlue, 8, 8, 16, 16);
            b4.FillEllipse(Brushes.SlateBlue, 8, 8, 16, 16);

            b11.FillRectangle(Brushes.Red, 2, 2, 33, 33);
            b12.FillRectangle(Brushes.LawnGreen, 2, 2, 33, 33);
            b13.FillRectangle(Brushes.Blue, 2, 2, 33, 33);
            b14.FillRectangle(Brushes.Violet, 2, 2, 33, 33);

            b6.FillRectangle(Brushes.Green, 0, 0, 47, 47);
            b7.FillRectangle(Brushes.Blue, 0, 0, 47, 47);
            b8.FillRectangle(Brushes.Violet, 0, 0, 47, 47);

            // Each smaller ellipse starts near the same top-left corner, so the outer rings stay
            // thicker at the bottom-right, giving a shaded ball.
            b5.FillEllipse(Brushes.Black, 1, 1, 46, 46);
            b5.FillEllipse(Brushes.DarkTurquoise, 1, 1, 44, 44);
            b5.FillEllipse(Brushes.Blue, 1, 1, 42, 42);
            b5.FillEllipse(Brushes.DeepSkyBlue, 2, 2, 38, 38);
            b5.FillEllipse(Brushes.LightBlue, 8, 8, 30, 30);

        }

        void MakeBoard(int s)
        {
            // Board area of 480×480 at (192, 48), which is 10 cells of 48 px each way.
            z.FillRectangle(br3, 192, 48, 480, 480);
            MakeGrid();
        }

        void MakeGrid()
        {
            int w = 0;
            int h = 0;
            int i = 0;

            // Eleven lines bound 10 columns, running from x=192 to x=672.
            for (i = 0; i < 11; i++)
            {
                z.DrawLine(whitepen, 192 + w, 48, 192 + w, 527);
                w = w + 48;
            }

            for (i = 0; i < 11; i++)
            {
                z.DrawLine(whitepen, 192, 48 + h, 672, 48 + h);
                h = h + 48;
            }
        }
       
        void UpdateScreen()
        {
          int i = 0;
          int j = 0;
            int x = 1;
            int y = 1;

            // Background and grid go first so the tiles drawn after them sit on top.
            MakeBoard(10);

            // i and j are the pixel offsets of column x and row y, equal to (x−1)×48 and (y−1)×48.
            for (y = 1; y < 15; y++)
            {
                for (x = 1; x < 15; x++)
                {
                    if (brd[x, y] == 1) { z.DrawImage(bm1, i + 192, j); }
                    if (brd[x, y] == 2) { z.DrawImage(bm2, i + 192, j); }
                    if (brd[x, y] == 3) { z.DrawImage(bm3, i + 192, j); }
                    if (brd[x, y] == 4) { z.DrawImage(bm4, i + 192, j); }
                    // Code 5 is shifted down 48 px so row 1 lines up with the board's top edge at
                    // y=48; the other codes draw from y=0.
                    if (brd[x, y] == 5) { z.DrawImage(bm5, i + 192, j + 48);}
                    if (brd[x, y] == 6) { z.DrawImage(bm6, i + 192, j); }
                    if (brd[x, y] == 7) { z.DrawImage(bm7, i + 192, j); }
                    if (brd[x, y] == 8) { z.DrawImage(bm8, i + 192, j); }
                    if (brd[x, y] == 10) { z.DrawImage(bt1, i + 192, j); }

                    // Second-layer tiles use a 14 px offset and no 192 px board offset.
                    if (brd2[x, y] == 11) { z.DrawImage(bm11, i + 14, j + 14); }
                    if (brd2[x, y] == 12) { z.DrawImage(bm12, i + 14, j + 14); }
                    if (brd2[x, y] == 13) { z.DrawImage(bm13, i + 14, j + 14); }
                    if (brd2[x, y] == 14) { z.DrawImage(bm14, i + 14, j + 14); }

                    i = i + 48;
                }
           
                x = 1;
                i = 0;
                j = j + 48;
            }

        }
        
        void UpdateText()
        {
            // Clears the whole frame to black, including the previous board.
            z.FillRectangle(br1, 0, 0, 800,600);
            Instructions();
            // Prints cnt, the pointer pixels and the mapped cell, one per 20 px row.
            z.DrawString(cnt.ToString(), myfont, Brushes.White, 10, 380);
            z.DrawString(mx.ToString(), myfont, Brushes.White, 10, 400);
            z.DrawString(my.ToString(), myfont, Brushes.White, 10, 420);
            z.DrawString(bx.ToString(), myfont, Brushes.White, 10, 440);
            z.DrawString(by.ToString(), myfont, Brushes.White, 10, 460);
            z.DrawString("Score  =", myfont, Brushes.White, 10, 40);
            z.DrawString(score.ToString(), myfont, Brushes.White, 100, 40);
        }
     
        void Instructions()
        {
            // Fixed help text down the left edge at 18 px line spacing.
            z.DrawString("This program is ", font10, Brushes.White, 0, 100);
            z.DrawString("  EXPERIMENTAL", font10, Brushes.White, 0, 118);
            z.DrawString(" ", font10, Brushes.White, 0, 136);
            z.DrawString(" Do not confuse with a ", font10, Brushes.White, 0, 154);
            z.DrawString("real program. ", font10, Brushes.White, 0, 172);
            z.DrawString(" ", font10, Brushes.White, 0, 190);
            z.DrawString(" I am just tinkering.", font10, Brushes.White, 0, 208);
            z.DrawString(" ", font10, Brushes.White, 0, 226);
            z.DrawString(" ", font10, Brushes.White, 0, 244);
            z.DrawString(" ", font10, Brushes.White, 0, 262);
            z.DrawString(" ", font10, Brushes.White, 0, 280);
        
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the paint, mouse, key and load handlers and turns on DoubleBuffered.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.WindowFrame;
            this.ClientSize = new Size(792, 573);
            this.DoubleBuffered = true;
            this.Name = "Form1";
            this.Text = "Form1";
            this.Paint += new PaintEventHandler(this.Form1_Paint);
            this.MouseClick += new MouseEventHandler(this.Form1_MouseClick);
            this.KeyPress += new KeyPressEventHandler(this.Form1_KeyPress);
            this.MouseMove += new MouseEventHandler(this.Form1_MouseMove);
            this.Load += new EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }
    }

}
