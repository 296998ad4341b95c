/*
 * Declares delegate types for callbacks taking a bool, an index or a text.
 */
using System.Timers;
using System.Windows.Forms;

public delegate void CallbackDapiScanAllModulesAvailable(bool modulesAvailable);
public delegate void CallbackFunction(int index);
public delegate void CallbackFunctionModuleSelector(string text);
