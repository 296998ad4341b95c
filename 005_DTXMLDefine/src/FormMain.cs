// Main form of the module configuration program (dt_module_config): the module list (DT.Module)
// at the top, on the left the module configuration tree of the selected module (DMC_Main), and
// beside it the page that DT_XML_Parser builds from the XML file of the clicked tree node.
using System;
using System.Drawing;
using System.Windows.Forms;

public class FormMain : Form
{
    // Name des Programms
    public const string PROGRAM_NAME = "Module Configuration";

    // a page shows its scroll panel (85 + 400 px high) with the save button below in full
    public const int PAGE_WIDTH = 800;
    public const int PAGE_HEIGHT = 560;

    public const string MSG_ERROR_PAGE_DE = "Fehler: Die Einstellungen konnten nicht vom Modul gelesen werden.";
    public const string MSG_ERROR_PAGE_EN = "Error: The settings could not be read from the module.";

    // read by DMC_Main
    public static FormMain formMain;
    public static DT.Module module;
    public static string current_language = "en";   // "de" or "en"

    public TreeView treeView_moduleConfig;
    Form page;

    public FormMain()
    {
        formMain = this;
        this.Text = PROGRAM_NAME;
        this.Size = DT.SIZE_MAIN_FORM;
        this.BackColor = Color.White;

        treeView_moduleConfig = new TreeView();
        treeView_moduleConfig.Location = new Point(5, 55);
        treeView_moduleConfig.Size = new Size(165, 580);
        treeView_moduleConfig.AfterSelect += treeView_moduleConfig_AfterSelect;
        this.Controls.Add(treeView_moduleConfig);

        this.Load += FormMain_Load;
    }

    private void FormMain_Load(object sender, EventArgs e)
    {
        // erstelle Module: stays open while selected, the pages use its handle
        DT_ModuleSelector.Constructor module_constructor = new DT_ModuleSelector.Constructor();
        module_constructor.controlParent = this;
        module_constructor.callbackFunction = new CallbackFunction(Callback);
        module_constructor.gui_location = new Point(640, 5);
        module_constructor.gui_isExpanded = false;
        module_constructor.gui_useMouseLeaveEvent = true;
        module_constructor.gui_showToggler = true;
        module_constructor.gui_moduleAlwaysOpen = true;
        module_constructor.gui_showConfigButton = false;
        module_constructor.gui_allowDELIBCommands = true;
        module_constructor.gui_delibProgName = FormMain.PROGRAM_NAME;
        module = new DT.Module(module_constructor);
    }

    /// <param name="index">
    ///  1 = module selection or scan starts (the page and the tree of the old module go)
    ///  2 = module selection ended (the tree of the selected module is built)
    /// </param>
    public void Callback(int index)
    {
        switch (index)
        {
            case 1:
                DT_FormUtils.ThreadInvoke(this, () => ShowPage(null));
                DMC_Main.DMC_ClearModuleConfig();
                break;
            case 2:
                DMC_Main.DMC_ClearModuleConfig();
                if (module.MS_moduleID != 0)
                {
                    DMC_Main.DMC_CreateModuleConfig();
                }
                break;
        }
    }

    private void treeView_moduleConfig_AfterSelect(object sender, TreeViewEventArgs e)
    {
        // only the page nodes under "Interface" carry the file name of their page
        if (e.Node.Tag == null) return;

        DT_XML_Parser.Language language = current_language == "de" ? DT_XML_Parser.Language.German : DT_XML_Parser.Language.English;
        Form newPage = DT_XML_Parser.CreateFormFromXMLFile(module.MS_handle, (string)e.Node.Tag, language, PAGE_WIDTH, PAGE_HEIGHT);
        if (newPage == null)
        {
            newPage = DT_XML_Parser.CreateFormWithText(e.Node.Text, language == DT_XML_Parser.Language.German ? MSG_ERROR_PAGE_DE : MSG_ERROR_PAGE_EN, PAGE_WIDTH, PAGE_HEIGHT);
        }
        ShowPage(newPage);
    }

    // shows newPage beside the tree in place of the page shown before (null: no page)
    private void ShowPage(Form newPage)
    {
        if (page != null)
        {
            page.Dispose();
        }
        page = newPage;
        if (page != null)
        {
            DT_FormUtils.CreateControl(this, page, new Point(175, 55));
        }
    }
}
