/*
 * Reads and writes text and number parameters under a key through DeLib's DapiInternCommand and
 * reports results as RETURN_OK or RETURN_ERROR instead of throwing. Each write is followed by a
 * read of the same parameter, and the write succeeds only if the value read back matches exactly.
 * GetRegistryCOMPort builds on the number reader: it first asks the driver for a key text for the
 * module id, then reads that module's numbered Enabled and Port parameters under it.
 */
using System.Linq;

public class DT_RegistryFunctions
{
	// globals
	private const uint RETURN_OK	= 0x00;
	private const uint RETURN_ERROR = 0x01;

	public class RegistryKey
	{
	    public const string USB				= @"DELIB-CONFIG\USB\Config";
	}

	public class RegistryParams
	{
        /// <summary>
        /// These names serve as prefixes; GetRegistryCOMPort appends the module number, so module 3
        /// reads "Enabled3" and "Port3".
        /// </summary>
        public const string ENABLED             = "Enabled";
        public const string PORT                = "Port";
        public const string RETRY               = "Retry";
        public const string HOSTNAME            = "Hostname";
        public const string TIMEOUT             = "Timeout";
        public const string ENCRYPTION          = "EncryptionType";
        public const string PASSWORD            = "EncryptionPassword";
	}

	// Write a string value in the registry and verify that we can read this exact value
	public static uint dt_registry_write_string(string reg_key, string reg_param, string reg_value)
	{
        byte[] l_reg_value = DT_ConvertUtils.ConvertStringToByteArray(reg_value);

        uint status = 0;
        string l_new_reg_value = "";

        // The whole converted byte array is passed together with its length, and a driver failure
        // returns before any read-back is attempted.
        if (DeLib.DeLibNETExtended.DapiInternCommand(	2, reg_key, 
                                                        reg_param, l_reg_value, (uint)l_reg_value.Length, 
                                                        ref status) != RETURN_OK) 
			return RETURN_ERROR; 

		// now read the string and test its value
        if (dt_registry_read_string(reg_key, reg_param, ref l_new_reg_value) != RETURN_OK)
			return RETURN_ERROR; 

        // The comparison is exact and case-sensitive. Writing an empty string can never pass,
        // because the read rejects empty text.
        if (reg_value != l_new_reg_value)
			return RETURN_ERROR;

		return RETURN_OK; 
	} 	

	// Read a string value from the registry
	public static uint dt_registry_read_string (string reg_key, string reg_param, ref string reg_value)
	{
        // The driver receives this fixed 256-byte buffer and its length as the space available for
        // the value.
        byte[] l_reg_value = new byte[256];
        string l_rval;

        uint status = 0;

        if (DeLib.DeLibNETExtended.DapiInternCommand(1, reg_key, reg_param, 
                                                     l_reg_value, (uint)l_reg_value.Length, ref status) != RETURN_OK)
			return RETURN_ERROR; 

        l_rval = DT_ConvertUtils.ConvertByteArrayToString(l_reg_value, ((uint)l_reg_value.Length));
        
        // Verify rval
        if (l_rval.Length == 0)
            return RETURN_ERROR;
            
        reg_value = l_rval;
        
        return RETURN_OK;
	}


	// Write a doubleword value in the registry and verify that we can read this exact value
	public static uint dt_registry_write_word (string reg_key, string reg_param, uint reg_value)
	{
        byte[] l_dummy_buffer = new byte[256];
        uint l_new_reg_value = 0;

		// The number travels through the ref argument, so the buffer is only a placeholder passed
		// with length 0.
		if (DeLib.DeLibNETExtended.DapiInternCommand (4, reg_key, reg_param, 
                                                      l_dummy_buffer, 0, ref reg_value) != RETURN_OK)
			return RETURN_ERROR; 

		// now read the value and test it
        if (dt_registry_read_word(reg_key, reg_param, ref l_new_reg_value) != RETURN_OK)
			return RETURN_ERROR; 

		if (l_new_reg_value != reg_value)
			return RETURN_ERROR;

		return RETURN_OK; 
	} 

	// Read a doubleword value from the registry
	public static uint dt_registry_read_word (string reg_key, string reg_param, ref uint reg_value)
	{
        byte[] l_dummy_buffer = new byte[256];

		if (DeLib.DeLibNETExtended.DapiInternCommand(3, reg_key, reg_param, 
                                                     l_dummy_buffer, 0, ref reg_value) != RETURN_OK)
		{
			return RETURN_ERROR; 
		}

		return RETURN_OK;
	}

    //* *****************************************************************************
	//*
	//* PURPOSE: Get the com port
	//*
	//* INPUT:   module identifier
	//*          module number
	//*
	//* OUTPUT:	 port number, 0 if the module is disabled or no port is set
	//*
	//******************************************************************************
    public static uint GetRegistryCOMPort(uint module_id, uint module_nr)
	{
        byte[] l_rval = new byte[256];
        string l_reg_key;
		uint l_rwPort = 0;
		uint l_rwEnable = 0;

        // The driver's result is not checked here; the text it puts in l_rval becomes the key for
        // both reads below.
        DeLib.DeLibNETExtended.DapiInternCommand(12, "", "", l_rval, (uint)l_rval.Length, ref module_id);

        l_reg_key = DT_ConvertUtils.ConvertByteArrayToString(l_rval, (uint)l_rval.Length);
		// A failed read counts as disabled, so nothing more is read for that module.
		if (dt_registry_read_word(l_reg_key, RegistryParams.ENABLED + module_nr.ToString(), ref l_rwEnable) != RETURN_OK)
		    l_rwEnable = 0;

		if (l_rwEnable != 0)
		{
            // A failed Port read also ends in 0, so callers cannot tell a disabled module from one
            // without a readable port.
            if (dt_registry_read_word(l_reg_key, RegistryParams.PORT + module_nr.ToString(), ref l_rwPort) == RETURN_OK)
                return l_rwPort;
        }

		return 0; 
	}
}
