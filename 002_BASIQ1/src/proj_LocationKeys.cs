/// <summary>
/// This class contains all location keys for language identifier: en-GB.
/// The class is designed in a way to provide an easy access for each 
/// location key.
/// </summary>
public class proj_LocationKeys
{
    /// <summary>
    /// Keys used across several screens. Each value in General spells its own class path and field
    /// name joined by dots, for example General.Button.Close, so the owning class can be read
    /// straight off a key string.
    /// </summary>
    public class General
    {
        /// <summary>
        /// FileVersion is a const, unlike every other key, which are static fields. The compiler
        /// copies its string into each place that reads it, so a changed value only reaches code
        /// that is rebuilt.
        /// </summary>
        public const string FileVersion = "General.FileVersion";

        public class TestCom
        {
            /// <summary>
            /// These fields are static but not readonly, so any code can reassign them at run time;
            /// their first values come from these initializers before the class is first used.
            /// </summary>
            public static string OK = "General.TestCom.OK";
            public static string Error = "General.TestCom.Error";
            public static string RegError = "General.TestCom.RegError";
            public static string EncSaveError = "General.TestCom.EncSaveError";
            public static string EncLoadError = "General.TestCom.EncLoadError";
            public static string InvalidPW = "General.TestCom.InvalidPW";
        }

        /// <summary>
        /// BugMailReportHeader and BugMailReportMsg form a header and message pair of keys under
        /// the General.Event prefix.
        /// </summary>
        public class Event
        {
            public static string BugMailReportHeader = "General.Event.BugMailReportHeader";
            public static string BugMailReportMsg = "General.Event.BugMailReportMsg";
        }

        /// <summary>
        /// Twenty-two keys under General.Button. ConfigUSB and ConfigETH keep their own Button
        /// classes with separate prefixes, so a caption key's prefix shows which class owns it.
        /// </summary>
        public class Button
        {
            public static string Close = "General.Button.Close";
            public static string Continue = "General.Button.Continue";
            public static string Back = "General.Button.Back";
            public static string Scan = "General.Button.Scan";
            public static string Apply = "General.Button.Apply";
            public static string Test = "General.Button.Test";
            public static string Mainmenu = "General.Button.Mainmenu";
            public static string Finish = "General.Button.Finish";
            public static string Save = "General.Button.Save";
            public static string Start = "General.Button.Start";
            public static string ChangeLanguage = "General.Button.ChangeLanguage";
            public static string Skip = "General.Button.Skip";
            public static string Install = "General.Button.Install";
            /// <summary>
            /// General.Button.Retry, ConfigUSB.Label.Retry and ConfigSER.Label.Retry are three
            /// different strings, so changing one leaves the others as they are.
            /// </summary>
            public static string Retry = "General.Button.Retry";
            public static string Restart = "General.Button.Restart";
            public static string Yes = "General.Button.Yes";
            public static string No = "General.Button.No";
            public static string Add = "General.Button.Add";
            public static string StartAuth = "General.Button.StartAuth";
            public static string StopAuth = "General.Button.StopAuth";
            public static string Change = "General.Button.Change";
            public static string Ignore = "General.Button.Ignore";
        }
        
        public class QuickInfo
        {
            public static string SelectModule = "General.QuickInfo.SelectModule";
            public static string SelectModuleFamily = "General.QuickInfo.SelectModuleFamily";
        }
        
        public class Text
        {
        	public static string Disabled = "General.Text.Disabled";            
        }

        /// <summary>
        /// Several field names here (ModuleTest, DELIBIntro, Welcome) match top-level classes in
        /// this file, yet their keys live under General.TopNav, not under those classes' prefixes.
        /// </summary>
        public class TopNav
        {
            public static string ModuleSelect = "General.TopNav.ModuleSelect";
            public static string ModuleConfig = "General.TopNav.ModuleConfig";
            public static string ConfigTest = "General.TopNav.ConfigTest";
            public static string ModuleTest = "General.TopNav.ModuleTest";
            public static string DELIBIntro = "General.TopNav.DELIBIntro";
            public static string Welcome = "General.TopNav.Welcome";
            public static string DELIBInstall = "General.TopNav.DELIBInstall";
        }
    }

