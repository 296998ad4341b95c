/*
 * Reads and writes per-module settings through DeLib.DeLibNETExtended.DapiInternCommand, choosing
 * the operation by command number and treating any nonzero result as failure. Each write method
 * re-reads the same key and parameter with its matching read method, and reports RETURN_OK only
 * when the value read back equals the value written. GetRegistryCOMPort builds on the word reader:
 * it asks for a key name for the module ID, then reads the numbered Enabled and Port parameters
 * under that key. Every method returns RETURN_OK (0) or RETURN_ERROR (1) instead of throwing,
 * except the port lookup, which returns the port or 0.
 */
using System;


public class DT_RegistryFunctions
{
    /// <summary>
    /// These mirror DT's codes, 0 for success and 1 for error, but the methods below return
    /// DT.RETURN_OK and DT.RETURN_ERROR directly.
    /// </summary>
    private const UInt32 RETURN_OK = DT.RETURN_OK;
    private const UInt32 RETURN_ERROR = DT.RETURN_ERROR;

    /// <summary>
    /// Command numbers that pick the operation DapiInternCommand performs, with a read and a write
    /// command for each value type.
    /// </summary>
    private const UInt32 CMD_REGISTRY_READSTRING = 1;
    private const UInt32 CMD_REGISTRY_WRITESTRING = 2;
    private const UInt32 CMD_REGISTRY_READWORD = 3;
    private const UInt32 CMD_REGISTRY_WRITEWORD = 4;
    private const UInt32 CMD_GET_REGNAME_BY_MODID = 12;

    public class RegistryKey
    {
        public const string USB = "DELIB-CONFIG\\USB\\Config";
    }

    public class RegistryParams
    {
        public const string ENABLED    = "Enabled";
        public const string PORT       = "Port";
        public const string RETRY      = "Retry";
        public const string HOSTNAME   = "Hostname";
        public const string TIMEOUT    = "Timeout";
        public const string ENCRYPTION = "EncryptionType";
        public const string PASSWORD   = "EncryptionPassword";
    }

    // --------------------------------

    // write a string value into the registry and verify it by reading it back
    //
    // CONSTANTS:
    // + reg_key    (string)        - registry key
    // + reg_param  (string)        - registry param
    // + reg_value  (string)        - registry value
    //
    public static UInt32 dt_registry_write_string(string reg_key, string reg_param, string reg_value)
    {
        // The string is sent as bytes, and its byte count is passed as the length argument.
        byte[] value = DT_ConvertUtils.ConvertStringToByteArray(reg_value);
        UInt32 byteCount = 0;
        string reg_value_geschrieben = "";

        // write registry
        if (DeLib.DeLibNETExtended.DapiInternCommand(CMD_REGISTRY_WRITESTRING, reg_key, reg_param, value, (uint)value.Length, ref byteCount) != 0)
            return DT.RETURN_ERROR;

        // check registry (dt_registry_read_string fails on an empty result, so an empty
        // reg_value is not read back)
        if (reg_value == "")
            return DT.RETURN_OK;
        if (dt_registry_read_string(reg_key, reg_param, ref reg_value_geschrieben) != 0)
            return DT.RETURN_ERROR;

        // The value read back must match exactly, since == on strings is ordinal and
        // case-sensitive.
        if (reg_value != reg_value_geschrieben)
            return DT.RETURN_ERROR;

        return DT.RETURN_OK;
    }

    // --------------------------------

    // read a string value from the registry
    //
    // CONSTANTS:
    // + reg_key    (string)        - registry key
    // + reg_param  (string)        - registry param
    // - reg_value  (string)        - registry value
    //
    public static UInt32 dt_registry_read_string(string reg_key, string reg_param, ref string reg_value)
    {
        // initialization
        byte[] value = new byte[256];
        // The 256-byte buffer is the most the read command is told it may fill.
        string dest;
        UInt32 byteCount = 0;


        // read registry
        if (DeLib.DeLibNETExtended.DapiInternCommand(CMD_REGISTRY_READSTRING, reg_key, reg_param, value, (uint)value.Length, ref byteCount) != 0)
            return DT.RETURN_ERROR;

        // store value
        dest = DT_ConvertUtils.ConvertByteArrayToString(value, (uint)value.Length);

        // An empty converted result counts as failure, so a stored empty value and a failed read
        // look the same to the caller.
        if (dest.Length == 0)
            return DT.RETURN_ERROR;

        // reg_value is assigned only on success, so on any error the caller's variable keeps its
        // previous contents.
        reg_value = dest;

        return DT.RETURN_OK;
    }

