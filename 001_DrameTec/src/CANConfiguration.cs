/// <summary>
/// CAN configuration of a module: the values FormMain maps to and from the module's EEPROM image
/// (MemoryToConfig / ConfigToMemory) and stores as XML in a .ccf file. The edit forms
/// (FormConfigStd/IO/TX/RX) change it in place. All values are the stored codes, not texts.
/// </summary>
public class CANConfiguration
{
    /// <summary>
    /// file marker, FormMain.DT_DATA_TYPE
    /// </summary>
    public string data_type;

    /// <summary>
    /// file format version, FormMain.VERSION_CAN_CONFIG_FILE
    /// </summary>
    public float data_version;

    // General (0x7D0, 0x7D1, 0x7D8, 0x7DC)
    //--------------------------------------
    /// <summary>
    /// index of FormConfigStd.cob_std_baudrate
    /// </summary>
    public uint baudrate;

    /// <summary>
    /// 0 = 11 bit, 1 = 29 bit identifier
    /// </summary>
    public uint extID;

    /// <summary>
    /// identifier the module listens to
    /// </summary>
    public uint canID;

    /// <summary>
    /// identifier the module answers with
    /// </summary>
    public uint responseID;

    // I/O (0x7A4 - 0x7AC)
    //--------------------------------------
    /// <summary>
    /// 0, 5 or 10 (FormMain.ADFilterToIndex)
    /// </summary>
    public uint ad_filter;

    /// <summary>
    /// range code (FormMain.ADDA_RangeToIndex)
    /// </summary>
    public uint ad_range;

    /// <summary>
    /// range code (FormMain.ADDA_RangeToIndex)
    /// </summary>
    public uint da_range;

    /// <summary>
    /// index of FormConfigIO.cob_io_counter_mode
    /// </summary>
    public uint cnt16_mode;

    /// <summary>
    /// mode (low nibble) and submode (high nibble), FormMain.Cnt8ModeToIndex / Cnt8SubModeToIndex
    /// </summary>
    public uint cnt8_mode;

    /// <summary>
    /// filter index in bits 12-15
    /// </summary>
    public uint cnt8_filter;

    /// <summary>
    /// index of FormConfigIO.cob_io_output_timeout
    /// </summary>
    public uint timeout;

    /// <summary>
    /// TX messages (0x780 + 8 * i)
    /// </summary>
    public CANConfigurationTX[] TX;

    /// <summary>
    /// RX messages (0x760 + 8 * i)
    /// </summary>
    public CANConfigurationRX[] RX;

    /// <summary>
    /// 
    /// </summary>
    public CANConfiguration()
    {
        TX = new CANConfigurationTX[4];
        RX = new CANConfigurationRX[4];
        for (int i = 0; i < 4; i++)
        {
            TX[i] = new CANConfigurationTX();
            RX[i] = new CANConfigurationRX();
        }
    }
}

/// <summary>
/// one TX message of the module
/// </summary>
public class CANConfigurationTX
{
    public bool active;

    /// <summary>
    /// 0 = timed, 1 = on RX event, 2 = FAP
    /// </summary>
    public uint triggermode;

    public uint extID;

    public uint canID;

    /// <summary>
    /// low nibble = unit (1 = 1 ms, 2 = 10 ms, 3 = 100 ms, 4 = 1000 ms), high nibble = count
    /// </summary>
    public uint interval;

    /// <summary>
    /// index of FormConfigTX.cob_tx_data + 1
    /// </summary>
    public uint data;
}

/// <summary>
/// one RX message of the module
/// </summary>
public class CANConfigurationRX
{
    public bool active;

    public uint extID;

    public uint canID;

    /// <summary>
    /// index of FormConfigRX.cob_rx_data + 1
    /// </summary>
    public uint data;
}
