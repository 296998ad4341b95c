/*
 * Drives a wizard-style setup and test tool as one polling state machine: each pass runs the
 * queued event actions, hands states 7000–7999 to ExecuteStateETH, then runs the switch case for
 * the current mainThreadState and sleeps. States are grouped by number: 1100–1960 install the
 * library and its samples, 2100–5725 select and configure a module over USB, CAN or serial,
 * 8000–9081 open the module and walk through its output and input tests, 10000 shows a closing
 * intro, and 999999 ends the loop. Most steps come in pairs: one state sets up texts and buttons
 * and advances, and the next polls GUIGetKeyPressed, whose codes 1, 2 and 3 line up with the left,
 * middle and right buttons. The cases share form fields such as delibInstall, module, process,
 * dirPick, msb, io, current_ch and formProgressTable, so a later state relies on values an earlier
 * one stored. Any exception escaping the loop offers to mail the current state and exception text,
 * then exits the process.
 */
using DeLib;
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using System.Collections.Generic;
using System.Drawing;

public partial class FormMain : Form
{
	#region Main Thread
	/// <summary>
	/// Runs the whole program flow on its own loop until state 999999 sets mainThreadIsExit, then
	/// exits the process with code 0. UI changes go through DT_FormUtils helpers and ThreadInvoke
	/// rather than touching controls directly.
	/// </summary>
	private void MainThreadFunction()
	{
		// Everything is wrapped so that an exception in any state reaches the bug-report prompt
		// below instead of ending the loop silently.
		try
		{
			//Anzahl installierter Module.
			UInt32 no_of_modules = 0;
			//CPU-Architektur.
			int os_arch;
			//Fehlercode.
			uint delib_error_code = 0;
			//Device-Version am Anfang der Tests.
			float device_fw = 0f;
			//Inhalt der Versionsdatei.
			string[] registry_data;
			//Gedrückte Taste.
			uint onkey;

			//MainThread loop.
			do
			{
				//Events.
				// An action may queue another (a combo box it sets raises its changed event).
				for (int ev = 0; ev < eventActionList.Count; ev++) eventActionList[ev].action();
				// The for loop rereads Count on every step, so actions appended while the list
				// runs are executed in the same pass; clearing afterwards makes each queued action
				// run once.
				eventActionList.Clear();

				//Ingame-Button-GUI Steuerung.
				if (mainThreadState >= 7000 && mainThreadState < 8000) ExecuteStateETH();

				//Ein Module kann nur in einem state geöffnet sein..
				switch (mainThreadState)
				{
					#region State: 1100 "Willkommensbildschirm"
					// Sets up the welcome screen: top navigation captions, intro text, Close on
					// the left and Start on the right, then advances to the input state.
					case 1100:
						// Points the banner's manual link at the setup page for this stage.
						banner.manualURL = "http://manuals.example/de/manual_delib/index.html?delib_setup.htm";

						progressBarTopNavi.SetText(0, LocRM.GetString(proj_LocationKeys.General.TopNav.ModuleSelect));
						progressBarTopNavi.SetText(1, LocRM.GetString(proj_LocationKeys.General.TopNav.ModuleConfig));
						progressBarTopNavi.SetText(2, LocRM.GetString(proj_LocationKeys.General.TopNav.ConfigTest));
						progressBarTopNavi.SetText(3, LocRM.GetString(proj_LocationKeys.General.TopNav.ModuleTest));
						progressBarTopNavi.SetText(4, LocRM.GetString(proj_LocationKeys.General.TopNav.DELIBIntro));
						// Index 0 marks the first navigation step as current.
						progressBarTopNavi.SetActive(0);

						GUISetText(LocRM.GetString(proj_LocationKeys.SetupStart.Intro.Header), LocRM.GetString(proj_LocationKeys.SetupStart.Intro.Text));

						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Close));
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Start));

						DT_FormUtils.SetControl(button_change_language, LocRM.GetString(proj_LocationKeys.General.Button.ChangeLanguage));

						SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.SetupStart.Info.InstallStart));

						// Set-up states like this one advance right away; the next state waits for
						// a key.
						mainThreadState++;
						break;
					#endregion
					#region State: 1101 "Willkommensbildschirm erwartet input"
					case 1101:
						//Eingabe:

						onkey = GUIGetKeyPressed();
						// Left (Close) ends the program, right (Start) opens the installer table;
						// the middle key is ignored here.
						switch (onkey)
						{
							case 1:
								mainThreadState = 999999;
								break;
							case 3:
								mainThreadState = 1300;
								break;
						}
						break;
					#endregion
					#region State: 1300 "delib installer selecter"
					// Opens the progress table and fills its rows; the row keys 100–500 are used
					// by the later install states to mark each step active, ready or skipped.
					case 1300:
						GUISetText(LocRM.GetString(proj_LocationKeys.SetupStart.Install.Header), LocRM.GetString(proj_LocationKeys.SetupStart.Install.Text));
						DT_FormUtils.SetControl(button_change_language, false);

						// The lambda places the progress table below the header at SubFormPosX,
						// 225.
						OpenForm(FormType.PROGRESS_TABLE,
								 () =>
								 {
									 DT_FormUtils.CreateControl(this, formProgressTable, new Point(SubFormPosX, 225));
								 }
								 );

						DT_FormUtils.SetControl(formProgressTable.groupBox_progressTable, LocRM.GetString(proj_LocationKeys.SetupStart.Install.Header));

						//Tabelle Inhalt erstellen:
						formProgressTable.TableClear();
						formProgressTable.TableAdd(100, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.CheckOS), "");
						formProgressTable.TableAdd(200, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.DELIBCurrent), "");
						formProgressTable.TableAdd(250, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.DELIBUninstall), "");
						formProgressTable.TableAdd(300, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.DELIBInstall), "");
						formProgressTable.TableAdd(400, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.SampleInstall), "");
						formProgressTable.TableAdd(500, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.CheckInstall), "");
						// Rows must be added before ReadyForAction; the install states then only
						// change row status.
						formProgressTable.ReadyForAction();

						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));
						mainThreadState++;
						break;
					#endregion
					#region State: 1301 "delib installer check os arch"
					// Detects whether Windows is 64-bit and stores it in delibInstall.os_is_x64,
					// which later picks the installer, the uninstall variable and the library to
					// unload.
					case 1301:
						progressBarTopNavi.SetActive(1);

						//OS-Architektur herausfinden:
						formProgressTable.TableSetActive(100, "", DT_ProgressTable.StyleMode.bold);

						// Both branches show the same OS row text, formatted with 64 or 32.
						if (DT_WindowsFunctions.IsOSWin64())
						{
							os_arch = 64;
							delibInstall.os_is_x64 = true;
							formProgressTable.TableSetReady(100, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Install.OSVersion), os_arch));
						}
						else
						{
							os_arch = 32;
							delibInstall.os_is_x64 = false;
							formProgressTable.TableSetReady(100, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Install.OSVersion), os_arch));
						}
						mainThreadState++;
						break;
					#endregion
					#region State: 1302 "delib installer check version"
					// Reads the installed library version and offers the installer variants suited
					// to the OS.
					case 1302:
						SetLabel(LABEL_TYPE.ALL, "");

						//Jetzige DELIB Version herausfinden.
						formProgressTable.TableSetActive(200, "", DT_ProgressTable.StyleMode.bold);
						// A missing library raises DllNotFoundException; the version is then 0, so
						// in 1304 any installer version counts as newer.
						try
						{
							delibInstall.delib_ver_installed = DeLibNET.DapiGetDELIBVersion(0, 0);
							formProgressTable.TableSetReady(200, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Install.DELIBVersion), DT_ConvertUtils.ConvertUIntToHexVersionString(delibInstall.delib_ver_installed)));
						}
						catch(DllNotFoundException)
						{
							//DELIB Nicht vorhanden.
							delibInstall.delib_ver_installed = 0;
							formProgressTable.TableSetReady(200, "-");
						}

						// On 64-bit Windows the middle button installs the 32-bit package and the
						// right one the 64-bit package; on 32-bit Windows only the right button is
						// offered.
						if (delibInstall.os_is_x64)
						{
							SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.SetupStart.Info.Installx64x86));
							DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.SetupStart.Install.Installx86));
							DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.SetupStart.Install.Installx64));

							// A delib.dll in %windir%\SysWOW64 means a 32-bit library is already
							// present on this 64-bit system, so a warning box is shown on the
							// form's thread.
							if (File.Exists(Environment.GetEnvironmentVariable("windir") + @"\SysWOW64\delib.dll"))
							{
								//Zeige warnung dass 32bit DELIB und 64bit Windows am PC.
								DT_FormUtils.ThreadInvoke(this,
									() => MessageBox.Show(this, LocRM.GetString(proj_LocationKeys.SetupStart.Install.Warning_x86), "32-Bit DELIB")
								);
							}
						}
						else
						{
							SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.SetupStart.Install.Continue));
							DT_FormUtils.SetControl(button_smMid, "");
							DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));
						}
						mainThreadState++;
						break;
					#endregion
					#region State: 1303 "delib installer select version"
					// Chooses the installer file and bitness, then derives the default install
					// folder for that bitness.
					case 1303:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								mainThreadState = 999999;
								break;
							case 2:
								// Middle key always selects the 32-bit installer.
								delibInstall.install_file = @"delib_install.exe";
								delibInstall.install_is_x64 = false;
								delibInstall.install_path_delib = SetDefaultDELIBInstallPath(Install.DELIB, delibInstall.install_is_x64);
								mainThreadState++;
								break;
							case 3:
								// Right key installs the 64-bit package only on a 64-bit OS; on
								// 32-bit Windows it falls back to the 32-bit installer.
								if (delibInstall.os_is_x64)
								{
									delibInstall.install_file = @"delib_install_x64.exe";
									delibInstall.install_is_x64 = true;
								}
								else
								{
									delibInstall.install_file = @"delib_install.exe";
									delibInstall.install_is_x64 = false;
								}

								delibInstall.install_path_delib = SetDefaultDELIBInstallPath(Install.DELIB, delibInstall.install_is_x64);
								mainThreadState++;

								break;
						}
						break;
					#endregion
					#region State: 1304 "delib installer compare version"
					// Decides whether to install directly or ask about a downgrade by comparing
					// versions.
					case 1304:
						// A 32-bit install on a 64-bit OS skips the version check and goes
						// straight to path selection.
						if (!delibInstall.install_is_x64 && delibInstall.os_is_x64)
						{
							mainThreadState = 1306;
							break;
						}

						//Lade version von txt datei.
						if (DT_FileUtils.ReadFromFile(FILENAME_DELIB_INSTALL_VERSION, out registry_data) != 0)
						{
							SetLabel(LABEL_TYPE.ERROR, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Error.FileNotFound), FILENAME_DELIB_INSTALL_VERSION));
							mainThreadState = 1500;
							break;
						}

						// Parses base 16, e.g. text "1F0" gives 496.
						delibInstall.delib_installer_ver = Convert.ToUInt32(registry_data[0], 16);

						// Only a strictly newer installer proceeds without asking; e.g. installed
						// 496 and installer 496 is treated as a downgrade and shows both versions.
						if (delibInstall.delib_installer_ver > delibInstall.delib_ver_installed)
						{
							mainThreadState = 1306;
						}
						else
						{
							SetLabel(LABEL_TYPE.ERROR, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Error.DowngradeDELIB), DT_ConvertUtils.ConvertUIntToHexVersionString(delibInstall.delib_ver_installed), DT_ConvertUtils.ConvertUIntToHexVersionString(delibInstall.delib_installer_ver)));

							DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Close));
							DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Skip));
							DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Install));
							mainThreadState++;
						}
						break;
					#endregion
					#region State: 1305 "delib installer prevention downgrade"
					// Downgrade prompt: Close exits, Skip marks the install row skipped and jumps
					// to the sample question, Install continues to path selection anyway.
					case 1305:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								mainThreadState = 999999;
								break;
							case 2:
								formProgressTable.TableSetReady(300, LocRM.GetString(proj_LocationKeys.SetupStart.Install.InstallSkipped));
								// install_skipped later routes 1900 to the status screen instead
								// of the restart countdown.
								delibInstall.install_skipped = true;
								mainThreadState = 1403;
								break;
							case 3:
								mainThreadState++;
								break;
						}
						break;
					#endregion
					#region State: 1306 "delib install select path"
					// Shows the current install folder with Close, Change and Continue.
					case 1306:
						SetLabel(LABEL_TYPE.INFO, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Info.InstallPathDELIB), delibInstall.install_path_delib));
						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Close));
						DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Change));
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));
						mainThreadState++;
						break;
					#endregion
					#region State: 1307 "delib install select path input"
					// Change opens the folder picker (1308); Continue starts with the uninstall
					// step (1250) before installing.
					case 1307:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								mainThreadState = 999999;
								break;
							case 2:
								mainThreadState++;
								break;
							case 3:
								mainThreadState = 1250;
								break;
						}
						break;
					#endregion
					#region State: 1308 "delib install select path thread"
					// Shows the folder dialog on a separate STA thread, since Windows Forms
					// dialogs need a single-threaded apartment; buttons stay disabled until 1309
					// sees the thread end.
					case 1308:
						SetSMButtons(false);

						dirPick = new Thread
						(
							new ThreadStart
							(
								() =>
								{
									FolderBrowserDialog folderDialog = new FolderBrowserDialog();
									DialogResult result = folderDialog.ShowDialog();
									// Cancelling leaves SelectedPath empty, so the previous
									// install path is kept.
									if (!string.IsNullOrEmpty(folderDialog.SelectedPath))
									{
										delibInstall.install_path_delib = folderDialog.SelectedPath;
									}
								}
							)
						);

						dirPick.SetApartmentState(ApartmentState.STA);
						dirPick.Start();

						mainThreadState++;
						break;
					#endregion
					#region State: 1309 "delib install select path thread wait and back to gui"
					// Polls the picker thread each pass; once it ends, the label shows the chosen
					// path and the flow returns to the path menu.
					case 1309:
						//Warte auf thread:
						if (!dirPick.IsAlive)
						{
							SetLabel(LABEL_TYPE.INFO, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Info.InstallPathDELIB), delibInstall.install_path_delib));
							SetSMButtons(true);
							mainThreadState = 1307;
						}
						break;
					#endregion
					#region State: 1250 "delib uninstaller start"
					// Looks up the old installation folder in DELIB64_DIR or DELIB_DIR, chosen by
					// the bitness being installed.
					case 1250:
						formProgressTable.TableSetActive(250, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.PleaseWait), DT_ProgressTable.StyleMode.bold);
						delibInstall.uninstall_path = Environment.GetEnvironmentVariable(delibInstall.install_is_x64 ? @"DELIB64_DIR" : @"DELIB_DIR");

						// With the variable set, the uninstaller is taken as uninstall.exe inside
						// that folder; without it the uninstall row shows "-" and installation
						// starts directly.
						if (!string.IsNullOrEmpty(delibInstall.uninstall_path))
						{
							delibInstall.uninstall_path += @"\uninstall.exe";
							mainThreadState++;
							break;
						}

						//DELIB Uninstall Pfad nicht gefunden, kann es nicht deinstallieren.
						formProgressTable.TableSetReady(250, "-");
						mainThreadState = 1400;
						break;
					#endregion
					#region State: 1251 "delib uninstaller run"
					// Starts the uninstaller silently with "/S" and shows the busy picture while
					// it runs.
					case 1251:
						SetLabel(LABEL_TYPE.ALL, "");
						SetSMButtons(false);
						DT_FormUtils.SetControl(pictureBox_test_com, true);
						formProgressTable.TableSetActive(250, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.DELIBUninstall), DT_ProgressTable.StyleMode.bold);
						SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.SetupStart.Install.Uninstalling));

						// A nonzero result from ProcessStart means the process did not start; the
						// row shows the file name and, if the file is absent, the error label
						// names the full path.
						if (DT_WindowsFunctions.ProcessStart(delibInstall.uninstall_path, "/S", out process) != 0)
						{
							//Prozess wurde nicht gestartet -> Fehler.
							formProgressTable.TableSetReady(250, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Install.ProcessERR), Path.GetFileName(delibInstall.uninstall_path)));

							//Benutzer manuell auf Fehler hinweisen.
							if (!File.Exists(delibInstall.uninstall_path))
								SetLabel(LABEL_TYPE.ERROR, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Error.FileNotFound), delibInstall.uninstall_path));

							mainThreadState = 1260;
							break;
						}
						mainThreadState++;
						break;
					#endregion
					#region State: 1252 "delib uninstaller running"
					// Polls the uninstaller every 250 ms plus the loop delay; when it has exited,
					// uninstall is recorded and installation starts.
					case 1252:
						if (DT_WindowsFunctions.ProcessIsRunning(process))
						{
							formProgressTable.TableSetActive(250, LocRM.GetString(proj_LocationKeys.SetupStart.Install.Installing), DT_ProgressTable.StyleMode.bold);
							Thread.Sleep(250);
						}
						else
						{
							//Uninstall wurde ausgeführt:
							delibInstall.uninstall = true;
							formProgressTable.TableSetReady(250, "");
							mainThreadState = 1400;
						}
						break;
					#endregion
					#region State: 1260 "delib uninstaller error"
					// Uninstall failure menu: Close, Ignore (install anyway) or Retry (look up the
					// uninstaller again).
					case 1260:
						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Close));
						DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Ignore));
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Retry));
						SetSMButtons(true);
						DT_FormUtils.SetControl(pictureBox_test_com, false);
						mainThreadState++;
						break;
					#endregion
					#region State: 1261 "delib uninstaller retry menu"
					case 1261:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								mainThreadState = 999999;
								break;
							case 2:
								mainThreadState = 1400;
								break;
							case 3:
								mainThreadState = 1250;
								break;
						}
						break;
					#endregion
					#region State: 1400 "delib installer run"
					// Runs the chosen installer silently with "/D=" and the selected folder.
					case 1400:
						SetLabel(LABEL_TYPE.ALL, "");
						SetSMButtons(false);
						DT_FormUtils.SetControl(pictureBox_test_com, true);
						formProgressTable.TableSetActive(300, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.PleaseWait), DT_ProgressTable.StyleMode.bold);

						if (DT_WindowsFunctions.ProcessStart(delibInstall.install_file, "/S /D=" + delibInstall.install_path_delib, out process) != 0)
						{
							//Prozess wurde nicht gestartet -> Fehler.
							formProgressTable.TableSetReady(300, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Install.ProcessERR), delibInstall.install_file));

							//Benutzer manuell auf Fehler hinweisen.
							if (!File.Exists(delibInstall.install_file))
								SetLabel(LABEL_TYPE.ERROR, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Error.FileNotFound), delibInstall.install_file));

							mainThreadState = 1500;
							break;
						}
						else
						{
							// After a successful start, the library matching the OS bitness is
							// unloaded from this process.
							if (delibInstall.os_is_x64)
							{
								UnloadModule("delib64.dll");
							}
							else
							{
								UnloadModule("delib.dll");
							}
						}

						mainThreadState++;
						break;
					#endregion
					#region State: 1401 "delib installer running"
					// Waits for the installer to exit, polling every 250 ms plus the loop delay,
					// and keeps the row showing the busy text.
					case 1401:
						if (DT_WindowsFunctions.ProcessIsRunning(process))
						{
							FormMain_Move(this, EventArgs.Empty);
							formProgressTable.TableSetActive(300, LocRM.GetString(proj_LocationKeys.SetupStart.Install.Installing), DT_ProgressTable.StyleMode.bold);
							Thread.Sleep(250);
						}
						else
						{
							mainThreadState++;
						}
						break;
					#endregion
					#region State: 1402 "delib installer finished"
					// Marks the install row done and re-enables the buttons before the sample
					// question.
					case 1402:
						formProgressTable.TableSetReady(300, "");
						SetSMButtons(true);
						DT_FormUtils.SetControl(pictureBox_test_com, false);
						mainThreadState++;
						break;
					#endregion
					#region State: 1403 "sample install desicion"
					// Reached after installing or after a skipped downgrade; offers Skip or
					// Install for the sample sources.
					case 1403:
						SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.SetupStart.Info.InstallSamples));
						DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Skip));
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Install));
						mainThreadState++;
						break;
					#endregion
					#region State: 1404 "sample install desicion input"
					case 1404:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								mainThreadState = 999999;
								break;
							// Skip marks the sample row skipped and goes to the finish state;
							// Install goes to the sample path step.
							case 2:
								mainThreadState = 1900;
								formProgressTable.TableSetReady(400, LocRM.GetString(proj_LocationKeys.SetupStart.Install.InstallSkipped));
								break;
							case 3:
								mainThreadState = 1550;
								break;
						}
						break;
					#endregion
					#region State: 1500 "delib installer error"
					// Installer error menu reached from a missing version file or a failed start:
					// Close, Back or Retry.
					case 1500:
						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Close));
						DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Back));
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Retry));
						SetSMButtons(true);
						DT_FormUtils.SetControl(pictureBox_test_com, false);
						mainThreadState++;
						break;
					#endregion
					#region State: 1501 "delib installer error input"
					case 1501:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								mainThreadState = 999999;
								break;
							case 2:
								// Back restarts from the OS check, so bitness and installed
								// version are read again.
								mainThreadState = 1301;
								break;
							case 3:
								// Retry tries the same installer file and path again.
								mainThreadState = 1400;
								break;
						}
						break;
					#endregion
					#region State: 1550 "sample select path"
					// Recomputes the default sample folder for the chosen bitness each time this
					// state is entered; returning from the picker skips this state, so a picked
					// folder is kept.
					case 1550:
						delibInstall.install_path_samples = SetDefaultDELIBInstallPath(Install.SAMPLES, delibInstall.install_is_x64);
						SetLabel(LABEL_TYPE.INFO, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Info.InstallPathSamples), delibInstall.install_path_samples));
						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Close));
						DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Change));
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));
						mainThreadState++;
						break;
					#endregion
					#region State: 1551 "sample select path input"
					// Change opens the folder picker; Continue runs the sample installer.
					case 1551:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								mainThreadState = 999999;
								break;
							case 2:
								mainThreadState++;
								break;
							case 3:
								mainThreadState = 1600;
								break;
						}
						break;
					#endregion
					#region State: 1552 "sample install choose code examples path thread"
					// Same STA picker pattern as for the library folder, writing
					// install_path_samples.
					case 1552:
						SetSMButtons(false);

						dirPick = new Thread
						(
							new ThreadStart
							(
								() =>
								{
									FolderBrowserDialog folderDialog = new FolderBrowserDialog();
									DialogResult result = folderDialog.ShowDialog();
									if (!string.IsNullOrEmpty(folderDialog.SelectedPath))
									{
										delibInstall.install_path_samples = folderDialog.SelectedPath;
									}
								}
							)
						);

						dirPick.SetApartmentState(ApartmentState.STA);
						dirPick.Start();

						mainThreadState++;
						break;
					#endregion
					#region State: 1553 "sample install wait for select dir"
					// When the picker thread has ended, shows the chosen path and returns to the
					// sample path menu.
					case 1553:
						//Warte auf thread:
						if (!dirPick.IsAlive)
						{
							SetLabel(LABEL_TYPE.INFO, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Info.InstallPathSamples), delibInstall.install_path_samples));
							SetSMButtons(true);
							mainThreadState = 1551;
						}
						break;
					#endregion
					#region State: 1600 "sample install do install"
					// Starts the sample installer silently in the chosen folder.
					case 1600:
						SetSMButtons(false);
						DT_FormUtils.SetControl(pictureBox_test_com, true);
						formProgressTable.TableSetActive(400, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.PleaseWait), DT_ProgressTable.StyleMode.bold);
						delibInstall.install_file = @"delib_sample_sources_install.exe";

						// If it cannot start, the row shows the error and the flow goes to the
						// finish state with samples_installed left false.
						if (DT_WindowsFunctions.ProcessStart(delibInstall.install_file, "/S /D=" + delibInstall.install_path_samples, out process) != 0)
						{
							//Prozess wurde nicht gestartet -> Fehler.
							formProgressTable.TableSetReady(400, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Install.ProcessERR), delibInstall.install_file));
							mainThreadState = 1900;
						}
						else
						{
							mainThreadState++;
						}
						break;
					#endregion
					#region State: 1601 "sample install running"
					// Polls the sample installer every 250 ms plus the loop delay until it exits.
					case 1601:
						if (DT_WindowsFunctions.ProcessIsRunning(process))
						{
							FormMain_Move(this, EventArgs.Empty);
							formProgressTable.TableSetActive(400, LocRM.GetString(proj_LocationKeys.SetupStart.Install.Installing), DT_ProgressTable.StyleMode.bold);
							Thread.Sleep(250);
						}
						else
						{
							mainThreadState++;
						}
						break;
					#endregion
					#region State: 1602 "sample install finish"
					// Marks the sample row done and records success for the restart arguments.
					case 1602:
						formProgressTable.TableSetReady(400, "");

						//Setze Installationserfolg auf TRUE;
						delibInstall.samples_installed = true;
						mainThreadState = 1900;
						break;
					#endregion
					#region State: 1900 "install finish"
					// Re-enables buttons and shows Close and Continue; a skipped library install
					// goes to the status screen, otherwise to the restart countdown.
					case 1900:
						SetSMButtons(true);
						DT_FormUtils.SetControl(pictureBox_test_com, false);

						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Close));
						DT_FormUtils.SetControl(button_smMid, "");
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));

						if (delibInstall.install_skipped)
						{
							mainThreadState++;
						}
						else
						{
							//Restart at install OK.
							mainThreadState = 1950;
						}
						break;
					#endregion
					#region State: 1901 "install check status"
					// Marks the check row done and shows either the skipped note or the success
					// text with the installed version in hex form.
					case 1901:
						SetSMButtons(true);
						formProgressTable.TableSetReady(500, "");

						if (delibInstall.install_skipped)
						{
							//Installer wurde nicht gestartet.
							SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.SetupStart.Info.InstallSkipped));
						}
						else
						{
							//DELIB wurde Updatet/Installiert.
							SetLabel(LABEL_TYPE.OK, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Info.InstallSuccessful), DT_ConvertUtils.ConvertUIntToHexVersionString(delibInstall.delib_ver_installed)));
						}

						mainThreadState++;
						break;
					#endregion
					#region State: 1902 "install check status input"
					// Close exits; Continue moves on to module configuration.
					case 1902:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								mainThreadState = 999999;
								break;
							case 3:
								mainThreadState = 2100;
								break;
						}
						break;
					#endregion
					#region State: 1950 "restart hint"
					// Shows the restart hint with only a Restart button and starts the countdown
					// at SubFormPosX.
					case 1950:
						SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.SetupStart.Install.Restart));
						DT_FormUtils.SetControl(button_smLeft, "");
						DT_FormUtils.SetControl(button_smMid, "");
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Restart));
						SetSMButtons(true);

						delibInstall.cnt_prog_restart = SubFormPosX;

						mainThreadState++;
						break;
					#endregion
					#region State: 1951 "restart menu input"
					// Each pass shows the current count, then decrements it; e.g. starting at 3
					// the row shows 3, 2, 1 and the state advances once the count is 0. Restart
					// skips the wait.
					case 1951:
						if (delibInstall.cnt_prog_restart == 0)
						{
							mainThreadState++;
							break;
						}

						formProgressTable.TableSetActive(500, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Install.RestartWait), delibInstall.cnt_prog_restart--), DT_ProgressTable.StyleMode.bold);

						onkey = GUIGetKeyPressed();
						if (onkey == 3)
						{
							mainThreadState++;
							break;
						}
						// This one-second sleep plus the loop delay sets the pace of the
						// countdown.
						Thread.Sleep(1000);
						break;
					#endregion
					#region State: 1952 "Restart DELIB Configuration Utility"
					// Launches the configuration utility from the library folder and ends this
					// program.
					case 1952:
						// Arguments are a fixed token, the installed version in decimal, the
						// sample flag, the UI culture's two-letter code and the uninstall flag,
						// joined by spaces.
						string[] argument = { "DED7610LK", delibInstall.delib_ver_installed.ToString(), delibInstall.samples_installed.ToString(), mainThread.CurrentUICulture.TwoLetterISOLanguageName, delibInstall.uninstall.ToString() };
						// The executable name comes from SUFFIX_FILENAME_DELIB_CONFIG_UTILITY
						// formatted with "_x64" for a 64-bit install or an empty string.
						string argument_file = delibInstall.install_path_delib + string.Format(SUFFIX_FILENAME_DELIB_CONFIG_UTILITY, delibInstall.install_is_x64 ? @"_x64" : "");

						Process.Start(
							argument_file,
							string.Join(" ", argument));

						mainThreadState = 999999;
						break;
					#endregion
					#region State: 1960 "Button Intro"
					// Rebuilds the install result screen from the values in delibInstall, without
					// running any installer, then continues at the status screen 1901.
					case 1960:
						progressBarTopNavi.SetText(0, LocRM.GetString(proj_LocationKeys.General.TopNav.Welcome));
						progressBarTopNavi.SetText(1, LocRM.GetString(proj_LocationKeys.General.TopNav.DELIBInstall));
						progressBarTopNavi.SetText(2, LocRM.GetString(proj_LocationKeys.General.TopNav.ModuleConfig));
						progressBarTopNavi.SetText(3, LocRM.GetString(proj_LocationKeys.General.TopNav.ModuleTest));
						progressBarTopNavi.SetText(4, LocRM.GetString(proj_LocationKeys.General.TopNav.DELIBIntro));

						// Creates a fresh progress table here instead of going through OpenForm.
						formProgressTable = new DT_ProgressTable();
						DT_FormUtils.CreateControl(this, formProgressTable, new Point(SubFormPosX, 225));

						GUISetText(LocRM.GetString(proj_LocationKeys.SetupStart.Install.Header), LocRM.GetString(proj_LocationKeys.SetupStart.Install.Text));
						progressBarTopNavi.SetActive(1);
						DT_FormUtils.SetControl(button_change_language, false);

						DT_FormUtils.SetControl(formProgressTable.groupBox_progressTable, LocRM.GetString(proj_LocationKeys.SetupStart.Install.Header));

						//Tabelle Inhalt erstellen.
						formProgressTable.TableClear();
						formProgressTable.TableAdd(100, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.CheckOS), "");
						formProgressTable.TableAdd(200, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.DELIBCurrent), "");
						formProgressTable.TableAdd(250, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.DELIBUninstall), "");
						formProgressTable.TableAdd(300, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.DELIBInstall), "");
						formProgressTable.TableAdd(400, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.SampleInstall), "");
						formProgressTable.TableAdd(500, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.CheckInstall), "");
						formProgressTable.ReadyForAction();

						// Rows are filled from stored results: OS bitness is detected again, the
						// library and uninstall rows depend on delib_ver_installed and uninstall,
						// and the sample row on samples_installed.
						formProgressTable.TableSetReady(100, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Install.OSVersion), DT_WindowsFunctions.IsOSWin64() ? 64 : 32));

						if (delibInstall.delib_ver_installed == 0)
						{
							formProgressTable.TableSetReady(200, "-");
						}
						else
						{
							formProgressTable.TableSetReady(200, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Install.DELIBVersion), DT_ConvertUtils.ConvertUIntToHexVersionString(delibInstall.delib_ver_installed)));
						}

						if (delibInstall.uninstall) formProgressTable.TableSetReady(250, "");
						else formProgressTable.TableSetReady(250, "-");

						formProgressTable.TableSetReady(300, "");

						if (delibInstall.samples_installed) formProgressTable.TableSetReady(400, "");
						else formProgressTable.TableSetReady(400, LocRM.GetString(proj_LocationKeys.SetupStart.Install.InstallSkipped));

						// Reads the library version again after filling the table, so the success
						// text in 1901 shows the current version.
						delibInstall.delib_ver_installed = DeLibNET.DapiGetDELIBVersion(0, 0);

						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Close));
						DT_FormUtils.SetControl(button_smMid, "");
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));

						mainThreadState = 1901;
						break;
					#endregion
					#region State: 2100 "Open Submodule start"
					// Opens the module selection page, resets module to a new instance and builds
					// the module selector with this form's callbacks.
					case 2100:
						banner.manualURL = "http://manuals.example/de/manual_delib/index.html?start.htm";

						progressBarTopNavi.SetText(0, LocRM.GetString(proj_LocationKeys.General.TopNav.ModuleSelect));
						progressBarTopNavi.SetText(1, LocRM.GetString(proj_LocationKeys.General.TopNav.ModuleConfig));
						progressBarTopNavi.SetText(2, LocRM.GetString(proj_LocationKeys.General.TopNav.ConfigTest));
						progressBarTopNavi.SetText(3, LocRM.GetString(proj_LocationKeys.General.TopNav.ModuleTest));
						progressBarTopNavi.SetText(4, LocRM.GetString(proj_LocationKeys.General.TopNav.DELIBIntro));
						progressBarTopNavi.SetActive(0);

						OpenForm(FormType.CONFIG_START,
								 () =>
								 {
									 DT_FormUtils.CreateControl(this, formConfig0, new Point(SubFormPosX, 225));
								 }
								 );
						DT_FormUtils.SetControl(formConfig0.panel_existing_module, false);
						// The panel for existing modules and the authentication button start
						// hidden, and Continue starts disabled.
						DT_FormUtils.SetControl(button_authentification, false);

						module = new Module();
						GUISetText(LocRM.GetString(proj_LocationKeys.ConfigStart.Intro.Header), LocRM.GetString(proj_LocationKeys.ConfigStart.Intro.Text));

						//Titel festlegen.
						DT_FormUtils.SetControl(formConfig0.label_existing_module, LocRM.GetString(proj_LocationKeys.ConfigStart.Label.ExistingModule));
						DT_FormUtils.SetControl(formConfig0.label_new_module, LocRM.GetString(proj_LocationKeys.ConfigStart.Label.NewModule));
						DT_FormUtils.SetControl(formConfig0.groupBox_Interface, LocRM.GetString(proj_LocationKeys.ConfigStart.Label.Interface));
						DT_FormUtils.SetControl(formConfig0.groupBox_products, LocRM.GetString(proj_LocationKeys.ConfigStart.Label.Product));

						//Besonderen Inhalt zurücksetzen.
						DT_FormUtils.SetControl(label_error, "");
						DT_FormUtils.SetControl(label_ok, "");

						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Close));
						DT_FormUtils.SetControl(button_smMid, "");
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));
						DT_FormUtils.SetControl(button_smRight, false, false);

						DT_FormUtils.SetControl(button_change_language, LocRM.GetString(proj_LocationKeys.General.Button.ChangeLanguage));

						//Callback modules, filter deny, failback Firmware Version
						DT_ModuleSelector.Constructor constructorModuleSelector = new DT_ModuleSelector.Constructor
						{
							controlParent = formConfig0.panel_existing_module,
							callbackFunction = this.Callback,
							callbackDapiScanAllModulesAvailable = this.CallbackDapiScanAllModulesAvailable,

							gui_location = new Point(SubFormPosX, 30),
							gui_isExpanded = true,
							gui_useMouseLeaveEvent = false,
							gui_showToggler = false,
							gui_moduleAlwaysOpen = false,
							gui_showConfigButton = false,
							gui_allowDELIBCommands = false,
							gui_delib_version_min = VERSION_DELIB_MIN,
							gui_moduleFilterDeny = new List<uint>(),
							gui_preventAutoShow = true,
							gui_listBoxSelectedColor = DT_FormUtils.COLOR_CTRL_SELECTED
						};
						// Adds RETRY_MAX and 3 to the selector's deny filter.
						constructorModuleSelector.gui_moduleFilterDeny.AddRange(new uint[] { RETRY_MAX, 3 });

						moduleSelector = new DT.Module(constructorModuleSelector);

						//Common mistake?
						if (delibInstall.is_first_time && DT_WindowsFunctions.IsOSWin64())
						{
							string registryKey;

							if (DT_WindowsFunctions.IsProgWin64()) registryKey =  @"SOFTWARE\Wow6432Node";
							else registryKey = @"SOFTWARE\";

							registryKey += @"\DEDITEC\DELIB-CONFIG";

							// If the key is found, a warning names this program's bitness and the
							// other one, shown on the form's thread.
							if (Registry.LocalMachine.OpenSubKey(registryKey) != null)
							{
								DT_FormUtils.ThreadInvoke(this,
									() =>
									{
										MessageBox.Show(this, string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Install.WarningRegistry), DT_WindowsFunctions.IsProgWin64() ? "64" : "32", DT_WindowsFunctions.IsProgWin64() ? "32" : "64"), string.Format(LocRM.GetString(proj_LocationKeys.SetupStart.Install.HeaderWarningRegistry), DT_WindowsFunctions.IsProgWin64() ? "32" : "64"));
									}
								);
							}
						}

						mainThreadState++;
						break;
					#endregion
					#region State: 2101 "Open Submodule input"
					// Only Close is handled here; no case in this method moves on to 2105.
					case 2101:
						onkey = GUIGetKeyPressed();
						if (onkey == 1) mainThreadState = 999999;
						break;
					#endregion
					#region State: 2105 "Enable MSB"
					// Enables the Continue button, then waits for Close or Continue.
					case 2105:
						DT_FormUtils.SetControl(button_smRight, false, true);
						mainThreadState++;
						break;
					#endregion
					#region State: 2106 "Continue or go back"
					case 2106:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								mainThreadState = 999999;
								break;
							case 3:
								mainThreadState++;
								break;
						}
						break;
					#endregion
					#region State: 2107 "Close Sub0 and open depending on interface type"
					// Closes the selection page and dispatches on module.interface_type, choosing
					// a "new module" or "existing module" state for each type.
					case 2107:
						DT_FormUtils.SetControl(button_change_language, "");

						DT_FormUtils.CloseForm(formConfig0);
						// 1 is CAN (new: 5700, existing: 5712), 2 USB (3495 or 3500), 3 Ethernet
						// (7095 or 7000, run by ExecuteStateETH) and 4 serial (5705 or 5712). Any
						// other value leaves the state at 2107.
						switch (module.interface_type)
						{
							case 1:
								banner.manualURL = "http://manuals.example/de/manual_delib/index.html?modul_konfiguration_can.htm";
								if (module.newcfg)
									mainThreadState = 5700;
								else
									mainThreadState = 5712;
								break;
							case 2:
								banner.manualURL = "http://manuals.example/de/manual_delib/index.html?modul_konfiguration_usb.htm";

								if (module.newcfg)
								{
									mainThreadState = 3495;
								}
								else
								{
									mainThreadState = 3500;
								}
								break;
							case 3:
								banner.manualURL = "http://manuals.example/de/manual_delib/index.html?modul_konfiguration_ethernet.htm";

								if (module.newcfg)
								{
									mainThreadState = 7095;
								}
								else
								{
									mainThreadState = 7000;
								}
								break;
							case 4:
								banner.manualURL = "http://manuals.example/de/manual_delib/index.html?modul_konfiguration_seriell.htm";
								if (module.newcfg)
									mainThreadState = 5705;
								else
									mainThreadState = 5712;
								break;
						}

						break;
					#endregion
					#region State: 3495 "Open Submodule USB Configuration and display Module info"
					// Scans the USB bus for module families and picks one without asking when only
					// one is found.
					case 3495:
						banner.manualURL = "http://manuals.example/de/manual_delib/index.html?modul_konfiguration_usb.htm";

						OpenForm(FormType.CONFIG_USB0,
								 () =>
								 {
									 DT_FormUtils.CreateControl(this, formConfigUSB0, new Point(SubFormPosX, 225));
								 }
								 );

						DT_FormUtils.SetControl(label_quickinfo, "");
						GUISetText(LocRM.GetString(proj_LocationKeys.ConfigUSB.Intro.Header), LocRM.GetString(proj_LocationKeys.ConfigUSB.Event.Scan));

						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Mainmenu));
						DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Scan));
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));
						DT_FormUtils.SetControl(button_smRight, false, false);

						DT_FormUtils.SetControl(formConfigUSB0.pictureBox_scan, true);
						SetSMButtons(false);

						// Index 0 returns the count of modules; indexes 1 to that count return one
						// packed entry each.
						no_of_modules = DeLibNET.DapiScanAllModulesAvailable(0);

						List<uint> tempList = new List<uint>();
						for (UInt32 i = 1; i <= no_of_modules; i++)
						{
							ret = DeLibNET.DapiScanAllModulesAvailable(i);
							// Low 16 bits are the module ID, bits 16–23 the module number; e.g.
							// ret 0x00030014 gives ID 20 and number 3.
							moduleID = ret & 0xFFFF; moduleNr = (ret >> 16) & 0xFF;
							// Only IDs for which internal command 11 returns 2 are kept, once
							// each, and IDs in usb_dev_filter are skipped.
							if (DeLibNETExtended.DapiInternCommand(11, "", "", buffer, (uint)buffer.Length, ref moduleID) == 2)
							{
								if (!tempList.Contains(moduleID) && !usb_dev_filter.Contains(moduleID))
								{
									module.id = moduleID;
									module.nr = moduleNr;
									tempList.Add(moduleID);
								}
							}
						}

						//Skip 2nd state that user does not have to chose which module to just configurate.
						if (tempList.Count != 0)
						{
							// A single family goes straight to the scan page with module.id
							// already set from the loop; several families get a select box whose
							// change event enables Continue.
							if (tempList.Count == 1)
							{
								mainThreadState = 3500;
								break;
							}
							else
							{
								msb = new ModuleSelectBox(tempList);
								msb.ModuleIDChanged += (object s, EventArgs e) =>
								{
									DT_FormUtils.SetControl(button_smRight, false, true);
								};
								DT_FormUtils.CreateControl(formConfigUSB0, msb, new Point(SubFormPosX, SubFormPosX));

								GUISetText(LocRM.GetString(proj_LocationKeys.ConfigUSB.Intro.Header), LocRM.GetString(proj_LocationKeys.ConfigUSB.Event.PreScanCompleteOK));
								DT_FormUtils.SetControl(label_quickinfo, LocRM.GetString(proj_LocationKeys.General.QuickInfo.SelectModuleFamily));
							}
						}
						else
						{
							//Not found
							GUISetText(LocRM.GetString(proj_LocationKeys.ConfigUSB.Intro.Header), LocRM.GetString(proj_LocationKeys.ConfigUSB.Event.ScanCompleteERR));
							DT_FormUtils.SetControl(label_quickinfo, "");
						}

						DT_FormUtils.SetControl(formConfigUSB0.pictureBox_scan, false);
						SetSMButtons(true);

						mainThreadState++;
						break;
					#endregion
					#region State: 3496 "Display Module info input"
					// Main menu, rescan, or take the family from the select box with number 0 and
					// go to the scan page.
					case 3496:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								mainThreadState = 2100;
								break;
							case 2:
								mainThreadState = 3495;
								break;
							case 3:
								DT_FormUtils.SetControl(button_smRight, true, true);
								module.id = msb.ModuleID;
								module.nr = 0;

								mainThreadState = 3500;
								break;
						}
						break;
					#endregion
					#region State: 3500 "Open Submodule USB Scan"
					// Recreates the USB page and sets up a two-column grid; buttons stay disabled
					// until the scan in 3501 finishes.
					case 3500:
						DT_FormUtils.CloseForm(formConfigUSB0);
						formConfigUSB0 = new FormConfigUSB0();
						DT_FormUtils.CreateControl(this, formConfigUSB0, new Point(SubFormPosX, 225));

						GUISetText(LocRM.GetString(proj_LocationKeys.ConfigUSB.Intro.Header), LocRM.GetString(proj_LocationKeys.ConfigUSB.Event.Scan));
						DT_FormUtils.SetControl(formConfigUSB0.pictureBox_scan, true);

						DT_FormUtils.SetControl(label_quickinfo, "");
						DT_FormUtils.SetControl(label_error, "");
						DT_FormUtils.SetControl(label_ok, "");

						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Mainmenu));
						DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Scan));
						DT_FormUtils.SetControl(button_smRight, "");
						SetSMButtons(false);

						// col_pos is reset before the lambda because the lambda increments it
						// while naming columns 0 and 1.
						col_pos = 0;
						DT_FormUtils.ThreadInvoke(formConfigUSB0,
							() =>
							{
								formConfigUSB0.dataGridView_usb.Rows.Clear();

								formConfigUSB0.dataGridView_usb.ColumnCount = 2;

								formConfigUSB0.dataGridView_usb.Columns[col_pos].Name = "Module";
								formConfigUSB0.dataGridView_usb.Columns[col_pos++].Width = 150;

								formConfigUSB0.dataGridView_usb.Columns[col_pos].Name = "Nr";
								formConfigUSB0.dataGridView_usb.Columns[col_pos++].Width = 50;
							}
						);

						DT_FormUtils.InitDataGridView(formConfigUSB0.dataGridView_usb);
						mainThreadState++;
						break;
					#endregion
					#region State: 3501 "Open Submodule USB Scan 2"
					// Lists every connected module with the chosen ID, records the numbers in use
					// and stores the last one in module.nr.
					case 3501:
						bool moduleIsFound = false;

						current_usb_modules.Clear();
						no_of_modules = DeLibNET.DapiScanAllModulesAvailable(0);
						for (UInt32 i = 1; i <= no_of_modules; i++)
						{
							ret = DeLibNET.DapiScanAllModulesAvailable(i);
							moduleID = ret & 0xFFFF; moduleNr = (ret >> 16) & 0xFF;

							if (moduleID == module.id)
							{
								moduleIsFound = true;

								// Internal command 9 fills buffer with the module name for the
								// grid row.
								DeLibNETExtended.DapiInternCommand(9, "", "", buffer, (uint)buffer.Length, ref moduleID);
								moduleName = DT_ConvertUtils.ConvertByteArrayToString(buffer, (uint)buffer.Length);

								current_usb_modules.Add(moduleNr);

								module.nr = moduleNr;

								DT_FormUtils.ThreadInvoke(formConfigUSB0,
									() =>
									{
										//wenn was gefunden, zeige die grid:
										formConfigUSB0.dataGridView_usb.Rows.Add(new object[] { moduleName, moduleNr });

										// Unselects the grid's current cell after each add so no
										// row shows as chosen.
										formConfigUSB0.dataGridView_usb.CurrentCell.Selected = false;
									}
								);
							}
						}

						if (moduleIsFound)
						{
							formConfigUSB0.GUISetDataGridView(true);

							//Selektiere automatisch falls nur 1 Module vorhanden.
							if (formConfigUSB0.dataGridView_usb.Rows.Count == 1)
							{
								formConfigUSB0.dataGridView_usb.Rows[0].Selected = true;
								mainThreadState = 3504;
							}
							else
							{
								GUISetText(LocRM.GetString(proj_LocationKeys.ConfigUSB.Intro.Header), string.Format(LocRM.GetString(proj_LocationKeys.ConfigUSB.Event.ScanCompleteOK), moduleName));
								DT_FormUtils.SetControl(label_quickinfo, LocRM.GetString(proj_LocationKeys.General.QuickInfo.SelectModule));
							}
						}
						else
						{
							GUISetText(LocRM.GetString(proj_LocationKeys.ConfigUSB.Intro.Header), LocRM.GetString(proj_LocationKeys.ConfigUSB.Event.ScanCompleteERR));
							DT_FormUtils.SetControl(label_quickinfo, "");
						}

						DT_FormUtils.SetControl(formConfigUSB0.pictureBox_scan, false);
						SetSMButtons(true);
						DT_FormUtils.SetControl(button_smRight, false, false);

						//Falls obiges if false, fahre mit der weiteren Konfiguration fort:
						if (!(formConfigUSB0.dataGridView_usb.Rows.Count == 1))
						{
							mainThreadState++;
						}
						break;
					#endregion
					#region State: 3502 "Open Submodule USB Scan input"
					// Main menu or rescan; no key here moves to 3504.
					case 3502:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								mainThreadState = 2100;
								break;
							case 2:
								mainThreadState = 3500;
								break;
						}
						break;
					#endregion
					#region State: 3504 "Open Submodule USB Config"
					// Fills the configuration controls for the selected USB module and loads its
					// stored retry count.
					case 3504:
						progressBarTopNavi.SetActive(1);

						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Mainmenu));
						DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Test));
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));

						GUISetText(LocRM.GetString(proj_LocationKeys.ConfigUSB.Intro.Header), LocRM.GetString(proj_LocationKeys.ConfigUSB.Event.Select));
						DT_FormUtils.SetControl(label_quickinfo, "");

						DT_FormUtils.SetControl(button_smRight, true, true);

						DT_FormUtils.ThreadInvoke(formConfigUSB0.textBox_module_nr,
							() =>
							{
								formConfigUSB0.textBox_module_nr.Text = module.nr.ToString();

								formConfigUSB0.comboBox_module_nr_new.Items.Clear();
								// New module numbers offered are 0 to MODULE_NR_MAX − 1, minus
								// those found in use by the scan; the first free one is
								// preselected.
								for (UInt32 i = 0; i < MODULE_NR_MAX; i++)
								{
									if (!current_usb_modules.Contains(i))
									{
										formConfigUSB0.comboBox_module_nr_new.Items.Add(i.ToString());
									}
								}
								formConfigUSB0.comboBox_module_nr_new.SelectedIndex = 0;

								formConfigUSB0.comboBox_usb_retry.Items.Clear();
								for (UInt32 i = 0; i <= 10; i++)
								{
									formConfigUSB0.comboBox_usb_retry.Items.Add(i.ToString());
								}
							}
						);

						// Internal command 12 yields the module's registry key path, read as text
						// from strValue.
						DeLibNETExtended.DapiInternCommand(12, "", "", strValue, (uint)strValue.Length, ref module.id);
						module.regkey = DT_ConvertUtils.ConvertByteArrayToString(strValue, (uint)strValue.Length);

						// If Retry cannot be read the retry box defaults to index 5; otherwise the
						// stored count is used as the index, which matches because item i holds
						// the value i.
						if (DT_RegistryFunctions.dt_registry_read_word(module.regkey, "Retry", ref cfg_registry.retry) != 0)
						{
							DT_FormUtils.ThreadInvoke(formConfigUSB0.comboBox_usb_retry, () => formConfigUSB0.comboBox_usb_retry.SelectedIndex = 5);
						}
						else
						{
							DT_FormUtils.ThreadInvoke(formConfigUSB0.comboBox_usb_retry, () => formConfigUSB0.comboBox_usb_retry.SelectedIndex = (int)cfg_registry.retry);
						}

						//GUI Controlls freigeben.
						formConfigUSB0.GUISetControl(true);

						// Module ID 13 also shows the watchdog label.
						if (module.id == 13)
						{
							DT_FormUtils.SetControl(formConfigUSB0.label_watchdog, LocRM.GetString(proj_LocationKeys.ConfigUSB.Event.Watchdog));
						}

						mainThreadState++;
						break;
					#endregion
					#region State: 3505 "Open Submodule USB Config Input"
					// Both Test and Continue save the chosen retry count with
					// SaveConfigToRegistry(2); Test stays here, Continue goes to the test section
					// at 8000.
					case 3505:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								mainThreadState = 2100;
								break;
							case 2:
								cfg_registry.retry = (uint)(int)DT_FormUtils.GetControlVal(formConfigUSB0.comboBox_usb_retry);
								SaveConfigToRegistry(2);
								EventTestCommunication(module.id, module.nr);
								break;
							case 3:
								cfg_registry.retry = (uint)(int)DT_FormUtils.GetControlVal(formConfigUSB0.comboBox_usb_retry);
								SaveConfigToRegistry(2);
								mainThreadState = 8000;
								break;
						}
						break;
					#endregion
					#region State: 3506 "Open Submodule USB Save Config"
					// Writes a new module number to the device: opens it, reads the chosen number
					// from the combo box, sends it with DapiSpecialCommand and closes the handle.
					case 3506:

						SetSMButtons(false);
						DT_FormUtils.SetControl(formConfigUSB0, false, false);
						DT_FormUtils.SetControl(label_quickinfo, "");

						module.handle = DeLibNET.DapiOpenModule(module.id, module.nr);

						uint module_nr_new = 0;
						DT_FormUtils.ThreadInvoke(formConfigUSB0.comboBox_module_nr_new, () => module_nr_new = Convert.ToUInt32(formConfigUSB0.comboBox_module_nr_new.SelectedItem));

						// module.nr is only updated when the module could be opened.
						if (module.handle != 0)
						{
							DeLibNET.DapiSpecialCommand(module.handle, 0xF0000001, 1, module_nr_new, 0);
							DeLibNET.DapiCloseModule(module.handle);

							module.nr = module_nr_new;
						}

						mainThreadState++;
						break;
					#endregion
					#region State: 3507 "Open Submodule USB Save Config Wait"
					// Saves and tests with the new number, then counts down 3, 2, 1 seconds on the
					// quick-info label before rescanning at 3500.
					case 3507:
						SaveConfigToRegistry(2);
						EventTestCommunication(module.id, module.nr);

						SetSMButtons(false);

						for (UInt32 i = 3; i > 0; i--)
						{
							DT_FormUtils.SetControl(label_quickinfo, string.Format(LocRM.GetString(proj_LocationKeys.ConfigUSB.Event.WaitRescan), i));
							Thread.Sleep(1000);
						}
						mainThreadState = 3500;

						break;
					#endregion
					#region State: 5700 "Open Submodule CAN Select"
					// Shows a select box limited to CAN family IDs 11, 24 and 21; picking one sets
					// module.id, enables Continue and jumps to 5711.
					case 5700:
						banner.manualURL = "http://manuals.example/de/manual_delib/index.html?modul_konfiguration_can.htm";

						GUISetText(LocRM.GetString(proj_LocationKeys.ConfigCAN.Intro.Header), LocRM.GetString(proj_LocationKeys.ConfigCAN.Event.PreSelect));

						OpenForm(FormType.CONFIG_SER0,
								 () =>
								 {
									 DT_FormUtils.CreateControl(this, formConfigSER0, new Point(SubFormPosX, 225));
								 }
								 );

						DT_FormUtils.ThreadInvoke(formConfigSER0,
							() =>
							{
								formConfigSER0.BringToFront();

								// The box is created on the form's thread via ThreadInvoke, and
								// 5710 places it on formConfigSER0.
								msb = new ModuleSelectBox(new List<uint>() { 11, 24, 21 });
								msb.ModuleIDChanged += (object s, EventArgs ea) =>
								{
									module.id = msb.ModuleID;
									DT_FormUtils.SetControl(button_smRight, true, true);
									mainThreadState = 5711;
								};
							}
						);

						mainThreadState = 5710;
						break;
					#endregion
					#region State: 5705 "Open Submodule SER Select"
					// Same as the CAN selection but with serial family IDs 5, 20 and 34, on a
					// freshly created formConfigSER0.
					case 5705:
						banner.manualURL = "http://manuals.example/de/manual_delib/index.html?modul_konfiguration_seriell.htm";

						GUISetText(LocRM.GetString(proj_LocationKeys.ConfigSER.Intro.Header), LocRM.GetString(proj_LocationKeys.ConfigSER.Event.PreSelect));

						DT_FormUtils.CloseForm(formConfigSER0);
						formConfigSER0 = new FormConfigSER0();
						DT_FormUtils.CreateControl(this, formConfigSER0, new Point(SubFormPosX, 225));

						DT_FormUtils.ThreadInvoke(formConfigSER0,
							() =>
							{
								formConfigSER0.BringToFront();

								msb = new ModuleSelectBox(new List<uint>() { 5, 20, 34 });
								msb.ModuleIDChanged += (object s, EventArgs ea) =>
								{
									module.id = msb.ModuleID;
									DT_FormUtils.SetControl(button_smRight, true, true);
									mainThreadState = 5711;
								};
							}
						);

						mainThreadState = 5710;
						break;
					#endregion
					#region State: 5710 "Display Module Select Box"
					// Adds the select box to the page and shows Main menu and a disabled Continue
					// until a family is picked.
					case 5710:
						DT_FormUtils.CreateControl(formConfigSER0, msb, new Point(SubFormPosX, SubFormPosX));

						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Mainmenu));
						DT_FormUtils.SetControl(button_smMid, "");
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));
						DT_FormUtils.SetControl(button_smRight, false, false);
						DT_FormUtils.SetControl(label_quickinfo, LocRM.GetString(proj_LocationKeys.General.QuickInfo.SelectModuleFamily));
						DT_FormUtils.SetControl(label_error, "");
						DT_FormUtils.SetControl(label_ok, "");

						mainThreadState++;
						break;
					#endregion
					#region State: 5711 "Module Select Box Input"
					// Families 24 and 21 lead to the reminder that USB configuration is needed;
					// the rest go to the CAN/serial configuration page.
					case 5711:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								mainThreadState = 2100;
								break;
							case 3:

								if (module.id == 24 || module.id == 21)
								{
									mainThreadState = 5714;
								}
								else
								{
									mainThreadState = 5712;
								}
								break;
						}
						break;
					#endregion
					#region State: 5712 "Open Submodule CAN/SER Config"
					// Builds the CAN/serial configuration page on a new formConfigSER0 and fills
					// its module, COM port and retry lists.
					case 5712:
						progressBarTopNavi.SetActive(1);

						if (module.interface_type == 4) GUISetText(LocRM.GetString(proj_LocationKeys.ConfigSER.Intro.Header), LocRM.GetString(proj_LocationKeys.ConfigSER.Intro.Text)); else GUISetText(LocRM.GetString(proj_LocationKeys.ConfigCAN.Intro.Header), LocRM.GetString(proj_LocationKeys.ConfigCAN.Intro.Text));

						DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Test));
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Finish));

						DT_FormUtils.CloseForm(formConfigSER0);
						formConfigSER0 = new FormConfigSER0();
						DT_FormUtils.CreateControl(this, formConfigSER0, new Point(SubFormPosX, 225));

						DT_FormUtils.SetControl(label_quickinfo, "");
						formConfigSER0.GUISetControlSelect(true);

						// The select box from 5700 or 5705 may still be on screen; it is hidden
						// here.
						if (msb != null) //If Tmp Module Box is displayed
						{
							DT_FormUtils.SetControl(msb, false); //Hide Module Box
						}
						//Configuration

						DeLibNETExtended.DapiInternCommand(9, "", "", strValue, (uint)strValue.Length, ref module.id);
						module.name = DT_ConvertUtils.ConvertByteArrayToString(strValue, (uint)strValue.Length);

						DT_FormUtils.ControlAndList_Clear(formConfigSER0.comboBox_module, ref comboVal_module);
						DT_FormUtils.ControlAndList_Clear(formConfigSER0.comboBox_comport, ref comboVal_comport);
						DT_FormUtils.ControlAndList_Clear(formConfigSER0.comboBox_retry, ref comboVal_retry);

						// Each module entry reads "name(i)" for i from 0 to MODULE_NR_MAX − 1 and
						// carries i as its value.
						for (UInt32 i = 0; i < MODULE_NR_MAX; i++)
						{
							DT_FormUtils.ControlAndList_Add(formConfigSER0.comboBox_module, module.name + "(" + i + ")", ref comboVal_module, i);
						}

						// COM port value 0 means disabled; the other entries come from
						// GetAvailableCOMPortList with the port number as value.
						DT_FormUtils.ControlAndList_Add(formConfigSER0.comboBox_comport, LocRM.GetString(proj_LocationKeys.General.Text.Disabled), ref comboVal_comport, 0);

						GetAvailableCOMPortList().ForEach(comPort =>
						{
							DT_FormUtils.ControlAndList_Add(formConfigSER0.comboBox_comport, $"COM{comPort}", ref comboVal_comport, comPort);
						});

						for (UInt32 i = 0; i <= 10; i++)
						{
							DT_FormUtils.ControlAndList_Add(formConfigSER0.comboBox_retry, i.ToString(), ref comboVal_retry, i);
						}

						// Preselects module.nr; the left button reads Back for a new configuration
						// and Main menu otherwise.
						DT_FormUtils.ControlAndList_SetIndex(formConfigSER0.comboBox_module, comboVal_module, module.nr);
						if (module.newcfg) DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Back));
						else DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Mainmenu));

						mainThreadState++;
						break;
					#endregion
					#region State: 5713 "Open Submodule CAN/SER Config Input"
					// Left returns to family selection (5700 for CAN, 5705 for serial) for a new
					// configuration, or to the main menu otherwise; Test saves and tests, Finish
					// saves and goes to the tests.
					case 5713:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								if (module.newcfg)
								{
									if (module.interface_type != 4)
										mainThreadState = 5700;
									else
										mainThreadState = 5705;
								}
								else
								{
									mainThreadState = 2100;
								}
								break;
							case 2:
								mainThreadState = 5725;
								break;
							case 3:
								mainThreadState = 5720;
								break;
						}

						break;
					#endregion
					#region State: 5714 "Open Submodule remind USB configuration"
					// Shows the family name with a note that this module needs configuring over
					// USB.
					case 5714:
						DeLibNETExtended.DapiInternCommand(9, "", "", strValue, (uint)strValue.Length, ref module.id);
						module.name = DT_ConvertUtils.ConvertByteArrayToString(strValue, (uint)strValue.Length);

						SetLabel(LABEL_TYPE.ERROR, string.Format(LocRM.GetString(proj_LocationKeys.ConfigCAN.Event.USBConfig), module.name));
						mainThreadState++;
						break;
					#endregion
					#region State: 5715 "Open Submodule remind USB configuration input"
					// Continue goes to the USB scan using the module.id chosen in the select box.
					case 5715:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								mainThreadState = 2100;
								break;
							case 3:
								mainThreadState = 3500;
								break;
						}
						break;
					#endregion
					#region State: 5720 "Open Submodule CAN/SER Config Save and finish"
					// Saves with SaveConfigToRegistry(4) and moves to the test section.
					case 5720:
						SaveConfigToRegistry(4);
						mainThreadState = 8000;
						break;
					#endregion
					#region State: 5725 "Open Submodule CAN/SER Config Save and test"
					// Saves, runs a communication test and returns to the configuration input.
					case 5725:
						SaveConfigToRegistry(4);
						EventTestCommunication(module.id, module.nr);
						mainThreadState = 5713;
						break;
					#endregion
					#region State: 8000 "Kill all Forms"
					// Closes every sub-form before the test section starts.
					case 8000:
						OpenForm(FormType.KILL_ALL_FORMS, null);
						mainThreadState++;
						break;
					#endregion
					#region State: 8001 "Test Start"
					case 8001:
						mainThreadState = 9000;
						break;
					#endregion
					#region State: 9000 "Test: Test Communication start"
					// Test intro: Main menu, Skip (straight to the intro page) or Continue (run
					// the tests).
					case 9000:
						banner.manualURL = "http://manuals.example/de/manual_delib/index.html?modul_testen.htm";
						progressBarTopNavi.SetActive(3); //TEST

						DT_FormUtils.SetControl(button_smRight, true, true);
						DT_FormUtils.SetControl(button_change_language, false);

						GUISetText(LocRM.GetString(proj_LocationKeys.ModuleTest.Intro.Header), LocRM.GetString(proj_LocationKeys.ModuleTest.Intro.Text));

						progressBarTopNavi.SetActive(3); //TEST

						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Mainmenu));
						DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Skip));
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));
						SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.ModuleTest.Info.StartTest));

						mainThreadState++;
						break;
					#endregion
					#region State: 9001 "Test: Test Communication start input"
					case 9001:
						onkey = GUIGetKeyPressed();

						switch (onkey)
						{
							case 1:
								mainThreadState = 2100;
								break;
							case 2:
								mainThreadState = 10000;
								break;
							case 3:
								mainThreadState = 9010;
								break;
						}
						break;
					#endregion
					#region State: 9010 "CheckFw prepare"
					// Builds the test progress table with rows 1–7 and disables buttons while the
					// module is opened and checked.
					case 9010:
						SetSMButtons(false);
						DT_FormUtils.SetControl(pictureBox_test_com, true);
						SetLabel(LABEL_TYPE.ALL, "");

						OpenForm(FormType.PROGRESS_TABLE, () => 
						{
							DT_FormUtils.CreateControl(this, formProgressTable, new Point(SubFormPosX, 225));
						});

						DT_FormUtils.SetControl(formProgressTable.groupBox_progressTable, LocRM.GetString(proj_LocationKeys.ModuleTest.Intro.Header));
						formProgressTable.TableClear();

						//Table-content:
						formProgressTable.TableAdd(1, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.OpenModule), "");
						formProgressTable.TableAdd(2, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.CheckFW), "");
						formProgressTable.TableAdd(3, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.CheckIO), "");
						formProgressTable.TableAdd(4, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.TestDO), "");
						formProgressTable.TableAdd(5, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.TestDI), "");
						formProgressTable.TableAdd(6, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.TestDA), "");
						formProgressTable.TableAdd(7, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.TestAD), "");

						formProgressTable.ReadyForAction();
						DT_FormUtils.SetControl(button_smLeft, "");
						DT_FormUtils.SetControl(button_smMid, "");
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));

						mainThreadState++;

						break;
					#endregion
					#region State: 9011 "Test: open DELIB Module"
					// Opens the module; a 0 handle marks the row failed and jumps to the error
					// result.
					case 9011:
						formProgressTable.TableSetActive(1, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.PleaseWait), DT_ProgressTable.StyleMode.bold);

						module.handle = DeLibNET.DapiOpenModule(module.id, module.nr);

						if (module.handle == 0) //Fehler Modul-Zugriff
						{
							formProgressTable.TableSetFailed(1, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.Failed), LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.Skipped));
							mainThreadState = 9060;
							break;
						}

						Thread.Sleep(1000);
						formProgressTable.TableSetReady(1, "");

						mainThreadState++;
						break;
					#endregion
					#region State: 9012 "Test: Get firmware version"
					// Reads the firmware version; 0.00 is treated as an access failure.
					case 9012:
						formProgressTable.TableSetActive(2, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.PleaseWait), DT_ProgressTable.StyleMode.bold);

						module.fw = device_fw = DELIB_UTILITIES.FirmwareVersionMainModuleGet(module.handle);

						if (device_fw == 0.00f) //Fehler Modul-Zugriff
						{
							formProgressTable.TableSetFailed(2, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.Failed), LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.Skipped));
							mainThreadState = 9060;
							break;
						}

						Thread.Sleep(1000);
						// Formats with two decimals and replaces a comma separator, e.g. "1,50" on
						// a German culture becomes "1.50".
						formProgressTable.TableSetReady(2, $"{device_fw:0.00}".Replace(",", "."));

						mainThreadState++;
						break;
					#endregion
					#region State: 9013 "Test: Check DELIB Module"
					// Wraps the open handle in a module selector for the info dialog and reads the
					// module's I/O list, which the following tests search by io_type.
					case 9013:
						formProgressTable.TableSetActive(3, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.PleaseWait), DT_ProgressTable.StyleMode.bold);

						moduleSelector = new DT.Module(new DT_ModuleSelector.Constructor());
						moduleSelector.MS_handle = module.handle;
						moduleSelector.MS_moduleStatus = DT_ModuleSelector.Module_Status.Open;
						moduleInfo = new DT_ModuleInfo(moduleSelector, module.handle, module.id, module.nr);

						moduleIOs = FormConfigIONamesUtils.CheckConfigSubModule(module.handle, null);

						// A nonzero error code from the library after the I/O check fails the row
						// and goes to the error result.
						if ((delib_error_code = DELIB_UTILITIES.IsErrorWithCode()) != 0)
						{
							formProgressTable.TableSetFailed(3, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.Failed), LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.Skipped));
							mainThreadState = 9060;
							break;
						}

						Thread.Sleep(1000);
						formProgressTable.TableSetReady(3, "");

						// Asks whether to show the device configuration: left (No) goes to the DO
						// test, right (Yes) shows the info dialog first.
						SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.ModuleTest.Info.ShowDevConfig));
						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.No));
						DT_FormUtils.SetControl(button_smMid, "");
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Yes));
						SetSMButtons(true);
						DT_FormUtils.SetControl(pictureBox_test_com, false);

						mainThreadState++;
						break;
					#endregion
					#region State: 9014 "Test: Check DELIB Module Input"
					case 9014:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								mainThreadState = 9020;
								break;

							case 3:
								mainThreadState++;
								break;
						}
						break;
					#endregion
					#region State: 9015 "Test: DELIB Module status info"
					case 9015:
						DT_FormUtils.ThreadInvoke(this, () => moduleInfo.ShowDialog(this));
						mainThreadState = 9020;
						break;
					#endregion
					#region State: 9020 "Test: DELIB DO-Test"
					// Looks for an I/O entry with io_type 4 for the DO test; without one the row
					// shows not present and the DI test follows.
					case 9020:
						formProgressTable.TableSetActive(4, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.PleaseWait), DT_ProgressTable.StyleMode.bold);
						current_ch = 0;

						io = moduleIOs.Find(x => x.io_type == 4);

						if (io != null)
						{
							mainThreadState++;
						}
						else //Modul nicht verfügbar
						{
							formProgressTable.TableSetReady(4, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.NotPresent));
							mainThreadState = 9030;
						}
						break;
					#endregion
					#region State: 9021 "Test: DELIB DO-Test description"
					// Shows the DO test description with Skip and Continue.
					case 9021:

						SetLabel(LABEL_TYPE.ERROR, LocRM.GetString(proj_LocationKeys.ModuleTest.Info.TestDO));

						DT_FormUtils.SetControl(button_smLeft, "");
						DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Skip));
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));

						mainThreadState++;
						break;
					#endregion
					#region State: 9022 "Test: DELIB DO-Input"
					case 9022:
						onkey = GUIGetKeyPressed();

						switch (onkey)
						{
							case 2:
								formProgressTable.TableSetReady(4, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.Skipped));
								mainThreadState = 9030;
								break;

							case 3:
								DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Finish));
								formProgressTable.Expand();

								//formular erweitern: 
								formProgressTable.ioDisplay.Clear();
								// Channel count is ((amount_channel − 1) & 7) + 1, so 1 to 8
								// switches; e.g. 16 channels give 8, 6 give 6.
								for (UInt32 i = 0; i < (io.amount_channel - 1 & 0x07) + 1; i++)
								{
									formProgressTable.ioDisplay.Add(new DT_ProgressTable.IODisplay("CH " + (i + 1), true));
								}

								// Switches are drawn left to right starting at SubFormPosX, each
								// one a DT_Switch width apart, at row pos_y.
								pos_x = SubFormPosX;

								formProgressTable.ioDisplay.ForEach(x =>
								{
									x.Draw(formProgressTable.groupBox_progressTable, new Point(pos_x, pos_y));
									pos_x += new DT_Switch().Width;
									x.SetTooltip(LocRM.GetString(proj_LocationKeys.ModuleTest.Tooltip.TestDO));
								});
								mainThreadState++;

								break;
						}
						break;
					#endregion
					#region State: 9023 "Test: DELIB DO-Animation"
					// Sets exactly one output bit; e.g. current_ch 2 gives val 0x04, so only the
					// third switch shows on.
					case 9023:
						SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.ModuleTest.Info.TestDOProgress));

						val = 1u << (int)current_ch;
						DeLibNET.DapiDOSet8(module.handle, 0x00, val);

						for (UInt32 i = 0; i < (io.amount_channel - 1 & 0x07) + 1; i++)
						{
							formProgressTable.ioDisplay[(int)i].sw.Checked = (((val >> (Int32)i) & 0x01) == 1 ? true : false);
						}

						mainThreadState++;

						break;
					#endregion
					#region State: 9024 "Test: DELIB DO-Animation-Input"
					// Finish hides the switches and resets the outputs in 9025; Continue steps to
					// the next channel and sets it again.
					case 9024:
						formProgressTable.TableSetActive(4, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.InProgress), DT_ProgressTable.StyleMode.bold);

						Thread.Sleep(500);

						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 2:
								formProgressTable.ioDisplay.ForEach(x => x.Hide());
								formProgressTable.Retract();
								mainThreadState++;
								break;

							case 3:
								// Wraps the channel at the channel count. E.g. 6 channels: 5 + 1 = 0.
								current_ch = (current_ch + 1) % ((io.amount_channel - 1 & 0x07) + 1);
								mainThreadState = 9023;
								break;
						}
						break;
					#endregion
					#region State: 9025 "Test: DELIB DO-Animation-Input reset"
					// Clears all eight outputs of the first byte before moving on to the DI test.
					case 9025:
						DeLibNET.DapiDOSet8(module.handle, 0x00, 0);
						formProgressTable.TableSetReady(4, "");
						mainThreadState = 9030;
						break;
					#endregion
					#region State: 9030 "Test: DELIB DI-Test"
					// Looks for an io_type 0 entry for the DI test; without one the row shows not
					// present and the DA test follows.
					case 9030:
						formProgressTable.TableSetActive(5, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.PleaseWait), DT_ProgressTable.StyleMode.bold);
						current_ch = 0;

						io = moduleIOs.Find(x => x.io_type == 0);

						if (io != null)
						{
							mainThreadState++;
						}
						else //Modul nicht verfügbar
						{
							formProgressTable.TableSetReady(5, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.NotPresent));
							mainThreadState = 9040;
						}
						break;
					#endregion
					#region State: 9031 "Test: DELIB DI-Descr"
					case 9031:
						SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.ModuleTest.Info.TestDI));
						SetSMButtons(true);
						DT_FormUtils.SetControl(pictureBox_test_com, false);

						DT_FormUtils.SetControl(button_smLeft, "");
						DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Skip));
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));

						mainThreadState++;

						break;
					#endregion
					#region State: 9032 "Test: DELIB DI-Descr-Input"
					// The DI view always draws eight channels, regardless of amount_channel.
					case 9032:
						onkey = GUIGetKeyPressed();

						switch (onkey)
						{
							case 2:
								formProgressTable.TableSetReady(5, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.Skipped));
								mainThreadState = 9040;
								break;

							case 3:
								DT_FormUtils.SetControl(button_smMid, "");
								formProgressTable.Expand();
								formProgressTable.ioDisplay.Clear();
								for (UInt32 i = 0; i < 8; i++) formProgressTable.ioDisplay.Add(new DT_ProgressTable.IODisplay("CH " + (i + 1), true));

								pos_x = SubFormPosX;
								formProgressTable.ioDisplay.ForEach(
									x =>
									{
										x.Draw(formProgressTable.groupBox_progressTable, new Point(pos_x, pos_y));
										pos_x += new DT_Switch().Width;
										x.SetTooltip(LocRM.GetString(proj_LocationKeys.ModuleTest.Tooltip.TestDIAD));
									}
								);

								mainThreadState++;
								break;
						}
						break;
					#endregion
					#region State: 9033 "Test: DELIB DI-Animation"
					// Reads the first eight inputs every pass and shows each bit on its switch
					// until Continue is pressed.
					case 9033:
						//Bevor nächster state, weiter.
						onkey = GUIGetKeyPressed();
						if (onkey == 3)
						{
							mainThreadState++;
							break;
						}

						val = DeLibNET.DapiDIGet8(module.handle, 0x00);

						SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.ModuleTest.Info.TestDIProgress));

						for (UInt32 i = 0; i < 8; i++)
						{
							formProgressTable.ioDisplay[(int)i].sw.Checked = (((val >> (Int32)i) & 0x01) == 1 ? true : false);
						}
						formProgressTable.TableSetActive(5, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.InProgress), DT_ProgressTable.StyleMode.bold);

						Thread.Sleep(500);
						break;
					#endregion
					#region State: 9034 "Test: DELIB DI-Animation-Input reset"
					// Hides the switches, marks the DI row done and moves on to the DA test.
					case 9034:
						formProgressTable.ioDisplay.ForEach(x => x.Hide());
						formProgressTable.Retract();
						formProgressTable.TableSetReady(5, "");
						mainThreadState = 9040;
						break;
					#endregion
					#region State: 9040 "Test: DELIB DA-Test"
					// Looks for an io_type 7 entry for the DA test; without one the row shows not
					// present and the AD test follows.
					case 9040:
						formProgressTable.TableSetActive(6, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.PleaseWait), DT_ProgressTable.StyleMode.bold);
						current_ch = 0;

						io = moduleIOs.Find(x => x.io_type == 7);

						if (io != null)
						{
							mainThreadState++;
						}
						else //Modul nicht verfügbar
						{
							formProgressTable.TableSetReady(6, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.NotPresent));
							mainThreadState = 9050;
						}
						break;
					#endregion
					#region State: 9041 "Test: DELIB DA-Descr"
					case 9041:
						SetLabel(LABEL_TYPE.ERROR, LocRM.GetString(proj_LocationKeys.ModuleTest.Info.TestDA));

						DT_FormUtils.SetControl(button_smLeft, "");
						DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Skip));
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));

						mainThreadState++;
						break;
					#endregion
					#region State: 9042 "Test: DELIB DA-Descr-Input"
					case 9042:
						onkey = GUIGetKeyPressed();

						switch (onkey)
						{
							case 2:
								formProgressTable.TableSetReady(6, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.Skipped));
								mainThreadState = 9050;
								break;

							case 3:
								DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Finish));
								formProgressTable.Expand();

								//formular erweitern: 
								formProgressTable.ioDisplay.Clear();

								pos_x = SubFormPosX;

								// Draws one value display per channel and sets each channel's DA
								// mode to 64 before writing voltages.
								for (UInt32 i = 0; i < (io.amount_channel - 1 & 0x07) + 1; i++)
								{
									formProgressTable.ioDisplay.Add(new DT_ProgressTable.IODisplay("Kanal " + (i + 1), false));
									formProgressTable.ioDisplay[(int)i].Draw(formProgressTable.groupBox_progressTable, new Point(pos_x, pos_y));
									pos_x += new DT_Switch().Width;
									DeLibNET.DapiDASetMode(module.handle, i, 64);
								}
								formProgressTable.SetTooltip(LocRM.GetString(proj_LocationKeys.ModuleTest.Tooltip.TestDA));

								mainThreadState++;

								break;
						}
						break;
					#endregion
					#region State: 9043 "Test: DELIB DA-Animation"
					// Writes a rising pattern starting at the current channel, then wraps to the
					// channels before it. E.g. 4 channels with current_ch 2: displays for channels
					// 2, 3, 0, 1 show 1, 2, 3, 4, and each channel is set to the voltage it shows.
					case 9043:
						SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.ModuleTest.Info.TestDAProgress));

						val = 1;
						for (uint i = current_ch; i < (io.amount_channel - 1 & 0x07) + 1; i++)
						{
							formProgressTable.ioDisplay[(int)i].Value = (float)val;
							DeLibNET.DapiDASetVolt(module.handle, i, val++);
						}
						for (uint i = 0; i < current_ch; i++)
						{
							formProgressTable.ioDisplay[(int)i].Value = (float)val;
							DeLibNET.DapiDASetVolt(module.handle, i, val++);
						}
						mainThreadState++;
						break;
					#endregion
					#region State: 9044 "Test: DELIB DA-Animation-Input"
					// Continue rotates the pattern by one channel, with the same wrap as the DO
					// test; Finish ends without resetting the outputs.
					case 9044:
						formProgressTable.TableSetActive(6, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.InProgress), DT_ProgressTable.StyleMode.bold);
						Thread.Sleep(500);

						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 2:
								formProgressTable.Retract();
								formProgressTable.ioDisplay.ForEach(x => x.Hide());
								formProgressTable.TableSetReady(6, "");
								mainThreadState = 9050;
								break;

							case 3:
								current_ch = (current_ch + 1) % ((io.amount_channel - 1 & 0x07) + 1);

								mainThreadState = 9043;
								break;
						}
						break;
					#endregion
					#region State: 9050 "Test: DELIB AD-Test"
					// Looks for an io_type 6 entry for the AD test; without one the row shows not
					// present and the test ends as passed.
					case 9050:
						formProgressTable.TableSetActive(7, LocRM.GetString(proj_LocationKeys.SetupStart.ProgressTable.PleaseWait), DT_ProgressTable.StyleMode.bold);

						io = moduleIOs.Find(x => x.io_type == 6);

						if (io != null)
						{
							mainThreadState++;
						}
						else //Modul nicht verfügbar
						{
							formProgressTable.TableSetReady(7, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.NotPresent));
							mainThreadState = 9070;
						}
						break;
					#endregion
					#region State: 9051 "Test: DELIB AD-Descr"
					case 9051:
						SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.ModuleTest.Info.TestAD));

						DT_FormUtils.SetControl(button_smLeft, "");
						DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Skip));
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));
						mainThreadState++;
						break;
					#endregion
					#region State: 9052 "Test: DELIB AD-Descr-Input"
					case 9052:
						onkey = GUIGetKeyPressed();

						switch (onkey)
						{
							case 2:
								formProgressTable.TableSetReady(7, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.Skipped));
								mainThreadState = 9070;
								break;

							case 3:
								DT_FormUtils.SetControl(button_smMid, "");
								formProgressTable.ioDisplay.Clear();
								formProgressTable.Expand();
								pos_x = SubFormPosX;
								// One display per channel, each set to AD mode 64 before reading.
								for (UInt32 i = 0; i < (io.amount_channel - 1 & 0x07) + 1; i++)
								{
									formProgressTable.ioDisplay.Add(new DT_ProgressTable.IODisplay("Kanal " + (i + 1), false));
									formProgressTable.ioDisplay[(int)i].Draw(formProgressTable.groupBox_progressTable, new Point(pos_x, pos_y));
									pos_x += new DT_Switch().Width;
									DeLibNET.DapiADSetMode(module.handle, i, 64);
								}
								formProgressTable.SetTooltip(LocRM.GetString(proj_LocationKeys.ModuleTest.Tooltip.TestDIAD));

								mainThreadState++;
								break;
						}
						break;
					#endregion
					#region State: 9053 "Test: DELIB AD-Animation"
					// Reads the voltage of each channel every pass until Continue is pressed.
					case 9053:
						onkey = GUIGetKeyPressed();
						if (onkey == 3)
						{
							mainThreadState++;
							break;
						}
						SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.ModuleTest.Info.TestADProgress));

						for (UInt32 i = 0; i < (io.amount_channel - 1 & 0x07) + 1; i++)
						{
							formProgressTable.ioDisplay[(int)i].Value = DeLibNET.DapiADGetVolt(module.handle, i);
						}

						formProgressTable.TableSetActive(7, LocRM.GetString(proj_LocationKeys.ModuleTest.ProgressTable.InProgress), DT_ProgressTable.StyleMode.bold);
						Thread.Sleep(500);
						break;
					#endregion
					#region State: 9054 "Test: DELIB AD-Animation-Input"
					// Retracts the table, marks the AD row done and hides the displays before the
					// success result.
					case 9054:
						formProgressTable.Retract();
						formProgressTable.TableSetReady(7, "");
						formProgressTable.ioDisplay.ForEach(x => x.Hide());

						mainThreadState = 9070;
						break;
					#endregion
					#region State: 9060 "Test: Test result error"
					// All failed open or check steps end here; the remaining rows keep their
					// skipped text.
					case 9060:
						SetLabel(LABEL_TYPE.ERROR, LocRM.GetString(proj_LocationKeys.ModuleTest.Error.ModulTestERR));
						mainThreadState = 9080;
						break;
					#endregion
					#region State: 9070 "Test: Test result ok"
					case 9070:
						SetLabel(LABEL_TYPE.OK, LocRM.GetString(proj_LocationKeys.ModuleTest.Info.ModulTestOK));
						mainThreadState = 9080;
						break;
					#endregion
					#region State: 9080 "Test: close module"
					// Closes the module if it is open and resets the handle, so a later test run
					// starts from 0.
					case 9080:
						if (module.handle != 0)
						{
							DeLibNET.DapiCloseModule(module.handle);
							module.handle = 0;
						}
						DT_FormUtils.SetControl(pictureBox_test_com, false);

						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Mainmenu));
						DT_FormUtils.SetControl(button_smMid, "");
						DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));
						SetSMButtons(true);

						mainThreadState++;
						break;
					#endregion
					#region State: 9081 "Test: close module input"
					// Left returns to module selection; right goes to the intro page.
					case 9081:
						onkey = GUIGetKeyPressed();
						switch (onkey)
						{
							case 1:
								//soft reboot
								mainThreadState = 2100;
								break;

							case 3:
								mainThreadState = 10000;
								break;
						}
						break;
					#endregion
					#region State: 10000 "DELIB Intro"
					// Closes all sub-forms and swaps the first text label for the link label at
					// the same position.
					case 10000:
						OpenForm(FormType.KILL_ALL_FORMS, null);
						GUISetText(LocRM.GetString(proj_LocationKeys.DELIBIntro.Intro.Header), LocRM.GetString(proj_LocationKeys.DELIBIntro.Intro.Text));
						progressBarTopNavi.SetActive(4);

						DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Close));
						DT_FormUtils.SetControl(button_smMid, "");
						DT_FormUtils.SetControl(button_smRight, "");

						DT_FormUtils.ThreadInvoke(linkLabel,
							() =>
							{
								// The label is looked up by its name "label_sm_text_1" on this
								// form.
								Label label_sm_text = (Label)DT_FormUtils.GetElementByName(this, "label_sm_text_" + 1);
								DT_FormUtils.SetControl(label_sm_text, false);
								linkLabel.Location = label_sm_text.Location;
								DT_FormUtils.SetControl(linkLabel, true);
							}
						);
						DT_FormUtils.SetControl(linkLabel, LocRM.GetString(proj_LocationKeys.DELIBIntro.Intro.DelibURL));
						SetLabel(LABEL_TYPE.ALL, "");

						mainThreadState++;
						break;
					#endregion
					#region State: 10001 "DELIB Intro input"
					// Only Close is offered here and it ends the program.
					case 10001:
						onkey = GUIGetKeyPressed();
						if (onkey == 1) mainThreadState = 999999;
						break;
					#endregion
					#region State: Exit MainThread
					// Setting the flag ends the do-while loop after the delay below.
					case 999999:
						mainThreadIsExit = true;
						break;
						#endregion
				}


				// Every pass pauses SubFormPosX milliseconds, which also paces the polling states.
				System.Threading.Thread.Sleep(SubFormPosX);
			}
			while (!mainThreadIsExit);


			// Ends the whole process, not only this thread.
			System.Environment.Exit(0);
		}
		catch (Exception e)
		{
			// Asks whether to send a report; Yes mails the program version, the state number and
			// the full exception text.
			DialogResult result = MessageBox.Show(
					LocRM.GetString(proj_LocationKeys.General.Event.BugMailReportMsg), 
					LocRM.GetString(proj_LocationKeys.General.Event.BugMailReportHeader),
					MessageBoxButtons.YesNo);
			if (result == System.Windows.Forms.DialogResult.Yes)
			{
				var mailAddress = "vertrieb@vendor.example";
				DT_MailUtils.SendMailAsNoReply(mailAddress,
							   "Software Fehler DELIB Configuration Utility (ver. " + VERSION_NR.ToString("0.00") + ")",
							   "Bei State " + mainThreadState + " wurde diese Exception geworfen:\n" + e.ToString());
			}

			// The process exits whether or not a report was sent.
			System.Environment.Exit(0);
		}
	}

	#endregion
}
