using System.Windows.Forms;

public partial class FormMain
{
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// The texts and labels below the banner; their places are set in FormStart0_Load. The labels
	/// are looked up by name, so each Name equals its field name.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
		this.lbl_sm_header = new System.Windows.Forms.Label();
		this.label_sm_text_0 = new System.Windows.Forms.Label();
		this.label_sm_text_1 = new System.Windows.Forms.Label();
		this.label_sm_text_2 = new System.Windows.Forms.Label();
		this.label_sm_text_3 = new System.Windows.Forms.Label();
		this.label_sm_text_4 = new System.Windows.Forms.Label();
		this.pictureBox_test_com = new System.Windows.Forms.PictureBox();
		this.pictureBox_manual = new System.Windows.Forms.PictureBox();
		this.linkLabel = new System.Windows.Forms.LinkLabel();
		this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		this.button1 = new System.Windows.Forms.Button();
		this.label1 = new System.Windows.Forms.Label();
		this.button2 = new System.Windows.Forms.Button();
		this.button3 = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox_test_com)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox_manual)).BeginInit();
		this.SuspendLayout();
		// 
		// lbl_sm_header
		// 
		this.lbl_sm_header.AutoSize = true;
		this.lbl_sm_header.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
		this.lbl_sm_header.Location = new System.Drawing.Point(17, 130);
		this.lbl_sm_header.Name = "lbl_sm_header";
		this.lbl_sm_header.Size = new System.Drawing.Size(0, 24);
		// 
		// label_sm_text_0 .. label_sm_text_4
		// 
		Label[] texts = { this.label_sm_text_0, this.label_sm_text_1, this.label_sm_text_2, this.label_sm_text_3, this.label_sm_text_4 };
		for (int n = 0; n < texts.Length; n++)
		{
			texts[n].AutoSize = true;
			texts[n].Font = new System.Drawing.Font("Arial", 12.25F);
			texts[n].Location = new System.Drawing.Point(18, 170 + n * 25);
			texts[n].Name = "label_sm_text_" + n;
			texts[n].Size = new System.Drawing.Size(0, 19);
		}
		// 
		// pictureBox_test_com (busy while a module is opened or tested)
		// 
		this.pictureBox_test_com.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_test_com.Image")));
		this.pictureBox_test_com.Location = new System.Drawing.Point(930, 130);
		this.pictureBox_test_com.Name = "pictureBox_test_com";
		this.pictureBox_test_com.Size = new System.Drawing.Size(32, 32);
		this.pictureBox_test_com.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pictureBox_test_com.Visible = false;
		// 
		// pictureBox_manual
		// 
		this.pictureBox_manual.Cursor = System.Windows.Forms.Cursors.Hand;
		this.pictureBox_manual.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_manual.Image")));
		this.pictureBox_manual.Location = new System.Drawing.Point(930, 590);
		this.pictureBox_manual.Name = "pictureBox_manual";
		this.pictureBox_manual.Size = new System.Drawing.Size(32, 32);
		this.pictureBox_manual.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.toolTip1.SetToolTip(this.pictureBox_manual, "Manuals");
		// 
		// linkLabel (final screen)
		// 
		this.linkLabel.AutoSize = true;
		this.linkLabel.Font = new System.Drawing.Font("Arial", 12.25F);
		this.linkLabel.Name = "linkLabel";
		this.linkLabel.Visible = false;
		this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
		// 
		// button1, label1, button2 (RTC read/set), button3: hidden developer controls
		// 
		this.button1.Name = "button1";
		this.button1.Visible = false;
		this.label1.Name = "label1";
		this.label1.Visible = false;
		this.button2.Name = "button2";
		this.button2.Text = "RTC";
		this.button2.Visible = false;
		this.button2.Click += new System.EventHandler(this.button2_Click_1);
		this.button3.Name = "button3";
		this.button3.Visible = false;
		this.button3.Click += new System.EventHandler(this.button3_Click);
		// 
		// FormMain
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(1035, 660);
		this.Controls.Add(this.lbl_sm_header);
		this.Controls.AddRange(texts);
		this.Controls.Add(this.pictureBox_test_com);
		this.Controls.Add(this.pictureBox_manual);
		this.Controls.Add(this.linkLabel);
		this.Controls.Add(this.button1);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.button2);
		this.Controls.Add(this.button3);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.Name = "FormMain";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "DELIB Configuration Utility";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
		this.Load += new System.EventHandler(this.FormStart0_Load);
		this.Move += new System.EventHandler(this.FormMain_Move);
		((System.ComponentModel.ISupportInitialize)(this.pictureBox_test_com)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox_manual)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion
}
