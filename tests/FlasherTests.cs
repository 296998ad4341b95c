// FENLAVIA-Flasher (004): its jobs from the program's start on the DELIB stand-in, in a DELIB
// folder of its own (programs/flash_files from 004_part/programs). Mail goes to the SMTP stand-in
// and the download comes from a local HTTPS server; the hosts file points the names the code uses
// at this machine, and MariaDB holds the schema of 004_part/sql (.ci/run sets both up).
extern alias flasher;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DeLib;
using Xunit;
using Form1 = flasher::Form1;

public class FlasherServers : IDisposable
{
    public static readonly string Repo = FindRepo();
    /// <summary>
    /// Root carries the test process id, so two test runs on the same machine each get their own
    /// temp folders for mail, the delib folder and the web files.
    /// </summary>
    public readonly string Root = Path.Combine(Path.GetTempPath(), "flasher-tests-" + Process.GetCurrentProcess().Id);
    public readonly string MailDir;
    readonly Process smtp;

    /// <summary>
    /// One instance serves every test of FlasherTests, since it is their class fixture: it makes
    /// the mail folder, starts the SMTP stub and points both DELIB variables at Root/delib before
    /// any form is built. Dispose stops the stub.
    /// </summary>
    public FlasherServers()
    {
        MailDir = Path.Combine(Root, "mail");
        Directory.CreateDirectory(MailDir);
        // The stub is given port 25 and the mail folder as arguments; Mails reads the files it
        // writes there.
        smtp = Start("python3", "\"" + Path.Combine(Repo, "stubs", "smtp", "smtp_stub.py") + "\" 25 \"" + MailDir + "\"", Root);
        Environment.SetEnvironmentVariable("DELIB64_DIR", Path.Combine(Root, "delib"));
        Environment.SetEnvironmentVariable("DELIB_DIR", Path.Combine(Root, "delib"));
    }

    /// <summary>
    /// CallerFilePath is filled in when this file is compiled, so the result is two levels above
    /// where this source file was at build time, not where the tests run. For example,
    /// repo/tests/FlasherTests.cs gives repo.
    /// </summary>
    static string FindRepo([System.Runtime.CompilerServices.CallerFilePath] string source = "")
    {
        return Path.GetDirectoryName(Path.GetDirectoryName(source));
    }

    public static Process Start(string file, string args, string cwd)
    {
        // UseShellExecute false starts the file directly, with the given working directory.
        ProcessStartInfo psi = new ProcessStartInfo(file, args) { UseShellExecute = false, WorkingDirectory = cwd };
        Process p = Process.Start(psi);
        // Start does not check that the server is ready. It waits a fixed second so a server can
        // bind its port first. It returns without waiting for the process to exit, so callers
        // either wait for it or kill it.
        System.Threading.Thread.Sleep(1000);
        return p;
    }

    /// <summary>Texts of the mails received so far for the recipient (envelope, headers, decoded body).</summary>
    public string[] Mails(string to)
    {
        // Carriage returns are removed so blank lines are always "\n\n". The body is taken after
        // the second blank line: the first blank line ends the envelope and the second ends the
        // headers. For example, "…\n\nTo: <x>\n…\n\nSGk=" has "Hi" appended to the mail's full
        // text.
        return Directory.GetFiles(MailDir).Select(f => File.ReadAllText(f).Replace("\r", "")).Where(m => m.Contains("To: <" + to + ">"))
            .Select(m => m + "\n" + Decode(m.Substring(m.IndexOf("\n\n", m.IndexOf("\n\n") + 2)))).ToArray();
    }

    static string Decode(string base64)
    {
        // A body that is not base64 decodes to an empty string, so that mail is still returned
        // with nothing appended.
        try { return Encoding.UTF8.GetString(Convert.FromBase64String(base64.Trim())); }
        catch (FormatException) { return ""; }
    }

    public void Dispose()
    {
        smtp.Kill();
    }
}

/// <summary>
/// xUnit makes a new instance for each test. Each test therefore gets a fresh copy of the flash
/// files and a new form, while the servers fixture is shared by all tests.
/// </summary>
public class FlasherTests : IDisposable, IClassFixture<FlasherServers>
{
    readonly FlasherServers servers;
    readonly string programs;
    /// <summary>
    /// Field initializers run before the constructor body, so this holds the directory from before
    /// the change to programs, and Dispose restores it.
    /// </summary>
    readonly string cwd = Directory.GetCurrentDirectory();
    readonly Form1 form;

