/*
 * A flat button whose background bitmap follows its state, using the inactive image whenever it is
 * disabled. It draws its own centered label from text_tmp, which keeps the last non-empty Text;
 * OnPaint empties Text after the base paint, so after the first paint Text reads empty and callers
 * should read text_tmp.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Image = System.Drawing.Image;

public class SM_Button : System.Windows.Forms.Button
{
    public string text_tmp;
    private System.ComponentModel.IContainer components = null;

    public SM_Button()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Clearing Text raises OnTextChanged with an empty value, which is ignored, so text_tmp keeps
    /// the label.
    /// </summary>
    protected override void OnPaint(PaintEventArgs pe)
    {
        base.OnPaint(pe);
        SolidBrush sb = new SolidBrush(this.ForeColor);
        StringFormat sf = new StringFormat();
        sf.Alignment = StringAlignment.Center;
        sf.LineAlignment = StringAlignment.Center;
        this.Text = string.Empty;
        pe.Graphics.DrawString(text_tmp, Font, sb, this.ClientRectangle, sf);
        sb.Dispose();
        sf.Dispose();
    }
    protected override void OnTextChanged(System.EventArgs e)
    {
        base.OnTextChanged(e);
        if (!string.IsNullOrEmpty(this.Text))
        {
            text_tmp = this.Text;
        }
    }
    protected override void OnEnabledChanged(System.EventArgs e)
    {
        base.OnEnabledChanged(e);
        if (Enabled)
        {
            Image = DT_DCU.Properties.Resources.Button_normal;
        }
        else
        {
            Image = DT_DCU.Properties.Resources.Button_inactiv;
        }
    }
    protected override void OnMouseEnter(System.EventArgs e)
    {
        base.OnMouseEnter(e);
        if (Enabled)
        {
            Image = DT_DCU.Properties.Resources.Button_hover_neu;
        }
        else
        {
            Image = DT_DCU.Properties.Resources.Button_inactiv;
        }
    }
    protected override void OnMouseLeave(System.EventArgs e)
    {
        base.OnMouseLeave(e);
        if (Enabled)
        {
            Image = DT_DCU.Properties.Resources.Button_normal;
        }
        else
        {
            Image = DT_DCU.Properties.Resources.Button_inactiv;
        }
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
    /// Starts hidden at 230x55, showing the normal bitmap with white 18-point bold text.
    /// </summary>
    private void InitializeComponent()
    {
        SuspendLayout();
        // 
        // this
        // 
        FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        Font = new Font("Arial", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        ForeColor = Color.White;
        Image = DT_DCU.Properties.Resources.Button_normal;
        Size = new Size(230, 55);
        Visible = false;
        ResumeLayout(false);
    }
}
