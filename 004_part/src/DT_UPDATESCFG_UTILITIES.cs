/*
 * Maps module IDs to firmware file names and compares a module's running firmware version with the
 * version recorded for that file in updates.cfg under the flash files directory.
 * FirmwareVersionCheckIfUpToDateLog is the entry point. It reads the main module's version through
 * DELIB and asks FirmwareVersionUpdatesCfgGetCheckAndUpdate for the listed version. It can then
 * repeat the comparison for up to 16 submodules. In the two test/production modes that helper also
 * mails reports and can rewrite the updates.cfg entry when the running firmware is newer. The
 * result is true when nothing newer is listed; otherwise a summary goes to the log callback or a
 * message box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;

using DeLib;

/// <summary>
/// Holds only static helpers. The one shared resource is the updates.cfg file, which is read on
/// each lookup and rewritten by the set helper.
/// </summary>
public class DT_UPDATESCFG_UTILITIES
{
    /// <summary>
    /// Looks up the flash file name for a module or submodule ID; that name is also the key
    /// searched for in updates.cfg. Several IDs share one file; for example, 5 and 7 both give the
    /// same RS232 file. An unknown ID or 0 gives an empty string, so the cfg lookup for it normally
    /// finds nothing and yields 0.
    /// </summary>
    public static string GetFlashFirmwareFileName(uint moduleID)
    {
        switch (moduleID)
        {
            //RO-Module
            case 11:    return "ro_cpu1_can_fw.mot";
            case 5:     return "ro_cpu1_rs232_fw.mot";
            case 7:     return "ro_cpu1_rs232_fw.mot";
            case 8:     return "ro_cpu_eth_fw.dfw";
            case 26:    return "ro_cpu-eth-lc_fw.hex";
            case 25:    return "ro_cpu2_fw.hex";
            case 24:    return "ro_cpu2_fw.hex";
            case 33:    return "net_cpu-eth-lc_fw.hex";
            case 31:    return "net_cpu-eth-lc_fw.hex";

        // USB-Module   
            case 1:     return "usb_controller_8_fw.mot";
            case 2:     return "usb_can_stick_fw.mot";
            case 37:    return "usb_canopen_stick_fw.mot";
            case 3:     return "usb_logi36_fw.mot";
            case 6:     return "usb_logi36_fw.mot";
            case 9:     return "usb_mini_stick_fw.mot";
            case 10:    return "usb_logi18_fw.mot";
            case 12:    return "usb_spi_mon_fw.mot";
            case 13:    return "usb_watchdog_stick_fw.mot";
            case 14:    return "usb_o8_r8_fw.mot";

            // old HEAD-Modules
            case 15:    return "bs_usb_8_16_32_fw.mot";
            case 16:    return "bs_usb_8_16_32_fw.mot";
            case 17:    return "bs_usb_8_16_32_fw.mot";
            case 20:    return "bs_usb_8_16_32_fw.mot";

        // Adapter-Module
            case 22:    return "bs_adapt-eth_fw.hex";
            case 18:    return "usb-ttl64_fw.hex";

        // Eth-Module
            case 27:    return "eth_o8_r8_fw.hex";
            case 28:    return "eth_o4_r4_adda_fw.hex";
            case 30:    return "eth_ttl_64_fw.hex";
 
            case 38:    return "eth-lc-cust0_fw.hex";

        // PNET Devices
            case 32:    return "net_cpu-eth-lc_fw.hex";

        // RO-Submodules
            case 65282: return "ro_ad16_dac4_fw.mot";
            case 65283: return "ro_da2_fw.mot";
            case 65284: return "ro_stepper2_fw.srec";
            case 65285: return "ro_ox_rx_fw.mot";
            case 65286: return "ro_pt100_fw.hex";
            case 65287: return "ro_cnt8_fw.hex";

            case 65040: return "net-dev-o8-r8_fw.hex";
            case 65041: return "net-dev-ad-da-tr4_fw.hex";
            case 65043: return "net-dev-ad16_fw.hex";
            case 65042: return "net-dev-temp_fw.hex";

            case 16973328: return "cos-o8-r8_fw.hex";
            case 16973329: return "cos-ad-da-tr4_fw.hex";
            case 16973331: return "cos-ad16_fw.hex";
            case 16973330: return "cos-temp_fw.hex";

            // The default label shares this block with case 0, so any unlisted ID falls through to
            // the empty name.
            default:
            case 0:
                {
                    return "";
                }
        }
    }
    /// <summary>
    /// This is a relative path, so it resolves against the process's current working directory;
    /// FILENAME_UPDATES_CFG is built on it.
    /// </summary>
    public const string FILENAME_FLASH_FILES_DIR = "flash_files\\";
    public const string FILENAME_UPDATES_CFG     = FILENAME_FLASH_FILES_DIR + "updates.cfg";

    /// <summary>
    /// Returns the version listed for the module's firmware file. It returns 0 when the file can't
    /// be read, no line matches, or the version field doesn't parse. Each line is split on ';': the
    /// first field is compared exactly with GetFlashFirmwareFileName and the second is parsed with
    /// invariant culture, so "1.23" reads as 1.23 whatever the system locale. The first matching
    /// line wins.
    /// </summary>
    private static float FirmwareVersionUpdatesCfgGet(uint moduleID)
    {
        string[] LineBuffer;
        // UPDATES.CFG without path
        if (1 != DT_FileUtils.ReadFromFile(FILENAME_UPDATES_CFG, out LineBuffer))
        {
            for (int i = 0; i < LineBuffer.Length; i++)
            {
              // Blank lines are skipped before splitting and comparing.
              if (LineBuffer[i] != "")
              {
                 if (LineBuffer[i].Split(';')[0] == GetFlashFirmwareFileName(moduleID))
                 {
                     float retVal;
                     if (Single.TryParse(LineBuffer[i].Split(';')[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out retVal))
                     {
                        return retVal;
                     }
                     else
                     {
                        return 0;
                     }
                 }
              }
            }

            return 0; // not found
        }
        else
        {
            return 0; // ERROR
        }
    }

    /// <summary>
    /// Replaces the version in the module's updates.cfg line and writes the whole file back.
    /// Returns 0 on success and 1 when the file can't be read or has no line for the module; the
    /// missing-line case is also shown in a message box. Only the first matching line is changed.
    /// </summary>
    private static float FirmwareVersionUpdatesCfgSet(uint moduleID, float fwVersion)
    {
        string[] LineBuffer;
        if (1 != DT_FileUtils.ReadFromFile(FILENAME_UPDATES_CFG, out LineBuffer))
        {
            for (int i = 0; i < LineBuffer.Length; i++)
            {
                if (LineBuffer[i] != "")
                {  
                    if (LineBuffer[i].Split(';')[0] == GetFlashFirmwareFileName(moduleID))
                    {
                        // The line is rebuilt as "name;version;" with two decimals, so any fields
                        // after the version are dropped; for example, 1.5 becomes "name;1.50;".
                        LineBuffer[i] = LineBuffer[i].Split(';')[0] + ";" + fwVersion.ToString("0.00") + ";";
                        // ToString uses the current culture, which may write a decimal comma.
                        // Swapping it to a dot keeps the value readable by the invariant-culture
                        // parse in the get helper.
                        LineBuffer[i] = LineBuffer[i].Replace(',', '.');

                        // Every line is written back in order. The first call passes false and all
                        // later calls pass true, so the first write starts the file afresh and the
                        // rest follow it.
                        for (int n = 0; n < LineBuffer.Length; n++)
                        {
                            if (n == 0)
                            {
                                DT_FileUtils.WriteToFile(FILENAME_UPDATES_CFG, LineBuffer[n], false);
                            }
                            else
                            {
                                DT_FileUtils.WriteToFile(FILENAME_UPDATES_CFG, LineBuffer[n], true);
                            }
                        }

                        return 0; // OK
                    }
                }
            }

            MessageBox.Show("Update.cfg: module \"" + GetFlashFirmwareFileName(moduleID) + "\" could not be found");
            return 1; // ERROR
        }
        else
        {
            return 1; // ERROR
        }
    }

    /// <summary>
    /// Returns the updates.cfg version for moduleID rounded to two decimals, where 0 means no
    /// usable entry. When neither flag is set, it only reads. With a flag set, it builds a report
    /// header and takes the first case that matches: a missing entry, running firmware at 90 or
    /// above reported as a debug build, or running firmware newer than the listed one. In the newer
    /// case, intern-test mode rewrites the entry at once while production mode asks first. After a
    /// rewrite, the running version is returned.
    /// </summary>
    public static float FirmwareVersionUpdatesCfgGetCheckAndUpdate(uint moduleID, float fw_akt, bool isEVNOLIOInternTest, bool isEVNOLIOProduktion)
    {
        string retText = "";

        float fw_new = FirmwareVersionUpdatesCfgGet(moduleID);

        // Both values are rounded to two places, the precision written into updates.cfg, before
        // they are compared.
        fw_new = (float)Math.Round(fw_new, 2);
        fw_akt = (float)Math.Round(fw_akt, 2);

        // Update "updates.cfg" if necessary 
        //-----------------------------------
        if (isEVNOLIOProduktion || isEVNOLIOInternTest)
        {
            // These version values are fetched only for the report text below.
            uint LibVersion = DeLibNET.DapiGetDELIBVersion(0, 0);
            uint LibSubVersion = DeLibNET.DapiGetDELIBVersion(0, 1);
            uint LibVersion32Bit = DeLibNET.DapiGetDELIBVersion(1, 0);

            if (isEVNOLIOInternTest)
            {
                retText = retText + "EVNOLIO INTERN Test " + "\n";
            }

            if (isEVNOLIOProduktion)
            {
                retText = retText + "EVNOLIO PRODUKTION PRODUKTION PRODUKTION PRODUKTION PRODUKTION " + "\n";
            }

            retText = retText + "===================================================================" + "\n";
            retText = retText + "EVNOLIO Software:" + "\n";
            retText = retText + "User:" + WindowsIdentity.GetCurrent().Name + "\n";
            // The version is printed in hex with a dot after the first digit; for example, 0x123
            // gives "123" and then "1.23".
            retText = retText + "DELIB " + String.Format("{0:x}", LibVersion).ToString().Insert(1, ".") + "Sub:" + Convert.ToString(LibSubVersion) + "\n";
            retText = retText + "DELIB:" + LibVersion32Bit + " Bit" + "\n";
            retText = retText + "\n\n";

            // This case is checked first, so a missing entry is reported even when the running
            // firmware is at 90 or above.
            if (fw_new == 0)
            {
                retText = retText + "Flash-Filename: \"" + GetFlashFirmwareFileName(moduleID) + "\" not found in updates.cfg" + "\n";
                retText = retText + "moduleID=" + moduleID;
                DT_MailUtils.SendMail("qa@vendor.example", "Flasher-UPDATES.CFG Eintrag nicht gefunden", retText);
                DT_MailUtils.SendMail("dev@vendor.example", "Flasher-UPDATES.CFG Eintrag nicht gefunden", retText);

                MessageBox.Show(retText);
            }
            else if (fw_akt >= 90)
            {
                retText = retText + "Flash-Filename:      \"" + GetFlashFirmwareFileName(moduleID) + "\" ist eine DEBUG-Version";
   
                DT_MailUtils.SendMail("qa@vendor.example", "Flasher-DEBUG VERSION", retText);

                MessageBox.Show(retText);
            }
            // Update it
            else if (fw_akt > fw_new && isEVNOLIOInternTest)
            {
                retText = retText + "Flash-Filename:         " + GetFlashFirmwareFileName(moduleID) + "\n";
                retText = retText + "updates.cfg               FW: " + fw_new.ToString("0.00").Replace(',', '.') + "\n";
                retText = retText + "Module                    FW: " + fw_akt.ToString("0.00").Replace(',', '.') + "\n\n";
                retText = retText + "Auto update Version to update.cfg !!!" + "\n\n";

                DT_MailUtils.SendMail("qa@vendor.example", "Flasher-UPDATES.CFG INFO", retText);

                MessageBox.Show(retText);

                FirmwareVersionUpdatesCfgSet(moduleID, fw_akt);

                // Returning the running version lets the caller see the module as current after
                // the rewrite.
                fw_new = fw_akt;
            }
            // Update it
            else if (fw_akt > fw_new && isEVNOLIOProduktion)
            {
                retText = retText + "Flash-Filename:         " + GetFlashFirmwareFileName(moduleID) + "\n";
                retText = retText + "updates.cfg               FW: " + fw_new.ToString("0.00").Replace(',', '.') + "\n";
                retText = retText + "Module                    FW: " + fw_akt.ToString("0.00").Replace(',', '.') + "\n\n";
                retText = retText + "UPDATE Version to update.cfg?" + "\n\n";

                DT_MailUtils.SendMail("qa@vendor.example", "Flasher-UPDATES.CFG INFO", retText);
                DT_MailUtils.SendMail("dev@vendor.example", "Flasher-UPDATES.CFG INFO", retText);

                // The dialog blocks until the user answers. Only Yes rewrites updates.cfg; No is
                // mailed as a separate report, and fw_new keeps the listed version.
                DialogResult dr = MessageBox.Show(retText, "Current FW is newer than updates.cfg", MessageBoxButtons.YesNo);

                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    FirmwareVersionUpdatesCfgSet(moduleID, fw_akt);

                    fw_new = fw_akt;
                }
                else
                {
                    retText = retText + "BENUTZER SAGT ZUM UPDATEN - NEIN !!!!";

                    DT_MailUtils.SendMail("qa@vendor.example", "Flasher-UPDATES.CFG BENUTZER SAGT NEIN", retText);
                }
            }
        }

        return fw_new;
    }



    /// <summary>
    /// Checks if the Firmware-Version of the module is up to date.
    /// If not it shows a message-box.
    /// Bool: isEVNOLIOInternTest = False; Normaly set to FALSE!
    /// If TRUE: if FW is newer than current update.cfg --> update update.cfg
    /// Bool: isEVNOLIOProduktion = False; Normaly set to FALSE!
    /// If TRUE: if FW is newer than current update.cfg --> MessageBox asking for update.cfg update
    /// </summary>
    public static bool FirmwareVersionCheckIfUpToDate(uint handle, uint moduleID, bool CheckSubmodules, bool isEVNOLIOInternTest, bool isEVNOLIOProduktion)
    {
       // Passes a null callback, so nothing is logged and an outdated-firmware summary is shown in
       // a message box instead.
       return DT_UPDATESCFG_UTILITIES.FirmwareVersionCheckIfUpToDateLog(handle, moduleID, CheckSubmodules, isEVNOLIOInternTest, isEVNOLIOProduktion, null);
    }
    /// <summary>
    /// Returns false when the handle is 0, when the main module reports firmware 0, or when
    /// updates.cfg lists a newer version for the main module or any scanned submodule; otherwise it
    /// returns true. A moduleID of 0 is replaced by an ID read from the device. Each step is echoed
    /// to callbackFunctionLog when one is given.
    /// </summary>
    public static bool FirmwareVersionCheckIfUpToDateLog( uint handle, uint moduleID, bool CheckSubmodules, bool isEVNOLIOInternTest, bool isEVNOLIOProduktion, DELIB_UTILITIES.CallbackFunctionLog callbackFunctionLog)
    {
        if (0 == moduleID)
        {
          if (callbackFunctionLog != null)
          {
              callbackFunctionLog("FWChkUpToDa moduleID=0 -> execute now:DapiSpecialCommand(handle, FENLAVIA.Delib.DAPI_SPECIAL_CMD_GET_MODULE_CONFIG, FENLAVIA.Delib.DAPI_SPECIAL_GET_MODULE_CONFIG_PAR_MODULE_ID");
          }
          // The device's answer replaces moduleID and is used for both the cfg lookup and the
          // module-name query below.
          moduleID = DeLibNET.DapiSpecialCommand(handle, 1, 17, 0, 0);
          DELIB_UTILITIES.IsErrorLog(callbackFunctionLog);
        }

        if ( 0 == handle)
        {
           if (callbackFunctionLog != null)
           {
              callbackFunctionLog("FWChkUpToDa ERROR: handle=0");
            }
            return false;
        }

        string strText               = "";
        float fw_akt                 = DELIB_UTILITIES.FirmwareVersionMainModuleGetLog( handle, callbackFunctionLog );
         
        // A version of 0 is taken as a failed read; compared against it, any listed version above
        // 0 would count as newer.
        if (0 == fw_akt)
        {
           if (callbackFunctionLog != null)
           {
               callbackFunctionLog("FWChkUpToDa ERROR: Module-FW = 0");
           }

            return false;
        }

        // Depending on the two flags, this call may mail, prompt or rewrite updates.cfg. A result
        // of 0 means no entry, which the comparison below treats as up to date.
        float fw_new = DT_UPDATESCFG_UTILITIES.FirmwareVersionUpdatesCfgGetCheckAndUpdate(moduleID, fw_akt, isEVNOLIOInternTest, isEVNOLIOProduktion);
        if (callbackFunctionLog != null)
        {
            callbackFunctionLog("FWChkUpToDa fw_new = " + fw_new);
        }

        byte[] out_buffer = new byte[256];
        string str_null = "";
         /*---------------------
         Check modulname
         ---------------------*/
         DeLibNETExtended.DapiInternCommand(9,
                                            str_null, str_null,
                                            out_buffer, (uint)out_buffer.Length,
                                            ref moduleID);

         string Modulname = DT_ConvertUtils.ConvertByteArrayToString(out_buffer, (uint)out_buffer.Length);

        // The header always says newer firmware is available, but the text is shown or logged only
        // when retVal ends up false.
        strText = "Modul-Name: " + Convert.ToString(Modulname) + "\n\n";
        strText += "Newer Firmware is available" + "\n\n";

        bool retVal = true;

        // Versions are compared in hundredths truncated to int. For example, listed 3.00 against
        // running 2.50 gives 300 > 250, so the module is outdated. A listing of 0 never marks it
        // outdated.
        if (fw_new != 0 && ((int)(fw_new * 100)) > ((int)(fw_akt * 100)))
        {
            strText += "Main Module: " + "\n";
            strText = strText + "Current Firmware: " + fw_akt.ToString("0.00").Replace(',', '.') + "\n";
            strText = strText + "Newer   Firmware: " + fw_new.ToString("0.00").Replace(',', '.') + "\n";

            retVal = false;
        }
        else
        {
            strText += "Main Module: ";
            strText = strText + "Current Firmware: " + fw_akt.ToString("0.00").Replace(',', '.') + " - is up to date" + "\n";
        }

        if (CheckSubmodules)
        {
            if (DT_SUBMODULE_UTILITIES.MainModuleSupportsSubmodules(handle))
            {
                DeLibNET.DapiSpecialCommand(handle, 14, 0, 0, 0);
                DELIB_UTILITIES.IsError();

                uint BreakWhile = 0;

                Boolean Found = false;
                Int32 subModuleNr = 0;
                // Visits submodule numbers 0 through 15; Found is set once subModuleNr reaches 16,
                // which ends the loop.
                do
                {
                    DT_SUBMODULE_UTILITIES.SubmoduleInfos submodInfos = DT_SUBMODULE_UTILITIES.SubmoduleGetInfos(handle, (uint)subModuleNr, false);
                    // Slots whose scan fails add nothing to the text. A submodule without a CPU is
                    // listed but never compared.
                    if (submodInfos.ScanOK)
                    {
                        strText = strText + "Submodule: " + subModuleNr + " Name: " + submodInfos.Name + " - ";

                        if (submodInfos.WithoutCPU)
                        {
                            strText += "without FW";
                            strText += "\n";
                        }
                        else
                        {
                            strText = strText + "FW:" + submodInfos.FirmwareCurrent.ToString("0.00").Replace(',', '.');

                            // Each submodule is looked up by its BootloaderID, and the same mail,
                            // prompt and rewrite rules run for it as for the main module.
                            float fw_newSubmod = DT_UPDATESCFG_UTILITIES.FirmwareVersionUpdatesCfgGetCheckAndUpdate(submodInfos.BootloaderID, submodInfos.FirmwareCurrent, isEVNOLIOInternTest, isEVNOLIOProduktion);
                            // This uses the same hundredths comparison as the main module, with
                            // unsigned casts. A single outdated submodule is enough to make the
                            // result false.
                            if (fw_newSubmod != 0 && ((UInt32)(fw_newSubmod * 100)) > ((UInt32)(submodInfos.FirmwareCurrent * 100)))
                            {
                                strText = strText + " * Newer: " + fw_newSubmod.ToString("0.00").Replace(',', '.');

                                retVal = false;
                            }
                            strText += "\n";
                        }
                    }
                    subModuleNr++;

                    if (subModuleNr >= 16)
                    {
                        Found = true;
                    }
                    if (BreakWhile != 0)
                    {
                        Found = true;
                    }
                }
                while (Found == false);
            }
        }

        // The log callback takes precedence: when one is present, no message box appears.
        if (false == retVal)
        {
          if (callbackFunctionLog != null)
          {
              callbackFunctionLog(strText);
          }
          else
          {
              MessageBox.Show(strText);
          }  
        }

        return retVal;
    }
}
