/*
 * A flat button on a bitmap background that follows its state: normal, hover while the mouse is
 * over it, inactive while disabled. The bitmap is stretched to whatever size the caller gives the
 * button; the text is drawn by the button itself.
 */
using System.Drawing;
using System.Windows.Forms;

public class DT_Button : System.Windows.Forms.Button
{
    private bool mouseOver = false;

    public DT_Button()
    {
        FlatStyle = FlatStyle.Flat;
        FlatAppearance.BorderSize = 0;
        BackgroundImageLayout = ImageLayout.Stretch;
        Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
    }

    // the bitmap is set once the control is created, not in the constructor
    private void SetBackground()
    {
        if (!Enabled)
        {
            BackgroundImage = DT_DCU.Properties.Resources.DT_Button_inactiv;
        }
        else if (mouseOver)
        {
            BackgroundImage = DT_DCU.Properties.Resources.DT_Button_hover;
        }
        else
        {
            BackgroundImage = DT_DCU.Properties.Resources.DT_Button_normal;
        }
    }

    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        SetBackground();
    }
    protected override void OnEnabledChanged(System.EventArgs e)
    {
        base.OnEnabledChanged(e);
        SetBackground();
    }
    protected override void OnMouseEnter(System.EventArgs e)
    {
        base.OnMouseEnter(e);
        mouseOver = true;
        SetBackground();
    }
    protected override void OnMouseLeave(System.EventArgs e)
    {
        base.OnMouseLeave(e);
        mouseOver = false;
        SetBackground();
    }
}