    /// <summary>
    /// Three groups of two keys each: an Intro Header and Text pair, and Header and Sample pairs
    /// for SampleVCSharp and SampleVC, which share field names but differ in the middle key
    /// segment.
    /// </summary>
    public class ConfigSuccess
    {
        public class Intro
        {
            public static string Header = "ConfigSuccess.Intro.Header";
            public static string Text = "ConfigSuccess.Intro.Text";
        }

        public class SampleVCSharp
        {
            public static string Header = "ConfigSuccess.SampleVCSharp.Header";
            public static string Sample = "ConfigSuccess.SampleVCSharp.Sample";
        }

        public class SampleVC
        {
            public static string Header = "ConfigSuccess.SampleVC.Header";
            public static string Sample = "ConfigSuccess.SampleVC.Sample";
        }
    }

    /// <summary>
    /// Keys whose values start with ConfigUSB, apart from Tooltip.Retry, which takes the serial
    /// screen's key instead.
    /// </summary>
    public class ConfigUSB
    {
        public class Intro
        {
            public static string Header = "ConfigUSB.Intro.Header";
        }

        /// <summary>
        /// Seven keys; ScanCompleteOK and PreScanCompleteOK are distinct keys, as are the OK and
        /// ERR results, so each outcome has its own string.
        /// </summary>
        public class Event
        {
            public static string Scan = "ConfigUSB.Event.Scan";
            public static string ScanCompleteOK = "ConfigUSB.Event.ScanCompleteOK";
            public static string PreScanCompleteOK = "ConfigUSB.Event.PreScanCompleteOK";
            public static string ScanCompleteERR = "ConfigUSB.Event.ScanCompleteERR";
            public static string Select = "ConfigUSB.Event.Select";
            public static string WaitRescan = "ConfigUSB.Event.WaitRescan";
            public static string Watchdog = "ConfigUSB.Event.Watchdog";

        }

        public class QuickInfo
        {
            public static string SetModuleNr = "ConfigUSB.QuickInfo.SetModuleNr";
        }

        /// <summary>
        /// Label.NrCurrent and Label.NrNew have counterparts with the same field names in Tooltip,
        /// but the keys differ in their middle segment.
        /// </summary>
        public class Label
        {
            public static string Header = "ConfigUSB.Label.Header";
            public static string Retry = "ConfigUSB.Label.Retry";
            public static string NrCurrent = "ConfigUSB.Label.NrCurrent";
            public static string NrNew = "ConfigUSB.Label.NrNew";
        }

        /// <summary>
        /// Separate from General.Button: these keys carry the ConfigUSB.Button prefix.
        /// </summary>
        public class Button
        {
            public static string SetModuleNr = "ConfigUSB.Button.SetModuleNr";
            public static string Refresh = "ConfigUSB.Button.Refresh";
        }
        public class Tooltip
        {
            public static string NrCurrent = "ConfigUSB.Tooltip.NrCurrent";
            public static string NrNew = "ConfigUSB.Tooltip.NrNew";
            /// <summary>
            /// Reuses the serial tooltip key, so this field holds "ConfigSER.Tooltip.Retry". The
            /// value is copied when ConfigUSB.Tooltip is initialized, so a later reassignment of
            /// the ConfigSER field is not seen here.
            /// </summary>
            public static string Retry = ConfigSER.Tooltip.Retry;
        }

    }

    /// <summary>
    /// The largest group, with ten nested classes. Written as ConfigETH.Header, Header means the
    /// nested class, while Intro.Header and Text.Header are ordinary string fields.
    /// </summary>
    public class ConfigETH
    {
        public class Intro
        {
            public static string Header = "ConfigETH.Intro.Header";
        }
        
