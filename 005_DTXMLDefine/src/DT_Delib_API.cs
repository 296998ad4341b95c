/// <summary>
/// Callback signatures: one receives an integer index, the other a text string.
/// </summary>
public delegate void CallbackFunction(int index);
public delegate void CallbackFunctionModuleSelector(string text);
