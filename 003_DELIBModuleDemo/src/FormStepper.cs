/*
 * Drives the stepper motors of a module, one selected motor at a time: go to a position, run with a
 * speed, stop, go to the reference switch, and shows position and status. The characteristics of the
 * motor are set in FormStepperCharacteristics, which the "Characteristics" button opens. A
 * FormIOPanel without channel area: the motor is polled every 200 ms.
 */
using DeLib;
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Unlike the channel panels it uses the size-only base constructor, so there is no channel area
/// combo and cfgLoopEnd is not used.
/// </summary>
public class FormStepper : FormIOPanel
{
    public const string MSG_ERROR_NUMBER = "Error: not a number: ";

    // DapiStepperCommand commands (FormStepperCharacteristics uses 1, 0xC0000002 and 21..33)
    public const uint STEPPER_CMD_GO_POSITION = 2;
    public const uint STEPPER_CMD_GO_SPEED = 3;
    public const uint STEPPER_CMD_STOP = 4;
    public const uint STEPPER_CMD_GO_REFSWITCH = 5;
    /// <summary>
    /// Query commands: their result is the return value of DapiStepperCommand.
    /// </summary>
    public const uint STEPPER_CMD_GET_POSITION = 0xC0000001;
    public const uint STEPPER_CMD_GET_STATUS = 0xC0000003;
    // status bits
    public const uint STEPPER_STATUS_RUNNING = 0x01;
    public const uint STEPPER_STATUS_REFERENCED = 0x02;

    /// <summary>
    /// Number of motors; one combo entry per motor, named by I/O type 12.
    /// </summary>
    private uint cfgMotorCount;
    /// <summary>
    /// The motor the controls act on (index of comboBox_motor).
    /// </summary>
    private uint motor;

    private Label label_motor;
    private ComboBox comboBox_motor;
    private Label label_position;
    private TextBox textBox_position;
    private Button button_go_position;
    private Label label_speed;
    private TextBox textBox_speed;
    private ComboBox comboBox_direction;
    private Button button_go_speed;
    private Button button_stop;
    private Button button_go_reference;
    private Button button_characteristics;
    private Label label_actual_position_name;
    private Label label_actual_position;
    private Label label_status_name;
    private Label label_status;

    public FormStepper(DT.Module _module, DT.Log _log, uint _motor_count)
        : base(_module, _log, "Stepper", "Stepper (Motors " + _motor_count + ")", new Size(445, 290))
    {
        // Runs first: it creates comboBox_motor, filled below, and adds the controls to the group
        // box the base constructor made.
        InitializeComponent();

        cfgMotorCount = _motor_count;
        // Polling runs when FormMain.MainThreadTimerMS is a multiple of 200.
        measureTimerMS = 200;

        for (uint i = 0; i < cfgMotorCount; i++)
        {
            string t = FormConfigIONamesUtils.GetChannelName(12, i);
            DT_FormUtils.ThreadInvoke(comboBox_motor, () => comboBox_motor.Items.Add(t));
        }
        // Selecting entry 0 raises SelectedIndexChanged, which queues motor = 0.
        DT_FormUtils.ThreadInvoke(comboBox_motor, () => comboBox_motor.SelectedIndex = 0);

        Size = DT.SIZE_SUB_FORM;
    }

    protected override void SubFormTaskMeasure()
    {
        // Cast to int so a position below zero shows with its sign.
        int position = (int)DeLibNET.DapiStepperCommand(handle, motor, STEPPER_CMD_GET_POSITION, 0, 0, 0, 0);
        DELIB_UTILITIES.IsErrorLog(log.AddText);
        uint status = DeLibNET.DapiStepperCommand(handle, motor, STEPPER_CMD_GET_STATUS, 0, 0, 0, 0);
        DELIB_UTILITIES.IsErrorLog(log.AddText);

        // Example: status 3 shows "running, referenced", status 2 shows "stopped, referenced".
        string text = ((status & STEPPER_STATUS_RUNNING) != 0) ? "running" : "stopped";
        if ((status & STEPPER_STATUS_REFERENCED) != 0) text += ", referenced";
        DT_FormUtils.ThreadInvoke(this, delegate() {
            label_actual_position.Text = position.ToString();
            label_status.Text = text;
        });
    }

    /// <summary>
    /// Sends one movement command; a number that does not parse is logged and nothing is sent.
    /// </summary>
    private void EventStepperCommand(uint cmd, string text, uint par2)
    {
        int par1 = 0;
        // Stop and reference pass null text and send 0 as parameter 1; a parsed number goes out as
        // its uint bit pattern, so -100 is sent as 0xFFFFFF9C.
        if (text != null && !int.TryParse(text, out par1))
        {
            log.AddText(MSG_ERROR_NUMBER + text);
            return;
        }
        DeLibNET.DapiStepperCommand(handle, motor, cmd, (uint)par1, par2, 0, 0);
        DELIB_UTILITIES.IsErrorLog(log.AddText);
    }