        public class Header
        {
        	public static string ConfigMessage = "ConfigETH.Header.ConfigMessage";
        	public static string ScanComplete = "ConfigETH.Header.ScanComplete";
        	public static string Network = "ConfigETH.Header.Network";
        }

        /// <summary>
        /// Twenty-four keys. The TempAdmin fields share that prefix only in their field names;
        /// their keys still have Event as the middle segment, for example
        /// ConfigETH.Event.TempAdminOK.
        /// </summary>
        public class Event
        {
            public static string Select = "ConfigETH.Event.Select";
            public static string Scan = "ConfigETH.Event.Scan";
            public static string ScanCompleteOK = "ConfigETH.Event.ScanCompleteOK";
            public static string ScanCompleteERR = "ConfigETH.Event.ScanCompleteERR";
            public static string ScanSelect = "ConfigETH.Event.ScanSelect";
            public static string Config = "ConfigETH.Event.Config";
            public static string ScanIdentifyERR = "ConfigETH.Event.ScanIdentifyERR";
            public static string ScanIdentifyOK = "ConfigETH.Event.ScanIdentifyOK";
            public static string ShowDeviceConfigERR = "ConfigETH.Event.ShowDeviceConfigERR";
            public static string BootloaderSelect = "ConfigETH.Event.BootloaderSelect";
            public static string WaitBCRestart = "ConfigETH.Event.WaitBCRestart";
            public static string TransferData = "ConfigETH.Event.TransferData";
            public static string ConfigWP = "ConfigETH.Event.ConfigWP";
            public static string WPAuthen = "ConfigETH.Event.WPAuthen";
            public static string TempAdminFWKey = "ConfigETH.Event.TempAdminFWKey";
            public static string TempAdminDipSwitch = "ConfigETH.Event.TempAdminDipSwitch";
            public static string TempAdminOK = "ConfigETH.Event.TempAdminOK";
            public static string TempAdminActivateERR = "ConfigETH.Event.TempAdminActivateERR";
            public static string TempAdminSetEncSettingERR = "ConfigETH.Event.TempAdminSetEncSettingERR";
            public static string TempAdminGetDevCfgERR = "ConfigETH.Event.TempAdminGetDevCfgERR";
            public static string TempAdminHWKeyNotSupported = "ConfigETH.Event.TempAdminHWKeyNotSupported";
            public static string TempAdminSuccesful = "ConfigETH.Event.TempAdminSuccesful";
            public static string ChannelNameSaved = "ConfigETH.Event.ChannelNameSaved";
            public static string GetNetworkInfo = "ConfigETH.Event.GetNetworkInfo";
        }

        /// <summary>
        /// Five keys in the ConfigETH.IOName group: a Header plus Type, Area, Channel and Name.
        /// </summary>
        public class IOName
        {
            public static string Header = "ConfigETH.IOName.Header";
            public static string Type = "ConfigETH.IOName.Type";
            public static string Area = "ConfigETH.IOName.Area";
            public static string Channel = "ConfigETH.IOName.Channel";
            public static string Name = "ConfigETH.IOName.Name";
        }

        /// <summary>
        /// Eight keys. Ip, Port, Timeout, EncryptionPW and Hostname have fields of the same name
        /// under Error, and several more match fields in Text; each of these is a distinct string
        /// because the middle segment differs.
        /// </summary>
        public class Tooltip
        {
            /// <summary>
            /// Tooltip.Ip ends its key in Ip, while Text.IP ends in IP; the two differ in case both
            /// in field name and in key.
            /// </summary>
            public static string Ip = "ConfigETH.Tooltip.Ip";
            public static string Port = "ConfigETH.Tooltip.Port";
            public static string Timeout = "ConfigETH.Tooltip.Timeout";
            public static string Enabled = "ConfigETH.Tooltip.Enabled";
            public static string ModuleSelect = "ConfigETH.Tooltip.ModuleSelect";
			public static string EncryptionMode = "ConfigETH.Tooltip.EncryptionMode";
            public static string EncryptionPW = "ConfigETH.Tooltip.EncryptionPW";
        	public static string Hostname = "ConfigETH.Tooltip.Hostname";
        }

