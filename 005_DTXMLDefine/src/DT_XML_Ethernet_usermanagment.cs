/*
 * Builds the description of a bilingual settings page for web-interface user management and writes
 * it to an XML file. CreateXMLFile starts a fresh Page, then fills it in a fixed order: header
 * texts, then the parameter sections, then rows of controls. Controls point to sections by their
 * position in page.sectionFuncs, and to each other by element IDs taken from the shared id_cnt
 * counter. Write errors are reported in a message box and turned into return code 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

public class DT_XML_Ethernet_usermanagment
{
    /// <summary>
    /// Page under construction, filled by the three Create methods in turn and then serialized;
    /// CreateXMLFile replaces it with a new Page on each call.
    /// </summary>
    DT_XML_Define.Page page;
    /// <summary>
    /// Next free element ID; each control takes id_cnt++, so IDs follow creation order, and forward
    /// references such as disableElements are computed as offsets from the current value.
    /// </summary>
    int id_cnt = 0;

    public uint CreateXMLFile()
    {
        uint retstate = 0;
        page = new DT_XML_Define.Page();

        // Sections are created before rows because each control's controlProp.sectionIndex is a
        // position in page.sectionFuncs.
        this.CreatePage();
        this.CreateSectionFuncs();
        this.CreateRows();

        try
        {
            // The path is relative, so the file is placed under the process's current working
            // directory; on success the writer's return code is passed back unchanged.
            retstate = DT_XML_Write_Read.WriteObjectToXml("mod_config_files\\interfaces\\dt_mod_cfg_ethernet_usermanagment.xml", page);
        }
        catch (Exception ex)
        {
            // Any exception during writing is shown to the user and becomes return code 1 instead
            // of propagating to the caller.
            MessageBox.Show("Error while saving XML file.\n\n" + ex.ToString());
            retstate = 1;
        }

        return retstate;
        
    }

    private void CreatePage()
    {
        /* Define heder info */
        page.headerDE = "Benutzerverwaltung";
        page.headerEN = "Usermanagment";
        page.descriptionDE = "Hier können Sie die Benutzereinstellungen für die Weboberfläche vornehmen";
        page.descriptionEN = "Here can you edit the user settings for the webinterface.";
        page.descriptionSaveButtonDE = "Einstellungen speichern";
        page.descriptionSaveButtonEN = "Save settings";
        page.descriptionSaveButtonOKDE = "Einstellungen wurden erfolgreich gespeichert";
        page.descriptionSaveButtonOKEN = "Settings were successful saved";
        page.descriptionSaveButtonErrorDE = "Fehler: Keine Einstellungen wurden geändert";
        page.descriptionSaveButtonErrorEN = "Error: No settings were changed";
        page.xmlVersion = 1;
    }

    private void CreateSectionFuncs()
    {
        DT_XML_Define.SectionFunc m_sectionFuncs;
        DT_XML_Define.ParamProp paramProp;

        // Sections are indexed by position: 0 session time, 1 login switch, 2 account name, 3
        // password, 4 an empty entry used by the confirm field.
        page.sectionFuncs = new List<DT_XML_Define.SectionFunc>();

        m_sectionFuncs = new DT_XML_Define.SectionFunc();
        // dataLength 5 matches the five-character limit of the session-time textbox, which is
        // enough for 65535.
        m_sectionFuncs.dataLength = 5;
        m_sectionFuncs.hasMultipleData = false;
        m_sectionFuncs.load = new DT_XML_Define.Function(); m_sectionFuncs.load.functionType = DT_XML_Define.FunctionType.PARAM; paramProp = new DT_XML_Define.ParamProp(); paramProp.paramKey = "config-usr-mgr-session-valid-time"; m_sectionFuncs.load.objectProbs = paramProp;
        // save refers to the same Function object as load, so both directions use the same
        // parameter key; assigning objectProbs again changes nothing further.
        m_sectionFuncs.save = m_sectionFuncs.load; m_sectionFuncs.save.objectProbs = paramProp;
        page.sectionFuncs.Add(m_sectionFuncs);

        m_sectionFuncs = new DT_XML_Define.SectionFunc();
        m_sectionFuncs.dataLength = 1;
        m_sectionFuncs.hasMultipleData = false;
        m_sectionFuncs.load = new DT_XML_Define.Function(); m_sectionFuncs.load.functionType = DT_XML_Define.FunctionType.PARAM; paramProp = new DT_XML_Define.ParamProp(); paramProp.paramKey = "usr_mgr_enabled"; m_sectionFuncs.load.objectProbs = paramProp;
        m_sectionFuncs.save = m_sectionFuncs.load; m_sectionFuncs.save.objectProbs = paramProp;
        page.sectionFuncs.Add(m_sectionFuncs);

        m_sectionFuncs = new DT_XML_Define.SectionFunc();
        m_sectionFuncs.dataLength = 16;
        m_sectionFuncs.hasMultipleData = false;
        m_sectionFuncs.load = new DT_XML_Define.Function(); m_sectionFuncs.load.functionType = DT_XML_Define.FunctionType.PARAM; paramProp = new DT_XML_Define.ParamProp(); paramProp.paramKey = "usr_mgr_username"; m_sectionFuncs.load.objectProbs = paramProp;
        m_sectionFuncs.save = m_sectionFuncs.load; m_sectionFuncs.save.objectProbs = paramProp;
        page.sectionFuncs.Add(m_sectionFuncs);

        m_sectionFuncs = new DT_XML_Define.SectionFunc();
        m_sectionFuncs.dataLength = 16;
        m_sectionFuncs.hasMultipleData = false;
        // The password section gets only a save function and no load, so the password is written
        // from the page but not read back into it.
        paramProp = new DT_XML_Define.ParamProp(); paramProp.paramKey = "usr_mgr_password";
        m_sectionFuncs.save = new DT_XML_Define.Function(); m_sectionFuncs.save.functionType = DT_XML_Define.FunctionType.PARAM; m_sectionFuncs.save.objectProbs = paramProp;
        page.sectionFuncs.Add(m_sectionFuncs);

        // Section 4 has no functions or length; it exists so that the confirm-password textbox's
        // sectionIndex 4 resolves to an entry.
        m_sectionFuncs = new DT_XML_Define.SectionFunc();
        page.sectionFuncs.Add(m_sectionFuncs);
    }

    private void CreateRows()
    {
        page.rows = new List<DT_XML_Define.Rows>();
        // Nine empty rows are created first so rows can be filled by index; only rows 0 to 5
        // receive controls, and rows 6 to 8 keep empty control lists.
        for (int i = 0; i < 9; i++) { page.rows.Add(new DT_XML_Define.Rows()); page.rows[i].controls = new List<DT_XML_Define.Controls>(); }

        #region Row 0
        DT_XML_Define.Label t0 = new DT_XML_Define.Label();
        t0.controlType = DT_XML_Define.ControlType.LABEL;
        t0.textDE = "Session Time (10 - 65535 Sekunden):";
        t0.textEN = "Session Time (10 - 65535 seconds):";
        t0.tooltipDE = "Nach Ablauf der Session Time werden Sie automatisch bei inaktivität aus der Weboberfläche ausgeloggt.";
        t0.tooltipEN = "When you are inactive and the session times reaches zero you will be automatically logged out from the webinterface.";
        // Element IDs in this method: label 0, textbox 1, spacer 2, login label 3, switch 4, then
        // the pairs 5/6, 7/8 and 9/10 for the three account rows.
        t0.elementID = id_cnt++;
        page.rows[0].controls.Add(t0);

        DT_XML_Define.TextBox t1 = new DT_XML_Define.TextBox();
        t1.controlType = DT_XML_Define.ControlType.TEXTBOX;
        t1.maxLength = 5;
        t1.controlProp = new DT_XML_Define.ControlProp();
        t1.controlProp.paramType = DT_XML_Define.ParamType.STRING; 
        t1.controlProp.sectionIndex = 0;
        // The range 10 to 65535 mirrors the label text while the value is still carried as STRING;
        // maxLength 5 caps input at five digits.
        t1.minNumeric = 10;
        t1.maxNumeric = 65535;
        t1.widthPercent = 20;
        t1.tooltipDE = "Nach Ablauf der Session Time werden Sie automatisch bei inaktivität aus der Weboberfläche ausgeloggt.";
        t1.tooltipEN = "When you are inactive and the session times reaches zero you will be automatically logged out from the webinterface.";
        t1.numericType = DT_XML_Define.NumericType.DEZ;
        t1.elementID = id_cnt++;
        page.rows[0].controls.Add(t1);
        #endregion
        #region Row 1
        DT_XML_Define.Spacer t3 = new DT_XML_Define.Spacer();
        t3.controlType = DT_XML_Define.ControlType.SPACER;
        t3.elementID = id_cnt++;
        page.rows[1].controls.Add(t3);
        #endregion
        #region Row 2
        DT_XML_Define.Label t2 = new DT_XML_Define.Label();
        t2.controlType = DT_XML_Define.ControlType.LABEL;
        t2.textDE = "Login required:";
        t2.textEN = "Login required:";
        t2.tooltipDE = "Ist diese Option aktiv, wird ein Benutzername/Passwort für den Zugriff auf die Weboberfläche benötigt.";
        t2.tooltipEN = "If this option is enabled, a username and password is required to access the webinterface.";
        t2.elementID = id_cnt++;
        page.rows[2].controls.Add(t2);

        DT_XML_Define.Switch t8 = new DT_XML_Define.Switch();
        t8.controlType = DT_XML_Define.ControlType.SWITCH;
        t8.controlProp = new DT_XML_Define.ControlProp();
        t8.controlProp.sectionIndex = 1;
        t8.tooltipDE = "Ist diese Option aktiv, wird ein Benutzername/Passwort für den Zugriff auf die Weboberfläche benötigt.";
        t8.tooltipEN = "If this option is enabled, a username and password is required to access the webinterface.";
        t8.controlProp.paramType = DT_XML_Define.ParamType.BOOL;
        t8.elementID = id_cnt++;
        t8.disableElements = new List<DT_XML_Define.Elements>();
        DT_XML_Define.Elements e = new DT_XML_Define.Elements();
        // The switch already took ID 4, so id_cnt is 5 here: 5+1=6 is the account-name textbox,
        // 5+3=8 the password textbox, 5+5=10 the confirm textbox; inserting or removing a control
        // before them shifts these targets.
        e.elementID = id_cnt + 1; e.invertedCheckState = false;
        t8.disableElements.Add(e);
        e = new DT_XML_Define.Elements();
        e.elementID = id_cnt + 3; e.invertedCheckState = false;
        t8.disableElements.Add(e);
        e = new DT_XML_Define.Elements();
        e.elementID = id_cnt + 5; e.invertedCheckState = false;
        t8.disableElements.Add(e);
        page.rows[2].controls.Add(t8);
        #endregion
        #region Row 3
        t2 = new DT_XML_Define.Label();
        t2.controlType = DT_XML_Define.ControlType.LABEL;
        t2.textDE = "Account name:";
        t2.textEN = "Account name:";
        t2.elementID = id_cnt++;
        page.rows[3].controls.Add(t2);

        t1 = new DT_XML_Define.TextBox();
        t1.controlType = DT_XML_Define.ControlType.TEXTBOX;
        t1.controlProp = new DT_XML_Define.ControlProp();
        t1.controlProp.paramType = DT_XML_Define.ParamType.STRING;
        t1.controlProp.sectionIndex = 2;
        t1.elementID = id_cnt++;
        page.rows[3].controls.Add(t1);
        #endregion
        #region Row 4
        t2 = new DT_XML_Define.Label();
        t2.controlType = DT_XML_Define.ControlType.LABEL;
        t2.textDE = "Account password:";
        t2.textEN = "Account password:";
        t2.elementID = id_cnt++;
        page.rows[4].controls.Add(t2);

        t1 = new DT_XML_Define.TextBox();
        t1.controlType = DT_XML_Define.ControlType.TEXTBOX;
        t1.isPassword = true;
        // id_cnt is 8 here, because IDs 5 to 7 are already used, so the linked element is 8+2=10,
        // the confirm-password textbox created in row 5.
        t1.passwordElement = new DT_XML_Define.Elements(); t1.passwordElement.elementID = id_cnt + 2;
        t1.controlProp = new DT_XML_Define.ControlProp();
        t1.controlProp.paramType = DT_XML_Define.ParamType.STRING;
        t1.controlProp.sectionIndex = 3;
        t1.elementID = id_cnt++;
        // The 1 to 16 length range matches dataLength 16 of section 3.
        t1.maxLength = 16; t1.minLength = 1;
        page.rows[4].controls.Add(t1);
        #endregion
        #region Row 5
        t2 = new DT_XML_Define.Label();
        t2.controlType = DT_XML_Define.ControlType.LABEL;
        t2.textDE = "Confirm password:";
        t2.textEN = "Confirm password:";
        t2.elementID = id_cnt++;
        page.rows[5].controls.Add(t2);

        t1 = new DT_XML_Define.TextBox();
        t1.controlType = DT_XML_Define.ControlType.TEXTBOX;
        t1.isPassword = true;
        t1.controlProp = new DT_XML_Define.ControlProp();
        // This textbox points at the empty section 4, so it has no parameter key of its own; it is
        // referenced as passwordElement from row 4 and from the switch's disable list.
        t1.controlProp.sectionIndex = 4;
        t1.controlProp.paramType = DT_XML_Define.ParamType.STRING;
        t1.elementID = id_cnt++;
        t1.maxLength = 16; t1.minLength = 1;
        page.rows[5].controls.Add(t1);
        #endregion
    }

}
