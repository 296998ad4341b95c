using DeLib;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Has no instance members: every method and field is static, so callers use the class name and all
/// share one set of page state.
/// </summary>
public class DT_XML_Parser
{

    /// <summary>
    /// One entry per generated text box, keyed by its XML elementID; the box's TextChanged handler
    /// sets valid, and SectionFuncSave reads it to colour fields and to decide whether anything is
    /// written.
    /// </summary>
    private class Validation
    {
        public int id { get; set; }
        /// <summary>
        /// Starts true, so a text box whose handler has not run yet counts as valid; boxes without
        /// an entry in textBoxEventList keep this default until the user edits them.
        /// </summary>
        public bool valid { get; set; } = true;
        public Validation(int id)
        {
            this.id = id;
        }
    }

    /// <summary>
    /// Chooses which of the paired DE/EN strings from the page definition each control, tooltip and
    /// message shows.
    /// </summary>
    public enum Language
    {
        German,
        English
    }

    #region Constants

    /// <summary>
    /// Left margin of the first column; a control in column c starts at 20 plus c times the column
    /// width.
    /// </summary>
    private const int CONTROL_PADDING_LEFT = 20;
    /// <summary>
    /// Doubles as the row height: rows sit at multiples of it, e.g. row 3 at y = 96.
    /// </summary>
    private const int CONTROL_PADDING_TOP = 32;
    private const int FORM_WIDTH = 800;
    private const int FORM_HEIGHT = 400;
    private const int PANEL_WIDTH = 800;
    private const int PANEL_HEIGHT = 400;
    /// <summary>
    /// Vertical offset of the row panel inside the form, fixed at 85 px however many header lines
    /// were shown.
    /// </summary>
    private const int PANEL_PADDING_TOP = 85;
    private const int FONTSIZE_HEADER = 14;
    private const int FONTSIZE_DESCRIPTION = 10;
    
    // LOADING_WAIT_TIME: Mindestanzeigedauer des Loaders, damit er nicht zu schnell wieder verschwindet
    private const int LOADING_WAIT_TIME = 500;

    /// <summary>
    /// Default widths as a percentage of one column (formWidth / max_controls_in_row), used when an
    /// XML control gives widthPercent 0.
    /// </summary>
    private const int DEFAULT_WIDTH_IN_PERCENT_TEXTBOX = 50;
    private const int DEFAULT_WIDTH_IN_PERCENT_SELECTBOX = 50;
    private const int DEFAULT_WIDTH_IN_PERCENT_LABEL = 80;
    private const int DEFAULT_WIDTH_IN_PERCENT_BUTTON = 40;

    private const string MSG_ERROR_WHILE_SAVING_DE = "Fehler: Einstellungen konnten nicht erfolgreich auf das Modul übertragen werden.\n Bitte überprüfen Sie die Verbindung zum Modul";
    private const string MSG_ERROR_WHILE_SAVING_EN = "Error: Settings could not be saved to the module.\n Please check the module connection";

    /// <summary>
    /// Shown when SectionFuncSave finds at least one invalid, enabled field; the red marking comes
    /// from the validation pass there.
    /// </summary>
    private const string MSG_ERROR_INVALID_USER_INPUT_DE = "Fehler: Ungültige Eingaben. Bitte prüfen Sie die rot markierten Felder";
    private const string MSG_ERROR_INVALID_USER_INPUT_EN = "Error: Invalid user inputs. Please check the red marked fields";
    #endregion

    #region Fields
    /// <summary>
    /// Error objects returned by DELIB_UTILITIES.GetLastErrorObject during load and save;
    /// CreateFormWithText shows only the newest entry and then empties the list, so an error from a
    /// failed load surfaces on the next text form.
    /// </summary>
    static List<DELIB_UTILITIES.DELIBErrorObject> delibErrorObjects = new List<DELIB_UTILITIES.DELIBErrorObject>();

    /// <summary>
    /// The deserialized page definition; set by CreateFormFromXMLFile and read by every builder and
    /// handler, including handlers that fire long after creation.
    /// </summary>
    static DT_XML_Define.Page page = null;
    /// <summary>
    /// Row counter shared by layout steps: the header steps use it for form-level y positions
    /// starting at 1, CreateRows resets it to 1 for panel-relative rows, and CreateSaveButton reads
    /// the value left after the last row.
    /// </summary>
    static int cnt_rows = 0;
    /// <summary>
    /// Column index of the next control in the current row; reset to 0 after each row.
    /// </summary>
    static int cnt_controls = 0;
    /// <summary>
    /// Largest number of controls in any row, which sets the column width formWidth /
    /// max_controls_in_row. Only CreateRows raises it and nothing here lowers it, so it keeps the
    /// largest count seen across forms built in the same process.
    /// </summary>
    static int max_controls_in_row = 0;
    /// <summary>
    /// Module handle passed to every DeLibNET read and write call in load and save.
    /// </summary>
    static uint handle;
    /// <summary>
    /// Set when any load or save step yields an error object; reset at the start of SectionFuncLoad
    /// and SectionFuncSave.
    /// </summary>
    static bool isError = false;
    static Form form;
    static Panel panel;
    static int formWidth;
    static int formHeight;

    /// <summary>
    /// Holds the control built for the XML entry being processed, or null for a spacer or an
    /// unhandled type, so CreateRows skips placing it.
    /// </summary>
    static Control currentControl;
    static Language language;

    /// <summary>
    /// Handlers of every select box and switch in creation order; CreateFormFromXMLFile invokes
    /// each once after layout, and each builder attaches the entry it just added to its control's
    /// event.
    /// </summary>
    static List<EventHandler> comboBoxEventList = new List<EventHandler>();
    static List<EventHandler> switchEventList = new List<EventHandler>();
    /// <summary>
    /// Text-change handlers of password boxes keyed by the elementID of their partner box; the
    /// partner, when built, attaches the same handler, so typing in either box rechecks the match.
    /// </summary>
    static Dictionary<int, EventHandler> textBoxEventList = new Dictionary<int, EventHandler>();

    static Button saveButton;
    static PictureBox savePictureBox;

    static ToolTip toolTip = new ToolTip();

    /// <summary>
    /// Validation entries for the current page's text boxes, recreated per form and filled in
    /// creation order.
    /// </summary>
    static List<Validation> listValidation = new List<Validation>();

    #endregion

    #region Functions

    #region For Controls
    /// <summary>
    /// Shortcut using the default 800 x 400 form size.
    /// </summary>
    public static Form CreateFormFromXMLFile(uint _handle, string filename, Language _language)
    {
        return CreateFormFromXMLFile(_handle, filename, _language, FORM_WIDTH, FORM_HEIGHT);
    }

