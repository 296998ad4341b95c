/*
 * An on/off switch: a CheckBox drawn as the DT_Switch_on or DT_Switch_off bitmap (40x20). Like a
 * CheckBox, a click toggles Checked before the Click handlers run. A disabled switch is drawn
 * faded.
 */
using System.Drawing;
using System.Windows.Forms;

public class DT_Switch : System.Windows.Forms.CheckBox
{
    // loaded at the first paint, not in the constructor
    private static Image image_on;
    private static Image image_off;

    public DT_Switch()
    {
        AutoSize = false;
        Size = new Size(40, 20);
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
    }

    protected override void OnPaint(PaintEventArgs pe)
    {
        if (image_on == null)
        {
            image_on = DT_DCU.Properties.Resources.DT_Switch_on;
            image_off = DT_DCU.Properties.Resources.DT_Switch_off;
        }
        Color background = Parent != null ? Parent.BackColor : BackColor;
        pe.Graphics.Clear(background);
        pe.Graphics.DrawImage(Checked ? image_on : image_off, ClientRectangle);
        if (!Enabled)
        {
            using (Brush fade = new SolidBrush(Color.FromArgb(128, background)))
            {
                pe.Graphics.FillRectangle(fade, ClientRectangle);
            }
        }
    }

    protected override void OnCheckedChanged(System.EventArgs e)
    {
        base.OnCheckedChanged(e);
        Invalidate();
    }
}
