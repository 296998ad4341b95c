using System;


namespace DELIB_Module_Demo
{
	/// <summary>
	/// Callback function that runs when modules are detected during a scan.
	/// </summary>
	/// <param name="modulesAvailable">Boolean value signifying whether any modules were detected</param>
	public delegate void CallbackDapiScanAllModulesAvailable(bool modulesAvailable);

	/// <summary>
	/// Callback function that process an index value.
	/// </summary>
	/// <param name="index">integer value</param>
	public delegate void CallbackFunction(int index);

	/// <summary>
	/// Callback function that processes a text string.
	/// </summary>
	/// <param name="text">string value</param>
	public delegate void CallbackFunctionModuleSelector(string text);
}
