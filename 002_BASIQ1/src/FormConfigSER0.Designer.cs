using System;
using System.Windows.Forms;

public class FormConfigSER0 : System.Windows.Forms.Form
{
	public FormConfigSER0()
	{
		InitializeComponent ();

        // Device: Tooltips
        // ####################################################
        ToolTip toolTip_button_generate = new ToolTip();
        toolTip_button_generate.AutoPopDelay = 10000; //10 Sek.
        toolTip_button_generate.InitialDelay = 500;    //0.5 Sek.
        toolTip_button_generate.ReshowDelay = 500;    //0.5 Sek.
        // Force the ToolTip text to be displayed whether or not the form is active.
        toolTip_button_generate.ShowAlways = true;

        // MODULE
        String s_tooltip = (String) FormMain.LocRM.GetString (proj_LocationKeys.ConfigSER.Tooltip.Module);
        toolTip_button_generate.SetToolTip (this.label_module, s_tooltip);
        toolTip_button_generate.SetToolTip (this.comboBox_module, s_tooltip);

        // PORT
        s_tooltip = (String) FormMain.LocRM.GetString (proj_LocationKeys.ConfigSER.Tooltip.Port);
        toolTip_button_generate.SetToolTip (this.label_comport, s_tooltip);
        toolTip_button_generate.SetToolTip (this.comboBox_comport, s_tooltip);

        // RETRY
        s_tooltip = (String) FormMain.LocRM.GetString (proj_LocationKeys.ConfigSER.Tooltip.Retry);
        toolTip_button_generate.SetToolTip (this.label_retry, s_tooltip);
        toolTip_button_generate.SetToolTip (this.comboBox_retry, s_tooltip);

        // LABELS
        // #################################################
        DT_FormUtils.SetControl (this.label_header, (String) FormMain.LocRM.GetString (proj_LocationKeys.ConfigSER.Label.Header));

        DT_FormUtils.SetControl (this.label_module, (String) FormMain.LocRM.GetString (proj_LocationKeys.ConfigSER.Label.Module));
        DT_FormUtils.SetControl (this.label_comport, (String) FormMain.LocRM.GetString (proj_LocationKeys.ConfigSER.Label.Port));
        DT_FormUtils.SetControl (this.label_retry, (String) FormMain.LocRM.GetString (proj_LocationKeys.ConfigSER.Label.Retry));


        GUISetControlSelect (false);
        label_retry.Visible = false;
        comboBox_retry.Visible = false;
	}

    public void GUISetControlSelect (bool visibility)
    {
        DT_FormUtils.ThreadInvoke (this, () => {
            this.label_header.Visible = visibility;

            this.label_comport.Visible = visibility;
            this.label_module.Visible = visibility;
            this.comboBox_comport.Visible = visibility;
            this.comboBox_module.Visible = visibility;
        });
    }


    void GUIClickEventSERModuleNrChanged (object sender, System.EventArgs e)
    {
        uint module_nr = DT_FormUtils.ControlAndList_GetIndex (this.comboBox_module, FormMain.comboVal_module);

        FormMain.eventActionList.Add (new FormMain.EventAction ((Control) sender, () =>
                                                                FormMain.EventGUISERModuleNrChanged (module_nr)));
    }


    void GUIClickEventSERComPortChanged (object sender, System.EventArgs e)
    {
        uint comport = DT_FormUtils.ControlAndList_GetIndex (this.comboBox_comport, FormMain.comboVal_comport);

        FormMain.eventActionList.Add (new FormMain.EventAction ((Control) sender, () =>
                                                                FormMain.EventGUISERComPortChanged (comport)));
    }


    void GUIClickEventSERRetryChanged (object sender, System.EventArgs e)
    {
        uint retry = DT_FormUtils.ControlAndList_GetIndex (this.comboBox_retry, FormMain.comboVal_retry);

        FormMain.eventActionList.Add (new FormMain.EventAction ((Control) sender, () =>
                                                                FormMain.EventGUISERRetryChanged (retry)));
    }


    private System.ComponentModel.IContainer components = null;

