using System;

/// <summary>
/// DELIB configuration of a CAN module: the form of FormDelibConfig_SER (COM port and retry count
/// of module nr n in the module's DELIB registry entry).
/// </summary>
public class FormDelibConfig_CAN : FormDelibConfig_SER
{
    public FormDelibConfig_CAN(UInt32 module_id, UInt32 module_nr, Boolean isWindow)
        : base(module_id, module_nr, isWindow)
    {
        this.Name = "FormDelibConfig_CAN";
    }
}