    //EVENT-SECTION
    private void comboBox_motor_SelectedIndexChanged(object sender, EventArgs e)
    {
        uint m = (uint)comboBox_motor.SelectedIndex;
        // motor is changed only by this queued action on the worker thread, so commands clicked
        // after it run on the new motor, and polling and commands see the same value.
        Queue(sender, () => motor = m);
    }
    private void button_go_position_Click(object sender, EventArgs e)
    {
        // The text is read at click time on the UI thread and parsed later on the worker thread.
        string text = textBox_position.Text;
        Queue(sender, () => EventStepperCommand(STEPPER_CMD_GO_POSITION, text, 0));
    }
    private void button_go_speed_Click(object sender, EventArgs e)
    {
        string text = textBox_speed.Text;
        // Index 0 is forward, 1 backward, sent as parameter 2 of GO_SPEED.
        uint direction = (uint)comboBox_direction.SelectedIndex;
        Queue(sender, () => EventStepperCommand(STEPPER_CMD_GO_SPEED, text, direction));
    }
    private void button_stop_Click(object sender, EventArgs e)
    {
        Queue(sender, () => EventStepperCommand(STEPPER_CMD_STOP, null, 0));
    }
    private void button_go_reference_Click(object sender, EventArgs e)
    {
        Queue(sender, () => EventStepperCommand(STEPPER_CMD_GO_REFSWITCH, null, 0));
    }
    /// <summary>
    /// Opened with the combo's current index, which can differ from motor while the change is still
    /// queued.
    /// </summary>
    private void button_characteristics_Click(object sender, EventArgs e)
    {
        // A window of its own that talks to the module directly on the UI thread.
        new FormStepperCharacteristics(this, handle, cfgMotorCount, (uint)comboBox_motor.SelectedIndex).Show();
    }
    //ENDOF EVENT-SECTION

    private void InitializeComponent()
    {
        Font font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        this.label_motor = new Label { AutoSize = true, Font = font, Location = new Point(12, 23), Name = "label_motor", Text = "Motor" };
        this.comboBox_motor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Font = font, Location = new Point(87, 19), Name = "comboBox_motor", Size = new Size(137, 21) };
        this.button_characteristics = new Button { Font = font, Location = new Point(300, 17), Name = "button_characteristics", Size = new Size(125, 25), Text = "Characteristics...", UseVisualStyleBackColor = true };
        this.label_position = new Label { AutoSize = true, Font = font, Location = new Point(12, 63), Name = "label_position", Text = "Position" };
        this.textBox_position = new TextBox { Font = font, Location = new Point(87, 60), Name = "textBox_position", Size = new Size(80, 20), Text = "1000", TextAlign = HorizontalAlignment.Right };
        this.button_go_position = new Button { Font = font, Location = new Point(300, 57), Name = "button_go_position", Size = new Size(125, 25), Text = "Go position", UseVisualStyleBackColor = true };
        this.label_speed = new Label { AutoSize = true, Font = font, Location = new Point(12, 98), Name = "label_speed", Text = "Speed (Hz)" };
        this.textBox_speed = new TextBox { Font = font, Location = new Point(87, 95), Name = "textBox_speed", Size = new Size(80, 20), Text = "100", TextAlign = HorizontalAlignment.Right };
        this.comboBox_direction = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Font = font, Location = new Point(180, 95), Name = "comboBox_direction", Size = new Size(100, 21) };
        this.comboBox_direction.Items.AddRange(new object[] { "forward", "backward" });
        this.comboBox_direction.SelectedIndex = 0;
        this.button_go_speed = new Button { Font = font, Location = new Point(300, 92), Name = "button_go_speed", Size = new Size(125, 25), Text = "Go speed", UseVisualStyleBackColor = true };
        this.button_stop = new Button { Font = font, Location = new Point(300, 127), Name = "button_stop", Size = new Size(125, 25), Text = "Stop", UseVisualStyleBackColor = true };
        this.button_go_reference = new Button { Font = font, Location = new Point(300, 162), Name = "button_go_reference", Size = new Size(125, 25), Text = "Go reference switch", UseVisualStyleBackColor = true };
        this.label_actual_position_name = new Label { AutoSize = true, Font = font, Location = new Point(12, 210), Name = "label_actual_position_name", Text = "Actual position:" };
        this.label_actual_position = new Label { AutoSize = true, Font = new Font(font, FontStyle.Bold), Location = new Point(110, 210), Name = "label_actual_position", Text = "-" };
        this.label_status_name = new Label { AutoSize = true, Font = font, Location = new Point(12, 235), Name = "label_status_name", Text = "Status:" };
        this.label_status = new Label { AutoSize = true, Font = new Font(font, FontStyle.Bold), Location = new Point(110, 235), Name = "label_status", Text = "-" };
        this.comboBox_motor.SelectedIndexChanged += new EventHandler(this.comboBox_motor_SelectedIndexChanged);
        this.button_characteristics.Click += new EventHandler(this.button_characteristics_Click);
        this.button_go_position.Click += new EventHandler(this.button_go_position_Click);
        this.button_go_speed.Click += new EventHandler(this.button_go_speed_Click);
        this.button_stop.Click += new EventHandler(this.button_stop_Click);
        this.button_go_reference.Click += new EventHandler(this.button_go_reference_Click);
        this.groupBox.Controls.AddRange(new Control[] { label_motor, comboBox_motor, button_characteristics, label_position, textBox_position,
            button_go_position, label_speed, textBox_speed, comboBox_direction, button_go_speed, button_stop, button_go_reference,
            label_actual_position_name, label_actual_position, label_status_name, label_status });

        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
    }
}
