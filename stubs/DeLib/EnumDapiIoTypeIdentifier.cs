// Stand-in for the vendor's DELIB driver (namespace DeLib): the I/O type numbers that
// FormConfigIONamesUtils compares with ModuleIO.io_type, so they carry the same values as IO_TYPE
// (002 FormMain.Data.cs: TTL I/O is 10 and has no name here).
namespace DeLib
{
    public enum EnumDapiIoTypeIdentifier
    {
        DAPI_IO_TYPE_IO_DI = 0,
        DAPI_IO_TYPE_IO_COUNTERIN = 1,
        DAPI_IO_TYPE_IO_COUNTERIN48 = 2,
        DAPI_IO_TYPE_IO_DI_FF = 3,
        DAPI_IO_TYPE_IO_DO = 4,
        DAPI_IO_TYPE_IO_DO_TIMER = 5,
        DAPI_IO_TYPE_IO_AI = 6,
        DAPI_IO_TYPE_IO_AO = 7,
        DAPI_IO_TYPE_IO_OUTPUT_PWM = 8,
        DAPI_IO_TYPE_IO_TEMP = 9,
        DAPI_IO_TYPE_IO_COUNTEROUT32 = 11,
        DAPI_IO_TYPE_IO_STEPPER = 12
    }
}
