/*
 * Reads and writes the settings of one stepper motor through DeLib.DeLibNET.DapiStepperCommand,
 * addressing the motor with the stored handle and motor number. Each setting has a fixed parameter
 * number from 1 to 20. set_val_Motorcharacteristic reads all twenty and puts each value into its
 * text box, or uses it as the selected index of its combo box. Each Set button sends one parameter
 * number together with the value from its control. The combo item lists are built in the
 * constructor before the first read, because a combo's item position is the value that goes to and
 * from the device. Set-all replays every Set button, and defaults, load and erase re-read the
 * device afterwards.
 */
using System;
using System.Windows.Forms;

public partial class FormStepperCharacteristics : Form
{
    private FormStepper formStepper;

    
    private uint amount_channel_stepper;
    /// <summary>
    /// Device handle passed unchanged to every DapiStepperCommand call in this form.
    /// </summary>
    private uint handle;
    /// <summary>
    /// Motor number passed to every DapiStepperCommand call, so all reads and writes address this
    /// one motor.
    /// </summary>
    private uint motor;
    /// <summary>
    /// Scratch field holding the parameter number during set_val_Motorcharacteristic;
    /// getMotorcharacteristic's own parameter of the same name shadows it.
    /// </summary>
    private uint mode;
    /// <summary>
    /// Set by each Set handler to the parameter number just before calling setMotorcharacteristic,
    /// whose parameters shadow this field and par2.
    /// </summary>
    private uint par1;

    private uint par2;

    public uint stopmode;

    private Label label_line_1;
    private GroupBox Stepper;
    private TextBox tb_sel_max_freq;
    private TextBox tb_sel_stop_freq;
    private TextBox tb_sel_start_freq;
    private TextBox tb_sel_sp_freq;
    public ComboBox comboBox_stp_mode;
    private Button button_sel_max_freq;
    private Button button_sel_stop_freq;
    private Button button_sel_start_freq;
    private Button button_sel_sp_freq;
    private TextBox tb_hold_tp_cur;
    private TextBox tb_hold_phase_cur;
    private TextBox tb_phase_cur;
    private ComboBox comboBox_sel_accel_slope;
    private ComboBox comboBox_sel_decel_slope;
    private Button button_hold_tp_cur;
    private Button button_hold_phase_cur;
    private Button button_phase_cur;
    private Button button_save_eeprom;
    private Button button_load_eeprom;
    private Button button_set_motor_char;
    private Button button_set_def_motor_char;
    private Button button_get_motor_char;
    private TextBox tb_goref_to_offset;
    private TextBox tb_goref_after_esw;
    private TextBox tb_goref_to_esw;
    private ComboBox comboBox_invert_all_dir;
    private ComboBox comboBox_mode_rsw_2;
    private ComboBox comboBox_mode_rsw_1;
    private ComboBox comboBox_mode_esw_2;
    private ComboBox comboBox_mode_esw_1;
    private ComboBox comboBox_sel_led;
    private Button button_goref_after_esw;
    private Button button_goref_to_esw;
    private Button button_goref_to_offset;
    private Label label_stp_mode;
    private Label label_sel_start_freq;
    private Label label_sel_sp_freq;
    private Label label_sel_max_freq;
    private Label label_sel_stop_freq;
    private Label label_line_2;
    private Label label1;
    private Button button_motor_test;
    private Label label_sel_accel_slope;
    private Label label_sel_decel_slope;
    private Label label_hold_tp_cur;
    private Label label_hold_phase_cur;
    private Label label_phase_cur;
    private Label label2;
    private Label label_sel_led;
    private Label label_mode_rsw_1;
    private Label label_mode_esw_2;
    private Label label_mode_esw_1;
    private Label label_endsw_stopmode;
    private Label label_invert_all_dir;
    private Label label_mode_rsw_2;
    private Label label_goref_to_offset;
    private Label label_goref_after_esw;
    private Label label_goref_to_esw;
    private Button button_erase_eeprom;
    public ComboBox comboBox_endsw_stopmode;
    private Button button_stp_mode;
    private Button button_sel_decel_slope;
    private Button button_sel_accel_slope;
    private Button button_endsw_stopmode;
    private Button button_invert_all_dir;
    private Button button_mode_rsw_2;
    private Button button_mode_rsw_1;
    private Button button_mode_esw_2;
    private Button button_mode_esw_1;
    private Button button_sel_led;


