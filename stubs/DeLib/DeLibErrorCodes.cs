// Stand-in for the vendor's DELIB driver (namespace DeLib): the error codes this stand-in sets.
// DapiGetLastError returns one of them, DapiGetLastErrorText the text that came with it.
namespace DeLib
{
    public class DeLibErrorCodes
    {
        public const uint DAPI_ERR_NONE = 0x000;
        public const uint DAPI_ERR_DEVICE_NOT_FOUND = 0x101;
        public const uint DAPI_ERR_ILLEGAL_HANDLE = 0x102;
        public const uint DAPI_ERR_COMMAND_NOT_SUPPORTED = 0x103;
        public const uint DAPI_ERR_ILLEGAL_PARAMETER = 0x104;
        public const uint DAPI_ERR_FILE_NOT_FOUND = 0x105;
        public const uint DAPI_ERR_REGISTRY = 0x106;
        public const uint DAPI_ERR_STATE_FILE = 0x107;

        /// <summary>The module reports a register access outside its register map (DT_ModuleInfo expects it at 0xEF00).</summary>
        public const uint DAPI_ERR_DEV_IO_REGISTER = 0x331;
    }
}
