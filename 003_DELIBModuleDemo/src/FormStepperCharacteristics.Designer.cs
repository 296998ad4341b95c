partial class FormStepperCharacteristics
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStepperCharacteristics));
            this.label_line_1 = new System.Windows.Forms.Label();
            this.Stepper = new System.Windows.Forms.GroupBox();
            this.button_endsw_stopmode = new System.Windows.Forms.Button();
            this.button_invert_all_dir = new System.Windows.Forms.Button();
            this.button_mode_rsw_2 = new System.Windows.Forms.Button();
            this.button_mode_rsw_1 = new System.Windows.Forms.Button();
            this.button_mode_esw_2 = new System.Windows.Forms.Button();
            this.button_mode_esw_1 = new System.Windows.Forms.Button();
            this.button_sel_led = new System.Windows.Forms.Button();
            this.button_sel_decel_slope = new System.Windows.Forms.Button();
            this.button_sel_accel_slope = new System.Windows.Forms.Button();
            this.button_stp_mode = new System.Windows.Forms.Button();
            this.button_erase_eeprom = new System.Windows.Forms.Button();
            this.label_goref_to_offset = new System.Windows.Forms.Label();
            this.label_goref_after_esw = new System.Windows.Forms.Label();
            this.label_goref_to_esw = new System.Windows.Forms.Label();
            this.label_endsw_stopmode = new System.Windows.Forms.Label();
            this.label_invert_all_dir = new System.Windows.Forms.Label();
            this.label_mode_rsw_2 = new System.Windows.Forms.Label();
            this.label_mode_rsw_1 = new System.Windows.Forms.Label();
            this.label_mode_esw_2 = new System.Windows.Forms.Label();
            this.label_mode_esw_1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_sel_led = new System.Windows.Forms.Label();
            this.label_hold_tp_cur = new System.Windows.Forms.Label();
            this.label_hold_phase_cur = new System.Windows.Forms.Label();
            this.label_phase_cur = new System.Windows.Forms.Label();
            this.label_sel_decel_slope = new System.Windows.Forms.Label();
            this.label_sel_accel_slope = new System.Windows.Forms.Label();
            this.button_motor_test = new System.Windows.Forms.Button();
            this.label_line_2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_sel_max_freq = new System.Windows.Forms.Label();
            this.label_sel_stop_freq = new System.Windows.Forms.Label();
            this.label_sel_start_freq = new System.Windows.Forms.Label();
            this.label_sel_sp_freq = new System.Windows.Forms.Label();
            this.label_stp_mode = new System.Windows.Forms.Label();
            this.button_goref_after_esw = new System.Windows.Forms.Button();
            this.button_goref_to_esw = new System.Windows.Forms.Button();
            this.button_goref_to_offset = new System.Windows.Forms.Button();
            this.tb_goref_to_offset = new System.Windows.Forms.TextBox();
            this.tb_goref_after_esw = new System.Windows.Forms.TextBox();
            this.tb_goref_to_esw = new System.Windows.Forms.TextBox();
            this.comboBox_endsw_stopmode = new System.Windows.Forms.ComboBox();
            this.comboBox_invert_all_dir = new System.Windows.Forms.ComboBox();
            this.comboBox_mode_rsw_2 = new System.Windows.Forms.ComboBox();
            this.comboBox_mode_rsw_1 = new System.Windows.Forms.ComboBox();
            this.comboBox_mode_esw_2 = new System.Windows.Forms.ComboBox();
            this.comboBox_mode_esw_1 = new System.Windows.Forms.ComboBox();
            this.comboBox_sel_led = new System.Windows.Forms.ComboBox();
            this.button_sel_stop_freq = new System.Windows.Forms.Button();
            this.button_sel_start_freq = new System.Windows.Forms.Button();
            this.tb_hold_phase_cur = new System.Windows.Forms.TextBox();
            this.button_sel_sp_freq = new System.Windows.Forms.Button();
            this.button_save_eeprom = new System.Windows.Forms.Button();
            this.button_sel_max_freq = new System.Windows.Forms.Button();
            this.comboBox_stp_mode = new System.Windows.Forms.ComboBox();
            this.button_load_eeprom = new System.Windows.Forms.Button();
            this.tb_sel_sp_freq = new System.Windows.Forms.TextBox();
            this.tb_hold_tp_cur = new System.Windows.Forms.TextBox();
            this.button_set_motor_char = new System.Windows.Forms.Button();
            this.tb_sel_start_freq = new System.Windows.Forms.TextBox();
            this.tb_phase_cur = new System.Windows.Forms.TextBox();
            this.button_set_def_motor_char = new System.Windows.Forms.Button();
            this.button_phase_cur = new System.Windows.Forms.Button();
            this.tb_sel_stop_freq = new System.Windows.Forms.TextBox();
            this.comboBox_sel_accel_slope = new System.Windows.Forms.ComboBox();
            this.button_get_motor_char = new System.Windows.Forms.Button();
            this.button_hold_phase_cur = new System.Windows.Forms.Button();
            this.tb_sel_max_freq = new System.Windows.Forms.TextBox();
            this.comboBox_sel_decel_slope = new System.Windows.Forms.ComboBox();
            this.button_hold_tp_cur = new System.Windows.Forms.Button();
            this.Stepper.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_line_1
            // 
            this.label_line_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_line_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_line_1.Location = new System.Drawing.Point(4, 338);
            this.label_line_1.Name = "label_line_1";
            this.label_line_1.Size = new System.Drawing.Size(600, 2);
            this.label_line_1.TabIndex = 80;
            // 
            // Stepper
            // 
            this.Stepper.BackColor = System.Drawing.SystemColors.Window;
            this.Stepper.Controls.Add(this.button_endsw_stopmode);
            this.Stepper.Controls.Add(this.button_invert_all_dir);
            this.Stepper.Controls.Add(this.button_mode_rsw_2);
            this.Stepper.Controls.Add(this.button_mode_rsw_1);
            this.Stepper.Controls.Add(this.button_mode_esw_2);
            this.Stepper.Controls.Add(this.button_mode_esw_1);
            this.Stepper.Controls.Add(this.button_sel_led);
            this.Stepper.Controls.Add(this.button_sel_decel_slope);
            this.Stepper.Controls.Add(this.button_sel_accel_slope);
            this.Stepper.Controls.Add(this.button_stp_mode);
            this.Stepper.Controls.Add(this.button_erase_eeprom);
            this.Stepper.Controls.Add(this.label_goref_to_offset);
            this.Stepper.Controls.Add(this.label_goref_after_esw);
            this.Stepper.Controls.Add(this.label_goref_to_esw);
            this.Stepper.Controls.Add(this.label_endsw_stopmode);
            this.Stepper.Controls.Add(this.label_invert_all_dir);
            this.Stepper.Controls.Add(this.label_mode_rsw_2);
            this.Stepper.Controls.Add(this.label_mode_rsw_1);
            this.Stepper.Controls.Add(this.label_mode_esw_2);
            this.Stepper.Controls.Add(this.label_mode_esw_1);
            this.Stepper.Controls.Add(this.label2);
            this.Stepper.Controls.Add(this.label_sel_led);
            this.Stepper.Controls.Add(this.label_hold_tp_cur);
            this.Stepper.Controls.Add(this.label_hold_phase_cur);
            this.Stepper.Controls.Add(this.label_phase_cur);
            this.Stepper.Controls.Add(this.label_sel_decel_slope);
            this.Stepper.Controls.Add(this.label_sel_accel_slope);
            this.Stepper.Controls.Add(this.button_motor_test);
            this.Stepper.Controls.Add(this.label_line_2);
            this.Stepper.Controls.Add(this.label1);
            this.Stepper.Controls.Add(this.label_sel_max_freq);
            this.Stepper.Controls.Add(this.label_sel_stop_freq);
            this.Stepper.Controls.Add(this.label_sel_start_freq);
            this.Stepper.Controls.Add(this.label_sel_sp_freq);
            this.Stepper.Controls.Add(this.label_stp_mode);
            this.Stepper.Controls.Add(this.button_goref_after_esw);
            this.Stepper.Controls.Add(this.button_goref_to_esw);
            this.Stepper.Controls.Add(this.button_goref_to_offset);
            this.Stepper.Controls.Add(this.tb_goref_to_offset);
            this.Stepper.Controls.Add(this.tb_goref_after_esw);
            this.Stepper.Controls.Add(this.tb_goref_to_esw);
            this.Stepper.Controls.Add(this.comboBox_endsw_stopmode);
            this.Stepper.Controls.Add(this.comboBox_invert_all_dir);
            this.Stepper.Controls.Add(this.comboBox_mode_rsw_2);
            this.Stepper.Controls.Add(this.comboBox_mode_rsw_1);
            this.Stepper.Controls.Add(this.comboBox_mode_esw_2);
            this.Stepper.Controls.Add(this.comboBox_mode_esw_1);
            this.Stepper.Controls.Add(this.comboBox_sel_led);
            this.Stepper.Controls.Add(this.label_line_1);
            this.Stepper.Controls.Add(this.button_sel_stop_freq);
            this.Stepper.Controls.Add(this.button_sel_start_freq);
            this.Stepper.Controls.Add(this.tb_hold_phase_cur);
            this.Stepper.Controls.Add(this.button_sel_sp_freq);
            this.Stepper.Controls.Add(this.button_save_eeprom);
            this.Stepper.Controls.Add(this.button_sel_max_freq);
            this.Stepper.Controls.Add(this.comboBox_stp_mode);
            this.Stepper.Controls.Add(this.button_load_eeprom);
            this.Stepper.Controls.Add(this.tb_sel_sp_freq);
            this.Stepper.Controls.Add(this.tb_hold_tp_cur);
            this.Stepper.Controls.Add(this.button_set_motor_char);
            this.Stepper.Controls.Add(this.tb_sel_start_freq);
            this.Stepper.Controls.Add(this.tb_phase_cur);
            this.Stepper.Controls.Add(this.button_set_def_motor_char);
            this.Stepper.Controls.Add(this.button_phase_cur);
            this.Stepper.Controls.Add(this.tb_sel_stop_freq);
            this.Stepper.Controls.Add(this.comboBox_sel_accel_slope);
            this.Stepper.Controls.Add(this.button_get_motor_char);
            this.Stepper.Controls.Add(this.button_hold_phase_cur);
            this.Stepper.Controls.Add(this.tb_sel_max_freq);
            this.Stepper.Controls.Add(this.comboBox_sel_decel_slope);
            this.Stepper.Controls.Add(this.button_hold_tp_cur);
            this.Stepper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Stepper.Location = new System.Drawing.Point(13, 4);
            this.Stepper.Name = "Stepper";
            this.Stepper.Size = new System.Drawing.Size(609, 439);
            this.Stepper.TabIndex = 82;
            this.Stepper.TabStop = false;
            this.Stepper.Text = "Motor Characteristics";
            // 
            // button_endsw_stopmode
            // 
            this.button_endsw_stopmode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_endsw_stopmode.Location = new System.Drawing.Point(547, 224);
            this.button_endsw_stopmode.Name = "button_endsw_stopmode";
            this.button_endsw_stopmode.Size = new System.Drawing.Size(50, 23);
            this.button_endsw_stopmode.TabIndex = 168;
            this.button_endsw_stopmode.Text = "Set";
            this.button_endsw_stopmode.UseVisualStyleBackColor = true;
            this.button_endsw_stopmode.Click += new System.EventHandler(this.button_endsw_stopmode_Click);
            // 
            // button_invert_all_dir
            // 
            this.button_invert_all_dir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_invert_all_dir.Location = new System.Drawing.Point(547, 196);
            this.button_invert_all_dir.Name = "button_invert_all_dir";
            this.button_invert_all_dir.Size = new System.Drawing.Size(50, 23);
            this.button_invert_all_dir.TabIndex = 167;
            this.button_invert_all_dir.Text = "Set";
            this.button_invert_all_dir.UseVisualStyleBackColor = true;
            this.button_invert_all_dir.Click += new System.EventHandler(this.button_invert_all_dir_Click);
            // 
            // button_mode_rsw_2
            // 
            this.button_mode_rsw_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_mode_rsw_2.Location = new System.Drawing.Point(547, 170);
            this.button_mode_rsw_2.Name = "button_mode_rsw_2";
            this.button_mode_rsw_2.Size = new System.Drawing.Size(50, 23);
            this.button_mode_rsw_2.TabIndex = 166;
            this.button_mode_rsw_2.Text = "Set";
            this.button_mode_rsw_2.UseVisualStyleBackColor = true;
            this.button_mode_rsw_2.Click += new System.EventHandler(this.button_mode_rsw_2_Click);
            // 
            // button_mode_rsw_1
            // 
            this.button_mode_rsw_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_mode_rsw_1.Location = new System.Drawing.Point(547, 142);
            this.button_mode_rsw_1.Name = "button_mode_rsw_1";
            this.button_mode_rsw_1.Size = new System.Drawing.Size(50, 23);
            this.button_mode_rsw_1.TabIndex = 165;
            this.button_mode_rsw_1.Text = "Set";
            this.button_mode_rsw_1.UseVisualStyleBackColor = true;
            this.button_mode_rsw_1.Click += new System.EventHandler(this.button_mode_rsw_1_Click);
            // 
            // button_mode_esw_2
            // 
            this.button_mode_esw_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_mode_esw_2.Location = new System.Drawing.Point(547, 115);
            this.button_mode_esw_2.Name = "button_mode_esw_2";
            this.button_mode_esw_2.Size = new System.Drawing.Size(50, 23);
            this.button_mode_esw_2.TabIndex = 164;
            this.button_mode_esw_2.Text = "Set";
            this.button_mode_esw_2.UseVisualStyleBackColor = true;
            this.button_mode_esw_2.Click += new System.EventHandler(this.button_mode_esw_2_Click);
            // 
            // button_mode_esw_1
            // 
            this.button_mode_esw_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_mode_esw_1.Location = new System.Drawing.Point(547, 88);
            this.button_mode_esw_1.Name = "button_mode_esw_1";
            this.button_mode_esw_1.Size = new System.Drawing.Size(50, 23);
            this.button_mode_esw_1.TabIndex = 163;
            this.button_mode_esw_1.Text = "Set";
            this.button_mode_esw_1.UseVisualStyleBackColor = true;
            this.button_mode_esw_1.Click += new System.EventHandler(this.button_mode_esw_1_Click);
            // 
            // button_sel_led
            // 
            this.button_sel_led.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_sel_led.Location = new System.Drawing.Point(547, 61);
            this.button_sel_led.Name = "button_sel_led";
            this.button_sel_led.Size = new System.Drawing.Size(50, 23);
            this.button_sel_led.TabIndex = 162;
            this.button_sel_led.Text = "Set";
            this.button_sel_led.UseVisualStyleBackColor = true;
            this.button_sel_led.Click += new System.EventHandler(this.button_sel_led_Click);
            // 
            // button_sel_decel_slope
            // 
            this.button_sel_decel_slope.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_sel_decel_slope.Location = new System.Drawing.Point(253, 223);
            this.button_sel_decel_slope.Name = "button_sel_decel_slope";
            this.button_sel_decel_slope.Size = new System.Drawing.Size(50, 23);
            this.button_sel_decel_slope.TabIndex = 161;
            this.button_sel_decel_slope.Text = "Set";
            this.button_sel_decel_slope.UseVisualStyleBackColor = true;
            this.button_sel_decel_slope.Click += new System.EventHandler(this.button_sel_decel_slope_Click);
            // 
            // button_sel_accel_slope
            // 
            this.button_sel_accel_slope.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_sel_accel_slope.Location = new System.Drawing.Point(253, 197);
            this.button_sel_accel_slope.Name = "button_sel_accel_slope";
            this.button_sel_accel_slope.Size = new System.Drawing.Size(50, 23);
            this.button_sel_accel_slope.TabIndex = 160;
            this.button_sel_accel_slope.Text = "Set";
            this.button_sel_accel_slope.UseVisualStyleBackColor = true;
            this.button_sel_accel_slope.Click += new System.EventHandler(this.button_sel_accel_slope_Click);
            // 
            // button_stp_mode
            // 
            this.button_stp_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_stp_mode.Location = new System.Drawing.Point(253, 62);
            this.button_stp_mode.Name = "button_stp_mode";
            this.button_stp_mode.Size = new System.Drawing.Size(50, 23);
            this.button_stp_mode.TabIndex = 159;
            this.button_stp_mode.Tag = "0";
            this.button_stp_mode.Text = "Set";
            this.button_stp_mode.UseVisualStyleBackColor = true;
            this.button_stp_mode.Click += new System.EventHandler(this.button_stp_mode_Click);
            // 
            // button_erase_eeprom
            // 
            this.button_erase_eeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_erase_eeprom.Location = new System.Drawing.Point(7, 409);
            this.button_erase_eeprom.Name = "button_erase_eeprom";
            this.button_erase_eeprom.Size = new System.Drawing.Size(593, 24);
            this.button_erase_eeprom.TabIndex = 158;
            this.button_erase_eeprom.Text = "Erase EEPROM and Complete Firmware Default-Setting";
            this.button_erase_eeprom.UseVisualStyleBackColor = true;
            this.button_erase_eeprom.Click += new System.EventHandler(this.button_erase_eeprom_Click);
            // 
            // label_goref_to_offset
            // 
            this.label_goref_to_offset.AutoSize = true;
            this.label_goref_to_offset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_goref_to_offset.Location = new System.Drawing.Point(323, 307);
            this.label_goref_to_offset.Name = "label_goref_to_offset";
            this.label_goref_to_offset.Size = new System.Drawing.Size(100, 13);
            this.label_goref_to_offset.TabIndex = 157;
            this.label_goref_to_offset.Text = "GoRefFreq to offset";
            // 
            // label_goref_after_esw
            // 
            this.label_goref_after_esw.AutoSize = true;
            this.label_goref_after_esw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_goref_after_esw.Location = new System.Drawing.Point(323, 281);
            this.label_goref_after_esw.Name = "label_goref_after_esw";
            this.label_goref_after_esw.Size = new System.Drawing.Size(135, 13);
            this.label_goref_after_esw.TabIndex = 156;
            this.label_goref_after_esw.Text = "GoRefFreq after Endswitch";
            // 
            // label_goref_to_esw
            // 
            this.label_goref_to_esw.AutoSize = true;
            this.label_goref_to_esw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_goref_to_esw.Location = new System.Drawing.Point(323, 255);
            this.label_goref_to_esw.Name = "label_goref_to_esw";
            this.label_goref_to_esw.Size = new System.Drawing.Size(123, 13);
            this.label_goref_to_esw.TabIndex = 155;
            this.label_goref_to_esw.Text = "GoRefFreq to Endswitch";
            // 
            // label_endsw_stopmode
            // 
            this.label_endsw_stopmode.AutoSize = true;
            this.label_endsw_stopmode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_endsw_stopmode.Location = new System.Drawing.Point(323, 229);
            this.label_endsw_stopmode.Name = "label_endsw_stopmode";
            this.label_endsw_stopmode.Size = new System.Drawing.Size(107, 13);
            this.label_endsw_stopmode.TabIndex = 154;
            this.label_endsw_stopmode.Text = "Endswitch Stopmode";
            // 
            // label_invert_all_dir
            // 
            this.label_invert_all_dir.AutoSize = true;
            this.label_invert_all_dir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_invert_all_dir.Location = new System.Drawing.Point(323, 202);
            this.label_invert_all_dir.Name = "label_invert_all_dir";
            this.label_invert_all_dir.Size = new System.Drawing.Size(124, 13);
            this.label_invert_all_dir.TabIndex = 153;
            this.label_invert_all_dir.Text = "Invert all motor directions";
            // 
            // label_mode_rsw_2
            // 
            this.label_mode_rsw_2.AutoSize = true;
            this.label_mode_rsw_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_mode_rsw_2.Location = new System.Drawing.Point(323, 175);
            this.label_mode_rsw_2.Name = "label_mode_rsw_2";
            this.label_mode_rsw_2.Size = new System.Drawing.Size(124, 13);
            this.label_mode_rsw_2.TabIndex = 152;
            this.label_mode_rsw_2.Text = "Mode reference-switch 2";
            // 
            // label_mode_rsw_1
            // 
            this.label_mode_rsw_1.AutoSize = true;
            this.label_mode_rsw_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_mode_rsw_1.Location = new System.Drawing.Point(323, 147);
            this.label_mode_rsw_1.Name = "label_mode_rsw_1";
            this.label_mode_rsw_1.Size = new System.Drawing.Size(124, 13);
            this.label_mode_rsw_1.TabIndex = 151;
            this.label_mode_rsw_1.Text = "Mode reference-switch 1";
            // 
            // label_mode_esw_2
            // 
            this.label_mode_esw_2.AutoSize = true;
            this.label_mode_esw_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_mode_esw_2.Location = new System.Drawing.Point(323, 121);
            this.label_mode_esw_2.Name = "label_mode_esw_2";
            this.label_mode_esw_2.Size = new System.Drawing.Size(97, 13);
            this.label_mode_esw_2.TabIndex = 150;
            this.label_mode_esw_2.Text = "Mode end-switch 2";
            // 
            // label_mode_esw_1
            // 
            this.label_mode_esw_1.AutoSize = true;
            this.label_mode_esw_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_mode_esw_1.Location = new System.Drawing.Point(323, 93);
            this.label_mode_esw_1.Name = "label_mode_esw_1";
            this.label_mode_esw_1.Size = new System.Drawing.Size(97, 13);
            this.label_mode_esw_1.TabIndex = 149;
            this.label_mode_esw_1.Text = "Mode end-switch 1";
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(313, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(3, 280);
            this.label2.TabIndex = 148;
            // 
            // label_sel_led
            // 
            this.label_sel_led.AutoSize = true;
            this.label_sel_led.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_sel_led.Location = new System.Drawing.Point(323, 67);
            this.label_sel_led.Name = "label_sel_led";
            this.label_sel_led.Size = new System.Drawing.Size(91, 13);
            this.label_sel_led.TabIndex = 147;
            this.label_sel_led.Text = "Select LED-Mode";
            // 
            // label_hold_tp_cur
            // 
            this.label_hold_tp_cur.AutoSize = true;
            this.label_hold_tp_cur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_hold_tp_cur.Location = new System.Drawing.Point(7, 307);
            this.label_hold_tp_cur.Name = "label_hold_tp_cur";
            this.label_hold_tp_cur.Size = new System.Drawing.Size(155, 13);
            this.label_hold_tp_cur.TabIndex = 146;
            this.label_hold_tp_cur.Text = "Hold time/phase current [msec]";
            // 
            // label_hold_phase_cur
            // 
            this.label_hold_phase_cur.AutoSize = true;
            this.label_hold_phase_cur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_hold_phase_cur.Location = new System.Drawing.Point(7, 281);
            this.label_hold_phase_cur.Name = "label_hold_phase_cur";
            this.label_hold_phase_cur.Size = new System.Drawing.Size(121, 13);
            this.label_hold_phase_cur.TabIndex = 145;
            this.label_hold_phase_cur.Text = "Hold phase current [mA]";
            // 
            // label_phase_cur
            // 
            this.label_phase_cur.AutoSize = true;
            this.label_phase_cur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_phase_cur.Location = new System.Drawing.Point(7, 255);
            this.label_phase_cur.Name = "label_phase_cur";
            this.label_phase_cur.Size = new System.Drawing.Size(97, 13);
            this.label_phase_cur.TabIndex = 144;
            this.label_phase_cur.Text = "Phase current [mA]";
            // 
            // label_sel_decel_slope
            // 
            this.label_sel_decel_slope.AutoSize = true;
            this.label_sel_decel_slope.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_sel_decel_slope.Location = new System.Drawing.Point(7, 229);
            this.label_sel_decel_slope.Name = "label_sel_decel_slope";
            this.label_sel_decel_slope.Size = new System.Drawing.Size(126, 13);
            this.label_sel_decel_slope.TabIndex = 143;
            this.label_sel_decel_slope.Text = "Select decelaration slope";
            // 
            // label_sel_accel_slope
            // 
            this.label_sel_accel_slope.AutoSize = true;
            this.label_sel_accel_slope.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_sel_accel_slope.Location = new System.Drawing.Point(7, 202);
            this.label_sel_accel_slope.Name = "label_sel_accel_slope";
            this.label_sel_accel_slope.Size = new System.Drawing.Size(126, 13);
            this.label_sel_accel_slope.TabIndex = 142;
            this.label_sel_accel_slope.Text = "Select accelaration slope";
            // 
            // button_motor_test
            // 
            this.button_motor_test.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_motor_test.Location = new System.Drawing.Point(7, 21);
            this.button_motor_test.Name = "button_motor_test";
            this.button_motor_test.Size = new System.Drawing.Size(594, 24);
            this.button_motor_test.TabIndex = 141;
            this.button_motor_test.Text = "Motor test";
            this.button_motor_test.UseVisualStyleBackColor = true;
            this.button_motor_test.Click += new System.EventHandler(this.button_motor_test_Click);
            // 
            // label_line_2
            // 
            this.label_line_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_line_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_line_2.Location = new System.Drawing.Point(4, 48);
            this.label_line_2.Name = "label_line_2";
            this.label_line_2.Size = new System.Drawing.Size(600, 2);
            this.label_line_2.TabIndex = 138;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(600, 2);
            this.label1.TabIndex = 137;
            // 
            // label_sel_max_freq
            // 
            this.label_sel_max_freq.AutoSize = true;
            this.label_sel_max_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_sel_max_freq.Location = new System.Drawing.Point(7, 175);
            this.label_sel_max_freq.Name = "label_sel_max_freq";
            this.label_sel_max_freq.Size = new System.Drawing.Size(109, 13);
            this.label_sel_max_freq.TabIndex = 105;
            this.label_sel_max_freq.Text = "Select max-frequency";
            // 
            // label_sel_stop_freq
            // 
            this.label_sel_stop_freq.AutoSize = true;
            this.label_sel_stop_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_sel_stop_freq.Location = new System.Drawing.Point(7, 147);
            this.label_sel_stop_freq.Name = "label_sel_stop_freq";
            this.label_sel_stop_freq.Size = new System.Drawing.Size(110, 13);
            this.label_sel_stop_freq.TabIndex = 104;
            this.label_sel_stop_freq.Text = "Select stop-frequency";
            // 
            // label_sel_start_freq
            // 
            this.label_sel_start_freq.AutoSize = true;
            this.label_sel_start_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_sel_start_freq.Location = new System.Drawing.Point(7, 121);
            this.label_sel_start_freq.Name = "label_sel_start_freq";
            this.label_sel_start_freq.Size = new System.Drawing.Size(110, 13);
            this.label_sel_start_freq.TabIndex = 103;
            this.label_sel_start_freq.Text = "Select start-frequency";
            // 
            // label_sel_sp_freq
            // 
            this.label_sel_sp_freq.AutoSize = true;
            this.label_sel_sp_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_sel_sp_freq.Location = new System.Drawing.Point(7, 93);
            this.label_sel_sp_freq.Name = "label_sel_sp_freq";
            this.label_sel_sp_freq.Size = new System.Drawing.Size(149, 13);
            this.label_sel_sp_freq.TabIndex = 102;
            this.label_sel_sp_freq.Text = "Select speed for go-frequency";
            // 
            // label_stp_mode
            // 
            this.label_stp_mode.AutoSize = true;
            this.label_stp_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_stp_mode.Location = new System.Drawing.Point(7, 67);
            this.label_stp_mode.Name = "label_stp_mode";
            this.label_stp_mode.Size = new System.Drawing.Size(67, 13);
            this.label_stp_mode.TabIndex = 101;
            this.label_stp_mode.Text = "STEPMODE";
            // 
            // button_goref_after_esw
            // 
            this.button_goref_after_esw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_goref_after_esw.Location = new System.Drawing.Point(547, 276);
            this.button_goref_after_esw.Name = "button_goref_after_esw";
            this.button_goref_after_esw.Size = new System.Drawing.Size(50, 23);
            this.button_goref_after_esw.TabIndex = 99;
            this.button_goref_after_esw.Text = "Set";
            this.button_goref_after_esw.UseVisualStyleBackColor = true;
            this.button_goref_after_esw.Click += new System.EventHandler(this.button_goref_after_esw_Click);
            // 
            // button_goref_to_esw
            // 
            this.button_goref_to_esw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_goref_to_esw.Location = new System.Drawing.Point(547, 250);
            this.button_goref_to_esw.Name = "button_goref_to_esw";
            this.button_goref_to_esw.Size = new System.Drawing.Size(50, 23);
            this.button_goref_to_esw.TabIndex = 98;
            this.button_goref_to_esw.Text = "Set";
            this.button_goref_to_esw.UseVisualStyleBackColor = true;
            this.button_goref_to_esw.Click += new System.EventHandler(this.button_goref_to_esw_Click);
            // 
            // button_goref_to_offset
            // 
            this.button_goref_to_offset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_goref_to_offset.Location = new System.Drawing.Point(547, 302);
            this.button_goref_to_offset.Name = "button_goref_to_offset";
            this.button_goref_to_offset.Size = new System.Drawing.Size(50, 23);
            this.button_goref_to_offset.TabIndex = 100;
            this.button_goref_to_offset.Text = "Set";
            this.button_goref_to_offset.UseVisualStyleBackColor = true;
            this.button_goref_to_offset.Click += new System.EventHandler(this.button_goref_to_offset_Click);
            // 
            // tb_goref_to_offset
            // 
            this.tb_goref_to_offset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_goref_to_offset.Location = new System.Drawing.Point(461, 303);
            this.tb_goref_to_offset.Name = "tb_goref_to_offset";
            this.tb_goref_to_offset.Size = new System.Drawing.Size(80, 20);
            this.tb_goref_to_offset.TabIndex = 90;
            this.tb_goref_to_offset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressEvent);
            // 
            // tb_goref_after_esw
            // 
            this.tb_goref_after_esw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_goref_after_esw.Location = new System.Drawing.Point(461, 277);
            this.tb_goref_after_esw.Name = "tb_goref_after_esw";
            this.tb_goref_after_esw.Size = new System.Drawing.Size(80, 20);
            this.tb_goref_after_esw.TabIndex = 89;
            this.tb_goref_after_esw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressEvent);
            // 
            // tb_goref_to_esw
            // 
            this.tb_goref_to_esw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_goref_to_esw.Location = new System.Drawing.Point(461, 251);
            this.tb_goref_to_esw.Name = "tb_goref_to_esw";
            this.tb_goref_to_esw.Size = new System.Drawing.Size(80, 20);
            this.tb_goref_to_esw.TabIndex = 88;
            this.tb_goref_to_esw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressEvent);
            // 
            // comboBox_endsw_stopmode
            // 
            this.comboBox_endsw_stopmode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_endsw_stopmode.FormattingEnabled = true;
            this.comboBox_endsw_stopmode.Location = new System.Drawing.Point(461, 225);
            this.comboBox_endsw_stopmode.Name = "comboBox_endsw_stopmode";
            this.comboBox_endsw_stopmode.Size = new System.Drawing.Size(80, 21);
            this.comboBox_endsw_stopmode.TabIndex = 87;
            // 
            // comboBox_invert_all_dir
            // 
            this.comboBox_invert_all_dir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_invert_all_dir.FormattingEnabled = true;
            this.comboBox_invert_all_dir.Location = new System.Drawing.Point(461, 198);
            this.comboBox_invert_all_dir.Name = "comboBox_invert_all_dir";
            this.comboBox_invert_all_dir.Size = new System.Drawing.Size(80, 21);
            this.comboBox_invert_all_dir.TabIndex = 86;
            // 
            // comboBox_mode_rsw_2
            // 
            this.comboBox_mode_rsw_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_mode_rsw_2.FormattingEnabled = true;
            this.comboBox_mode_rsw_2.Location = new System.Drawing.Point(461, 171);
            this.comboBox_mode_rsw_2.Name = "comboBox_mode_rsw_2";
            this.comboBox_mode_rsw_2.Size = new System.Drawing.Size(80, 21);
            this.comboBox_mode_rsw_2.TabIndex = 85;
            // 
            // comboBox_mode_rsw_1
            // 
            this.comboBox_mode_rsw_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_mode_rsw_1.FormattingEnabled = true;
            this.comboBox_mode_rsw_1.Location = new System.Drawing.Point(461, 143);
            this.comboBox_mode_rsw_1.Name = "comboBox_mode_rsw_1";
            this.comboBox_mode_rsw_1.Size = new System.Drawing.Size(80, 21);
            this.comboBox_mode_rsw_1.TabIndex = 84;
            // 
            // comboBox_mode_esw_2
            // 
            this.comboBox_mode_esw_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_mode_esw_2.FormattingEnabled = true;
            this.comboBox_mode_esw_2.Location = new System.Drawing.Point(461, 117);
            this.comboBox_mode_esw_2.Name = "comboBox_mode_esw_2";
            this.comboBox_mode_esw_2.Size = new System.Drawing.Size(80, 21);
            this.comboBox_mode_esw_2.TabIndex = 83;
            // 
            // comboBox_mode_esw_1
            // 
            this.comboBox_mode_esw_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_mode_esw_1.FormattingEnabled = true;
            this.comboBox_mode_esw_1.Location = new System.Drawing.Point(461, 89);
            this.comboBox_mode_esw_1.Name = "comboBox_mode_esw_1";
            this.comboBox_mode_esw_1.Size = new System.Drawing.Size(80, 21);
            this.comboBox_mode_esw_1.TabIndex = 82;
            // 
            // comboBox_sel_led
            // 
            this.comboBox_sel_led.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_sel_led.FormattingEnabled = true;
            this.comboBox_sel_led.Location = new System.Drawing.Point(461, 63);
            this.comboBox_sel_led.Name = "comboBox_sel_led";
            this.comboBox_sel_led.Size = new System.Drawing.Size(80, 21);
            this.comboBox_sel_led.TabIndex = 81;
            // 
            // button_sel_stop_freq
            // 
            this.button_sel_stop_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_sel_stop_freq.Location = new System.Drawing.Point(253, 142);
            this.button_sel_stop_freq.Name = "button_sel_stop_freq";
            this.button_sel_stop_freq.Size = new System.Drawing.Size(50, 23);
            this.button_sel_stop_freq.TabIndex = 13;
            this.button_sel_stop_freq.Text = "Set";
            this.button_sel_stop_freq.UseVisualStyleBackColor = true;
            this.button_sel_stop_freq.Click += new System.EventHandler(this.button_sel_stop_freq_Click);
            // 
            // button_sel_start_freq
            // 
            this.button_sel_start_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_sel_start_freq.Location = new System.Drawing.Point(253, 116);
            this.button_sel_start_freq.Name = "button_sel_start_freq";
            this.button_sel_start_freq.Size = new System.Drawing.Size(50, 23);
            this.button_sel_start_freq.TabIndex = 12;
            this.button_sel_start_freq.Tag = "2";
            this.button_sel_start_freq.Text = "Set";
            this.button_sel_start_freq.UseVisualStyleBackColor = true;
            this.button_sel_start_freq.Click += new System.EventHandler(this.button_sel_start_freq_Click);
            // 
            // tb_hold_phase_cur
            // 
            this.tb_hold_phase_cur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_hold_phase_cur.Location = new System.Drawing.Point(167, 277);
            this.tb_hold_phase_cur.Name = "tb_hold_phase_cur";
            this.tb_hold_phase_cur.Size = new System.Drawing.Size(80, 20);
            this.tb_hold_phase_cur.TabIndex = 8;
            this.tb_hold_phase_cur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressEvent);
            // 
            // button_sel_sp_freq
            // 
            this.button_sel_sp_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_sel_sp_freq.Location = new System.Drawing.Point(253, 88);
            this.button_sel_sp_freq.Name = "button_sel_sp_freq";
            this.button_sel_sp_freq.Size = new System.Drawing.Size(50, 23);
            this.button_sel_sp_freq.TabIndex = 11;
            this.button_sel_sp_freq.Tag = "1";
            this.button_sel_sp_freq.Text = "Set";
            this.button_sel_sp_freq.UseVisualStyleBackColor = true;
            this.button_sel_sp_freq.Click += new System.EventHandler(this.button_sel_sp_freq_Click);
            // 
            // button_save_eeprom
            // 
            this.button_save_eeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_save_eeprom.Location = new System.Drawing.Point(320, 378);
            this.button_save_eeprom.Name = "button_save_eeprom";
            this.button_save_eeprom.Size = new System.Drawing.Size(280, 24);
            this.button_save_eeprom.TabIndex = 24;
            this.button_save_eeprom.Text = "Save Characteristics to EEPROM";
            this.button_save_eeprom.UseVisualStyleBackColor = true;
            this.button_save_eeprom.Click += new System.EventHandler(this.button_save_eeprom_Click);
            // 
            // button_sel_max_freq
            // 
            this.button_sel_max_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_sel_max_freq.Location = new System.Drawing.Point(253, 170);
            this.button_sel_max_freq.Name = "button_sel_max_freq";
            this.button_sel_max_freq.Size = new System.Drawing.Size(50, 23);
            this.button_sel_max_freq.TabIndex = 14;
            this.button_sel_max_freq.Text = "Set";
            this.button_sel_max_freq.UseVisualStyleBackColor = true;
            this.button_sel_max_freq.Click += new System.EventHandler(this.button_sel_max_freq_Click);
            // 
            // comboBox_stp_mode
            // 
            this.comboBox_stp_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_stp_mode.FormattingEnabled = true;
            this.comboBox_stp_mode.Location = new System.Drawing.Point(167, 63);
            this.comboBox_stp_mode.Name = "comboBox_stp_mode";
            this.comboBox_stp_mode.Size = new System.Drawing.Size(80, 21);
            this.comboBox_stp_mode.TabIndex = 0;
            // 
            // button_load_eeprom
            // 
            this.button_load_eeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_load_eeprom.Location = new System.Drawing.Point(7, 378);
            this.button_load_eeprom.Name = "button_load_eeprom";
            this.button_load_eeprom.Size = new System.Drawing.Size(280, 24);
            this.button_load_eeprom.TabIndex = 23;
            this.button_load_eeprom.Text = "Load Characteristics from EEPROM";
            this.button_load_eeprom.UseVisualStyleBackColor = true;
            this.button_load_eeprom.Click += new System.EventHandler(this.button_load_eeprom_Click);
            // 
            // tb_sel_sp_freq
            // 
            this.tb_sel_sp_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_sel_sp_freq.Location = new System.Drawing.Point(167, 89);
            this.tb_sel_sp_freq.Name = "tb_sel_sp_freq";
            this.tb_sel_sp_freq.Size = new System.Drawing.Size(80, 20);
            this.tb_sel_sp_freq.TabIndex = 1;
            this.tb_sel_sp_freq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressEvent);
            // 
            // tb_hold_tp_cur
            // 
            this.tb_hold_tp_cur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_hold_tp_cur.Location = new System.Drawing.Point(167, 303);
            this.tb_hold_tp_cur.Name = "tb_hold_tp_cur";
            this.tb_hold_tp_cur.Size = new System.Drawing.Size(80, 20);
            this.tb_hold_tp_cur.TabIndex = 9;
            this.tb_hold_tp_cur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressEvent);
            // 
            // button_set_motor_char
            // 
            this.button_set_motor_char.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_set_motor_char.Location = new System.Drawing.Point(209, 346);
            this.button_set_motor_char.Name = "button_set_motor_char";
            this.button_set_motor_char.Size = new System.Drawing.Size(190, 24);
            this.button_set_motor_char.TabIndex = 22;
            this.button_set_motor_char.Text = "Set all  Motor Characteristics";
            this.button_set_motor_char.UseVisualStyleBackColor = true;
            this.button_set_motor_char.Click += new System.EventHandler(this.button_set_motor_char_Click);
            // 
            // tb_sel_start_freq
            // 
            this.tb_sel_start_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_sel_start_freq.Location = new System.Drawing.Point(167, 117);
            this.tb_sel_start_freq.Name = "tb_sel_start_freq";
            this.tb_sel_start_freq.Size = new System.Drawing.Size(80, 20);
            this.tb_sel_start_freq.TabIndex = 2;
            this.tb_sel_start_freq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressEvent);
            // 
            // tb_phase_cur
            // 
            this.tb_phase_cur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_phase_cur.Location = new System.Drawing.Point(167, 251);
            this.tb_phase_cur.Name = "tb_phase_cur";
            this.tb_phase_cur.Size = new System.Drawing.Size(80, 20);
            this.tb_phase_cur.TabIndex = 7;
            this.tb_phase_cur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressEvent);
            // 
            // button_set_def_motor_char
            // 
            this.button_set_def_motor_char.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_set_def_motor_char.Location = new System.Drawing.Point(410, 346);
            this.button_set_def_motor_char.Name = "button_set_def_motor_char";
            this.button_set_def_motor_char.Size = new System.Drawing.Size(190, 24);
            this.button_set_def_motor_char.TabIndex = 21;
            this.button_set_def_motor_char.Text = "Set default  Motor Characteristics";
            this.button_set_def_motor_char.UseVisualStyleBackColor = true;
            this.button_set_def_motor_char.Click += new System.EventHandler(this.button_set_def_motor_char_Click);
            // 
            // button_phase_cur
            // 
            this.button_phase_cur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_phase_cur.Location = new System.Drawing.Point(253, 250);
            this.button_phase_cur.Name = "button_phase_cur";
            this.button_phase_cur.Size = new System.Drawing.Size(50, 23);
            this.button_phase_cur.TabIndex = 17;
            this.button_phase_cur.Text = "Set";
            this.button_phase_cur.UseVisualStyleBackColor = true;
            this.button_phase_cur.Click += new System.EventHandler(this.button_phase_cur_Click);
            // 
            // tb_sel_stop_freq
            // 
            this.tb_sel_stop_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_sel_stop_freq.Location = new System.Drawing.Point(167, 143);
            this.tb_sel_stop_freq.Name = "tb_sel_stop_freq";
            this.tb_sel_stop_freq.Size = new System.Drawing.Size(80, 20);
            this.tb_sel_stop_freq.TabIndex = 3;
            this.tb_sel_stop_freq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressEvent);
            // 
            // comboBox_sel_accel_slope
            // 
            this.comboBox_sel_accel_slope.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_sel_accel_slope.FormattingEnabled = true;
            this.comboBox_sel_accel_slope.Location = new System.Drawing.Point(167, 198);
            this.comboBox_sel_accel_slope.Name = "comboBox_sel_accel_slope";
            this.comboBox_sel_accel_slope.Size = new System.Drawing.Size(80, 21);
            this.comboBox_sel_accel_slope.TabIndex = 6;
            // 
            // button_get_motor_char
            // 
            this.button_get_motor_char.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_get_motor_char.Location = new System.Drawing.Point(7, 346);
            this.button_get_motor_char.Name = "button_get_motor_char";
            this.button_get_motor_char.Size = new System.Drawing.Size(190, 24);
            this.button_get_motor_char.TabIndex = 20;
            this.button_get_motor_char.Text = "Get Characteristics from Motor";
            this.button_get_motor_char.UseVisualStyleBackColor = true;
            this.button_get_motor_char.Click += new System.EventHandler(this.button_get_motor_char_Click);
            // 
            // button_hold_phase_cur
            // 
            this.button_hold_phase_cur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_hold_phase_cur.Location = new System.Drawing.Point(253, 276);
            this.button_hold_phase_cur.Name = "button_hold_phase_cur";
            this.button_hold_phase_cur.Size = new System.Drawing.Size(50, 23);
            this.button_hold_phase_cur.TabIndex = 18;
            this.button_hold_phase_cur.Text = "Set";
            this.button_hold_phase_cur.UseVisualStyleBackColor = true;
            this.button_hold_phase_cur.Click += new System.EventHandler(this.button_hold_phase_cur_Click);
            // 
            // tb_sel_max_freq
            // 
            this.tb_sel_max_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_sel_max_freq.Location = new System.Drawing.Point(167, 171);
            this.tb_sel_max_freq.Name = "tb_sel_max_freq";
            this.tb_sel_max_freq.Size = new System.Drawing.Size(80, 20);
            this.tb_sel_max_freq.TabIndex = 4;
            this.tb_sel_max_freq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressEvent);
            // 
            // comboBox_sel_decel_slope
            // 
            this.comboBox_sel_decel_slope.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_sel_decel_slope.FormattingEnabled = true;
            this.comboBox_sel_decel_slope.Location = new System.Drawing.Point(167, 225);
            this.comboBox_sel_decel_slope.Name = "comboBox_sel_decel_slope";
            this.comboBox_sel_decel_slope.Size = new System.Drawing.Size(80, 21);
            this.comboBox_sel_decel_slope.TabIndex = 5;
            // 
            // button_hold_tp_cur
            // 
            this.button_hold_tp_cur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_hold_tp_cur.Location = new System.Drawing.Point(253, 302);
            this.button_hold_tp_cur.Name = "button_hold_tp_cur";
            this.button_hold_tp_cur.Size = new System.Drawing.Size(50, 23);
            this.button_hold_tp_cur.TabIndex = 19;
            this.button_hold_tp_cur.Text = "Set";
            this.button_hold_tp_cur.UseVisualStyleBackColor = true;
            this.button_hold_tp_cur.Click += new System.EventHandler(this.button_hold_tp_cur_Click);
            // 
            // FormStepperCharacteristics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(635, 446);
            this.Controls.Add(this.Stepper);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormStepperCharacteristics";
            this.Text = "Motor Characteristics";
            this.Stepper.ResumeLayout(false);
            this.Stepper.PerformLayout();
            this.ResumeLayout(false);

    }
    #endregion
}
