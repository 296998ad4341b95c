/*
 * Builds two device-configuration page descriptions, one for a serial interface and one for
 * Ethernet network settings, as DT_XML_Define object graphs and writes each to an XML file with
 * XmlSerializer. Each CreateXMLFile makes a fresh Page, then CreatePage, CreateSectionFuncs and
 * CreateRows fill it in that order through the shared page field. Section entries name a directory
 * ID and a block of dataLength bytes. Each control's ControlProp selects a block by sectionIndex
 * and a position and length inside it. Switches enable or disable other controls by element ID,
 * drawn in creation order from the per-instance id_cnt counter.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;


/// <summary>
/// Builds the serial configuration page: one 8-byte section in directory 32 and five rows, each
/// holding a label and one input control.
/// </summary>
public class DT_XML_Serial_config
{
    /// <summary>
    /// Page under construction. Each CreateXMLFile call replaces it, and the three Create methods
    /// read it, so they rely on it being assigned first.
    /// </summary>
    private DT_XML_Define.Page page;
    /// <summary>
    /// Next element ID to hand out. CreateXMLFile does not reset it, so a second call on the same
    /// instance numbers from where the first ended. The disableElements targets are offsets from it
    /// and shift along with it.
    /// </summary>
    private int id_cnt = 0;
    /// <summary>
    /// Returns 0 when the file was written and 1 otherwise. WriteObjectToXml shows its own message
    /// and returns 1 on its failures; the catch here reports any exception that still escapes.
    /// </summary>
    public uint CreateXMLFile()
    {
        uint ret = 0;
        page = new DT_XML_Define.Page();

        this.CreatePage();
        this.CreateSectionFuncs();
        this.CreateRows();

        try
        {
            // The path is relative, so it resolves against the process's current working
            // directory. The mod_config_files\interfaces folder must exist, otherwise StreamWriter
            // throws and the writer returns 1.
            ret = DT_XML_Write_Read.WriteObjectToXml("mod_config_files\\interfaces\\dt_mod_cfg_serial_configuration.xml", page);
        }
        catch (Exception e)
        {
            MessageBox.Show("Error while saving XML file.\n\n" + e.ToString());
            ret = 1;
        }

        return ret;
    }

    /// <summary>
    /// Sets only the German and English texts and the format version. saveButtonConfirmation keeps
    /// its default of false, and none of the confirmation texts are filled.
    /// </summary>
    private void CreatePage()
    {
        this.page.descriptionDE = "Über diese Seite können Sie die gesamte Konfiguration unserer Produkte mit serieller Schnittstelle vornehmen";
        this.page.descriptionEN = "Via this site can you edit the complete configuration of our products with a serial interface";
        this.page.descriptionSaveButtonDE = "Einstellungen speichern";
        this.page.descriptionSaveButtonEN = "Save settings";
        this.page.descriptionSaveButtonOKDE = "Einstellungen erfolgreich gespeichert";
        this.page.descriptionSaveButtonOKEN = "Settings successful saved";
        this.page.descriptionSaveButtonErrorDE = "Fehler: Keine Einstellungen wurden geändert";
        this.page.descriptionSaveButtonErrorEN = "Error: No settings were changed";
        this.page.headerDE = "Serielle Konfiguration";
        this.page.headerEN = "Serial configration";
        this.page.xmlVersion = 1;
    }

    private void CreateSectionFuncs()
    {
        this.page.sectionFuncs = new List<DT_XML_Define.SectionFunc>();

        //Load & Save configuration
        DT_XML_Define.SectionFunc config = new DT_XML_Define.SectionFunc();
        // Eight bytes per block; the controls below use positions 0 to 4 only, one byte each.
        config.dataLength = 8;
        config.hasMultipleData = true;

        config.load = new DT_XML_Define.Function();
        config.load.functionType = DT_XML_Define.FunctionType.DIRECTORY;
        DT_XML_Define.DirectoryProp dirprops = new DT_XML_Define.DirectoryProp();
        dirprops.dirID = 32;
        config.load.objectProbs = dirprops;

        // save gets the same Function object as load, not a copy, so both point to directory 32.
        // The next line only reassigns a field the object already holds, and a later change to
        // either one changes both.
        config.save = config.load;
        config.save.objectProbs = dirprops;

        this.page.sectionFuncs.Add(config);
    }

    private void CreateRows()
    {
        this.page.rows = new List<DT_XML_Define.Rows>();

        //Create Rows
        for (int i = 0; i < 5; i++)
        {
            // The five rows are created first so the code below can index rows[0] to rows[4]
            // directly. Each row needs its own controls list, or Add would throw on null.
            this.page.rows.Add(new DT_XML_Define.Rows());
            this.page.rows[i].controls = new List<DT_XML_Define.Controls>();
        }

        //Label Special Mode
        DT_XML_Define.Label label = new DT_XML_Define.Label();
        label.controlType = DT_XML_Define.ControlType.LABEL;
        label.textDE = "Vorzugsmodus:";
        label.textEN = "Special mode:";
        label.tooltipDE = "Im Vorzugsmodus wird das Modul automatisch mit folgenden Einstellungen betrieben: Baudrate: 115200, Modul-Nr. 0, Echo = Off, Register-Mode = On";
        label.tooltipEN = "If the special mode is on the module will use the following configuration: Baudrate: 115200, Modul-Nr. 0, Echo = Off, Register-Mode = On";
        // With a fresh counter the label gets ID 0 and id_cnt becomes 1.
        label.elementID = id_cnt++;
        this.page.rows[0].controls.Add(label);

        //Switch Special Mode
        DT_XML_Define.Switch switchsf = new DT_XML_Define.Switch();
        switchsf.controlType = DT_XML_Define.ControlType.SWITCH;
        switchsf.controlProp = new DT_XML_Define.ControlProp();
        switchsf.controlProp.dataLength = 1;
        switchsf.controlProp.dataPos = 0;
        switchsf.enabled = true;
        // The switch gets ID 1, leaving id_cnt at 2 for the offsets below.
        switchsf.elementID = id_cnt++;

        switchsf.disableElements = new List<DT_XML_Define.Elements>();
        DT_XML_Define.Elements el = new DT_XML_Define.Elements();
        // With id_cnt at 2, the offsets +1, +3, +5 and +7 give IDs 3, 5, 7 and 9: the baud rate
        // select box, the address text box, the echo switch and the register-mode switch. This
        // skips their labels, IDs 2, 4, 6 and 8. Inserting a control between here and those
        // controls would shift the IDs and break this mapping.
        el.elementID = id_cnt + 1;
        el.invertedCheckState = true;
        switchsf.disableElements.Add(el);

        el = new DT_XML_Define.Elements();
        el.elementID = id_cnt + 3;
        el.invertedCheckState = true;
        switchsf.disableElements.Add(el);

        el = new DT_XML_Define.Elements();
        el.elementID = id_cnt + 5;
        el.invertedCheckState = true;
        switchsf.disableElements.Add(el);

        el = new DT_XML_Define.Elements();
        el.elementID = id_cnt + 7;
        el.invertedCheckState = true;
        switchsf.disableElements.Add(el);

        this.page.rows[0].controls.Add(switchsf);


        //Label Baudrate
        label = new DT_XML_Define.Label();
        label.controlType = DT_XML_Define.ControlType.LABEL;
        label.textDE = "Baudrate:";
        label.textEN = "Baudrate:";
        label.elementID = id_cnt++;

        this.page.rows[1].controls.Add(label);


        //Selectbox Baudrate
        DT_XML_Define.SelectBox selectbox = new DT_XML_Define.SelectBox();
        selectbox.controlType = DT_XML_Define.ControlType.SELECTBOX;
        selectbox.controlProp = new DT_XML_Define.ControlProp();
        // Byte 1 belongs to the baud rate select box. Its one-byte length holds list values up to
        // 255, and the values used run from 1 to 14.
        selectbox.controlProp.dataPos = 1;
        selectbox.controlProp.dataLength = 1;
        selectbox.canEditElements = false;
        selectbox.displayOptions = new List<DT_XML_Define.DisplayOptions>();
        selectbox.displayOptions.Add(new DT_XML_Define.DisplayOptions());
        // displayItems and listValues pair by index, so both lists must keep the same length and
        // order: "625000" maps to 1, "115200" to 4 and "300" to 14.
        selectbox.displayOptions[0].displayItems = new List<string>() { "625000", "250000", "125000", "115200", "57600", "50000", "38400", "19200", "9600", "4800", "2400", "1200", "600", "300" };
        selectbox.displayOptions[0].listValues = new List<uint>() { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 };
        selectbox.enabled = true;
        // Index 0 preselects the first entry, 625000.
        selectbox.selectedIndex = 0;
        selectbox.elementID = id_cnt++;

        this.page.rows[1].controls.Add(selectbox);


        //Label Address
        label = new DT_XML_Define.Label();
        label.controlType = DT_XML_Define.ControlType.LABEL;
        label.textDE = "RS485 Modul address:";
        label.textEN = "RS485 Modul address:";
        label.elementID = id_cnt++;

        this.page.rows[2].controls.Add(label);


        //Textbox Address
        DT_XML_Define.TextBox textbox = new DT_XML_Define.TextBox();
        textbox.controlType = DT_XML_Define.ControlType.TEXTBOX;
        // Three characters cover the largest allowed value, 255, which also fits the one-byte
        // field at position 2.
        textbox.maxLength = 3;
        textbox.minNumeric = 0;
        textbox.maxNumeric = 255;
        textbox.enabled = true;
        textbox.controlProp = new DT_XML_Define.ControlProp();
        textbox.controlProp.dataPos = 2;
        textbox.controlProp.dataLength = 1;
        textbox.controlProp.paramType = DT_XML_Define.ParamType.INTEGER;
        textbox.elementID = id_cnt++;

        this.page.rows[2].controls.Add(textbox);


        //Label Echo
        label = new DT_XML_Define.Label();
        label.controlType = DT_XML_Define.ControlType.LABEL;
        label.textDE = "Echo:";
        label.textEN = "Echo:";
        label.tooltipDE = "Seriell empfangene Zeichen werden vom Modul zurückgesendet";
        label.tooltipEN = "Serial received characters are returned from the module";
        label.elementID = id_cnt++;

        this.page.rows[3].controls.Add(label);


        //Switch Echo
        switchsf = new DT_XML_Define.Switch();
        switchsf.controlType = DT_XML_Define.ControlType.SWITCH;
        switchsf.controlProp = new DT_XML_Define.ControlProp();
        switchsf.controlProp.dataLength = 1;
        // The echo switch uses byte 3; the register-mode switch follows at byte 4.
        switchsf.controlProp.dataPos = 3;
        switchsf.enabled = true;
        switchsf.elementID = id_cnt++;

        this.page.rows[3].controls.Add(switchsf);


        //Label Register Mode
        label = new DT_XML_Define.Label();
        label.controlType = DT_XML_Define.ControlType.LABEL;
        label.textDE = "Register mode:";
        label.textEN = "Register mode:";
        label.tooltipDE = "Deaktivieren Sie den Registermodus um den Textmodus zu aktivieren";
        label.tooltipEN = "Deactivate the register mode to activate the textmode";
        label.elementID = id_cnt++;

        this.page.rows[4].controls.Add(label);


        //Switch Register Mode
        switchsf = new DT_XML_Define.Switch();
        switchsf.controlType = DT_XML_Define.ControlType.SWITCH;
        switchsf.controlProp = new DT_XML_Define.ControlProp();
        switchsf.controlProp.dataLength = 1;
        // Byte 4 is the last position used, so positions 5 to 7 of the 8-byte block are not mapped
        // to any control.
        switchsf.controlProp.dataPos = 4;
        switchsf.enabled = true;
        switchsf.elementID = id_cnt++;

        this.page.rows[4].controls.Add(switchsf);
    }
}


/// <summary>
/// Builds the Ethernet network page: three sections from directories 130, 129 and 128, and nine
/// rows for board name, protection, MAC, DHCP, IP, netmask, gateway and TCP port.
/// </summary>
public class DT_XML_Ethernet_network
{
    private DT_XML_Define.Page page;
    /// <summary>
    /// Element ID counter, handled as in the serial builder: it is not reset between CreateXMLFile
    /// calls.
    /// </summary>
    private int id_cnt = 0;
    public uint CreateXMLFile()
    {
        uint ret = 0;
        page = new DT_XML_Define.Page();

        this.CreatePage();
        this.CreateSectionFuncs();
        this.CreateRows();

        try
        {
            ret = DT_XML_Write_Read.WriteObjectToXml("mod_config_files\\interfaces\\dt_mod_cfg_ethernet_network.xml", page);
        }
        catch (Exception e)
        {
            MessageBox.Show("Error while saving XML file.\n\n" + e.ToString());
            ret = 1;
        }

        return ret;
    }

    private void CreatePage()
    {
        this.page.headerDE = "Netzwerkeinstellungen";
        this.page.headerEN = "Network settings";

        this.page.descriptionDE = "Hier können Sie die Netzwerkeinstellungen des ausgewählten Ethernet-Produktes ändern.";
        this.page.descriptionEN = "Here can you change the network settings of the choosen ethernet-product.";

        this.page.descriptionSaveButtonDE = "Einstellungen speichern";
        this.page.descriptionSaveButtonEN = "Save settings";

        this.page.descriptionSaveButtonOKDE = "Einstellungen wurden erfolgreich gespeichert";
        this.page.descriptionSaveButtonOKEN = "Settings were successful saved";

        this.page.descriptionSaveButtonErrorDE = "Fehler: Keine Einstellungen wurden geändert";
        this.page.descriptionSaveButtonErrorEN = "Error: No settings were changed";

        // Unlike the serial page, saving asks for confirmation, with confirm and abort texts in
        // both languages.
        this.page.saveButtonConfirmation = true;
        this.page.saveButtonConfirmationTextDE = "Bei ungültigen Netzwerkeinstellungen kann das Gerät nicht mehr erreicht werden.\n\nMöchten Sie mit dem Speichern fortfahren?";
        this.page.saveButtonConfirmationTextEN = "If the network settings were not valid, you can't reach the device anymore.\n\nContinue with saving the settings?";
        this.page.saveButtonConfirmationAbortTextDE = "Speichern abgebrochen";
        this.page.saveButtonConfirmationAbortTextEN = "Save process aborted";

        this.page.xmlVersion = 1;
    }

    private void CreateSectionFuncs()
    {
        // Each control's sectionIndex is its position in this list, so the three Add calls below
        // must stay in order: 0 is directory 130, 1 is directory 129 and 2 is directory 128.
        this.page.sectionFuncs = new List<DT_XML_Define.SectionFunc>();

        //Load & Save configuration directory 130
        DT_XML_Define.SectionFunc config = new DT_XML_Define.SectionFunc();
        // A single 64-byte block for the board name string, at sectionIndex 0.
        config.dataLength = 64;
        config.hasMultipleData = false;

        config.load = new DT_XML_Define.Function();
        config.load.functionType = DT_XML_Define.FunctionType.DIRECTORY;
        DT_XML_Define.DirectoryProp dirprops = new DT_XML_Define.DirectoryProp();
        dirprops.dirID = 130;
        config.load.objectProbs = dirprops;

        // This is the same shared-object assignment as on the serial page: load and save are one
        // Function for directory 130.
        config.save = config.load;
        config.save.objectProbs = dirprops;

        this.page.sectionFuncs.Add(config);

        //Load & Save configuration directory 129
        config = new DT_XML_Define.SectionFunc();
        // 18-byte block at sectionIndex 1. It holds the IP address (bytes 0-3), netmask (4-7),
        // gateway (8-11), DHCP (12), TCP port (13-14) and protection (15); bytes 16 and 17 are not
        // mapped.
        config.dataLength = 18;
        config.hasMultipleData = true;

        config.load = new DT_XML_Define.Function();
        config.load.functionType = DT_XML_Define.FunctionType.DIRECTORY;
        dirprops = new DT_XML_Define.DirectoryProp();
        dirprops.dirID = 129;
        config.load.objectProbs = dirprops;

        config.save = config.load;
        // Sets functionType on the object shared with load, which already holds DIRECTORY, so the
        // value does not change.
        config.save.functionType = DT_XML_Define.FunctionType.DIRECTORY;
        config.save.objectProbs = dirprops;

        this.page.sectionFuncs.Add(config);

        //Load MAC address directory 128
        config = new DT_XML_Define.SectionFunc();
        // Six-byte block at sectionIndex 2 for the MAC address.
        config.dataLength = 6;
        config.hasMultipleData = false;

        config.load = new DT_XML_Define.Function();
        config.load.functionType = DT_XML_Define.FunctionType.DIRECTORY;
        dirprops = new DT_XML_Define.DirectoryProp();
        dirprops.dirID = 128;
        config.load.objectProbs = dirprops;

        // No save function is set, so save stays null for this section; the MAC text box below is
        // created disabled to match.
        this.page.sectionFuncs.Add(config);
    }

    private void CreateRows()
    {
        this.page.rows = new List<DT_XML_Define.Rows>();

        //Create Rows
        for (int i = 0; i < 9; i++)
        {
            // Nine rows, indexed 0 to 8 below, each given its own controls list before use.
            this.page.rows.Add(new DT_XML_Define.Rows());
            this.page.rows[i].controls = new List<DT_XML_Define.Controls>();
        }

        DT_XML_Define.Label label = new DT_XML_Define.Label();
        label.controlType = DT_XML_Define.ControlType.LABEL;
        label.textDE = "Board Name (Hostname bei DHCP):";
        label.textEN = "Board name (hostname for DHCP):";
        // The label takes ID 0 and the text box below takes ID 1.
        label.elementID = id_cnt++;
        label.tooltipDE = "Der Board Name kann als Geräteidentifizierung genutzt werden. Ist DHCP aktiv, wird der Board Name als Hostname verwendet.";
        label.tooltipEN = "The board name can be used to identify the device. If DHCP is active, the board name will be used as the hostname.";
        this.page.rows[0].controls.Add(label);

        DT_XML_Define.TextBox txtbox = new DT_XML_Define.TextBox();
        txtbox.controlType = DT_XML_Define.ControlType.TEXTBOX;
        // The board name is limited to 64 characters. That equals its field length and the whole
        // 64-byte block, so it starts at position 0 and fills the block.
        txtbox.maxLength = 64;
        txtbox.controlProp = new DT_XML_Define.ControlProp();
        txtbox.controlProp.paramType = DT_XML_Define.ParamType.STRING;
        txtbox.controlProp.sectionIndex = 0;
        txtbox.controlProp.dataPos = 0;
        txtbox.controlProp.dataLength = 64;
        txtbox.widthPercent = 80;
        txtbox.elementID = id_cnt++;
        txtbox.tooltipDE = "Der Board Name kann als Geräteidentifizierung genutzt werden. Ist DHCP aktiv, wird der Board Name als Hostname verwendet.";
        txtbox.tooltipEN = "The board name can be used to identify the device. If DHCP is active, the board name will be used as the hostname.";
        this.page.rows[0].controls.Add(txtbox);

        label = new DT_XML_Define.Label();
        label.controlType = DT_XML_Define.ControlType.LABEL;
        label.textDE = "Netzwerkkonfiguration schützen:";
        label.textEN = "Protect network configuration:";
        label.tooltipDE = "Wenn die Netzwerkkonfiguration geschützt ist, kann diese nur noch über die Weboberfläche geändert werden.\nDies verhindert unautorisierten Zugriff auf die Netzwerkkonfiguration (Beispielsweise über das DELIB Configuration Utility)\n\nDer Schutz kann temporär (3min) durch ein kurzes (2 sek) betätigen des 'FW-Rest-Key' auf dem Gerät deaktiviert werden.";
        label.tooltipEN = "If the protection is enabled, the network configuration can only be set by the web interface.\nThis prevent unauthorized change of the network configuration (e.g. by using the DELIB Configuration Utility)\n\nThe protection can be disabled temporarily (3min) by pressing the 'FW-Reset-Key' for 2 seconds on the module";
        label.elementID = id_cnt++;

        this.page.rows[1].controls.Add(label);


        DT_XML_Define.Switch switchsf = new DT_XML_Define.Switch();
        switchsf.controlType = DT_XML_Define.ControlType.SWITCH;
        switchsf.controlProp = new DT_XML_Define.ControlProp();
        switchsf.controlProp.sectionIndex = 1;
        // The protection flag sits at byte 15 of the 18-byte block. No enabled flag is set, so the
        // Controls default of true applies.
        switchsf.controlProp.dataPos = 15;
        switchsf.controlProp.dataLength = 1;
        switchsf.elementID = id_cnt++;
        switchsf.tooltipDE = "Wenn die Netzwerkkonfiguration geschützt ist, kann diese nur noch über die Weboberfläche geändert werden.\nDies verhindert unautorisierten Zugriff auf die Netzwerkkonfiguration (Beispielsweise über das DELIB Configuration Utility)\n\nDer Schutz kann temporär (3min) durch ein kurzes (2 sek) betätigen des 'FW-Rest-Key' auf dem Gerät deaktiviert werden.";
        switchsf.tooltipEN = "If the protection is enabled, the network configuration can only be set by the web interface.\nThis prevent unauthorized change of the network configuration (e.g. by using the DELIB Configuration Utility)\n\nThe protection can be disabled temporarily (3min) by pressing the 'FW-Reset-Key' for 2 seconds on the module";
        switchsf.controlProp.paramType = DT_XML_Define.ParamType.BOOL;
        this.page.rows[1].controls.Add(switchsf);

        // Row 2 holds only this spacer, which takes ID 4. IDs stay consecutive because every
        // control, spacers included, draws from id_cnt.
        DT_XML_Define.Spacer spacer = new DT_XML_Define.Spacer();
        spacer.controlType = DT_XML_Define.ControlType.SPACER;
        spacer.elementID = id_cnt++;

        this.page.rows[2].controls.Add(spacer);


        label = new DT_XML_Define.Label();
        label.controlType = DT_XML_Define.ControlType.LABEL;
        label.textDE = "MAC-Adresse:";
        label.textEN = "MAC-address:";
        label.elementID = id_cnt++;

        this.page.rows[3].controls.Add(label);

        txtbox = new DT_XML_Define.TextBox();
        txtbox.controlType = DT_XML_Define.ControlType.TEXTBOX;
        // Created disabled because its section has no save function. The six bytes of directory
        // 128 use the MAC_ADDR parameter type.
        txtbox.enabled = false;
        txtbox.controlProp = new DT_XML_Define.ControlProp();
        txtbox.controlProp.paramType = DT_XML_Define.ParamType.MAC_ADDR;
        txtbox.controlProp.dataPos = 0;
        txtbox.controlProp.dataLength = 6;
        txtbox.controlProp.sectionIndex = 2;
        txtbox.widthPercent = 40;
        txtbox.elementID = id_cnt++;

        this.page.rows[3].controls.Add(txtbox);


        label = new DT_XML_Define.Label();
        label.controlType = DT_XML_Define.ControlType.LABEL;
        label.textDE = "IP-Adresse automatisch über DHCP beziehen:";
        label.textEN = "Obtain IP adress automatically via DHCP:";
        label.tooltipDE = "Ist diese Option aktiviert, versucht das Gerät beim start eine gültige IP-Adresse von einem DHCP Server im Netzwerk zu beziehen.\n\n Der Board Name wird als Hostname verwendet.";
        label.tooltipEN = "If this option is active the device will try to get a valid ip address from a DHCP server in your network.\n\n The board name will be used as the hostname.";
        label.elementID = id_cnt++;

        this.page.rows[4].controls.Add(label);

        switchsf = new DT_XML_Define.Switch();
        switchsf.controlType = DT_XML_Define.ControlType.SWITCH;
        switchsf.controlProp = new DT_XML_Define.ControlProp();
        switchsf.controlProp.sectionIndex = 1;
        // The DHCP flag sits at byte 12 of sectionIndex 1, between the gateway bytes 8 to 11 and
        // the TCP port at 13.
        switchsf.controlProp.dataPos = 12;
        switchsf.controlProp.dataLength = 1;
        // The switch takes ID 8, so id_cnt is 9 when the offsets below are computed.
        switchsf.elementID = id_cnt++;
        switchsf.tooltipDE = "Ist diese Option aktiviert, versucht das Gerät beim start eine gültige IP-Adresse von einem DHCP Server im Netzwerk zu beziehen.\n\n Der Board Name wird als Hostname verwendet.";
        switchsf.tooltipEN = "If this option is active the device will try to get a valid ip address from a DHCP server in your network.\n\n The board name will be used as the hostname.";
        switchsf.controlProp.paramType = DT_XML_Define.ParamType.BOOL;

        switchsf.disableElements = new List<DT_XML_Define.Elements>();
        DT_XML_Define.Elements el = new DT_XML_Define.Elements();
        // The offsets give IDs 10, 12 and 14: the IP, netmask and gateway text boxes, skipping
        // labels 9, 11 and 13. The TCP port text box, ID 16, is not listed, so it is not tied to
        // this switch.
        el.elementID = id_cnt + 1;
        el.invertedCheckState = true;
        switchsf.disableElements.Add(el);

        el = new DT_XML_Define.Elements();
        el.elementID = id_cnt + 3;
        el.invertedCheckState = true;
        switchsf.disableElements.Add(el);

        el = new DT_XML_Define.Elements();
        el.elementID = id_cnt + 5;
        el.invertedCheckState = true;
        switchsf.disableElements.Add(el);

        this.page.rows[4].controls.Add(switchsf);


        label = new DT_XML_Define.Label();
        label.controlType = DT_XML_Define.ControlType.LABEL;
        label.textDE = "IP-Addresse:";
        label.textEN = "IP-address:";
        label.elementID = id_cnt++;

        this.page.rows[5].controls.Add(label);

        txtbox = new DT_XML_Define.TextBox();
        txtbox.controlType = DT_XML_Define.ControlType.TEXTBOX;
        // 15 characters fit the longest dotted form: four 3-digit groups plus three dots, as in
        // 255.255.255.255.
        txtbox.maxLength = 15;
        txtbox.elementID = 1;
        txtbox.controlProp = new DT_XML_Define.ControlProp();
        // The IP address takes four bytes from position 0 of the 18-byte block; the netmask and
        // gateway follow at positions 4 and 8 with the same length.
        txtbox.controlProp.dataPos = 0;
        txtbox.controlProp.dataLength = 4;
        txtbox.controlProp.paramType = DT_XML_Define.ParamType.IP_ADDR;
        txtbox.controlProp.sectionIndex = 1;
        txtbox.widthPercent = 40;
        txtbox.elementID = id_cnt++;

        this.page.rows[5].controls.Add(txtbox);


        label = new DT_XML_Define.Label();
        label.controlType = DT_XML_Define.ControlType.LABEL;
        label.textDE = "Netzmaske:";
        label.textEN = "Netmask:";
        label.elementID = id_cnt++;

        this.page.rows[6].controls.Add(label);

        txtbox = new DT_XML_Define.TextBox();
        txtbox.controlType = DT_XML_Define.ControlType.TEXTBOX;
        txtbox.maxLength = 15;
        txtbox.elementID = 2;
        txtbox.controlProp = new DT_XML_Define.ControlProp();
        txtbox.controlProp.dataPos = 4;
        txtbox.controlProp.dataLength = 4;
        txtbox.controlProp.paramType = DT_XML_Define.ParamType.IP_ADDR;
        txtbox.controlProp.sectionIndex = 1;
        txtbox.elementID = id_cnt++;
        txtbox.widthPercent = 40;
        this.page.rows[6].controls.Add(txtbox);


        label = new DT_XML_Define.Label();
        label.controlType = DT_XML_Define.ControlType.LABEL;
        label.textDE = "Standard-Gateway:";
        label.textEN = "Default-Gateway:";
        label.elementID = id_cnt++;

        this.page.rows[7].controls.Add(label);

        txtbox = new DT_XML_Define.TextBox();
        txtbox.controlType = DT_XML_Define.ControlType.TEXTBOX;
        txtbox.maxLength = 15;
        txtbox.elementID = 3;
        txtbox.controlProp = new DT_XML_Define.ControlProp();
        txtbox.controlProp.dataPos = 8;
        txtbox.controlProp.dataLength = 4;
        txtbox.controlProp.paramType = DT_XML_Define.ParamType.IP_ADDR;
        txtbox.controlProp.sectionIndex = 1;
        txtbox.widthPercent = 40;
        txtbox.elementID = id_cnt++;

        this.page.rows[7].controls.Add(txtbox);


        label = new DT_XML_Define.Label();
        label.controlType = DT_XML_Define.ControlType.LABEL;
        label.textDE = "TCP-Port:";
        label.textEN = "TCP-Port:";
        label.elementID = id_cnt++;

        this.page.rows[8].controls.Add(label);


        txtbox = new DT_XML_Define.TextBox();
        txtbox.controlType = DT_XML_Define.ControlType.TEXTBOX;
        // Five characters cover the largest 16-bit port number, 65535, which fits the two-byte
        // field at positions 13 and 14.
        txtbox.maxLength = 5;
        txtbox.elementID = 3;
        txtbox.bitShift = true;
        txtbox.bitShiftLSB = true;
        txtbox.controlProp = new DT_XML_Define.ControlProp();
        txtbox.controlProp.paramType = DT_XML_Define.ParamType.TCP_PORT;
        txtbox.controlProp.dataPos = 13;
        txtbox.controlProp.dataLength = 2;
        txtbox.controlProp.sectionIndex = 1;
        txtbox.widthPercent = 20;
        // This text box gets ID 16, the last one, so the page uses IDs 0 to 16.
        txtbox.elementID = id_cnt++;

        this.page.rows[8].controls.Add(txtbox);
    }
}

/// <summary>
/// Static XML file helpers that both builders use to write a Page; callers can also read an object
/// back.
/// </summary>
public static class DT_XML_Write_Read
{
    /// <summary>
    /// Returns 0 after the object is serialized to path, or 1 after showing the exception in a
    /// message box. A null obj fails at GetType inside the try and also gives 1.
    /// </summary>
    public static uint WriteObjectToXml(string path, object obj)
    {
        uint ret = 0;
        try
        {
            // The serializer is built for the runtime type, so a Page argument writes Page fields
            // even though the parameter is typed object.
            XmlSerializer mySerializer = new XmlSerializer(obj.GetType());
            // StreamWriter creates the file, or overwrites an existing one, at path; the directory
            // must already exist.
            StreamWriter myWriter = new StreamWriter(path);
            mySerializer.Serialize(myWriter, obj);
            myWriter.Close();
        }
        catch (Exception e)
        {
            MessageBox.Show(e.ToString());
            return 1;
        }

        return ret;
    }

    /// <summary>
    /// Returns the object deserialized from path as type t. It returns null when the file cannot be
    /// opened, the XML does not match t, or the conversion fails, so callers must check for null
    /// and cast the result.
    /// </summary>
    public static object ReadObjectFromXml(string path, Type t)
    {
        object o = new object();

        try
        {
            XmlSerializer mySerializer = new XmlSerializer(t);
            using (StreamReader myReader = new StreamReader(path))
            {
                // Convert.ChangeType to t returns the deserialized object unchanged when it is
                // already exactly of type t.
                o = Convert.ChangeType(mySerializer.Deserialize(myReader), t);
                myReader.Close();
            }
        }
        catch (Exception)
        {
            return null;
        }

        return o;
    }
}

namespace DT_XML_Define
{
    /// <summary>
    /// Root of the serialized document. Each public field becomes an XML element, and the texts
    /// come in DE/EN pairs for German and English.
    /// </summary>
    public class Page {
        public int xmlVersion;
        public string headerDE;
        public string headerEN;
        public string descriptionDE;
        public string descriptionEN;
        public string descriptionSaveButtonDE;
        public string descriptionSaveButtonEN;

        //Show on save settings if data is sent successfully
        public string descriptionSaveButtonOKDE;
        public string descriptionSaveButtonOKEN;

		//Show on save settings if data not sent
        public string descriptionSaveButtonErrorDE;
        public string descriptionSaveButtonErrorEN;

        //Show confirmation Text on save settings
        public bool saveButtonConfirmation;
        public string saveButtonConfirmationTextDE;
        public string saveButtonConfirmationTextEN;

        //Show confirmation Abort Text on save settings
        public string saveButtonConfirmationAbortTextDE;
        public string saveButtonConfirmationAbortTextEN;

        /// <summary>
        /// Data blocks, addressed from controls by their index in this list.
        /// </summary>
        public List<SectionFunc> sectionFuncs;

        /// <summary>
        /// Rows of controls, in the order they were added.
        /// </summary>
        public List<Rows> rows;
    }

    public class SectionFunc
    {
        /// <summary>
        /// data and oldData are kept out of the XML, so they are null after reading a file and
        /// serve only as runtime buffers. dataLength is what the file records.
        /// </summary>
        [XmlIgnore]
        public byte[] data;
        public uint dataLength;
        [XmlIgnore]
        public byte[] oldData;

        public bool hasMultipleData;

        /// <summary>
        /// The builders point load and save at the same Function instance. A section without a save
        /// step leaves save null.
        /// </summary>
        public Function load;
        public Function save;
    }

    public class Function
    {
        public FunctionType functionType;
        /// <summary>
        /// Declared as the base ObjectProp. The XmlInclude list on ObjectProp lets this field hold
        /// DirectoryProp and the other subclasses and read them back with their own fields.
        /// </summary>
        public ObjectProp objectProbs;
    }

    /// <summary>
    /// Every subclass stored in objectProbs must be listed here, or XmlSerializer throws when it
    /// meets an unlisted type. [Serializable] has no effect on XmlSerializer.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(DirectoryProp))]
    [XmlInclude(typeof(SpecialCMDProp))]
    [XmlInclude(typeof(RegisterProp))]
    [XmlInclude(typeof(ParamProp))]
    public class ObjectProp { }

    [Serializable]
    public class ParamProp : ObjectProp {
        public string paramKey;
    }

    [Serializable]
    public class DirectoryProp : ObjectProp {
        /// <summary>
        /// Directory number the section loads from and saves to, such as 32 for the serial block or
        /// 128 to 130 for the Ethernet blocks. The builders leave subModuleID and optionFlag at 0.
        /// </summary>
        public uint dirID;
        public uint subModuleID;
        public uint optionFlag;
    }

    [Serializable]
    public class SpecialCMDProp : ObjectProp {
        public uint cmd;
    }

    [Serializable]
    public class RegisterProp : ObjectProp {
        public uint address;
        public RegisterLength length;
    }

    public class Rows
    {
        public List<Controls> controls;
    }

    /// <summary>
    /// Same rule as for ObjectProp: each control subclass added to a row must be listed here to
    /// serialize.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(Spacer))]
    [XmlInclude(typeof(SelectBox))]
    [XmlInclude(typeof(Switch))]
    [XmlInclude(typeof(Label))]
    [XmlInclude(typeof(TextBox))]
    [XmlInclude(typeof(Button))]
    public class Controls {
        public ControlProp controlProp;
        public ControlType controlType;
        /// <summary>
        /// Must be unique on a page, because Elements entries refer to controls by this value.
        /// </summary>
        public int elementID;
        public string textDE;
        public string textEN;
        public string tooltipDE;
        public string tooltipEN;
        /// <summary>
        /// These defaults of true apply to any control whose builder does not set them, and to XML
        /// that lacks these elements.
        /// </summary>
        public bool enabled = true;
        public bool visible = true;
    }

    /// <summary>
    /// Locates a control's value: sectionIndex picks an entry of Page.sectionFuncs, dataPos and
    /// dataLength give a byte range inside that entry's block, and paramType gives its format.
    /// </summary>
    public class ControlProp
    {
        public uint dataLength;
        public uint dataPos;
        public ParamType paramType;
        public uint sectionIndex;
    }

    [Serializable]
    public class Button : Controls
    {
        public bool confirmReqired;
        public string confirmYesDE;
        public string confirmNoDE;
        public string confirmTextDE;
        public string confirmYesEN;
        public string confirmNoEN;
        public string confirmTextEN;
        /// <summary>
        /// A Bitmap stays out of the XML, so image is null after reading and must be set in code.
        /// </summary>
        [XmlIgnore]
        public Bitmap image;
        public int widthPercent;
    }

    [Serializable]
    public class TextBox : Controls {
        public bool bitShift;
        public bool bitShiftLSB;
        public bool isPassword;
        public Elements passwordElement;
        public int maxLength;
        public int minLength;
        public uint maxNumeric;
        public uint minNumeric;
        public NumericType numericType;
        public int widthPercent;
    }

    [Serializable]
    public class Label : Controls {
        public int widthPercent;
    }

    [Serializable]
    public class Spacer : Controls { }

    [Serializable]
    public class Switch : Controls {
        public bool isChecked;
        /// <summary>
        /// Lists of controls this switch disables or hides, referenced by elementID.
        /// </summary>
        public List<Elements> disableElements;
        public List<Elements> hideElements;
    }

    /// <summary>
    /// Refers to another control by elementID, with an invertedCheckState flag; the builders set
    /// the flag to true on every entry.
    /// </summary>
    public class Elements {
        public int elementID;
        public bool invertedCheckState;
    }

    [Serializable]
    public class SelectBox : Controls {
        public bool canEditElements;
        /// <summary>
        /// Each DisplayOptions holds parallel item and value lists; the serial page uses a single
        /// entry.
        /// </summary>
        public List<DisplayOptions> displayOptions;
        public List<Rule> rules;
        public int selectedIndex;
        public int targetElementID;
        public int widthPercent;
    }

    public class DisplayOptions
    {
        public List<string> displayItems;
        public List<uint> listValues;
    }

    public class Rule
    {
        public int displayIndex;
        public int index;
    }

    /// <summary>
    /// XmlSerializer writes these values by name, so renaming a member changes the XML while
    /// reordering does not.
    /// </summary>
    public enum ControlType
    {
        BUTTON,
        TEXTBOX,
        LABEL,
        SWITCH,
        SELECTBOX,
        SPACER
    }
}