    protected override void Dispose (bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose ();
        }
        base.Dispose (disposing);
    }

    private void InitializeComponent ()
    {
        this.comboBox_module = new System.Windows.Forms.ComboBox ();
        this.comboBox_comport = new System.Windows.Forms.ComboBox ();
        this.comboBox_retry = new System.Windows.Forms.ComboBox ();
        this.label_module = new System.Windows.Forms.Label ();
        this.label_comport = new System.Windows.Forms.Label ();
        this.label_retry = new System.Windows.Forms.Label ();
        this.label_header = new System.Windows.Forms.Label ();
        this.SuspendLayout ();
        // 
        // comboBox_module
        // 
        this.comboBox_module.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_module.Font = new System.Drawing.Font ("Arial", 12.25F);
        this.comboBox_module.FormattingEnabled = true;
        this.comboBox_module.Location = new System.Drawing.Point (194, 42);
        this.comboBox_module.Name = "comboBox_module";
        this.comboBox_module.Size = new System.Drawing.Size (121, 26);
        this.comboBox_module.TabIndex = 58;
        this.comboBox_module.Visible = false;
        this.comboBox_module.SelectedIndexChanged += new System.EventHandler(this.GUIClickEventSERModuleNrChanged);
        // 
        // comboBox_comport
        // 
        this.comboBox_comport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_comport.Font = new System.Drawing.Font ("Arial", 12.25F);
        this.comboBox_comport.FormattingEnabled = true;
        this.comboBox_comport.Location = new System.Drawing.Point (194, 78);
        this.comboBox_comport.Name = "comboBox_comport";
        this.comboBox_comport.Size = new System.Drawing.Size (121, 26);
        this.comboBox_comport.TabIndex = 59;
        this.comboBox_comport.Visible = false;
        this.comboBox_comport.SelectedIndexChanged += new System.EventHandler(this.GUIClickEventSERComPortChanged);
        // 
        // comboBox_retry
        // 
        this.comboBox_retry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_retry.Font = new System.Drawing.Font ("Arial", 12.25F);
        this.comboBox_retry.FormattingEnabled = true;
        this.comboBox_retry.Location = new System.Drawing.Point (194, 114);
        this.comboBox_retry.Name = "comboBox_retry";
        this.comboBox_retry.Size = new System.Drawing.Size (121, 26);
        this.comboBox_retry.TabIndex = 60;
        this.comboBox_retry.Visible = false;
        this.comboBox_retry.SelectedIndexChanged += new System.EventHandler(this.GUIClickEventSERRetryChanged);
        // 
        // label_module
        // 
        this.label_module.AutoSize = true;
        this.label_module.Font = new System.Drawing.Font ("Arial", 12.25F);
        this.label_module.Location = new System.Drawing.Point (9, 45);
        this.label_module.Name = "label_module";
        this.label_module.Size = new System.Drawing.Size (116, 19);
        this.label_module.TabIndex = 61;
        this.label_module.Text = "Modul Auswahl";
        this.label_module.Visible = false;
        // 
        // label_comport
        // 
        this.label_comport.AutoSize = true;
        this.label_comport.Font = new System.Drawing.Font ("Arial", 12.25F);
        this.label_comport.Location = new System.Drawing.Point (9, 81);
        this.label_comport.Name = "label_comport";
        this.label_comport.Size = new System.Drawing.Size (81, 19);
        this.label_comport.TabIndex = 62;
        this.label_comport.Text = "COM Port";
        this.label_comport.Visible = false;
        // 
        // label_retry
        // 
        this.label_retry.AutoSize = true;
        this.label_retry.Font = new System.Drawing.Font ("Arial", 12.25F);
        this.label_retry.Location = new System.Drawing.Point (9, 117);
        this.label_retry.Name = "label_retry";
        this.label_retry.Size = new System.Drawing.Size (169, 19);
        this.label_retry.TabIndex = 63;
        this.label_retry.Text = "Transmission attempts";
        this.label_retry.Visible = false;
        // 
        // label_header
        // 
        this.label_header.AutoSize = true;
        this.label_header.Font = new System.Drawing.Font ("Arial", 12.25F, System.Drawing.FontStyle.Bold);
        this.label_header.Location = new System.Drawing.Point (9, 9);
        this.label_header.Name = "label_header";
        this.label_header.Size = new System.Drawing.Size (177, 19);
        this.label_header.TabIndex = 64;
        this.label_header.Text = "Module Configuration";
        this.label_header.Visible = false;
        // 
        // FormConfigSER0
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size (954, 297);
        this.Controls.Add (this.label_header);
        this.Controls.Add (this.label_retry);
        this.Controls.Add (this.label_comport);
        this.Controls.Add (this.label_module);
        this.Controls.Add (this.comboBox_retry);
        this.Controls.Add (this.comboBox_comport);
        this.Controls.Add (this.comboBox_module);
        this.Name = "FormConfigSER0";
        this.Text = "FormConfigSER0";
        this.ResumeLayout (false);
        this.PerformLayout ();
    }
    public System.Windows.Forms.ComboBox comboBox_module;
    public System.Windows.Forms.ComboBox comboBox_comport;
    public System.Windows.Forms.ComboBox comboBox_retry;
    private System.Windows.Forms.Label label_module;
    private System.Windows.Forms.Label label_comport;
    public System.Windows.Forms.Label label_retry;
    private System.Windows.Forms.Label label_header;
}
