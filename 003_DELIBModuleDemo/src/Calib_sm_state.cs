/// <summary>
/// Plain uint constants with no logic, grouped so each calibration procedure owns a numeric range
/// that begins at its Start value.
/// </summary>
public class Calib_sm_state
{
    //Normales Starten
    public const uint Start = 0;
    public const uint CHAN_Set = 80;

    // Abgleich AD Kanäle
    public const uint AD_Abgleich_Start = 1000;

    // Abgleich DA Kanäle
    public const uint DA_Abgleich_Start = 1500;

    // Abgleich Pt100 Eingabe
    public const uint PT100_Abgleich_Start = 2000;
    /// <summary>
    /// The Pt100 steps rise by 100, from 2000 to 2300.
    /// </summary>
    public const uint PT100_Abgleich_100_Ohm = 2100;
    public const uint PT100_Abgleich_300_Ohm = 2200;
    public const uint PT100_Abgleich_Ende = 2300;
}
