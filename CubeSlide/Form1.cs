/*
 * Runs a tile-matching puzzle on a Windows Forms window. The board is an 8×8 grid of 36 kinds of
 * four-coloured tiles held in brd, drawn into the off-screen bitmap bmp1, which the Paint handler
 * copies to the window. MouseMove keeps the hovered cell in bx/by, and MouseDown reads it: the
 * first click (Move1) selects a tile, and the second click (Move2) lets it take the place of a
 * neighbour whose facing side shares a colour, after which MoveDown drops tiles into gaps and
 * MoveLeft closes empty columns. On load, MakeSprites must draw the sprites and fill piececolor,
 * and Setup must fill brd, before UpdateScreen first draws the board. A one-second timer sets
 * gameover once no tiles remain, and the next redraw then shows the end panel instead of the
 * board.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CubeSlide
{
	public partial class Form1 : Form
	{

		/// <summary>
		/// Pixel pitch of one board cell, used for drawing and for hit-testing. The sprites are 54
		/// pixels wide, so a 2-pixel gap is left where the white grid lines show through.
		/// </summary>
		int bsize = 56;
		/// <summary>
		/// Board contents indexed [column, row]. Play uses indexes 1 to 8 in each direction, 0
		/// means an empty cell, and 1 to 36 picks sprite bm1 to bm36 and row piececolor[n, …].
		/// Index 0 and indexes above 10 are never read.
		/// </summary>
		int[,] brd = new int[60, 60];
		int[,] brd2 = new int[60, 60];
		int[,] brd3 = new int[60, 60];
		int[,] brd4 = new int[60, 60];
		/// <summary>
		/// Side colours of each tile kind, as [kind, side]. Side 1 is right, 2 is top, 3 is bottom
		/// and 4 is left. Colour 1 is red, 2 green, 3 blue and 4 yellow. Rows 1 to 36 and sides 1
		/// to 4 are filled by MakeSprites.
		/// </summary>
		int[,] piececolor = new int[40, 6];

		Brush br1 = new System.Drawing.SolidBrush(Color.Black);
		Brush br2 = new System.Drawing.SolidBrush(Color.FromArgb(100, 100, 150));
		Brush br3 = new System.Drawing.SolidBrush(Color.FromArgb(0, 0, 250));
		Brush br4 = new System.Drawing.SolidBrush(Color.LightSlateGray);
		Brush br5 = new System.Drawing.SolidBrush(Color.DarkSlateGray);
		Brush bck = new System.Drawing.SolidBrush(Color.FromArgb(50, 50, 90));
		Brush redbr = new System.Drawing.SolidBrush(Color.Red);
		Brush greenbr = new System.Drawing.SolidBrush(Color.Green);
		Brush bluebr = new System.Drawing.SolidBrush(Color.Blue);
		Brush yellowbr = new System.Drawing.SolidBrush(Color.Yellow);
		Brush orangebr = new System.Drawing.SolidBrush(Color.Orange);

		//-----------------------------------------------
		Font myfont = new System.Drawing.Font("Arial", 14);
		Font font10 = new System.Drawing.Font("Arial", 10);
		Pen bluepen = new System.Drawing.Pen(Color.Blue);
		Pen whitepen = new System.Drawing.Pen(Color.White);
		Pen redpen = new System.Drawing.Pen(Color.Red);

		//-----------------------------------------------
		int mx = 0;
		int my = 0;
		/// <summary>
		/// Board cell under the mouse, worked out in Form1_MouseMove. Values from 1 to 8 are inside
		/// the grid, and Move1/Move2 reject anything else.
		/// </summary>
		int bx = 0;
		int by = 0;
		/// <summary>
		/// Cell of the tile chosen by the first click. Move1 resets it to 0 and sets it only when
		/// that click lands on a tile.
		/// </summary>
		int oldx = 0;
		int oldy = 0;
		int mx2 = 0;
		int my2 = 0;
		int bx2 = 0;
		int by2 = 0;
		int cnt = 0;
		int cnt2 = 0;
		int cnt3 = 0;
		int cnt4 = 0;
		int color1 = 0;
		int color2 = 0;

		// selected pieces and their side colors
		int p1 = 0;
		/// <summary>
		/// Side colours of the first-clicked tile p1, copied from piececolor in the order right,
		/// top, bottom, left.
		/// </summary>
		int c1 = 0;
		int c2 = 0;
		int c3 = 0;
		int c4 = 0;
		int p2 = 0;
		/// <summary>
		/// Side colours of the second-clicked tile p2, in the same right, top, bottom, left order
		/// as c1 to c4.
		/// </summary>
		int c11 = 0;
		int c12 = 0;
		int c13 = 0;
		int c14 = 0;

		// random positions
		int r1 = 1;
		int r2 = 2;
		int r3 = 3;
		int r4 = 4;
		int r5 = 1;
		/// <summary>
		/// Click state: 1 means the next click selects a tile through Move1, and 2 means it is the
		/// target click handled by Move2.
		/// </summary>
		int move = 1;
		/// <summary>
		/// Raised by 1 for each successful match in Move2 and by 10 for each column shift in
		/// MoveLeft.
		/// </summary>
		int score = 0;
		/// <summary>
		/// Set to 1 by timer1_Tick when the board is empty. UpdateScreen then draws EndPrint
		/// instead of the board and the tiles.
		/// </summary>
		int gameover = 0;

		Random rnd = new Random();

		// bitmap areas
		private static Bitmap bmp1 = new Bitmap(800, 600);
		/// <summary>
		/// One 54×54 sprite per tile kind, so bmN is drawn wherever brd holds N. bmp1 above is the
		/// 800×600 back buffer that the whole screen is composed in.
		/// </summary>
		private static Bitmap bm1 = new Bitmap(54, 54);
		private static Bitmap bm2 = new Bitmap(54, 54);
		private static Bitmap bm3 = new Bitmap(54, 54);
		private static Bitmap bm4 = new Bitmap(54, 54);
		private static Bitmap bm5 = new Bitmap(54, 54);
		private static Bitmap bm6 = new Bitmap(54, 54);
		private static Bitmap bm7 = new Bitmap(54, 54);
		private static Bitmap bm8 = new Bitmap(54, 54);
		private static Bitmap bm9 = new Bitmap(54, 54);
		private static Bitmap bm10 = new Bitmap(54, 54);
		private static Bitmap bm11 = new Bitmap(54, 54);
		private static Bitmap bm12 = new Bitmap(54, 54);
		private static Bitmap bm13 = new Bitmap(54, 54);
		private static Bitmap bm14 = new Bitmap(54, 54);
		private static Bitmap bm15 = new Bitmap(54, 54);
		private static Bitmap bm16 = new Bitmap(54, 54);
		private static Bitmap bm17 = new Bitmap(54, 54);
		private static Bitmap bm18 = new Bitmap(54, 54);
		private static Bitmap bm19 = new Bitmap(54, 54);
		private static Bitmap bm20 = new Bitmap(54, 54);
		private static Bitmap bm21 = new Bitmap(54, 54);
		private static Bitmap bm22 = new Bitmap(54, 54);
		private static Bitmap bm23 = new Bitmap(54, 54);
		private static Bitmap bm24 = new Bitmap(54, 54);
		private static Bitmap bm25 = new Bitmap(54, 54);
		private static Bitmap bm26 = new Bitmap(54, 54);
		private static Bitmap bm27 = new Bitmap(54, 54);
		private static Bitmap bm28 = new Bitmap(54, 54);
		private static Bitmap bm29 = new Bitmap(54, 54);
		private static Bitmap bm30 = new Bitmap(54, 54);
		private static Bitmap bm31 = new Bitmap(54, 54);
		private static Bitmap bm32 = new Bitmap(54, 54);
		private static Bitmap bm33 = new Bitmap(54, 54);
		private static Bitmap bm34 = new Bitmap(54, 54);
		private static Bitmap bm35 = new Bitmap(54, 54);
		private static Bitmap bm36 = new Bitmap(54, 54);
		// graphics areas		
		System.Drawing.Graphics z = System.Drawing.Graphics.FromImage(bmp1);
		/// <summary>
		/// bN draws into bmN and is used only by MakeSprites. z above draws into bmp1 and is used
		/// by every screen routine.
		/// </summary>
		System.Drawing.Graphics b1 = System.Drawing.Graphics.FromImage(bm1);
		System.Drawing.Graphics b2 = System.Drawing.Graphics.FromImage(bm2);
		System.Drawing.Graphics b3 = System.Drawing.Graphics.FromImage(bm3);
		System.Drawing.Graphics b4 = System.Drawing.Graphics.FromImage(bm4);
		System.Drawing.Graphics b5 = System.Drawing.Graphics.FromImage(bm5);
		System.Drawing.Graphics b6 = System.Drawing.Graphics.FromImage(bm6);
		System.Drawing.Graphics b7 = System.Drawing.Graphics.FromImage(bm7);
		System.Drawing.Graphics b8 = System.Drawing.Graphics.FromImage(bm8);
		System.Drawing.Graphics b9 = System.Drawing.Graphics.FromImage(bm9);
		System.Drawing.Graphics b10 = System.Drawing.Graphics.FromImage(bm10);
		System.Drawing.Graphics b11 = System.Drawing.Graphics.FromImage(bm11);
		System.Drawing.Graphics b12 = System.Drawing.Graphics.FromImage(bm12);
		System.Drawing.Graphics b13 = System.Drawing.Graphics.FromImage(bm13);
		System.Drawing.Graphics b14 = System.Drawing.Graphics.FromImage(bm14);
		System.Drawing.Graphics b15 = System.Drawing.Graphics.FromImage(bm15);
		System.Drawing.Graphics b16 = System.Drawing.Graphics.FromImage(bm16);
		System.Drawing.Graphics b17 = System.Drawing.Graphics.FromImage(bm17);
		System.Drawing.Graphics b18 = System.Drawing.Graphics.FromImage(bm18);
		System.Drawing.Graphics b19 = System.Drawing.Graphics.FromImage(bm19);
		System.Drawing.Graphics b20 = System.Drawing.Graphics.FromImage(bm20);
		System.Drawing.Graphics b21 = System.Drawing.Graphics.FromImage(bm21);
		System.Drawing.Graphics b22 = System.Drawing.Graphics.FromImage(bm22);
		System.Drawing.Graphics b23 = System.Drawing.Graphics.FromImage(bm23);
		System.Drawing.Graphics b24 = System.Drawing.Graphics.FromImage(bm24);
		System.Drawing.Graphics b25 = System.Drawing.Graphics.FromImage(bm25);
		System.Drawing.Graphics b26 = System.Drawing.Graphics.FromImage(bm26);
		System.Drawing.Graphics b27 = System.Drawing.Graphics.FromImage(bm27);
		System.Drawing.Graphics b28 = System.Drawing.Graphics.FromImage(bm28);
		System.Drawing.Graphics b29 = System.Drawing.Graphics.FromImage(bm29);
		System.Drawing.Graphics b30 = System.Drawing.Graphics.FromImage(bm30);
		System.Drawing.Graphics b31 = System.Drawing.Graphics.FromImage(bm31);
		System.Drawing.Graphics b32 = System.Drawing.Graphics.FromImage(bm32);
		System.Drawing.Graphics b33 = System.Drawing.Graphics.FromImage(bm33);
		System.Drawing.Graphics b34 = System.Drawing.Graphics.FromImage(bm34);
		System.Drawing.Graphics b35 = System.Drawing.Graphics.FromImage(bm35);
		System.Drawing.Graphics b36 = System.Drawing.Graphics.FromImage(bm36);
		//-----------------------------------------------
		public Form1()
		{
			// Creates the timer and hooks up the Paint, mouse, key and Load handlers, so the
			// handlers below start receiving events only after this call.
			InitializeComponent();
		}
		//-----------------------------------------------
		private void Form1_Load(object sender, EventArgs e)
		{
			// The order matters. Sprites and piececolor must exist before anything is drawn, and
			// brd must be filled by Setup before UpdateScreen renders the first frame into bmp1.
			r1 = rnd.Next(1, 7);
			r2 = rnd.Next(1, 7);
			MakeSprites();
			Setup();        
			UpdateScreen();
		}
		//---------------------------------------
		private void MakeBoard()
		{
			// Draws the empty playfield into bmp1: a dark frame, a red border, a grey field, and a
			// 9-by-9 set of white lines that bound the 8×8 cells.
			int x = 0;
			int y = 0;
			int cnt = 0;
			// The three rectangles are nested, each inset from the one before, so only their rims
			// stay visible around the grey cell area.
			z.FillRectangle(br5, 210, 42, 476, 476);
			z.FillRectangle(redbr, 218, 50, 460, 460);
			z.FillRectangle(br4, 220, 52, 456, 456);

			// Nine vertical lines at x = 224 + k·56 for k = 0 to 8, so the last one lands at 672
			// and the 8 columns span 224 to 672.
			while (cnt < 9)
			{
				z.DrawLine(whitepen, 224 + x, 56, 224 + x, 504);
				cnt++;
				x += bsize;
			} // end while loop

			cnt = 0;
			// Nine horizontal lines at y = 56 + k·56, ending at 504, which gives 8 rows matching
			// the columns.
			while (cnt < 9)
			{
				z.DrawLine(whitepen, 224, 56 + y, 672, 56 + y);
				cnt++;
				y += bsize;
			} // end while loop
		} // end MakeBoard
		//---------------------------------------------
		private void MakeSprites()
		{
			//sprite 1
			b1.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			// Each sprite gets the same outline: two nested squares and both diagonals, which
			// divide the tile into four triangles that are then filled with colour.
			b1.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b1.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b1.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			// The point arrays fix positions, not colours: redpoints is the right triangle,
			// greenpoints the top one, bluepoints the bottom one and yellowpoints the left one.
			// Later sprites pass other brushes to these same shapes.
			PointF[] redpoints = { new PointF(29, 27), new PointF(50, 5), new PointF(50, 47) };
			b1.FillPolygon(redbr, redpoints);
			PointF[] greenpoints = { new PointF(8, 5), new PointF(45, 5), new PointF(27, 24) };
			b1.FillPolygon(greenbr, greenpoints);
			PointF[] bluepoints = { new PointF(27, 29), new PointF(48, 50), new PointF(5, 50) };
			b1.FillPolygon(bluebr, bluepoints);
			PointF[] yellowpoints = { new PointF(5, 7), new PointF(25, 26), new PointF(5, 46) };
			b1.FillPolygon(yellowbr, yellowpoints);

			// These four entries must match the brushes used just above: side 1 (right) is red =
			// 1, side 2 (top) is green = 2, side 3 (bottom) is blue = 3 and side 4 (left) is
			// yellow = 4.
			piececolor[1, 1] = 1;
			piececolor[1, 2] = 2;
			piececolor[1, 3] = 3;
			piececolor[1, 4] = 4;

			//sprite 2
			b2.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b2.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b2.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b2.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b2.FillPolygon(redbr, redpoints);
			// Green goes into the left triangle and yellow into the top one. That is why
			// piececolor[2, 4] below is 2 and piececolor[2, 2] is 4.
			b2.FillPolygon(greenbr, yellowpoints);
			b2.FillPolygon(bluebr, bluepoints);
			b2.FillPolygon(yellowbr, greenpoints);

			piececolor[2, 1] = 1;
			piececolor[2, 2] = 4;
			piececolor[2, 3] = 3;
			piececolor[2, 4] = 2;

			//sprite 3
			b3.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b3.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b3.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b3.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b3.FillPolygon(redbr, redpoints);
			b3.FillPolygon(greenbr, bluepoints);
			b3.FillPolygon(bluebr, greenpoints);
			b3.FillPolygon(yellowbr, yellowpoints);

			piececolor[3, 1] = 1;
			piececolor[3, 2] = 3;
			piececolor[3, 3] = 2;
			piececolor[3, 4] = 4;

			//sprite 4
			b4.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b4.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b4.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b4.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b4.FillPolygon(redbr, redpoints);
			b4.FillPolygon(greenbr, greenpoints);
			b4.FillPolygon(bluebr, bluepoints);
			// The left triangle is filled green, the same as the top one, so a tile can repeat a
			// colour on two sides. piececolor[4, 4] = 2 records this.
			b4.FillPolygon(greenbr, yellowpoints);

			piececolor[4, 1] = 1;
			piececolor[4, 2] = 2;
			piececolor[4, 3] = 3;
			piececolor[4, 4] = 2;

			//sprite 5
			b5.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b5.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b5.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b5.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b5.FillPolygon(bluebr, redpoints);
			b5.FillPolygon(yellowbr, greenpoints);
			b5.FillPolygon(redbr, bluepoints);
			b5.FillPolygon(yellowbr, yellowpoints);

			piececolor[5, 1] = 3;
			piececolor[5, 2] = 4;
			piececolor[5, 3] = 1;
			piececolor[5, 4] = 4;

			//sprite 6
			b6.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b6.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b6.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b6.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b6.FillPolygon(bluebr, redpoints);
			b6.FillPolygon(redbr, greenpoints);
			b6.FillPolygon(yellowbr, bluepoints);
			b6.FillPolygon(greenbr, yellowpoints);

			piececolor[6, 1] = 3;
			piececolor[6, 2] = 1;
			piececolor[6, 3] = 4;
			piececolor[6, 4] = 2;

			//sprite 7
			b7.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b7.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b7.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b7.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b7.FillPolygon(bluebr, redpoints);
			b7.FillPolygon(greenbr, greenpoints);
			b7.FillPolygon(yellowbr, bluepoints);
			b7.FillPolygon(redbr, yellowpoints);

			piececolor[7, 1] = 3;
			piececolor[7, 2] = 2;
			piececolor[7, 3] = 4;
			piececolor[7, 4] = 1;

			//sprite 8
			b8.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b8.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b8.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b8.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b8.FillPolygon(bluebr, redpoints);
			b8.FillPolygon(yellowbr, greenpoints);
			b8.FillPolygon(redbr, bluepoints);
			b8.FillPolygon(greenbr, yellowpoints);

			piececolor[8, 1] = 3;
			piececolor[8, 2] = 4;
			piececolor[8, 3] = 1;
			piececolor[8, 4] = 2;

			//sprite 9
			b9.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b9.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b9.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b9.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b9.FillPolygon(greenbr, redpoints);
			b9.FillPolygon(redbr, greenpoints);
			b9.FillPolygon(bluebr, bluepoints);
			b9.FillPolygon(yellowbr, yellowpoints);

			piececolor[9, 1] = 2;
			piececolor[9, 2] = 1;
			piececolor[9, 3] = 3;
			piececolor[9, 4] = 4;

			//sprite 10
			b10.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b10.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b10.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b10.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b10.FillPolygon(greenbr, redpoints);
			b10.FillPolygon(bluebr, greenpoints);
			b10.FillPolygon(yellowbr, bluepoints);
			b10.FillPolygon(redbr, yellowpoints);
			// As in every sprite, the table row follows the fills: blue on top gives side 2 = 3,
			// yellow at the bottom gives side 3 = 4, and red on the left gives side 4 = 1.
			piececolor[10, 1] = 2;
			piececolor[10, 2] = 3;
			piececolor[10, 3] = 4;
			piececolor[10, 4] = 1;

			//sprite 11
			b11.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b11.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b11.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b11.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b11.FillPolygon(greenbr, redpoints);
			b11.FillPolygon(redbr, greenpoints);
			b11.FillPolygon(bluebr, bluepoints);
			b11.FillPolygon(yellowbr, yellowpoints);
			piececolor[11, 1] = 2;
			piececolor[11, 2] = 1;
			piececolor[11, 3] = 3;
			piececolor[11, 4] = 4;

			//sprite 12
			b12.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b12.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b12.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b12.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b12.FillPolygon(greenbr, redpoints);
			b12.FillPolygon(greenbr, greenpoints);
			b12.FillPolygon(bluebr, bluepoints);
			b12.FillPolygon(yellowbr, yellowpoints);
			piececolor[12, 1] = 2;
			piececolor[12, 2] = 2;
			piececolor[12, 3] = 3;
			piececolor[12, 4] = 4;

			//sprite 13
			b13.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b13.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b13.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b13.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b13.FillPolygon(yellowbr, redpoints);
			b13.FillPolygon(greenbr, greenpoints);
			b13.FillPolygon(bluebr, bluepoints);
			b13.FillPolygon(redbr, yellowpoints);
			piececolor[13, 1] = 4;
			piececolor[13, 2] = 2;
			piececolor[13, 3] = 3;
			piececolor[13, 4] = 1;

			//sprite 14
			b14.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b14.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b14.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b14.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b14.FillPolygon(yellowbr, redpoints);
			b14.FillPolygon(greenbr, greenpoints);
			b14.FillPolygon(redbr, bluepoints);
			b14.FillPolygon(bluebr, yellowpoints);
			piececolor[14, 1] = 4;
			piececolor[14, 2] = 2;
			piececolor[14, 3] = 1;
			piececolor[14, 4] = 3;

			//sprite 15
			b15.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b15.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b15.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b15.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b15.FillPolygon(yellowbr, redpoints);
			b15.FillPolygon(greenbr, greenpoints);
			b15.FillPolygon(bluebr, bluepoints);
			b15.FillPolygon(greenbr, yellowpoints);
			piececolor[15, 1] = 4;
			piececolor[15, 2] = 2;
			piececolor[15, 3] = 3;
			piececolor[15, 4] = 2;

			//sprite 16
			b16.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b16.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b16.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b16.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b16.FillPolygon(yellowbr, redpoints);
			b16.FillPolygon(greenbr, greenpoints);
			b16.FillPolygon(greenbr, bluepoints);
			b16.FillPolygon(bluebr, yellowpoints);
			piececolor[16, 1] = 4;
			piececolor[16, 2] = 2;
			piececolor[16, 3] = 2;
			piececolor[16, 4] = 3;

			//sprite 17
			b17.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b17.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b17.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b17.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b17.FillPolygon(bluebr, redpoints);
			b17.FillPolygon(greenbr, greenpoints);
			b17.FillPolygon(bluebr, bluepoints);
			b17.FillPolygon(yellowbr, yellowpoints);
			piececolor[17, 1] = 3;
			piececolor[17, 2] = 2;
			piececolor[17, 3] = 3;
			piececolor[17, 4] = 4;

			//sprite 18
			b18.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b18.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b18.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b18.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b18.FillPolygon(greenbr, redpoints);
			b18.FillPolygon(redbr, greenpoints);
			b18.FillPolygon(bluebr, bluepoints);
			b18.FillPolygon(yellowbr, yellowpoints);
			piececolor[18, 1] = 2;
			piececolor[18, 2] = 1;
			piececolor[18, 3] = 3;
			piececolor[18, 4] = 4;

			//sprite 19
			b19.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b19.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b19.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b19.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b19.FillPolygon(yellowbr, redpoints);
			b19.FillPolygon(greenbr, greenpoints);
			b19.FillPolygon(bluebr, bluepoints);
			b19.FillPolygon(redbr, yellowpoints);
			piececolor[19, 1] = 4;
			piececolor[19, 2] = 2;
			piececolor[19, 3] = 3;
			piececolor[19, 4] = 1;

			//sprite 20
			b20.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b20.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b20.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b20.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b20.FillPolygon(yellowbr, redpoints);
			b20.FillPolygon(greenbr, greenpoints);
			b20.FillPolygon(redbr, bluepoints);
			b20.FillPolygon(bluebr, yellowpoints);
			piececolor[20, 1] = 4;
			piececolor[20, 2] = 2;
			piececolor[20, 3] = 1;
			piececolor[20, 4] = 3;

			//sprite 21
			b21.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b21.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b21.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b21.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b21.FillPolygon(redbr, redpoints);
			b21.FillPolygon(bluebr, greenpoints);
			b21.FillPolygon(greenbr, bluepoints);
			b21.FillPolygon(yellowbr, yellowpoints);
			piececolor[21, 1] = 1;
			piececolor[21, 2] = 3;
			piececolor[21, 3] = 2;
			piececolor[21, 4] = 4;

			//sprite 22
			b22.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b22.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b22.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b22.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b22.FillPolygon(yellowbr, redpoints);
			b22.FillPolygon(bluebr, greenpoints);
			b22.FillPolygon(greenbr, bluepoints);
			b22.FillPolygon(redbr, yellowpoints);
			piececolor[22, 1] = 4;
			piececolor[22, 2] = 3;
			piececolor[22, 3] = 2;
			piececolor[22, 4] = 1;

			//sprite 23
			b23.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b23.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b23.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b23.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b23.FillPolygon(greenbr, redpoints);
			b23.FillPolygon(bluebr, greenpoints);
			b23.FillPolygon(yellowbr, bluepoints);
			b23.FillPolygon(redbr, yellowpoints);
			piececolor[23, 1] = 2;
			piececolor[23, 2] = 3;
			piececolor[23, 3] = 4;
			piececolor[23, 4] = 1;

			//sprite 24
			b24.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b24.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b24.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b24.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b24.FillPolygon(bluebr, redpoints);
			b24.FillPolygon(greenbr, greenpoints);
			b24.FillPolygon(yellowbr, bluepoints);
			b24.FillPolygon(redbr, yellowpoints);
			piececolor[24, 1] = 3;
			piececolor[24, 2] = 2;
			piececolor[24, 3] = 4;
			piececolor[24, 4] = 1;

			//sprite 25
			b25.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b25.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b25.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b25.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b25.FillPolygon(yellowbr, redpoints);
			b25.FillPolygon(greenbr, greenpoints);
			b25.FillPolygon(redbr, bluepoints);
			b25.FillPolygon(bluebr, yellowpoints);
			piececolor[25, 1] = 4;
			piececolor[25, 2] = 2;
			piececolor[25, 3] = 1;
			piececolor[25, 4] = 3;

			//sprite 26
			b26.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b26.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b26.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b26.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b26.FillPolygon(yellowbr, redpoints);
			b26.FillPolygon(redbr, greenpoints);
			b26.FillPolygon(greenbr, bluepoints);
			b26.FillPolygon(bluebr, yellowpoints);
			piececolor[26, 1] = 4;
			piececolor[26, 2] = 1;
			piececolor[26, 3] = 2;
			piececolor[26, 4] = 3;

			//sprite 27
			b27.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b27.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b27.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b27.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b27.FillPolygon(redbr, redpoints);
			b27.FillPolygon(yellowbr, greenpoints);
			b27.FillPolygon(greenbr, bluepoints);
			b27.FillPolygon(bluebr, yellowpoints);
			piececolor[27, 1] = 1;
			piececolor[27, 2] = 4;
			piececolor[27, 3] = 2;
			piececolor[27, 4] = 3;

			//sprite 28
			b28.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b28.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b28.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b28.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b28.FillPolygon(redbr, redpoints);
			b28.FillPolygon(greenbr, greenpoints);
			b28.FillPolygon(bluebr, bluepoints);
			b28.FillPolygon(greenbr, yellowpoints);
			piececolor[28, 1] = 1;
			piececolor[28, 2] = 2;
			piececolor[28, 3] = 3;
			piececolor[28, 4] = 2;

			//sprite 29
			b29.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b29.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b29.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b29.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b29.FillPolygon(redbr, redpoints);
			b29.FillPolygon(greenbr, greenpoints);
			b29.FillPolygon(bluebr, bluepoints);
			b29.FillPolygon(redbr, yellowpoints);
			piececolor[29, 1] = 1;
			piececolor[29, 2] = 2;
			piececolor[29, 3] = 3;
			piececolor[29, 4] = 1;

			//sprite 30
			b30.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b30.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b30.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b30.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b30.FillPolygon(redbr, redpoints);
			b30.FillPolygon(redbr, greenpoints);
			b30.FillPolygon(bluebr, bluepoints);
			b30.FillPolygon(yellowbr, yellowpoints);
			piececolor[30, 1] = 1;
			piececolor[30, 2] = 1;
			piececolor[30, 3] = 3;
			piececolor[30, 4] = 4;

			//sprite 31
			b31.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b31.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b31.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b31.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b31.FillPolygon(redbr, redpoints);
			b31.FillPolygon(greenbr, greenpoints);
			b31.FillPolygon(bluebr, bluepoints);
			b31.FillPolygon(bluebr, yellowpoints);
			piececolor[31, 1] = 1;
			piececolor[31, 2] = 2;
			piececolor[31, 3] = 3;
			piececolor[31, 4] = 3;

			//sprite 32
			b32.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b32.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b32.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b32.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b32.FillPolygon(greenbr, redpoints);
			b32.FillPolygon(greenbr, greenpoints);
			b32.FillPolygon(bluebr, bluepoints);
			b32.FillPolygon(yellowbr, yellowpoints);
			piececolor[32, 1] = 2;
			piececolor[32, 2] = 2;
			piececolor[32, 3] = 3;
			piececolor[32, 4] = 4;

			//sprite 33
			b33.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b33.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b33.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b33.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b33.FillPolygon(redbr, redpoints);
			b33.FillPolygon(bluebr, greenpoints);
			b33.FillPolygon(bluebr, bluepoints);
			b33.FillPolygon(yellowbr, yellowpoints);
			piececolor[33, 1] = 1;
			piececolor[33, 2] = 3;
			piececolor[33, 3] = 3;
			piececolor[33, 4] = 4;

			//sprite 34
			b34.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b34.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b34.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b34.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b34.FillPolygon(bluebr, redpoints);
			b34.FillPolygon(redbr, greenpoints);
			b34.FillPolygon(redbr, bluepoints);
			b34.FillPolygon(yellowbr, yellowpoints);
			piececolor[34, 1] = 3;
			piececolor[34, 2] = 1;
			piececolor[34, 3] = 1;
			piececolor[34, 4] = 4;

			//sprite 35
			b35.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b35.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b35.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b35.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b35.FillPolygon(redbr, redpoints);
			b35.FillPolygon(bluebr, greenpoints);
			b35.FillPolygon(bluebr, bluepoints);
			b35.FillPolygon(yellowbr, yellowpoints);
			piececolor[35, 1] = 1;
			piececolor[35, 2] = 3;
			piececolor[35, 3] = 3;
			piececolor[35, 4] = 4;

			//sprite 36
			b36.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b36.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), 3, 3, 48, 48);
			b36.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 1, 52, 52);
			b36.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), 1, 52, 52, 1);
			b36.FillPolygon(redbr, redpoints);
			b36.FillPolygon(yellowbr, greenpoints);
			b36.FillPolygon(yellowbr, bluepoints);
			b36.FillPolygon(greenbr, yellowpoints);
			piececolor[36, 1] = 1;
			piececolor[36, 2] = 4;
			piececolor[36, 3] = 4;
			// Top and bottom are both yellow here, so piececolor[36, 2] and piececolor[36, 3] are
			// both 4.
			piececolor[36, 4] = 2;


		}

		//-------------------------------------------
		private void Setup()
		{
			// Fills cells 1 to 8 in both directions with random tile kinds, then overwrites the
			// bottom row (y = 8) with one of five fixed sequences of tile kinds.
			int x = 1;
			int y = 1;
			int playpoint = 1;

			while (y < 9)
			{
				while (x < 9)
				{
					// Random.Next's upper bound is exclusive, so this yields 1 to 36, which covers
					// exactly the sprite and piececolor rows that were filled.
					playpoint = rnd.Next(1, 37);
					brd[x, y] = playpoint;
					x++;
				}
				x = 1;
				y++;
			} // end while loop

			// line of starting dots
			playpoint = rnd.Next(1, 6);
			// The value drawn just above is 1 to 5, so exactly one of the five branches runs. Each
			// branch rewrites all eight cells of row 8.
			if (playpoint == 1)
			{
				brd[1, 8] = 36;
				brd[2, 8] = 29;
				brd[3, 8] = 24;
				brd[4, 8] = 23;
				brd[5, 8] = 19;
				brd[6, 8] = 7;
				brd[7, 8] = 13;
				brd[8, 8] = 10;
			}

			if (playpoint == 2)
			{
				brd[1, 8] = 35;
				brd[2, 8] = 7;
				brd[3, 8] = 23;
				brd[4, 8] = 10;
				brd[5, 8] = 24;
				brd[6, 8] = 23;
				brd[7, 8] = 13;
				brd[8, 8] = 29;

			}
			if (playpoint == 3)
			{
				brd[1, 8] = 34;
				brd[2, 8] = 7;
				brd[3, 8] = 24;
				brd[4, 8] = 23;
				brd[5, 8] = 19;
				brd[6, 8] = 24;
				brd[7, 8] = 10;
				brd[8, 8] = 29;
			}
			if (playpoint == 4)
			{
				brd[1, 8] = 33;
				brd[2, 8] = 13;
				brd[3, 8] = 29;
				brd[4, 8] = 23;
				brd[5, 8] = 19;
				brd[6, 8] = 24;
				brd[7, 8] = 7;
				brd[8, 8] = 10;
			}
			if (playpoint == 5)
			{
				brd[1, 8] = 31;
				brd[2, 8] = 7;
				brd[3, 8] = 24;
				brd[4, 8] = 7;
				brd[5, 8] = 10;
				brd[6, 8] = 29;
				brd[7, 8] = 19;
				brd[8, 8] = 23;
			}
		} // end SetUp
		  //-----------------------------------------------
		private void Form1_Paint(object sender, PaintEventArgs e)
		{
			// Only copies the finished back buffer. All composing happens in UpdateScreen, and
			// DoubleBuffered is set in the designer.
			e.Graphics.DrawImage(bmp1, 0, 0);
		}
		//------------------------------------------------
		private void Form1_KeyDown(object sender, KeyEventArgs e)
		{
		}
		//-------------------------------------------------
		private void Form1_MouseMove(object sender, MouseEventArgs e)
		{
			// Converts the pointer position to a board cell. For example, mx = 300 gives 300/56 =
			// 5, minus 3, so bx = 2. That is the second column, because the grid starts at x = 224
			// = 4·56. my = 120 gives by = 2, because the grid starts at y = 56.
			mx = e.X;
			my = e.Y;
			bx = (mx / bsize) - 3;
			by = (my / bsize);

			// The whole screen is rebuilt on every mouse move, even when no board state changed.
			UpdateScreen();

		} // end mousemove
		  //---------------------------------------------------
		private void Form1_MouseDown(object sender, MouseEventArgs e)
		{
			// This local flag stops one click from running both stages. Move1 can set move to 2,
			// and without the flag the check on move == 2 below would run Move2 at once on the
			// same cell.
			int cnt = 0;
			if (move == 1)
			{
				Move1();   // click on a tile to flip
				cnt = 1;
			}
			if (move == 2)
			{
				if (cnt == 0)
				{
					Move2(); // click on an adjacent tile to flip
					// These run after every second-stage click, including when Move2 returned
					// early without a match, so gravity and column closing always settle the board
					// before redrawing.
					MoveDown(); // move columns down
					MoveLeft(); // move tiles left
				}
			}
			// Redraws after every click so a selection, match or shift shows at once.
			UpdateScreen();

		}
		//---------------------------------------------------
		private void MoveDown()
		{
			// move a single column of tiles down
			int x = 1;
			// Lets tiles fall into empty cells below them. Each pass scans rows 1 to 7 top to
			// bottom and moves a tile down one row when the cell beneath is 0. Because a moved
			// tile is met again in the next row of the same scan, it can fall several rows in a
			// single pass.
			int y = 1;
			int pass = 1;
			cnt = 0;
			// Nine passes in total. The row scan alone already carries a tile down a whole column,
			// so the extra passes only repeat the settling.
			while (pass < 10)
			{
				x = 1;
				y = 1;

				while (y < 8)
				{
					while (x < 9)
					{
						if (brd[x, y] > 0)
						{
							// Row 8 is never the source, since y stops at 7, so the bottom row
							// only ever receives tiles here.
							if (brd[x, (y + 1)] == 0)
							{
								brd[x, (y + 1)] = brd[x, y];
								brd[x, y] = 0;
							}
						}
						x++;
					} // end while loop
					y++;
					x = 1;

				} // end while loop
				pass++;
			}
		}

		//----------------------------
		private void MoveLeft()
		{
			// if column is left justified, move left
			int x = 2;
			// Closes gaps between columns. A column whose bottom cell (row 8) holds a tile moves
			// one step left when the bottom cell to its left is empty. This relies on MoveDown
			// having run first, so an empty bottom cell means an empty column.
			int y = 1;

			while (x < 9)
			{
				// Columns are scanned left to right starting at 2. After column x moves into x−1,
				// column x is empty, so column x+1 can follow on the next step. For example, with
				// column 3 empty, columns 4 to 8 each move left by one in this single call.
				if (brd[x, 8] > 0)
				{
					if (brd[x - 1, 8] == 0)
					{
						// All eight rows move together, so the column keeps its stacking, and the
						// source cells are cleared.
						brd[x - 1, 8] = brd[x, 8];
						brd[x, 8] = 0;
						brd[x - 1, 7] = brd[x, 7];
						brd[x, 7] = 0;
						brd[x - 1, 6] = brd[x, 6];
						brd[x, 6] = 0;
						brd[x - 1, 5] = brd[x, 5];
						brd[x, 5] = 0;
						brd[x - 1, 4] = brd[x, 4];
						brd[x, 4] = 0;
						brd[x - 1, 3] = brd[x, 3];
						brd[x, 3] = 0;
						brd[x - 1, 2] = brd[x, 2];
						brd[x, 2] = 0;
						brd[x - 1, 1] = brd[x, 1];
						brd[x, 1] = 0;
						// Each column shift adds 10 points, on top of the 1 point per match that
						// Move2 gives.
						score = score + 10;
					}
				}
				x++;
			} // end while loop
		}
		//--------------------------
		private void Move1()
		{
			// the first click
			c1 = 0;
			// Clears the previous selection first, so a click outside the grid or on an empty cell
			// leaves no stale colours and keeps move at 1.
			c2 = 0;
			c3 = 0;
			c4 = 0;
			oldx = 0;
			oldy = 0;
			// Rejects clicks outside cells 1 to 8. Without this, bx from MouseMove can be 0 or
			// negative left of the board and would index outside the played area of brd.
			if (bx < 1) return;
			if (by < 1) return;
			if (bx > 8) return;
			if (by > 8) return;
			// The tile kind under the cursor. An empty cell returns before any state is stored.
			p1 = brd[bx, by];
			if (p1 == 0) return;
			oldx = bx;
			oldy = by;
			// Copies the tile's side colours (right, top, bottom, left) so Move2 can compare them
			// with the target tile.
			c1 = piececolor[p1, 1];
			c2 = piececolor[p1, 2];
			c3 = piececolor[p1, 3];
			c4 = piececolor[p1, 4];
			Sounds.Play("laser.wav");

			// Reached only for a valid tile, so the next click is treated as the target click.
			move = 2;
		}
		//----------------------------
		private void Move2()
		{
			//the 2nd click - swap positions
			c11 = 0;
			// Second click. If the target tile's side facing the first tile has the same colour as
			// the first tile's facing side, the first tile moves into the target cell and the
			// target tile is removed. Each success adds 1 point.
			c12 = 0;
			c13 = 0;
			c14 = 0;

			// return if click is outside of grid
			if (bx < 1) return;
			// These early returns skip the move = 1 at the end, so the state stays at 2 and the
			// next click is again handled as a target click for the same first tile.
			if (by < 1) return;
			if (bx > 8) return;
			if (by > 8) return;
			// The target tile kind. Its colours are compared with c1 to c4, which Move1 took from
			// the first tile.
			p2 = brd[bx, by];
			if (p2 == 0) return; // return if clicked on blank piece

			// the second click->mouse position
			c11 = piececolor[p2, 1];
			c12 = piececolor[p2, 2];
			c13 = piececolor[p2, 3];
			c14 = piececolor[p2, 4];

			// The target's right side (c11) against the first tile's left side (c4). The position
			// test requires the target's column to be exactly one less than the first tile's
			// column.
			if (c11 == c4)
			{
				if (oldx - bx == 1)
				{
					// The first tile is copied over the target and its own cell is emptied, so the
					// board loses one tile per match. MoveDown then fills the emptied cell from
					// above.
					brd[bx, by] = brd[oldx, oldy];
					brd[oldx, oldy] = 0;
					score++;
				}
			}

			// compare bottom of p1 to the top of p2
			if (c12 == c3)
			{
				// The target's top (c12) against the first tile's bottom (c3). The target's row
				// must be one greater than the first tile's row, which puts it below.
				if (by - oldy == 1)
				{
					brd[bx, by] = brd[oldx, oldy];
					brd[oldx, oldy] = 0;
					score++;
				}
			}

			// compare top of p1 to the bottom of p2
			if (c13 == c2)
			{
				// The target's bottom (c13) against the first tile's top (c2). The target's row
				// must be one less than the first tile's row, which puts it above.
				if (oldy - by == 1)
				{
					brd[bx, by] = brd[oldx, oldy];
					brd[oldx, oldy] = 0;
					score++;
				}
			}

			// compare right side of p1 to left side of p2
			if (c14 == c1)
			{
				// The target's left side (c14) against the first tile's right side (c1). The
				// target's column must be one greater than the first tile's column.
				if (bx - oldx == 1)
				{
					brd[bx, by] = brd[oldx, oldy];
					brd[oldx, oldy] = 0;
					score++;
				}
			}

			Sounds.Play("SMACK.wav");
			// Returns to first-click state whether or not any match happened, so a failed attempt
			// clears the selection.
			move = 1;
		}
		//---------------------------------------------
		private void UpdateScreen()
		{
			//clear the background
			z.FillRectangle(br2, 0, 0, 800, 600);


			// Rebuilds the whole frame in bmp1 on each call. It clears to the background, draws
			// the board and tiles or the end panel depending on gameover, then draws the score and
			// the instruction text.
			if (gameover == 0) MakeBoard();
			if (gameover == 0) UpdateScreen1(); // puts pieces on screen
			if (gameover == 1) EndPrint(); // end of game print

			// score
			z.DrawString("Score  =", myfont, Brushes.White, 20, 500);
			// The score is drawn at x = 110, just right of its label.
			z.DrawString(score.ToString(), myfont, Brushes.White, 110, 500);
			Instructions();

			// Invalidate marks the form for repainting, and Update forces the pending Paint to run
			// now, so the new bmp1 reaches the screen before this method returns.
			this.Invalidate();
			this.Update();
		}// end update screen
		 //----------------------------------------------
		private void UpdateScreen1()
		{
			// Draws each tile sprite at its cell. Cell (cx, cy) goes to x = 225 + (cx−1)·56 and y
			// = 57 + (cy−1)·56, one pixel inside the grid lines. For example, cell (3, 2) lands at
			// (337, 113).
			int x = 1;
			int y = 1;
			int cx = 1;
			int cy = 1;

			// Scans indexes 1 to 10. The code shown only writes brd cells 1 to 8, so columns and
			// rows 9 and 10 stay 0 and draw nothing.
			while (cy < 11)
			{
				while (cx < 11)
				{
					// A cell value of 0 matches none of these tests, so empty cells show the grey
					// board and grid from MakeBoard.
					if (brd[cx, cy] == 1) z.DrawImage(bm1, x + 224, y + 56);
					if (brd[cx, cy] == 2) z.DrawImage(bm2, x + 224, y + 56);
					if (brd[cx, cy] == 3) z.DrawImage(bm3, x + 224, y + 56);
					if (brd[cx, cy] == 4) z.DrawImage(bm4, x + 224, y + 56);
					if (brd[cx, cy] == 5) z.DrawImage(bm5, x + 224, y + 56);
					if (brd[cx, cy] == 6) z.DrawImage(bm6, x + 224, y + 56);
					if (brd[cx, cy] == 7) z.DrawImage(bm7, x + 224, y + 56);
					if (brd[cx, cy] == 8) z.DrawImage(bm8, x + 224, y + 56);
					if (brd[cx, cy] == 9) z.DrawImage(bm9, x + 224, y + 56);
					if (brd[cx, cy] == 10) z.DrawImage(bm10, x + 224, y + 56);
					if (brd[cx, cy] == 11) z.DrawImage(bm11, x + 224, y + 56);
					if (brd[cx, cy] == 12) z.DrawImage(bm12, x + 224, y + 56);
					if (brd[cx, cy] == 13) z.DrawImage(bm13, x + 224, y + 56);
					if (brd[cx, cy] == 14) z.DrawImage(bm14, x + 224, y + 56);
					if (brd[cx, cy] == 15) z.DrawImage(bm15, x + 224, y + 56);
					if (brd[cx, cy] == 16) z.DrawImage(bm16, x + 224, y + 56);
					if (brd[cx, cy] == 17) z.DrawImage(bm17, x + 224, y + 56);
					if (brd[cx, cy] == 18) z.DrawImage(bm18, x + 224, y + 56);
					if (brd[cx, cy] == 19) z.DrawImage(bm19, x + 224, y + 56);
					if (brd[cx, cy] == 20) z.DrawImage(bm20, x + 224, y + 56);
					if (brd[cx, cy] == 21) z.DrawImage(bm21, x + 224, y + 56);
					if (brd[cx, cy] == 22) z.DrawImage(bm22, x + 224, y + 56);
					if (brd[cx, cy] == 23) z.DrawImage(bm23, x + 224, y + 56);
					if (brd[cx, cy] == 24) z.DrawImage(bm24, x + 224, y + 56);
					if (brd[cx, cy] == 25) z.DrawImage(bm25, x + 224, y + 56);
					if (brd[cx, cy] == 26) z.DrawImage(bm26, x + 224, y + 56);
					if (brd[cx, cy] == 27) z.DrawImage(bm27, x + 224, y + 56);
					if (brd[cx, cy] == 28) z.DrawImage(bm28, x + 224, y + 56);
					if (brd[cx, cy] == 29) z.DrawImage(bm29, x + 224, y + 56);
					if (brd[cx, cy] == 30) z.DrawImage(bm30, x + 224, y + 56);
					if (brd[cx, cy] == 31) z.DrawImage(bm31, x + 224, y + 56);
					if (brd[cx, cy] == 32) z.DrawImage(bm32, x + 224, y + 56);
					if (brd[cx, cy] == 33) z.DrawImage(bm33, x + 224, y + 56);
					if (brd[cx, cy] == 34) z.DrawImage(bm34, x + 224, y + 56);
					if (brd[cx, cy] == 35) z.DrawImage(bm35, x + 224, y + 56);
					if (brd[cx, cy] == 36) z.DrawImage(bm36, x + 224, y + 56);
					// x and y advance by one cell pitch, and x is reset to 1 at each new row
					// below.
					x = x + bsize;
					cx++; // used to count playable tiles
				} // end inner while loop.
				cx = 1;
				x = 1;
				y = y + bsize;
				cy++; // used to count playable tiles.
			} // end  outer while
		}
		//-------------------------------
		private void Instructions()
		{
			// Writes the fixed rules text in the left margin, one line every 18 pixels, with
			// font10 below the board-drawing area.
			z.DrawString(" The object of the game is to", font10, Brushes.White, 0, 100);
			z.DrawString("remove as many squares as  ", font10, Brushes.White, 1, 118);
			z.DrawString("possible. ", font10, Brushes.White, 1, 136);
			z.DrawString(" Click a square and then click a ", font10, Brushes.White, 1, 154);
			z.DrawString("near-by square with a color match. ", font10, Brushes.White, 1, 172);
			z.DrawString(" The 1st square will then take the ", font10, Brushes.White, 1, 190);
			z.DrawString("place of the second square. ", font10, Brushes.White, 1, 208);
			z.DrawString(" Each square has 4 colors and you ", font10, Brushes.White, 1, 226);
			z.DrawString("must match up only the colors that ", font10, Brushes.White, 1, 244);
			z.DrawString("are near each other. ", font10, Brushes.White, 1, 262);
			z.DrawString(" You get extra points for clearing", font10, Brushes.White, 1, 280);
			z.DrawString("out whole columns. ", font10, Brushes.White, 1, 298);
		} // end instructions
		  //------------------------------
		private void EndPrint()
		{
			// end of game printing
			z.DrawString("Game Over", myfont, Brushes.White, 10, 10);
			// Covers most of the board area with a dark panel and writes fixed text lines on it
			// through Print, mostly 20 pixels apart.
			z.FillRectangle(bck, 240, 90, 500, 400);
			Print("This program brought to you by:", 250, 110);
			Print("Riverbend Community Center", 250, 130);
			Print("100 Sample Street", 250, 150);
			Print("Springfield, Anystate 555-0100", 250, 170);
			Print("See our website at:", 250, 230);
			Print("www.riverbend.example", 250, 250);
			Print("Phillippians 4:8  NKJV", 250, 300);
			Print("Finally, brethren, whatever things are true,", 250, 340);
			Print("whatever things are noble,whatever things are just,", 250, 360);

			Print("whatever things are pure, whatever things are lovely,", 250, 380);
			Print("whatever things are of good report, if there is any", 250, 400);
			Print("virtue and if there is anything praiseworthy -", 250, 420);
			Print(" meditate on these things.", 250, 440);
		} // end ending print
		//-------------------------------
		private void Print(string str, int x1, int x2)
		{
			// Despite its name, x2 is the vertical position. Every call writes in white with
			// myfont.
			z.DrawString(str, myfont, Brushes.White, x1, x2);
		}
		/// <summary>
		/// Runs every 1000 ms (the interval set in the designer). It counts the occupied cells and
		/// flags the end of the game when none are left. It does not redraw, so the end screen
		/// appears on the next UpdateScreen call.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			int x = 1;
			int y = 1;
			int cnt = 0;

			// Covers the same 1-to-10 range that UpdateScreen1 draws, so any visible tile keeps
			// the game running.
			while (y < 11)
			{
				while (x < 11)
				{
					if (brd[x, y] > 0) cnt++;
					x++;
				}
				y++;
				x = 1;
			}
			// Once set, gameover is never reset in the code shown, so the board stays replaced by
			// the end panel.
			if (cnt < 1) gameover = 1;
		}
		//---------------------------------------
	}


}
