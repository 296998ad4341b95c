// Module configuration (005): its jobs from the program's start on the DELIB stand-in (simulated
// Ethernet module 23 with the network, user management and serial pages).
extern alias moduleconfig;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;
using ConfigForm = moduleconfig::FormMain;

/// <summary>
/// xUnit builds a new instance for each test. The constructor sets the working directory and the
/// language, then shows a new form.
/// </summary>
public class ModuleConfigTests : IDisposable
{
    const uint ETH_MODULE = 23;
    readonly ConfigForm form;

    public ModuleConfigTests()
    {
        Ui.Init();
        // the program reads its pages relative to the directory it runs from
        Environment.CurrentDirectory = Path.GetDirectoryName(typeof(ModuleConfigTests).Assembly.Location);
        // current_language is static, and it is set before the form is built. This also undoes the
        // "de" that GermanLabels leaves behind.
        ConfigForm.current_language = "en";
        form = new ConfigForm();
        form.Show();
    }

    public void Dispose()
    {
        form.Hide();
    }

    TreeView Tree { get { return form.treeView_moduleConfig; } }

    void Select(uint id)
    {
        DT_ModuleSelector sel = ConfigForm.module;
        List<uint> ids = Ui.Get<List<uint>>(sel, "module_id_list");
        // Items.Count must equal the number of ids, so the list is complete before an index from
        // ids is used for it.
        Assert.True(Ui.Pump(() => ids.Contains(id) && sel.listBox_modules.Items.Count == ids.Count), "module " + id + " not listed");
        // Setting -1 first makes the next assignment a real change. SelectedIndexChanged then
        // fires even when the same module is selected again, which tests do to reload it.
        sel.listBox_modules.SelectedIndex = -1;
        sel.listBox_modules.SelectedIndex = ids.IndexOf(id);
        // The wait ends only when the selector's thread has finished and the tree has exactly one
        // root node.
        Assert.True(Ui.Pump(() => !DT_FormUtils.IsThreadActive(Ui.Get<Thread>(sel, "thread")) && Tree.Nodes.Count == 1), "no tree for module " + id);
        Assert.NotEqual(0u, sel.MS_handle);
    }

    string[] Pages()
    {
        // The pages are the children of the first child of the root, the "Interface" node.
        return Tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
    }