    public FormStepperCharacteristics(FormStepper _formStepper, uint _handle, uint _amount_channel_stepper, uint _motor)
    {

        // Must run first: it creates the combo boxes and text boxes that the rest of the
        // constructor fills.
        InitializeComponent();

        formStepper = _formStepper;

        handle = _handle;
        motor = _motor;
        amount_channel_stepper = _amount_channel_stepper;

        //Stepmode ///////////////////////////////////////////////////////////

        comboBox_stp_mode.Items.Add("FULL");
        // Item position is the value sent and read back: 0 FULL, 1 HALF, 2 1/4, 3 1/8, 4 1/16.
        comboBox_stp_mode.Items.Add("HALF");
        comboBox_stp_mode.Items.Add("1/4");
        comboBox_stp_mode.Items.Add("1/8");
        comboBox_stp_mode.Items.Add("1/16");
        //Acceleration & Deceleration Slope //////////////////////////////////
        for (int i = 0; i <= 50; i++)
        {
            // Index and displayed text are the same number, so selecting "7" sends 7; the range is
            // 0 to 50, 51 items.
            comboBox_sel_accel_slope.Items.Add(i.ToString());
        }

        // Same 0 to 50 list as the acceleration slope, kept separately so each combo has its own
        // items.
        for (int i = 0; i <= 50; i++)
        {
            comboBox_sel_decel_slope.Items.Add(i.ToString());
        }
        // The leading digit of each entry equals its index, which is the value parameter 11
        // carries.
        comboBox_sel_led.Items.Add("0: Move");
        comboBox_sel_led.Items.Add("1: Don't move");
        comboBox_sel_led.Items.Add("2: End Switch 1");
        comboBox_sel_led.Items.Add("3: End Switch 2");
        comboBox_sel_led.Items.Add("4: Ref Switch 1");
        comboBox_sel_led.Items.Add("5: Ref Switch 2");

        comboBox_mode_esw_1.Items.Add("Normal");
        comboBox_mode_esw_1.Items.Add("Invert");

        comboBox_mode_esw_2.Items.Add("Normal");
        comboBox_mode_esw_2.Items.Add("Invert");

        comboBox_mode_rsw_1.Items.Add("Normal");
        comboBox_mode_rsw_1.Items.Add("Invert");

        comboBox_mode_rsw_2.Items.Add("Normal");
        comboBox_mode_rsw_2.Items.Add("Invert");

        comboBox_invert_all_dir.Items.Add("NO");
        comboBox_invert_all_dir.Items.Add("YES");

        comboBox_endsw_stopmode.Items.Add("Full Stop");
        comboBox_endsw_stopmode.Items.Add("Stop with slope");

        // Items must already exist here, since the device values become SelectedIndex. A read
        // value outside a combo's item count makes the SelectedIndex setter throw
        // ArgumentOutOfRangeException, and the form then fails to open.
        set_val_Motorcharacteristic();
    }

    private void button_motor_test_Click(object sender, EventArgs e)
    {
        // Only closes this dialog; it sends nothing to the device.
        Close();
    }

