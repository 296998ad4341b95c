/*
 * Wraps the DeLib.DeLibNET driver calls that desktop tools share: fetching and clearing the
 * driver's last error, sending a program name, mapping module ids to picture files, reading and
 * checking module firmware and DELIB versions, and preparing a CAN stick after it is opened. Each
 * error helper reads DapiGetLastError and calls DapiClearLastError once it sees a nonzero code, so
 * a driver error is reported only by the first helper that checks it. Reporting goes through
 * IsErrorLog, which hands the text to a CallbackFunctionLog when one is given and otherwise shows
 * a MessageBox; IsError and FirmwareVersionMainModuleGet pass null to take the MessageBox path.
 * FENLAVIA then gathers these and many DT_ and DeLib helper classes under short nested names, and
 * holds shared form sizes, callback ids and start-up flags.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using System.Text;
using System.Collections.Generic;	// List
using System.Drawing;

/// <summary>
/// Every method here is static and reaches the driver through DeLib.DeLibNET, so callers use the
/// class without an instance, either directly or through FENLAVIA.Utility.
/// </summary>
public class DELIB_UTILITIES
{
    /// <summary>
    /// dateisystem
    /// </summary>
    public const string FILENAME_PROD_PICS_DIR = "prod_pics\\";

    /// <summary>
    /// read only registers
    /// </summary>
    public const UInt32 RO_BOOTLOAD_ID_RO_SER = 0xFF00;
    /// <summary>
    /// The bootloader ids go up by one per entry, from 0xFF00 through 0xFF07, one value per module
    /// name.
    /// </summary>
    public const UInt32 RO_BOOTLOAD_ID_RO_CAN = 0xFF01;
    public const UInt32 RO_BOOTLOAD_ID_RO_AD16DA4 = 0xFF02;
    public const UInt32 RO_BOOTLOAD_ID_RO_DA2_ISO = 0xFF03;
    public const UInt32 RO_BOOTLOAD_ID_RO_STEPPER2 = 0xFF04;
    public const UInt32 RO_BOOTLOAD_ID_RO_Ox_Rx = 0xFF05;
    public const UInt32 RO_BOOTLOAD_ID_RO_PT100 = 0xFF06;
    public const UInt32 RO_BOOTLOAD_ID_RO_CNT8 = 0xFF07;

    /// <summary>
    /// CPU ids form a separate run, 0x7F01 through 0x7F0E, below the 0xFF00 bootloader range, so
    /// the two sets cannot overlap.
    /// </summary>
    public const UInt32 RO_CPU_ID_DA2 = 0x7F01;
    public const UInt32 RO_CPU_ID_AD16_DA4 = 0x7F02;
    public const UInt32 RO_CPU_ID_AD16 = 0x7F03;
    public const UInt32 RO_CPU_ID_DA4 = 0x7F04;
    public const UInt32 RO_CPU_ID_AD16_ISO = 0x7F05;
    public const UInt32 RO_CPU_ID_STEPPER2 = 0x7F06;
    public const UInt32 RO_CPU_ID_O8_R8 = 0x7F07;
    public const UInt32 RO_CPU_ID_PT100 = 0x7F08;
    public const UInt32 RO_CPU_ID_CNT_8 = 0x7F09;
    public const UInt32 RO_CPU_ID_CNT_IGR = 0x7F0A;
    public const UInt32 RO_CPU_ID_DA8 = 0x7F0B;
    public const UInt32 RO_CPU_ID_MOS16 = 0x7F0C;
    public const UInt32 RO_CPU_ID_MOS16_PWM = 0x7F0D;

    public const UInt32 RO_CPU_ID_R8_UM = 0x7F0E;




    /// <summary>
    /// Titles and text for the version checks below: the DELIB title goes with
    /// FirmwareVersionDELIBCheckGroesserGleich, the firmware title with
    /// FirmwareVersionMainModuleCheckGroesserGleich.
    /// </summary>
    public const string TITLE_MSG_ERROR_VERSION_DELIB = "Incompatible DELIB version detected!";
    public const string TITLE_ERROR_VERSION_MODUL_FW = "Incompatible module firmware detected!";
    /// <summary>
    /// This debug pair is shown by FirmwareVersionMainModuleGetLog when the firmware's tens
    /// character is '9'.
    /// </summary>
    public const string TITLE_WARNING_VERSION_DELIB_MODUL_FW_DEBUG = "DEBUG Firmware detected!";
    public const string MSG_WARNING_VERSION_DELIB_MODUL_FW_DEBUG = "Module Firmware is DEBUG version";


    /// <summary>
    /// Gets the DELIB error.
    /// </summary>
    /// <returns>0 = no error, <> 0 error code</returns>
    public static UInt32 IsErrorWithCode()
    {
        // Returns the raw driver code instead of a bool, and clears it only when it is nonzero, so
        // a later check does not see the same error again; nothing is shown or logged, so the
        // caller must report the code itself.
        UInt32 lastError = 0;
        lastError = DeLib.DeLibNET.DapiGetLastError();
        if (lastError != 0)
        {
            DeLib.DeLibNET.DapiClearLastError();
        }

        return lastError;
    }

    /// <summary>
    /// For callers that only need to know whether the last driver call failed; like IsErrorWithCode
    /// it clears a nonzero code, but the code itself is discarded.
    /// </summary>
    public static bool IsErrorWithoutMessage()
    {
        UInt32 lastError = DeLib.DeLibNET.DapiGetLastError();
        if (lastError != 0)
        {
            DeLib.DeLibNET.DapiClearLastError();
            return true;
        }

        return false;
    }

    public static bool IsError()
    {
        // With null, every error goes to a MessageBox, which blocks until the user presses OK.
        return IsErrorLog(null /* No logging window, so MessageBox should be poped up */);
    }

    /// <summary>
    /// Reads the driver's last error, formats code and text into one block, delivers it, clears the
    /// error and returns true; when the code is 0 it returns false and changes nothing.
    /// </summary>
    public static bool IsErrorLog(CallbackFunctionLog callbackFunctionLog)
    {
        UInt32 lastError = DeLib.DeLibNET.DapiGetLastError();
        // The same 512 is passed as the length to DapiGetLastErrorText below, so keep the two
        // numbers in step.
        StringBuilder sb = new StringBuilder(512);

        if (lastError != 0)
        {
            String tmp = "";

            DeLib.DeLibNET.DapiGetLastErrorText(sb, 512);

            tmp += ("---DELIB ERROR -----------------\n");

            tmp += ("IsError: Error Code = 0x"
                + DT_ConvertUtils.ConvertUIntToHexString(lastError)
                + "\n");

            tmp += ("IsError: Message = "
                + sb
                + "\n");

            tmp += ("--------------------------------\n");

            // With a log callback the text goes there first; the two checks below then decide
            // whether a MessageBox is shown as well.
            if (callbackFunctionLog != null)
            {
                callbackFunctionLog(tmp);
            }

            // if there is no callback, we should pop up a message box
            if (callbackFunctionLog == null)
            {
                MessageBox.Show(tmp,
                            "DELIB-Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1
                            );

            }
            // in case of a callback, we can handle some exceptions
            else
            {
                // Codes 817, 818 and 819 get a MessageBox even when a log callback exists, so
                // these three reach the user on both paths; any other code goes to the log only.
                if (lastError == 817 ||
                    lastError == 818 ||
                    lastError == 819
                )
                {
                    MessageBox.Show(tmp,
                                "DELIB-Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1
                                );

                }
            }


            // Clearing comes after reporting on both paths, so the next driver call starts with no
            // pending error.
            DeLib.DeLibNET.DapiClearLastError();

            return true;
        }

        return false;
    }

    /// <summary>
    /// Gets the last error object.
    /// </summary>
    /// <returns>NULL if no error, else the error code</returns>
    public static DELIBErrorObject GetLastErrorObject()
    {
        // Hands the error back as data instead of a bool: a new DELIBErrorObject with code,
        // message and local time, or null when no error is pending, so callers must check for
        // null.
        DELIBErrorObject errorObject = new DELIBErrorObject();
        StringBuilder sb = new StringBuilder(1000);
        UInt32 errorCode;

        errorCode = DeLib.DeLibNET.DapiGetLastError();

        if (errorCode != 0)
        {
            // The buffer's capacity of 1000 is passed as the length, so size and limit stay tied
            // if the constructor argument changes.
            DeLib.DeLibNET.DapiGetLastErrorText(
                sb,
                (UInt32)sb.Capacity);

            errorObject.code = errorCode;
            errorObject.message = sb.ToString();

            // DateTime.Now records the local time at which the error was fetched here.
            errorObject.timestamp = DateTime.Now;

            // Cleared after code and text are copied, so a later call does not return the same
            // error again.
            DeLib.DeLibNET.DapiClearLastError();
            return errorObject;
        }

        return null;
    }

    /// <summary>
    /// Data holder filled by GetLastErrorObject; its fields are public and have no checks.
    /// </summary>
    public class DELIBErrorObject
    {
        public UInt32 code;
        public String message;
        public DateTime timestamp;
    };
    /// <summary>
    /// DelibSetProgName fuer _DT_CONFIG_TOOL_
    /// </summary>
    /// <param name="handle">uint</param>
    /// <param name="text">string text</param>
    public static void DelibSetProgName(UInt32 handle, String text)
    {
        Byte[] writebuffer = new Byte[1];
        Byte[] readbuffer = new Byte[1];
        Byte[] writedata = new Byte[1];
        UInt32 dummy = 0;

        ASCIIEncoding enc = new ASCIIEncoding();
        // The name is sent as ASCII bytes; ASCIIEncoding replaces characters outside ASCII with
        // '?'.
        writedata = enc.GetBytes(text);

        // A handle of 0 makes the method do nothing, not even an error check.
        if (handle != 0)
        {
            // The DELIB version picks the command format: versions below 0x0215, which the nibble
            // decoding in FirmwareVersionDELIBCheckGroesserGleich reads as 2.15, get command
            // 0xF00000FF with sub-code 0xF0000004, and newer ones get command 0xF0000013.
            if (DeLib.DeLibNET.DapiGetDELIBVersion(0, 0) < 0x0215) //V 2.14
            {

                //senden: 0xF00000FF + text
                DeLib.DeLibNET.DapiSpecialCommandExt(handle,
                                                       0xF00000FF,
                                                       0xF0000004,
                                                       0x00,
                                                       0x0,
                                                       ref dummy,
                                                       ref dummy,
                                                       ref dummy,
                                                       writedata,
                                                       0x00,
                                                       readbuffer,
                                                       0x00,
                                                       readbuffer,
                                                       0x00,
                                                       ref dummy
                                                       );
            }
            else //NeueAnsteuerung
            {
                DeLib.DeLibNET.DapiSpecialCommandExt(handle,
                                                       0xF0000013,
                                                       0,
                                                       0x00,
                                                       0x0,
                                                       ref dummy,
                                                       ref dummy,
                                                       ref dummy,
                                                       writedata,
                                                       0x00,
                                                       readbuffer,
                                                       0x00,
                                                       readbuffer,
                                                       0x00,
                                                       ref dummy
                                                       );
            }

            // An error from either command is reported through IsError, so a MessageBox may
            // appear.
            IsError();
        }
    }

    /// <summary>
    /// returns the product picture file name for a module id
    /// </summary>
    /// <param name="moduleID">uint module id</param>
    /// <returns>returns a string filename of the product picture</returns>
    public static string GetProductPictureFileName(UInt32 moduleID)
    {
        // Ids 2 and 9 share one picture, and ids 23, 31, 32, 33 and 34 all share the series
        // overview picture.
        String ret = "";

        switch (moduleID)
        {
            case 1:
                ret = "usb-ttl-in8-out8.png";
                break;
            case 2:
                ret = "usb-mini-relais2-stick.png";
                break;

            case 3:
                ret = "usb-logi-250.png";
                break;

            case 5:
                ret = "ro-ser-r16.png";
                break;

            case 6:
                ret = "usb-bitp-200.png";
                break;

            case 7:
                ret = "ro-usb-o8-r8.png";
                break;

            case 25:
                ret = "ro-usb-da8.png";
                break;

            case 24:
                ret = "ro-can-da2_iso.png";
                break;

            case 8:
                ret = "ro-eth-r16.png";
                break;

            case 26:
                ret = "ro-eth-lc-r16.png";
                break;

            case 9:
                ret = "usb-mini-relais2-stick.png";
                break;

            case 10:
                ret = "usb-logi-100.png";
                break;

            case 11:
                ret = "ro-can-r16.png";
                break;

            case 12:
                ret = "usb-spi-mon.png";
                break;

            case 13:
                ret = "usb-mini-watchdog.png";
                break;

            case 14:
                ret = "overview-optoin-8-relais-8.png";
                break;

            case 15:
                ret = "bs-usb-8.png";
                break;

            case 16:
                ret = "bs-usb-16.png";
                break;

            case 17:
                ret = "bs-usb-32.png";
                break;

            case 18:
                ret = "usb-ttl-64.png";
                break;

            case 20:
                ret = "overview-bs-ser.png";
                break;

            case 21:
                ret = "overview-bs-can.png";
                break;

            case 22:
                ret = "overview-bs-eth.png";
                break;

            case 27:
                ret = "overview-eth-optoin-8-relais-8.png";
                break;

            case 28:
                ret = "eth-o4-r4.png";
                break;

            case 30:
                ret = "eth-ttl-64.png";
                break;

            case 4:
                ret = "usb-rs232-ttl-stick.png";
                break;

            case 32:
                ret = "overview-net-serie.png";
                break;

            case 23:
                ret = "overview-net-serie.png";
                break;

            case 33:
                ret = "overview-net-serie.png";
                break;

            case 31:
                ret = "overview-net-serie.png";
                break;

            case 34:
                ret = "overview-net-serie.png";
                break;

            default:
                ret = "";
                break;



        }

        // Only a known id gets the directory prefix; an unknown id, for example 19 or 29, returns
        // the empty string, so callers should test for it before loading a file. For example, id 7
        // gives prod_pics\ro-usb-o8-r8.png.
        if (ret != "")
        {
            ret = FILENAME_PROD_PICS_DIR + ret;
        }


        return ret;


    }

    /// <summary>
    /// Log sink for the methods that take a callback; it receives each message as one string.
    /// </summary>
    public delegate void CallbackFunctionLog(String x);
    /// <summary>
    /// Firmware der Sub-Module holt sich  und gibt Version im Format Byte1 = Major, Byte2 = Minor, Byte3 = '.' Byte4 = Build(ASCII) zurück 
    /// und zeigt bei Debug Version einen Warnhinweis
    /// Moduleconfig kann nicht auf eine Debug-Firmware programmiert werden, deshalb muss mittels Registern in 
    /// den Sub-Modulen abgefragt
    /// werden ob es sich um eine Debug-Version handelt
    /// </summary>
    /// <param name="handle">uint handle</param>
    /// <returns>float</returns>
    public static float FirmwareVersionMainModuleGet(UInt32 handle)
    {
        // Passes a null callback, so a register read error ends up in a MessageBox through
        // IsErrorLog.
        return FirmwareVersionMainModuleGetLog(handle, null);
    }

    /// <summary>
    /// Firmware der Sub-Module holt sich  und gibt Version im Format Byte1 = Major, Byte2 = Minor, Byte3 = '.' Byte4 = Build(ASCII) zurück 
    /// und zeigt bei Debug Version einen Warnhinweis
    /// Moduleconfig kann nicht auf eine Debug-Firmware programmiert werden, deshalb muss mittels Registern in 
    /// den Sub-Modulen abgefragt
    /// werden ob es sich um eine Debug-Version handelt
    /// </summary>
    /// <param name="handle">uint handle</param>
    /// <returns>float</returns>
    public static float FirmwareVersionMainModuleGetLog(UInt32 handle, CallbackFunctionLog callbackFunctionLog)
    {
        UInt32 reg;              // Register des Submoduls
        UInt32 regValue;         // Registerwert
        char majorChar;          // Ganzzahl 
        char minorChar;          // Stellen hinter dem Komma
        char buildChar;          // Grad des Builds
        char dummyChar;          // "." als Trennzeichen
        float version;           // Versionsnummer als float
        // Register 0xFFF4 holds the firmware version as four ASCII characters packed into one
        // 32-bit value.
        reg = 0xFFF4;            // Register mit ASCii Codierten Versionsnr. holen

        regValue = DeLib.DeLibNET.DapiReadLong(handle, reg);

        // A driver error and a zero register both give version 0, and 0 fails any positive minimum
        // in FirmwareVersionMainModuleCheckGroesserGleich.
        if (IsErrorLog(callbackFunctionLog) || (regValue == 0))
        {
            version = 0;
        }
        else
        {
            // From the low byte up, the bytes are tens, units, tenths and hundredths: regValue
            // 0x34333231 holds '1','2','3','4', so version = 1*10 + 2 + 3/10 + 4/100 = 12.34.
            // Characters other than digits are not checked and add their distance from '0' to the
            // sum.
            dummyChar = (char)((regValue >> 24) & 0xFF);     // Byte1 im Long => Registerwert
            buildChar = (char)((regValue >> 16) & 0xFF);     // Byte2
            minorChar = (char)((regValue >> 8) & 0xFF);      // Byte3
            majorChar = (char)((regValue >> 0) & 0xFF);      // Byte4
            version = ((majorChar - 0x30) * 10)
                    + (minorChar - 0x30)
                    + (buildChar - 0x30) / (float)10
                    + (dummyChar - 0x30) / (float)100;
            // A '9' in the tens place marks debug firmware; the warning box appears even when a
            // log callback was given, and the version is still returned.
            if (majorChar == '9')
            {
                MessageBox.Show(MSG_WARNING_VERSION_DELIB_MODUL_FW_DEBUG, TITLE_WARNING_VERSION_DELIB_MODUL_FW_DEBUG, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
         

        }
        return version;
    }

    /// <summary>
    /// prüft bei Module fw größer gleich
    /// </summary>
    /// <param name="handle">uint handle</param>
    /// <param name="check">float</param>
    /// <returns>true wenn gültig</returns>
    public static bool FirmwareVersionMainModuleCheckGroesserGleich(UInt32 handle, float check)
    {
        string lStr;
        // Reads through FirmwareVersionMainModuleGet, so a read error shows a DELIB error box
        // before this method's own out-of-date box.
        float lDeLibVersion = FirmwareVersionMainModuleGet(handle);

        if (lDeLibVersion >= check)
        {
            return true;
        }
        else
        {
            // Versions print with two decimals, so 12.3 shows as 12.30; Replace(',', '.') keeps a
            // dot under cultures that use a comma as decimal separator.
            lStr = "Current module firmware " + ((lDeLibVersion.ToString("0.00")).Replace(',', '.')) + " is out of date!\n";
            lStr += "Application requires module firmware " + ((check.ToString("0.00")).Replace(',', '.')) + ".\n";
            lStr += "Please download latest version under\nwww.devices.example/flasher";
            MessageBox.Show(lStr, TITLE_ERROR_VERSION_MODUL_FW, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }



    /// <summary>
    /// prüft bei DLL Datei größer gleich
    /// </summary>
    /// <param name="check">float</param>
    /// <returns>true wenn gültig</returns>
    public static bool FirmwareVersionDELIBCheckGroesserGleich(float check)
    {
        string lStr;
        string lSpuckeSuaba;
        float lDeLibVersion;
        // Part 0 packs the version into hex nibbles, and part 1 carries a beta digit; a beta value
        // above 9 is set to 0, so the beta adds at most 0.009.
        uint lDeLibVersionPart0 = DeLib.DeLibNET.DapiGetDELIBVersion(0, 0); //normaler Wert
        uint lDeLibVersionPart1 = DeLib.DeLibNET.DapiGetDELIBVersion(0, 1); //Beta Wert
        if (lDeLibVersionPart1 > 9) lDeLibVersionPart1 = 0;
        // For example, 0x0215 gives lHigh 2 with remainder 0x15, then lMiddle 1 and lLow 5, so 2 +
        // 0.1 + 0.05 = 2.15; with beta digit 3 it becomes 2.153.
        uint lHigh = lDeLibVersionPart0 / 256;
        lDeLibVersionPart0 -= (lHigh * 256);
        uint lMiddle = lDeLibVersionPart0 / 16;
        lDeLibVersionPart0 -= (lMiddle * 16);
        uint lLow = lDeLibVersionPart0;
        lDeLibVersion = (float)lHigh + (float)lMiddle / 10 + (float)lLow / 100 + (float)lDeLibVersionPart1 / 1000;
        // IsError runs after both version reads, so a failure of either call is reported here,
        // before the comparison.
        DELIB_UTILITIES.IsError();
        if (lDeLibVersion >= check)// PopUp bei fehlerhafter DLL Datei
        {
            return true;
        }
        else
        {
            // The text uses three decimals (#.##0) and drops to two (#.#0) when the third is 0, so
            // 2.150 shows as 2.15 while 2.153 stays as it is; the choice rests on the current
            // version alone and applies to the required version as well.
            lSpuckeSuaba = Convert.ToString(string.Format("{0:#.##0}", ((float)lDeLibVersion)));
            if (lSpuckeSuaba.Substring(lSpuckeSuaba.Length - 1) == "0")
            {
                lStr = "Current DELIB version " + (((Convert.ToString((string.Format("{0:#.#0}", ((float)lDeLibVersion))))).Replace(',', '.'))) + " is out of date!\n";
                lStr += "Application requires version " + (((Convert.ToString((string.Format("{0:#.#0}", ((float)check))))).Replace(',', '.'))) + ".\n";
            }
            else
            {
                lStr = "Current DELIB version " + (((Convert.ToString((string.Format("{0:#.##0}", ((float)lDeLibVersion))))).Replace(',', '.'))) + " is out of date!\n";
                lStr += "Application requires version " + (((Convert.ToString((string.Format("{0:#.##0}", ((float)check))))).Replace(',', '.'))) + ".\n";
            }
            lStr += "Please download latest version under\nwww.devices.example/delib";
            MessageBox.Show(lStr, TITLE_MSG_ERROR_VERSION_DELIB, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }
    
    
    
    
    /// <summary>
    /// CAN-Stick: Akktiviert Einstellungen zur Öffnung des Moduls
    /// </summary>
    /// <param name="handle">uint handle</param>
    public static void OpenModuleActionForCANStick(UInt32 handle, UInt32 ModuleID, CallbackFunctionLog callbackFunctionLog)
    {

        // Only module id 2 needs this preparation, and any other id returns at once; the callback
        // is called directly, so it must not be null when the id is 2.
        if (ModuleID == 2) //CAN-Mini
        {

            // CAN-Stick muss erst vorbereitet werden
            callbackFunctionLog("OpenModuleActionForCANStick - Start");

            // Three 200 ms sleeps on the calling thread separate the steps, so the sequence blocks
            // that thread for at least 600 ms.
            System.Threading.Thread.Sleep(200); // sonst ist device hin ...
            callbackFunctionLog("OpenModuleActionForCANStick - now write byte");
            DeLib.DeLibNET.DapiWriteByte(handle, 0xFFFF0010, 0x47); //sendet ein "G"
            System.Threading.Thread.Sleep(200); // sonst ist device hin ...
            callbackFunctionLog("OpenModuleActionForCANStick - DAPI_SPECIAL_CMD_RESTART_CHECK_MODULE_CONFIG");
            // Special command 15 follows the byte write, and IsErrorLog then reports to the same
            // log an error left by either call.
            DeLib.DeLibNET.DapiSpecialCommand(handle, 15, 0, 0, 0);
            IsErrorLog(callbackFunctionLog);
            System.Threading.Thread.Sleep(200); // sonst ist device hin ...
            callbackFunctionLog("OpenModuleActionForCANStick - ENDE");

        }

    }

    /// <summary>
    /// schreibt ein Special-Command mit Parameter in Register 0xFE02
    /// </summary>
    /// <param name="handle">uint handle</param>
    /// <param name="cmd">uint cmd</param>
    /// <param name="data">uint data</param>
    public static void WER_DAS_BRAUCHT_BITTE_MELDEN____ro_special_cmd_write(UInt32 handle, UInt32 cmd, UInt32 data)
    {
        // Puts the low byte of cmd in bits 0 to 7 and the low byte of data in bits 8 to 15 of the
        // word written to 0xFE02, dropping all higher bits; cmd 0x12 with data 0x34 writes 0x3412.
        DeLib.DeLibNET.DapiWriteWord(handle, 0xFE02, (((cmd & 0xFF) << 0) + ((data & 0xFF) << 8)));
        IsError();
    } // END -- void WER_DAS_BRAUCHT_BITTE_MELDEN____ro_special_cmd_write(UInt32 handle, UInt32 cmd, UInt32 data) 
} // END -- class DELIB_UTILITIES

/// <summary>
/// Groups the helper classes under short nested names, so code can write
/// FENLAVIA.Utility.IsError(); static members of each base class are reachable through the nested
/// name.
/// </summary>
public class FENLAVIA
{
    /// <summary>
    /// Banner, Module and Log only forward their Constructor argument to the base, because C# does
    /// not inherit constructors that take arguments.
    /// </summary>
    public class Banner : DT_Banner
    {
        public Banner(DT_Banner.Constructor constructor) :
            base(constructor)
        {
        }
    }


    public class Module : DT_ModuleSelector
    {
        public Module(DT_ModuleSelector.Constructor constructor) :
            base(constructor)
        {
        }
    }

    public class Log : DT_Log
    {
        public Log(DT_Log.Constructor constructor) :
            base(constructor)
        {
        }
    }

    /// <summary>
    /// The remaining aliases add no members; each compiles only while its base class is not sealed
    /// or static and has an accessible parameterless constructor.
    /// </summary>
    public class Bc : DT_BCFunctions
    {
    }

    public class Reg : DT_RegistryFunctions
    {
    }

    public class Win : DT_WindowsFunctions
    {
    }

    public class Ext : DeLib.DeLibNETExtended
    {
    }

    public class Delib : DeLib.DeLibNET
    {
    }

    /// <summary>
    /// Inside FENLAVIA the names String, Form, Timer and File mean these nested classes, hiding
    /// System.String, System.Windows.Forms.Form, System.Windows.Forms.Timer and System.IO.File for
    /// code written within this class.
    /// </summary>
    public class String : DT_StringUtils
    {
    }

    public class Obj : DT_ClassUtils
    {
    }

    public class Form : DT_FormUtils
    {
    }

    public class Utility : DELIB_UTILITIES
    {
    }

    public class Conv : DT_ConvertUtils
    {
    }

    public class Timer : DT_Timer
    {
    }

    public class Mail : DT_MailUtils
    {
    }

    public class UpdatesCFG : DT_UPDATESCFG_UTILITIES
    {
    }

    public class Submodule : DT_SUBMODULE_UTILITIES
    {
    }

    public class Error : DeLib.DeLibErrorCodes
    {
    }

    public class File : DT_FileUtils
    {
    }

    public class ETH : DT_ETH
    {
    }

    public class E2 : DT_E2Utils
    {
    }

    public class XML_Parser : DT_XML_Parser
    {
    }

    public class XML_Lookup : DT_XML_Filename_Lookup
    {
    }

    public class Validate : DT_ValidationUtils
    {
    }

    public class EmbeddedParameter : DeLibNETEmbeddedParameter
    {
    }


    public class CommunicationParameter : DeLibNETCommunicationParameter
    {
    }

    /// <summary>
    /// Callback reason values start at 0 for banner exit, and the module deselect and select ids
    /// follow in order.
    /// </summary>
    public const int CALLBACK_BANNER_EXIT = 0;
    public const int CALLBACK_MODULE_DESELECT = 1;
    public const int CALLBACK_MODULE_SELECT = 2;
    public const int CALLBACL_MODULE_SEARCH_END = 3;
    public const int CALLBACK_LOG_TEXT_CHANGED = 3;

    /// <summary>
    /// Return codes: 0 means success and 1 means failure.
    /// </summary>
    public const uint RETURN_OK = 0;
    public const uint RETURN_ERROR = 1;

    /// <summary>
    /// A 990x680 main form holds up to four 445x290 sub forms in a two-by-two grid. Columns start
    /// at x 20 and 520 and rows at y 125 and 435, which leaves 55 px between columns (20+445=465)
    /// and 20 px between rows (125+290=415). These are static fields rather than constants, so a
    /// change at run time is seen by every form that reads them.
    /// </summary>
    static public System.Drawing.Size SIZE_MAIN_FORM = new Size(990, 680);

    public static System.Drawing.Size SIZE_SUB_FORM = new Size(445, 290);
    public static System.Drawing.Point LOCATION_LEFT = new System.Drawing.Point(20, 125);
    public static System.Drawing.Point LOCATION_RIGHT = new System.Drawing.Point(520, 125);
    public static System.Drawing.Point LOCATION_BOTTOM_LEFT = new System.Drawing.Point(20, 435);
    public static System.Drawing.Point LOCATION_BOTTOM_RIGHT = new System.Drawing.Point(520, 435);

    /// <summary>
    /// Start-argument strings; the three flags below start as false, and nothing in this class sets
    /// them.
    /// </summary>
    public const string EVNOLIO_START_ARG_PROD = "DED7610LK";
    public const string EVNOLIO_START_ARG_INTERN = "DED1593IT";
    public static bool evnolio_intern = false;
    public static bool is_EVNOLIOInternTest = false;
    public static bool is_EVNOLIOProduction = false;
}
