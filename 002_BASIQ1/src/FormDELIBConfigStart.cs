/*
 * Turns interface choices into queued events and back. Each radio button's CheckedChanged handler
 * queues an EventAction on FormMain.eventActionList that reports USB, ETH, CAN or SER to
 * FormMain.EventGUIInterfaceChanged. GUISetInterfaceStatus lets other code set a button's checked
 * state through DT_FormUtils.ThreadInvoke. Setting an unchecked button to true from code raises
 * the same CheckedChanged event, so it queues an interface change just as a click does.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

/* #################################################################################################################################### */

public partial class FormDELIBConfigStart : Form
{
    private System.ComponentModel.IContainer components = null;

/* ------------------------------------------------------------------------------------------------------------------------------------ */

    public FormDELIBConfigStart()
    {
        InitializeComponent();
    }

/* ------------------------------------------------------------------------------------------------------------------------------------ */
    public void GUISetInterfaceStatus(uint interfaceType, bool status)
    {
            // Picks one button by its interface code; any value that matches none of the four
            // DELIBInterfaceType cases falls to default.
            switch (interfaceType)
            {
                case (uint)proj_Consts.DELIBInterfaceType.CAN:
                {
                    DT_FormUtils.ThreadInvoke(radioButton_CAN, () => radioButton_CAN.Checked = status);
                    break;
                }
                case (uint)proj_Consts.DELIBInterfaceType.ETH:
                {
                    DT_FormUtils.ThreadInvoke(radioButton_ETH, () => radioButton_ETH.Checked = status);
                    break;
                }
                case (uint)proj_Consts.DELIBInterfaceType.SER:
                {
                    DT_FormUtils.ThreadInvoke(radioButton_SER, () => radioButton_SER.Checked = status);
                    break;
                }
                case (uint)proj_Consts.DELIBInterfaceType.USB:
                {
                    DT_FormUtils.ThreadInvoke(radioButton_USB, () => radioButton_USB.Checked = status);
                    break;
                }
                default:
                {
                    // The default branch changes all four buttons, so the lambda is passed with
                    // the form itself rather than with one button; with status false no interface
                    // is left selected.
                    DT_FormUtils.ThreadInvoke(this, () =>
                    {
                        radioButton_CAN.Checked = status;
                        radioButton_ETH.Checked = status;
                        radioButton_SER.Checked = status;
                        radioButton_USB.Checked = status;
                    });
                    break;
                }
            }
    }
    private void radioButton_USB_CheckedChanged(object sender, EventArgs e)
    {
        // CheckedChanged fires on the button that gains the check and also on the one in the group
        // that loses it; this guard queues only the newly checked interface, so switching from ETH
        // to USB yields one USB event, not two.
        if (((RadioButton)sender).Checked)
        {
            // The change is not reported directly: an EventAction holding the sender and a lambda
            // goes onto FormMain.eventActionList, and EventGUIInterfaceChanged runs only when that
            // list is processed.
            FormMain.eventActionList.Add(new FormMain.EventAction((Control)sender, () => FormMain.EventGUIInterfaceChanged((uint)proj_Consts.DELIBInterfaceType.USB)));
        }
    }

    private void radioButton_ETH_CheckedChanged(object sender, EventArgs e)
    {
        if (((RadioButton)sender).Checked)
        {
            FormMain.eventActionList.Add(new FormMain.EventAction((Control)sender, () => FormMain.EventGUIInterfaceChanged((uint)proj_Consts.DELIBInterfaceType.ETH)));
        }
    }

    private void radioButton_CAN_CheckedChanged(object sender, EventArgs e)
    {
        if (((RadioButton)sender).Checked)
        {
            FormMain.eventActionList.Add(new FormMain.EventAction((Control)sender, () => FormMain.EventGUIInterfaceChanged((uint)proj_Consts.DELIBInterfaceType.CAN)));
        }
    }

    private void radioButton_SER_CheckedChanged(object sender, EventArgs e)
    {
        if (((RadioButton)sender).Checked)
        {
            FormMain.eventActionList.Add(new FormMain.EventAction((Control)sender, () => FormMain.EventGUIInterfaceChanged((uint)proj_Consts.DELIBInterfaceType.SER)));
        }
    }

    /* #################################################################################################################################### */
}
