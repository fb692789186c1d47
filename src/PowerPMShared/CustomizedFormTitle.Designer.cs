namespace PowerPMShared
{
	partial class CustomizedFormTitle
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
			this.buttonMinimize = new System.Windows.Forms.Button();
			this.buttonMaximize = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonMinimize
			// 
			this.buttonMinimize.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonMinimize.FlatAppearance.BorderSize = 0;
			this.buttonMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMinimize.Name = "buttonMinimize";
			this.buttonMinimize.Size = new System.Drawing.Size(40, 30);
			this.buttonMinimize.TabIndex = 0;
			this.buttonMinimize.TabStop = false;
			this.buttonMinimize.Text = "—";
			this.buttonMinimize.Click += new System.EventHandler(this.buttonMinimize_Click);
			// 
			// buttonMaximize
			// 
			this.buttonMaximize.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonMaximize.FlatAppearance.BorderSize = 0;
			this.buttonMaximize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMaximize.Name = "buttonMaximize";
			this.buttonMaximize.Size = new System.Drawing.Size(40, 30);
			this.buttonMaximize.TabIndex = 1;
			this.buttonMaximize.TabStop = false;
			this.buttonMaximize.Text = "□";
			this.buttonMaximize.Click += new System.EventHandler(this.buttonMaximize_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonClose.FlatAppearance.BorderSize = 0;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(40, 30);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.TabStop = false;
			this.buttonClose.Text = "×";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// CustomizedFormTitle
			// 
			this.BackColor = System.Drawing.Color.RoyalBlue;
			this.Controls.Add(this.buttonMinimize);
			this.Controls.Add(this.buttonMaximize);
			this.Controls.Add(this.buttonClose);
			this.ForeColor = System.Drawing.Color.White;
			this.Name = "CustomizedFormTitle";
			this.Size = new System.Drawing.Size(400, 30);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.CustomizedFormTitle_Layout);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.CustomizedFormTitle_Paint);
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CustomizedFormTitle_MouseDoubleClick);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CustomizedFormTitle_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CustomizedFormTitle_MouseMove);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button buttonMinimize;
		private System.Windows.Forms.Button buttonMaximize;
		private System.Windows.Forms.Button buttonClose;
	}
}