    private void button_sel_sp_freq_Click(object sender, EventArgs e)
    {
        // Text-box settings use parameter numbers 2 to 5, 8 to 10 and 18 to 20, and combo settings
        // use 1, 6, 7 and 11 to 17. Each number must match the one set_val_Motorcharacteristic
        // reads into the same control.
        par1 = 2;
        // Convert.ToUInt32 throws FormatException on empty text and OverflowException above
        // 4294967295, and then nothing is sent.
        par2 = System.Convert.ToUInt32(tb_sel_sp_freq.Text);
        setMotorcharacteristic(par1, par2);
    }

    private void button_sel_start_freq_Click(object sender, EventArgs e)
    {
        par1 = 3;
        par2 = System.Convert.ToUInt32(tb_sel_start_freq.Text);
        setMotorcharacteristic(par1, par2);
    }

    private void button_sel_stop_freq_Click(object sender, EventArgs e)
    {
        par1 = 4;
        par2 = System.Convert.ToUInt32(tb_sel_stop_freq.Text);
        setMotorcharacteristic(par1, par2);
    }

    private void button_sel_max_freq_Click(object sender, EventArgs e)
    {
        par1 = 5;
        par2 = System.Convert.ToUInt32(tb_sel_max_freq.Text);
        setMotorcharacteristic(par1, par2);
    }

    private void button_phase_cur_Click(object sender, EventArgs e)
    {
        par1 = 8;
        par2 = System.Convert.ToUInt32(tb_phase_cur.Text);
        setMotorcharacteristic(par1, par2);
    }

    private void button_hold_phase_cur_Click(object sender, EventArgs e)
    {
        par1 = 9;
        par2 = System.Convert.ToUInt32(tb_hold_phase_cur.Text);
        setMotorcharacteristic(par1, par2);
    }

    private void button_hold_tp_cur_Click(object sender, EventArgs e)
    {
        par1 = 10;
        par2 = System.Convert.ToUInt32(tb_hold_tp_cur.Text);
        setMotorcharacteristic(par1, par2);
    }

    private void button_goref_to_esw_Click(object sender, EventArgs e)
    {
        par1 = 18;
        par2 = System.Convert.ToUInt32(tb_goref_to_esw.Text);
        setMotorcharacteristic(par1, par2);
    }

    private void button_goref_after_esw_Click(object sender, EventArgs e)
    {
        par1 = 19;
        par2 = System.Convert.ToUInt32(tb_goref_after_esw.Text);
        setMotorcharacteristic(par1, par2);
    }

    private void button_goref_to_offset_Click(object sender, EventArgs e)
    {
        par1 = 20;
        par2 = System.Convert.ToUInt32(tb_goref_to_offset.Text);
        setMotorcharacteristic(par1, par2);
    }

    private void button_stp_mode_Click(object sender, EventArgs e)
    {
        par1 = 1;
        // An empty selection gives SelectedIndex -1, and the uint cast turns it into 4294967295
        // before it is sent.
        par2 = (uint)comboBox_stp_mode.SelectedIndex;
        setMotorcharacteristic(par1, par2);
    }

    private void button_sel_accel_slope_Click(object sender, EventArgs e)
    {
        par1 = 6;
        par2 = (uint)comboBox_sel_accel_slope.SelectedIndex;
        setMotorcharacteristic(par1, par2);
    }

    private void button_sel_decel_slope_Click(object sender, EventArgs e)
    {
        par1 = 7;
        par2 = (uint)comboBox_sel_decel_slope.SelectedIndex;
        setMotorcharacteristic(par1, par2);
    }

    private void button_sel_led_Click(object sender, EventArgs e)
    {
        par1 = 11;
        par2 = (uint)comboBox_sel_led.SelectedIndex;
        setMotorcharacteristic(par1, par2);
    }
    private void button_mode_esw_1_Click(object sender, EventArgs e)
    {
        par1 = 12;
        par2 = (uint)comboBox_mode_esw_1.SelectedIndex;
        setMotorcharacteristic(par1, par2);
    }

    private void button_mode_esw_2_Click(object sender, EventArgs e)
    {
        par1 = 13;
        par2 = (uint)comboBox_mode_esw_2.SelectedIndex;
        setMotorcharacteristic(par1, par2);
    }

