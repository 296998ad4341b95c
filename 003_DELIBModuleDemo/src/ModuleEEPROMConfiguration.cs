/*
 * Operating mode "Module Configuration": reads the module's EEPROM configuration (1024 bytes) into a
 * hex view, where it can be edited and written back, and erases it. The commands are those of the
 * Watchdog Configuration Utility: read 0xF0000016, erase 0x10/2, write 0xF0000017, then reload 0x0D
 * so the module takes the new configuration. As in FormDICounter48Bit, the buttons only queue
 * EventAction entries, which SubformTask (the main form's worker thread) runs.
 */
using DeLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Keeps a 1024-byte configuration image in step between the module and a hex text box showing 16
/// bytes per line. The constructor and the button clicks append EventAction entries to
/// EventActionList. SubformTask runs the whole list in order and then clears it. EventRead fills
/// the text box. EventWrite parses the text back, requires exactly 1024 bytes, and only then erases
/// and writes. EventErase reads again afterwards so the view shows the erased state, and every step
/// reports through log.AddText.
/// </summary>
public class ModuleEEPROMConfiguration : Form
{
    public const string MSG_OK_EEPROM_READ = "EEPROM configuration read";
    public const string MSG_OK_EEPROM_WRITE = "EEPROM configuration written";
    public const string MSG_OK_EEPROM_ERASE = "EEPROM configuration erased";
    public const string MSG_ERROR_EEPROM_READ = "Error: Read EEPROM configuration";
    public const string MSG_ERROR_EEPROM_WRITE = "Error: Write EEPROM configuration";
    public const string MSG_ERROR_HEX = "Error: the hex view must hold 1024 bytes (00..FF), not written";

    /// <summary>
    /// SubformTask runs the queue only when FormMain.MainThreadTimerMS is a multiple of this value.
    /// </summary>
    public const int SUBFORMTASK_EVENT_TIMER_MS = 100;
    public const int EEPROM_SIZE = 1024;
    public const int BYTES_PER_LINE = 16;

    private uint handle;
    private DT.Log log;
    private DT.Module module;
    /// <summary>
    /// Entries run once, in the order they were added, and are then dropped by SubformTask.
    /// </summary>
    public List<EventAction> EventActionList;

    private GroupBox EEPROMConfiguration;
    private TextBox textBox_data;
    private Button button_read;
    private Button button_write;
    private Button button_erase;

    public ModuleEEPROMConfiguration(DT.Module _module, DT.Log _log)
    {
        InitializeComponent();

        module = _module;
        log = _log;
        // The handle is taken once here, and every DeLib call in this class uses it.
        handle = module.MS_handle;

        EventActionList = new List<EventAction>();
        // The view starts with the module's configuration.
        EventActionList.Add(new EventAction(button_read, () => EventRead()));
    }

    public void SubformTask()
    {
        // With 100, the queue runs at timer values 0, 100, 200 and so on, and on other ticks
        // entries keep waiting.
        if (FormMain.MainThreadTimerMS % SUBFORMTASK_EVENT_TIMER_MS == 0)
        {
            // Count is read again on each pass, so entries appended while the loop runs are also
            // executed before Clear.
            for (int i = 0; i != EventActionList.Count; i++)
            {
                EventActionList[i].action();
            }
            EventActionList.Clear();
        }
    }

    private void EventRead()
    {
        // One variable serves every unused ref argument, and its value after a call is never read.
        uint dummy = 0;
        byte[] data = new byte[EEPROM_SIZE];

        uint rc = DeLibNET.DapiSpecialCommandExt(handle, 0xF0000016, 2, 0, 0, ref dummy, ref dummy, ref dummy,
            data, 0, new byte[1], 0, new byte[1], 0, ref dummy);
        // On a nonzero return or a logged DeLib error, the text box keeps its previous content.
        if (rc != 0 || DELIB_UTILITIES.IsErrorLog(log.AddText))
        {
            log.AddText(MSG_ERROR_EEPROM_READ);
            return;
        }

        StringBuilder sb = new StringBuilder();
        // Builds 64 lines of 16 bytes, each starting with a three-digit hex address: byte 16
        // starts "010:" and byte 1008 starts "3F0:".
        for (int i = 0; i < EEPROM_SIZE; i++)
        {
            if (i % BYTES_PER_LINE == 0) sb.Append(i.ToString("X3")).Append(':');
            sb.Append(' ').Append(data[i].ToString("X2"));
            if (i % BYTES_PER_LINE == BYTES_PER_LINE - 1) sb.Append("\r\n");
        }
        string text = sb.ToString();
        DT_FormUtils.ThreadInvoke(textBox_data, () => textBox_data.Text = text);
        log.AddText(MSG_OK_EEPROM_READ);
    }

