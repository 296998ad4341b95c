/*
 * Provides a borderless form that places itself inside a host form as a child panel. The panel
 * shows a text log that can add time stamps and colours, with a "Clear log" button and an
 * "Auto-scroll" checkbox. The constructor fills unset options with defaults, sizes the controls
 * and attaches the panel to formMain. Text added from any thread is passed to the UI thread before
 * WriteText appends it. Each key pressed in the text box is passed on to callbackFunction as a
 * one-character string. The settings live in the copied Constructor struct, and the Enable/Disable
 * methods change them later.
 */
using System;
using System.Windows.Forms;

public class DT_Log : Form
{
    /*------------------- data types -------------------*/
    public struct Constructor
    {
        public Form formMain;
        public System.Drawing.Point location;
        /* function(READ/RECIEVE) will called after every keypress */
        public CallbackFunctionModuleSelector callbackFunction;
        public Nullable<bool> clearLogShow;
        public Nullable<bool> autoScrollEnabled;
        public Nullable<bool> autoScrollShow;
        public Nullable<bool> timeStampEnabled;
        public Nullable<bool> isWriteable;
        public Nullable<bool> hideUserInput;
        public string headlineText;
        public int height;
        public int width;
    }

    /*------------------ local variables ------------------*/
    DT_Log.Constructor constructor;

    public GroupBox groupBox_log;
    Button button_clearLog;
    RichTextBox richTextBox_log;
    CheckBox checkBox_autoScroll;
    public Label label_bottom_center;

    /*------------------ local functions ------------------*/
    public DT_Log(DT_Log.Constructor _constructor)
    {
        InitializeComponent();
        // Constructor is a struct, so this is a copy, and later changes to the caller's value have
        // no effect here.
        constructor = _constructor;

        // Without a host form the controls keep their designer defaults, and the panel is never
        // sized, attached or shown.
        if (constructor.formMain == null)
            return;

        if (constructor.clearLogShow == null) constructor.clearLogShow = true;
        if (constructor.autoScrollEnabled == null) constructor.autoScrollEnabled = true;
        if (constructor.autoScrollShow == null) constructor.autoScrollShow = true;
        if (constructor.isWriteable == null) constructor.isWriteable = false;
        if (constructor.timeStampEnabled == null) constructor.timeStampEnabled = true;
        if (constructor.headlineText == null) constructor.headlineText = "Log:";
        // The defaults of 276x243 equal the text box size set in InitializeComponent, so the
        // default layout is the designer layout.
        if (constructor.height == 0) constructor.height = 243;
        if (constructor.width == 0) constructor.width = 276;

        SetWidthAndHeight(constructor.width, constructor.height);
        checkBox_autoScroll.Visible = System.Convert.ToBoolean(constructor.autoScrollShow);
        button_clearLog.Visible = System.Convert.ToBoolean(constructor.clearLogShow);
        HeadlineSetText(constructor.headlineText);

        // Only an explicit true makes the box editable; null has already become false above.
        if (constructor.isWriteable == true)
            richTextBox_log.ReadOnly = false;
        else
            richTextBox_log.ReadOnly = true;

        // WinForms does not let a top-level form be added to another control's Controls, so
        // TopLevel must be cleared before Controls.Add.
        this.TopLevel = false;
        this.Location = constructor.location;
        constructor.formMain.Controls.Add(this);
        this.Show();
        this.BringToFront();
    }

    /// <summary>
    /// The width and height set the text area. The group box and the form add 24 to the width and
    /// 57 to the height. For example, 276x243 gives 300x300, and the clear button goes to (276-73,
    /// 243+28) = (203, 271).
    /// </summary>
    public void SetWidthAndHeight(int width, int height)
    {
        DT_FormUtils.ThreadInvoke(richTextBox_log, () => richTextBox_log.Size = new System.Drawing.Size(width, height));
        DT_FormUtils.ThreadInvoke(groupBox_log,    () => groupBox_log.Height    = height + 57);
        DT_FormUtils.ThreadInvoke(groupBox_log,    () => groupBox_log.Width     = width + 24 );
        DT_FormUtils.ThreadInvoke(this,            () => this.Height            = height + 57);
        DT_FormUtils.ThreadInvoke(this,            () => this.Width             = width + 24 );

        DT_FormUtils.ThreadInvoke(button_clearLog,     () => button_clearLog.Location     = new System.Drawing.Point(width - 73, height + 28));
        DT_FormUtils.ThreadInvoke(checkBox_autoScroll, () => checkBox_autoScroll.Location = new System.Drawing.Point(17, height + 32));
        DT_FormUtils.ThreadInvoke(label_bottom_center, () => label_bottom_center.Location = new System.Drawing.Point(140, height + 26));

    }