    private void button_mode_rsw_1_Click(object sender, EventArgs e)
    {
        par1 = 14;
        par2 = (uint)comboBox_mode_rsw_1.SelectedIndex;
        setMotorcharacteristic(par1, par2);
    }

    private void button_mode_rsw_2_Click(object sender, EventArgs e)
    {
        par1 = 15;
        par2 = (uint)comboBox_mode_rsw_2.SelectedIndex;
        setMotorcharacteristic(par1, par2);
    }

    private void button_invert_all_dir_Click(object sender, EventArgs e)
    {
        par1 = 16;
        par2 = (uint)comboBox_invert_all_dir.SelectedIndex;
        setMotorcharacteristic(par1, par2);
    }

    private void button_endsw_stopmode_Click(object sender, EventArgs e)
    {
        par1 = 17;
        par2 = (uint)comboBox_endsw_stopmode.SelectedIndex;
        setMotorcharacteristic(par1, par2);
    }

    /// <summary>
    /// Sends command code 1 with par1 as the parameter number and par2 as its value; the last three
    /// arguments are always zero here.
    /// </summary>
    private void setMotorcharacteristic(uint par1, uint par2)
    {

        DeLib.DeLibNET.DapiStepperCommand(handle, motor, 1, par1, par2, 0, 0);
        // Every device call in this form is followed by this check, so the error state seen
        // belongs to the call just made.
        DELIB_UTILITIES.IsError();
    }

    /// <summary>
    /// Makes twenty separate device reads, from parameter 1 to 20. Combo results are cast to int
    /// and used as indexes, and the other results are shown as decimal text.
    /// </summary>
    private void set_val_Motorcharacteristic()
    {
        mode = 1;
        // A read value of 4294967295 casts to -1, which clears the selection, while other values
        // at or above the item count throw.
        comboBox_stp_mode.SelectedIndex = (int)getMotorcharacteristic(mode);

        mode = 2;
        tb_sel_sp_freq.Text = getMotorcharacteristic(mode).ToString();

        mode = 3;
        tb_sel_start_freq.Text = getMotorcharacteristic(mode).ToString();

        mode = 4;
        tb_sel_stop_freq.Text = getMotorcharacteristic(mode).ToString();

        mode = 5;
        tb_sel_max_freq.Text = getMotorcharacteristic(mode).ToString();

        mode = 6;
        comboBox_sel_accel_slope.SelectedIndex = (int)getMotorcharacteristic(mode);
        mode = 7;
        comboBox_sel_decel_slope.SelectedIndex = (int)getMotorcharacteristic(mode);

        mode = 8;
        tb_phase_cur.Text = getMotorcharacteristic(mode).ToString();

        mode = 9;
        tb_hold_phase_cur.Text = getMotorcharacteristic(mode).ToString();

        mode = 10;
        tb_hold_tp_cur.Text = getMotorcharacteristic(mode).ToString();

        mode = 11;
        comboBox_sel_led.SelectedIndex = (int)getMotorcharacteristic(mode);

        mode = 12;
        comboBox_mode_esw_1.SelectedIndex = (int)getMotorcharacteristic(mode);

        mode = 13;
        comboBox_mode_esw_2.SelectedIndex = (int)getMotorcharacteristic(mode);

        mode = 14;
        comboBox_mode_rsw_1.SelectedIndex = (int)getMotorcharacteristic(mode);

        mode = 15;
        comboBox_mode_rsw_2.SelectedIndex = (int)getMotorcharacteristic(mode);

        mode = 16;
        comboBox_invert_all_dir.SelectedIndex = (int)getMotorcharacteristic(mode);

        mode = 17;
        comboBox_endsw_stopmode.SelectedIndex = (int)getMotorcharacteristic(mode);

        mode = 18;
        tb_goref_to_esw.Text = getMotorcharacteristic(mode).ToString();

        mode = 19;
        tb_goref_after_esw.Text = getMotorcharacteristic(mode).ToString();

        mode = 20;
        tb_goref_to_offset.Text = getMotorcharacteristic(mode).ToString();

    }

