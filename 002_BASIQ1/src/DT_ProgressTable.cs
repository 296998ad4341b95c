/*
 * Shows a table of steps laid out on sixteen labels (eight rows of a left and a right label)
 * inside a group box, and restyles each row as its step moves between inactive, active, ready,
 * failed and skipped. Callers add entries with TableAdd and then change them by id through the
 * TableSet methods. Each of these updates the entry records in progressTableList and then calls
 * TableDraw, which rewrites every bound label from those records. Entries are bound to labels by
 * list position, so deleting one rebinds the rest. ReadyForAction hides unused rows and fits the
 * group box height to the entry count, and the nested IODisplay type shows one channel as a name
 * plus either a switch or a voltage reading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

public class DT_ProgressTable : Form {

    /// <summary>
    /// Drives TableDraw: inactive hides the right text, active is bold black with "working" or
    /// custom text, ready is regular black with custom text or the check mark, failed is bold red
    /// and skipped is regular dark gray.
    /// </summary>
    public enum TableMode {
        inactive,
        active,
        ready,
        failed,
        skipped
    }

    /// <summary>
    /// Only blinking changes the drawn text, through the dot counter stepped in TableSetStyleMode;
    /// bold gets no separate handling there, and TableSetMode keeps a style only for active
    /// entries.
    /// </summary>
    public enum StyleMode {
        none,
        bold,
        blinking
    }

    private const int TABLE_ENTRY_HEIGHT = 30;
    private const int TABLE_ENTRY_WIDTH = 150;
    private const int TABLE_ENTRY_PADDING = 30;
    private const int TABLE_ENTRY_PADDING_LEFT = 150;

    /// <summary>
    /// Pixel step for Retract and Expand, e.g. a height of 300 becomes 248 after Retract and 300
    /// again after Expand.
    /// </summary>
    private const int TABLE_EXPAND_RETRACT_HEIGHT = 52;

    /// <summary>
    /// TableDraw compares the chosen right text against this value to decide when to switch the
    /// right label to fontSymbol.
    /// </summary>
    private const string checkMark = "ü";

    /// <summary>
    /// Given to a right label only while its text equals checkMark; fontText replaces it as soon as
    /// that label shows anything else.
    /// </summary>
    private System.Drawing.Font fontSymbol = new System.Drawing.Font("Wingdings", 14F, System.Drawing.FontStyle.Bold);
    private System.Drawing.Font fontText = new System.Drawing.Font("Arial", 12.25F);
    private List<ProgressTableEntry> progressTableList = new List<ProgressTableEntry> { };
    private static System.Windows.Forms.Control groupBox;
    /// <summary>
    /// The entry at list index k uses label number 2k+1 on the left and 2k+2 on the right, e.g.
    /// index 2 uses labels 5 and 6.
    /// </summary>
    private string label_name = "label_progressTable_";

    /// <summary>
    /// Filled by callers; SetTooltip applies one tooltip text to every item in it.
    /// </summary>
    public List<IODisplay> ioDisplay = new List<IODisplay> { };

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// InitializeComponent has to run first so the named group box exists when it is looked up.
    /// </summary>
    public DT_ProgressTable() {
        InitializeComponent();
        groupBox = DT_FormUtils.GetElementByName(this, "groupBox_progressTable");
    }

    // retracts the box
    public void Retract() {
        // Subtracts 52 pixels from whatever the height is now; pairing each call with Expand
        // restores the height.
        DT_FormUtils.ThreadInvoke(this, () => groupBox_progressTable.Height = groupBox_progressTable.Height - TABLE_EXPAND_RETRACT_HEIGHT);
    }

    // expands the box
    public void Expand() {
        DT_FormUtils.ThreadInvoke(this, () => groupBox_progressTable.Height = groupBox_progressTable.Height + TABLE_EXPAND_RETRACT_HEIGHT);
    }

    // adds new entry to table
    public void TableAdd(uint label_id, string label_left_text, string label_right_text) {
        // add entry to the entry list
        // NOTE: each line consists of two labels, on the left and right side of the table
        //       that's why in the following written code we are working with the id * 2 + 1 formulae.
        progressTableList.Add(new ProgressTableEntry(this, label_name, (uint)(progressTableList.Count() * 2 + 1), label_left_text, label_right_text, label_id));
        // The new entry takes the next label pair by list position. Then every entry with this id,
        // older duplicates included, gets "working" as its right text when none was given, or is
        // flagged custom so TableDraw prefers its stored right text over "working" or the check
        // mark.
        for (int i = 0; i < progressTableList.Count(); ++i) {
            if (progressTableList[i].label_id == label_id) {
                if (label_right_text == "") {
                    // reset its parameters
                    progressTableList[i].label_right_text = "working";
                } else {
                    progressTableList[i].label_right_text_custom = true;
                }
            }
        }
        // draw the table
        TableDraw();
    }

    // sets the text for custom entry fields after the table add operation
    public void TableSetText(uint id, string label_left_text, string label_right_text) {
        // Empty strings mean leave unchanged: a non-empty left text replaces the stored one, a
        // non-empty right text is stored and flagged custom. All entries with a matching id are
        // updated; an unknown id changes nothing but still redraws.
        for (int i = 0; i < progressTableList.Count(); ++i) {
            if (progressTableList[i].label_id == id) {
                if (label_left_text != "") {
                    progressTableList[i].label_left_text = label_left_text;
                }
                if (label_right_text != "") {
                    progressTableList[i].label_right_text_custom = true;
                    progressTableList[i].label_right_text = label_right_text;
                }
            }
        }
        // draw the table
        TableDraw();
    }

    // sets specified entry to active state
    public void TableSetActive(uint id, string label_right_text, StyleMode styleMode) {
        // The style survives only because the mode is active; the following call then advances
        // each blinking entry one dot step, so calling this repeatedly animates the dots.
        TableSetMode(id, TableMode.active, label_right_text, styleMode);
        TableSetStyleMode();
    }

    // sets specified entry to ready state
    public void TableSetReady(uint id, string text) {
        // designated label id is also reset
        for (int i = 0; i < progressTableList.Count(); ++i) {
            if (progressTableList[i].label_id == id) {
                progressTableList[i].label_right_text_custom = false;
            }
        }
        // Clearing the flag first means an empty text draws the check mark, while a non-empty text
        // sets the flag again inside TableSetMode and is shown instead.
        TableSetMode(id, TableMode.ready, text, StyleMode.none);
    }

    private void TableSetMode(uint id, TableMode tableMode, string label_right_text, StyleMode styleMode) {
        // When ids repeat, only the first entry with this id is changed here.
        ProgressTableEntry entry = progressTableList.Find(x => x.label_id == id);
        // set table mode
        entry.tableMode = tableMode;
        // set style mode
        entry.label_right_text_style_mode = tableMode == TableMode.active ? styleMode : StyleMode.none;
        // and change right text accordingly
        if (label_right_text != "") {
            // set the text
            entry.label_right_text = label_right_text;
            // An empty text keeps both the stored right text and its custom flag as they were.
            entry.label_right_text_custom = true;
        }
        // draw the table
        TableDraw();
    }

    // clears table
    public void TableClear() {
        // Labels are blanked before the entries are dropped, because after Clear the list no
        // longer tells which labels were in use, and TableDraw then has nothing to redraw.
        for (int i = 0; i < progressTableList.Count(); ++i) {
            DT_FormUtils.SetControl(progressTableList[i].label_left, "");
            DT_FormUtils.SetControl(progressTableList[i].label_right, "");
        }
        progressTableList.Clear();
        TableDraw();
    }

    // set style mode for labels
    public void TableSetStyleMode() {
        for (int i = 0; i < progressTableList.Count(); ++i) {
            // A blinking entry's counter goes 0 to 1 to 2 and back to 0, which
            // TableBlinkingGetText turns into one, two or three dots; other styles leave the
            // counter alone.
            switch (progressTableList[i].label_right_text_style_mode) {
            case StyleMode.none:
                break;
            case StyleMode.bold:
                break;
            case StyleMode.blinking:
                switch (progressTableList[i].label_right_text_blinking_state) {
                case 0:  progressTableList[i].label_right_text_blinking_state++; break;
                case 1:  progressTableList[i].label_right_text_blinking_state++; break;
                case 2:  progressTableList[i].label_right_text_blinking_state = 0; break;
                }
                break;
            }
        }
        TableDraw();
    }

    // deletes specified entry
    public void TableDeleteEntry(uint id) {
        Label label_temp;

        // Blanks the last occupied row before removal, e.g. labels 7 and 8 with four entries; the
        // remaining entries shift up and TableDraw no longer reaches that row, so it would keep
        // its old text.
        label_temp = (Label)DT_FormUtils.GetElementByName(this, label_name + ((uint)(progressTableList.Count() * 2 - 1)));
        label_temp.Text = "";
        label_temp = (Label)DT_FormUtils.GetElementByName(this, label_name + ((uint)(progressTableList.Count() * 2)));
        label_temp.Text = "";
        

        // Removes every entry with the id; stepping the index back after a removal makes the entry
        // that moved into slot i get checked too.
        for (int i = 0; i < progressTableList.Count(); ++i) {
            if (progressTableList[i].label_id == id) {
                // remove entry from the list
                progressTableList.Remove(progressTableList[i]);
                --i;
            }
        }

        // Rebinds each remaining entry to the label pair of its new position, e.g. the entry now
        // at index 1 gets labels 3 and 4.
        for (int i = 0; i < progressTableList.Count(); ++i) {
            // re-initialize references
            progressTableList[i].label_left = (Label)DT_FormUtils.GetElementByName(this, label_name + ((uint)(i * 2 + 1)));
            progressTableList[i].label_right = (Label)DT_FormUtils.GetElementByName(this, label_name + ((uint)(i * 2 + 1 + 1)));
        }
        TableDraw();
    }

    /// <summary>
    /// Returns the dot suffix only for blinking entries; other styles, or a counter outside 0 to 2,
    /// give an empty suffix.
    /// </summary>
    private string TableBlinkingGetText(int index) {
        if (progressTableList[index].label_right_text_style_mode == StyleMode.blinking) {
            switch (progressTableList[index].label_right_text_blinking_state) {
            case 0: return " .";
            case 1: return " ..";
            case 2: return " ...";
            default: return "";
            }
        }
        return "";
    }

    // redraws specified table
    private void TableDraw() {
        // Every mode case assigns this, so no text carries over from the previous entry.
        string text_right_temp = "";
        for (int i = 0; i < progressTableList.Count(); ++i) {
            switch (progressTableList[i].tableMode) {
            // Failed and skipped entries show their stored right text as is, with no default and
            // no dot suffix.
            case TableMode.failed:
                // set text to red
                progressTableList[i].label_left.ForeColor = System.Drawing.Color.Red;
                progressTableList[i].label_right.ForeColor = System.Drawing.Color.Red;
                // set font to bold
                DT_FormUtils.ThreadInvoke(progressTableList[i].label_left, () => progressTableList[i].label_left.Font = new System.Drawing.Font(progressTableList[i].label_left.Font.Name, progressTableList[i].label_left.Font.Size, System.Drawing.FontStyle.Bold));
                DT_FormUtils.ThreadInvoke(progressTableList[i].label_right, () => progressTableList[i].label_right.Font = new System.Drawing.Font(progressTableList[i].label_right.Font.Name, progressTableList[i].label_right.Font.Size, System.Drawing.FontStyle.Bold));
                text_right_temp = progressTableList[i].label_right_text;
                break;
            case TableMode.skipped:
                // set text to dark gray
                progressTableList[i].label_left.ForeColor = System.Drawing.Color.DarkGray;
                progressTableList[i].label_right.ForeColor = System.Drawing.Color.DarkGray;
                // set font to regular
                DT_FormUtils.ThreadInvoke(progressTableList[i].label_left, () => progressTableList[i].label_left.Font = new System.Drawing.Font(progressTableList[i].label_left.Font.Name, progressTableList[i].label_left.Font.Size, System.Drawing.FontStyle.Regular));
                DT_FormUtils.ThreadInvoke(progressTableList[i].label_right, () => progressTableList[i].label_right.Font = new System.Drawing.Font(progressTableList[i].label_right.Font.Name, progressTableList[i].label_right.Font.Size, System.Drawing.FontStyle.Regular));
                text_right_temp = progressTableList[i].label_right_text;
                break;
            // Inactive entries keep their stored right text but show none.
            case TableMode.inactive:
                // set text to dark gray
                progressTableList[i].label_left.ForeColor = System.Drawing.Color.DarkGray;
                progressTableList[i].label_right.ForeColor = System.Drawing.Color.DarkGray;
                // set font to regular
                DT_FormUtils.ThreadInvoke(progressTableList[i].label_left, () => progressTableList[i].label_left.Font = new System.Drawing.Font(progressTableList[i].label_left.Font.Name, progressTableList[i].label_left.Font.Size, System.Drawing.FontStyle.Regular));
                DT_FormUtils.ThreadInvoke(progressTableList[i].label_right, () => progressTableList[i].label_right.Font = new System.Drawing.Font(progressTableList[i].label_right.Font.Name, progressTableList[i].label_right.Font.Size, System.Drawing.FontStyle.Regular));
                text_right_temp = "";
                break;
            // Active entries show the custom text or "working" plus the dot suffix, e.g. blinking
            // state 2 gives "working ...".
            case TableMode.active:
                // set text to black
                progressTableList[i].label_left.ForeColor = System.Drawing.Color.Black;
                progressTableList[i].label_right.ForeColor = System.Drawing.Color.Black;
                // set font to bold
                DT_FormUtils.ThreadInvoke(progressTableList[i].label_left, () => progressTableList[i].label_left.Font = new System.Drawing.Font(progressTableList[i].label_left.Font.Name, progressTableList[i].label_left.Font.Size, System.Drawing.FontStyle.Bold));
                DT_FormUtils.ThreadInvoke(progressTableList[i].label_right, () => progressTableList[i].label_right.Font = new System.Drawing.Font(progressTableList[i].label_right.Font.Name, progressTableList[i].label_right.Font.Size, System.Drawing.FontStyle.Bold));
                // apply specified text custom attribute
                if (progressTableList[i].label_right_text_custom) {
                    text_right_temp = progressTableList[i].label_right_text + TableBlinkingGetText(i);
                } else {
                    text_right_temp = "working" + TableBlinkingGetText(i);
                }
                break;
            // Without custom text a ready entry shows checkMark, drawn below in fontSymbol; its
            // dot suffix is empty because TableSetMode clears the style of non-active entries.
            case TableMode.ready:
                // set text to black
                progressTableList[i].label_left.ForeColor = System.Drawing.Color.Black;
                progressTableList[i].label_right.ForeColor = System.Drawing.Color.Black;
                // set font to regular
                DT_FormUtils.ThreadInvoke(progressTableList[i].label_left, () => progressTableList[i].label_left.Font = new System.Drawing.Font(progressTableList[i].label_left.Font.Name, progressTableList[i].label_left.Font.Size, System.Drawing.FontStyle.Regular));
                DT_FormUtils.ThreadInvoke(progressTableList[i].label_right, () => progressTableList[i].label_right.Font = new System.Drawing.Font(progressTableList[i].label_right.Font.Name, progressTableList[i].label_right.Font.Size, System.Drawing.FontStyle.Regular));
                // apply specified text custom attribute
                if (progressTableList[i].label_right_text_custom) {
                    text_right_temp = progressTableList[i].label_right_text + TableBlinkingGetText(i);
                } else {
                    text_right_temp = checkMark;
                }
                break;
            }
            // set text (we have to seperate the set string & set font, because of procedure access errors)
            DT_FormUtils.ThreadInvoke(progressTableList[i].label_left, () => progressTableList[i].label_left.Text = progressTableList[i].label_left_text);
            DT_FormUtils.ThreadInvoke(progressTableList[i].label_right, () => {
                // The check mark is shown in the symbol font. Every other text is shown in the text
                // font, with the style set in the mode switch above.
                if (text_right_temp == checkMark) {
                    progressTableList[i].label_right.Font = fontSymbol;
                } else if (progressTableList[i].label_right.Font.Name == fontSymbol.Name) {
                    progressTableList[i].label_right.Font = new System.Drawing.Font(fontText, progressTableList[i].label_right.Font.Style);
                }
                progressTableList[i].label_right.Text = text_right_temp;
            });
        }
    }

    /// <summary>
    /// Hides the label pairs of rows after the last entry up to row 8, e.g. labels 7 to 16 with
    /// three entries, and sets the group box height to 30 + 3 * 30 + 10 = 130. Any exception is
    /// caught and discarded.
    /// </summary>
    public void ReadyForAction() {
        try {
            if (progressTableList.Count < 8) {
                for (int i = progressTableList.Count + 1; i <= 8; ++i) {
                    DT_FormUtils.SetControl((Label)DT_FormUtils.GetElementByName(this, "label_progressTable_" + ((i * 2) - 1).ToString()), false);
                    DT_FormUtils.SetControl((Label)DT_FormUtils.GetElementByName(this, "label_progressTable_" + (i * 2).ToString()), false);
                }
            }
            DT_FormUtils.ThreadInvoke(groupBox_progressTable, () => groupBox_progressTable.Size = new System.Drawing.Size(groupBox_progressTable.Size.Width, TABLE_ENTRY_HEIGHT + progressTableList.Count() * TABLE_ENTRY_HEIGHT + 10));
        } catch (Exception) { }
    }

    // set the specified entry to failed
    public void TableSetFailed(uint id, string textFailed, string textSkipped) {
        // Compares id values, not list positions: lower ids stay as they are, the matching id
        // becomes failed and each higher id skipped. Though bold is passed, TableSetMode stores
        // StyleMode.none for failed entries, and an empty text keeps an entry's current right
        // text.
        progressTableList.ForEach(entry => {
            if (entry.label_id >= id) {
                // mark mode to failed if entry is on the same index
                if (entry.label_id == id) {
                    TableSetMode(entry.label_id, TableMode.failed, textFailed, StyleMode.bold);
                }
                // mark mode to skipped if entry is on a higher index
                else {
                    TableSetMode(entry.label_id, TableMode.skipped, textSkipped, StyleMode.none);
                }
            }
        });
        // redraw table
        TableDraw();
    }

    // set tooltip for all io displays
    public void SetTooltip(string tooltip) {
        ioDisplay.ForEach(io => io.SetTooltip(tooltip));
    }

    /// <summary>
    /// Queues an action in FormMain with the clicked control rather than changing state here; that
    /// action requests the Patient_Details state.
    /// </summary>
    private void button_show_config_Click(object sender, EventArgs e) { FormMain.eventActionList.Add(new FormMain.EventAction((Control)sender, () => FormMain.EventGUISetSMState((uint)FormMain.eventState.Patient_Details))); }

    /// <summary>
    /// One channel: a name label above either a switch for digital channels or a voltage label
    /// otherwise. The constructor creates the controls, but they appear only once Draw places them
    /// on a parent.
    /// </summary>
    public class IODisplay {
        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        private System.Windows.Forms.Label label_ch = new System.Windows.Forms.Label();
        public DT_Switch sw = new DT_Switch();
        private System.Windows.Forms.Label label_val = new System.Windows.Forms.Label();
        private float _value;
        /// <summary>
        /// The setter updates the label only on a change, with three decimals and any comma turned
        /// into a point, e.g. 1.5 shows as "1.500 V".
        /// </summary>
        public float Value {
            get {
                return _value;
            }
            set {
                if (value != _value) {
                    _value = value;
                    DT_FormUtils.SetControl(label_val, string.Format("{0:0.000} V", _value).Replace(",", "."));
                }
            }
        }
        private bool is_digital;

        public IODisplay(string channel, bool is_digital) {
            label_ch.Text = channel;
            label_ch.Font = new System.Drawing.Font("Arial", 12.25F);
            this.is_digital = is_digital;
            // Delays are in milliseconds: the tip shows after 500 and hides after 10000, and
            // ShowAlways lets it appear even when the form is not active.
            toolTip.AutoPopDelay = 10000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
        }

        /// <summary>
        /// The value control goes 30 pixels below the name, and the switch also 6 pixels left, e.g.
        /// location (100, 50) puts the switch at (94, 80).
        /// </summary>
        public void Draw(Control parent, System.Drawing.Point location) {
            DT_FormUtils.CreateControl(parent, label_ch, location);
            if (is_digital) {
                DT_FormUtils.CreateControl(parent, sw, new System.Drawing.Point(location.X - 6, location.Y + 30));
            } else {
                DT_FormUtils.CreateControl(parent, label_val, new System.Drawing.Point(location.X, location.Y + 30));
            }
        }

        /// <summary>
        /// Toggles the name label and only the value control that Draw placed for this channel
        /// type.
        /// </summary>
        private void Vis(bool is_vis) {
            DT_FormUtils.SetControl(label_ch, is_vis);
            DT_FormUtils.SetControl(is_digital ? (Control)sw : label_val, is_vis);
        }

        public void Hide() {
            Vis(false);
        }

        public void Show() {
            Vis(true);
        }

        public void SetTooltip(string tooltip) {
            // The same text is set on the name label and on the value control for this channel
            // type.
            DT_FormUtils.ThreadInvoke(label_ch, () => { toolTip.SetToolTip(label_ch, tooltip); toolTip.SetToolTip(is_digital?(Control)sw:label_val, tooltip); });
        }
    }

    /// <summary>
    /// InitializeComponent never assigns components, so it stays null and only the base disposal
    /// runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Labels 1 to 16 form eight rows: odd numbers at x=10 hold left text, even numbers at x=485
    /// hold right text, rows 30 pixels apart from y=30, matching TABLE_ENTRY_HEIGHT.
    /// </summary>
    private System.Windows.Forms.Label label_progressTable_16;
    private System.Windows.Forms.Label label_progressTable_15;
    private System.Windows.Forms.Label label_progressTable_14;
    private System.Windows.Forms.Label label_progressTable_13;
    private System.Windows.Forms.Label label_progressTable_12;
    private System.Windows.Forms.Label label_progressTable_11;
    private System.Windows.Forms.Label label_progressTable_10;
    private System.Windows.Forms.Label label_progressTable_9;
    private System.Windows.Forms.Label label_progressTable_8;
    private System.Windows.Forms.Label label_progressTable_7;
    private System.Windows.Forms.Label label_progressTable_6;
    private System.Windows.Forms.Label label_progressTable_5;
    private System.Windows.Forms.Label label_progressTable_4;
    private System.Windows.Forms.Label label_progressTable_3;
    private System.Windows.Forms.Label label_progressTable_2;
    public System.Windows.Forms.GroupBox groupBox_progressTable;
    private System.Windows.Forms.Label label_progressTable_1;

    /// <summary>
    /// Labels 1, 3 and 5 start with the text "x" and the others start empty, so rows without
    /// entries keep that text unless ReadyForAction hides them.
    /// </summary>
    private void InitializeComponent() {
        this.groupBox_progressTable = new System.Windows.Forms.GroupBox();
        this.label_progressTable_16 = new System.Windows.Forms.Label();
        this.label_progressTable_15 = new System.Windows.Forms.Label();
        this.label_progressTable_14 = new System.Windows.Forms.Label();
        this.label_progressTable_13 = new System.Windows.Forms.Label();
        this.label_progressTable_12 = new System.Windows.Forms.Label();
        this.label_progressTable_11 = new System.Windows.Forms.Label();
        this.label_progressTable_10 = new System.Windows.Forms.Label();
        this.label_progressTable_9 = new System.Windows.Forms.Label();
        this.label_progressTable_8 = new System.Windows.Forms.Label();
        this.label_progressTable_7 = new System.Windows.Forms.Label();
        this.label_progressTable_6 = new System.Windows.Forms.Label();
        this.label_progressTable_5 = new System.Windows.Forms.Label();
        this.label_progressTable_4 = new System.Windows.Forms.Label();
        this.label_progressTable_3 = new System.Windows.Forms.Label();
        this.label_progressTable_2 = new System.Windows.Forms.Label();
        this.label_progressTable_1 = new System.Windows.Forms.Label();
        this.groupBox_progressTable.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBox_progressTable
        // 
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_16);
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_15);
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_14);
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_13);
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_12);
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_11);
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_10);
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_9);
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_8);
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_7);
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_6);
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_5);
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_4);
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_3);
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_2);
        this.groupBox_progressTable.Controls.Add(this.label_progressTable_1);
        this.groupBox_progressTable.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Bold);
        this.groupBox_progressTable.Location = new System.Drawing.Point(12, 10);
        this.groupBox_progressTable.Name = "groupBox_progressTable";
        this.groupBox_progressTable.Size = new System.Drawing.Size(930, 300);
        this.groupBox_progressTable.TabIndex = 60;
        this.groupBox_progressTable.TabStop = false;
        // 
        // label_progressTable_16
        // 
        this.label_progressTable_16.AutoSize = true;
        this.label_progressTable_16.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_16.Location = new System.Drawing.Point(485, 240);
        this.label_progressTable_16.Name = "label_progressTable_16";
        this.label_progressTable_16.Size = new System.Drawing.Size(0, 19);
        this.label_progressTable_16.TabIndex = 18;
        // 
        // label_progressTable_15
        // 
        this.label_progressTable_15.AutoSize = true;
        this.label_progressTable_15.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_15.Location = new System.Drawing.Point(10, 240);
        this.label_progressTable_15.Name = "label_progressTable_15";
        this.label_progressTable_15.Size = new System.Drawing.Size(0, 19);
        this.label_progressTable_15.TabIndex = 17;
        // 
        // label_progressTable_14
        // 
        this.label_progressTable_14.AutoSize = true;
        this.label_progressTable_14.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_14.Location = new System.Drawing.Point(485, 210);
        this.label_progressTable_14.Name = "label_progressTable_14";
        this.label_progressTable_14.Size = new System.Drawing.Size(0, 19);
        this.label_progressTable_14.TabIndex = 16;
        // 
        // label_progressTable_13
        // 
        this.label_progressTable_13.AutoSize = true;
        this.label_progressTable_13.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_13.Location = new System.Drawing.Point(10, 210);
        this.label_progressTable_13.Name = "label_progressTable_13";
        this.label_progressTable_13.Size = new System.Drawing.Size(0, 19);
        this.label_progressTable_13.TabIndex = 15;
        // 
        // label_progressTable_12
        // 
        this.label_progressTable_12.AutoSize = true;
        this.label_progressTable_12.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_12.Location = new System.Drawing.Point(485, 180);
        this.label_progressTable_12.Name = "label_progressTable_12";
        this.label_progressTable_12.Size = new System.Drawing.Size(0, 19);
        this.label_progressTable_12.TabIndex = 14;
        // 
        // label_progressTable_11
        // 
        this.label_progressTable_11.AutoSize = true;
        this.label_progressTable_11.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_11.Location = new System.Drawing.Point(10, 180);
        this.label_progressTable_11.Name = "label_progressTable_11";
        this.label_progressTable_11.Size = new System.Drawing.Size(0, 19);
        this.label_progressTable_11.TabIndex = 13;
        // 
        // label_progressTable_10
        // 
        this.label_progressTable_10.AutoSize = true;
        this.label_progressTable_10.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_10.Location = new System.Drawing.Point(485, 150);
        this.label_progressTable_10.Name = "label_progressTable_10";
        this.label_progressTable_10.Size = new System.Drawing.Size(0, 19);
        this.label_progressTable_10.TabIndex = 12;
        // 
        // label_progressTable_9
        // 
        this.label_progressTable_9.AutoSize = true;
        this.label_progressTable_9.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_9.Location = new System.Drawing.Point(10, 150);
        this.label_progressTable_9.Name = "label_progressTable_9";
        this.label_progressTable_9.Size = new System.Drawing.Size(0, 19);
        this.label_progressTable_9.TabIndex = 11;
        // 
        // label_progressTable_8
        // 
        this.label_progressTable_8.AutoSize = true;
        this.label_progressTable_8.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_8.Location = new System.Drawing.Point(485, 120);
        this.label_progressTable_8.Name = "label_progressTable_8";
        this.label_progressTable_8.Size = new System.Drawing.Size(0, 19);
        this.label_progressTable_8.TabIndex = 10;
        // 
        // label_progressTable_7
        // 
        this.label_progressTable_7.AutoSize = true;
        this.label_progressTable_7.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_7.Location = new System.Drawing.Point(10, 120);
        this.label_progressTable_7.Name = "label_progressTable_7";
        this.label_progressTable_7.Size = new System.Drawing.Size(0, 19);
        this.label_progressTable_7.TabIndex = 9;
        // 
        // label_progressTable_6
        // 
        this.label_progressTable_6.AutoSize = true;
        this.label_progressTable_6.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_6.Location = new System.Drawing.Point(485, 90);
        this.label_progressTable_6.Name = "label_progressTable_6";
        this.label_progressTable_6.Size = new System.Drawing.Size(0, 19);
        this.label_progressTable_6.TabIndex = 8;
        // 
        // label_progressTable_5
        // 
        this.label_progressTable_5.AutoSize = true;
        this.label_progressTable_5.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_5.Location = new System.Drawing.Point(10, 90);
        this.label_progressTable_5.Name = "label_progressTable_5";
        this.label_progressTable_5.Size = new System.Drawing.Size(16, 19);
        this.label_progressTable_5.TabIndex = 7;
        this.label_progressTable_5.Text = "x";
        // 
        // label_progressTable_4
        // 
        this.label_progressTable_4.AutoSize = true;
        this.label_progressTable_4.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_4.Location = new System.Drawing.Point(485, 60);
        this.label_progressTable_4.Name = "label_progressTable_4";
        this.label_progressTable_4.Size = new System.Drawing.Size(0, 19);
        this.label_progressTable_4.TabIndex = 6;
        // 
        // label_progressTable_3
        // 
        this.label_progressTable_3.AutoSize = true;
        this.label_progressTable_3.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_3.Location = new System.Drawing.Point(10, 60);
        this.label_progressTable_3.Name = "label_progressTable_3";
        this.label_progressTable_3.Size = new System.Drawing.Size(16, 19);
        this.label_progressTable_3.TabIndex = 5;
        this.label_progressTable_3.Text = "x";
        // 
        // label_progressTable_2
        // 
        this.label_progressTable_2.AutoSize = true;
        this.label_progressTable_2.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_2.Location = new System.Drawing.Point(485, 30);
        this.label_progressTable_2.Name = "label_progressTable_2";
        this.label_progressTable_2.Size = new System.Drawing.Size(0, 19);
        this.label_progressTable_2.TabIndex = 4;
        // 
        // label_progressTable_1
        // 
        this.label_progressTable_1.AutoSize = true;
        this.label_progressTable_1.Font = new System.Drawing.Font("Arial", 12.25F);
        this.label_progressTable_1.Location = new System.Drawing.Point(10, 30);
        this.label_progressTable_1.Name = "label_progressTable_1";
        this.label_progressTable_1.Size = new System.Drawing.Size(16, 19);
        this.label_progressTable_1.TabIndex = 3;
        this.label_progressTable_1.Text = "x";
        // 
        // DT_ProgressTable
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.ClientSize = new System.Drawing.Size(954, 312);
        this.Controls.Add(this.groupBox_progressTable);
        this.Name = "DT_ProgressTable";
        this.Text = "DT_ProgressTable";
        this.groupBox_progressTable.ResumeLayout(false);
        this.groupBox_progressTable.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion
}