        /// <summary>
        /// Ten keys. InvalidGatewayMessageText and InvalidGatewayMessageHeader form a text and
        /// header pair under one prefix.
        /// </summary>
        public class Error
        {
            public static string DhcpDip = "ConfigETH.Error.DhcpDip";
            public static string DevIsBL = "ConfigETH.Error.DevIsBL";
            public static string Ip = "ConfigETH.Error.Ip";
            public static string Hostname = "ConfigETH.Error.Hostname";
            public static string Port = "ConfigETH.Error.Port";
            public static string Timeout = "ConfigETH.Error.Timeout";
            public static string EncryptionPW = "ConfigETH.Error.EncryptionPW";
            public static string FeatureNotSupported = "ConfigETH.Error.FeatureNotSupported";
            public static string InvalidGatewayMessageText = "ConfigETH.Error.InvalidGatewayMessageText";
            public static string InvalidGatewayMessageHeader = "ConfigETH.Error.InvalidGatewayMessageHeader";
        }

        /// <summary>
        /// Eighteen keys kept apart from ConfigETH.Error: BCError.InvalidPort yields
        /// ConfigETH.BCError.InvalidPort, while Error.Port yields ConfigETH.Error.Port.
        /// </summary>
        public class BCError
        {
            public static string InvalidIp = "ConfigETH.BCError.InvalidIp";
            public static string InvalidGw = "ConfigETH.BCError.InvalidGw";
            public static string InvalidSn = "ConfigETH.BCError.InvalidSn";
            public static string IpGw = "ConfigETH.BCError.IpGw";
            public static string IpNetId = "ConfigETH.BCError.IpNetId";
            public static string GwNetId = "ConfigETH.BCError.GwNetId";
            public static string IpNetBc = "ConfigETH.BCError.IpNetBc";
            public static string GwNetBc = "ConfigETH.BCError.GwNetBc";
            public static string IpLp = "ConfigETH.BCError.IpLp";
            public static string GwLp = "ConfigETH.BCError.GwLp";
            public static string InvalidPort = "ConfigETH.BCError.InvalidPort";
            public static string SetBoardname = "ConfigETH.BCError.SetBoardname";
            public static string SetIp = "ConfigETH.BCError.SetIp";
            public static string SetSn = "ConfigETH.BCError.SetSn";
            public static string SetGw = "ConfigETH.BCError.SetGw";
            public static string SetDHCP = "ConfigETH.BCError.SetDHCP";
            public static string SetPort = "ConfigETH.BCError.SetPort";
            public static string ETH0Cfg = "ConfigETH.BCError.ETH0Cfg";
        }

        /// <summary>
        /// Twenty-two keys. ButtonEdit, ButtonExpert and ButtonEncryption live here rather than in
        /// ConfigETH.Button, so their keys start with ConfigETH.Text.
        /// </summary>
        public class Text
        {
            public static string Select = "ConfigETH.Text.Select";
            public static string SelectBox = "ConfigETH.Text.SelectBox";
            public static string ProductName = "ConfigETH.Text.ProductName";
            public static string ProductType = "ConfigETH.Text.ProductType";
            public static string Identify = "ConfigETH.Text.Identify";
            public static string ExtConfig = "ConfigETH.Text.ExtConfig";
            public static string CancelIdentify = "ConfigETH.Text.CancelIdentify";
            public static string ButtonEdit = "ConfigETH.Text.ButtonEdit";
            public static string Netmask = "ConfigETH.Text.Netmask";
            public static string Gateway = "ConfigETH.Text.Gateway";
            public static string DHCP = "ConfigETH.Text.DHCP";
            public static string GroupBoxHeader = "ConfigETH.Text.GroupBoxHeader";
            public static string IP = "ConfigETH.Text.IP";
            public static string Hostname = "ConfigETH.Text.Hostname";
            public static string Enabled = "ConfigETH.Text.Enabled";
            public static string UseHostname = "ConfigETH.Text.UseHostname";
            public static string ModuleSelect = "ConfigETH.Text.ModuleSelect";
            public static string Header = "ConfigETH.Text.Header";
            public static string EncryptionMode = "ConfigETH.Text.EncryptionMode";
            public static string EncryptionPW = "ConfigETH.Text.EncryptionPW";
            public static string ButtonExpert = "ConfigETH.Text.ButtonExpert";
            public static string ButtonEncryption = "ConfigETH.Text.ButtonEncryption";
        }

