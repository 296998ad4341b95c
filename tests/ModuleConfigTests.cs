// Module configuration (005): its jobs from the program's start on the DELIB stand-in (simulated
// Ethernet module 23 with the network, user management and serial pages).
extern alias moduleconfig;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ConfigForm = moduleconfig::FormMain;

public class ModuleConfigTests : IDisposable
{
    const uint ETH_MODULE = 23;
    readonly ConfigForm form;

    public ModuleConfigTests()
    {
        Ui.Init();
        // the program reads its pages relative to the directory it runs from
        Environment.CurrentDirectory = Path.GetDirectoryName(typeof(ModuleConfigTests).Assembly.Location);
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
        Assert.True(Ui.Pump(() => ids.Contains(id) && sel.listBox_modules.Items.Count == ids.Count), "module " + id + " not listed");
        sel.listBox_modules.SelectedIndex = -1;
        sel.listBox_modules.SelectedIndex = ids.IndexOf(id);
        Assert.True(Ui.Pump(() => !DT_FormUtils.IsThreadActive(Ui.Get<Thread>(sel, "thread")) && Tree.Nodes.Count == 1), "no tree for module " + id);
        Assert.NotEqual(0u, sel.MS_handle);
    }

    string[] Pages()
    {
        return Tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
    }

    Form Open(string page)
    {
        Tree.SelectedNode = Tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == page);
        return Ui.Get<Form>(form, "page");
    }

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
        return (T)All(page).First(c => c.Tag is DT_XML_Define.Controls && ((DT_XML_Define.Controls)c.Tag).elementID == id);
    }

    static string Save(Form page, string message)
    {
        Button save = All(page).OfType<Button>().First(b => b.Text == "Save settings" || b.Text == "Einstellungen speichern");
        Ui.Call(save, "OnClick", EventArgs.Empty);
        return Ui.WaitMessage(message);
    }

    static byte[] Dir(uint handle, uint dir, out uint len)
    {
        uint r = 0;
        len = 0;
        byte[] data = new byte[256];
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
        byte[] before = Dir(ConfigForm.module.MS_handle, 129, out len);
        Form net = Open("Network settings");
        El<TextBox>(net, 10).Text = "300.1.1.1";
        Assert.NotNull(Save(net, "Error: Invalid user inputs"));
        El<TextBox>(net, 10).Text = "1.2.3";
        Assert.NotNull(Save(net, "Error: Invalid user inputs"));
        Assert.Equal(before, Dir(ConfigForm.module.MS_handle, 129, out len));

        Form usr = Open("Usermanagment");
        Ui.Call(El<DT_Switch>(usr, 4), "OnClick", EventArgs.Empty);   // login required
        Assert.True(El<TextBox>(usr, 8).Enabled);
        El<TextBox>(usr, 8).Text = "secret";
        El<TextBox>(usr, 10).Text = "secreT";
        Assert.NotNull(Save(usr, "Error: Invalid user inputs"));
        Select(ETH_MODULE);
        Assert.False(El<DT_Switch>(Open("Usermanagment"), 4).Checked);
    }

    [Fact]
    public void GermanLabels()
    {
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
        DeLib.DeLibNET.DapiSpecialCommandExt(h, 0xF0000012, 0, 129, 1, ref r, ref r, ref r, other, 18, new byte[0], 0, new byte[0], 0, ref r);
        El<TextBox>(net, 1).Text = "ab";
        Assert.NotNull(Save(net, "successful saved"));

        Assert.Equal(other, Dir(h, 129, out len).Take(18));
        byte[] name = Dir(h, 130, out len);
        Assert.Equal(64u, len);
        Assert.Equal(new byte[] { (byte)'a', (byte)'b', 0, 0 }, name.Take(4));
    }

    [Fact]
    public void PageFromAMissingFileShowsTheErrorText()
    {
        Select(ETH_MODULE);
        Tree.Nodes[0].Nodes[0].Nodes[0].Tag = "mod_config_files\\interfaces\\missing.xml";
        Form page = Open("Network settings");
        Assert.Contains(All(page), c => c.Text == ConfigForm.MSG_ERROR_PAGE_EN);
    }
}
