/*
 * A clickable tile showing one module's picture and name inside a grid owned by ModuleSelectBox.
 * Both data constructors wire click and hover handlers onto every child control, so clicking the
 * picture or the label counts as clicking the tile. A click records the tile and its id in the
 * parent, which then colors it as selected and unhooks its handlers until another tile is chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public class ModuleBox : UserControl
{
    /// <summary>
    /// 256-byte receive buffer for the module name; its whole length is passed to the conversion.
    /// </summary>
    private byte[] buffer = new byte[0x100];
    private uint module_id;
    public PictureBox pictureBox_module;
    public Label label_module;
    private Panel panel1;
    private System.ComponentModel.IContainer components = null;

    public ModuleBox()
    {
        InitializeComponent();
    }

    public ModuleBox(uint module_id)
    {
        this.module_id = module_id;
        InitializeComponent();
        DT_FormUtils.PictureBoxImageFromEvnolioProduct(pictureBox_module, module_id);
        // Because module_id here is the constructor parameter, a value written back through ref
        // does not change the field set above.
        DeLib.DeLibNETExtended.DapiInternCommand(9, "", "", buffer, (uint)buffer.Length, ref module_id);
        label_module.Text = DT_ConvertUtils.ConvertByteArrayToString(buffer, (uint)buffer.Length);
        foreach (Control control in DT_FormUtils.GetAllControls(this))
        {
            control.Click += new EventHandler(ClickEvent);
            control.MouseEnter += new EventHandler(MouseEnterEvent);
            control.MouseLeave += new EventHandler(MouseLeaveEvent);
        }
    }

    public ModuleBox(uint id, string text, string image_path)
    {
        InitializeComponent();
        module_id = id;
        label_module.Text = text;
        pictureBox_module.Image = Image.FromFile(image_path);
        foreach (Control control in DT_FormUtils.GetAllControls(this))
        {
            control.Click += new EventHandler(ClickEvent);
            control.MouseEnter += new EventHandler(MouseEnterEvent);
            control.MouseLeave += new EventHandler(MouseLeaveEvent);
        }
    }
    /// <summary>
    /// Parent must be a ModuleSelectBox or the cast throws. SelectedModuleBox is set first so the
    /// previous tile is restored before the ModuleID setter colors this one.
    /// </summary>
    public void ClickEvent(object sender, EventArgs e)
    {
        ((ModuleSelectBox)Parent).SelectedModuleBox = this;
        ((ModuleSelectBox)Parent).ModuleID = module_id;
    }
    public void MouseEnterEvent(object sender, EventArgs e)
    {
        BackColor = DT_FormUtils.COLOR_CTRL_MOUSEOVER;
    }
    public void MouseLeaveEvent(object sender, EventArgs e)
    {
        BackColor = DT_FormUtils.COLOR_CTRL_LEAVE;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        pictureBox_module = new PictureBox();
        label_module = new Label();
        panel1 = new Panel();
        ((System.ComponentModel.ISupportInitialize)pictureBox_module).BeginInit();
        panel1.SuspendLayout();
        SuspendLayout();
        // 
        // pictureBox_module
        // 
        pictureBox_module.Location = new Point(30, 39);
        pictureBox_module.Name = "pictureBox_module";
        pictureBox_module.Size = new Size(130, 100);
        pictureBox_module.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBox_module.TabIndex = 1;
        pictureBox_module.TabStop = false;
        // 
        // label_module
        // 
        label_module.Font = new Font("Arial", 12.25F, FontStyle.Bold);
        label_module.Location = new Point(15, 17);
        label_module.Name = "label_module";
        label_module.Size = new Size(170, 19);
        label_module.TabIndex = 84;
        label_module.Text = "Module";
        label_module.TextAlign = ContentAlignment.TopCenter;
        // 
        // panel1
        // 
        panel1.BackColor = SystemColors.Window;
        panel1.Controls.Add(label_module);
        panel1.Controls.Add(pictureBox_module);
        panel1.Location = new Point(10, 10);
        panel1.Name = "panel1";
        panel1.Size = new Size(200, 170);
        panel1.TabIndex = 85;
        // 
        // ModuleBox
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        Controls.Add(panel1);
        Name = "ModuleBox";
        Size = new Size(220, 190);
        Click += new EventHandler(ClickEvent);
        ((System.ComponentModel.ISupportInitialize)pictureBox_module).EndInit();
        panel1.ResumeLayout(false);
        ResumeLayout(false);
    }
}