    Form Open(string page)
    {
        // First throws if the page is missing. The page form is read from the form's "page" field
        // right after the selection.
        Tree.SelectedNode = Tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == page);
        return Ui.Get<Form>(form, "page");
    }

    /// <summary>
    /// Walks the tree depth first, each parent before its children.
    /// </summary>
    static IEnumerable<Control> All(Control c)
    {
        foreach (Control child in c.Controls)
        {
            yield return child;
            foreach (Control inner in All(child)) yield return inner;
        }
    }

    static T El<T>(Form page, int id) where T : Control
    {
        // Only controls whose Tag is a DT_XML_Define.Controls count. The first one with the id is
        // returned, and First throws if there is none.
        return (T)All(page).First(c => c.Tag is DT_XML_Define.Controls && ((DT_XML_Define.Controls)c.Tag).elementID == id);
    }

    static string Save(Form page, string message)
    {
        // Both captions are accepted, so saving also works while German is the language.
        Button save = All(page).OfType<Button>().First(b => b.Text == "Save settings" || b.Text == "Einstellungen speichern");
        Ui.Call(save, "OnClick", EventArgs.Empty);
        return Ui.WaitMessage(message);
    }

    /// <summary>The serial configuration page with the given changes, written to a file of its own.</summary>
    string PageFile(Action<DT_XML_Define.Page> edit)
    {
        // The extra types are listed so that the serializer can read and write objectProbs when it
        // holds a DirectoryProp or a RegisterProp.
        XmlSerializer xml = new XmlSerializer(typeof(DT_XML_Define.Page), new[] { typeof(DT_XML_Define.DirectoryProp), typeof(DT_XML_Define.RegisterProp) });
        DT_XML_Define.Page page;
        // This path is relative to the working directory the constructor set.
        using (Stream r = File.OpenRead(Path.Combine("mod_config_files", "interfaces", "dt_mod_cfg_serial_configuration.xml")))
            page = (DT_XML_Define.Page)xml.Deserialize(r);
        edit(page);
        // Each call overwrites test_page.xml in the working directory. The tests set the returned
        // name as a tree node's Tag.
        using (Stream w = File.Create("test_page.xml"))
            xml.Serialize(w, page);
        return "test_page.xml";
    }

    static DT_XML_Define.TextBox IntegerBox(int id, uint section, uint pos, uint len, DT_XML_Define.NumericType type)
    {
        // maxLength 10 is enough for the digits of uint.MaxValue, 4294967295. The value comes from
        // dataLength bytes at dataPos of the given section.
        return new DT_XML_Define.TextBox { elementID = id, controlType = DT_XML_Define.ControlType.TEXTBOX, bitShift = true, maxLength = 10, maxNumeric = uint.MaxValue, numericType = type,
            controlProp = new DT_XML_Define.ControlProp { sectionIndex = section, dataPos = pos, dataLength = len, paramType = DT_XML_Define.ParamType.INTEGER } };
    }

    static DT_XML_Define.SectionFunc Register(uint address, DT_XML_Define.RegisterLength length, uint len)
    {
        DT_XML_Define.Function f = new DT_XML_Define.Function { functionType = DT_XML_Define.FunctionType.REGISTER, objectProbs = new DT_XML_Define.RegisterProp { address = address, length = length } };
        // Only an 8-byte section is marked as having multiple data. Load and save share one
        // Function object.
        return new DT_XML_Define.SectionFunc { dataLength = len, hasMultipleData = len == 8, load = f, save = f };
    }

    static byte[] Dir(uint handle, uint dir, out uint len)
    {
        uint r = 0;
        len = 0;
        byte[] data = new byte[256];
        // The same 256-byte buffer is passed as both the input and the output buffer, and len gets
        // the number of bytes returned. r only takes values that are not used.
        DeLib.DeLibNET.DapiSpecialCommandExt(handle, 0xF0000011, 0, dir, 0, ref r, ref r, ref r, data, 256, new byte[0], 0, data, 256, ref len);
        return data;
    }

    [Fact]
    public void TreeListsThePagesOfTheModule()
    {
        Select(ETH_MODULE);
        Assert.Equal("ETH-S130", Tree.Nodes[0].Text);
        Assert.Equal(new[] { "Interface", "Submodules" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(new[] { "Network settings", "Usermanagment", "Serial configuration" }, Pages());

        // a module the lookup file lists without pages
        Select(24);
        // Module 24 has a root node but no pages under "Interface".
        Assert.Equal("USB-RELAIS-II", Tree.Nodes[0].Text);
        Assert.Empty(Pages());
    }

    [Fact]
    public void ScanLeavesNoTreeOfTheClosedModule()
    {
        Select(ETH_MODULE);
        Button scan = Ui.Get<Button>(ConfigForm.module, "button_RescanAllModules");
        Ui.Call(scan, "OnClick", EventArgs.Empty);
        // the scan disables its button before it closes the module, until it ends
        Assert.True(Ui.Pump(() => ConfigForm.module.MS_moduleID == 0 && scan.Enabled));
        Ui.Pump(500);
        Assert.Empty(Tree.Nodes);
    }

    [Fact]
    public void NetworkAndSerialSettingsReadBackAfterReselect()
    {
        Select(ETH_MODULE);
        Form net = Open("Network settings");
        Assert.Matches("^00:C0:D5(:[0-9A-F]{2}){3}$", El<TextBox>(net, 6).Text);   // the module's MAC
        El<TextBox>(net, 1).Text = "plant-7";
        El<TextBox>(net, 10).Text = "10.0.0.5";
        El<TextBox>(net, 16).Text = "8080";
        Assert.NotNull(Save(net, "successful saved"));

        Form ser = Open("Serial configuration");
        El<ComboBox>(ser, 3).SelectedIndex = 3;     // 115200
        El<TextBox>(ser, 5).Text = "42";
        Assert.NotNull(Save(ser, "successful saved"));

        // Selecting the module again reloads the pages from the module, not from the previous
        // controls.
        Select(ETH_MODULE);
        net = Open("Network settings");
        Assert.Equal("plant-7", El<TextBox>(net, 1).Text);
        Assert.Equal("10.0.0.5", El<TextBox>(net, 10).Text);
        Assert.Equal("8080", El<TextBox>(net, 16).Text);
        ser = Open("Serial configuration");
        Assert.Equal(3, El<ComboBox>(ser, 3).SelectedIndex);
        Assert.Equal("42", El<TextBox>(ser, 5).Text);
    }

    [Fact]
    public void UserManagementSavesWhileLoginIsOff()
    {
        Select(ETH_MODULE);
        Form usr = Open("Usermanagment");
        Assert.False(El<DT_Switch>(usr, 4).Checked);
        // While the login switch is off, box 8 is disabled.
        Assert.False(El<TextBox>(usr, 8).Enabled);
        El<TextBox>(usr, 1).Text = "900";
        Assert.NotNull(Save(usr, "successful saved"));

        Select(ETH_MODULE);
        usr = Open("Usermanagment");
        Assert.Equal("900", El<TextBox>(usr, 1).Text);
        Assert.Equal("admin", El<TextBox>(usr, 6).Text);
    }

    [Fact]
    public void InvalidInputShowsTheMessageAndSavesNothing()
    {
        Select(ETH_MODULE);
        uint len;
        // This snapshot of directory 129 is compared after both failed saves, to show that nothing
        // was written.
        byte[] before = Dir(ConfigForm.module.MS_handle, 129, out len);
        Form net = Open("Network settings");
        // 300 is above 255, and "1.2.3" below has only three parts; both must be refused.
        El<TextBox>(net, 10).Text = "300.1.1.1";
        Assert.NotNull(Save(net, "Error: Invalid user inputs"));
        El<TextBox>(net, 10).Text = "1.2.3";
        Assert.NotNull(Save(net, "Error: Invalid user inputs"));
        Assert.Equal(before, Dir(ConfigForm.module.MS_handle, 129, out len));

        Form usr = Open("Usermanagment");
        Ui.Call(El<DT_Switch>(usr, 4), "OnClick", EventArgs.Empty);   // login required
        Assert.True(El<TextBox>(usr, 8).Enabled);
        El<TextBox>(usr, 8).Text = "secret";
        // The two boxes differ only in the case of one letter.
        El<TextBox>(usr, 10).Text = "secreT";
        Assert.NotNull(Save(usr, "Error: Invalid user inputs"));
        Select(ETH_MODULE);
        // After reselecting, the switch is off again, so the refused save did not keep the switch
        // change either.
        Assert.False(El<DT_Switch>(Open("Usermanagment"), 4).Checked);
    }

    [Fact]
    public void GermanLabels()
    {
        // The form was built in English. Select rebuilds the tree, so the page names come out in
        // German.
        ConfigForm.current_language = "de";
        Select(ETH_MODULE);
        Assert.Equal(new[] { "Netzwerkeinstellungen", "Benutzerverwaltung", "Serielle Konfiguration" }, Pages());
        Form net = Open("Netzwerkeinstellungen");
        Assert.Contains(All(net), c => c.Text == "Netzwerkeinstellungen");
        Assert.Contains(All(net), c => c.Text == "Einstellungen speichern");
    }

    [Fact]
    public void OnlyChangedSectionsAreWrittenWithTheirFullLength()
    {
        Select(ETH_MODULE);
        uint h = ConfigForm.module.MS_handle, len, r = 0;
        Form net = Open("Network settings");
        // the module's network block changes behind the open page
        byte[] other = Enumerable.Repeat((byte)7, 18).ToArray();
        // Eighteen bytes of 7 go to directory 129 after the page has loaded, so the page still
        // holds the old values.
        DeLib.DeLibNET.DapiSpecialCommandExt(h, 0xF0000012, 0, 129, 1, ref r, ref r, ref r, other, 18, new byte[0], 0, new byte[0], 0, ref r);
        El<TextBox>(net, 1).Text = "ab";
        Assert.NotNull(Save(net, "successful saved"));

        // Directory 129 keeps the 7s, so saving only the name did not write that section back.
        Assert.Equal(other, Dir(h, 129, out len).Take(18));
        byte[] name = Dir(h, 130, out len);
        // The name section is written in full, 64 bytes, with the bytes after "ab" set to 0.
        Assert.Equal(64u, len);
        Assert.Equal(new byte[] { (byte)'a', (byte)'b', 0, 0 }, name.Take(4));
    }

    [Fact]
    public void RegisterSectionsShowAndSaveTheRegisterValue()
    {
        Select(ETH_MODULE);
        uint h = ConfigForm.module.MS_handle;
        DeLib.DeLibNET.DapiWriteWord(h, 0x100, 0x1234);
        DeLib.DeLibNET.DapiWriteLongLong(h, 0x110, 0x8877665544332211);
        // Replacing the first page's Tag makes "Network settings" open the edited serial page. Box
        // 100 reads the two bytes of the word register, and box 101 the first four bytes of the
        // 8-byte one.
        Tree.Nodes[0].Nodes[0].Nodes[0].Tag = PageFile(page =>
        {
            page.sectionFuncs.Add(Register(0x100, DT_XML_Define.RegisterLength.WORD, 2));
            page.sectionFuncs.Add(Register(0x110, DT_XML_Define.RegisterLength.LONGLONG, 8));
            page.rows.Add(new DT_XML_Define.Rows { controls = new List<DT_XML_Define.Controls> {
                IntegerBox(100, 1, 0, 2, DT_XML_Define.NumericType.NONE), IntegerBox(101, 2, 0, 4, DT_XML_Define.NumericType.NONE) } });
        });
        Form custom = Open("Network settings");
        Assert.Equal("4660", El<TextBox>(custom, 100).Text);          // 0x1234
        Assert.Equal("1144201745", El<TextBox>(custom, 101).Text);    // the low half 0x44332211
        El<TextBox>(custom, 100).Text = "4661";
        El<TextBox>(custom, 101).Text = "1";
        Assert.NotNull(Save(custom, "successful saved"));
        Assert.Equal(4661u, DeLib.DeLibNET.DapiReadWord(h, 0x100));
        // Only the low four bytes change: 0x44332211 becomes 0x00000001, while the upper
        // 0x88776655 stays.
        Assert.Equal(0x8877665500000001ul, DeLib.DeLibNET.DapiReadLongLong(h, 0x110));
    }

    [Fact]
    public void SelectBoxRulesFillTheTargetAndHexFieldsTakeDigits()
    {
        Select(ETH_MODULE);
        Tree.Nodes[0].Nodes[0].Nodes[0].Tag = PageFile(page =>
        {
            DT_XML_Define.SelectBox baud = (DT_XML_Define.SelectBox)page.rows.SelectMany(r => r.controls).First(c => c.elementID == 3);
            baud.canEditElements = true;
            baud.targetElementID = 100;
            // Index 3 of the baud box maps to the second option list of box 100. Index 0 has no
            // rule, and its list is then expected to be empty.
            baud.rules = new List<DT_XML_Define.Rule> { new DT_XML_Define.Rule { index = 3, displayIndex = 1 } };
            DT_XML_Define.SelectBox target = new DT_XML_Define.SelectBox { elementID = 100, controlType = DT_XML_Define.ControlType.SELECTBOX,
                controlProp = new DT_XML_Define.ControlProp { dataPos = 7, dataLength = 1 }, rules = new List<DT_XML_Define.Rule>(),
                displayOptions = new List<DT_XML_Define.DisplayOptions> {
                    new DT_XML_Define.DisplayOptions { displayItems = new List<string> { "a", "b" }, listValues = new List<uint> { 0, 1 } },
                    new DT_XML_Define.DisplayOptions { displayItems = new List<string> { "c", "d" }, listValues = new List<uint> { 0, 1 } } } };
            DT_XML_Define.TextBox hexBox = IntegerBox(101, 0, 2, 1, DT_XML_Define.NumericType.HEX);
            // maxNumeric 255 limits the one-byte hex field to FF.
            hexBox.maxNumeric = 255;
            page.rows.Add(new DT_XML_Define.Rows { controls = new List<DT_XML_Define.Controls> { target, hexBox } });
        });
        Form custom = Open("Network settings");
        ComboBox targetBox = El<ComboBox>(custom, 100);
        El<ComboBox>(custom, 3).SelectedIndex = 3;
        Assert.Equal(new object[] { "c", "d" }, targetBox.Items.Cast<object>());
        El<ComboBox>(custom, 3).SelectedIndex = 0;
        Assert.Empty(targetBox.Items);

        TextBox hex = El<TextBox>(custom, 101);
        hex.Text = "1A";
        Ui.Call(hex, "OnKeyPress", new KeyPressEventArgs('0'));    // 0x1A0 is above the maximum 0xFF
        // "1A" followed by '0' would be 0x1A0, which is 416 and above 255, so the text is clamped
        // to "FF". The comparison ignores case.
        Assert.Equal("FF", hex.Text, true);
    }

    [Fact]
    public void PageFromAMissingFileShowsTheErrorText()
    {
        Select(ETH_MODULE);
        // This Tag points to a file that does not exist, so the page is expected to show the
        // English error text instead.
        Tree.Nodes[0].Nodes[0].Nodes[0].Tag = "mod_config_files\\interfaces\\missing.xml";
        Form page = Open("Network settings");
        Assert.Contains(All(page), c => c.Text == ConfigForm.MSG_ERROR_PAGE_EN);
    }
}