    public void AddText(string text)
    {

        AddText(text, System.Drawing.Color.Black);
    }

    /// <summary>
    /// A newline is added only when the text contains no "\n" at all, so "a\nb" is written without
    /// a trailing newline.
    /// </summary>
    public void AddText(string text, System.Drawing.Color color)
    {
        if (!text.Contains("\n"))
        {
            text += "\n";
        }
        AddTextWithoutCR(text, color);
    }

    public void AddTextWithoutCR(string text)
    {
        AddTextWithoutCR(text, System.Drawing.Color.Black);
    }
    public void AddTextWithoutCR(string text, System.Drawing.Color color)
    {
        // Invoke is synchronous, so a background caller waits until the text has been written on
        // the UI thread.
        MethodInvoker methodInvokerDelegate = null;

        if (this.InvokeRequired)
        {
            if (methodInvokerDelegate == null)
            {
                methodInvokerDelegate = delegate
                {
                    WriteText(text, color);
                };
            }
            this.Invoke(methodInvokerDelegate);
        }
        else
        {
            WriteText(text, color);
        }
    }

    void WriteText(string text, System.Drawing.Color color)
    {
        // Any exception while appending or colouring is caught and dropped, so callers never see a
        // logging failure.
        try
        {
            int indexTextStart;
            int indexTextEnd;
            if (constructor.timeStampEnabled == true)
            {
                // The stamp is added before appending, so any colouring also covers it. "hh" is
                // the 12-hour clock.
                text = DateTime.Now.ToString("[hh:mm:ss] - ") + text;
            }
            richTextBox_log.AppendText(text);
            // Black is not applied through a selection; only other colours are.
            if (color != System.Drawing.Color.Black)
            {
                // This is where the appended text starts. For example, if the box held 10
                // characters and 5 were appended, the length is 15 and the start is 10.
                indexTextStart = richTextBox_log.Text.Length - text.Length;
                indexTextEnd = richTextBox_log.Text.Length + text.Length;
                richTextBox_log.Select(indexTextStart, indexTextEnd);
                richTextBox_log.SelectionColor = color;
                richTextBox_log.DeselectAll();
            }
        }
        catch (System.Exception) { }
    }

    public void ClearLog()
    {
        MethodInvoker methodInvokerDelegate = null;

        if (this.InvokeRequired)
        {
            if (methodInvokerDelegate == null)
            {
                methodInvokerDelegate = delegate
                {
                    richTextBox_log.Clear();
                };
            }
            // Clears the box on the UI thread that owns the text box.
            richTextBox_log.Invoke(methodInvokerDelegate);
        }
        else
        {
            richTextBox_log.Clear();
        }
    }

    public void ClearLogShow()
    {
        button_clearLog.Visible = true;
    }
    public void ClearLogHide()
    {
        button_clearLog.Visible = false;
    }
    public void AutoScrollToEnd()
    {
        richTextBox_log.ScrollToCaret();
    }
    /// <summary>
    /// Changes only the flag; the checkbox keeps its current state.
    /// </summary>
    public void AutoScrollEnable()
    {
        constructor.autoScrollEnabled = true;
    }
    public void AutoScrollDisable()
    {
        constructor.autoScrollEnabled = false;
    }
    public void AutoScrollShow()
    {
        checkBox_autoScroll.Visible = true;
    }
    public void AutoScrollHide()
    {
        checkBox_autoScroll.Visible = false;
    }
    public void TimeStampEnable()
    {
        constructor.timeStampEnabled = true;
    }
    public void TimeStampDisable()
    {
        constructor.timeStampEnabled = false;
    }
    public void WriteableEnable()
    {
        constructor.isWriteable = true;
    }
    public void WriteableDisable()
    {
        constructor.isWriteable = false;
    }
    public void HeadlineSetText(string headline)
    {
        groupBox_log.Text = headline;
    }
    void button_clearLog_Click(object sender, EventArgs e)
    {
        ClearLog();
    }

    /// <summary>
    /// Raised after each append, so while the flag is true the view follows every write.
    /// </summary>
    void richTextBox_log_TextChanged(object sender, EventArgs e)
    {
        if (constructor.autoScrollEnabled == true)
        {
            AutoScrollToEnd();
        }
    }

    /// <summary>
    /// Turning the checkbox on also scrolls to the end straight away.
    /// </summary>
    void checkBox_autoScroll_CheckedChanged(object sender, EventArgs e)
    {
        /* set AutoScroll */
        if (checkBox_autoScroll.Checked)
        {
            AutoScrollEnable();
        }
        else
        {
            AutoScrollDisable();
        }
        if (constructor.autoScrollEnabled == true)
        {
            AutoScrollToEnd();
        }
    }

