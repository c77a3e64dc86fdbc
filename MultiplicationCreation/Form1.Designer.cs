namespace MultiplicationCreation
{
	partial class Form1
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pic1 = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
			this.SuspendLayout();
			// 
			// pic1
			// 
			this.pic1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.pic1.Location = new System.Drawing.Point(280, 36);
			this.pic1.Name = "pic1";
			this.pic1.Size = new System.Drawing.Size(481, 481);
			this.pic1.TabIndex = 0;
			this.pic1.TabStop = false;
			this.pic1.Click += new System.EventHandler(this.pic1_Click);
			this.pic1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic1_MouseMove);
			this.pic1.Paint += new System.Windows.Forms.PaintEventHandler(this.pic1_Paint);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 200;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timer2
			// 
			this.timer2.Enabled = true;
			this.timer2.Interval = 1000;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.pic1);
			this.DoubleBuffered = true;
			this.Name = "Form1";
			this.Text = "MultiplicationSolitaire";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.PictureBox pic1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Timer timer2;
	}
}