    public FlasherTests(FlasherServers servers)
    {
        Ui.Init();
        this.servers = servers;
        programs = Path.Combine(servers.Root, "delib", "programs");
        // Deleting the whole folder removes what an earlier test left there, such as edited or
        // deleted hex files, old.txt and backup folders. This lets
        // DownloadReplacesFlashFilesAndKeepsBackup expect exactly one backup.
        if (Directory.Exists(programs)) Directory.Delete(programs, true);
        Directory.CreateDirectory(Path.Combine(programs, "flash_files"));
        foreach (string f in Directory.GetFiles(Path.Combine(FlasherServers.Repo, "004_part", "programs", "flash_files")))
            File.Copy(f, Path.Combine(programs, "flash_files", Path.GetFileName(f)));
        // This must happen before the form is constructed, so that anything the form reads
        // relative to the working directory comes from the fresh copy.
        Directory.SetCurrentDirectory(programs);
        form = new Form1();
        // The handler is attached before Show, because Show raises Load.
        form.Load += delegate { DT_FormUtils.CreateHandles(form); };   // as Program.Main does
        form.Show();
    }

    public void Dispose()
    {
        // The form is only hidden; the next test builds its own.
        form.Hide();
        Directory.SetCurrentDirectory(cwd);
    }

    T Get<T>(string field) { return Ui.Get<T>(form, field); }
    string Text(string label) { return Get<Control>(label).Text; }
    /// <summary>
    /// The log box belongs to the static Form1.log, not to the form built here.
    /// </summary>
    string Log { get { return Ui.Get<RichTextBox>(Form1.log, "richTextBox_log").Text; } }