        /// <summary>
        /// Three keys under ConfigETH.Button; the TempAdmin and TempAdminCancel keys here are
        /// separate from the TempAdmin keys in Event.
        /// </summary>
        public class Button
        {
            public static string TempAdmin = "ConfigETH.Button.TempAdmin";
            public static string TempAdminCancel = "ConfigETH.Button.TempAdminCancel";
            public static string IOName = "ConfigETH.Button.IOName";
        }

        public class Network
        {
        	public static string ResolveHostnameERR = "ConfigETH.Network.ResolveHostnameERR";
        	public static string DomainERR = "ConfigETH.Network.DomainERR";
        }
    }

    /// <summary>
    /// Only Intro and Event.USBConfig have CAN-specific keys; the other two Event fields take their
    /// values from ConfigSER.Event.
    /// </summary>
    public class ConfigCAN
    {
        public class Intro
        {
            public static string Header = "ConfigCAN.Intro.Header";
            public static string Text = "ConfigCAN.Intro.Text";
        }

        public class Event
        {
            /// <summary>
            /// Holds "ConfigSER.Event.PreSelect". ConfigSER appears later in the file, but that
            /// does not matter: reading ConfigSER.Event.PreSelect runs ConfigSER.Event's own field
            /// initializers first, whatever the textual order.
            /// </summary>
            public static string PreSelect = ConfigSER.Event.PreSelect;
            public static string ComPortInvalid = ConfigSER.Event.ComPortInvalid;
            public static string USBConfig = "ConfigCAN.Event.USBConfig";
        }
    }

    /// <summary>
    /// Keys for the serial screen. Two ConfigCAN.Event fields and ConfigUSB.Tooltip.Retry copy
    /// values from here, so editing a string in Event or in Tooltip.Retry changes those fields too.
    /// </summary>
    public class ConfigSER
    {
        public class Intro
        {
            public static string Header = "ConfigSER.Intro.Header";
            public static string Text = "ConfigSER.Intro.Text";
        }

        public class Event
        {
            public static string PreSelect = "ConfigSER.Event.PreSelect";
            public static string ComPortInvalid = "ConfigSER.Event.ComPortInvalid";
        }

        /// <summary>
        /// Four keys; Label.Module, Label.Port and Label.Retry each have a Tooltip field of the
        /// same name with a different key.
        /// </summary>
        public class Label
        {
            public static string Header = "ConfigSER.Label.Header";
            public static string Module = "ConfigSER.Label.Module";
            public static string Port = "ConfigSER.Label.Port";
            public static string Retry = "ConfigSER.Label.Retry";
        }

        public class Tooltip
        {
            public static string Module = "ConfigSER.Tooltip.Module";
            public static string Port = "ConfigSER.Tooltip.Port";
            public static string Retry = "ConfigSER.Tooltip.Retry";
        }

    }

    /// <summary>
    /// Intro has four keys, including the numbered Quickstart1 and Quickstart2, and Label has four
    /// more.
    /// </summary>
    public class ConfigStart
    {
        public class Intro
        {
            public static string Header = "ConfigStart.Intro.Header";
            public static string Text = "ConfigStart.Intro.Text";
            public static string Quickstart1 = "ConfigStart.Intro.Quickstart1";
            public static string Quickstart2 = "ConfigStart.Intro.Quickstart2";
        }

