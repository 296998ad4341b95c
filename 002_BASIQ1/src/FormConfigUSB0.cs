/*
 * Drives the USB page. The constructor sets localized texts and tooltips, adds two DT_Button
 * controls built in code, then hides everything. Other code calls GUISetDataGridView and
 * GUISetControl to show the device grid and the number and retry inputs. User actions are only
 * queued on FormMain.eventActionList: a grid click passes its row index to
 * EventGUIUSBSelectDevice, the set button requests the SelectUpgrade state and the refresh button
 * requests UsbSearch.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

public partial class FormConfigUSB0 : Form
{
    private System.ComponentModel.IContainer components = null;
/* ------------------------------------------------------------------------------------------------------------------------------------ */
    public DT_Button button_set_module_nr = new DT_Button();
    public DT_Button button_refresh_usb = new DT_Button();
/* ------------------------------------------------------------------------------------------------------------------------------------ */
    public FormConfigUSB0()
    {
        // Must run first, since every tooltip and text below targets controls created here.
        InitializeComponent();
        
        // One ToolTip serves all controls: it appears after 500 ms and stays for 10 seconds, and
        // ShowAlways lets it appear even when the form is not the active window.
        ToolTip tooltip = new ToolTip();
        tooltip.AutoPopDelay = 10000;
        tooltip.InitialDelay = 500;
        tooltip.ReshowDelay = 500;
        tooltip.ShowAlways = true;

        string str = FormMain.LocRM.GetString(proj_LocationKeys.ConfigUSB.Tooltip.NrCurrent);
        // Each hint is set on both the label and its input, so hovering either one shows the same
        // text.
        tooltip.SetToolTip(label_module_nr, str);
        tooltip.SetToolTip(textBox_module_nr, str);
        str = FormMain.LocRM.GetString(proj_LocationKeys.ConfigUSB.Tooltip.NrNew);
        tooltip.SetToolTip(label_modue_nr_new, str);
        tooltip.SetToolTip(comboBox_module_nr_new, str);
        str = FormMain.LocRM.GetString(proj_LocationKeys.ConfigUSB.Tooltip.Retry);
        tooltip.SetToolTip(label_retry, str);
        tooltip.SetToolTip(comboBox_usb_retry, str);

        DT_FormUtils.SetControl(label_header, FormMain.LocRM.GetString(proj_LocationKeys.ConfigUSB.Label.Header));
        DT_FormUtils.SetControl(label_module_nr, FormMain.LocRM.GetString(proj_LocationKeys.ConfigUSB.Label.NrCurrent));
        DT_FormUtils.SetControl(label_modue_nr_new, FormMain.LocRM.GetString(proj_LocationKeys.ConfigUSB.Label.NrNew));
        DT_FormUtils.SetControl(label_retry, FormMain.LocRM.GetString(proj_LocationKeys.ConfigUSB.Label.Retry));

        // The button matches the grid's width of 205 and sits at x 12 below it: the grid starts at
        // y 31 and is 165 tall, so it ends at 196, and y 206 leaves a 10-pixel gap.
        button_refresh_usb.Size = new Size(205, 30);
        button_refresh_usb.Click += new EventHandler(button_refresh_usb_Click);
        button_refresh_usb.Text = FormMain.LocRM.GetString(proj_LocationKeys.ConfigUSB.Button.Refresh);
        DT_FormUtils.CreateControl(this, button_refresh_usb, new Point(12, 206));

        // From x 244 a width of 307 reaches 551, the right edge of the input column, which starts
        // at 429 and is 121 wide.
        button_set_module_nr.Size = new Size(307, 30);
        button_set_module_nr.Click += new EventHandler(button_set_module_nr_Click);
        button_set_module_nr.Text = FormMain.LocRM.GetString(proj_LocationKeys.ConfigUSB.Button.SetModuleNr);
        DT_FormUtils.CreateControl(this, button_set_module_nr, new Point(244, 110));

        // The page starts empty, with the grid, header, inputs and both buttons hidden; neither
        // call touches the error label, the scan picture or the watchdog label.
        GUISetDataGridView(false);
        GUISetControl(false);
    }
/* ------------------------------------------------------------------------------------------------------------------------------------ */
    public void GUISetDataGridView(Boolean visibility)
    {
        DT_FormUtils.ThreadInvoke(this, () =>
        {
            label_header.Visible = visibility;
            dataGridView_usb.Visible = visibility;
            // On showing, every row is deselected so that no device looks chosen before a click;
            // with zero rows the loop does not run.
            if (visibility)
            {
                for (int i = 0; i != dataGridView_usb.Rows.Count; i++)
                {
                    dataGridView_usb.Rows[i].Selected = false;
                }
            }
        });
    }
/* ------------------------------------------------------------------------------------------------------------------------------------ */
    public void GUISetControl(Boolean visibility)
    {
        DT_FormUtils.ThreadInvoke(this, () =>
        {
            label_modue_nr_new.Visible = visibility;
            label_module_nr.Visible = visibility;
            label_retry.Visible = visibility;
            textBox_module_nr.Visible = visibility;
            comboBox_usb_retry.Visible = visibility;
            comboBox_module_nr_new.Visible = visibility;
            button_set_module_nr.Visible = visibility;
            button_refresh_usb.Visible = visibility;
        });
    }
/* ------------------------------------------------------------------------------------------------------------------------------------ */
    private void dataGridView1_usb_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        // e.RowIndex is captured and passed on unchanged, and a click on a column header raises
        // CellClick with RowIndex -1.
        FormMain.eventActionList.Add(new FormMain.EventAction((Control)sender, () => FormMain.EventGUIUSBSelectDevice(e.RowIndex)));
    }
/* ------------------------------------------------------------------------------------------------------------------------------------ */
    private void button_set_module_nr_Click(object sender, EventArgs e)
    {
        // Neither this handler nor the refresh handler reads the combo boxes; each only queues a
        // state-machine transition.
        FormMain.eventActionList.Add(new FormMain.EventAction((Control)sender, () => FormMain.EventGUISetSMState((uint)proj_Consts.SM_StateMachine.SelectUpgrade)));
    }
/* ------------------------------------------------------------------------------------------------------------------------------------ */
    private void button_refresh_usb_Click(object sender, EventArgs e)
    {
        FormMain.eventActionList.Add(new FormMain.EventAction((Control)sender, () => FormMain.EventGUISetSMState((uint)proj_Consts.SM_StateMachine.UsbSearch)));
    }
/* ------------------------------------------------------------------------------------------------------------------------------------ */
}