    /// <summary>Selects the module in the module list; waits until its scan has ended.</summary>
    void Select(string name, bool scans = true)
    {
        ListBox list = Form1.module.listBox_modules;
        // The match needs the name followed by " (", so "USB-NET-BUS" matches an item such as
        // "USB-NET-BUS (…)" but not one whose name merely begins with it. The lambda gives -1 when
        // no item matches.
        Func<int> index = () => list.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(name + " ("));
        // the list is filled by the selector's search thread; a selection made while it runs is not taken
        Assert.True(Ui.Pump(() => index() >= 0 && !DT_FormUtils.IsThreadActive(Ui.Get<System.Threading.Thread>(Form1.module, "thread"))), "module list: no " + name);
        // a scan that ended before this selection must not count as its scan
        Func<int> scansLogged = () => Log.Split('\n').Count(l => l.StartsWith("OpenModule with id"));
        // Counted before SelectedIndex is set, so only scan log lines that appear afterwards
        // count. The button must also be enabled again, which marks the end of the scan.
        int before = scansLogged();
        // The index is looked up again here, because the list may have changed since the wait
        // above.
        list.SelectedIndex = index();
        // Tests that expect a message box or a refusal pass false and check the result themselves.
        if (scans)
            Assert.True(Ui.Pump(() => scansLogged() > before && Get<Button>("button_flash_module").Enabled, 30000), "scan of " + name + " did not end");
    }

    [Fact]
    public void SelectShowsMainModuleAndSubmodules()
    {
        Select("USB-NET-BUS");
        Assert.StartsWith("Current FW: 1.3", Text("label_mainmodule_fw_current"));
        Assert.Equal("Newest FW:1.31", Text("label_mainmodule_fw_newest"));
        Assert.Equal("NET-DA2_ISO", Text("groupBox_submodule1"));
        Assert.Equal("FW-Ver 1.10", Text("label_submodule1_fw_current"));
        Assert.Equal("New-FW-V. 1.10", Text("label_submodule1_fw_newest"));
        Assert.Equal("NET-TEMP4", Text("groupBox_submodule2"));
        Assert.Equal("FW-Ver 1.00", Text("label_submodule2_fw_current"));
        // The array is indexed by submodule: submodule 1 has the newest firmware, while submodule
        // 2 is expected to blink.
        bool[] blinking = Get<bool[]>("global_submodule_newestFWIsBlinking");
        Assert.False(blinking[1]);
        Assert.True(blinking[2]);
        Assert.False(Get<GroupBox>("groupBox_submodule3").Visible);
        Assert.Equal("FENLAVIA-Flasher", form.Text);
    }

    [Fact]
    public void FlashMainModule()
    {
        Select("USB-NET-BUS");
        // The main-module click passes the form as sender. The submodule clicks below pass the
        // submodule's own button instead.
        Ui.Call(form, "button_flash_module_Click", form, EventArgs.Empty);
        // Log is the failure message, so a timeout shows what the program logged.
        Assert.True(Ui.Pump(() => Log.Contains("Programming finished - firmware 1.31") && Get<Button>("button_flash_module").Enabled, 30000), Log);
        Assert.True(Ui.Pump(() => Text("label_mainmodule_fw_current") == "Current FW: 1.31"));
    }

    [Fact]
    public void FlashOneSubmodule()
    {
        Select("USB-NET-BUS");
        // The sender is the button of submodule 0, the submodule whose label is then checked.
        Ui.Call(form, "button_flash_submodule_Click", Get<Button>("button_flash_submodule0"), EventArgs.Empty);
        Assert.True(Ui.Pump(() => Text("label_submodule0_fw_current") == "FW-Ver 1.05", 30000), Log);
        Assert.False(Get<bool[]>("global_submodule_newestFWIsBlinking")[0]);
    }

    [Fact]
    public void SubmoduleOneHundredthOlderThanUpdatesCfgBlinks()
    {
        // the flash file of submodule 0 carries 1.04 (updates.cfg: 1.05)
        string hex = Path.Combine(programs, "flash_files", "net-dev-o8-r8_fw.hex");
        // Replace swaps one whole record line. If the text is not found, the file stays the same
        // and the wait for "FW-Ver 1.04" times out.
        File.WriteAllText(hex, File.ReadAllText(hex).Replace(":10103000303500EC58AF99284B9035392BAF2E3E08", ":10103000303400EC58AF99284B9035392BAF2E3E09"));
        Select("USB-NET-BUS");
        Ui.Call(form, "button_flash_submodule_Click", Get<Button>("button_flash_submodule0"), EventArgs.Empty);
        Assert.True(Ui.Pump(() => Text("label_submodule0_fw_current") == "FW-Ver 1.04", 30000), Log);
        // A difference of 0.01 below updates.cfg is enough to make submodule 0 blink.
        Assert.True(Get<bool[]>("global_submodule_newestFWIsBlinking")[0]);
    }

    [Fact]
    public void FlashAllSubmodules()
    {
        Select("RO-SER-IO");
        Assert.Equal("RO-DO", Text("groupBox_submodule1"));
        Assert.Equal("No-FW.", Text("label_submodule1_fw_current"));
        // a submodule left in its bootloader shows the bootloader's name, not the firmware's
        DeLibNET.DapiSpecialCommand(Form1.module.MS_handle, 0xF0000004, 2, 0, 0);
        // Setting SelectedIndex to the value it already has raises no SelectedIndexChanged, so the
        // handler is called directly to scan the same module again.
        Ui.Call(Form1.module, "listBox_modules_SelectedIndexChanged", Form1.module.listBox_modules, EventArgs.Empty);
        Assert.True(Ui.Pump(() => Text("label_submodule2_fw_current").StartsWith("Bootldr") && Get<Button>("button_flash_module").Enabled, 30000), Log);
        Assert.Equal("BL:RO_OxRx", Text("groupBox_submodule2"));
        Ui.Call(form, "button_flash_all_submodules_Click", form, EventArgs.Empty);
        // Both submodules 0 and 2 must show their new firmware. Submodule 1 has no firmware, so it
        // is only expected in the log.
        Assert.True(Ui.Pump(() => Text("label_submodule0_fw_current") == "FW-Ver 1.07"
                               && Text("label_submodule2_fw_current") == "FW-Ver 1.02", 60000), Log);
        Assert.Contains("Submodule has no CPU", Log);
    }

    [Fact]
    public void DetailedDebugInfoShowsEachWrite()
    {
        Select("RO-SER-IO");
        // The box is checked before the click, so this flash run already writes its per-write
        // lines.
        Get<CheckBox>("checkBox_moreDebugInfos").Checked = true;
        Ui.Call(form, "button_flash_module_Click", form, EventArgs.Empty);
        Assert.True(Ui.Pump(() => Log.Contains("Programming finished - firmware 1.22"), 30000), Log);
        Assert.Contains("Write 0x1000 - 0x", Log);
    }

    [Fact]
    public void DownloadReplacesFlashFilesAndKeepsBackup()
    {
        string web = Path.Combine(servers.Root, "web");
        Directory.CreateDirectory(Path.Combine(web, "zip"));
        string zip = Path.Combine(web, "zip", "flash_files.zip");
        if (!File.Exists(zip))
            ZipFile.CreateFromDirectory(Path.Combine(FlasherServers.Repo, "004_part", "programs", "flash_files"), zip, CompressionLevel.Fastest, true);
        // old.txt marks the folder being replaced: it must be gone from flash_files and found in
        // the backup.
        File.WriteAllText(Path.Combine(programs, "flash_files", "old.txt"), "old");
        string pem = Path.Combine(servers.Root, "web.pem");
        // The key and the certificate go into one PEM file, valid for one day. WaitForExit is
        // needed because the server below loads that file.
        FlasherServers.Start("openssl", "req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=www.vendor.example -keyout \"" + pem + "\" -out \"" + pem + "\"", web).WaitForExit();
        Process http = FlasherServers.Start("python3", "-c \"import http.server as h, ssl; s = h.HTTPServer(('127.0.0.1', 443), h.SimpleHTTPRequestHandler); c = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER); c.load_cert_chain(r'" + pem + "'); s.socket = c.wrap_socket(s.socket, server_side=True); s.serve_forever()\"", web);
        // the local server's own certificate stands in for the vendor's
        System.Net.ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, errors) => cert.Subject == "CN=www.vendor.example";
        try
        {
            // The download runs on its own thread, so this thread can pump messages while waiting
            // for the message box.
            new System.Threading.Thread(form.download_and_extract_flash_files).Start();
            Assert.NotNull(Ui.WaitMessage("Download and extract Flashfiles succesfully!", 30000));
            Assert.True(Ui.Pump(() => Log.Contains("OpenModule with id: 0")), "no rescan after the download");
        }
        finally { http.Kill(); System.Net.ServicePointManager.ServerCertificateValidationCallback = null; }
        Assert.True(File.Exists(Path.Combine(programs, "flash_files", "updates.cfg")));
        Assert.False(File.Exists(Path.Combine(programs, "flash_files", "old.txt")));
        // Single requires exactly one backup folder. This holds because the constructor deleted
        // programs.
        string backup = Directory.GetDirectories(programs, "flash_files_*").Single();
        // The name ends in four, two and two digits joined by dots, then an underscore and two
        // pairs of digits joined by a dot.
        Assert.Matches(@"flash_files_\d{4}\.\d\d\.\d\d_\d\d\.\d\d$", backup);
        Assert.True(File.Exists(Path.Combine(backup, "old.txt")));
    }

    [Fact]
    public void ProductionCheckMailsMissingDatabaseEntries()
    {
        File.AppendAllText(Path.Combine(programs, "flash_files", "updates.cfg"), "\r\n");
        // The exe beside the test assembly runs under mono as a separate process with the start
        // switch, in the programs folder.
        string exe = Path.Combine(Path.GetDirectoryName(typeof(FlasherTests).Assembly.Location), "fenlavia-flasher.exe");
        Process p = FlasherServers.Start("mono", "\"" + exe + "\" DED7610LK", programs);
        try
        {
            // The wait is on a mail to one recipient; the report is then read from another, which
            // must have received exactly one mail.
            Assert.True(Ui.Pump(() => servers.Mails("developer2@mail.example").Length > 0, 60000), "no report mailed");
        }
        finally { p.Kill(); }
        string report = servers.Mails("developer1@mail.example").Single();
        Assert.Contains("Subject: Flasher-updates.cfg - SQL Fehler", report);
        Assert.Contains("OK     -  FW: net-dev-o8-r8_fw.hex Revision: 1.05", report);
        Assert.Contains("Error  -  FW: net-dev-temp_fw.hex Revision: 1.03", report);
        // Of the 12 entries, only the temp firmware entry fails.
        Assert.Contains("ErrorCount: 1 from 12 total", report);
    }

    /// <summary>Sets the modes as the start switch DED1593IT (internal test) does in Form1_Load.</summary>
    void InternalTestMode()
    {
        // The static flag and the module selector's flag are both set, the same pair that the
        // production test below sets.
        FENLAVIA.is_EVNOLIOInternTest = true;
        Form1.module.MS_isEVNOLIOInternTest = true;
    }

    [Fact]
    public void InternalTestRaisesUpdatesCfgToModuleFirmware()
    {
        string cfg = Path.Combine(programs, "flash_files", "updates.cfg");
        // This lowers the entry for net_cpu-eth-lc_fw.hex from 1.31 to 1.20, below the module's
        // 1.31. In internal test mode the line is written back as 1.31.
        File.WriteAllText(cfg, File.ReadAllText(cfg).Replace("net_cpu-eth-lc_fw.hex;1.31;", "net_cpu-eth-lc_fw.hex;1.20;"));
        InternalTestMode();
        // No scan wait here: the test waits for the message box instead.
        Select("USB-uRO-SPI", false);
        Assert.NotNull(Ui.WaitMessage("Auto update Version to update.cfg", 30000));
        Assert.True(Ui.Pump(() => File.ReadAllLines(cfg).Contains("net_cpu-eth-lc_fw.hex;1.31;")));
        Assert.Contains(servers.Mails("qa@vendor.example"), m => m.Contains("Flasher-UPDATES.CFG INFO") && m.Contains("updates.cfg               FW: 1.20"));
    }

    [Fact]
    public void ProductionAsksBeforeRaisingUpdatesCfg()
    {
        string cfg = Path.Combine(programs, "flash_files", "updates.cfg");
        File.WriteAllText(cfg, File.ReadAllText(cfg).Replace("net_cpu-eth-lc_fw.hex;1.31;", "net_cpu-eth-lc_fw.hex;1.20;"));
        FENLAVIA.is_EVNOLIOProduction = true;   // as the start switch DED7610LK does
        Form1.module.MS_isEVNOLIOProduction = true;
        Select("USB-uRO-SPI", false);
        Assert.NotNull(Ui.WaitMessage("UPDATE Version to update.cfg?", 30000));
        // the question is closed without "Yes": updates.cfg stays and the refusal is mailed
        Assert.True(Ui.Pump(() => servers.Mails("qa@vendor.example").Any(m => m.Contains("Flasher-UPDATES.CFG BENUTZER SAGT NEIN"))));
        Assert.Contains("net_cpu-eth-lc_fw.hex;1.20;", File.ReadAllLines(cfg));
    }

    [Fact]
    public void NetButtonsWriteTestCommands()
    {
        InternalTestMode();
        Select("USB-uRO-SPI");
        Assert.Equal("NET B", Text("button_b"));
        Ui.Call(form, "button_b_Click", form, EventArgs.Empty);
        // The check is made right after the click, with no wait: the byte at that address must
        // already read 0xF2.
        Assert.Equal(0xF2u, DeLibNET.DapiReadByte(Form1.module.MS_handle, 0xFE11));
    }

    [Fact]
    public void BsModulesAreRefused()
    {
        // No scan wait, because the module is refused and the flash button must stay disabled.
        Select("USB-CAN-MASTER", false);
        Assert.NotNull(Ui.WaitMessage("BS-SER/BS-CAN modules must be flashed via USB!"));
        Assert.False(Get<Button>("button_flash_module").Enabled);
    }

    [Fact]
    public void MissingFlashFileIsReported()
    {
        // The deleted file is the one updates.cfg lists at 1.31, the version FlashMainModule
        // flashes to USB-NET-BUS.
        File.Delete(Path.Combine(programs, "flash_files", "net_cpu-eth-lc_fw.hex"));
        Select("USB-NET-BUS");
        Ui.Call(form, "button_flash_module_Click", form, EventArgs.Empty);
        Assert.NotNull(Ui.WaitMessage("Flash Error: Flash file could not be found."));
    }

    [Fact]
    public void ClosingTheWindowEndsTheProgram()
    {
        // An empty flash_files folder is created next to the test assembly and the exe before the
        // run.
        Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(typeof(FlasherTests).Assembly.Location), "flash_files"));
        // ExitProbe returns 3 once Application.Run comes back. Expecting 0 therefore means the
        // process ended from inside the form's Close handler.
        Assert.Equal(0, Ui.RunProbe("fenlavia-flasher.exe", "Close"));
    }
}
