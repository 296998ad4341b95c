/*
 * Displays one opened module's configuration in a fixed-size dialog, and the constructor does all
 * of the work. It checks that the selector reports the module as open, builds the controls and
 * asks the selector for its I/O configuration. It then fills eight label columns through LabelAdd
 * and HeaderSet, addressed by number: 1–4 for the top row and 11–14 for the feature row. These
 * hold I/O counts and "OK"/"-" flags decoded from bits of SW_Feature_1 and HW_Interface_1. If the
 * main module supports submodules, it lists sub numbers 0–15 in a group box; otherwise it shrinks
 * the form. Last, it runs register read checks and shows a report only if one fails; closing the
 * form calls back into the selector.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using DeLib;

/// <summary>
/// Every text shown here is written once in the constructor; nothing on the form is updated after
/// it opens.
/// </summary>
public class DT_ModuleInfo : Form
{

    #region GUI Components

    /// <summary>
    /// Each column is a description label paired with a count label at the same y, so line N of one
    /// lines up with line N of the other as long as both always receive the same number of lines.
    /// </summary>
    private Label label_description1;
    private Button buttonExit;
    private Label label_count1;
    private Label label_Headline1;
    private Label label_count2;
    private Label label_description2;
    private Label label_count3;
    private Label label_description3;
    private Label label_count4;
    private Label label_description4;
    private Label label_Headline4;
    private Label label_Headline3;
    private Label label_Headline2;
    private Label label_Headline12;
    private Label label_Headline13;
    private Label label_Headline14;
    private Label label_count14;
    private Label label_description14;
    private Label label_count13;
    private Label label_description13;
    private Label label_count12;
    private Label label_description12;
    private Label label_Headline11;
    private Label label_count11;
    private Label label_description11;
    private Label label_count21;
    private Label label_description21;
    private Label label_count22;
    private Label label_description22;
    /// <summary>
    /// Holds the two submodule column pairs (21/22); it sits at y 391, the area removed when the
    /// main module has no submodules.
    /// </summary>
    private GroupBox groupBox_submodules;
    /// <summary>
    /// Module handle used for the DELIB calls in this form; set from the constructor argument after
    /// the open check.
    /// </summary>
    private uint global_handle;
    /// <summary>
    /// Source of the module status and of MS_io_config, and the target of the close callback; set
    /// before the open check, so it is non-null on any path that reaches the constructor's checks.
    /// </summary>
    private DT_ModuleSelector moduleSelector;
    #endregion

    /// <summary>
    /// Lays out the form: top-row columns at x 12, 225, 442 and 625 with their count labels 123 px
    /// to the right, headlines at y 9 and 162, values at y 25 and 178. The placeholder texts set
    /// here are cleared or overwritten by the constructor, so this must run before any label is
    /// used.
    /// </summary>
    private void InitializeComponent()
    {
        this.label_description1 = new System.Windows.Forms.Label();
        this.buttonExit = new System.Windows.Forms.Button();
        this.label_count1 = new System.Windows.Forms.Label();
        this.label_Headline1 = new System.Windows.Forms.Label();
        this.label_count2 = new System.Windows.Forms.Label();
        this.label_description2 = new System.Windows.Forms.Label();
        this.label_count3 = new System.Windows.Forms.Label();
        this.label_description3 = new System.Windows.Forms.Label();
        this.label_count4 = new System.Windows.Forms.Label();
        this.label_description4 = new System.Windows.Forms.Label();
        this.label_Headline4 = new System.Windows.Forms.Label();
        this.label_Headline3 = new System.Windows.Forms.Label();
        this.label_Headline2 = new System.Windows.Forms.Label();
        this.label_Headline12 = new System.Windows.Forms.Label();
        this.label_Headline13 = new System.Windows.Forms.Label();
        this.label_Headline14 = new System.Windows.Forms.Label();
        this.label_count14 = new System.Windows.Forms.Label();
        this.label_description14 = new System.Windows.Forms.Label();
        this.label_count13 = new System.Windows.Forms.Label();
        this.label_description13 = new System.Windows.Forms.Label();
        this.label_count12 = new System.Windows.Forms.Label();
        this.label_description12 = new System.Windows.Forms.Label();
        this.label_Headline11 = new System.Windows.Forms.Label();
        this.label_count11 = new System.Windows.Forms.Label();
        this.label_description11 = new System.Windows.Forms.Label();
        this.label_count21 = new System.Windows.Forms.Label();
        this.label_description21 = new System.Windows.Forms.Label();
        this.label_count22 = new System.Windows.Forms.Label();
        this.label_description22 = new System.Windows.Forms.Label();
        this.groupBox_submodules = new System.Windows.Forms.GroupBox();
        this.groupBox_submodules.SuspendLayout();
        this.SuspendLayout();
        // 
        // label_description1
        // 
        this.label_description1.AutoSize = true;
        this.label_description1.Location = new System.Drawing.Point(12, 25);
        this.label_description1.Name = "label_description1";
        this.label_description1.Size = new System.Drawing.Size(58, 13);
        this.label_description1.TabIndex = 0;
        this.label_description1.Text = "description";
        // 
        // buttonExit
        // 
        this.buttonExit.Location = new System.Drawing.Point(707, 543);
        this.buttonExit.Name = "buttonExit";
        this.buttonExit.Size = new System.Drawing.Size(75, 23);
        this.buttonExit.TabIndex = 1;
        this.buttonExit.Text = "EXIT";
        this.buttonExit.UseVisualStyleBackColor = true;
        this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
        // 
        // label_count1
        // 
        this.label_count1.AutoSize = true;
        this.label_count1.Location = new System.Drawing.Point(135, 25);
        this.label_count1.Name = "label_count1";
        this.label_count1.Size = new System.Drawing.Size(34, 13);
        this.label_count1.TabIndex = 2;
        this.label_count1.Text = "count";
        // 
        // label_Headline1
        // 
        this.label_Headline1.AutoSize = true;
        this.label_Headline1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Headline1.Location = new System.Drawing.Point(12, 9);
        this.label_Headline1.Name = "label_Headline1";
        this.label_Headline1.Size = new System.Drawing.Size(71, 16);
        this.label_Headline1.TabIndex = 3;
        this.label_Headline1.Text = "Headline";
        // 
        // label_count2
        // 
        this.label_count2.AutoSize = true;
        this.label_count2.Location = new System.Drawing.Point(348, 25);
        this.label_count2.Name = "label_count2";
        this.label_count2.Size = new System.Drawing.Size(34, 13);
        this.label_count2.TabIndex = 5;
        this.label_count2.Text = "count";
        // 
        // label_description2
        // 
        this.label_description2.AutoSize = true;
        this.label_description2.Location = new System.Drawing.Point(225, 25);
        this.label_description2.Name = "label_description2";
        this.label_description2.Size = new System.Drawing.Size(58, 13);
        this.label_description2.TabIndex = 4;
        this.label_description2.Text = "description";
        // 
        // label_count3
        // 
        this.label_count3.AutoSize = true;
        this.label_count3.Location = new System.Drawing.Point(565, 25);
        this.label_count3.Name = "label_count3";
        this.label_count3.Size = new System.Drawing.Size(34, 13);
        this.label_count3.TabIndex = 7;
        this.label_count3.Text = "count";
        // 
        // label_description3
        // 
        this.label_description3.AutoSize = true;
        this.label_description3.Location = new System.Drawing.Point(442, 25);
        this.label_description3.Name = "label_description3";
        this.label_description3.Size = new System.Drawing.Size(58, 13);
        this.label_description3.TabIndex = 6;
        this.label_description3.Text = "description";
        // 
        // label_count4
        // 
        this.label_count4.AutoSize = true;
        this.label_count4.Location = new System.Drawing.Point(748, 25);
        this.label_count4.Name = "label_count4";
        this.label_count4.Size = new System.Drawing.Size(34, 13);
        this.label_count4.TabIndex = 9;
        this.label_count4.Text = "count";
        // 
        // label_description4
        // 
        this.label_description4.AutoSize = true;
        this.label_description4.Location = new System.Drawing.Point(625, 25);
        this.label_description4.Name = "label_description4";
        this.label_description4.Size = new System.Drawing.Size(58, 13);
        this.label_description4.TabIndex = 8;
        this.label_description4.Text = "description";
        // 
        // label_Headline4
        // 
        this.label_Headline4.AutoSize = true;
        this.label_Headline4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Headline4.Location = new System.Drawing.Point(625, 9);
        this.label_Headline4.Name = "label_Headline4";
        this.label_Headline4.Size = new System.Drawing.Size(71, 16);
        this.label_Headline4.TabIndex = 10;
        this.label_Headline4.Text = "Headline";
        // 
        // label_Headline3
        // 
        this.label_Headline3.AutoSize = true;
        this.label_Headline3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Headline3.Location = new System.Drawing.Point(442, 9);
        this.label_Headline3.Name = "label_Headline3";
        this.label_Headline3.Size = new System.Drawing.Size(71, 16);
        this.label_Headline3.TabIndex = 11;
        this.label_Headline3.Text = "Headline";
        // 
        // label_Headline2
        // 
        this.label_Headline2.AutoSize = true;
        this.label_Headline2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Headline2.Location = new System.Drawing.Point(225, 9);
        this.label_Headline2.Name = "label_Headline2";
        this.label_Headline2.Size = new System.Drawing.Size(71, 16);
        this.label_Headline2.TabIndex = 12;
        this.label_Headline2.Text = "Headline";
        // 
        // label_Headline12
        // 
        this.label_Headline12.AutoSize = true;
        this.label_Headline12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Headline12.Location = new System.Drawing.Point(225, 162);
        this.label_Headline12.Name = "label_Headline12";
        this.label_Headline12.Size = new System.Drawing.Size(71, 16);
        this.label_Headline12.TabIndex = 24;
        this.label_Headline12.Text = "Headline";
        // 
        // label_Headline13
        // 
        this.label_Headline13.AutoSize = true;
        this.label_Headline13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Headline13.Location = new System.Drawing.Point(442, 162);
        this.label_Headline13.Name = "label_Headline13";
        this.label_Headline13.Size = new System.Drawing.Size(71, 16);
        this.label_Headline13.TabIndex = 23;
        this.label_Headline13.Text = "Headline";
        // 
        // label_Headline14
        // 
        this.label_Headline14.AutoSize = true;
        this.label_Headline14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Headline14.Location = new System.Drawing.Point(625, 162);
        this.label_Headline14.Name = "label_Headline14";
        this.label_Headline14.Size = new System.Drawing.Size(71, 16);
        this.label_Headline14.TabIndex = 22;
        this.label_Headline14.Text = "Headline";
        // 
        // label_count14
        // 
        this.label_count14.AutoSize = true;
        this.label_count14.Location = new System.Drawing.Point(748, 178);
        this.label_count14.Name = "label_count14";
        this.label_count14.Size = new System.Drawing.Size(34, 13);
        this.label_count14.TabIndex = 21;
        this.label_count14.Text = "count";
        // 
        // label_description14
        // 
        this.label_description14.AutoSize = true;
        this.label_description14.Location = new System.Drawing.Point(625, 178);
        this.label_description14.Name = "label_description14";
        this.label_description14.Size = new System.Drawing.Size(58, 13);
        this.label_description14.TabIndex = 20;
        this.label_description14.Text = "description";
        // 
        // label_count13
        // 
        this.label_count13.AutoSize = true;
        this.label_count13.Location = new System.Drawing.Point(565, 178);
        this.label_count13.Name = "label_count13";
        this.label_count13.Size = new System.Drawing.Size(34, 13);
        this.label_count13.TabIndex = 19;
        this.label_count13.Text = "count";
        // 
        // label_description13
        // 
        this.label_description13.AutoSize = true;
        this.label_description13.Location = new System.Drawing.Point(442, 178);
        this.label_description13.Name = "label_description13";
        this.label_description13.Size = new System.Drawing.Size(58, 13);
        this.label_description13.TabIndex = 18;
        this.label_description13.Text = "description";
        // 
        // label_count12
        // 
        this.label_count12.AutoSize = true;
        this.label_count12.Location = new System.Drawing.Point(348, 178);
        this.label_count12.Name = "label_count12";
        this.label_count12.Size = new System.Drawing.Size(34, 13);
        this.label_count12.TabIndex = 17;
        this.label_count12.Text = "count";
        // 
        // label_description12
        // 
        this.label_description12.AutoSize = true;
        this.label_description12.Location = new System.Drawing.Point(225, 178);
        this.label_description12.Name = "label_description12";
        this.label_description12.Size = new System.Drawing.Size(58, 13);
        this.label_description12.TabIndex = 16;
        this.label_description12.Text = "description";
        // 
        // label_Headline11
        // 
        this.label_Headline11.AutoSize = true;
        this.label_Headline11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Headline11.Location = new System.Drawing.Point(12, 162);
        this.label_Headline11.Name = "label_Headline11";
        this.label_Headline11.Size = new System.Drawing.Size(71, 16);
        this.label_Headline11.TabIndex = 15;
        this.label_Headline11.Text = "Headline";
        // 
        // label_count11
        // 
        this.label_count11.AutoSize = true;
        this.label_count11.Location = new System.Drawing.Point(135, 178);
        this.label_count11.Name = "label_count11";
        this.label_count11.Size = new System.Drawing.Size(34, 13);
        this.label_count11.TabIndex = 14;
        this.label_count11.Text = "count";
        // 
        // label_description11
        // 
        this.label_description11.AutoSize = true;
        this.label_description11.Location = new System.Drawing.Point(12, 178);
        this.label_description11.Name = "label_description11";
        this.label_description11.Size = new System.Drawing.Size(58, 13);
        this.label_description11.TabIndex = 13;
        this.label_description11.Text = "description";
        // 
        // label_count21
        // 
        this.label_count21.AutoSize = true;
        this.label_count21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_count21.Location = new System.Drawing.Point(233, 26);
        this.label_count21.Name = "label_count21";
        this.label_count21.Size = new System.Drawing.Size(34, 13);
        this.label_count21.TabIndex = 26;
        this.label_count21.Text = "count";
        // 
        // label_description21
        // 
        this.label_description21.AutoSize = true;
        this.label_description21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_description21.Location = new System.Drawing.Point(20, 26);
        this.label_description21.Name = "label_description21";
        this.label_description21.Size = new System.Drawing.Size(58, 13);
        this.label_description21.TabIndex = 25;
        this.label_description21.Text = "description";
        // 
        // label_count22
        // 
        this.label_count22.AutoSize = true;
        this.label_count22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_count22.Location = new System.Drawing.Point(634, 26);
        this.label_count22.Name = "label_count22";
        this.label_count22.Size = new System.Drawing.Size(34, 13);
        this.label_count22.TabIndex = 29;
        this.label_count22.Text = "count";
        // 
        // label_description22
        // 
        this.label_description22.AutoSize = true;
        this.label_description22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_description22.Location = new System.Drawing.Point(450, 26);
        this.label_description22.Name = "label_description22";
        this.label_description22.Size = new System.Drawing.Size(58, 13);
        this.label_description22.TabIndex = 28;
        this.label_description22.Text = "description";
        // 
        // groupBox_submodules
        // 
        this.groupBox_submodules.Controls.Add(this.label_count22);
        this.groupBox_submodules.Controls.Add(this.label_description21);
        this.groupBox_submodules.Controls.Add(this.label_description22);
        this.groupBox_submodules.Controls.Add(this.label_count21);
        this.groupBox_submodules.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.groupBox_submodules.Location = new System.Drawing.Point(12, 391);
        this.groupBox_submodules.Name = "groupBox_submodules";
        this.groupBox_submodules.Size = new System.Drawing.Size(770, 146);
        this.groupBox_submodules.TabIndex = 30;
        this.groupBox_submodules.TabStop = false;
        this.groupBox_submodules.Text = "Submodules";
        // 
        // DT_ModuleInfo
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(794, 573);
        this.Controls.Add(this.groupBox_submodules);
        this.Controls.Add(this.label_Headline12);
        this.Controls.Add(this.label_Headline13);
        this.Controls.Add(this.label_Headline14);
        this.Controls.Add(this.label_count14);
        this.Controls.Add(this.label_description14);
        this.Controls.Add(this.label_count13);
        this.Controls.Add(this.label_description13);
        this.Controls.Add(this.label_count12);
        this.Controls.Add(this.label_description12);
        this.Controls.Add(this.label_Headline11);
        this.Controls.Add(this.label_count11);
        this.Controls.Add(this.label_description11);
        this.Controls.Add(this.label_Headline2);
        this.Controls.Add(this.label_Headline3);
        this.Controls.Add(this.label_Headline4);
        this.Controls.Add(this.label_count4);
        this.Controls.Add(this.label_description4);
        this.Controls.Add(this.label_count3);
        this.Controls.Add(this.label_description3);
        this.Controls.Add(this.label_count2);
        this.Controls.Add(this.label_description2);
        this.Controls.Add(this.label_Headline1);
        this.Controls.Add(this.label_count1);
        this.Controls.Add(this.buttonExit);
        this.Controls.Add(this.label_description1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DT_ModuleInfo";
        this.Text = "DT_ModuleInfo";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DT_ModuleInfo_FormClosing);
        this.groupBox_submodules.ResumeLayout(false);
        this.groupBox_submodules.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    /// <summary>
    /// Builds and fills the whole dialog in one pass; _module_handle is stored for later DELIB
    /// calls, and _module_id is handed to the submodule listing.
    /// </summary>
    public DT_ModuleInfo(DT_ModuleSelector _moduleSelector, uint _module_handle, uint _module_id, uint _module_nr)
    {
        moduleSelector = _moduleSelector;
        // When the selector does not report Open, a message is shown and construction stops before
        // InitializeComponent, so none of the controls or texts below are created.
        if (moduleSelector.MS_moduleStatus != DT_ModuleSelector.Module_Status.Open)
        {
            MessageBox.Show("Module is not open !");
            return;
        }

        InitializeComponent();
        global_handle = _module_handle;
        // Runs before every read of moduleSelector.MS_io_config below; keep it ahead of those
        // reads if code is moved.
        moduleSelector.MS_IO_Config_Get();
        string tempstring;

        // The placeholder texts are emptied first because LabelAdd only appends; without this each
        // column would begin with "description" or "count".
        label_description1.Text = "";
        label_count1.Text = "";
        label_description2.Text = "";
        label_count2.Text = "";
        label_description3.Text = "";
        label_count3.Text = "";
        label_description4.Text = "";
        label_count4.Text = "";

        label_description11.Text = "";
        label_count11.Text = "";
        label_description12.Text = "";
        label_count12.Text = "";
        label_description13.Text = "";
        label_count13.Text = "";
        label_description14.Text = "";
        label_count14.Text = "";

        HeaderSet(1, "General");
        HeaderSet(2, "Digital I/O");
        HeaderSet(3, "Analog I/O");
        HeaderSet(4, "Special");

        HeaderSet(11, "Features-General");
        HeaderSet(12, "Features-Digital I/O");
        HeaderSet(13, "Features-Analog I/O");
        HeaderSet(14, "Features-Special");

        // Column number passed to LabelAdd; it selects which label pair receives the next line,
        // and values other than 1–4 and 11–14 are ignored there.
        uint SpalteTemp = 1;
        // "{0:x8}" gives eight lowercase hex digits with leading zeros, e.g. 0x2000 shows as
        // "00002000"; Convert.ToString returns the formatted string unchanged.
        LabelAdd(SpalteTemp, "SW_FEATURE_1", Convert.ToString(String.Format("{0:x8}", moduleSelector.MS_io_config.SW_Feature_1)));
        LabelAdd(SpalteTemp, "HW_INTERFACE_1", Convert.ToString(String.Format("{0:x8}", moduleSelector.MS_io_config.HW_Interface_1)));

        // ToString("0.00") uses the current culture, so under a comma-decimal culture 1.5 becomes
        // "1,50"; the Replace turns that into "1.50".
        float FW_main = (float)DELIB_UTILITIES.FirmwareVersionMainModuleGet(global_handle);
        // Empty pairs keep a blank line in both labels, so the rows below stay aligned.
        LabelAdd(SpalteTemp, "", "");
        LabelAdd(SpalteTemp, "Firmware-Revision", (FW_main.ToString("0.00").Replace(',', '.') + ""));


        // Only the top byte of HW_Interface_1 selects the name; e.g. 0x04000012 & 0xFF000000 =
        // 0x04000000 gives "NET", and any top byte other than 0x01–0x05 gives "-".
        switch (moduleSelector.MS_io_config.HW_Interface_1 & 0xFF000000)
        {
            case 0x01000000:
                tempstring = "RO";
                break;
            case 0x02000000:
                tempstring = "RO2";
                break;
            case 0x03000000:
                tempstring = "BS";
                break;
            case 0x04000000:
                tempstring = "NET";
                break;
            case 0x05000000:
                tempstring = "NET_IP";
                break;
            default:
                tempstring = "-";
                break;
        }
        LabelAdd(SpalteTemp, "", "");
        LabelAdd(SpalteTemp, "Main-Module: ", tempstring);

        // Counts are shown as plain decimal numbers, one line each, in the order listed.
        SpalteTemp = 2;
        LabelAdd(SpalteTemp, "Digital Inputs", Convert.ToString(moduleSelector.MS_io_config.DI));
        LabelAdd(SpalteTemp, "Digital Outputs", Convert.ToString(moduleSelector.MS_io_config.DO));
        LabelAdd(SpalteTemp, "Digital In-/Outputs", Convert.ToString(moduleSelector.MS_io_config.DX));
        LabelAdd(SpalteTemp, "Digital Input FlipFlops", Convert.ToString(moduleSelector.MS_io_config.DI_FF));
        LabelAdd(SpalteTemp, "Digital Input Counter", Convert.ToString(moduleSelector.MS_io_config.DI_CNT));
        LabelAdd(SpalteTemp, "Pulse Gen Outputs", Convert.ToString(moduleSelector.MS_io_config.PulseGen));
        LabelAdd(SpalteTemp, "CNT8", Convert.ToString(moduleSelector.MS_io_config.CNT));
        LabelAdd(SpalteTemp, "Digital PWM Outputs", Convert.ToString(moduleSelector.MS_io_config.PWM));

        SpalteTemp = 3;
        LabelAdd(SpalteTemp, "Analog Inputs", Convert.ToString(moduleSelector.MS_io_config.AD));
        LabelAdd(SpalteTemp, "Analog Outputs", Convert.ToString(moduleSelector.MS_io_config.DA));
        LabelAdd(SpalteTemp, "Temperature Inputs", Convert.ToString(moduleSelector.MS_io_config.Temp));

        SpalteTemp = 4;
        LabelAdd(SpalteTemp, "Stepper", Convert.ToString(moduleSelector.MS_io_config.Stepper));

        // Each feature line tests one bit of SW_Feature_1: a set bit shows "OK" and a clear bit
        // shows "-". For example, with SW_Feature_1 = 0x00000003, "Supported by FW" and "AD FIFO"
        // read OK and the rest of this column reads "-".
        SpalteTemp = 11;
        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00000001) == 0)
            LabelAdd(SpalteTemp, "Supported by FW", "-");
        else
            LabelAdd(SpalteTemp, "Supported by FW", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00002000) == 0)
            LabelAdd(SpalteTemp, "Dev IO registry error", "-");
        else
            LabelAdd(SpalteTemp, "Dev IO registry error", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00000002) == 0)
            LabelAdd(SpalteTemp, "AD FIFO", "-");
        else
            LabelAdd(SpalteTemp, "AD FIFO", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00000004) == 0)
            LabelAdd(SpalteTemp, "Set-Clr Bit Commands", "-");
        else
            LabelAdd(SpalteTemp, "Set-Clr Bit Commands", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00000008) == 0)
            LabelAdd(SpalteTemp, "EEPROM RN23", "-");
        else
            LabelAdd(SpalteTemp, "EEPROM RN23", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00000020) == 0)
            LabelAdd(SpalteTemp, "EEPROM E2_2K", "-");
        else
            LabelAdd(SpalteTemp, "EEPROM E2_2K", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00000010) == 0)
            LabelAdd(SpalteTemp, "DX1 Mode", "-");
        else
            LabelAdd(SpalteTemp, "DX1 Mode", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00001000) == 0)
            LabelAdd(SpalteTemp, "Support Channel Names", "-");
        else
            LabelAdd(SpalteTemp, "Support Channel Names", "OK");

        // The bits are checked in display order, not bit order; moving a block changes where its
        // line appears in the column.
        SpalteTemp = 12;
        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x20000000) == 0)
            LabelAdd(SpalteTemp, "DI Commands", "-");
        else
            LabelAdd(SpalteTemp, "DI Commands", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x40000000) == 0)
            LabelAdd(SpalteTemp, "DI CNT Commands", "-");
        else
            LabelAdd(SpalteTemp, "DI CNT Commands", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00080000) == 0)
            LabelAdd(SpalteTemp, "DI CNT Latch Feature", "-");
        else
            LabelAdd(SpalteTemp, "DI CNT Latch Feature", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x80000000) == 0)
            LabelAdd(SpalteTemp, "DI FF Commands", "-");
        else
            LabelAdd(SpalteTemp, "DI FF Commands", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x01000000) == 0)
            LabelAdd(SpalteTemp, "DO Commands", "-");
        else
            LabelAdd(SpalteTemp, "DO Commands", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00040000) == 0)
            LabelAdd(SpalteTemp, "DO Time Commands", "-");
        else
            LabelAdd(SpalteTemp, "DO Time Commands", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x04000000) == 0)
            LabelAdd(SpalteTemp, "PWM Commands", "-");
        else
            LabelAdd(SpalteTemp, "PWM Commands", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x08000000) == 0)
            LabelAdd(SpalteTemp, "TTL Commands", "-");
        else
            LabelAdd(SpalteTemp, "TTL Commands", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00400000) == 0)
            LabelAdd(SpalteTemp, "PulseGen Commands", "-");
        else
            LabelAdd(SpalteTemp, "PulseGen Commands", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00800000) == 0)
            LabelAdd(SpalteTemp, "CNT8 Commands", "-");
        else
            LabelAdd(SpalteTemp, "CNT8 Commands", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x02000000) == 0)
            LabelAdd(SpalteTemp, "Auto-Off Timeout Commands", "-");
        else
            LabelAdd(SpalteTemp, "Auto-Off Timeout Commands", "OK");

        SpalteTemp = 13;
        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00100000) == 0)
            LabelAdd(SpalteTemp, "DA Commands", "-");
        else
            LabelAdd(SpalteTemp, "DA Commands", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00200000) == 0)
            LabelAdd(SpalteTemp, "AD Commands", "-");
        else
            LabelAdd(SpalteTemp, "AD Commands", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00010000) == 0)
            LabelAdd(SpalteTemp, "Pt100 Commands", "-");
        else
            LabelAdd(SpalteTemp, "Pt100 Commands", "OK");

        SpalteTemp = 14;
        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x10000000) == 0)
            LabelAdd(SpalteTemp, "Watchdog Commands", "-");
        else
            LabelAdd(SpalteTemp, "Watchdog Commands", "OK");

        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00020000) == 0)
            LabelAdd(SpalteTemp, "Stepper Commands", "-");
        else
            LabelAdd(SpalteTemp, "Stepper Commands", "OK");


        // Switches back to column 11, so the HW_Interface_1 flags are appended under the
        // SW_Feature_1 entries already there. With HW_Interface_1 = 0x00000012, ETH and RS485 read
        // OK.
        SpalteTemp = 11;
        if ((moduleSelector.MS_io_config.HW_Interface_1 & 0x00000001) == 0)
            LabelAdd(SpalteTemp, "Supported by FW", "-");
        else
            LabelAdd(SpalteTemp, "HW-INT Supported by FW", "OK");

        if ((moduleSelector.MS_io_config.HW_Interface_1 & 0x00000002) == 0)
            LabelAdd(SpalteTemp, "ETH", "-");
        else
            LabelAdd(SpalteTemp, "ETH", "OK");

        if ((moduleSelector.MS_io_config.HW_Interface_1 & 0x00000004) == 0)
            LabelAdd(SpalteTemp, "CAN", "-");
        else
            LabelAdd(SpalteTemp, "CAN", "OK");

        if ((moduleSelector.MS_io_config.HW_Interface_1 & 0x00000008) == 0)
            LabelAdd(SpalteTemp, "RS232", "-");
        else
            LabelAdd(SpalteTemp, "RS232", "OK");

        if ((moduleSelector.MS_io_config.HW_Interface_1 & 0x00000010) == 0)
            LabelAdd(SpalteTemp, "RS485", "-");
        else
            LabelAdd(SpalteTemp, "RS485", "OK");

        if ((moduleSelector.MS_io_config.HW_Interface_1 & 0x00000020) == 0)
            LabelAdd(SpalteTemp, "USB1", "-");
        else
            LabelAdd(SpalteTemp, "USB1", "OK");

        if ((moduleSelector.MS_io_config.HW_Interface_1 & 0x00000040) == 0)
            LabelAdd(SpalteTemp, "USB2", "-");
        else
            LabelAdd(SpalteTemp, "USB2", "OK");

        // The submodule labels are cleared in every case, so the group box stays empty unless the
        // listing below fills it.
        groupBox_submodules.Text = "";
        label_description21.Text = "";
        label_count21.Text = "";
        label_description22.Text = "";
        label_count22.Text = "";
        // With submodule support the group box gets filled; without it, the form and the EXIT
        // button both move up by 190 px (button from y 543 to 353), which cuts the group box area
        // from view.
        if (DT_SUBMODULE_UTILITIES.MainModuleSupportsSubmodules(global_handle))
        {// only for modules with subs
            ModuleInfoShowSubmodules(_module_handle, _module_id);
        }
        else
        {
            this.Size = new Size(this.Size.Width, this.Size.Height - 190);
            buttonExit.Location = new Point(buttonExit.Location.X, buttonExit.Location.Y - 190);

        }

        // Runs last, so any failure message box appears during construction, before the dialog
        // itself is shown.
        CheckRegisterErrorCodes();
    }
    /// <summary>
    /// Lists submodules 0–15 as "Sub: n - Name" lines in the description labels and firmware lines
    /// in the count labels. Numbers 0–7 go to the left pair and 8–15 to the right pair.
    /// </summary>
    void ModuleInfoShowSubmodules(uint _module_handle, uint _module_id)
	{	
		string tempstring = "";
		byte[] Data = new byte[256];
		
		// Special command 14 is issued on the passed handle before the scan; the result of the
		// following error check is not used, so the scan runs either way.
		DeLibNET.DapiSpecialCommand(_module_handle, 14, 0, 0, 0);
		DELIB_UTILITIES.IsError();
		// hStparam1 is set to 0 and not changed in the loop, so the loop condition ends the scan
		// after SubNumber 15, 16 passes in all.
		uint hStparam1;
		uint SubNumber;
		SubNumber = 0;
		hStparam1 = 0;
		
		groupBox_submodules.Text = "Submodule-Info's";
		do
		{
            // Queried with global_handle, the same handle the constructor stored from
            // _module_handle.
            DT_SUBMODULE_UTILITIES.SubmoduleInfos out_Struct = DT_SUBMODULE_UTILITIES.SubmoduleGetInfos(global_handle, SubNumber, false);
            		
			// Sub numbers that fail the scan add no line, but SubNumber still advances, so the
			// "Sub: n" labels keep the real numbers with gaps, e.g. subs 0 and 3 only give two
			// lines, "Sub: 0" and "Sub: 3".
			if (out_Struct.ScanOK)
			{
				tempstring = "Sub: " + (SubNumber) + " - " + out_Struct.Name + "\n";
				if (SubNumber < 8)
                    label_description21.Text += tempstring;
				else
                    label_description22.Text += tempstring;

                // Boards without a CPU show "without FW"; otherwise the firmware value is
                // formatted like the main module's, with ',' replaced by '.'.
                if (out_Struct.WithoutCPU)
                    tempstring = "without FW\n";
                else
                    tempstring = "FW:" + out_Struct.FirmwareCurrent.ToString("0.00").Replace(',', '.') + "\n";

                // The same SubNumber < 8 test as above sends the firmware line to the count label
                // beside its name line, keeping the two aligned.
                if (SubNumber < 8)
                    label_count21.Text += tempstring;
                else
                    label_count22.Text += tempstring;
            }
            SubNumber++;
            
		} while (((SubNumber < 0x10)) && (hStparam1 == 0));
	}

	/**
	Fuegt in der anzugebenden Spalte am Ende der Labels einen String hinzu
	 **/
	void LabelAdd(uint spalte, string a, string b)
	{
	    // Each call appends "\r" plus the text to both labels of the column, so every entry,
	    // including the first, starts on its own line. Numbers outside 1–4 and 11–14 fall through
	    // and add nothing.
	    switch (spalte)
	    {
	        case 1:
	            label_description1.Text += "\r" + a;
	            label_count1.Text += "\r" + b;
	            break;
	        case 2:
	            label_description2.Text += "\r" + a;
	            label_count2.Text += "\r" + b;
	            break;
	        case 3:
	            label_description3.Text += "\r" + a;
	            label_count3.Text += "\r" + b;
	            break;
	        case 4:
	            label_description4.Text += "\r" + a;
	            label_count4.Text += "\r" + b;
	            break;
	        case 11:
	            label_description11.Text += "\r" + a;
	            label_count11.Text += "\r" + b;
	            break;
	        case 12:
	            label_description12.Text += "\r" + a;
	            label_count12.Text += "\r" + b;
	            break;
	        case 13:
	            label_description13.Text += "\r" + a;
	            label_count13.Text += "\r" + b;
	            break;
	        case 14:
	            label_description14.Text += "\r" + a;
	            label_count14.Text += "\r" + b;
	            break;
        }
    }

    /// <summary>
    /// Replaces rather than appends the headline; unknown column numbers are ignored.
    /// </summary>
    void HeaderSet(uint spalte, string a)
    {
        switch (spalte)
        {
            case 1:
                label_Headline1.Text = a;
                break;
            case 2:
                label_Headline2.Text = a;
                break;
            case 3:
                label_Headline3.Text = a;
                break;
            case 4:
                label_Headline4.Text = a;
                break;

            case 11:
                label_Headline11.Text = a;
                break;
            case 12:
                label_Headline12.Text = a;
                break;
            case 13:
                label_Headline13.Text = a;
                break;
            case 14:
                label_Headline14.Text = a;
                break;

        }
    }
    /**
    returns true if the last command failed and an error occured that should be handled.
    returns false if the last command was ok and no error occured.
     **/
    public static bool IsError()
    {
        // A code of 0 means no error; any other value makes this return true.
        uint ErrorCode = DeLibNET.DapiGetLastError();
        StringBuilder ErrorMessage = new StringBuilder(256);
        
		if (ErrorCode != 0)//0x0000 = OK, kein Error
		{
            // The error text is fetched into the builder and then the code and message are
            // appended to it; the builder stays local to this method.
            DeLibNET.DapiGetLastErrorText(ErrorMessage, 256);//get Error string
			ErrorMessage.Append("IsError(): Error Code = 0x" + DT_ConvertUtils.ConvertUIntToHexString(ErrorCode) + " Message = " + ErrorMessage);
			return true;
		}
		return false; //kein error aufgetreten
	}

    private void buttonExit_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Runs on every close path, including the EXIT button and the window's close box, and tells
    /// the selector the info dialog is closing.
    /// </summary>
    private void DT_ModuleInfo_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (moduleSelector != null)
        {
            moduleSelector.pictureBox_info_Click_Callback();
        }
    }

    /// <summary>
    /// Runs three checks and counts failures in ErrorCounter; the text report is built for all
    /// three, but it is shown only when at least one check failed.
    /// </summary>
    private void CheckRegisterErrorCodes()
    {
        StringBuilder ErrorMessage = new StringBuilder(256);
        string message = "";
        uint data, DELIBerrorCode;
        uint ErrorCounter = 0;

        // ---------------------------
        message += "----------------------------------------------" + "\n";
        message += "DAPI_SW_FEATURE_BIT_DEV_IO_REG_ERR_SUPP - TEST" + "\n";
        message += "----------------------------------------------" + "\n";
        // First check: bit 0x00002000 of SW_Feature_1, shown in the feature column as "Dev IO
        // registry error", must be set.
        if ((moduleSelector.MS_io_config.SW_Feature_1 & 0x00002000) == 0)
        {
            ErrorCounter++;

            message += "ERROR * ERROR * ERROR * ERROR * ERROR * ERROR" + "\n";
            message += "Error - FW does not support SW Bit:" + "\n";
        }
        else
        {
            message += "ALLES OK * ALLES OK * ALLES OK * ALLES OK" + "\n";
        }

        message += "\n" + "\n" + "\n";

        // ---------------------------
        data = DeLibNET.DapiReadWord(global_handle, 0x00);
        DELIBerrorCode = DeLibNET.DapiGetLastError();

        message += "----------------------------------------------" + "\n";
        message += "ReadWord Test 1" + "\n";
        message += "----------------------------------------------" + "\n";

        if (DELIBerrorCode != 0)
        {
            ErrorCounter++;

            message += "ERROR * ERROR * ERROR * ERROR * ERROR * ERROR" + "\n";
            message += "Error - Reading register was not successfull" + "\n";
            message += "ReadWord @ 0x0000 = " + data + "\n";
        }
        else
        {
            message += "ALLES OK * ALLES OK * ALLES OK * ALLES OK" + "\n";
        }

        DeLibNET.DapiGetLastErrorText(ErrorMessage, 256);
        // Clearing here keeps an error from the first read from being seen as the result of the
        // second read.
        DeLibNET.DapiClearLastError();
        message += "DELIBErrorCode = 0x" + DT_ConvertUtils.ConvertUIntToHexString(DELIBerrorCode) + "\n";
        message += "Error-code should be = 0" + "\n";

        message += "\n" + "\n" + "\n";


        // ---------------------------
        data = DeLibNET.DapiReadWord(global_handle, 0xEF00);
        DELIBerrorCode = DeLibNET.DapiGetLastError();

        message += "----------------------------------------------" + "\n";
        message += "ReadWord Test 2" + "\n";
        message += "----------------------------------------------" + "\n";

        if (DELIBerrorCode != 0x331)
        {
            ErrorCounter++;

            message += "ERROR * ERROR * ERROR * ERROR * ERROR * ERROR" + "\n";
            message += "Error - Reading register was not successfull" + "\n";
            message += "ReadWord @ 0xEF00 = " + data + "\n";
        }
        else
        {
            message += "ALLES OK * ALLES OK * ALLES OK * ALLES OK" + "\n";
        }

        message += "DELIBErrorCode = 0x" + DT_ConvertUtils.ConvertUIntToHexString(DELIBerrorCode) + "\n";
        message += "Error-code should be = " + DT_ConvertUtils.ConvertUIntToHexString(0x331) + "\n";

        message += "\n" + "\n" + "\n";

        // ---------------------------
        // Clear GetLastError Status Code and Clear GetLastErrorText
        DeLibNET.DapiClearLastError();


        // Nothing is shown when all three checks pass; otherwise the whole report goes into one
        // message box.
        if (ErrorCounter != 0)
        {
            message += "Please update DELIB and FW of the module!";
            MessageBox.Show(message);
        }



    }

}
