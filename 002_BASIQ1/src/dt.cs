/*
 * Collects shared return codes, callback numbers, and layout and timing constants, and exposes the
 * tool's helper classes under short nested names such as DT.Reg or DT.Conv. The empty nested
 * subclasses add no members, so each base's static members can be reached through the alias.
 * Banner, Log and Module also pass their constructor argument unchanged to the base.
 */
using System;

public class DT : FENLAVIA
{
    /// <summary>
    /// DT_RegistryFunctions returns these same two values, 0 for success and 1 for failure.
    /// </summary>
    public const UInt32 RETURN_OK = 0;
    public const UInt32 RETURN_ERROR = 1;

    public const int CALLBACK_BANNER_EXIT = 0;
    public const int CALLBACK_LOG_TEXT_CHANGED = 3;
    public const int CALLBACK_MODULE_DESELECT = 1;
    public const int CALLBACK_MODULE_SELECT = 2;
    public const int CALLBACL_MODULE_SEARCH_END = 3;

    /// <summary>
    /// A public static flag shared across the whole process. It is false until some code sets it.
    /// </summary>
    public static bool evnolio_intern;

    public class Bc : DT_BCFunctions { }
    public class Reg : DT_RegistryFunctions { }
    public class Win : DT_WindowsFunctions { }
    public class ETH : DT_ETH { }
    public class Ext : DeLib.DeLibNETExtended { }
    public class Delib : DeLib.DeLibNET { }
    public class String : DT_StringUtils { }
    public class Obj : DT_ClassUtils { }
    public class Form : DT_FormUtils { }
    public class Utility : DELIB_UTILITIES { }
    public class Conv : DT_ConvertUtils { }
    public class Submodule : DT_SUBMODULE_UTILITIES { }
    public class Error : DeLib.DeLibErrorCodes { }
    public class Mail : DT_MailUtils { }
    public class File : DT_FileUtils { }
    public class Time : DT_TimeUtils { }
    public class EP : DeLibNETEmbeddedParameter { }
    public class LocKeys : proj_LocationKeys { }
    public class ENC : DT_EncryptionUtils { }

    public class Const
    {
        /// <summary>
        /// Y coordinates that increase from 225 to 590, so these elements are laid out top to
        /// bottom in this order.
        /// </summary>
        public const int LOC_POS_Y_SUBFORM = 225;
        public const int LOC_POS_Y_LABEL_OK_ERROR = 535;
        public const int LOC_POS_Y_LABEL_INFO = 560;
        public const int LOC_POS_Y_BUTTONS = 590;

        /// <summary>
        /// The first value is in milliseconds, so 1500 is 1.5 seconds. The second is in seconds, so
        /// 10 is 10000 ms when passed to a millisecond API.
        /// </summary>
        public const int TIME_MS_MIN_TEST_COM = 1500;
        public const int TIME_SEC_REBOOT_ETH_DEVICE = 10;

        public const string CHECK_CD_A = "autorun.inf";
        public const string CHECK_CD_B = "autorun.inf";
        public const string PDF_DIR_CD = "pdf";
        public const string URL_MANUALS = "http://manuals.example/";
    }

    public class Banner : DT_Banner
    {
        /// <summary>
        /// The constructor argument is forwarded unchanged, so all setup happens in the base class.
        /// </summary>
        public Banner(DT_Banner.Constructor constructor) : base(constructor) { }
    }

    public class Log : DT_Log
    {
        public Log(DT_Log.Constructor constructor) : base(constructor) { }
    }

    public class Module : DT_ModuleSelector
    {
        public Module(DT_ModuleSelector.Constructor constructor) : base(constructor) { }
    }
}
