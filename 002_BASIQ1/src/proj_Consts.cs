/// <summary>
/// Constants of the wizard that the sub forms use.
/// </summary>
public static class proj_Consts
{
	/// <summary>
	/// Interface codes as FormMain.EventGUIInterfaceChanged and state 2107 read them.
	/// </summary>
	public enum DELIBInterfaceType : uint
	{
		CAN = 1,
		USB = 2,
		ETH = 3,
		SER = 4
	}

	/// <summary>
	/// States the USB page's buttons send the state machine to.
	/// </summary>
	public enum SM_StateMachine : uint
	{
		UsbSearch = 3500,
		SelectUpgrade = 3506
	}
}

/// <summary>
/// State numbers FormMain.SetSMButtons compares with; each value is the number in its name.
/// </summary>
public static class SM_STATE
{
	public const uint STATE_5 = 5;
	public const uint STATE_6 = 6;
	public const uint STATE_30 = 30;
	public const uint STATE_104 = 104;
	public const uint STATE_2006 = 2006;
	public const uint STATE_2007 = 2007;
	public const uint STATE_2100 = 2100;
	public const uint STATE_3088 = 3088;
	public const uint STATE_7090 = 7090;
	public const uint STATE_13103 = 13103;
	public const uint STATE_13402 = 13402;
	public const uint STATE_13404 = 13404;
}
