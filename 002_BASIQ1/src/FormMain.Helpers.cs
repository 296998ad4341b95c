using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Members the other FormMain pieces call that were not written there.
/// </summary>
public partial class FormMain : Form
{
	/// <summary>
	/// A click in the start page (list of existing modules or the "new module" panel) waits on the
	/// start page; the module selector or the interface radio buttons move on to 2105.
	/// </summary>
	private const uint STATE_CM_START_WITH_P1 = 2101;

	/// <summary>
	/// Only DT_ProgressTable's button_show_config_Click names it; nothing wires that handler.
	/// </summary>
	public enum eventState
	{
		Patient_Details
	}

	/// <summary>
	/// Mono sets the calling thread's culture when another thread's CurrentUICulture is set, so
	/// the worker takes the chosen culture itself before it draws the given state.
	/// </summary>
	private static void HandCultureToWorker(uint go_to_state)
	{
		System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
		eventActionList.Add(new EventAction(null, () =>
		{
			Thread.CurrentThread.CurrentUICulture = culture;
			mainThreadState = go_to_state;
		}));
	}

	/// <summary>
	/// Also called on each poll while an installer runs: the window is drawn again.
	/// </summary>
	private void FormMain_Move(object sender, EventArgs e)
	{
		DT_FormUtils.ThreadInvoke(this, () => Update());
	}

	/// <summary>
	/// Default folder for the DELIB driver or its samples: the program files folder of the
	/// installer's bitness.
	/// </summary>
	private string SetDefaultDELIBInstallPath(Install what, bool x64)
	{
		string programFiles = Environment.GetFolderPath(x64 || !Environment.Is64BitOperatingSystem ? Environment.SpecialFolder.ProgramFiles : Environment.SpecialFolder.ProgramFilesX86);
		string folder = x64 ? "DELIB64" : "DELIB";
		if (what == Install.SAMPLES)
		{
			folder += " Samples";
		}
		return Path.Combine(programFiles, folder);
	}

	/// <summary>
	/// Enables (1) or disables (0) the top navigation bar.
	/// </summary>
	private void SetProgressBarEnabled(int enabled)
	{
		DT_FormUtils.ThreadInvoke(progressBarTopNavi, () => progressBarTopNavi.Enabled = enabled != 0);
	}
}