    /// <summary>
    /// Parses the text captured at click time, so edits made after the click don't change a queued
    /// write.
    /// </summary>
    private void EventWrite(string text)
    {
        uint dummy = 0;
        List<byte> data = new List<byte>();

        // Each line is "address: byte byte ..."; the address is left aside.
        foreach (string line in text.Split('\n'))
        {
            // Only text after the first colon is parsed, so the address is never read as a byte,
            // and a line without a colon is taken whole.
            string bytes = line.Contains(":") ? line.Substring(line.IndexOf(':') + 1) : line;
            // Splitting on '\n' and dropping '\r' accepts both CRLF and LF, and blank lines yield
            // no tokens.
            foreach (string b in bytes.Split(new char[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries))
            {
                byte value;
                // HexNumber accepts one or two digits such as "F" or "0a". "100" or any non-hex
                // token aborts the write before anything is sent to the module.
                if (!byte.TryParse(b, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                {
                    log.AddText(MSG_ERROR_HEX);
                    return;
                }
                data.Add(value);
            }
        }
        // A missing or extra byte anywhere rejects the write, so the erase below never runs on a
        // partial image.
        if (data.Count != EEPROM_SIZE)
        {
            log.AddText(MSG_ERROR_HEX);
            return;
        }

        // The write is attempted only when the erase returned 0, and a failed erase is reported as
        // a write error.
        uint rc = DeLibNET.DapiSpecialCommand(handle, 0x10, 0x02, 0, 0);
        if (rc == 0)
        {
            rc = DeLibNET.DapiSpecialCommandExt(handle, 0xF0000017, 2, 0, 0, ref dummy, ref dummy, ref dummy,
                data.ToArray(), 0, new byte[1], 0, new byte[1], 0, ref dummy);
        }
        // A zero rc is not enough: a DeLib error found by IsErrorLog also fails the write.
        if (rc != 0 || DELIB_UTILITIES.IsErrorLog(log.AddText))
        {
            log.AddText(MSG_ERROR_EEPROM_WRITE);
            return;
        }
        // Runs only after a successful write. Its error is logged, but the success message follows
        // either way.
        DeLibNET.DapiSpecialCommand(handle, 0x0D, 0, 0, 0);
        DELIB_UTILITIES.IsErrorLog(log.AddText);
        log.AddText(MSG_OK_EEPROM_WRITE);
    }

    private void EventErase()
    {
        uint rc = DeLibNET.DapiSpecialCommand(handle, 0x10, 0x02, 0, 0);
        // A failed erase is logged with the write error text.
        if (rc != 0 || DELIB_UTILITIES.IsErrorLog(log.AddText))
        {
            log.AddText(MSG_ERROR_EEPROM_WRITE);
            return;
        }
        log.AddText(MSG_OK_EEPROM_ERASE);
        // Re-reads inside the same queued action, so the view shows the module's content after the
        // erase.
        EventRead();
    }

    //EVENT-SECTION
    private void button_read_Click(object sender, EventArgs e)
    {
        EventActionList.Add(new EventAction(sender as Control, () => EventRead()));
    }
    private void button_write_Click(object sender, EventArgs e)
    {
        // The text is read here on the UI thread, and the lambda captures this copy rather than
        // the control.
        string text = textBox_data.Text;
        EventActionList.Add(new EventAction(sender as Control, () => EventWrite(text)));
    }
    private void button_erase_Click(object sender, EventArgs e)
    {
        EventActionList.Add(new EventAction(sender as Control, () => EventErase()));
    }
    //ENDOF EVENT-SECTION

    private void InitializeComponent()
    {
        Font font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        this.EEPROMConfiguration = new GroupBox();
        this.textBox_data = new TextBox { Font = new Font(FontFamily.GenericMonospace, 8.25F), Location = new Point(10, 20), Multiline = true, Name = "textBox_data", ScrollBars = ScrollBars.Vertical, Size = new Size(380, 230), WordWrap = false };
        this.button_read = new Button { Font = font, Location = new Point(10, 260), Name = "button_read", Size = new Size(120, 30), Text = "Read EEPROM", UseVisualStyleBackColor = true };
        this.button_write = new Button { Font = font, Location = new Point(140, 260), Name = "button_write", Size = new Size(120, 30), Text = "Write EEPROM", UseVisualStyleBackColor = true };
        this.button_erase = new Button { Font = font, Location = new Point(270, 260), Name = "button_erase", Size = new Size(120, 30), Text = "Erase EEPROM", UseVisualStyleBackColor = true };
        this.button_read.Click += new EventHandler(this.button_read_Click);
        this.button_write.Click += new EventHandler(this.button_write_Click);
        this.button_erase.Click += new EventHandler(this.button_erase_Click);
        this.EEPROMConfiguration.SuspendLayout();
        this.SuspendLayout();

        this.EEPROMConfiguration.Controls.AddRange(new Control[] { textBox_data, button_read, button_write, button_erase });
        this.EEPROMConfiguration.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.EEPROMConfiguration.Location = new Point(0, 0);
        this.EEPROMConfiguration.Name = "EEPROMConfiguration";
        this.EEPROMConfiguration.Size = new Size(400, 300);
        this.EEPROMConfiguration.Text = "Module EEPROM Configuration";

        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.Window;
        this.ClientSize = new Size(400, 300);
        this.Controls.Add(this.EEPROMConfiguration);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "ModuleEEPROMConfiguration";
        this.Text = "Module EEPROM Configuration";
        this.EEPROMConfiguration.ResumeLayout(false);
        this.EEPROMConfiguration.PerformLayout();
        this.ResumeLayout(false);
    }
}
