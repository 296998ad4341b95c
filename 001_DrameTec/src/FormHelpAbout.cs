/*
 * Shows the program name and two version numbers in a fixed dialog whose OK button closes it. The
 * constructor fills the labels, which exist only after InitializeComponent has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Help > About: program name, program version and version of the configuration file format.
/// </summary>
public class FormHelpAbout : Form
{
    /// <summary>
    /// 
    /// </summary>
    public FormHelpAbout(float programVersion, float configFileVersion)
    {
        InitializeComponent();

        lbl_about_program.Text = FormMain.PROGRAM_NAME;
        // ToString uses the current culture, so 1.5 may give "1,50"; Replace makes it "1.50".
        lbl_about_version.Text = "Version " + programVersion.ToString("0.00").Replace(',', '.');
        lbl_about_file_version.Text = "Configuration file version " + configFileVersion.ToString("0.00").Replace(',', '.');
    }

    private void btn_about_close_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void InitializeComponent()
    {
        this.lbl_about_program = new Label();
        this.lbl_about_version = new Label();
        this.lbl_about_file_version = new Label();
        this.btn_about_close = new Button();
        this.SuspendLayout();
        // 
        // lbl_about_program
        // 
        this.lbl_about_program.AutoSize = true;
        this.lbl_about_program.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
        this.lbl_about_program.Location = new Point(20, 20);
        this.lbl_about_program.Name = "lbl_about_program";
        // 
        // lbl_about_version
        // 
        this.lbl_about_version.AutoSize = true;
        this.lbl_about_version.Location = new Point(20, 50);
        this.lbl_about_version.Name = "lbl_about_version";
        // 
        // lbl_about_file_version
        // 
        this.lbl_about_file_version.AutoSize = true;
        this.lbl_about_file_version.Location = new Point(20, 72);
        this.lbl_about_file_version.Name = "lbl_about_file_version";
        // 
        // btn_about_close
        // 
        this.btn_about_close.Location = new Point(205, 105);
        this.btn_about_close.Name = "btn_about_close";
        this.btn_about_close.Size = new Size(75, 23);
        this.btn_about_close.Text = "OK";
        this.btn_about_close.Click += new EventHandler(this.btn_about_close_Click);
        // 
        // FormHelpAbout
        // 
        this.BackColor = Color.White;
        this.ClientSize = new Size(300, 145);
        this.Controls.Add(this.lbl_about_program);
        this.Controls.Add(this.lbl_about_version);
        this.Controls.Add(this.lbl_about_file_version);
        this.Controls.Add(this.btn_about_close);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormHelpAbout";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "About";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public Label lbl_about_program;
    public Label lbl_about_version;
    public Label lbl_about_file_version;
    private Button btn_about_close;
}
