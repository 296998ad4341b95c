// Stand-in for the vendor's DELIB driver: the DapiInternCommand numbers the callers name.
namespace DeLib
{
    public class DELIB_TYPES
    {
        public const uint GET_MODULENAME = 9;
        public const uint GET_REGISTRY_SUB_KEY = 12;
    }
}