    // -------------------------------

    // write a word value into the registry and verify it by reading it back
    //
    // CONSTANTS:
    // + reg_key    (string)        - registry key
    // + reg_param  (string)        - registry param
    // + reg_value  (UInt32)        - registry value
    //
    public static UInt32 dt_registry_write_word(string reg_key, string reg_param, UInt32 reg_value)
    {
        // For words, the value travels in the ref argument and the length argument is 0, with this
        // buffer filling the array parameter.
        byte[] bytes = new byte[256];
        UInt32 reg_value_geschrieben = 0;

        // write registry
        if (DeLib.DeLibNETExtended.DapiInternCommand(CMD_REGISTRY_WRITEWORD, reg_key, reg_param, bytes, 0, ref reg_value) != 0)
            return DT.RETURN_ERROR;

        // check registry
        if (dt_registry_read_word(reg_key, reg_param, ref reg_value_geschrieben) != 0)
            return DT.RETURN_ERROR;

        // The written value is confirmed only if the word read back is equal to it, so a failed
        // read or a different stored word both give RETURN_ERROR.
        if (reg_value_geschrieben != reg_value)
            return DT.RETURN_ERROR;

        return DT.RETURN_OK;
    }

    // -------------------------------

    // read a word value from the registry
    //
    // CONSTANTS:
    // + reg_key    (string)        - registry key
    // + reg_param  (string)        - registry param
    // - reg_value  (UInt32)        - registry value
    //
    // RETURN VALUES:
    // + success    (UInt32)        - OK: RETURN_OK, else RETURN_ERROR
    //
    public static UInt32 dt_registry_read_word(string reg_key, string reg_param, ref UInt32 reg_value)
    {
        // The word is returned through the ref argument, and reg_value is not reset here when the
        // command fails.
        byte[] bytes = new byte[256];

        // read registry
        if (DeLib.DeLibNETExtended.DapiInternCommand(CMD_REGISTRY_READWORD, reg_key, reg_param, bytes, 0, ref reg_value) != 0)
            return DT.RETURN_ERROR;

        // No range check is made, so any stored UInt32 is passed through as it is.
        return DT.RETURN_OK;
    }

    // -------------------------------

    // read COM port from registry
    //
    // CONSTANTS
    // + module_id      (UInt32)        - module ID
    // + module_nr      (UInt32)        - module number
    //
    // RETURN VALUES:
    // + success        (UInt32)        - OK: COM port, else: 0
    //
    public static UInt32 GetRegistryCOMPort(UInt32 module_id, UInt32 module_nr)
    {
        byte[] bytes = new byte[256];
        string keyname;
        UInt32 enabled = 0;
        UInt32 port = 0;

        // module_id goes in the ref argument, and the key name comes back in the buffer.
        DeLib.DeLibNETExtended.DapiInternCommand(CMD_GET_REGNAME_BY_MODID, "", "", bytes, (uint)bytes.Length, ref module_id);

        keyname = DT_ConvertUtils.ConvertByteArrayToString(bytes, (uint)bytes.Length);

        // Parameter names carry the module number as a suffix, so module_nr 2 reads "Enabled2" and
        // "Port2". A failed read counts as disabled.
        if (dt_registry_read_word(keyname, RegistryParams.ENABLED + module_nr.ToString(), ref enabled) != DT.RETURN_OK)
            enabled = 0;

        // Only an enabled module reports a port.
        if (enabled != 0)
        {
            if (dt_registry_read_word(keyname, RegistryParams.PORT + module_nr.ToString(), ref port) == DT.RETURN_OK)
            {
                return port;
            }
        }

        // A result of 0 covers a disabled module, a failed read and a missing port alike.
        return 0;
    }
}
