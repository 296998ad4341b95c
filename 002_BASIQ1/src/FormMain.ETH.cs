using System.Windows.Forms;

/// <summary>
/// Ethernet module configuration, states 7000-7999 (run by MainThreadFunction for each of them).
/// </summary>
public partial class FormMain : Form
{
	private void ExecuteStateETH()
	{
	}
}