        public class Label
        {
            public static string ExistingModule = "ConfigStart.Label.ExistingModule";
            public static string NewModule = "ConfigStart.Label.NewModule";
            public static string Product = "ConfigStart.Label.Product";
            public static string Interface = "ConfigStart.Label.Interface";
        }
    }

    /// <summary>
    /// Five groups. Install and Info both have an InstallSkipped field, but their keys differ:
    /// SetupStart.Install.InstallSkipped and SetupStart.Info.InstallSkipped.
    /// </summary>
    public class SetupStart
    {
        public class Intro
        {
            public static string Header = "SetupStart.Intro.Header";
            public static string Text = "SetupStart.Intro.Text";
        }

        /// <summary>
        /// Seven keys. CheckOS, DELIBCurrent, DELIBUninstall, DELIBInstall, SampleInstall and
        /// CheckInstall are listed in that order, followed by PleaseWait.
        /// </summary>
        public class ProgressTable
        {
            public static string CheckOS = "SetupStart.ProgressTable.CheckOS";
            public static string DELIBCurrent = "SetupStart.ProgressTable.DELIBCurrent";
            public static string DELIBUninstall = "SetupStart.ProgressTable.DELIBUninstall";
            public static string DELIBInstall = "SetupStart.ProgressTable.DELIBInstall";
            public static string SampleInstall = "SetupStart.ProgressTable.SampleInstall";
            public static string CheckInstall = "SetupStart.ProgressTable.CheckInstall";
            public static string PleaseWait = "SetupStart.ProgressTable.PleaseWait";
        }
        
        /// <summary>
        /// Seventeen keys. Warning_x86 keeps its underscore in the key, while Installx64 and
        /// Installx86 have none.
        /// </summary>
        public class Install
        {
            public static string Warning_x86 = "SetupStart.Install.Warning_x86";
            public static string WarningRegistry = "SetupStart.Install.WarningRegistry";
            public static string HeaderWarningRegistry = "SetupStart.Install.HeaderWarningRegistry";
            public static string Header = "SetupStart.Install.Header";
            public static string Text = "SetupStart.Install.Text";
            public static string OSVersion = "SetupStart.Install.OSVersion";
            public static string DELIBVersion = "SetupStart.Install.DELIBVersion";
            public static string ProcessERR = "SetupStart.Install.ProcessERR";
            public static string InstallSkipped = "SetupStart.Install.InstallSkipped";
            public static string Installx64 = "SetupStart.Install.Installx64";
            public static string Installx86 = "SetupStart.Install.Installx86";
            public static string Finalize = "SetupStart.Install.Finalize";
            public static string Restart = "SetupStart.Install.Restart";
            public static string RestartWait = "SetupStart.Install.RestartWait";
            public static string Installing = "SetupStart.Install.Installing";
            public static string Uninstalling = "SetupStart.Install.Uninstalling";
            public static string Continue = "SetupStart.Install.Continue";
        }
        
        public class Error
        {
            public static string FileNotFound = "SetupStart.Error.FileNotFound";
            public static string DowngradeDELIB = "SetupStart.Error.DowngradeDELIB";
        }
        
        public class Info
        {
            public static string InstallStart = "SetupStart.Info.InstallStart";
            public static string Installx64x86 = "SetupStart.Info.Installx64x86";
            public static string InstallSamples = "SetupStart.Info.InstallSamples";
            public static string InstallSuccessful = "SetupStart.Info.InstallSuccessful";
            public static string InstallSkipped = "SetupStart.Info.InstallSkipped";
            /// <summary>
            /// Field name and key differ here: the value is "SetupStart.Info.InstallPath", without
            /// the DELIB suffix, so the field name cannot be found by searching for the key text.
            /// </summary>
            public static string InstallPathDELIB = "SetupStart.Info.InstallPath";
            public static string InstallPathSamples = "SetupStart.Info.InstallPathSamples";
        }
    }

