/*
 * Holds uint codes for measurement modes, calibration signal jobs and operating modes, which
 * callers compare as plain numbers rather than enum values.
 */
namespace DELIB_Module_Demo {
    public class MeasureMode {
        /// <summary>
        /// 999 lies outside the valid codes 1 to 5, so it never matches a real mode.
        /// </summary>
        public const uint Illegal = 999;
        public const uint AD = 1;
        public const uint AD_fast = 2;
        public const uint AD_mix = 3;
        public const uint DA = 4;
        public const uint PT100 = 5;
    }

    public class CalibrationSignalJob {
        /// <summary>
        /// Zero is uint's default, so an unset job reads as None.
        /// </summary>
        public const uint None = 0;
        public const uint PT100_100_Ohm = 1;
        public const uint PT100_300_Ohm = 2;
        public const uint MeasurementMinMax10sec = 3;
    }

    public class OperatingMode {
        public const uint ModuleDemo = 0;
        public const uint ModuleConfigurationEEPROM = 1;
        public const uint Calibration = 2;
        public const uint Development = 3;
    }
}
