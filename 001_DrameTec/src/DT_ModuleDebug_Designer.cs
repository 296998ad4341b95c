partial class DT_ModuleDebug
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // components is null unless the designer added a component that needs it.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.button1 = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(622, 322);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(96, 23);
        this.button1.TabIndex = 0;
        this.button1.Text = "Reset Renesas";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // DT_ModuleDebug
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(741, 357);
        this.Controls.Add(this.button1);
        this.Name = "DT_ModuleDebug";
        this.Text = "DT_ModuleDebug";
        this.Load += new System.EventHandler(this.DT_ModuleDebug_Load);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DT_ModuleDebug_FormClosing);
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Its click handler sends the command to the module.
    /// </summary>
    private System.Windows.Forms.Button button1;
}