    public class Welcome
    {
        public class Intro
        {
            public static string Header = "Welcome.Intro.Header";
            public static string Text = "Welcome.Intro.Text";
        }
    }

    /// <summary>
    /// For DO, DI, DA and AD there are keys in ProgressTable (TestDO to TestAD) and in Info (TestDO
    /// plus a matching ...Progress key for each). The same field name gives a different key in each
    /// class.
    /// </summary>
    public class ModuleTest
    {
        public class Intro
        {
            public static string Header = "ModuleTest.Intro.Header";
            public static string Text = "ModuleTest.Intro.Text";
        }

        public class ProgressTable
        {
            public static string OpenModule = "ModuleTest.ProgressTable.OpenModule";
            public static string CheckFW = "ModuleTest.ProgressTable.CheckFW";
            public static string CheckIO = "ModuleTest.ProgressTable.CheckIO";
            public static string TestIO = "ModuleTest.ProgressTable.TestIO";
            public static string HasDO = "ModuleTest.ProgressTable.HasDO";
            public static string HasDI = "ModuleTest.ProgressTable.HasDI";
            /// <summary>
            /// InProgress, Skipped, Failed and NotPresent are status keys kept beside the step keys
            /// in ProgressTable.
            /// </summary>
            public static string InProgress = "ModuleTest.ProgressTable.InProgress";
			public static string Skipped = "ModuleTest.ProgressTable.Skipped";
            public static string Failed = "ModuleTest.ProgressTable.Failed";
            public static string NotPresent = "ModuleTest.ProgressTable.NotPresent";
            public static string TestDO = "ModuleTest.ProgressTable.TestDO";
            public static string TestDI = "ModuleTest.ProgressTable.TestDI";
            public static string TestDA = "ModuleTest.ProgressTable.TestDA";
            public static string TestAD = "ModuleTest.ProgressTable.TestAD";
        }

        public class Info
        {
            public static string ShowDevConfig = "ModuleTest.Info.ShowDevConfig";
            public static string StartTest = "ModuleTest.Info.StartTest";
            public static string TestDO = "ModuleTest.Info.TestDO";
            public static string TestDOProgress = "ModuleTest.Info.TestDOProgress";
            public static string TestDI = "ModuleTest.Info.TestDI";
            public static string TestDIProgress = "ModuleTest.Info.TestDIProgress";
            public static string TestDA = "ModuleTest.Info.TestDA";
            public static string TestDAProgress = "ModuleTest.Info.TestDAProgress";
            public static string TestAD = "ModuleTest.Info.TestAD";
            public static string TestADProgress = "ModuleTest.Info.TestADProgress";
            /// <summary>
            /// ModulTestOK keeps the spelling Modul in both its field name and its key, and so does
            /// Error.ModulTestERR.
            /// </summary>
            public static string ModulTestOK = "ModuleTest.Info.ModulTestOK";
        }

        public class Error
        {
            public static string ModulTestERR = "ModuleTest.Error.ModulTestERR";
        }

        /// <summary>
        /// DI and AD share the single key TestDIAD here, whereas ProgressTable and Info have
        /// separate DI and AD keys.
        /// </summary>
        public class Tooltip
        {
            public static string TestDO = "ModuleTest.Tooltip.TestDO";
            public static string TestDIAD = "ModuleTest.Tooltip.TestDIAD";
            public static string TestDA = "ModuleTest.Tooltip.TestDA";
        }
    }

    public class DELIBIntro
    {
        public class Intro
        {
            public static string Header = "DELIBIntro.Intro.Header";
            public static string Text = "DELIBIntro.Intro.Text";
            /// <summary>
            /// DelibURL holds the key string DELIBIntro.Intro.DelibURL, not an address.
            /// </summary>
            public static string DelibURL = "DELIBIntro.Intro.DelibURL";
        }
    }
}
