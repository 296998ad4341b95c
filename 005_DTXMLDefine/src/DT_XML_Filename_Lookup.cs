/*
 * Builds a fixed table that maps each numeric module ID to the XML configuration screens it
 * offers, with German and English labels. It can write that table to an XML file and read it back.
 * The constructor fills a LookupManager with one aligned row per module through
 * CreateLookupTableEntry. CreateLookupFile builds a fresh table and writes it. LoadLookupFile
 * reads the same path back into a LookupManager, or returns null after showing the error in a
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Reflection; //Assembly
using System.Xml;    //XML
using System.Xml.Serialization;


public class DT_XML_Filename_Lookup
{

    /// <summary>
    /// Relative Windows path, also used by LoadLookupFile, so the file CreateLookupFile writes is
    /// the one that is read back. The submodule path below uses the same file name in a different
    /// folder.
    /// </summary>
    private const string XML_DEFINE_INTERFACES_FILENAME = "mod_config_files\\interfaces\\dt_mod_lookup_file.xml";
    private const string XML_DEFINE_SUBMODULE_FILENAME = "mod_config_files\\submodules\\dt_mod_lookup_file.xml";

    /// <summary>
    /// Holds the table as four parallel lists: index i in every list describes the same module.
    /// Every list must grow together, or the module IDs and their file names and labels drift
    /// apart. Its public parameterless constructor and public fields are the shape
    /// System.Xml.Serialization needs to write the object and rebuild it.
    /// </summary>
    public class LookupManager
    {

        public LookupManager() { }

        /// <summary>
        /// Module IDs in insertion order. They are unique in the shown table, which keeps each ID
        /// tied to exactly one row.
        /// </summary>
        public List<uint> lookupListModuleID = new List<uint>();
        /// <summary>
        /// Per module, the screen files it offers. An empty array means the module has no
        /// configuration screens; IDs 9, 18, 14 and several others are stored this way.
        /// </summary>
        public List<string[]> lookupListXMLFilenames = new List<string[]>();
        /// <summary>
        /// Each label array runs parallel to that module's file-name array. For ID 23, element 2 is
        /// the serial configuration file and its label is "Serielle Konfiguration", matching
        /// "Serial configuration" in the English list.
        /// </summary>
        public List<string[]> lookupListXMLDescriptionDE = new List<string[]>();
        public List<string[]> lookupListXMLDescriptionEN = new List<string[]>();
    }

    public static class FileNamesInterfaces
    {

        /// <summary>
        /// Relative paths in the same interfaces folder as the lookup file. These exact strings are
        /// copied into the table rows, so renaming a file changes what the saved table points to.
        /// </summary>
        public const string EthernetNetwork = "mod_config_files\\interfaces\\dt_mod_cfg_ethernet_network.xml";
        public const string EthernetUsermanagment = "mod_config_files\\interfaces\\dt_mod_cfg_ethernet_usermanagment.xml";
        public const string SerialConfiguration = "mod_config_files\\interfaces\\dt_mod_cfg_serial_configuration.xml";
    }

    /// <summary>
    /// Filled only by the constructor. The static methods reach it through a fresh instance, not
    /// through shared state.
    /// </summary>
    LookupManager lookupManager;

    //Create object which will load all definitions

    public DT_XML_Filename_Lookup()
    {
        // Must exist before the first CreateLookupTableEntry call, because every entry is appended
        // to its lists.
        lookupManager = new LookupManager();

        //Module-ID | FileNamesInterfaces | DescriptionDE | DescriptionEN


        //w2xx
        CreateLookupTableEntry(9, new string[] { }, new string[] { }, new string[] { });

        //w230
        CreateLookupTableEntry(18, new string[] { }, new string[] { }, new string[] { });

        //n2150
        CreateLookupTableEntry(14, new string[] { }, new string[] { }, new string[] { });

        // n2201 / n2201-wd
        CreateLookupTableEntry(27, new string[] { FileNamesInterfaces.EthernetNetwork, FileNamesInterfaces.EthernetUsermanagment }, new string[] { "Netzwerkeinstellungen", "Benutzerverwaltung" }, new string[] { "Network settings", "Usermanagment" });

        // n2201 / n2201-wd Variant2
        CreateLookupTableEntry(30, new string[] { FileNamesInterfaces.EthernetNetwork, FileNamesInterfaces.EthernetUsermanagment }, new string[] { "Netzwerkeinstellungen", "Benutzerverwaltung" }, new string[] { "Network settings", "Usermanagment" });

        // n2202 / n2202-wd
        CreateLookupTableEntry(21, new string[] { }, new string[] { }, new string[] { });

        // n2202 / n2202-wd variant2
        CreateLookupTableEntry(22, new string[] { FileNamesInterfaces.EthernetNetwork, FileNamesInterfaces.EthernetUsermanagment }, new string[] { "Netzwerkeinstellungen", "Benutzerverwaltung" }, new string[] { "Network settings", "Usermanagment" });
        
        // RO-USB_UART_50
        CreateLookupTableEntry(20, new string[] { FileNamesInterfaces.SerialConfiguration }, new string[] { "Serielle Konfiguration" }, new string[] { "Serial configuration" });

        //e422
        CreateLookupTableEntry(16, new string[] { }, new string[] { }, new string[] { });

        //e210
        CreateLookupTableEntry(17, new string[] { }, new string[] { }, new string[] { });

        //r420
        CreateLookupTableEntry(15, new string[] { }, new string[] { }, new string[] { });

        // FENLAVIA-IoT
        CreateLookupTableEntry(11, new string[] { }, new string[] { }, new string[] { });

        // FENLAVIA-IoT OEM
        CreateLookupTableEntry(24, new string[] { }, new string[] { }, new string[] { });

        CreateLookupTableEntry(8, new string[] { }, new string[] { }, new string[] { });

        // r | n2203 | n2203-wd Database 2050
        CreateLookupTableEntry(26, new string[] { FileNamesInterfaces.EthernetNetwork, FileNamesInterfaces.EthernetUsermanagment }, new string[] { "Netzwerkeinstellungen", "Benutzerverwaltung" }, new string[] { "Network settings", "Usermanagment" });

        // ID 5 offers only the serial screen, the same row as ID 20.
        CreateLookupTableEntry(5, new string[] { FileNamesInterfaces.SerialConfiguration }, new string[] { "Serielle Konfiguration" }, new string[] { "Serial configuration" });

        // FENLAVIA-SocLEX
        CreateLookupTableEntry(7, new string[] { }, new string[] { }, new string[] { });

        CreateLookupTableEntry(25, new string[] { }, new string[] { }, new string[] { });

        // s130
        CreateLookupTableEntry(23, new string[] { FileNamesInterfaces.EthernetNetwork, FileNamesInterfaces.EthernetUsermanagment, FileNamesInterfaces.SerialConfiguration }, new string[] { "Netzwerkeinstellungen", "Benutzerverwaltung", "Serielle Konfiguration" }, new string[] { "Network settings", "Usermanagment", "Serial configuration" }); 
        
        // s131/s132
        CreateLookupTableEntry(32, new string[] { FileNamesInterfaces.EthernetNetwork, FileNamesInterfaces.EthernetUsermanagment, FileNamesInterfaces.SerialConfiguration }, new string[] { "Netzwerkeinstellungen", "Benutzerverwaltung", "Serielle Konfiguration" }, new string[] { "Network settings", "Usermanagment", "Serial configuration" });

    }

    /// <summary>
    /// Appends one row to all four lists in a single step, which keeps their indexes aligned. It
    /// adds whatever arrays it is given, so callers must pass label arrays as long as the file-name
    /// array.
    /// </summary>
    private void CreateLookupTableEntry(uint moduleID, string[] filenames, string[] descriptionDE, string[] descriptionEN)
    {
        lookupManager.lookupListModuleID.Add(moduleID);
        lookupManager.lookupListXMLFilenames.Add(filenames);
        lookupManager.lookupListXMLDescriptionDE.Add(descriptionDE);
        lookupManager.lookupListXMLDescriptionEN.Add(descriptionEN);
    }

    /// <summary>
    /// Returns 0 on success and 1 when writing fails. The error text, including the stack trace,
    /// goes to a message box rather than to the caller. It always writes a newly built table, so
    /// the file reflects the table in the constructor, not any earlier file contents.
    /// </summary>
    public static uint CreateLookupFile()
    {
        uint retVal = 0;

        DT_XML_Filename_Lookup helper = new DT_XML_Filename_Lookup();
        try
        {
            retVal = DT_XML_Write_Read.WriteObjectToXml(DT_XML_Filename_Lookup.XML_DEFINE_INTERFACES_FILENAME, helper.lookupManager);
        }
        catch (Exception ex)
        {
            MessageBox.Show("Error while saving XML file." + "\n\n" + ex.ToString());
            retVal = 1;
        }
        return retVal;
    }

    /// <summary>
    /// Returns null on any failure, so callers must check before using the lists.
    /// </summary>
    public static DT_XML_Filename_Lookup.LookupManager LoadLookupFile()
    {

        DT_XML_Filename_Lookup.LookupManager lookupManager = null;
        try
        {
           // The cast sits inside the try block, so a read that returns some other type also ends
           // in the message box and a null result.
           lookupManager = (LookupManager) DT_XML_Write_Read.ReadObjectFromXml(DT_XML_Filename_Lookup.XML_DEFINE_INTERFACES_FILENAME, typeof(LookupManager));
        }
        catch (Exception ex)
        {
            MessageBox.Show("Error while reading XML file." + "\n\n" + ex.ToString());
        }
        return lookupManager;
    }

   

}
