/*
 * Asks for the last three bytes of an Ethernet module's hardware address and writes the full
 * address to the module, but only when the module still reports the all-FF suffix.
 * SetMACAddrIfNotExist reads the current address over one of two connection types, shows this form
 * modally, then writes what was entered. The form returns its result through the static fields
 * newMacAddr and abortByUser, which the static method reads after ShowDialog returns, so two
 * dialogs open at once would share them. When the method runs to its end, the ref string holds the
 * written address plus one, ready to prefill the next run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class DT_SetMAC : Form
{
    /// <summary>
    /// Result of the dialog: twelve uppercase hex characters without separators, set only when the
    /// user confirms.
    /// </summary>
    public static string newMacAddr;
    /// <summary>
    /// Written on every close from exit_ok, so it is true for a title-bar close as well as for any
    /// path that skips the confirmation.
    /// </summary>
    public static bool   abortByUser;


    private Button btn_ok;
    private Label label1;
    private TextBox tb_mac0;
    private Label label2;
    private TextBox tb_mac1;
    private Label label3;
    private TextBox tb_mac2;
    private Label label4;
    private bool exit_ok = false;
    private System.ComponentModel.IContainer components = null;

	public DT_SetMAC()
	{
		InitializeComponent();
	}

    /// <summary>
    /// Prefills the three boxes from characters 6 to 11 of a 12-character hex string like the one
    /// newMacAddr holds, e.g. "00C0D5123457" gives 12, 34 and 57; a shorter string makes Substring
    /// throw.
    /// </summary>
    public DT_SetMAC(string mac)
    {
        this.InitializeComponent();
        if (mac != string.Empty)
        {
            tb_mac0.Text = mac.Substring(6, 2);
            tb_mac1.Text = mac.Substring(8, 2);
            tb_mac2.Text = mac.Substring(10, 2);
        }
    }

    private void btn_ok_Click(object sender, EventArgs e)
    {
        uint num;
        // MaxLength 2 stops longer input, so this catches boxes left empty or holding one
        // character.
        if ((((tb_mac0.Text.Length != 2) || (tb_mac1.Text.Length != 2)) || (tb_mac2.Text.Length != 2)))
        {
            MessageBox.Show("Error - bitte in '2er Pärchen' eingeben");
        }
        else
        {
            string text1;
            // The converted values are discarded; the calls are made only so that a conversion
            // that throws on a bad pair lands in the catch.
            try
            {
                num = DT_ConvertUtils.ConvertHexStringToUInt(tb_mac0.Text);
                num = DT_ConvertUtils.ConvertHexStringToUInt(tb_mac1.Text);
                num = DT_ConvertUtils.ConvertHexStringToUInt(tb_mac2.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Error - ungültige MAC-Adresse!");
                return;
            }
            // Display form with colons, e.g. 00:C0:D5:12:34:57; the stored form below drops the
            // separators.
            text1 = "00:C0:D5:" + tb_mac0.Text.ToUpper() + ":" + tb_mac1.Text.ToUpper() + ":" + tb_mac2.Text.ToUpper();
            DialogResult dialogResult = MessageBox.Show("MAC-Adresse " + text1 + " wirklich schreiben?", "Warning", MessageBoxButtons.YesNo);
            // Answering No leaves the form open with the entered values, so they can be edited and
            // confirmed again.
            if (dialogResult == DialogResult.Yes)
            {
                newMacAddr = ("00C0D5" + tb_mac0.Text.ToUpper() + tb_mac1.Text.ToUpper() + tb_mac2.Text.ToUpper());
                // Must be set before Close, because OnFormClosing derives abortByUser from it.
                exit_ok = true;
                Close();
            }
        }
    }

	public static uint SetMACAddrIfNotExist(uint handle, DT_BCFunctions.ETHDeviceConfig eth_device, uint connection_type, ref string new_mac)
    {
        uint num;
        byte[] buffer;
        uint num2 = 0;
        uint result = 0;
        string @string = "";
        // Receives the address read by the type 1 command; num4 is passed for the returned length
        // and used as the byte count when converting.
        byte[] buffer3 = new byte[12];
        uint num4 = 0;
        switch (connection_type)
        {
            case 1:
                uint num5 = handle;
                int num1 = -268435440; //0xF0000010;
                result = DeLib.DeLibNET.DapiSpecialCommandExt(num5, (uint)num1, (uint)0, (uint)0, (uint)0, ref num2, ref num2, ref num2, new byte[1], (uint)0, new byte[1], (uint)0, buffer3, (uint)buffer3.Length, ref num4);
                break;
            case 2:
                result = DT_BCFunctions.evnolio_bc_get_string_parameter(eth_device.Network.mac, 8, ref @string);
                break;
        }
        // A device error ends the method before any dialog is shown.
        if (result != 0 || DELIB_UTILITIES.IsErrorWithoutMessage())
        {
            return result;
        }
        if (connection_type == 1)
        {
            @string = DT_ConvertUtils.ConvertByteArrayToString(buffer3, num4);
        }
        // Only the factory value with all-FF last three bytes opens the dialog; ToUpper lets a
        // lowercase reply match as well.
        if (@string.ToUpper() != "00C0D5FFFFFF")
        {
            MessageBox.Show("MAC ist schon gesetzt");
            return 1;
        }
        DT_SetMAC formConfigEthMac = new DT_SetMAC(new_mac);
        // Puts the cursor in the first box whenever the dialog gains focus, so typing can start at
        // once.
        formConfigEthMac.Activated += delegate(object s, EventArgs e) { formConfigEthMac.tb_mac0.Focus(); };
        formConfigEthMac.ShowDialog();
        // Set by OnFormClosing; when true, nothing is written and new_mac keeps its incoming
        // value.
        if (abortByUser)
        {
            return 1;
        }
        new_mac = newMacAddr;
        // The byte form of the 12-character string is the payload of the type 1 write.
        buffer = DT_ConvertUtils.ConvertStringToByteArray(new_mac);
        switch (connection_type)
        {
            case 1:
                uint num3 = handle;
                int num1 = -268435441; //0xF000000F
                result = DeLib.DeLibNET.DapiSpecialCommandExt(num3, (uint)num1, (uint)0, (uint)0, (uint)0, ref num2, ref num2, ref num2, buffer, (uint)buffer.Length, new byte[1], (uint)0, new byte[1], (uint)0, ref num2);
                if (result != 0 || DELIB_UTILITIES.IsErrorWithoutMessage())
                {
                    return result;
                }
                uint num7 = handle;
                int num6 = -268435443; //0xF000000D
                // Sent only after the address write succeeded; it carries no data.
                result = DeLib.DeLibNET.DapiSpecialCommandExt(num7, (uint)num6, (uint)0, (uint)0, (uint)0, ref num2, ref num2, ref num2, new byte[1], (uint)0, new byte[1], (uint)0, new byte[1], (uint)0, ref num2);
                if (result != 0 || DELIB_UTILITIES.IsErrorWithoutMessage())
                {
                    return result;
                }
                break;
            case 2:
                result = DT_BCFunctions.evnolio_bc_set_string_parameter(eth_device.Network.mac, 8, new_mac);
                if ((result != 0 && result != 0x202) || DELIB_UTILITIES.IsErrorWithoutMessage())
                {
                    return result;
                }
                result = DT_BCFunctions.evnolio_bc_eth0_config(eth_device.Network.mac);
                if ((result != 0 && result != 0x202) || DELIB_UTILITIES.IsErrorWithoutMessage())
                {
                    return result;
                }
                break;
            default:
                break;
        }
        // Next suggestion: the last six hex digits as a number plus one, masked to 24 bits so the
        // fixed prefix is never touched. Example: 1234FF becomes 0x123500; FFFFFF wraps to 0.
        num = DT_ConvertUtils.ConvertHexStringToUInt(new_mac.Substring(6, 6));
        num += 1;
        num &= 0xffffff;
        new_mac = "00C0D5" + DT_ConvertUtils.ConvertUIntToHexString(num);
        return 0;
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        abortByUser = !exit_ok;
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        tb_mac0.Focus();
    }

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
        btn_ok = new Button();
        label1 = new Label();
        tb_mac0 = new TextBox();
        label2 = new Label();
        tb_mac1 = new TextBox();
        label3 = new Label();
        tb_mac2 = new TextBox();
        label4 = new Label();
        SuspendLayout();
        // 
        // btn_ok
        // 
        btn_ok.Location = new Point(282, 78);
        btn_ok.Name = "btn_ok";
        btn_ok.Size = new Size(75, 23);
        btn_ok.TabIndex = 0;
        btn_ok.Text = "OK";
        btn_ok.UseVisualStyleBackColor = true;
        btn_ok.Click += new EventHandler(btn_ok_Click);
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
        label1.Location = new Point(8, 9);
        label1.Name = "label1";
        label1.Size = new Size(334, 20);
        label1.TabIndex = 1;
        label1.Text = "Achtung!!! keine MAC-Adresse gesetzt...";
        // 
        // tb_mac0
        // 
        tb_mac0.Location = new Point(12, 75);
        tb_mac0.MaxLength = 2;
        tb_mac0.Name = "tb_mac0";
        tb_mac0.Size = new Size(23, 20);
        tb_mac0.TabIndex = 2;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(41, 78);
        label2.Name = "label2";
        label2.Size = new Size(10, 13);
        label2.TabIndex = 3;
        label2.Text = ":";
        // 
        // tb_mac1
        // 
        tb_mac1.Location = new Point(57, 75);
        tb_mac1.MaxLength = 2;
        tb_mac1.Name = "tb_mac1";
        tb_mac1.Size = new Size(23, 20);
        tb_mac1.TabIndex = 4;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new Point(86, 78);
        label3.Name = "label3";
        label3.Size = new Size(10, 13);
        label3.TabIndex = 5;
        label3.Text = ":";
        // 
        // tb_mac2
        // 
        tb_mac2.Location = new Point(102, 75);
        tb_mac2.MaxLength = 2;
        tb_mac2.Name = "tb_mac2";
        tb_mac2.Size = new Size(23, 20);
        tb_mac2.TabIndex = 6;
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new Point(9, 59);
        label4.Name = "label4";
        label4.Size = new Size(256, 13);
        label4.TabIndex = 7;
        label4.Text = "Bitte MAC-Adresse eingeben (wie auf dem Aufkleber)";
        // 
        // DT_SetMAC
        // 
        AutoScaleMode = AutoScaleMode.Font;
        AutoScaleDimensions = new SizeF(6F, 13F);
        BackColor = SystemColors.Window;
        ClientSize = new Size(369, 108);
        Controls.Add(label4);
        Controls.Add(tb_mac2);
        Controls.Add(label3);
        Controls.Add(tb_mac1);
        Controls.Add(label2);
        Controls.Add(tb_mac0);
        Controls.Add(label1);
        Controls.Add(btn_ok);
        Name = "DT_SetMAC";
        ResumeLayout(false);
        PerformLayout();

	}
}