    private void richTextBox_log_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (constructor.callbackFunction != null)
        {
            constructor.callbackFunction(e.KeyChar.ToString());
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Never assigned here, so Dispose only passes on to the base form.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Lays out the controls for the default 300x300 panel; SetWidthAndHeight moves them for other
    /// sizes.
    /// </summary>
    private void InitializeComponent()
    {
        this.groupBox_log = new System.Windows.Forms.GroupBox();
        this.label_bottom_center = new System.Windows.Forms.Label();
        this.checkBox_autoScroll = new System.Windows.Forms.CheckBox();
        this.button_clearLog = new System.Windows.Forms.Button();
        this.richTextBox_log = new System.Windows.Forms.RichTextBox();
        this.groupBox_log.SuspendLayout();
        this.SuspendLayout();
        //
        // groupBox_log
        //
        this.groupBox_log.BackColor = System.Drawing.Color.White;
        this.groupBox_log.Controls.Add(this.label_bottom_center);
        this.groupBox_log.Controls.Add(this.checkBox_autoScroll);
        this.groupBox_log.Controls.Add(this.button_clearLog);
        this.groupBox_log.Controls.Add(this.richTextBox_log);
        this.groupBox_log.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, 
            System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.groupBox_log.Location = new System.Drawing.Point(0, 0);
        this.groupBox_log.Name = "groupBox_log";
        this.groupBox_log.Size = new System.Drawing.Size(300, 300);
        this.groupBox_log.TabIndex = 0;
        this.groupBox_log.TabStop = false;
        this.groupBox_log.Text = "Log:";
        //
        // label_bottom_center
        //
        this.label_bottom_center.AutoSize = true;
        this.label_bottom_center.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, 
            System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_bottom_center.ForeColor = System.Drawing.Color.Red;
        this.label_bottom_center.Location = new System.Drawing.Point(160, 268);
        this.label_bottom_center.Name = "label_bottom_center";
        this.label_bottom_center.Size = new System.Drawing.Size(0, 29);
        this.label_bottom_center.TabIndex = 3;
        //
        // checkBox_autoScroll
        //
        this.checkBox_autoScroll.AutoSize = true;
        this.checkBox_autoScroll.Checked = true;
        this.checkBox_autoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBox_autoScroll.Font = new System.Drawing.Font("Microsoft Sans Serif", 
            8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.checkBox_autoScroll.Location = new System.Drawing.Point(17, 275);
        this.checkBox_autoScroll.Name = "checkBox_autoScroll";
        this.checkBox_autoScroll.Size = new System.Drawing.Size(75, 17);
        this.checkBox_autoScroll.TabIndex = 2;
        this.checkBox_autoScroll.Text = "Auto-scroll";
        this.checkBox_autoScroll.UseVisualStyleBackColor = true;
        this.checkBox_autoScroll.CheckedChanged += new System.EventHandler(this.checkBox_autoScroll_CheckedChanged);
        //
        // button_clearLog
        //
        this.button_clearLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, 
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button_clearLog.Location = new System.Drawing.Point(203, 271);
        this.button_clearLog.Name = "button_clearLog";
        this.button_clearLog.Size = new System.Drawing.Size(80, 23);
        this.button_clearLog.TabIndex = 1;
        this.button_clearLog.Text = "Clear log";
        this.button_clearLog.UseVisualStyleBackColor = true;
        this.button_clearLog.Click += new System.EventHandler(this.button_clearLog_Click);
        //
        // richTextBox_log
        //
        this.richTextBox_log.Font = new System.Drawing.Font("Courier New", 8.25F, 
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.richTextBox_log.Location = new System.Drawing.Point(12, 21);
        this.richTextBox_log.Name = "richTextBox_log";
        this.richTextBox_log.ReadOnly = true;
        this.richTextBox_log.Size = new System.Drawing.Size(276, 243);
        this.richTextBox_log.TabIndex = 0;
        this.richTextBox_log.Text = "";
        this.richTextBox_log.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBox_log_KeyPress);
        this.richTextBox_log.TextChanged += new System.EventHandler(this.richTextBox_log_TextChanged);
        //
        // DT_Log
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.DarkRed;
        this.ClientSize = new System.Drawing.Size(300, 300);
        this.Controls.Add(this.groupBox_log);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "DT_Log";
        this.Text = "Log";
        this.groupBox_log.ResumeLayout(false);
        this.groupBox_log.PerformLayout();
        this.ResumeLayout(false);
    }
}
