/*
 * A borderless WinForms panel that lists DELIB modules, lets the user pick one, opens it through
 * DeLibNET and shows its status, firmware version, picture and encryption state. Module scans,
 * selections, Ethernet discovery and the status and info clicks each run on a worker thread, and
 * their control changes are handed to DT_FormUtils helpers rather than set directly. Three
 * parallel lists (IDs, numbers, display names) are filled by Thread_SearchModules and
 * AddModuleToModuleSelectorFoundByDNS, and a list box row index is used as the index into all
 * three. MS_OpenModule and MS_CloseModule own MS_handle and MS_moduleStatus, which callers read
 * through public fields. The optional callbackFunction receives 1 when an operation starts, 2 when
 * a selection or status read ends, and 3 when a scan ends.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using DeLib;

public partial class DT_ModuleSelector : Form
{
    #region constructor

    /// <summary>
    /// Options passed to the panel's constructor. Nullable flags and null lists mean "not set" and
    /// are replaced with defaults there, so code after the constructor casts them to bool without
    /// null checks.
    /// </summary>
    public struct Constructor
    {
        /// <summary>
        /// Parent the panel is placed into; when null the constructor stops right after
        /// InitializeComponent, so no defaults are applied and no scan is started.
        /// </summary>
        public Control controlParent;

        /// <summary>
        /// Called with 1 when a scan, selection or status read starts, 2 when a selection or status
        /// read ends, and 3 when a scan ends.
        /// </summary>
        public CallbackFunction callbackFunction;
        /// <summary>
        /// Called at the end of a normal scan with true when the list box holds at least one entry.
        /// </summary>
        public CallbackDapiScanAllModulesAvailable callbackDapiScanAllModulesAvailable;

        public Point gui_location;
        /// <summary>
        /// Default keeps the normal panel sizes; Invisible hides the form and sizes it to 0 by 0 in
        /// both expanded and retracted states.
        /// </summary>
        public GUI_Style gui_style;

        /// <summary>
        /// The constructor turns Enabled into Auto, so an unset field, whose enum default is
        /// Enabled, ends up as Auto.
        /// </summary>
        public GUI_ShowInfo gui_showInfo;
        /// <summary>
        /// When false (the default), the arrow pictures are hidden and clicking the panel never
        /// expands or retracts it.
        /// </summary>
        public bool? gui_showToggler;

        public bool? gui_isExpanded;
        public bool? gui_isEnabled;
        /// <summary>
        /// When true (the default), leaving the form retracts the panel, but only once a module has
        /// been selected.
        /// </summary>
        public bool? gui_useMouseLeaveEvent;
        /// <summary>
        /// When false (the default), a selection opens the module only long enough to read its
        /// status, then closes it again.
        /// </summary>
        public bool? gui_moduleAlwaysOpen;
        /// <summary>
        /// When true, every scanned or added module is rejected unless its ID is in
        /// gui_moduleFilterExcept.
        /// </summary>
        public bool? gui_denyAllModules;

        public bool? gui_showConfigButton;
        public bool? gui_allowDELIBCommands;
        public bool? gui_allowAutoOpenIfOnlyOneModule;
        public bool? gui_mouseEnableRightClick;
        /// <summary>
        /// Only defaulted by the constructor; no other shown code reads it.
        /// </summary>
        public bool? gui_CANopenStickNoRegisterReroute;

        /// <summary>
        /// Either this or isEVNOLIOProduction makes the Ethernet discovery button visible.
        /// </summary>
        public bool? isEVNOLIOInternTest;

        public bool? isEVNOLIOProduction;

        /// <summary>
        /// When true, opening a module also reads its channel counts into MS_io_config and shows
        /// the encryption picture.
        /// </summary>
        public bool? gui_moduleGetChannelConfig;

        /// <summary>
        /// IDs always listed, even when the deny list or gui_denyAllModules would reject them.
        /// </summary>
        public List<UInt32> gui_moduleFilterExcept;
        /// <summary>
        /// IDs added with module number 0 when a scan did not find them; they also stop the
        /// bootloader picture from being shown.
        /// </summary>
        public List<UInt32> gui_moduleFilterAdd;
        /// <summary>
        /// IDs dropped from the scan result unless also in gui_moduleFilterExcept.
        /// </summary>
        public List<UInt32> gui_moduleFilterDeny;
        /// <summary>
        /// IDs selected automatically after the first scan; earlier entries in this list win over
        /// later ones.
        /// </summary>
        public List<UInt32> gui_moduleFilterAuto;

        /// <summary>
        /// Sent to DELIB on each open; the default "not defined" triggers a warning message box on
        /// every successful open.
        /// </summary>
        public string gui_delibProgName;
        /// <summary>
        /// Headline text of the group box; defaults to "Module:".
        /// </summary>
        public string gui_programmName;

        /// <summary>
        /// Minimum DELIB version; 0, the struct default, skips the check, and a failed check ends
        /// the process.
        /// </summary>
        public float gui_delib_version_min;

        /// <summary>
        /// When true, the form is not handed to DT_FormUtils.CreateControl, so it is not placed
        /// into the parent by the constructor.
        /// </summary>
        public bool? gui_preventAutoShow;

        /// <summary>
        /// Background used for the selected list entry in the owner-drawn list box.
        /// </summary>
        public Color gui_listBoxSelectedColor;
    }

    /// <summary>
    /// Layout variants chosen through Constructor.gui_style.
    /// </summary>
    public enum GUI_Style
    {
        Default,
        Invisible
    }
    /// <summary>
    /// When the info picture may be shown after a module opens; Enabled and Auto both show it.
    /// </summary>
    public enum GUI_ShowInfo
    {
        Enabled,
        Disabled,
        Auto
    }
    #endregion

    #region vars
    /// <summary>
    /// Working copy of the options with defaults filled in; gui_isExpanded and gui_isEnabled are
    /// updated as the panel changes state.
    /// </summary>
    private Constructor constructor;
    /// <summary>
    /// List row under the mouse, -1 when none; the context menu handlers read it when an item is
    /// clicked.
    /// </summary>
    private int hoveredIndex = -1;
    /// <summary>
    /// Row chosen in the list box; the selection worker reads it when it fetches the new module's
    /// ID, number and name.
    /// </summary>
    private int selectedIndex;
    /// <summary>
    /// Set when a status or info click had to open the module itself, so it is closed again once
    /// that click's work ends.
    /// </summary>
    private bool module_close_at_the_end;
    /// <summary>
    /// The single worker thread for selection, status and info clicks; a new one is started only
    /// when this one is no longer active.
    /// </summary>
    private Thread thread;

    // Public
    public UInt32 MS_moduleID;
    /// <summary>
    /// Module number paired with MS_moduleID; together they identify the module for DapiOpenModule.
    /// </summary>
    public UInt32 MS_moduleNr;
    /// <summary>
    /// DELIB handle of the open module, 0 when no module is open.
    /// </summary>
    public UInt32 MS_handle;
    public UInt32 handle { get { return MS_handle; } }   // the name FormConfigIONamesUtils reads it under
    public bool MS_isEVNOLIOInternTest;
    public bool MS_isEVNOLIOProduction;
    public String MS_moduleName;
    /// <summary>
    /// Result of the last open attempt; MS_CloseModule sets it back to Closed.
    /// </summary>
    public Module_Status MS_moduleStatus;
    /// <summary>
    /// True when the process runs with administrator rights, read once in the constructor.
    /// </summary>
    public bool MS_isAdmin;
    /// <summary>
    /// True only after an open found encryption type 2 in the registry.
    /// </summary>
    public bool MS_isAdminEncryption;

    /// <summary>
    /// Channel counts of the open module; zeroed whenever the module is closed.
    /// </summary>
    public MS_IO_Config MS_io_config = new MS_IO_Config();

    /// <summary>
    /// Parallel to module_nr_list and module_name_list: entry i of all three describes list box row
    /// i.
    /// </summary>
    private List<UInt32> module_id_list = new List<UInt32>();
    private List<UInt32> module_nr_list = new List<UInt32>();
    private List<String> module_name_list = new List<String>();
    /// <summary>
    /// Cleared on the first scan, so gui_moduleFilterAuto is applied only once per panel.
    /// </summary>
    private bool isFirstTimeForAutoOpen = true;
    /// <summary>
    /// Counter shown in labelEthernetModulesFound after a discovery run.
    /// </summary>
    private int ethernetModulesFound;

    #endregion

    #region code

    /// <summary>
    /// Builds the controls, fills in defaults for every unset option, applies layout and enabled
    /// state, installs owner drawing for the list, and starts the first module scan on a background
    /// thread.
    /// </summary>
    public DT_ModuleSelector(Constructor _constructor)
    {
        InitializeComponent();
        constructor = _constructor;
        // Without a parent the constructor ends here, leaving nullable options null and starting
        // no scan.
        if (constructor.controlParent == null) return;

        if (constructor.gui_style == GUI_Style.Default)
        {
            constructor.gui_style = GUI_Style.Default;
        }
        // Enabled is also the value of an unset field, so both cases end up as Auto.
        if (constructor.gui_showInfo == GUI_ShowInfo.Enabled)
        {
            constructor.gui_showInfo = GUI_ShowInfo.Auto;
        }
        if (constructor.gui_showToggler == null)
        {
            constructor.gui_showToggler = false;
        }
        if (constructor.gui_isExpanded == null)
        {
            constructor.gui_isExpanded = false;
        }
        if (constructor.gui_isEnabled == null)
        {
            constructor.gui_isEnabled = true;
        }
        if (constructor.gui_showConfigButton == null)
        {
            constructor.gui_showConfigButton = true;
        }
        if (constructor.gui_allowDELIBCommands == null)
        {
            constructor.gui_allowDELIBCommands = true;
        }
        // Auto-open on a single module is off unless the caller asks for it.
        if (constructor.gui_allowAutoOpenIfOnlyOneModule == null)
        {

            constructor.gui_allowAutoOpenIfOnlyOneModule = false;
        }
        if (constructor.gui_useMouseLeaveEvent == null)
        {
            constructor.gui_useMouseLeaveEvent = true;
        }
        if (constructor.gui_moduleAlwaysOpen == null)
        {
            constructor.gui_moduleAlwaysOpen = false;
        }
       
        // Empty lists replace null ones so the filter loops in Thread_SearchModules and the Exists
        // check in PictureOpenCloseSetBOOTLOADER can iterate them directly.
        if (constructor.gui_moduleFilterAdd == null)
        {
            constructor.gui_moduleFilterAdd = new List<UInt32>();
        }

        if (constructor.gui_moduleFilterExcept == null)
        {
            constructor.gui_moduleFilterExcept = new List<UInt32>();
        }

        if (constructor.gui_moduleFilterDeny == null)
        {
            constructor.gui_moduleFilterDeny = new List<UInt32>();
        }

        if (constructor.gui_moduleFilterAuto == null)
        {
            constructor.gui_moduleFilterAuto = new List<UInt32>();
        }

        if (constructor.gui_denyAllModules == null)
        {
            constructor.gui_denyAllModules = false;
        }
        if (constructor.gui_delibProgName == null)
        {
            constructor.gui_delibProgName = "not defined";
        }
        if (constructor.gui_programmName == null)
        {
            constructor.gui_programmName = "Module:";
        }
        if (constructor.gui_mouseEnableRightClick == null)
        {
            constructor.gui_mouseEnableRightClick = false;
        }

        if (constructor.gui_moduleGetChannelConfig == null)
        {
            constructor.gui_moduleGetChannelConfig = false;
        }

        if (constructor.isEVNOLIOInternTest == null)
        {
            constructor.isEVNOLIOInternTest = false;
        }
        // isEVNOLIOInternTest was defaulted just above, so the cast cannot see null here.
        if ((bool)constructor.isEVNOLIOInternTest || constructor.isEVNOLIOInternTest == null)
        {
            MS_isEVNOLIOInternTest = true;
        }
        else
        {
            MS_isEVNOLIOInternTest = false;
        }

        if (constructor.isEVNOLIOProduction == null)
        {
            constructor.isEVNOLIOProduction = false;
        }
        // isEVNOLIOProduction was defaulted just above, so the cast cannot see null here either.
        if ((bool)constructor.isEVNOLIOProduction || constructor.isEVNOLIOProduction == null)
        {
            MS_isEVNOLIOProduction = true;
        }
        else
        {
            MS_isEVNOLIOProduction = false;
        }


        if (constructor.gui_preventAutoShow == null)
        {
            constructor.gui_preventAutoShow = false;
        }

        // A minimum version of 0, the struct default, skips the check entirely.
        if (constructor.gui_delib_version_min > 0)
        {
            if (DELIB_UTILITIES.FirmwareVersionDELIBCheckGroesserGleich(constructor.gui_delib_version_min) == false)
            {
                // Ends the whole process with exit code 0 when the installed DELIB is older than
                // required.
                System.Environment.Exit(0);
                return;
            }
        }

        switch (constructor.gui_style)
        {
            case GUI_Style.Default:
                break;
            case GUI_Style.Invisible:
                this.Visible = false;
                break;
        }

        // Placement into the parent happens before the expand and enable steps below resize and
        // enable the controls.
        if (constructor.gui_preventAutoShow == false)
        {
            DT_FormUtils.CreateControl(constructor.controlParent, this, constructor.gui_location);
        }

        if (MS_isEVNOLIOProduction || MS_isEVNOLIOInternTest)
        {
            button_FindAndAddEthernetModules.Visible = true;
        }

        if (constructor.gui_showToggler == false)
        {
            pictureBox_arrow_down.Visible = false;
            pictureBox_arrow_up.Visible = false;
        }

        // Applies the initial size: 330 by 240 expanded or 330 by 45 retracted in the Default
        // style.
        if (constructor.gui_isExpanded == true)
        {
            GUI_PanelExpand();
        }
        else
        {
            GUI_PanelRetract();
        }

        if (constructor.gui_isEnabled == true)
        {
            GUI_PanelEnable();
        }
        else
        {
            GUI_PanelDisable();
        }

        // Clicking the group box toggles the panel like the other click handlers.
        groupBox_border.Click += new EventHandler(groupBox_border_Click);

        groupBox_border.Text = constructor.gui_programmName;

        // Variable owner drawing lets the list use its own row height and selection color.
        listBox_modules.DrawMode = DrawMode.OwnerDrawVariable;
        // Each row is exactly one font line high.
        listBox_modules.MeasureItem += (s, e) => e.ItemHeight = ((ListBox)s).Font.Height;

        listBox_modules.DrawItem += (s, e) =>
        {
            // Index -1 is passed when the list is empty; nothing is drawn then.
            if (e.Index < 0) return;
            // Clearing the Selected bit with XOR and passing gui_listBoxSelectedColor as back
            // color makes DrawBackground paint that color instead of the system highlight.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State ^ DrawItemState.Selected, e.ForeColor, constructor.gui_listBoxSelectedColor);
            e.DrawBackground();
            e.Graphics.DrawString(listBox_modules.Items[e.Index].ToString(), e.Font, Brushes.Black, e.Bounds, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        };

        MS_isAdmin = DT_WindowsFunctions.ProcessHasAdminPrivileges;
        // Runs on a background thread, so the constructor returns before the scan ends.
        Module_SearchModules();
    }

    /// <summary>
    /// Grows the panel to show the list; the arrows and list box are switched only when the toggler
    /// is shown, but the size and group box height change either way.
    /// </summary>
    public void GUI_PanelExpand()
    {
        if (constructor.gui_showToggler == true)
        {
            DT_FormUtils.SetControl(pictureBox_arrow_down, false);
            DT_FormUtils.SetControl(pictureBox_arrow_up, true);
            DT_FormUtils.SetControl(listBox_modules, true);
        }

        switch (constructor.gui_style)
        {
            case GUI_Style.Default:
                // The expanded size 330 by 240 matches the designer's ClientSize, leaving room for
                // the list and the buttons below it.
                DT_FormUtils.ThreadInvoke(this, () => this.Size = new Size(330, 240));
                break;
            case GUI_Style.Invisible:
                DT_FormUtils.ThreadInvoke(this, () => this.Size = new Size(0, 0));
                break;
        }

        // 238 lets the white group box frame cover the whole expanded panel; retracting sets it
        // back to 40.
        DT_FormUtils.ThreadInvoke(this, () => groupBox_border.Height = 238);
        constructor.gui_isExpanded = true;
        // Brings the form above sibling controls so the expanded list is not hidden behind them.
        DT_FormUtils.ThreadInvoke(this, () => this.BringToFront());
    }

    /// <summary>
    /// Shrinks the panel to its 330 by 45 headline strip, or 0 by 0 in the Invisible style.
    /// </summary>
    public void GUI_PanelRetract()
    {
        if (constructor.gui_showToggler == true)
        {
            DT_FormUtils.SetControl(pictureBox_arrow_down, true);
            DT_FormUtils.SetControl(pictureBox_arrow_up, false);
            DT_FormUtils.SetControl(listBox_modules, false);
        }

        switch (constructor.gui_style)
        {
            case GUI_Style.Default:
                DT_FormUtils.ThreadInvoke(this, () => this.Size = new Size(330, 45));
                break;
            case GUI_Style.Invisible:
                DT_FormUtils.ThreadInvoke(this, () => this.Size = new Size(0, 0));
                break;
        }

        DT_FormUtils.ThreadInvoke(this, () => groupBox_border.Height = 40);
        constructor.gui_isExpanded = false;
    }

    /// <summary>
    /// Re-enables the scan button, list and Ethernet button and records the state in gui_isEnabled;
    /// called at the end of each worker run.
    /// </summary>
    public void GUI_PanelEnable()
    {
        constructor.gui_isEnabled = true;

        DT_FormUtils.SetControl(button_RescanAllModules, false, true);
        DT_FormUtils.SetControl(listBox_modules, false, true);
        DT_FormUtils.SetControl(button_FindAndAddEthernetModules, false, true);
    }

    /// <summary>
    /// Locks the controls while a worker runs and clears the Ethernet count text, which a discovery
    /// run writes again when it ends.
    /// </summary>
    public void GUI_PanelDisable()
    {
        constructor.gui_isEnabled = false;

        DT_FormUtils.SetControl(button_RescanAllModules, false, false);
        DT_FormUtils.SetControl(button_FindAndAddEthernetModules, false, false);
        DT_FormUtils.SetControl(listBox_modules, false, false);
        DT_FormUtils.SetControl(labelEthernetModulesFound, "");
    }

    public void GUI_SetHeadline(String headline)
    {
        DT_FormUtils.SetControl(groupBox_border, headline);
    }

    /// <summary>
    /// Clears only the list box; the three parallel lists are cleared separately in
    /// Thread_SearchModules.
    /// </summary>
    private void GUI_ClearModuleLists()
    {
        DT_FormUtils.ThreadInvoke(listBox_modules, () => listBox_modules.Items.Clear());
    }

    /// <summary>
    /// Adds one row per entry as "name (number)", for example "X (2)", keeping row i aligned with
    /// entry i of the parallel lists.
    /// </summary>
    private void GUI_FillModuleLists()
    {
        for (int i = 0; i < module_name_list.Count; i++)
        {
            DT_FormUtils.ThreadInvoke(listBox_modules, () => listBox_modules.Items.Add(module_name_list[i] + " (" + module_nr_list[i] + ")"));
        }
    }

    /// <summary>
    /// Loads the product picture for MS_moduleID: first from the directory named by DELIB64_DIR in
    /// a 64-bit process (IntPtr.Size 8) or DELIB_DIR otherwise, then by the bare file name; if both
    /// fail the old image stays.
    /// </summary>
    private void GUI_GetModulePicture()
    {
        String modulePictureFileName = DELIB_UTILITIES.GetProductPictureFileName(MS_moduleID);

        string x64_path = "";

        try
        {
            // IntPtr.Size is 8 only in a 64-bit process.
            if (IntPtr.Size == 8)
            {
                DT_WindowsFunctions.dt_env_var_read("DELIB64_DIR", ref x64_path);
            }
            else
            {
                DT_WindowsFunctions.dt_env_var_read("DELIB_DIR", ref x64_path);
            }
            GUI_SetModuleImage(Image.FromFile(x64_path + "\\" + modulePictureFileName));
        }
        catch (Exception)
        {
            try
            {
                GUI_SetModuleImage(Image.FromFile(modulePictureFileName));
            }
            catch (Exception) { }
        }
    }

    /// <summary>
    /// Swaps the picture box image and disposes the previous one after the swap, so the box never
    /// holds a disposed image.
    /// </summary>
    private void GUI_SetModuleImage(Image image)
    {
        DT_FormUtils.ThreadInvoke(pictureBox_mainModule, () =>
        {
            Image old = pictureBox_mainModule.Image;
            pictureBox_mainModule.Image = image;
            if (old != null) old.Dispose();
        });
    }

    /// <summary>
    /// Does nothing unless the toggler is shown; otherwise flips between expanded and retracted
    /// using gui_isExpanded.
    /// </summary>
    private void GUI_PanelExpandOrRetract()
    {
        if (constructor.gui_showToggler == true)
        {
            if (constructor.gui_isExpanded == true)
            {
                GUI_PanelRetract();
            }
            else
            {
                GUI_PanelExpand();
            }
        }
    }

    private void pictureBox_arrow_Click(object sender, EventArgs e)
    {
        GUI_PanelExpandOrRetract();
    }

    private void button_search_Click(object sender, EventArgs e)
    {
        Module_SearchModules();
    }

    /// <summary>
    /// Starts the selection worker for a real row; -1, which the list reports when cleared, is
    /// ignored.
    /// </summary>
    private void listBox_modules_SelectedIndexChanged(object sender, EventArgs e)
    {
        selectedIndex = listBox_modules.SelectedIndex;

        if (selectedIndex == -1) return;

        // While a worker is running, further selection changes start no new worker.
        if (DT_FormUtils.IsThreadActive(thread) == false)
        {
            thread = new Thread(() => { DeselectAndSelectModule(); });
            thread.Start();
        }
    }

    /// <summary>
    /// Worker for a list selection: locks the panel, closes and forgets the current module, hides
    /// all module indicators, takes ID, number and name for selectedIndex from the parallel lists,
    /// loads the picture, opens the module if DELIB commands are allowed, and closes it again
    /// unless gui_moduleAlwaysOpen is set.
    /// </summary>
    private void DeselectAndSelectModule()
    {
        GUI_PanelDisable();
        DT_FormUtils.SetControl(pictureBox_ms_scan, true);
        if (constructor.callbackFunction != null)
        {
            constructor.callbackFunction(1); //start
        }

        // The previous module is closed before the new IDs are written, so MS_handle never belongs
        // to a different module than MS_moduleID.
        MS_CloseModule();
        MS_moduleID = 0;
        MS_moduleNr = 0;
        MS_moduleName = null;

        PictureOpenCloseSetHIDE();
        PictureINFOSet(false);
        PictureVersionSet(false);
        PictureDEBUGSet(false);
        GUI_ShowModulePicture(false);
        GUI_SetModuleText(false);
        GUI_HideEncryptionPicture();

        // selectedIndex must be valid for all three lists, which holds while list box rows and
        // list entries are added in step.
        MS_moduleID = module_id_list[selectedIndex];
        MS_moduleNr = module_nr_list[selectedIndex];
        MS_moduleName = module_name_list[selectedIndex];

        GUI_GetModulePicture();

        if (constructor.gui_allowDELIBCommands == true)
        {
            MS_OpenModule();
        }

        // With gui_moduleAlwaysOpen false the module is closed right after its status and version
        // were shown, leaving MS_handle at 0.
        if (constructor.gui_moduleAlwaysOpen == false)
        {
            MS_CloseModule();
        }

        if (constructor.callbackFunction != null)
        {
            constructor.callbackFunction(2); //end
        }
        DT_FormUtils.SetControl(pictureBox_ms_scan, false);
        GUI_PanelEnable();
    }

    /// <summary>
    /// Sets the list selection without starting a selection worker by removing the handler around
    /// the change, then opens the module on the calling thread and reports 2 without a preceding 1.
    /// </summary>
    private void GUI_GetStatusOfAutoModule(int index)
    {
        DT_FormUtils.ThreadInvoke(listBox_modules, () => listBox_modules.SelectedIndexChanged -= new System.EventHandler(this.listBox_modules_SelectedIndexChanged));
        DT_FormUtils.ThreadInvoke(listBox_modules, () => listBox_modules.SelectedIndex = index);
        DT_FormUtils.ThreadInvoke(listBox_modules, () => listBox_modules.SelectedIndexChanged += new System.EventHandler(this.listBox_modules_SelectedIndexChanged));

        MS_OpenModule();

        if (constructor.callbackFunction != null)
        {
            constructor.callbackFunction(2); //end
        }
    }

    private void btn_debug_Click(object sender, EventArgs e)
    {
        // Only opens the debug window once a module has been chosen.
        if (MS_moduleID != 0)
        {
            DT_ModuleDebug modulDebug = new DT_ModuleDebug(MS_moduleID);
            modulDebug.Show();
        }
    }

    private void label_headline_Click(object sender, EventArgs e)
    {
        GUI_PanelExpandOrRetract();
    }

    private void textBox_modules_Click(object sender, EventArgs e)
    {
        GUI_PanelExpandOrRetract();
    }

    private void pictureBox_mainModule_Click(object sender, EventArgs e)
    {
        GUI_PanelExpandOrRetract();
    }

    private void textBox_modules_MousClick(object sender, MouseEventArgs e)
    {
        GUI_PanelExpandOrRetract();
    }

    private void DT_ModuleSelector_MouseClick(object sender, MouseEventArgs e)
    {
        GUI_PanelExpandOrRetract();
    }

    private void groupBox_border_Click(object sender, EventArgs e)
    {
        GUI_PanelExpandOrRetract();
    }

    /// <summary>
    /// Runs the status refresh on the shared worker thread, unless that thread is still busy.
    /// </summary>
    private void pictureBox_status_ok_Click(object sender, EventArgs e)
    {
        if (DT_FormUtils.IsThreadActive(thread) == false)
        {
            thread = new Thread(() => { pictureBox_status_ok_Click(); });
            thread.Start();
        }
    }

    /// <summary>
    /// Re-reads the firmware version: shows the bootloader picture while working, opens the module
    /// temporarily when no handle exists, shows the open picture when the status is Open, and
    /// closes the module again if it was opened here.
    /// </summary>
    private void pictureBox_status_ok_Click()
    {
        module_close_at_the_end = false;
        PictureVersionSetText("");
        PictureOpenCloseSetBOOTLOADER();

        if (constructor.callbackFunction != null)
        {
            constructor.callbackFunction(1); //start
        }

        // MS_handle is 0 when gui_moduleAlwaysOpen is false, so this path opens the module just
        // for the version read.
        if (MS_handle == 0)
        {
            MS_OpenModule();
            DeLibNET.DapiClearLastError();
            module_close_at_the_end = true;
        }

        // Formatting with "0.00" and replacing ',' with '.' gives a dot separator in any culture,
        // e.g. 1.5 becomes "1.50" even where the culture writes "1,50".
        String version = DELIB_UTILITIES.FirmwareVersionMainModuleGet(MS_handle).ToString("0.00").Replace(',', '.');
        PictureVersionSetText(version);

        if (MS_moduleStatus == Module_Status.Open)
        {
            PictureOpenCloseSetOPEN();
        }

        if (module_close_at_the_end == true)
        {
            MS_CloseModule();
            MS_handle = 0;
        }

        if (constructor.callbackFunction != null)
        {
            constructor.callbackFunction(2); //end
        }
    }

    /// <summary>
    /// Runs the info click on the shared worker thread, unless that thread is still busy.
    /// </summary>
    private void pictureBox_info_Click(object sender, EventArgs e)
    {
        if (DT_FormUtils.IsThreadActive(thread) == false)
        {
            thread = new Thread(() => { pictureBox_info_Click(); });
            thread.Start();
        }
    }

    /// <summary>
    /// Opens the module if needed and shows DT_ModuleInfo modally on this worker thread; closing a
    /// temporarily opened module and reporting 2 are left to pictureBox_info_Click_Callback.
    /// </summary>
    private void pictureBox_info_Click()
    {
        module_close_at_the_end = false;

        if (constructor.callbackFunction != null)
        {
            constructor.callbackFunction(1); //start
        }

        if (MS_handle == 0)
        {
            MS_OpenModule();
            DeLibNET.DapiClearLastError();
            module_close_at_the_end = true;
        }

        // A module that is not open gets a message and the close-and-report step at once instead
        // of the dialog.
        if (MS_moduleStatus != Module_Status.Open)
        {
            MessageBox.Show("Module is not open !");
            pictureBox_info_Click_Callback();
        }
        else
        {
            Form form = new DT_ModuleInfo(this, MS_handle, MS_moduleID, MS_moduleNr);
            // ShowDialog blocks this worker thread until the dialog closes, so the shared thread
            // stays active and other clicks start no worker meanwhile.
            form.ShowDialog();
        }
    }

    /// <summary>
    /// Finishes an info click: closes the module if pictureBox_info_Click opened it, then reports
    /// 2; in this class it is called only on the not-open path.
    /// </summary>
    public void pictureBox_info_Click_Callback()
    {
        if (module_close_at_the_end == true)
        {
            MS_CloseModule();
            MS_handle = 0;
        }

        if (constructor.callbackFunction != null)
        {
            constructor.callbackFunction(2); //end
        }
    }

    /// <summary>
    /// Updates the list tooltip when the mouse moves onto a different row; switching Active off and
    /// on makes the new text show.
    /// </summary>
    private void listBox_modules_MouseMove(object sender, MouseEventArgs e)
    {
        Int32 index = listBox_modules.IndexFromPoint(e.Location);
        if (hoveredIndex != index)
        {
            hoveredIndex = index;
            // 65535 is the value ListBox.IndexFromPoint returns when no row is under the point;
            // rows past the ID list are skipped too.
            if (hoveredIndex > -1 && hoveredIndex != 65535 && hoveredIndex < module_id_list.Count)
            {
                toolTip_listBox_modules.Active = false;
                toolTip_listBox_modules.SetToolTip(listBox_modules, GetModuleInfos(module_id_list[hoveredIndex], module_nr_list[hoveredIndex]));
                toolTip_listBox_modules.Active = true;
            }
        }
        // Focus is taken on every move so the list receives mouse input while hovered.
        listBox_modules.Focus();
    }

    /// <summary>
    /// Fetches the tooltip text for a module through internal command 13 with a 256-byte response
    /// buffer.
    /// </summary>
    private String GetModuleInfos(UInt32 moduleID, UInt32 moduleNr)
    {
        // Packs ID into the low 24 bits and number into the top 8, e.g. ID 5 and number 2 give
        // 0x02000005.
        UInt32 module = (moduleID & 0xFFFFFF) | (UInt32)(((moduleNr) & 0xFF) << 24);

        String c = "";
        Byte[] response = new Byte[256];
        DeLibNETExtended.DapiInternCommand(13, c, c, response, (uint)response.Length, ref module);

        return DT_ConvertUtils.ConvertByteArrayToString(response, (uint)response.Length);
    }

    /// <summary>
    /// Builds the right-click menu afresh on each click; the "Config Module" entry appears only
    /// when the mouse is over a listed module, otherwise an empty menu is shown.
    /// </summary>
    private void listBox_modules_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right && constructor.gui_mouseEnableRightClick == true)
        {
            contextMenuStrip_moduleList.Items.Clear();
            if (hoveredIndex > -1 && hoveredIndex < module_id_list.Count)
            {
                contextMenuStrip_moduleList.Items.Add("Config Module", null, ContextMenu_DELIBConfig);
            }

            contextMenuStrip_moduleList.Show(Cursor.Position);
        }
    }


    /// <summary>
    /// Opens the DELIB configuration for the row that was hovered when the menu was clicked.
    /// </summary>
    private void ContextMenu_DELIBConfig(object sender, EventArgs e)
    {
        FormDelibConfig.dt_config_handler(module_id_list[hoveredIndex], module_nr_list[hoveredIndex]);
    }

    /// <summary>
    /// Shows the hovered row's ID and number in a message box.
    /// </summary>
    private void ContextMenu_RO_ETH(object sender, EventArgs e)
    {
        MessageBox.Show("RO-ETH! ID: " + module_id_list[hoveredIndex] + " Nr: " + module_nr_list[hoveredIndex]);
    }

    private void ContextMenu_RO_CAN(object sender, EventArgs e)
    {
        MessageBox.Show("RO-CAN! ID: " + module_id_list[hoveredIndex] + " Nr: " + module_nr_list[hoveredIndex]);
    }

    private void ContextMenu_General(object sender, EventArgs e)
    {
        MessageBox.Show("Allgemein! ID: " + module_id_list[hoveredIndex] + " Nr: " + module_nr_list[hoveredIndex]);
    }


    // -------- Picture Box Set Command --------

    private void PictureOpenCloseSetOPEN()
    {
        // The three status pictures share the same position, so these setters keep exactly one of
        // them visible.
        DT_FormUtils.SetControl(pictureBox_status_bootloader, false);
        DT_FormUtils.SetControl(pictureBox_status_error, false);
        DT_FormUtils.SetControl(pictureBox_status_ok, true);
    }

    /// <summary>
    /// Modules in gui_moduleFilterAdd never get the bootloader picture; for them the status
    /// pictures stay as they were.
    /// </summary>
    private void PictureOpenCloseSetBOOTLOADER()
    {
        if (constructor.gui_moduleFilterAdd.Exists(element => element == MS_moduleID) == false)
        {
            DT_FormUtils.SetControl(pictureBox_status_bootloader, true);
            DT_FormUtils.SetControl(pictureBox_status_error, false);
            DT_FormUtils.SetControl(pictureBox_status_ok, false);
        }
    }

    private void PictureOpenCloseSetCLOSE()
    {
        DT_FormUtils.SetControl(pictureBox_status_bootloader, false);
        DT_FormUtils.SetControl(pictureBox_status_error, true);
        DT_FormUtils.SetControl(pictureBox_status_ok, false);
    }

    private void PictureOpenCloseSetHIDE()
    {
        DT_FormUtils.SetControl(pictureBox_status_bootloader, false);
        DT_FormUtils.SetControl(pictureBox_status_error, false);
        DT_FormUtils.SetControl(pictureBox_status_ok, false);
    }

    private void PictureINFOSet(bool status)
    {
        DT_FormUtils.SetControl(pictureBox_info, status);
    }

    private void PictureVersionSet(bool status)
    {
        DT_FormUtils.SetControl(label_moduleVersion, status);
    }

    private void PictureVersionSetText(String text)
    {
        DT_FormUtils.SetControl(label_moduleVersion, text);
    }

    private void PictureDEBUGSet(bool status)
    {
        DT_FormUtils.SetControl(btn_debug, status);
    }

    private void GUI_ShowModulePicture(bool status)
    {
        DT_FormUtils.SetControl(pictureBox_mainModule, status);
    }

    /// <summary>
    /// Sets the headline status text to "name (number)", or to "no module selected" when asked to
    /// hide it or when no name is set.
    /// </summary>
    private void GUI_SetModuleText(bool status)
    {
        String text = "";
        if (status == true)
        {
            if (MS_moduleName == null)
            {
                text += "no module selected";
            }
            else
            {
                text += MS_moduleName + " (" + MS_moduleNr + ")";
            }
        }
        else
        {
            text += "no module selected";
        }

        DT_FormUtils.SetControl(label_moduleStatus, text);
    }

    private void GUI_HideEncryptionPicture()
    {
        DT_FormUtils.SetControl(pictureBox_enc_admin, false);
        DT_FormUtils.SetControl(pictureBox_enc_user, false);
        DT_FormUtils.SetControl(pictureBox_enc_none, false);
    }

    /// <summary>
    /// Runs Ethernet discovery on a background thread so the form stays responsive during the
    /// pings.
    /// </summary>
    private void button_addToModuleList_Click(object sender, EventArgs e)
    {
        Thread myThread = new Thread(ThreadAddToModuleList_Click);
        myThread.IsBackground = true;
        myThread.Start();
    }

    /// <summary>
    /// Tries each fixed hostname in turn; each successful identification raises
    /// ethernetModulesFound, and the final count is written to the label before the panel is
    /// enabled again.
    /// </summary>
    private void ThreadAddToModuleList_Click()
    {
        GUI_PanelDisable();
        // The count restarts at 0 for each run.
        ethernetModulesFound = 0;
        AddModuleToModuleSelectorFoundByDNS("RO-ETH-LC");
        AddModuleToModuleSelectorFoundByDNS("BS-ETH");
        AddModuleToModuleSelectorFoundByDNS("ETH-O8-R8");
        AddModuleToModuleSelectorFoundByDNS("ETH-O4-R4");
        AddModuleToModuleSelectorFoundByDNS("ETH-TTL-64");
        AddModuleToModuleSelectorFoundByDNS("DT001");
        AddModuleToModuleSelectorFoundByDNS("DT-BL");

        String debug = ethernetModulesFound + " Ethernet modules found";
        // This label text reports how many hosts were identified above.
        DT_FormUtils.SetControl(labelEthernetModulesFound, debug);
        GUI_PanelEnable();
    }

    /// <summary>
    /// Reads the hostname stored for a module: internal command 12 with the module ID gives a
    /// registry key, and the value "Hostname" plus the number, e.g. "Hostname3", is read from it;
    /// "" is returned when the read fails.
    /// </summary>
    public String GetHostNameFromRegistry(UInt32 moduleID, UInt32 moduleNr)
    {
        String result = "";
        String regkey;
        
        FormDelibConfig.Configuration config;
        
        Byte[] rp1 = new Byte[256];
        
        config = new FormDelibConfig.Configuration();
       
        DeLibNETExtended.DapiInternCommand(12, "", "", rp1, (uint)rp1.Length, ref moduleID);
        regkey = DT_ConvertUtils.ConvertByteArrayToString(rp1, (uint)rp1.Length);

        if (DT_RegistryFunctions.dt_registry_read_string(regkey, "Hostname" + moduleNr, ref config.hostname) == 0)
        {
            result = config.hostname;
        }
        return result;
    }

    /// <summary>
    /// Pings hostname, opens it over the network to read its interface bits, derives a module type
    /// from them, and records it in the first free of 16 registry slots under the key for ID 29,
    /// adding a list row when a new slot is written.
    /// </summary>
    public void AddModuleToModuleSelectorFoundByDNS(String hostname)
    {
        DT_ETH.PingReturn result;
        Byte[] ipBytes;
        Byte[] macBytes;
        String Result_IP;
        String Result_MAC;
        UInt32 handle;
        DeLibNET.DAPI_OPENMODULEEX_STRUCT openModule;
        uint result_moduleID;
        String result_moduleName;
        UInt32 debug1;
        UInt32 debug2;
        UInt32 debug3;
        UInt32 debug4;
        Byte[] rp1;

        String regkey;

        UInt32 iii;
        UInt32 emptySpot;
        UInt32 emptySpot2;

        FormDelibConfig.Configuration config;

        UInt32 result_moduleNr = 0;

        // The network open below and the registry key lookup both use ID 29, the same ID
        // Thread_SearchModules resolves through GetHostNameFromRegistry.
        UInt32 moduleIDx = 29;

        openModule = new DeLibNET.DAPI_OPENMODULEEX_STRUCT();

        rp1 = new Byte[256];



        config = new FormDelibConfig.Configuration();

        DT_ETH.Ping(hostname, 1000, out result);

        if (result.pingSuccess)
        {
            if (result.pingSuccess == true)
            {
                ipBytes = result.ip;
                Result_IP = ipBytes[0] + "." + ipBytes[1] + "." + ipBytes[2] + "." + ipBytes[3];

                // The module is opened only when the ping also returned a MAC address.
                if (result.macSuccess == true)
                {
                    macBytes = result.mac;
                    // BitConverter gives "00-1A-2B-3C-4D-5E"; replacing the dashes gives
                    // "00:1A:2B:3C:4D:5E".
                    Result_MAC = BitConverter.ToString(macBytes).Replace("-", ":");

                    openModule.address = hostname;
                    openModule.portno = 9912;
                    openModule.timeout = 5000;
                    openModule.encryption_type = 0;
                    handle = DeLibNET.DapiOpenModuleEx(moduleIDx, result_moduleNr, openModule, 0);
                    debug1 = DeLibNET.DapiSpecialCommand(handle, 1, 15, 0, 0); //Interface
                    DELIB_UTILITIES.IsError();
                    debug2 = DeLibNET.DapiSpecialCommand(handle, 1, 13, 0, 0); //HW/SW Interfaces
                    DELIB_UTILITIES.IsError();

                    // Stays 0 when no bit pattern below matches, in which case the host is neither
                    // counted nor registered.
                    result_moduleID = 0;
                    result_moduleName = "";

                    // Each check needs bit 1 of debug2 plus one bit of debug1; later checks
                    // overwrite earlier ones, so with debug1 bits 0 and 6 both set the bit-6
                    // branch decides.
                    if (((debug1 & (UInt32)(1 << 5)) != 0) && ((debug2 & (UInt32)(1 << 1)) != 0) )
                    {
                        result_moduleID = 23;
                        result_moduleName = "NET-ETH";
                    }

                    
                    if (((debug1 & (UInt32)(1 << 0)) != 0) && ((debug2 & (UInt32)(1 << 1)) != 0) )
                    {
                        result_moduleID = 26;
                        result_moduleName = "RO-ETH";
                    }

                    if (((debug1 & (UInt32)(1 << 4)) != 0) && ((debug2 & (UInt32)(1 << 1)) != 0) )
                    {
                        result_moduleID = 22;
                        result_moduleName = "BS-ETH";
                    }

                    // Bit 6 chooses a type from the channel counts: 64 DX channels gives ID 30,
                    // else 8 DI or 8 DO gives ID 27 with different names, else ID 28.
                    if (((debug1 & (UInt32)(1 << 6)) != 0) && ((debug2 & (UInt32)(1 << 1)) != 0) )
                    {
                        // debug2 is reused here for the DI count, so its interface bits are gone
                        // after this line.
                        debug2 = DeLibNET.DapiSpecialCommand(handle, 1, 1, 0, 0);//DI
                        DELIB_UTILITIES.IsError();

                        debug3 = DeLibNET.DapiSpecialCommand(handle, 1, 2, 0, 0);//DO
                        DELIB_UTILITIES.IsError();

                        debug4 = DeLibNET.DapiSpecialCommand(handle, 1, 3, 0, 0);//DX
                        DELIB_UTILITIES.IsError();

                        if (debug4 == 64)
                        {
                            result_moduleID = 30;
                            result_moduleName = "ETH-TTL-64";
                        }
                        else if (debug2 == 8)
                        {
                            result_moduleID = 27;
                            result_moduleName = "ETH-OPTOIN_8";
                        }
                        else if (debug3 == 8)
                        {
                            result_moduleID = 27;
                            result_moduleName = "ETH-RELAIS-8";
                        }
                        else
                        {
                            result_moduleID = 28;
                            result_moduleName = "ETH-O4-R4-AD/DA";
                        }
                    }

                    

                    // Closes the network handle before the registry work; handle 0 means the open
                    // failed.
                    if (handle != 0)
                    {
                        DeLibNET.DapiCloseModule(handle);
                    }

                    if (result_moduleID != 0)
                    {
                        ethernetModulesFound++;
                        // iii is the ID passed to the key lookup and, for a new slot, the ID
                        // stored in the list row.
                        iii = 29;
                        DeLibNETExtended.DapiInternCommand(12, "", "", rp1, (uint)rp1.Length, ref iii);
                        regkey = DT_ConvertUtils.ConvertByteArrayToString(rp1, (uint)rp1.Length);

                        // 100 marks "not found", since valid slots are 0 to 15; emptySpot ends at
                        // the last slot holding this hostname, emptySpot2 at the first slot with
                        // an empty hostname or a failed read.
                        emptySpot = 100;
                        emptySpot2 = 100;

                        for (uint i = 0; i != 16; i++)
                        {
                            if(DT_RegistryFunctions.dt_registry_read_string(regkey, "Hostname" + i, ref config.hostname) == 0)
                            {
                                if(config.hostname == hostname)
                                {
                                    emptySpot = i;
                                }

                                if(config.hostname == "" && emptySpot2 > 16)
                                {
                                    emptySpot2 = i;
                                }

                            }
                            else
                            {
                                if (emptySpot2 > 16)
                                {
                                    emptySpot2 = i;
                                }
                            }
                        }

                        // An already registered host is only set back to Enabled 1; it gets no new
                        // list row here, though it was still counted above.
                        if(emptySpot < 16)
                        {
                            //es existiert => einfach wieder enablen
                            config.enabled = 0;
                            
                            if(DT_RegistryFunctions.dt_registry_read_word(regkey, "Enabled" + emptySpot, ref config.enabled) == 0)
                            {

                            }

                            if(config.enabled != 1)
                            {
                                config.enabled = 1;
                                if(DT_RegistryFunctions.dt_registry_write_word(regkey, "Enabled" + emptySpot, config.enabled) != 0)
                                {

                                }
                            }
                        }
                        else
                        {
                            // When all 16 slots are taken by other hostnames, nothing is written
                            // and no row is added.
                            if(emptySpot2 < 16)
                            {
                                config.hostname = hostname;
                                config.enabled = 1;
                                // Port and timeout are stored as 0.
                                config.port = 0;
                                config.timeout = 0;

                                if(DT_RegistryFunctions.dt_registry_write_string(regkey, "Hostname" + emptySpot2, config.hostname) != 0)
                                {
                                 
                                }

                                if (DT_RegistryFunctions.dt_registry_write_word(regkey, "Enabled" + emptySpot2, config.enabled) != 0)
                                {

                                }

                                if (DT_RegistryFunctions.dt_registry_write_word(regkey, "Timeout" + emptySpot2, config.timeout) != 0)
                                {
                                 
                                }

                                if (DT_RegistryFunctions.dt_registry_write_word(regkey, "Port" + emptySpot2, config.port) != 0)
                                {
                                 
                                }
                                // The slot number doubles as the module number, keeping the three
                                // parallel lists aligned with the new list box row.
                                module_id_list.Add(iii);
                                module_nr_list.Add(emptySpot2);

                                // The row text shows the detected type and the hostname, e.g.
                                // "BS-ETH (DHCP:BS-ETH)".
                                module_name_list.Add(result_moduleName + " (DHCP:" + hostname + ")");
                                // iii is reused as the index of the new name for the list box row
                                // added next.
                                iii = (uint)(module_name_list.Count - 1);
                                DT_FormUtils.ThreadInvoke(listBox_modules, () => listBox_modules.Items.Add(module_name_list[(int)iii]));
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Retracts the panel on mouse leave only after a module has been chosen and when
    /// gui_useMouseLeaveEvent is on.
    /// </summary>
    private void DT_ModuleSelector_MouseLeave(object sender, EventArgs e)
    {
        if (MS_moduleID != 0 && constructor.gui_useMouseLeaveEvent == true)
        {
            GUI_PanelRetract();
        }
    }

    /// <summary>
    /// Starts a scan on a background thread; each button click starts another.
    /// </summary>
    public void Module_SearchModules()
    {
        Thread myThread = new Thread(Thread_SearchModules);
        myThread.IsBackground = true;
        myThread.Start();
    }

    /// <summary>
    /// Scan worker: locks and clears the panel, closes and forgets the current module, rebuilds the
    /// three parallel lists from the USB scan and gui_moduleFilterAdd, fills the list box, then
    /// either auto-selects a module or enables the panel and reports the end of the scan.
    /// </summary>
    private void Thread_SearchModules()
    {
        UInt32 num_devices;
        UInt32 moduleID;
        UInt32 moduleNr;
        string moduleName;
        Byte[] response = new Byte[256];
        String c = "";

        GUI_HideEncryptionPicture();
        GUI_PanelDisable();
        GUI_ClearModuleLists();

        if (constructor.callbackFunction != null)
        {
            constructor.callbackFunction(1); //start
        }

        //remove handle if there is an existing handle
        MS_CloseModule();
        MS_moduleID = 0;
        MS_moduleNr = 0;
        MS_moduleName = null;

        PictureOpenCloseSetHIDE();
        PictureINFOSet(false);
        PictureVersionSet(false);
        PictureDEBUGSet(false);
        GUI_ShowModulePicture(false);
        GUI_SetModuleText(false);

        module_nr_list.Clear();
        module_id_list.Clear();
        module_name_list.Clear();

        // Argument 0 returns the number of devices; arguments 1 to that number return each
        // device's packed value.
        num_devices = DeLibNET.DapiScanAllModulesAvailable(0);

        for (UInt32 ii = 1; ii <= num_devices; ii++)
        {
            UInt32 module = (UInt32)(DeLibNET.DapiScanAllModulesAvailable(ii));

            // Low 16 bits are the ID, bits 16 to 23 the number; e.g. 0x00030012 gives ID 0x12 (18)
            // and number 3.
            moduleID = (module) & 0xFFFF;
            moduleNr = ((module) >> 16) & ((0x00000001 << 8) - 1);

            // Names come from internal command 9, except for ID 29, whose name is the hostname
            // stored in the registry.
            if (moduleID != 29)
            {
                DeLibNETExtended.DapiInternCommand(9, c, c, response, (uint)response.Length, ref moduleID);
                moduleName = DT_ConvertUtils.ConvertByteArrayToString(response, (uint)response.Length);
            }
            else
            {
                moduleName = GetHostNameFromRegistry(moduleID, moduleNr);
            }

            // Filter rule: an ID in gui_moduleFilterExcept is always kept; otherwise
            // gui_denyAllModules drops it, or else it is dropped when listed in
            // gui_moduleFilterDeny. With denyAll on and Except {7}, only ID 7 survives.
            bool foundInList = false;
            for (int i = 0; i < constructor.gui_moduleFilterExcept.Count; i++)
            {
                if (moduleID == constructor.gui_moduleFilterExcept[i])
                {
                    foundInList = true;
                    break;
                }
            }

            bool foundInDenyList = false;
            if (foundInList == false)
            {
                if ((bool)constructor.gui_denyAllModules == false)
                {
                    for (int i = 0; i < constructor.gui_moduleFilterDeny.Count; i++)
                    {
                        if (moduleID == constructor.gui_moduleFilterDeny[i])
                        {
                            foundInDenyList = true;
                            break;
                        }
                    }
                }
                else
                {
                    foundInDenyList = true;
                }
            }

            if (foundInList || !foundInDenyList)
            {
                module_id_list.Add(moduleID);
                module_nr_list.Add(moduleNr);
                // A name of "UNKNOWN" is replaced by "DELIB-ID-" plus the ID, e.g. "DELIB-ID-18".
                if (Convert.ToString(moduleName) == "UNKNOWN")
                {
                    module_name_list.Add("DELIB-ID-" + Convert.ToString(moduleID));
                }
                else
                {
                    if (moduleID != 29)
                        module_name_list.Add(Convert.ToString(moduleName));
                    else
                        module_name_list.Add(moduleName + " (DHCP:" + moduleName + ")");
                }
            }
        }

        // IDs from gui_moduleFilterAdd that the scan did not find are added with number 0, passing
        // the same except and deny rules as scanned modules.
        for (int ii = 0; ii < constructor.gui_moduleFilterAdd.Count; ii++)
        {
            moduleID = constructor.gui_moduleFilterAdd[ii];

            bool foundInList = false;

            for (int i = 0; i < module_id_list.Count; i++)
            {
                if (moduleID == module_id_list[i])
                {
                    foundInList = true;
                    break;
                }
            }

            if (foundInList == false)
            {
                bool foundInExceptList = false;

                for (int i = 0; i < constructor.gui_moduleFilterExcept.Count; i++)
                {
                    if (moduleID == constructor.gui_moduleFilterExcept[i])
                    {
                        foundInExceptList = true;
                        break;
                    }
                }

                bool foundInDenyList = false;
                if (foundInExceptList == false)
                {
                    if ((bool)constructor.gui_denyAllModules == false)
                    {
                        for (int i = 0; i < constructor.gui_moduleFilterDeny.Count; i++)
                        {
                            if (moduleID == constructor.gui_moduleFilterDeny[i])
                            {
                                foundInDenyList = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foundInDenyList = true;
                    }
                }

                if (foundInExceptList || !foundInDenyList)
                {
                    DeLibNETExtended.DapiInternCommand(9, c, c, response, (uint)response.Length, ref moduleID);
                    moduleName = DT_ConvertUtils.ConvertByteArrayToString(response, (uint)response.Length);

                    // Convert.ToUInt16 throws OverflowException for IDs above 65535, so added IDs
                    // must fit in 16 bits.
                    module_id_list.Add((ushort)Convert.ToUInt16(moduleID));
                    module_nr_list.Add(0);
                    if (Convert.ToString(moduleName) == "UNKNOWN")
                    {
                        // Unlike scanned modules, an unknown added ID is shown as the bare number
                        // without the "DELIB-ID-" prefix.
                        module_name_list.Add(Convert.ToString(moduleID));
                    }
                    else
                    {
                        module_name_list.Add(Convert.ToString(moduleName));
                    }
                }
            }
        }

        GUI_FillModuleLists();

        // Auto-selection from gui_moduleFilterAuto happens only on the first scan; the first
        // listed ID found in the module list is selected.
        if (isFirstTimeForAutoOpen == true)
        {
            isFirstTimeForAutoOpen = false;

            for (int autoTestID = 0; autoTestID < constructor.gui_moduleFilterAuto.Count; autoTestID++)
            {
                for (int i = 0; i < module_id_list.Count; i++)
                {
                    if (constructor.gui_moduleFilterAuto[autoTestID] == module_id_list[i])
                    {
                        // Setting the selection raises SelectedIndexChanged, so the selection
                        // worker opens the module and later re-enables the panel.
                        DT_FormUtils.ThreadInvoke(listBox_modules, () => listBox_modules.SelectedIndex = i);
                        // Returning here skips the panel enable, the callback with 3 and the scan
                        // callback below; the selection worker does the enabling instead.
                        return;
                    }
                }
            }
        }

        // With exactly one module and auto-open allowed, that module is selected the same way and
        // the rest of the scan end is skipped.
        if ((bool)constructor.gui_allowAutoOpenIfOnlyOneModule)
        {
            if (module_id_list.Count == 1)
            {
                DT_FormUtils.ThreadInvoke(listBox_modules, () => listBox_modules.SelectedIndex = 0);
                return;
            }
        }

        //goto end of the list
        DT_FormUtils.ThreadInvoke(listBox_modules, () => listBox_modules.TopIndex = listBox_modules.Items.Count);

        GUI_PanelEnable();

        if (constructor.callbackFunction != null)
        {
            constructor.callbackFunction(3); //end
        }

        if (constructor.callbackDapiScanAllModulesAvailable != null)
        {
            // Reports true when the list box holds at least one row after the scan.
            constructor.callbackDapiScanAllModulesAvailable(listBox_modules.Items.Count > 0);
        }
    }

    /// <summary>
    /// Marks the module Closed, closes and zeroes a nonzero handle, and zeroes the channel counts;
    /// with handle 0 only the status and counts change.
    /// </summary>
    public void MS_CloseModule()
    {
        MS_moduleStatus = DT_ModuleSelector.Module_Status.Closed;

        if (MS_handle != 0)
        {
            DeLibNET.DapiCloseModule(MS_handle);
            MS_handle = 0;
        }
        MS_IO_Config_Reset();
    }

    /// <summary>
    /// Opens MS_moduleID and MS_moduleNr and sets MS_moduleStatus: handle 0 means Closed, a handle
    /// with a pending DELIB error means Bootloader, otherwise Open; the indicators are then set to
    /// match.
    /// </summary>
    public void MS_OpenModule()
    {
        PictureVersionSetText("");
        // With no module chosen (ID 0) only the version text is cleared and the status stays as it
        // was.
        if (MS_moduleID != 0)
        {
            MS_handle = DeLibNET.DapiOpenModule(MS_moduleID, MS_moduleNr);
            if (MS_handle == 0)
            {
                MS_moduleStatus = Module_Status.Closed;
            }
            else
            {
                if (DeLibNET.DapiGetLastError() == 0)
                {
                    MS_moduleStatus = Module_Status.Open;
                }
                else
                {
                    MS_moduleStatus = Module_Status.Bootloader;
                }
            }
            // The error is cleared after the status decision so the next call starts with no
            // pending error.
            DeLibNET.DapiClearLastError();

            switch (MS_moduleStatus)
            {
                case Module_Status.Open:
                    if (constructor.gui_moduleGetChannelConfig == true)
                    {
                        // Channel counts must be read before the HW_Interface_1 bit test below,
                        // which depends on them.
                        MS_IO_Config_Get();

                        // The encryption lookup runs only when bit 1 of the hardware interface
                        // word is set.
                        if ((MS_io_config.HW_Interface_1 & (1 << 1)) != 0)
                        {
                            Byte[] rp1 = new Byte[128];
                            String sp;
                            UInt32 value;

                            // value starts at 0 before the read; 0, 1 and 2 pick the none, user
                            // and admin pictures, and any other value shows none of them.
                            value = 0;
                            DeLibNETExtended.DapiInternCommand(12, "", "", rp1, (uint)rp1.Length, ref MS_moduleID);
                            sp = DT_ConvertUtils.ConvertByteArrayToString(rp1, (uint)rp1.Length);

                            DT_RegistryFunctions.dt_registry_read_word(sp, "EncryptionType" + MS_moduleNr, ref value);

                            MS_isAdminEncryption = false;

                            switch (value)
                            {
                                case 0:
                                    DT_FormUtils.SetControl(pictureBox_enc_none, true);
                                    break;
                                case 1:
                                    DT_FormUtils.SetControl(pictureBox_enc_user, true);
                                    break;
                                case 2:
                                    MS_isAdminEncryption = true;
                                    DT_FormUtils.SetControl(pictureBox_enc_admin, true);
                                    break;
                            }
                        }
                    }

                    PictureOpenCloseSetOPEN();
                    if (constructor.gui_showInfo == GUI_ShowInfo.Enabled)
                    {
                        PictureINFOSet(true);
                    }
   
                    // Auto and Enabled both show the info picture once the module is open.
                    if (constructor.gui_showInfo == GUI_ShowInfo.Auto)
                    {
                        PictureINFOSet(true);
                    }

                    PictureVersionSet(true);
                    float tmp_version = DELIB_UTILITIES.FirmwareVersionMainModuleGet(MS_handle);
                    String tmp_versionString = tmp_version.ToString("0.00").Replace(',', '.');
                    PictureVersionSetText(tmp_versionString);

                    PictureDEBUGSet(true);
                    // The program name is sent to DELIB on every successful open.
                    DELIB_UTILITIES.DelibSetProgName(MS_handle, constructor.gui_delibProgName);
                    if (constructor.gui_delibProgName == "not defined")
                    {
                        MessageBox.Show("DT_ModuleSelector WARNING: delibProgName is not defined");
                    }
                    GUI_ShowModulePicture(true);
                    GUI_SetModuleText(true);
                    break;

                case Module_Status.Closed:
                    PictureOpenCloseSetCLOSE();
                    PictureINFOSet(false);
                    PictureVersionSet(false);
                    PictureDEBUGSet(false);
                    break;

                case Module_Status.Bootloader:
                    PictureOpenCloseSetBOOTLOADER();
                    PictureINFOSet(false);
                    PictureVersionSet(false);
                    PictureDEBUGSet(false);
                    break;
            }

        }
    }

    /// <summary>
    /// Reads each channel count of the open module through special command 1 with a sub-code per
    /// kind; zeroes all counts first, so MS_handle must already hold an open module.
    /// </summary>
    public void MS_IO_Config_Get()
    {
        MS_IO_Config_Reset();

        MS_io_config.DI = DeLibNET.DapiSpecialCommand(MS_handle, 1, 1, 0, 0);
        MS_io_config.DI_FF = DeLibNET.DapiSpecialCommand(MS_handle, 1, 7, 0, 0);
        MS_io_config.DI_CNT = DeLibNET.DapiSpecialCommand(MS_handle, 1, 8, 0, 0);

        MS_io_config.DO = DeLibNET.DapiSpecialCommand(MS_handle, 1, 2, 0, 0);
        MS_io_config.AD = DeLibNET.DapiSpecialCommand(MS_handle, 1, 4, 0, 0);
        MS_io_config.DA = DeLibNET.DapiSpecialCommand(MS_handle, 1, 5, 0, 0);

        MS_io_config.DX = DeLibNET.DapiSpecialCommand(MS_handle, 1, 3, 0, 0);
        MS_io_config.CNT = DeLibNET.DapiSpecialCommand(MS_handle, 1, 10, 0, 0);
        MS_io_config.Temp = DeLibNET.DapiSpecialCommand(MS_handle, 1, 9, 0, 0);
        MS_io_config.Stepper = DeLibNET.DapiSpecialCommand(MS_handle, 1, 6, 0, 0);
        MS_io_config.PWM = DeLibNET.DapiSpecialCommand(MS_handle, 1, 12, 0, 0);
        MS_io_config.PulseGen = DeLibNET.DapiSpecialCommand(MS_handle, 1, 11, 0, 0);

        MS_io_config.SW_Feature_1 = DeLibNET.DapiSpecialCommand(MS_handle, 1, 14, 0, 0);
        MS_io_config.HW_Interface_1 = DeLibNET.DapiSpecialCommand(MS_handle, 1, 13, 0, 0);

        MS_io_config.ModuleID = DeLibNET.DapiSpecialCommand(MS_handle, 1, 17, 0, 0);
    }

    private void MS_IO_Config_Reset()
    {
        MS_io_config.DI = 0;
        MS_io_config.DI_FF = 0;
        MS_io_config.DI_CNT = 0;

        MS_io_config.DO = 0;
        MS_io_config.AD = 0;
        MS_io_config.DA = 0;

        MS_io_config.DX = 0;
        MS_io_config.CNT = 0;
        MS_io_config.Temp = 0;
        MS_io_config.Stepper = 0;
        MS_io_config.PWM = 0;
        MS_io_config.PulseGen = 0;

        MS_io_config.SW_Feature_1 = 0;
        MS_io_config.HW_Interface_1 = 0;

        MS_io_config.ModuleID = 0;
    }

    /// <summary>
    /// Selects the list row whose ID and number both match; the loop does not stop at a match, so
    /// with duplicates the last one is selected, and an absent pair leaves the selection unchanged.
    /// </summary>
    public void MS_SelectModuleIfExist(UInt32 moduleID, UInt32 moduleNr)
    {
        for (int i = 0; i < module_id_list.Count; i++)
        {
            if (module_id_list[i] == moduleID)
            {
                if (module_nr_list[i] == moduleNr)
                {
                    DT_FormUtils.ThreadInvoke(this, () => listBox_modules.SelectedIndex = i);
                }
            }
        }
    }

    /// <summary>
    /// Maps a status to its message text; a value outside the three members returns "".
    /// </summary>
    public static String GetModuleStatusAsText(Module_Status status)
    {
        String result = "";

        switch (status)
        {
            case Module_Status.Open:
                result = "Module is Open";
                break;

            case Module_Status.Closed:
                result = "Module could not be opened";
                break;

            case Module_Status.Bootloader:
                result = "Module status unknown.... perhaps in Bootloader";
                break;
        }

        return result;
    }

    #endregion

    #region Util

    /// <summary>
    /// Outcome of MS_OpenModule: Bootloader means the open returned a handle but DELIB reported an
    /// error.
    /// </summary>
    public enum Module_Status
    {
        Open,
        Closed,
        Bootloader
    }

    /// <summary>
    /// Channel counts and feature words read by MS_IO_Config_Get; all zero while no module is open.
    /// </summary>
    public class MS_IO_Config
    {
        public UInt32 AD = 0;
        public UInt32 DA = 0;
        public UInt32 DI = 0;
        public UInt32 DI_FF = 0;
        public UInt32 DI_CNT = 0;
        public UInt32 DO = 0;
        public UInt32 DX = 0;
        public UInt32 CNT = 0;
        public UInt32 Temp = 0;
        public UInt32 Stepper = 0;
        public UInt32 PWM = 0;
        public UInt32 PulseGen = 0;
        /// <summary>
        /// Feature word from sub-code 14.
        /// </summary>
        public UInt32 SW_Feature_1 = 0;
        /// <summary>
        /// Interface bit word from sub-code 13; bit 1 enables the encryption lookup in
        /// MS_OpenModule.
        /// </summary>
        public UInt32 HW_Interface_1 = 0;
        /// <summary>
        /// ID reported by the module itself through sub-code 17.
        /// </summary>
        public UInt32 ModuleID = 0;
    }

    #endregion

}
