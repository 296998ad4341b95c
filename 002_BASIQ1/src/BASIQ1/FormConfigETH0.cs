/*
 * Code-behind for the Ethernet configuration window: a device grid with a current-config group, a
 * network and encryption settings page, and an I/O names page. Most user actions are not handled
 * here. Each one wraps a FormMain call in a FormMain.EventAction, with the sending control, and
 * adds it to FormMain.eventActionList to run later; many of these only pass a state number to
 * FormMain.EventGUISetSMState. The public GUISet… methods work the other way: other code calls
 * them to show or hide control groups, and each wraps its updates in DT_FormUtils.ThreadInvoke. A
 * few handlers (enabled, DHCP, encryption mode, hostname, the edit buttons) change visibility or
 * text at once, and most of those then also queue an event. The constructor adds extra DT_Button
 * controls to containers that InitializeComponent creates, so it has to run after
 * InitializeComponent.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using static proj_LocationKeys;

namespace BASIQ1
{
    public partial class FormConfigETH0 : Form
    {
        // tabControl_configETH Reiter (index)
        public const int TAB_ETH_SCAN = 0;
        /// <summary>
        /// These are tab indexes. They match the order in which the designer adds the pages (scan,
        /// config, intern, ionames), after the constructor removes the intern page.
        /// </summary>
        public const int TAB_ETH_CONFIG = 1;
        public const int TAB_ETH_IO_NAME = 2;

        /// <summary>
        /// One menu instance is reused for every right click on the device grid. It is made at the
        /// first right click, on the UI thread: made with the form (on the worker thread, OpenForm)
        /// its window belongs to that thread under Mono and is never moved or painted.
        /// </summary>
        private ContextMenuStrip contextMenuStrip_eth_devs;

        /// <summary>
        /// These buttons are not in the designer file. They are built as field initializers, so
        /// they exist before the constructor body runs. The constructor then sizes them, wires
        /// their Click handlers, places them in designer-made containers and sets their localized
        /// text.
        /// </summary>
        public DT_Button button_bc_apply = new DT_Button();
        public DT_Button button_bc_cancel = new DT_Button();
        public DT_Button button_identify_cancel = new DT_Button();
        public DT_Button button_bc_edit = new DT_Button();
        public DT_Button button_encryption_edit = new DT_Button();
        public DT_Button button_network_edit = new DT_Button();
        public DT_Button button_temp_admin = new DT_Button();
        public DT_Button button_io_name = new DT_Button();
        public DT_Button button_temp_admin_cancel = new DT_Button();

        public FormConfigETH0()
        {
            
            // This must come first. Every line below uses groupBox_bc_config, tabPage_scan,
            // tabPage_config or other controls that are only created here, and they are null
            // before this call.
            InitializeComponent();

            // Replaces the designer's white background with a gray parsed from HTML hex notation.
            groupBox_bc_config.BackColor = System.Drawing.ColorTranslator.FromHtml("#EDEDED");

            button_bc_apply.Size = new System.Drawing.Size(145, 30);
            button_bc_apply.Click += new System.EventHandler(button_bc_apply_Click);
            // Apply and Back share the row at y = 230 inside the 368-wide group box. Back spans x
            // 6 to 151 and Apply spans x 208 to 353, both 145 wide.
            DT_FormUtils.CreateControl(groupBox_bc_config, button_bc_apply, new Point(208, 230));

            button_bc_cancel.Size = new System.Drawing.Size(145, 30);
            button_bc_cancel.Click += new System.EventHandler(button_bc_cancel_Click);
            DT_FormUtils.CreateControl(groupBox_bc_config, button_bc_cancel, new Point(6, 230));

            button_identify_cancel.Click += new System.EventHandler(button_identify_cancel_Click);
            // The cancel-identify button and the edit button get the same point, (603, 6). They
            // are meant to be shown one at a time: see GUISetIdentifyControl.
            DT_FormUtils.CreateControl(tabPage_scan, button_identify_cancel, new Point(603, 6));

            button_bc_edit.Click += new System.EventHandler(button_bc_edit_Click);
            DT_FormUtils.CreateControl(tabPage_scan, button_bc_edit, new Point(603, 6));

            button_network_edit.Size = new System.Drawing.Size(260, 60);
            button_network_edit.Click += new System.EventHandler(button_network_edit_Click);
            // The three 260×60 edit buttons sit on one row at y = 87 of the config tab. Their x
            // ranges are 16–276, 329–589 and 634–894, inside the 922-wide page.
            DT_FormUtils.CreateControl(tabPage_config, button_network_edit, new Point(16, 87));

            button_encryption_edit.Size = new System.Drawing.Size(260, 60);
            button_encryption_edit.Click += new System.EventHandler(button_encryption_edit_Click);
            DT_FormUtils.CreateControl(tabPage_config, button_encryption_edit, new Point(329, 87));

            button_temp_admin.Size = new System.Drawing.Size(272, 50);
            button_temp_admin.Click += new System.EventHandler(button_temp_admin_Click);
            DT_FormUtils.CreateControl(tabPage_config, button_temp_admin, new Point(331, 182));

            button_io_name.Size = new System.Drawing.Size(260, 60);
            button_io_name.Click += new System.EventHandler(button_io_name_Click);
            DT_FormUtils.CreateControl(tabPage_config, button_io_name, new Point(634, 87));


            // Intern
            tabControl_configETH.TabPages.Remove(tabPage_intern);

            // Tooltips
            System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
            // The delays are in milliseconds: a tip appears after 0.5 s and stays up to 10 s.
            // ShowAlways lets tips show even when the form is not the active window.
            toolTip1.AutoPopDelay = 10000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            // Each localized string is fetched once and attached to both the label and its input,
            // so hovering over either one shows the same tip.
            string str = FormMain.LocRM.GetString(ConfigETH.Tooltip.ModuleSelect);
            toolTip1.SetToolTip(label_module, str);
            toolTip1.SetToolTip(comboBox_module, str);

            str = FormMain.LocRM.GetString(ConfigETH.Tooltip.Hostname);
            toolTip1.SetToolTip(checkBox_hostname, str);

            str = FormMain.LocRM.GetString(ConfigETH.Tooltip.Enabled);
            toolTip1.SetToolTip(checkBox_enabled, str);

            str = FormMain.LocRM.GetString(ConfigETH.Tooltip.Ip);
            toolTip1.SetToolTip(label_ipaddr, str);
            toolTip1.SetToolTip(textBox_ipaddr, str);

            str = FormMain.LocRM.GetString(ConfigETH.Tooltip.Port);
            toolTip1.SetToolTip(label_port, str);
            toolTip1.SetToolTip(textBox_port, str);

            str = FormMain.LocRM.GetString(ConfigETH.Tooltip.Timeout);
            toolTip1.SetToolTip(label_timeout, str);
            toolTip1.SetToolTip(textBox_timeout, str);

            str = FormMain.LocRM.GetString(ConfigETH.Tooltip.EncryptionMode);
            toolTip1.SetToolTip(label_enc_mode, str);
            toolTip1.SetToolTip(comboBox_enc_mode, str);

            str = FormMain.LocRM.GetString(ConfigETH.Tooltip.EncryptionPW);
            toolTip1.SetToolTip(label_enc_pw, str);
            toolTip1.SetToolTip(textBox_enc_pw, str);



            
            // These runtime texts override the German designer texts. Controls not listed here,
            // such as label_port, label_timeout, label_bc_boardname and label_bc_tcp_port, keep
            // their designer text.
            button_bc_apply.Text = FormMain.LocRM.GetString(General.Button.Apply);
            button_bc_cancel.Text = FormMain.LocRM.GetString(General.Button.Back);
            button_identify_cancel.Text = FormMain.LocRM.GetString(ConfigETH.Text.CancelIdentify);
            button_bc_edit.Text = FormMain.LocRM.GetString(ConfigETH.Text.ButtonEdit);
            label_bc_net_mask.Text= FormMain.LocRM.GetString(ConfigETH.Text.Netmask);
            label_bc_std_gtw.Text = FormMain.LocRM.GetString(ConfigETH.Text.Gateway);
            checkBox_dhcp.Text = FormMain.LocRM.GetString(ConfigETH.Text.DHCP);
            groupBox_bc_config.Text = FormMain.LocRM.GetString(ConfigETH.Text.GroupBoxHeader);
            label_bc_ip_addr.Text = FormMain.LocRM.GetString(ConfigETH.Text.IP);
            label_ipaddr.Text = FormMain.LocRM.GetString(ConfigETH.Text.IP);
            checkBox_enabled.Text = FormMain.LocRM.GetString(ConfigETH.Text.Enabled);
            checkBox_hostname.Text = FormMain.LocRM.GetString(ConfigETH.Text.UseHostname);
            label_module.Text = FormMain.LocRM.GetString(ConfigETH.Text.ModuleSelect);
            label_enc_mode.Text = FormMain.LocRM.GetString(ConfigETH.Text.EncryptionMode);
            label_enc_pw.Text = FormMain.LocRM.GetString(ConfigETH.Text.EncryptionPW);
            button_network_edit.Text = FormMain.LocRM.GetString(ConfigETH.Text.ButtonExpert);
            button_encryption_edit.Text = FormMain.LocRM.GetString(ConfigETH.Text.ButtonEncryption);
            button_temp_admin.Text = FormMain.LocRM.GetString(ConfigETH.Button.TempAdmin);
            button_temp_admin_cancel.Text = FormMain.LocRM.GetString(ConfigETH.Button.TempAdminCancel);
            button_io_name.Text = FormMain.LocRM.GetString(ConfigETH.Button.IOName);

            // Both overlapping buttons start hidden, so neither shows until GUISetIdentifyControl
            // is called.
            button_identify_cancel.Visible = false;
            button_bc_edit.Visible = false;


        }

        /// <summary>
        /// Shows or hides the whole current-config group box on the scan page.
        /// </summary>
        public void GUISetBCControl(bool visibility)
        {
            
            DT_FormUtils.ThreadInvoke(this, delegate
            {
                groupBox_bc_config.Visible = visibility;
               

            });
        }

        /// <summary>
        /// Toggles the connection-type group, the three identify buttons and the device-config
        /// button, but not the DIP test button. All of them sit on tabPage_intern, which the
        /// constructor removes from the tab control.
        /// </summary>
        public void GUISetControl(bool visibility)
        {            
            DT_FormUtils.ThreadInvoke(this, delegate
            {
               groupBox_connection_type.Visible = visibility;
               button_identify_0.Visible        = visibility;
               button_identify_5.Visible        = visibility;
               button_identify_10.Visible       = visibility;
               button_show_device_config.Visible = visibility;


            });
        }
        private void radioButton_udp_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on the button being unchecked as well as on the one being
            // checked. This guard means switching between UDP and TCP queues exactly one event.
            if (((System.Windows.Forms.RadioButton)sender).Checked)
            {
                // UDP passes 2 and TCP passes 1; this form only forwards the number.
                FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUIETHConnectionTypeChanged(2)));

            }
       
        }

        private void radioButton_tcp_CheckedChanged(object sender, EventArgs e)
        {
            if (((System.Windows.Forms.RadioButton)sender).Checked)
            {
                FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUIETHConnectionTypeChanged(1)));

            }
        }

        private void button_identify_10_Click(object sender, EventArgs e)
        {
            // The three arguments equal the numbers in each button's caption, for example (10,
            // 1000, 1000) here.
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUIETHIdenifyDevice(10,1000,1000)));
        }

        private void button_identify_5_Click(object sender, EventArgs e)
        {
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUIETHIdenifyDevice(5, 500, 500)));
        }

        private void button_identify_0_Click(object sender, EventArgs e)
        {
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUIETHIdenifyDevice(0, 0, 0)));
        }

        private void dataGridView_eth_devs_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header row report RowIndex −1 and queue nothing.
            if (e.RowIndex != -1)
            {
                // The row is looked up when the queued action runs, not when the click happens.
                // Column 6 must then hold a boxed int: null makes the unboxing throw
                // NullReferenceException, and any other type throws InvalidCastException.
                FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUIETHSelectDevice((int)dataGridView_eth_devs.Rows[e.RowIndex].Cells[6].Value)));
            }

        }

        private void button_show_device_config_Click(object sender, EventArgs e)
        {
            // The same call is queued by the grid's context-menu entry in
            // dataGridView_eth_devs_CellMouseUp.
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUIETHShowDeviceConfig()));
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = tabControl_configETH.SelectedIndex;
            // The page is matched by Name rather than by index, so the test still holds after the
            // intern page is removed. Only the scan page queues an event, with the same state
            // number as the Back button.
            if (tabControl_configETH.TabPages[i].Name == tabPage_scan.Name)
            {
                FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUISetSMState(7024)));
            }





        }

        public void GUIClickEventETHModuleNrChanged(object sender, EventArgs e)
        {            
            // The module number is computed now, at selection time, and captured in the lambda. It
            // is matched against FormMain.comboVal_module.
            uint module_nr = DT_FormUtils.ControlAndList_GetIndex(comboBox_module, FormMain.comboVal_module);

            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUIETHModuleNrChanged(module_nr)
                                   ));            
        }

        private void checkBox_enabled_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox enables or disables the dependent inputs and the temp-admin and
            // I/O-name buttons. The module selector and the two edit buttons are not touched, so
            // they stay usable whatever this box shows.
            bool vis = checkBox_enabled.Checked;
            textBox_ipaddr.Enabled = vis;
            textBox_port.Enabled = vis;
            textBox_timeout.Enabled = vis;
            checkBox_hostname.Enabled = vis;
            comboBox_enc_mode.Enabled = vis;
            textBox_enc_pw.Enabled= vis;
            button_temp_admin.Enabled = vis;
            button_io_name.Enabled = vis;

            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUIETHConfigChanged()));
            
        }

        private void textBox_ipaddr_TextChanged(object sender, EventArgs e)
        {
            // TextChanged fires for each keystroke and also when code sets Text. Typing "8080"
            // queues four config-changed actions, and filling the box from code queues one more.
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUIETHConfigChanged()));
        }

        private void textBox_port_TextChanged(object sender, EventArgs e)
        {
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUIETHConfigChanged()));
        }

        private void textBox_timeout_TextChanged(object sender, EventArgs e)
        {
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                  () => FormMain.EventGUIETHConfigChanged()));
        }

        private void button_dip_test_Click(object sender, EventArgs e)
        {
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUIETHShowDIPSwitch()));
        }

        private void checkBox_dhcp_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is inverted: ticking DHCP hides the IP, netmask and gateway fields and
            // their labels. Board name and TCP port stay visible either way.
            bool vis = !checkBox_dhcp.Checked;
            textBox_bc_ip_addr.Visible = vis;
            textBox_bc_net_mask.Visible= vis;
            textBox_bc_std_gtw.Visible= vis;
            label_bc_ip_addr.Visible = vis;
            label_bc_net_mask.Visible = vis;
            label_bc_std_gtw.Visible = vis;



            // The lambda reads checkBox_dhcp.Checked when the queued action runs, not when the box
            // was clicked. The DHCP call always runs before the config-changed call.
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                               () => {
                                   FormMain.EventGUIETHCheckDHCP(checkBox_dhcp.Checked);
                                   FormMain.EventGUIETHBCConfigChanged();
                               }));
        }

        private void comboBox_enc_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 0 hides the password field, its label and the temp-admin button. Any
            // other index, including −1 when nothing is selected, shows them.
            bool vis = comboBox_enc_mode.SelectedIndex == 0 ? false : true;
            // GUISetEncryptionControl(true) shows these same controls without checking the mode,
            // so the most recent of the two calls decides what is visible.
            textBox_enc_pw.Visible = vis;
            label_enc_pw.Visible = vis;
            button_temp_admin.Visible = vis;


            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUIETHConfigChanged()));
        }

        private void textBox_enc_pw_TextChanged(object sender, EventArgs e)
        {
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUIETHConfigChanged()));
        }

        private void checkBox_hostname_CheckedChanged(object sender, EventArgs e)
        {
            // Only the label caption changes here and no event is queued, so ticking this box
            // alone does not report a config change.
            if (checkBox_hostname.Checked)
            {
                label_ipaddr.Text = FormMain.LocRM.GetString(ConfigETH.Text.Hostname);
            }
            else
            {
                label_ipaddr.Text = FormMain.LocRM.GetString(ConfigETH.Text.IP);
            }
        }

        private void dataGridView_eth_devs_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Left clicks take the normal CellClick path; this handler deals only with the right
            // button.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex == -1)
                {
                    // A right click on the header row opens no menu and selects nothing.
                    return;
                }
                //set the cursor
                dataGridView_eth_devs_CellClick(sender, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
                // The device-select action was already queued by the call above. Moving the
                // current cell to column 0 of the clicked row highlights that row under the menu.
                // The menu entries are queued later, so they run after the selection.
                dataGridView_eth_devs.CurrentCell = dataGridView_eth_devs.Rows[e.RowIndex].Cells[0];
                dataGridView_eth_devs.CurrentCell.Selected = true;
 
                    if (contextMenuStrip_eth_devs == null)
                        contextMenuStrip_eth_devs = new ContextMenuStrip();
                    // The single menu instance is cleared and rebuilt on each opening, so entries
                    // never pile up. Each build has two entries, or three when the MAC entry is
                    // added.
                    contextMenuStrip_eth_devs.Items.Clear();
                    // The entry handlers capture the grid's sender for their EventAction, not the
                    // menu item. Identify queues state 7050.
                    contextMenuStrip_eth_devs.Items.Add(FormMain.LocRM.GetString(ConfigETH.Text.Identify), null, (a, b) =>
                    {
                        FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                           () => FormMain.EventGUISetSMState(7050)));
                    });
                    contextMenuStrip_eth_devs.Items.Add(FormMain.LocRM.GetString(ConfigETH.Text.ExtConfig), null, (a, b) =>
                    {
                        FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                           () => FormMain.EventGUIETHShowDeviceConfig()));
                    });
                    // The extra MAC entry is only added when DT.evnolio_intern is set. Its text is
                    // not taken from the localized resources.
                    if (DT.evnolio_intern)
                    {
                        contextMenuStrip_eth_devs.Items.Add("MAC setzen", null, (a, b) =>
                        {
                            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                               () => FormMain.EventGUIETHSetMAC()));
                        });
                    }

                    // Cursor.Position is in screen coordinates, which is what Show(Point) takes,
                    // so the menu opens at the mouse pointer.
                    contextMenuStrip_eth_devs.Show(Cursor.Position);             
            }
        }

        private void module_config_changed(object sender, EventArgs e)
        {
            // Shared by all five text boxes in the current-config group, so an edit in any of them
            // queues the same call.
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                  () => FormMain.EventGUIETHBCConfigChanged()));
        }

        private void button_bc_apply_Click(object sender, EventArgs e)
        {
            // Apply queues 7035, Back 7024 and Edit 7030. The numbers are only passed through to
            // FormMain.EventGUISetSMState.
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUISetSMState(7035)));
        }

        private void button_bc_cancel_Click(object sender, EventArgs e)
        {
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUISetSMState(7024)));
        }

        private void button_bc_edit_Click(object sender, EventArgs e)
        {
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUISetSMState(7030)));

        }

        private void button_network_edit_Click(object sender, EventArgs e)
        {
            // Queues nothing and only reveals the network fields; the button hides itself in the
            // process.
            GUISetNetworkControl(true);
        }

        public void GUISetNetworkControl(bool vis)
        {           
            DT_FormUtils.ThreadInvoke(this, delegate
            {
                // true hides the edit button and shows the module, enabled, hostname, IP, port and
                // timeout controls; false reverses every one of them.
                button_network_edit.Visible = !vis;

                label_module.Visible = vis;
                comboBox_module.Visible = vis;

                checkBox_enabled.Visible = vis;
                checkBox_hostname.Visible = vis;

                label_ipaddr.Visible = vis;
                textBox_ipaddr.Visible = vis;

                label_port.Visible = vis;
                textBox_port.Visible = vis;

                label_timeout.Visible = vis;
                textBox_timeout.Visible = vis;



            });
        }

        public void GUISetEncryptionControl(bool vis)
        {           
            DT_FormUtils.ThreadInvoke(this, delegate
            {
                // Same swap pattern for the encryption controls. Here the password field and the
                // temp-admin button are shown whatever mode is selected.
                button_encryption_edit.Visible = !vis;

                label_enc_mode.Visible = vis;
                comboBox_enc_mode.Visible = vis;

                label_enc_pw.Visible = vis;
                textBox_enc_pw.Visible = vis;

                button_temp_admin.Visible = vis;

            });
        }

        private void button_encryption_edit_Click(object sender, EventArgs e)
        {
            GUISetEncryptionControl(true);
        }

        public void GUISetIdentifyControl(bool vis)
        {           
            DT_FormUtils.ThreadInvoke(this, delegate
            {
                // The two buttons share one position, so passing opposite values keeps exactly one
                // of them visible.
                button_identify_cancel.Visible = vis;
                button_bc_edit.Visible = !vis;


            });
        }

        private void button_identify_cancel_Click(object sender, EventArgs e)
        {
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUISetSMState(7052)));
        }

        private void button_temp_admin_Click(object sender, EventArgs e)
        {
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUISetSMState(7060)));
        }

        private void button_io_name_Click(object sender, EventArgs e)
        {
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUISetSMState(7080)));
        }

        private void comboBox_io_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when code sets SelectedIndex or refills the list.
            // Filling these I/O-name combo boxes from code therefore queues 7082 and 7083 as well.
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUISetSMState(7082)));
        }

        private void comboBox_ChannelArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormMain.eventActionList.Add(new FormMain.EventAction(sender as Control,
                                   () => FormMain.EventGUISetSMState(7083)));
        }

        private void dataGridView_eth_devs_Sorted(object sender, EventArgs e)
        {
            // cursor weg (InvalidOperationException)
            dataGridView_eth_devs.CurrentCell = null;
        }
    }
}