    /// <summary>
    /// Create WinForm from filename.xml
    /// </summary>
    public static Form CreateFormFromXMLFile(uint _handle, string filename, Language _language, int _formWidth =FORM_WIDTH, int _formHeight =FORM_HEIGHT)
    {
        // The page root plus the property subclasses that load and save entries may hold, passed
        // to the reader alongside the root type.
        System.Type[] subclassTypes = { typeof(DT_XML_Define.Page), typeof(DT_XML_Define.ControlProp), typeof(DT_XML_Define.ParamProp), typeof(DT_XML_Define.DirectoryProp), typeof(DT_XML_Define.SpecialCMDProp), typeof(DT_XML_Define.RegisterProp) };

        // A null result makes the method return null; only the three handler collections below
        // have been reset by then.
        page = (DT_XML_Define.Page)DT_FileUtils.ReadListFromXml(filename, typeof(DT_XML_Define.Page), subclassTypes);
        // Fresh handler collections per page, so handlers of an earlier form are not fired again
        // for this one.
        comboBoxEventList = new List<EventHandler>();
        switchEventList = new List<EventHandler>();
        textBoxEventList = new Dictionary<int, EventHandler>();

        // 32767 ms keeps a tooltip visible for about 33 seconds; the same ToolTip instance serves
        // every page.
        toolTip.AutoPopDelay = 32767;

        if (page != null)
        {
            // Starts at 1 so the headline sits one row height (32 px) below the top.
            cnt_rows = 1;
            cnt_controls = 0;
            language = _language;

            formWidth = _formWidth;
            formHeight = _formHeight;

            handle = _handle;

            listValidation = new List<Validation>() { };

            form = new Form();
            form.Size = new Size(formWidth, formHeight);
            form.BackColor = Color.White;

            // Reads the module before any control exists, because every builder takes its initial
            // value from the section buffers this fills.
            SectionFuncLoad();

            // Any error during load aborts the form; the error object stays in delibErrorObjects
            // for CreateFormWithText.
            if (isError)
            {
                return null;
            }
            else
            {
                // Order matters: headline and description advance cnt_rows, the panel must exist
                // before CreateRows parents controls to it, and CreateSaveButton places itself
                // below the row count CreateRows leaves.
                CreateHeadline();
                CreateDescription();
                CreatePanel();
                CreateRows();
                CreateSaveButton();

                // Fires each select-box handler once so its chosen value is written to the section
                // buffer and any dependent box receives its rule-based item list.
                foreach (EventHandler selectedIndexChanged in comboBoxEventList)
                {
                    selectedIndexChanged(new object(), new EventArgs());
                }

                // Fires each switch handler once so hide and disable targets match the loaded
                // switch state; all rows exist by now, so targets in later rows are found.
                foreach (EventHandler checkedChanged in switchEventList)
                {
                    checkedChanged(new object(), new EventArgs());
                }

                // Only boxes that name a passwordElement have entries here, so this checks their
                // match with the partner box from the start; other text boxes keep the default
                // valid state until edited.
                foreach (EventHandler textChanged in textBoxEventList.Values)
                {
                    textChanged(new object(), new EventArgs());
                }

                return form;
            }
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Erzeugt einen Bestätigungs/Info-Label-Screen
    /// </summary>
    public static Form CreateFormWithText(String headline, string text,int _formWidth = FORM_WIDTH, int _formHeight = FORM_HEIGHT)
    {
        // Standalone form built from its arguments, apart from consuming delibErrorObjects.
        Form form = new Form();

        form.Size = new Size(_formWidth, _formHeight);
        form.BackColor = Color.White;

        Label labelHeadline = new Label();
        // x = 18 and y = 32 match CreateHeadline, so this form's header lines up with the settings
        // form's header.
        labelHeadline.Location = new Point(18, CONTROL_PADDING_TOP);
        labelHeadline.Font = new Font(labelHeadline.Font.FontFamily.Name, FONTSIZE_HEADER);
        labelHeadline.AutoSize = true;
        labelHeadline.Parent = form;
        labelHeadline.Text = headline;

        Label labelText = new Label();
        labelText.Location = new Point(18, CONTROL_PADDING_TOP * 2);
        labelText.Font = new Font(labelText.Font.FontFamily.Name, FONTSIZE_DESCRIPTION);
        labelText.AutoSize = true;
        labelText.Parent = form;
        labelText.Text = text;

        // Shows only the newest error and clears the list, so each error is displayed at most once
        // and older entries are dropped.
        if (delibErrorObjects.Count > 0)
        {
            Label labelDelibError = new Label();
            labelDelibError.Parent = form;
            labelDelibError.AutoSize = true;
            labelDelibError.Text = delibErrorObjects[delibErrorObjects.Count - 1].message;
            // y = 32 * 4 = 128, two row heights below the text label.
            labelDelibError.Location = new Point(CONTROL_PADDING_LEFT, CONTROL_PADDING_TOP * 4);
            delibErrorObjects.Clear();
        }

        return form;
    }

    /// <summary>
    /// Alle Rows eines SectionFunctions holen und Werte lesen und in die Variablen schreiben 
    /// </summary>
    private static void SectionFuncLoad()
    {
        // apiRv receives every ref output of the special command, so only the byte buffers carry
        // results.
        uint apiRv = 0;
        uint apiResult = 0;

        isError = false;

        foreach (DT_XML_Define.SectionFunc sectionFunc in page.sectionFuncs)
        {
            // Sections without a load entry keep data null; CreateTextBox then shows the XML
            // default text for their boxes.
            if (sectionFunc.load != null)
            {
                // Both buffers are sized from the XML dataLength; register reads fill only the
                // first 1, 2, 4 or 8 bytes.
                sectionFunc.data = new byte[sectionFunc.dataLength];
                sectionFunc.oldData = new byte[sectionFunc.dataLength];

                switch (sectionFunc.load.functionType)
                {
                    case DT_XML_Define.FunctionType.DIRECTORY:
                        DT_XML_Define.DirectoryProp directoryParam = ((DT_XML_Define.DirectoryProp)sectionFunc.load.objectProbs);

                        apiResult = DeLibNET.DapiSpecialCommandExt(handle, 0xF0000011u, directoryParam.subModuleID, directoryParam.dirID, directoryParam.optionFlag,
                            ref apiRv, ref apiRv, ref apiRv, sectionFunc.data, sectionFunc.dataLength, new byte[0], 0, sectionFunc.data, sectionFunc.dataLength + 1, ref apiRv);

                        break;
                    case DT_XML_Define.FunctionType.PARAM:
                        DT_XML_Define.ParamProp paramProp = ((DT_XML_Define.ParamProp)sectionFunc.load.objectProbs);

                        apiResult = DT_ETH.GetParameter(handle, paramProp.paramKey, sectionFunc.data);

                        break;
                    case DT_XML_Define.FunctionType.REGISTER:
                        DT_XML_Define.RegisterProp registerProp = ((DT_XML_Define.RegisterProp)sectionFunc.load.objectProbs);

                        UInt64 value = 0;

                        // Register values are stored least significant byte first, e.g. a WORD
                        // read of 0x1234 gives data[0] = 0x34 and data[1] = 0x12; SectionFuncSave
                        // reassembles them in the same order. dataLength must be at least the
                        // register width, since bytes are written by index.
                        switch (registerProp.length)
                        {
                            case DT_XML_Define.RegisterLength.BYTE:
                                value = DeLibNET.DapiReadByte(handle, registerProp.address);
                                sectionFunc.data[0] = (byte)(value & 0xFF);

                                break;
                            case DT_XML_Define.RegisterLength.WORD:
                                value = DeLibNET.DapiReadWord(handle, registerProp.address);
                                sectionFunc.data[0] = (byte)((value >> 0) & 0xFF);
                                sectionFunc.data[1] = (byte)((value >> 8) & 0xFF);

                                break;
                            case DT_XML_Define.RegisterLength.LONG:
                                value = DeLibNET.DapiReadLong(handle, registerProp.address);
                                sectionFunc.data[0] = (byte)((value >> 0) & 0xFF);
                                sectionFunc.data[1] = (byte)((value >> 8) & 0xFF);
                                sectionFunc.data[2] = (byte)((value >> 16) & 0xFF);
                                sectionFunc.data[3] = (byte)((value >> 24) & 0xFF);

                                break;
                            case DT_XML_Define.RegisterLength.LONGLONG:
                                value = DeLibNET.DapiReadLongLong(handle, registerProp.address);
                                sectionFunc.data[0] = (byte)((value >> 0) & 0xFF);
                                sectionFunc.data[1] = (byte)((value >> 8) & 0xFF);
                                sectionFunc.data[2] = (byte)((value >> 16) & 0xFF);
                                sectionFunc.data[3] = (byte)((value >> 24) & 0xFF);
                                sectionFunc.data[4] = (byte)((value >> 32) & 0xFF);
                                sectionFunc.data[5] = (byte)((value >> 40) & 0xFF);
                                sectionFunc.data[6] = (byte)((value >> 48) & 0xFF);
                                sectionFunc.data[7] = (byte)((value >> 56) & 0xFF);

                                break;

                        }
                        break;
                    case DT_XML_Define.FunctionType.SPECIAL_CMD:
                        DT_XML_Define.SpecialCMDProp specialCMDProp = ((DT_XML_Define.SpecialCMDProp)sectionFunc.load.objectProbs);

                        break;
                }

                // Checked after every loaded section whatever its function type; an error marks
                // the whole load as failed, but the loop still reads the remaining sections.
                var errObj = DELIB_UTILITIES.GetLastErrorObject();
                if (errObj != null)
                {
                    delibErrorObjects.Add(errObj);
                    isError = true;
                }

                // Snapshot of the loaded bytes; SectionFuncSave compares data with it to write
                // only changed sections. A separate copy is needed because the handlers edit data
                // in place.
                sectionFunc.oldData = new byte[sectionFunc.data.Length];
                System.Array.Copy(sectionFunc.data, sectionFunc.oldData, sectionFunc.data.Length);
            }
        }
    }

    /// <summary>
    /// Alle Rows eines SectionFunctions senden 
    /// </summary>
    private static void SectionFuncSave()
    {
        uint apiRv = 0;
        uint apiResult = 0;

        isError = false;
        // Becomes true when at least one section differs from its snapshot and is written; at the
        // end it chooses between the page's OK text and its descriptionSaveButtonError text.
        bool oldDataEqual = false;
        bool validUserInputs = true;
        // Measures the save so the loading animation stays visible for at least LOADING_WAIT_TIME.
        var timer = new Stopwatch();
        timer.Start();

        // runs on the save thread: the fields are marked through the thread of the page
        DT_FormUtils.ThreadInvoke(panel, () => {
        // For each text-box entry, finds the panel control with its elementID and colours it:
        // valid or disabled fields go black on white, invalid enabled ones red; any invalid
        // enabled field cancels the whole save.
        foreach (Validation valid in listValidation)
        {
            foreach (Control control in panel.Controls)
            {
                // Controls without an XML Tag, such as the save button and its picture box, make
                // CheckIfControlHasID throw; the catch skips them.
                try
                {
                    if (CheckIfControlHasID(control, valid.id))
                    {
                        if (valid.valid || !control.Enabled)
                        {
                            control.ForeColor = Color.Black;
                            control.BackColor = Color.White;
                        }
                        else
                        {
                            // White text only on text boxes keeps their typed value readable on
                            // red.
                            if (control is TextBox)
                            {
                                control.ForeColor = Color.White;
                            }
                            else
                            {
                                control.ForeColor = Color.Black;
                            }
                            control.BackColor = Color.Red;
                            validUserInputs = false;
                        }
                    }
                }
                catch (Exception exc)
                {

                }
            }
        }
        });

        if (validUserInputs)
        {

            // With confirmation enabled, answering No aborts before any section is written and
            // restores the save button.
            if (page.saveButtonConfirmation)
            {
                DialogResult dialogResult = DialogResult.None;

                switch (language)
                {
                    case Language.German:
                        dialogResult = MessageBox.Show(page.saveButtonConfirmationTextDE, "Information:", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        break;
                    case Language.English:
                        dialogResult = MessageBox.Show(page.saveButtonConfirmationTextEN, "Information:", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        break;
                }

                if (dialogResult == DialogResult.No)
                {
                    switch (language)
                    {
                        case Language.German:
                            MessageBox.Show(page.saveButtonConfirmationAbortTextDE);
                            break;
                        case Language.English:
                            MessageBox.Show(page.saveButtonConfirmationAbortTextEN);
                            break;
                    }
                    DT_FormUtils.ThreadInvoke(panel, () =>
                    {
                        savePictureBox.Visible = false;
                        saveButton.Visible = true;
                    });
                    return;
                }
            }

            foreach (DT_XML_Define.SectionFunc sectionFunc in page.sectionFuncs)
            {
                if (sectionFunc.save != null)
                {
                    bool sectionChanged = false;
                    // A section with a save entry but no load entry has no snapshot; an empty one
                    // makes any data count as changed.
                    if (sectionFunc.oldData == null)
                    {
                        sectionFunc.oldData = new byte[0];
                    }

                    // A length difference counts as a change without comparing bytes, e.g. a text
                    // box that replaced data with an 8-byte array; otherwise any differing byte
                    // marks the section changed.
                    if (sectionFunc.data.Length != sectionFunc.oldData.Length)
                    {
                        sectionChanged = true;
                    }
                    else
                    {
                        for (int i = 0; i < sectionFunc.data.Length; i++)
                        {
                            if (sectionFunc.data[i] != sectionFunc.oldData[i]) sectionChanged = true;
                        }
                    }

                    if (sectionChanged)
                    {
                        oldDataEqual = true;
                        switch (sectionFunc.save.functionType)
                        {
                            case DT_XML_Define.FunctionType.DIRECTORY:
                                DT_XML_Define.DirectoryProp directoryParam = ((DT_XML_Define.DirectoryProp)sectionFunc.save.objectProbs);
                                // optionFlag 1 is written onto the property object of the page
                                // definition itself before the write call.
                                directoryParam.optionFlag = 1;
                                // The payload is exactly dataLength bytes: shorter data is
                                // zero-padded and longer data cut, e.g. 5 bytes of data in a
                                // 16-byte section send those 5 bytes then 11 zeros.
                                byte[] dirData = new byte[sectionFunc.dataLength];
                                System.Array.Copy(sectionFunc.data, dirData, Math.Min(sectionFunc.data.Length, dirData.Length));

                                apiResult = DeLibNET.DapiSpecialCommandExt(handle, 0xF0000012u, directoryParam.subModuleID, directoryParam.dirID, directoryParam.optionFlag,
                                ref apiRv, ref apiRv, ref apiRv, dirData, sectionFunc.dataLength, new byte[0], 0, new byte[0], 0, ref apiRv);

                                break;
                            case DT_XML_Define.FunctionType.PARAM:
                                DT_XML_Define.ParamProp paramProp = ((DT_XML_Define.ParamProp)sectionFunc.save.objectProbs);

                                // The parameter is sent as a string built from the whole data
                                // buffer.
                                string value = DT_ConvertUtils.ConvertByteArrayToString(sectionFunc.data, (UInt32)sectionFunc.data.Length);
                                apiResult = DT_ETH.SetParameter(handle, paramProp.paramKey, value);
                                break;
                            case DT_XML_Define.FunctionType.REGISTER:
                                DT_XML_Define.RegisterProp registerProp = ((DT_XML_Define.RegisterProp)sectionFunc.save.objectProbs);

                                long registerProb = 0;

                                // Rebuilds the value least significant byte first, mirroring
                                // SectionFuncLoad: data {0x34, 0x12} for WORD gives 0x1234.
                                switch (registerProp.length)
                                {
                                    case DT_XML_Define.RegisterLength.BYTE:
                                        registerProb = sectionFunc.data[0];
                                        DeLibNET.DapiWriteByte(handle, registerProp.address, (UInt32)registerProb);

                                        break;
                                    case DT_XML_Define.RegisterLength.WORD:
                                        registerProb = sectionFunc.data[0];
                                        registerProb |= (sectionFunc.data[1] << 8);
                                        DeLibNET.DapiWriteWord(handle, registerProp.address, (UInt32)registerProb);

                                        break;
                                    case DT_XML_Define.RegisterLength.LONG:
                                        // byte << 24 is computed in int, so a top byte of 0x80 or
                                        // more gives a negative int that widens with sign bits;
                                        // the UInt32 cast below keeps only the low 32 bits, so the
                                        // written value matches the four bytes.
                                        registerProb = sectionFunc.data[0];
                                        registerProb |= (sectionFunc.data[1] << 8);
                                        registerProb |= (sectionFunc.data[2] << 16);
                                        registerProb |= (sectionFunc.data[3] << 24);
                                        DeLibNET.DapiWriteLong(handle, registerProp.address, (UInt32)registerProb);

                                        break;
                                    case DT_XML_Define.RegisterLength.LONGLONG:
                                        registerProb = sectionFunc.data[0];
                                        registerProb |= (sectionFunc.data[1] << 8);
                                        registerProb |= (sectionFunc.data[2] << 16);
                                        // Casting to long before shifting keeps these shifts in 64
                                        // bits: an int shift by 32 or more would wrap its count,
                                        // and data[3] << 24 in int could go negative and set the
                                        // upper 32 bits.
                                        registerProb |= ((long)sectionFunc.data[3] << 24);
                                        registerProb |= ((long)sectionFunc.data[4] << 32);
                                        registerProb |= ((long)sectionFunc.data[5] << 40);
                                        registerProb |= ((long)sectionFunc.data[6] << 48);
                                        registerProb |= ((long)sectionFunc.data[7] << 56);
                                        DeLibNET.DapiWriteLongLong(handle, registerProp.address, (UInt64)registerProb);

                                        break;
                                }
                                break;
                            case DT_XML_Define.FunctionType.SPECIAL_CMD:
                                DT_XML_Define.SpecialCMDProp specialCMDProp = ((DT_XML_Define.SpecialCMDProp)sectionFunc.save.objectProbs);
                                break;

                        }
                        // Refreshes the snapshot after a write, so saving again without edits
                        // sends nothing.
                        sectionFunc.oldData = new byte[sectionFunc.data.Length];
                        System.Array.Copy(sectionFunc.data, 0, sectionFunc.oldData, 0, sectionFunc.data.Length);
                    }

                    // The error check runs for every section with a save entry, changed or not.
                    var errObj = DELIB_UTILITIES.GetLastErrorObject();
                    if (errObj != null)
                    {
                        delibErrorObjects.Add(errObj);
                        isError = true;
                    }
                }
            }

            // Sleeps in 10 ms steps until 500 ms have passed since the save began, so a quick save
            // still shows the animation briefly.
            while (timer.ElapsedMilliseconds < LOADING_WAIT_TIME)
            {
                System.Threading.Thread.Sleep(FONTSIZE_DESCRIPTION);
            }
            timer.Stop();

            // An error from any section wins; otherwise the page's OK text is shown if something
            // was written, or its descriptionSaveButtonError text if nothing differed from the
            // snapshots.
            if (isError)
            {
                switch (language)
                {
                    case Language.German:
                        MessageBox.Show(MSG_ERROR_WHILE_SAVING_DE);
                        break;
                    case Language.English:
                        MessageBox.Show(MSG_ERROR_WHILE_SAVING_EN);
                        break;
                }
            }
            else
            {
                if (oldDataEqual)
                {
                    switch (language)
                    {
                        case Language.German:
                            MessageBox.Show(page.descriptionSaveButtonOKDE);
                            break;
                        case Language.English:
                            MessageBox.Show(page.descriptionSaveButtonOKEN);
                            break;
                    }
                }
                else
                {
                    switch (language)
                    {
                        case Language.German:
                            MessageBox.Show(page.descriptionSaveButtonErrorDE);
                            break;
                        case Language.English:
                            MessageBox.Show(page.descriptionSaveButtonErrorEN);
                            break;
                    }
                }
            }
        }
        else
        {

            // The invalid-input path waits the same minimum time before reporting.
            while (timer.ElapsedMilliseconds < LOADING_WAIT_TIME)
            {
                System.Threading.Thread.Sleep(FONTSIZE_DESCRIPTION);
            }
            timer.Stop();

            switch (language)
            {
                case Language.German:
                    MessageBox.Show(MSG_ERROR_INVALID_USER_INPUT_DE);
                    break;
                case Language.English:
                    MessageBox.Show(MSG_ERROR_INVALID_USER_INPUT_EN);
                    break;
            }
        }  

        // Every path except the No answer ends here and brings the save button back; the No path
        // restores it itself before returning.
        DT_FormUtils.ThreadInvoke(panel, () =>
        {
            savePictureBox.Visible = false;
            saveButton.Visible = true;
        });
    }

    /// <summary>
    /// Erstellt Headline
    /// </summary>
    private static void CreateHeadline()
    {
        // The headline label is created even when empty; only non-empty text reserves a row, so
        // the description moves up when there is no headline.
        Label labelHeadline = new Label();
        labelHeadline.Parent = form;
        labelHeadline.Location = new Point(18, CONTROL_PADDING_TOP * cnt_rows);
        labelHeadline.Font = new Font(labelHeadline.Font.FontFamily.Name, FONTSIZE_HEADER);
        labelHeadline.AutoSize = true;

        switch (language)
        {
            case Language.German:
                labelHeadline.Text = page.headerDE;
                break;
            case Language.English:
                labelHeadline.Text = page.headerEN;
                break;
        }

        if (labelHeadline.Text != "")
        {
            cnt_rows++;
        }
    }

    /// <summary>
    /// Erstellt Description
    /// </summary>
    private static void CreateDescription()
    {
        Label labelDescription = new Label();
        labelDescription.Parent = form;
        // With a headline y = 32 * 2 = 64, without one y = 32.
        labelDescription.Location = new Point(CONTROL_PADDING_LEFT, CONTROL_PADDING_TOP * cnt_rows);
        labelDescription.Font = new Font(labelDescription.Font.FontFamily.Name, FONTSIZE_DESCRIPTION);
        labelDescription.AutoSize = true;

        switch (language)
        {
            case Language.German:
                labelDescription.Text = page.descriptionDE;
                break;
            case Language.English:
                labelDescription.Text = page.descriptionEN;
                break;
        }

        if (labelDescription.Text != "")
        {
            cnt_rows++;
        }
    }

    /// <summary>
    /// Erstellt Panel für Rows
    /// </summary>
    private static void CreatePanel()
    {
        // The row panel has a fixed 800 x 400 size and position whatever form size was passed;
        // AutoScroll adds scroll bars when rows or the save button extend beyond it.
        panel = new Panel();
        panel.Parent = form;
        panel.Location = new Point(0, PANEL_PADDING_TOP);
        panel.Size = new Size(PANEL_WIDTH, PANEL_HEIGHT);
        panel.AutoScroll = true;
        panel.BringToFront();

    }

    private static void CreateRows()
    {
        // Row positions restart at 1 because rows are children of the panel, so row 1 sits 32 px
        // below the panel's top edge.
        cnt_rows = 1;

        foreach (DT_XML_Define.Rows row in page.rows)
        {
            // The first pass finds the widest row; every column is formWidth / max_controls_in_row
            // wide, e.g. 800 / 3 = 266 px.
            if (row.controls.Count() > max_controls_in_row)
            {
                max_controls_in_row = row.controls.Count();
            }
        }

        foreach (DT_XML_Define.Rows row in page.rows)
        {
            foreach (DT_XML_Define.Controls control in row.controls)
            {
                // Reset so a spacer or an unhandled control type leaves null and is not placed.
                currentControl = null;

                switch (control.controlType)
                {
                    case DT_XML_Define.ControlType.BUTTON:
                        currentControl = CreateButton((DT_XML_Define.Button)control);

                        break;
                    case DT_XML_Define.ControlType.TEXTBOX:
                        currentControl = CreateTextBox((DT_XML_Define.TextBox)control);

                        break;
                    case DT_XML_Define.ControlType.LABEL:
                        currentControl = CreateLabel((DT_XML_Define.Label)control);

                        break;
                    case DT_XML_Define.ControlType.SWITCH:
                        currentControl = CreateSwitch((DT_XML_Define.Switch)control);

                        break;
                    case DT_XML_Define.ControlType.SELECTBOX:
                        currentControl = CreateSelectBox((DT_XML_Define.SelectBox)control);

                        break;
                    case DT_XML_Define.ControlType.SPACER:
                        // Spacers produce no control, but cnt_controls still advances below, so a
                        // spacer occupies a column slot.
                        CreateSpacer((DT_XML_Define.Spacer)control);

                        break;
                }

                if (currentControl != null)
                {
                    currentControl.Parent = panel;

                    switch (control.controlType)
                    {
                        case DT_XML_Define.ControlType.SWITCH:
                            // Switches sit 10 px left of their column start. Example: with 800 px
                            // and 2 columns, the second control in row 3 goes to x = 20 + 400 =
                            // 420 (410 for a switch), y = 96.
                            currentControl.Location = new Point(CONTROL_PADDING_LEFT + (formWidth / max_controls_in_row) * cnt_controls - FONTSIZE_DESCRIPTION, CONTROL_PADDING_TOP * cnt_rows);
                            break;
                        default:
                            currentControl.Location = new Point(CONTROL_PADDING_LEFT + (formWidth / max_controls_in_row) * cnt_controls, CONTROL_PADDING_TOP * cnt_rows);
                            break;
                    }

                }

                // Counted for spacers and unhandled types too.
                cnt_controls++;
            }

            cnt_rows++;
            cnt_controls = 0;
        }
    }

    /// <summary>
    /// Sets only Tag and width; CreateRows parents and positions it.
    /// </summary>
    private static SM_Button CreateButton(DT_XML_Define.Button control)
    {
        SM_Button button = new SM_Button();
        button.Tag = control;

        // Integer arithmetic divides before multiplying: with 800 px and 3 columns, 800 / 3 = 266,
        // / 100 = 2, times 40 gives 80 px.
        if (control.widthPercent != 0)
        {
            button.Width = (formWidth / max_controls_in_row) / 100 * control.widthPercent;
        }
        else
        {
            button.Width = (formWidth / max_controls_in_row) / 100 * DEFAULT_WIDTH_IN_PERCENT_BUTTON;
        }

        return button;
    }

    private static TextBox CreateTextBox(DT_XML_Define.TextBox control)
    {
        TextBox textBox = new TextBox();

        byte[] data;
        UInt64 value = 0;
        // Registers the box for validation under its elementID before any value is read.
        listValidation.Add(new Validation(control.elementID));


        // Integer and port values are widened through this 8-byte buffer, so the slice shown must
        // be at most 8 bytes for those types.
        byte[] buffer = new byte[8];

        // A section never loaded has null data; the box then falls through to the XML default text
        // below.
        if (page.sectionFuncs[(int)control.controlProp.sectionIndex].data != null)
        {
            // With hasMultipleData several controls share one section, each reading dataLength
            // bytes from its dataPos; otherwise the box gets the whole section.
            if (page.sectionFuncs[(int)control.controlProp.sectionIndex].hasMultipleData)
            {
                var len = (int)control.controlProp.dataLength;
                data = new byte[len];
                System.Array.Copy(page.sectionFuncs[(int)control.controlProp.sectionIndex].data, control.controlProp.dataPos, data, 0, len);
            }
            else
            {
                var len = (int)page.sectionFuncs[(int)control.controlProp.sectionIndex].dataLength;
                data = new byte[len];
                System.Array.Copy(page.sectionFuncs[(int)control.controlProp.sectionIndex].data, 0, data, 0, len);

            }

            switch (control.controlProp.paramType)
            {
                case DT_XML_Define.ParamType.STRING: //STRING
                    textBox.Text = DT_ConvertUtils.ByteToString(data, 0, data.Length);
                    break;
                case DT_XML_Define.ParamType.INTEGER: //INTEGER
                    // bitShift reads up to 8 bytes as one number in machine byte order, reversing
                    // the full 8-byte buffer first when bitShiftLSB is set; without bitShift only
                    // the first byte counts, so values run 0 to 255.
                    if (control.bitShift)
                    {
                        System.Array.Copy(data, 0, buffer, 0, data.Length);
                        value = BitConverter.ToUInt64(control.bitShiftLSB ? buffer.Reverse().ToArray() : buffer, 0);
                    }
                    else
                    {
                        value = data[0];
                    }

                    switch (control.numericType)
                    {
                        case DT_XML_Define.NumericType.NONE:
                        case DT_XML_Define.NumericType.DEZ:
                            textBox.Text = value.ToString();
                            break;
                        case DT_XML_Define.NumericType.BIN:
                            textBox.Text = Convert.ToString((Int64)value, 2);
                            break;
                        case DT_XML_Define.NumericType.HEX:
                            // X2 pads to at least two hex digits: 10 shows as 0A, 4096 as 1000.
                            textBox.Text = value.ToString("X2");
                            break;
                        default:
                            MessageBox.Show("default in 'switch (control.controlProp.paramType)'");
                            break;
                    }
                    break;
                case DT_XML_Define.ParamType.FLOAT: //FLOAT
                    // Only the first byte is shown, with two decimals, e.g. 7 as 7.00; the
                    // separator follows the current culture.
                    textBox.Text = String.Format("{0:0.00}", data[0]);
                    break;
                case DT_XML_Define.ParamType.TCP_PORT:
                    // The port bytes are read as a 64-bit number in machine byte order; on a
                    // little-endian machine {0x50, 0x00} shows 80.
                    System.Array.Copy(data, 0, buffer, 0, data.Length);
                    value = BitConverter.ToUInt64(buffer, 0);
                    textBox.Text = value.ToString();
                    break;
                case DT_XML_Define.ParamType.IP_ADDR:
                    textBox.Text = DT_ConvertUtils.ByteToIPString(data);
                    break;
                case DT_XML_Define.ParamType.MAC_ADDR:
                    textBox.Text = DT_ConvertUtils.ByteToMacString(data);
                    break;
                default:
                    MessageBox.Show("default in 'switch (control.controlProp.paramType)'");
                    break;
            }
        }



        switch (language)
        {
            case Language.German:
                toolTip.SetToolTip(textBox, control.tooltipDE);
                break;
            case Language.English:
                toolTip.SetToolTip(textBox, control.tooltipEN);
                break;
        }


        // Empty text, whether from no data or from data that converts to an empty string, falls
        // back to the XML text for the language.
        if (textBox.Text == string.Empty)
        {
            switch (language)
            {
                case Language.German:
                    textBox.Text = control.textDE;
                    break;
                case Language.English:
                    textBox.Text = control.textEN;
                    break;
            }
        }

        
        textBox.Enabled = control.enabled;
        textBox.Visible = control.visible;
        textBox.MaxLength = control.maxLength;
        textBox.Tag = control;

        if (control.isPassword)
        {
            textBox.PasswordChar = '*';
        }

        if (control.widthPercent != 0)
        {
            textBox.Width = (formWidth / max_controls_in_row) / 100 * control.widthPercent;
        }
        else
        {
            textBox.Width = (formWidth / max_controls_in_row) / 100 * DEFAULT_WIDTH_IN_PERCENT_TEXTBOX;
        }

        // Filters characters before they enter the box and clamps numbers; it also clears any red
        // marking from a failed save on the first key.
        textBox.KeyPress += (s, e) =>
        {
            textBox.BackColor = Color.White;
            textBox.ForeColor = Color.Black;

            switch (control.controlProp.paramType)
            {
                case DT_XML_Define.ParamType.STRING: //STRING
                    switch (control.numericType)
                    {
                        case DT_XML_Define.NumericType.NONE:

                            break;
                        case DT_XML_Define.NumericType.BIN:

                            break;
                        case DT_XML_Define.NumericType.DEZ:
                            // For decimal strings only digits and backspace (char 8) pass. A
                            // selection is deleted first so the digit replaces it, then the text
                            // with the new digit is compared with maxNumeric, e.g. 25 plus 9 with
                            // a maximum of 255 gives 259 and the text becomes 255.
                            if ((Char.IsDigit(e.KeyChar)) || (e.KeyChar == 8))
                            {
                                if (Char.IsDigit(e.KeyChar))
                                {
                                    if (textBox.SelectedText != "")
                                    {
                                        textBox.SelectedText = "";
                                    }
                                    if (Convert.ToUInt64(textBox.Text + e.KeyChar) > control.maxNumeric)
                                    {
                                        textBox.Text = control.maxNumeric.ToString();
                                        textBox.Select(textBox.Text.Length, 0);
                                    }
                                }
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                            break;
                        case DT_XML_Define.NumericType.HEX:

                            break;
                    }

                    break;
                case DT_XML_Define.ParamType.INTEGER: //INTEGER
                    if ((Char.IsDigit(e.KeyChar)) || (e.KeyChar == 8))
                    {
                        // Same filter for integer fields, but the candidate value is parsed in the
                        // field's base: in a HEX field with maximum 255, typing 1 after FF gives
                        // 0xFF1 and the text becomes FF.
                        if (Char.IsDigit(e.KeyChar))
                        {
                            if (textBox.SelectedText != "")
                            {
                                textBox.SelectedText = "";
                            }
                            // the field shows its value in the base of its numeric type
                            int numericBase = control.numericType == DT_XML_Define.NumericType.HEX ? 16 : control.numericType == DT_XML_Define.NumericType.BIN ? 2 : 10;
                            UInt64 typedValue = 0;
                            try
                            {
                                typedValue = Convert.ToUInt64(textBox.Text + e.KeyChar, numericBase);
                            }
                            catch (OverflowException)
                            {
                                // Overflow is taken as the largest 64-bit value, so it is clamped
                                // to any maximum below that.
                                typedValue = UInt64.MaxValue;
                            }
                            catch (FormatException)
                            {
                                // not a digit of the base (e.g. 2 in a binary field): the save marks it invalid
                            }
                            if (typedValue > control.maxNumeric)
                            {
                                textBox.Text = Convert.ToString(control.maxNumeric, numericBase).ToUpper();
                                textBox.Select(textBox.Text.Length, 0);
                            }
                        }
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                    break;
                case DT_XML_Define.ParamType.FLOAT: //FLOAT

                    break;
                case DT_XML_Define.ParamType.CHAR: //CHAR

                    break;
                case DT_XML_Define.ParamType.BOOL: //BOOL

                    break;
                /* 
                * Min-Wert = 0
                * Max-Wert = 65535
                * keine negativen Zahlen möglich
                */
                case DT_XML_Define.ParamType.TCP_PORT: //TCP-PORT
                    if (e.KeyChar == '\x3')//STRG & C
                    {
                        Clipboard.SetText(textBox.Text);
                        e.Handled = true;
                    }

                    else if (e.KeyChar == '\x16')//STRG & V
                    {
                        // Ctrl+V accepts only text that parses as a 16-bit unsigned number, e.g.
                        // 8080 pastes while 70000 or -1 is dropped.
                        if (UInt16.TryParse(Clipboard.GetText(), out UInt16 port))
                        {
                            textBox.Text = port.ToString();
                            textBox.Select(textBox.Text.Length, 0);
                            e.Handled = true;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        if ((Char.IsDigit(e.KeyChar)) || (e.KeyChar == 8))
                        {
                            if (Char.IsDigit(e.KeyChar))
                            {
                                if (textBox.SelectedText != "")
                                {
                                    textBox.SelectedText = "";
                                }
                                // Typing a digit that would pass 65535, e.g. 6553 then 9, sets the
                                // text to 65535.
                                if (Convert.ToUInt64(textBox.Text + e.KeyChar) > 65535)
                                {
                                    textBox.Text = "65535";
                                    textBox.Select(textBox.Text.Length, 0);
                                }
                            }
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    break;
                case DT_XML_Define.ParamType.IP_ADDR:
                    if (e.KeyChar == '\x3')//STRG & C
                    {
                        Clipboard.SetText(textBox.Text);
                        e.Handled = true;
                    }

                    else if (e.KeyChar == '\x16')//STRG & V
                    {
                        if (DT_ValidationUtils.Str.IsIP(Clipboard.GetText()))
                        {
                            textBox.Text = Clipboard.GetText();
                            e.Handled = true;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        // Typed IP input is limited to digits, dots and backspace; the address
                        // shape is checked only in the TextChanged handler.
                        if ((Char.IsDigit(e.KeyChar)) || (e.KeyChar == '.') || (e.KeyChar == 8))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    break;
                case DT_XML_Define.ParamType.MAC_ADDR: //MAC_ADDR
                    break;
            }


        };
        // Runs on every text change: converts the text to bytes for the section, decides validity
        // and stores both, so the section buffer holds the latest typed value when the save runs.
        EventHandler textChanged = (s, e) =>
        {

            bool validation = true;
            // Default payload: a zero-filled array as long as the whole section, kept by types
            // whose case below does not replace it.
            byte[] d = new byte[(int)page.sectionFuncs[(int)control.controlProp.sectionIndex].dataLength];

            switch (control.controlProp.paramType)
            {
                case DT_XML_Define.ParamType.STRING: //STRING

                    // Text shorter than minLength is invalid, e.g. 3 characters with minLength 4.
                    if (textBox.Text.Length < control.minLength)
                    {
                        validation = false;
                    }

                    switch (control.numericType)
                    {
                        case DT_XML_Define.NumericType.NONE:

                            break;
                        case DT_XML_Define.NumericType.BIN:

                            break;
                        case DT_XML_Define.NumericType.DEZ:
                            // Decimal strings must parse as Int64 and lie within minNumeric to
                            // maxNumeric.
                            if (Int64.TryParse(textBox.Text, out var num))
                            {
                                if (num > control.maxNumeric || num < control.minNumeric)
                                {
                                    validation = false;
                                }
                            }
                            else
                            {
                                validation = false;
                            }
                            break;
                        case DT_XML_Define.NumericType.HEX:

                            break;
                    }
                    d = DT_ConvertUtils.StringToByte(textBox.Text);

                    // A password box is invalid while its text differs from the partner box named
                    // by passwordElement; since this handler is also attached to the partner,
                    // edits in either box recheck the match.
                    if (control.isPassword)
                    {
                        DT_XML_Define.Elements insertElement = control.passwordElement;

                        foreach (Control ctrl in panel.Controls)
                        {
                            try
                            {
                                if (CheckIfControlHasID(ctrl, insertElement.elementID))
                                {
                                    if (ctrl.Text != textBox.Text)
                                    {
                                        validation = false;
                                    }
                                }
                            }
                            catch (Exception exc)
                            {

                            }
                        }
                    }
                    break;
                case DT_XML_Define.ParamType.INTEGER: //INTEGER

                    try
                    {

                        // Parses in the field's display base, matching how CreateTextBox formatted
                        // it; a parse failure or a value outside the range marks the field
                        // invalid.
                        switch (control.numericType)
                        {
                            case DT_XML_Define.NumericType.NONE:
                            case DT_XML_Define.NumericType.DEZ:
                                value = Convert.ToUInt64(textBox.Text);
                                break;
                            case DT_XML_Define.NumericType.BIN:
                                value = Convert.ToUInt64(textBox.Text,2);
                                break;
                            case DT_XML_Define.NumericType.HEX:
                                value = Convert.ToUInt64(textBox.Text,16);
                                break;
                            default:
                                MessageBox.Show("default in 'switch (control.controlProp.paramType)'");
                                break;
                        }
                        if (value > control.maxNumeric || value < control.minNumeric)
                        {
                            validation = false;
                        }
                    }
                    catch (Exception exc)
                    {
                        validation = false;
                        break;
                    }

                    // Mirror of the read in CreateTextBox: 8 bytes in machine order, reversed for
                    // bitShiftLSB. Without bitShift only the low byte is kept, e.g. 300 (0x12C)
                    // stores 0x2C = 44.
                    if (control.bitShift)
                    {
                        d = BitConverter.GetBytes(value);
                        if (control.bitShiftLSB)
                        {
                            d = d.Reverse().ToArray();
                        }
                    }
                    else
                    {
                        d[0] = (byte)(value & 0xFF);
                    }
                    break;
                case DT_XML_Define.ParamType.FLOAT: //FLOAT

                    break;
                case DT_XML_Define.ParamType.TCP_PORT: //TCP-PORT
                    try
                    {
                        value = Convert.ToUInt64(textBox.Text);
                        // The port is stored as the 8 bytes of a UInt64 in machine byte order.
                        d = BitConverter.GetBytes(value).ToArray();
                    }
                    catch (Exception exc)
                    {
                        validation = false;
                    }
                    break;
                case DT_XML_Define.ParamType.IP_ADDR:
                    d = DT_ValidationUtils.Str.IsIP(textBox.Text) ? DT_ConvertUtils.IPStringToByte(textBox.Text) : null;
                    validation = d != null;
                    break;
                case DT_XML_Define.ParamType.MAC_ADDR:
                    // MAC text is converted only when it has a valid MAC shape.
                    if (DT_ValidationUtils.Str.IsMac(textBox.Text))
                    {
                        d = DT_ConvertUtils.MacStringToByte(textBox.Text);
                        validation = d != null;
                    }

                    break;
                default:
                    MessageBox.Show("default in 'switch (control.controlProp.paramType)'");
                    break;
            }

            if (d == null)
            {
                // an invalid address leaves the data of the section as it was
            }
            else if (page.sectionFuncs[(int)control.controlProp.sectionIndex].hasMultipleData)
            {
                // Shared sections take dataLength bytes of d at dataPos, so d must be at least
                // that long. A section used by one control has its whole buffer replaced by d,
                // whose length may differ from the load length, which SectionFuncSave then counts
                // as a change.
                Array.Copy(d, 0, page.sectionFuncs[(int)control.controlProp.sectionIndex].data, control.controlProp.dataPos, control.controlProp.dataLength);
            }
            else
            {
                page.sectionFuncs[(int)control.controlProp.sectionIndex].data = d;
            }

            // Find returns the first entry with this elementID, so with duplicate IDs only that
            // entry receives the result.
            listValidation.Find(ctrl => ctrl.id == control.elementID).valid = validation;

        };

        textBox.TextChanged += textChanged;

        // Registers this handler under the partner's ID; CreateFormFromXMLFile fires it once after
        // layout. Dictionary.Add throws if two boxes name the same partner.
        if (control.passwordElement != null)
        {
            textBoxEventList.Add(control.passwordElement.elementID, textChanged);
        }

        // If an earlier box named this one as its partner, that box's handler is attached here
        // too, so typing here revalidates it. A partner built before the box naming it is not
        // linked this way.
        if (textBoxEventList.TryGetValue(control.elementID, out EventHandler handler))
        {
            textBox.TextChanged += handler;
        }

        return textBox;
    }

    /// <summary>
    /// Sets text, tooltip and width from the XML entry; labels hold no section data and get no
    /// handler.
    /// </summary>
    private static Label CreateLabel(DT_XML_Define.Label control)
    {
        System.Windows.Forms.Label label = new System.Windows.Forms.Label();
        label.Tag = control;

        switch (language)
        {
            case Language.German:
                label.Text = control.textDE;
                break;
            case Language.English:
                label.Text = control.textEN;
                break;
        }


        switch (language)
        {
            case Language.German:
                toolTip.SetToolTip(label, control.tooltipDE);
                break;
            case Language.English:
                toolTip.SetToolTip(label, control.tooltipEN);
                break;
        }


        if (control.widthPercent != 0)
        {
            label.Width = (formWidth / max_controls_in_row) / 100 * control.widthPercent;
        }
        else
        {
            label.Width = (formWidth / max_controls_in_row) / 100 * DEFAULT_WIDTH_IN_PERCENT_LABEL;
        }

        return label;
    }

    private static DT_Switch CreateSwitch(DT_XML_Define.Switch control)
    {
        byte[] data;
        int len;

        DT_Switch checkbox = new DT_Switch();
        checkbox.Tag = control;
        // Needs a section with loaded data and a load entry, since both data and load.functionType
        // are read.
        if (page.sectionFuncs[(int)control.controlProp.sectionIndex].hasMultipleData)
        {
            len = (int)control.controlProp.dataLength;
            data = new byte[len];
            System.Array.Copy(page.sectionFuncs[(int)control.controlProp.sectionIndex].data, control.controlProp.dataPos, data, 0, len);
        }
        else
        {
            len = (int)page.sectionFuncs[(int)control.controlProp.sectionIndex].dataLength;
            data = new byte[len];
            System.Array.Copy(page.sectionFuncs[(int)control.controlProp.sectionIndex].data, 0, data, 0, len);
        }

        switch (page.sectionFuncs[(int)control.controlProp.sectionIndex].load.functionType)
        {
            case DT_XML_Define.FunctionType.PARAM:
                // PARAM sections hold text, so on is the character '1'; other sources use the byte
                // value 1. Any other content reads as off.
                checkbox.Checked = data[0] == '1';//Char für 1
                break;
            default:
                checkbox.Checked = data[0] == 1;
                break;
        }

        // Writes the state back and applies the switch's hide and disable lists; it runs once at
        // form creation and on each click.
        switchEventList.Add((s, e) =>
        {
            if (page.sectionFuncs[(int)control.controlProp.sectionIndex].hasMultipleData)
            {
                // Shared sections receive a raw 0 or 1 at dataPos, whatever the function type.
                page.sectionFuncs[(int)control.controlProp.sectionIndex].data[control.controlProp.dataPos] = Convert.ToByte(checkbox.Checked);
            }
            else
            {
                switch (page.sectionFuncs[(int)control.controlProp.sectionIndex].load.functionType)
                {
                    case DT_XML_Define.FunctionType.PARAM:
                        // true gives 1 + '0' = 49, the character '1'; false gives '0'.
                        page.sectionFuncs[(int)control.controlProp.sectionIndex].data[0] = Convert.ToByte((Convert.ToInt32(checkbox.Checked) + '0'));
                        break;
                    default:
                        page.sectionFuncs[(int)control.controlProp.sectionIndex].data[0] = Convert.ToByte(checkbox.Checked);
                        break;
                }
            }

            // Each listed element is shown when the switch is on, or hidden when
            // invertedCheckState is set; the same rule drives Enabled below.
            foreach (DT_XML_Define.Elements insertElement in control.hideElements)
            {

                foreach (Control ctrl in panel.Controls)
                {
                    try
                    {

                        if (CheckIfControlHasID(ctrl, insertElement.elementID))
                        {

                            if (insertElement.invertedCheckState)
                            {
                                ctrl.Visible = !checkbox.Checked;
                            }
                            else
                            {
                                ctrl.Visible = checkbox.Checked;
                            }
                        }
                    }
                    catch (Exception exc)
                    {

                    }
                }
            }

            foreach (DT_XML_Define.Elements insertElement in control.disableElements)
            {

                foreach (Control ctrl in panel.Controls)
                {
                    try
                    {

                        if (CheckIfControlHasID(ctrl, insertElement.elementID))
                        {

                            if (insertElement.invertedCheckState)
                            {
                                ctrl.Enabled = !checkbox.Checked;
                            }
                            else
                            {
                                ctrl.Enabled = checkbox.Checked;
                            }
                        }
                    }
                    catch (Exception exc)
                    {

                    }
                }
            }

        });

        // Attaches the handler just added, the last entry of switchEventList.
        checkbox.Click += switchEventList[switchEventList.Count() - 1];

        switch (language)
        {
            case Language.German:
                toolTip.SetToolTip(checkbox, control.tooltipDE);
                break;
            case Language.English:
                toolTip.SetToolTip(checkbox, control.tooltipEN);
                break;
        }

        return checkbox;
    }

    private static System.Windows.Forms.ComboBox CreateSelectBox(DT_XML_Define.SelectBox control)
    {
        // Holds the control's slice; the handler captures and reuses it, so its extra bytes keep
        // their loaded values while only data[0] changes.
        byte[] data = new byte[control.controlProp.dataLength];

        System.Windows.Forms.ComboBox comboBox = new System.Windows.Forms.ComboBox();
        comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox.Tag = control;

        // The box lists the items of displayOptions[0]; listValues holds the stored byte for each
        // position.
        foreach (string displayItem in control.displayOptions[0].displayItems)
        {
            comboBox.Items.Add(displayItem);
        }

        if (page.sectionFuncs[(int)control.controlProp.sectionIndex].hasMultipleData)
        {
            Array.Copy(page.sectionFuncs[(int)control.controlProp.sectionIndex].data, control.controlProp.dataPos, data, 0, control.controlProp.dataLength);
        }
        else
        {
            Array.Copy(page.sectionFuncs[(int)control.controlProp.sectionIndex].data, 0, data, 0, control.controlProp.dataLength);
        }

        //List.IndexOf gibt -1 zurück, wenn kein treffer, dann setzt er "SelectedIndex = 0"
        int index = control.displayOptions[0].listValues.IndexOf(data[0]);
        if (index == -1) index = 0;
        
        // No handler is attached yet, so this selection writes nothing; the handler first runs at
        // form creation.
        comboBox.SelectedIndex = index;

        comboBoxEventList.Add((s, e) =>
        {
            // a target box that a rule has left without entries has no value to take
            if (comboBox.SelectedIndex == -1) return;
            // Maps the chosen position to its stored byte, e.g. listValues {0, 5, 9} with the
            // third item selected stores 9.
            data[0] = (byte)control.displayOptions[0].listValues[comboBox.SelectedIndex];

            if (page.sectionFuncs[(int)control.controlProp.sectionIndex].hasMultipleData)
            {
                Array.Copy(data, 0, page.sectionFuncs[(int)control.controlProp.sectionIndex].data, control.controlProp.dataPos, control.controlProp.dataLength);
            }
            else
            {
                Array.Copy(data, 0, page.sectionFuncs[(int)control.controlProp.sectionIndex].data, 0, control.controlProp.dataLength);
            }

            // Searches every control of the form for the one whose elementID is targetElementID;
            // the cast requires that element to be a select box.
            if (control.canEditElements)
            {
                var controls = DT_FormUtils.GetAllControls(form);
                var comboBoxComponent = (System.Windows.Forms.ComboBox)controls.Find(ctrl => ctrl.Tag is DT_XML_Define.Controls && ((DT_XML_Define.Controls)ctrl.Tag).elementID == control.targetElementID);

                if (comboBoxComponent != null)
                {
                    // The target loses its items and selection, then gets the items of each rule
                    // whose index equals this box's selection, in rule order, taken from the
                    // target's own displayOptions[displayIndex].
                    comboBoxComponent.Items.Clear();

                    foreach (DT_XML_Define.Rule rule in control.rules)
                    {
                        if (comboBox.SelectedIndex == rule.index)
                        {
                            comboBoxComponent.Items.AddRange(((DT_XML_Define.SelectBox)comboBoxComponent.Tag).displayOptions[rule.displayIndex].displayItems.ToArray());
                        }
                    }
                }
            }
        });

        // Attaches the handler just added, the last entry of comboBoxEventList.
        comboBox.SelectedIndexChanged += comboBoxEventList[comboBoxEventList.Count() - 1];

        switch (language)
        {
            case Language.German:
                toolTip.SetToolTip(comboBox, control.tooltipDE);
                break;
            case Language.English:
                toolTip.SetToolTip(comboBox, control.tooltipEN);
                break;
        }

        if (control.widthPercent != 0)
        {
            comboBox.Width = (formWidth / max_controls_in_row) / 100 * control.widthPercent;
        }
        else
        {
            comboBox.Width = (formWidth / max_controls_in_row) / 100 * DEFAULT_WIDTH_IN_PERCENT_SELECTBOX;
        }

        return comboBox;
    }

    /// <summary>
    /// Creates nothing; CreateRows still counts the spacer as a column.
    /// </summary>
    private static void CreateSpacer(DT_XML_Define.Spacer control)
    {

    }

    #region SaveButton

    private static void CreateSaveButton()
    {
        saveButton = new Button();
        savePictureBox = new PictureBox();

        switch (language)
        {
            case Language.German:
                saveButton.Text = page.descriptionSaveButtonDE;
                break;
            case Language.English:
                saveButton.Text = page.descriptionSaveButtonEN;
                break;
        }

        saveButton.AutoSize = true;
        saveButton.Click += saveButton_Click;
        saveButton.Parent = panel;
        // Right-aligned at formWidth minus the button width minus 20, one row below the last:
        // after 3 rows cnt_rows is 4, so y = 32 * 5 = 160.
        saveButton.Location = new Point(formWidth - saveButton.Size.Width - CONTROL_PADDING_LEFT, CONTROL_PADDING_TOP * (cnt_rows + 1));

        savePictureBox.Visible = false;
        savePictureBox.Parent = panel;
        savePictureBox.Size = new Size(62, 17);
        savePictureBox.Image = dt_module_config.Properties.Resources.animation_test_com;
        savePictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        // The 62 x 17 animation sits 34 px right of and 6 px below the button's top-left corner
        // (half its width plus 3, half its height minus 2).
        savePictureBox.Location = new Point((saveButton.Location.X + ((savePictureBox.Size.Width) / 2) + 3), saveButton.Location.Y + ((savePictureBox.Size.Height) / 2) - 2);
    }

    /// <summary>
    /// Swaps the button for the animation, then runs SectionFuncSave on a new thread so the form
    /// keeps responding; SectionFuncSave swaps them back when done.
    /// </summary>
    private static void saveButton_Click(object sender, EventArgs e)
    {
        saveButton.Visible = false;
        savePictureBox.Visible = true;

        Thread thread = new Thread(() =>
        {
            SectionFuncSave();
        });
        thread.Start();
    }

    #endregion

    #endregion

    #region Helper 

    private static bool CheckIfControlHasID(Control control, int id)
    {
        // Casts Tag to the XML control type; a control without such a Tag throws (a null Tag gives
        // NullReferenceException, another type InvalidCastException), which every caller catches.
        if (((DT_XML_Define.Controls)control.Tag).elementID == id)
        {
            return true;
        }
        return false;
    }

    #endregion

    #endregion

}
