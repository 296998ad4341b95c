// DT_DCU.Properties.Resources (compiled here) is internal; the DELIB Configuration Utility uses it.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("delib-configuration-utility_x64")]