    /// <summary>
    /// Returns the raw value of the read command for parameter number mode; the other arguments are
    /// zero. The value is returned even when the following error check reports a failure.
    /// </summary>
    private uint getMotorcharacteristic(uint mode)
    {
        uint getval;
        getval = DeLib.DeLibNET.DapiStepperCommand(handle, motor, 0xC0000002, mode, 0, 0, 0);
        DELIB_UTILITIES.IsError();
        return getval;
    }

    private void button_get_motor_char_Click(object sender, EventArgs e)
    {
        set_val_Motorcharacteristic();
    }

    private void button_set_def_motor_char_Click(object sender, EventArgs e)
    {
        // Command 21 followed by a full re-read, so the controls show the values the device holds
        // afterwards.
        DeLib.DeLibNET.DapiStepperCommand(handle, motor, 21, 0, 0, 0, 0);
        DELIB_UTILITIES.IsError();
        set_val_Motorcharacteristic();
    }

    private void button_set_motor_char_Click(object sender, EventArgs e)
    {
        // PerformClick runs each handler synchronously in this order, which sends parameters 1 to
        // 20 one by one. If a text box fails to convert, the exception stops the sequence, so only
        // the parameters before it are sent. PerformClick raises Click only for a button that can
        // be selected, so a disabled or hidden Set button is skipped.
        button_stp_mode.PerformClick();

        button_sel_sp_freq.PerformClick();
        button_sel_start_freq.PerformClick();
        button_sel_stop_freq.PerformClick();
        button_sel_max_freq.PerformClick();

        button_sel_accel_slope.PerformClick();
        button_sel_decel_slope.PerformClick();

        button_phase_cur.PerformClick();
        button_hold_phase_cur.PerformClick();
        button_hold_tp_cur.PerformClick();

        button_sel_led.PerformClick();
        button_mode_esw_1.PerformClick();
        button_mode_esw_2.PerformClick();
        button_mode_rsw_1.PerformClick();
        button_mode_rsw_2.PerformClick();
        button_invert_all_dir.PerformClick();
        button_endsw_stopmode.PerformClick();

        button_goref_to_esw.PerformClick();
        button_goref_after_esw.PerformClick();
        button_goref_to_offset.PerformClick();
    }

    private void button_load_eeprom_Click(object sender, EventArgs e)
    {
        // Command 23 followed by a re-read, so the form shows the values the device holds after
        // the load.
        DeLib.DeLibNET.DapiStepperCommand(handle, motor, 23, 0, 0, 0, 0);
        DELIB_UTILITIES.IsError();

        set_val_Motorcharacteristic();
    }

    private void button_save_eeprom_Click(object sender, EventArgs e)
    {
        // Command 22 with no re-read afterwards; the controls keep whatever they currently show.
        DeLib.DeLibNET.DapiStepperCommand(handle, motor, 22, 0, 0, 0, 0);
        DELIB_UTILITIES.IsError();
    }
    private void button_erase_eeprom_Click(object sender, EventArgs e)
    {
        // Command 33, then a re-read so the controls reflect the device state after the erase.
        DeLib.DeLibNET.DapiStepperCommand(handle, motor, 33, 0, 0, 0, 0);
        DELIB_UTILITIES.IsError();

        set_val_Motorcharacteristic();
    }

    /// <summary>
    /// only input of numbers is allowed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void KeyPressEvent(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar != 8)            // backspace
            if (!char.IsDigit(e.KeyChar))
        {
            // Setting Handled discards the key so the text box never receives it. The designer
            // attaches this handler to every numeric text box.
            e.Handled = true;
        }   
    }
}
