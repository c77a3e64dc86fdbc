/*
 * Runs a number-placing puzzle on a 10 by 10 board shown in a picture box, beside a left panel
 * drawn into an off-screen bitmap. Mouse movement records the cell under the pointer, and a click
 * places the current number there if two adjacent numbers in a straight line multiply to a value
 * ending in that digit. After each click the board is scanned so that the upcoming number can be
 * played somewhere, and the scan also decides whether the game is over. One timer redraws the
 * panel with the clock and current number, and the other advances the clock until the game ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MultiplicationCreation
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Buffer for the left panel, drawn onto the form at (10, 25); timer1 clears it and
		/// Instructions or EndPrint writes onto it.
		/// </summary>
		static Bitmap bmp1 = new Bitmap(235, 500);
		/// <summary>
		/// bm0 to bm9 become digit tiles and bm10 a plain dark tile for the border value 10;
		/// MakeSprites fills them through b0 to b10.
		/// </summary>
		static Bitmap bm0 = new Bitmap(47, 47);
		static Bitmap bm1 = new Bitmap(47, 47);
		static Bitmap bm2 = new Bitmap(47, 47);
		static Bitmap bm3 = new Bitmap(47, 47);
		static Bitmap bm4 = new Bitmap(47, 47);
		static Bitmap bm5 = new Bitmap(47, 47);
		static Bitmap bm6 = new Bitmap(47, 47);
		static Bitmap bm7 = new Bitmap(47, 47);
		static Bitmap bm8 = new Bitmap(47, 47);
		static Bitmap bm9 = new Bitmap(47, 47);
		static Bitmap bm10 = new Bitmap(47, 47);
		Point P1;
		int mx = 0;
		int my = 0;
		/// <summary>
		/// Column and row of the board cell under the pointer, set by pic1_MouseMove and read by
		/// pic1_Click.
		/// </summary>
		int bx = 0;
		int by = 0;
		/// <summary>
		/// Factors of the last pair recorded by the click scan.
		/// </summary>
		int t1 = 0;
		int t2 = 0;
		/// <summary>
		/// Clock counted by timer2; min also chooses which text the left panel shows.
		/// </summary>
		int min = 0;
		int sec = 0;
		Random rnd = new Random();
		int game = 1;
		int[,] brd2 = new int[10, 10];
		/// <summary>
		/// The 100 numbers to place, in order; st1 indexes the current one, and the click scan may
		/// overwrite the entry at st1, so replacements remain when the index wraps.
		/// </summary>
		int[] set1 = { 8, 7, 4, 6, 7, 3, 4, 6, 1, 7, 7, 8, 5, 8, 1, 4, 5, 9, 7, 5, 7, 5, 6, 2, 1, 8, 3, 2, 1, 2,
			 3, 7, 4, 6, 7, 3, 4, 6, 2, 3, 1, 2, 6, 3, 4, 1, 6, 1, 7, 5, 7, 5, 6, 2, 1, 9, 3, 3, 1, 2,
			 3, 7, 4, 6, 7, 3, 4, 6, 3, 3, 1, 1, 6, 3, 4, 1, 6, 2, 7, 5, 7, 5, 6, 2, 1, 9, 3, 4, 1, 2,
			 3, 1, 5, 3, 7, 5, 6, 1, 2, 4};
		int st1 = 0;
		/// <summary>
		/// Set to 1 when a click scan finds no empty interior cell, which stops the clock in
		/// timer2.
		/// </summary>
		int gameover = 0;
		/// <summary>
		/// Indexed [row, column]: 10 marks the border, 20 an empty cell, 0 to 9 a placed digit;
		/// four starting digits sit in the centre.
		/// </summary>
		int[,] brd = { { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 },
					   { 10, 20, 20, 20, 20, 20, 20, 20, 20, 10 },
					   { 10, 20, 20, 20, 20, 20, 20, 20, 20, 10 },
					   { 10, 20, 20, 20, 20, 20, 20, 20, 20, 10 },
					   { 10, 20, 20, 20,  4,  7, 20, 20, 20, 10 },
					   { 10, 20, 20, 20,  9,  4, 20, 20, 20, 10 },
					   { 10, 20, 20, 20, 20, 20, 20, 20, 20, 10 },
					   { 10, 20, 20, 20, 20, 20, 20, 20, 20, 10 },
					   { 10, 20, 20, 20, 20, 20, 20, 20, 20, 10 },
					   { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 } };

		Brush br1 = new SolidBrush(Color.Black);
		Brush br2 = new SolidBrush(Color.FromArgb(180, 180, 220));
		Brush br3 = new SolidBrush(Color.FromArgb(20, 20, 50));
		Brush br4 = new SolidBrush(Color.LightSlateGray);
		Brush br5 = new SolidBrush(Color.DarkSlateGray);
		Brush redbr = new SolidBrush(Color.Red);
		Brush bluebr = new SolidBrush(Color.Blue);
		Brush greenbr = new SolidBrush(Color.Green);
		Brush blackbr = new SolidBrush(Color.Black);
		Brush violetbr = new SolidBrush(Color.Violet);
		Brush whitebr = new SolidBrush(Color.White);

		Pen bluepen = new Pen(Color.Blue);
		Pen whitepen = new Pen(Color.White);
		Pen redpen = new Pen(Color.Red);
		Pen blackpen = new Pen(Color.Black);

		Font font6 = new Font("Arial", 5);
		Font font7 = new Font("Arial", 6);
		Font font8 = new Font("Arial", 8);
		Font font9 = new Font("Arial", 9);
		Font font10 = new Font("Arial", 10);
		Font font12 = new Font("Arial", 12);
		Font font14 = new Font("Arial", 14);
		Font font16 = new Font("Arial", 16);
		Font font20 = new Font("Arial", 20);
		Font font30 = new Font("Arial", 30);

		Graphics z = Graphics.FromImage(bmp1);
		Graphics b0 = Graphics.FromImage(bm0);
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

		public Form1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Places the current number at the pointer's cell if it is legal, then checks the upcoming
		/// number against the whole board.
		/// </summary>
		private void pic1_Click(object sender, EventArgs e)
		{
			// this checks to see if the space clicked is open for the number displayed at bottom
			int a = 0; int g = 0; int h = 0; int i = 0; int j = 0; int k = 0; int l = 0; int m = 0; int n = 0; int o = 0;
			i = set1[st1];
			// Only interior, empty cells can take a number.
			if (bx > 0 && bx < 9 && by > 0 && by < 9 && brd[by, bx] == 20)
			{
				// Each bound keeps both neighbours inside interior columns or rows 1 to 8, so
				// border values never enter a product. Example: current number 8 at row 4, column
				// 6 reads 7 and 4, 28 ends in 8, so it is placed.
				if (bx > 2)
				{
					// checks the numbers in the opposite direction - two to the left
					g = brd[by, bx - 1]; h = brd[by, bx - 2]; j = g * h; j = LastDigit(j); if (i == j && g < 20 && h < 20) a = 1;
				}
				if (bx < 7)
				{
					// two to the right
					g = brd[by, bx + 1]; h = brd[by, bx + 2]; j = g * h; j = LastDigit(j); if (i == j && g < 20 && h < 20) a = 1;
				}
				if (by > 2)
				{
					// two above
					g = brd[by - 1, bx]; h = brd[by - 2, bx]; j = g * h; j = LastDigit(j); if (i == j && g < 20 && h < 20) a = 1;
				}
				if (by < 7)
				{
					// two below
					g = brd[by + 1, bx]; h = brd[by + 2, bx]; j = g * h; j = LastDigit(j); if (i == j && g < 20 && h < 20) a = 1;
				}
			}
			// A failed check leaves the board and st1 unchanged, but the scan below still runs.
			if (a == 1)
			{
				// if the space opens a possible play, the next number is used. If not, then another
				// number is picked while trying to find another combination.
				brd[by, bx] = set1[st1];
				st1++;
				// set1 holds 100 entries, indices 0 to 99.
				if (st1 > 99) st1 = 0;

			}
			// this calculates the next number in the string of numbers.
			// if the next number cannot be played anywhere on the board,
			// it is replaced by one that can
			a = 0; g = 0; h = 0; i = 0; j = 0; o = set1[st1];
			// Scans every interior cell, rows top to bottom and columns left to right; o is the
			// upcoming number and h becomes 1 once some empty cell has a pair whose product ends
			// in o.
			k = 1; l = 1; gameover = 1;
			// When st1 is 0, including right after wrapping, the scan is skipped and gameover
			// keeps its earlier value.
			if (st1 > 0)
			{
				while (l < 9)
				{
					while (k < 9)
					{
						a = brd[l, k];
						if (a == 20)
						{
							// Any empty cell keeps the game running, even one where nothing fits.
							gameover = 0;
							if (l < 7)
							{
								m = brd[l + 1, k]; n = brd[l + 2, k]; g = m * n; g = LastDigit(g);
								if (m < 20 && n < 20)
								{
									if (o == g) h = 1;
									// Until a match is found, i keeps the digit of the most recent
									// valid pair, so without a match it ends as the last pair seen
									// in scan order.
									if (h == 0) { i = g; t1 = m; t2 = n; }
								}
							}
							if (l > 2)
							{
								m = brd[l - 1, k]; n = brd[l - 2, k]; g = m * n; g = LastDigit(g);
								if (m < 20 && n < 20)
								{
									if (o == g) h = 1;
									if (h == 0) { i = g; t1 = m; t2 = n; }
								}
							}
							if (k < 7)
							{
								m = brd[l, k + 1]; n = brd[l, k + 2]; g = m * n; g = LastDigit(g);
								if (m < 20 && n < 20)
								{
									if (o == g) h = 1;
									if (h == 0) { i = g; t1 = m; t2 = n; }
								}
							}
							if (k > 2)
							{
								m = brd[l, k - 1]; n = brd[l, k - 2]; g = m * n; g = LastDigit(g);
								if (m < 20 && n < 20)
								{
									if (o == g) h = 1;
									if (h == 0) { i = g; t1 = m; t2 = n; }
								}
							}
						}

						k++;
					}
					l++; k = 1;
				}
				// Replaces the upcoming number so it has a place; if no empty cell had any valid
				// pair, i is still 0 and the number becomes 0.
				if (h == 0) { set1[st1] = i; h = 1; }
			}
			// Repaints the board and the form so the new tile and upcoming number appear at once.
			pic1.Invalidate(); this.Invalidate(); this.Update();
		}
		/// <summary>
		/// Reduces a non-negative value by repeated subtraction of 10, e.g. 63 gives 3; values 0 to
		/// 9 come back unchanged.
		/// </summary>
		int LastDigit(int a)
		{
			// calculates the last digit of a number
			while (a > 9) { a -= 10; }
			return a;
		}

		/// <summary>
		/// Draws each cell's tile at a 48-pixel pitch; empty cells (20) match no tile, so the
		/// background shows through.
		/// </summary>
		private void pic1_Paint(object sender, PaintEventArgs e)
		{
			// paints the lines on the grid and the numbers already placed
			int x = 0; int y = 0; int amt = 0; int kk = 0;

			while (amt < 10)
			{
				while (kk < 10)
				{
					if (brd[amt, kk] == 0) e.Graphics.DrawImage(bm0, x, y);
					if (brd[amt, kk] == 1) e.Graphics.DrawImage(bm1, x, y);
					if (brd[amt, kk] == 2) e.Graphics.DrawImage(bm2, x, y);
					if (brd[amt, kk] == 3) e.Graphics.DrawImage(bm3, x, y);
					if (brd[amt, kk] == 4) e.Graphics.DrawImage(bm4, x, y);
					if (brd[amt, kk] == 5) e.Graphics.DrawImage(bm5, x, y);
					if (brd[amt, kk] == 6) e.Graphics.DrawImage(bm6, x, y);
					if (brd[amt, kk] == 7) e.Graphics.DrawImage(bm7, x, y);
					if (brd[amt, kk] == 8) e.Graphics.DrawImage(bm8, x, y);
					if (brd[amt, kk] == 9) e.Graphics.DrawImage(bm9, x, y);
					if (brd[amt, kk] == 10) e.Graphics.DrawImage(bm10, x, y);
					x += 48; kk++;
				}
				amt++; kk = 0; x = 0; y += 48;

			}
			amt = 0; x = 0; y = 0;
			// Grid lines fall every 48 pixels, on the cell edges used by the tiles.
			while (amt < 12)
			{
				e.Graphics.DrawLine(blackpen, x, 0, x, 480); amt++; x += 48;
			}
			amt = 0;
			while (amt < 12)
			{
				e.Graphics.DrawLine(blackpen, 0, y, 480, y); amt++; y += 48;
			}
		}

		private void pic1_MouseMove(object sender, MouseEventArgs e)
		{
			// Integer division maps pixels to cells, e.g. x 300 gives column 6; values are checked
			// for range only in pic1_Click.
			mx = e.X; my = e.Y; bx = mx / 48; by = my / 48;
		}

		/// <summary>
		/// Writes the panel text into bmp1 before drawing it, then paints the nested frame
		/// rectangles behind the board box at (280, 36).
		/// </summary>
		private void Form1_Paint(object sender, PaintEventArgs e)
		{
			// sets up the frame and the seperator for the text area
			if (min < 5) Instructions();
			// After five minutes on the clock the panel switches from the instructions to the
			// closing text.
			if (min > 4) EndPrint();
			e.Graphics.DrawImage(bmp1, 10, 25);
			e.Graphics.FillRectangle(blackbr, 266, 22, 508, 508);
			e.Graphics.FillRectangle(br5, 268, 24, 504, 504);
			e.Graphics.FillRectangle(whitebr, 275, 31, 492, 492);
			e.Graphics.FillRectangle(redbr, 276, 32, 489, 489);
			e.Graphics.FillRectangle(br4, 278, 34, 484, 484);
		}

		/// <summary>
		/// Fills the panel once and builds the tiles before the timers first draw them.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			// draws a rectangle on the bitmap before printing any words on this side
			z.FillRectangle(br3, 0, 0, 235, 500);
			MakeSprites();
			// Next(1, 10) gives 1 to 9, and 5 becomes 7, so the start cell holds one of 1, 2, 3,
			// 4, 6, 7, 8 or 9.
			brd[5, 5] = rnd.Next(1, 10);
			if (brd[5, 5] == 5) brd[5, 5] = 7;
		}


		/// <summary>
		/// Writes the rules in 18-pixel line steps, above the clock at y 360.
		/// </summary>
		private void Instructions()
		{
			z.DrawString(" ", font10, Brushes.White, 0, 0);
			z.DrawString(" This program is useful for addition", font10, Brushes.White, 0, 18);
			z.DrawString("practice of single digit numbers. It ", font10, Brushes.White, 0, 36);
			z.DrawString("is also useful for killing time, like ", font10, Brushes.White, 0, 54);
			z.DrawString("a game of solitaire. ", font10, Brushes.White, 0, 72);
			z.DrawString(" Click on an empty square where the  ", font10, Brushes.White, 0, 90);
			z.DrawString("number displayed below would finish ", font10, Brushes.White, 0, 108);
			z.DrawString("an addition problem. ", font10, Brushes.White, 0, 126);
			z.DrawString(" For instance the 3 on the bottom left ", font10, Brushes.White, 0, 144);
			z.DrawString("side of the screen could be put beside ", font10, Brushes.White, 0, 162);
			z.DrawString("the 1 and the 2. ", font10, Brushes.White, 0, 180);
			z.DrawString(" The problems work upwards, ", font10, Brushes.White, 0, 198);
			z.DrawString("downwards, left or right, like a ", font10, Brushes.White, 0, 216);
			z.DrawString("crossward puzzle. There are no  ", font10, Brushes.White, 0, 234);
			z.DrawString("diagonal answers. ", font10, Brushes.White, 0, 252);
			z.DrawString(" If two numbers add up to more than ", font10, Brushes.White, 0, 270);
			z.DrawString("9, just use the last digit. For instance; ", font10, Brushes.White, 0, 288);
			z.DrawString("the answer to 7+6 becomes a 3. ", font10, Brushes.White, 0, 306);
			z.DrawString(" ", font10, Brushes.White, 0, 324);
			z.DrawString(" ", font10, Brushes.White, 0, 342);
		}

		/// <summary>
		/// Each tile gets a light square inset by two pixels, leaving a gap that separates
		/// neighbouring tiles.
		/// </summary>
		private void MakeSprites()
		{
			//makes the little boxes with the numbers in it
			b0.FillRectangle(br2, 2, 2, 46, 46);
			b1.FillRectangle(br2, 2, 2, 46, 46); b2.FillRectangle(br2, 2, 2, 46, 46);
			b3.FillRectangle(br2, 2, 2, 45, 45); b4.FillRectangle(br2, 2, 2, 46, 46);
			b5.FillRectangle(br2, 2, 2, 46, 46); b6.FillRectangle(br2, 2, 2, 46, 46);
			b7.FillRectangle(br2, 2, 2, 46, 46); b8.FillRectangle(br2, 2, 2, 46, 46);
			// The border tile is dark and carries no digit.
			b9.FillRectangle(br2, 2, 2, 46, 46); b10.FillRectangle(br5, 2, 2, 46, 46);
			b0.DrawString("0", font30, Brushes.Black, 6, 2);
			b1.DrawString("1", font30, Brushes.Black, 6, 2);
			b2.DrawString("2", font30, Brushes.Black, 6, 2);
			b3.DrawString("3", font30, Brushes.Black, 6, 2);
			b4.DrawString("4", font30, Brushes.Black, 6, 2);
			b5.DrawString("5", font30, Brushes.Black, 6, 2);
			b6.DrawString("6", font30, Brushes.Black, 6, 2);
			b7.DrawString("7", font30, Brushes.Black, 6, 2);
			b8.DrawString("8", font30, Brushes.Black, 6, 2);
			b9.DrawString("9", font30, Brushes.Black, 6, 2);
		}

		/// <summary>
		/// Writes one line of small white text into the panel bitmap at (x1, x2).
		/// </summary>
		private void Print(string str, int x1, int x2)
		{
			z.DrawString(str, font7, Brushes.White, x1, x2);
		}

		/// <summary>
		/// Writes a fixed block of notice text in the small font, from y 60 to 340.
		/// </summary>
		private void EndPrint()
		{
			// a short sponsor notice
			Print("This program brought to you by:", 5, 60);
			Print("Sample Fellowship Hall", 5, 80);
			Print("100 Example Street", 5, 100);
			Print("Sampletown 555-0100", 5, 120);
			Print("See our website at:", 5, 150);
			Print("www.fellowship.example", 5, 170);
			Print("Phillippians 4:8  NKJV", 5, 210);
			Print("Finally, brethren, whatever things are true,", 5, 240);
			Print("whatever things are noble,whatever things are just,", 5, 260);
			Print("whatever things are pure, whatever things are lovely,", 5, 280);
			Print("whatever things are of good report, if there is any", 5, 300);
			Print("virtue and if there is anything praiseworthy -", 5, 320);
			Print(" meditate on these things.", 5, 340);
		}

		/// <summary>
		/// Every 200 ms clears the whole panel, then draws the clock and current number; the Paint
		/// handler writes the text back on top.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			int a = 0;
			z.FillRectangle(br3, 0, 0, 240, 500);
			z.DrawString(min.ToString(), font10, Brushes.White, 50, 360);
			z.DrawString(sec.ToString(), font10, Brushes.White, 50, 380);
			z.DrawString("minutes", font10, Brushes.White, 100, 360);
			z.DrawString("seconds", font10, Brushes.White, 100, 380);
			//the bottom set of numbers uses bitmap images so the sprite is faster around the screen
			a = set1[st1];
			if (a == 0) z.DrawImage(bm0, 100, 400);
			if (a == 1) z.DrawImage(bm1, 100, 400);
			if (a == 2) z.DrawImage(bm2, 100, 400);
			if (a == 3) z.DrawImage(bm3, 100, 400);
			if (a == 4) z.DrawImage(bm4, 100, 400);
			if (a == 5) z.DrawImage(bm5, 100, 400);
			if (a == 6) z.DrawImage(bm6, 100, 400);
			if (a == 7) z.DrawImage(bm7, 100, 400);
			if (a == 8) z.DrawImage(bm8, 100, 400);
			if (a == 9) z.DrawImage(bm9, 100, 400);
			this.Invalidate(); this.Update();
		}



		/// <summary>
		/// Counts seconds once a second while the game runs, carrying into minutes at 60.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
		{
			// this is being used to time the game if you want to
			// play against yourself.
			if (gameover == 0)
			{
				sec++;
				if (sec > 59) { min++; sec = 0; }
			}
		}
	}
	/// <summary>
	/// Wraps the Windows PlaySound function; the SND constants are its flag bits, combined with
	/// bitwise OR.
	/// </summary>
	public class Sounds
	{
		// plays sound effects through the Windows multimedia API
		public static int SND_PURGE = 0x40;
		public static int SND_ASYNC = 0x0001;
		public static int SND_SYNC = 0x0000;
		public static int SND_NODEFAULT = 0x0002;
		public static int SND_MEMORY = 0x0004;
		public static int SND_LOOP = 0x0008;
		public static int SND_NOSTOP = 0x0010;
		public static int SND_NOWAIT = 0x00002000;
		public static int SND_ALIAS = 0x00010000;
		public static int SND_ALIAS_ID = 0x00110000;
		public static int SND_FILENAME = 0x00020000;
		public static int SND_RESOURCE = 0x00040004;
		[System.Runtime.InteropServices.DllImport("WinMM.dll")]
		public static extern bool PlaySound(string fname, int Mod, int flag);

		/// <summary>
		/// Plays a sound file asynchronously, without a default sound if the file fails, and
		/// without waiting if a sound is already playing.
		/// </summary>
		public static void Play(string fname)
		{
			PlaySound(fname, 0, SND_ASYNC | SND_NODEFAULT | SND_FILENAME | SND_NOWAIT);
		}

		public static void Stop()
		{
			// Calls PlaySound with a null name and SND_PURGE, which stops sound playback.
			PlaySound(null, 0, SND_PURGE);
		}
	}
}
