/*
 * Programming (flashing) the firmware of a main module through the driver, the same way the
 * flasher programs a submodule. The module must be closed while it is programmed.
 * Result codes: 1 device could not be opened, 2 flash file not found, 3 flash data error,
 * 4 sync error while flashing, 100 OK.
 */
using System;
using System.IO;
using System.Text;
using DeLib;

public class DT_FLASH_UTILITIES
{
    public const uint FLASH_RESULT_FILE_NOT_FOUND = 2;
    public const uint FLASH_RESULT_OK = 100;
    private const uint PROG_TARGET_MAIN_MODULE = 0;     // submodule n is target n + 16
    private const uint PROG_MODE = 3;
    private const uint TIME_MS_MODULE_RESTART = 1000;

    // flashes flash_files\<firmware file of moduleID> into module moduleID/moduleNr; debugMode
    // (0 or 0x8000) is ORed into the programming mode. Every state text goes to log, the percent
    // done to progress, and sleep waits for the module to restart after success.
    public static uint FlashModuleFunction(uint moduleID, uint moduleNr, uint debugMode, DELIB_UTILITIES.CallbackFunctionLog log, Action<uint> progress, Action<uint> sleep)
    {
        uint return_value;
        uint prog_handle;
        uint progress_percent = 0;
        StringBuilder text = new StringBuilder(255);
        string filename = DT_UPDATESCFG_UTILITIES.FILENAME_FLASH_FILES_DIR + DT_UPDATESCFG_UTILITIES.GetFlashFirmwareFileName(moduleID);

        log("Filename= " + filename);
        if (!File.Exists(filename.Replace('\\', Path.DirectorySeparatorChar)))
        {
            return FLASH_RESULT_FILE_NOT_FOUND;
        }

        prog_handle = DeLibNETExtended.DapiProgDevice(moduleID, moduleNr, PROG_TARGET_MAIN_MODULE, PROG_MODE | debugMode, filename, 0);
        do
        {
            return_value = DeLibNETExtended.DapiProgDeviceNextState(prog_handle, text, (uint)text.Capacity, ref progress_percent);
            log(text.ToString());
            if (progress_percent > 100) progress_percent = 100;
            progress(progress_percent);
        }
        while (return_value == 0);
        DELIB_UTILITIES.IsErrorLog(log);

        if (return_value == FLASH_RESULT_OK)
        {
            sleep(TIME_MS_MODULE_RESTART);
        }
        return return_value;
    }
}
