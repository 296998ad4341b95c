/*
 * Declares four plain enumerations; their members take integer values from zero in the order they
 * are declared.
 */
namespace DT_XML_Define
{
    public enum FunctionType
    {
        REGISTER,
        DIRECTORY,
        PARAM, 
        SPECIAL_CMD
    }

    public enum NumericType
    {
        /// <summary>
        /// NONE has value zero, so an unset NumericType reads as NONE.
        /// </summary>
        NONE,
        BIN,
        DEZ,
        HEX
    }
    public enum ParamType
    {
        STRING,
        INTEGER,
        FLOAT,
        CHAR,
        BOOL,
        TCP_PORT,
        IP_ADDR,
        MAC_ADDR
    }
    public enum RegisterLength
    {
        /// <summary>
        /// BYTE is value zero and the enum's default.
        /// </summary>
        BYTE,
        WORD,
        LONG,
        LONGLONG,
    }
}
