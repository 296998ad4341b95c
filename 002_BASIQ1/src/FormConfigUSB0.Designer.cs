partial class FormConfigUSB0
{
  /// <summary> 
  /// Gibt alle verwendeten Ressourcen frei.
  /// </summary>
  /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #region Vom Windows Form-Designer generierter Code

  /// <summary>
  /// Erforderliche Methode für die Designerunterstützung.
  /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
  /// </summary>
  private void InitializeComponent()
  {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigUSB0));
            this.dataGridView_usb = new System.Windows.Forms.DataGridView();
            this.label_retry = new System.Windows.Forms.Label();
            this.label_modue_nr_new = new System.Windows.Forms.Label();
            this.comboBox_module_nr_new = new System.Windows.Forms.ComboBox();
            this.textBox_module_nr = new System.Windows.Forms.TextBox();
            this.label_module_nr = new System.Windows.Forms.Label();
            this.comboBox_usb_retry = new System.Windows.Forms.ComboBox();
            this.label_usb_error = new System.Windows.Forms.Label();
            this.label_header = new System.Windows.Forms.Label();
            this.pictureBox_scan = new System.Windows.Forms.PictureBox();
            this.label_watchdog = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_usb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_scan)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_usb
            // 
            this.dataGridView_usb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_usb.Location = new System.Drawing.Point(12, 31);
            this.dataGridView_usb.Name = "dataGridView_usb";
            this.dataGridView_usb.Size = new System.Drawing.Size(205, 165);
            this.dataGridView_usb.TabIndex = 58;
            this.dataGridView_usb.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_usb_CellClick);
            // 
            // label_retry
            // 
            this.label_retry.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_retry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_retry.Location = new System.Drawing.Point(242, 152);
            this.label_retry.Name = "label_retry";
            this.label_retry.Size = new System.Drawing.Size(181, 44);
            this.label_retry.TabIndex = 79;
            this.label_retry.Text = "Übertragungsversuche (für alle USB-Produkte)";
            // 
            // label_modue_nr_new
            // 
            this.label_modue_nr_new.AutoSize = true;
            this.label_modue_nr_new.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_modue_nr_new.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_modue_nr_new.Location = new System.Drawing.Point(242, 74);
            this.label_modue_nr_new.Name = "label_modue_nr_new";
            this.label_modue_nr_new.Size = new System.Drawing.Size(121, 19);
            this.label_modue_nr_new.TabIndex = 78;
            this.label_modue_nr_new.Text = "Neue Modul Nr.";
            // 
            // comboBox_module_nr_new
            // 
            this.comboBox_module_nr_new.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_module_nr_new.Font = new System.Drawing.Font("Arial", 12.25F);
            this.comboBox_module_nr_new.FormattingEnabled = true;
            this.comboBox_module_nr_new.Location = new System.Drawing.Point(429, 71);
            this.comboBox_module_nr_new.Name = "comboBox_module_nr_new";
            this.comboBox_module_nr_new.Size = new System.Drawing.Size(121, 26);
            this.comboBox_module_nr_new.TabIndex = 77;
            // 
            // textBox_module_nr
            // 
            this.textBox_module_nr.Enabled = false;
            this.textBox_module_nr.Font = new System.Drawing.Font("Arial", 12.25F);
            this.textBox_module_nr.Location = new System.Drawing.Point(429, 28);
            this.textBox_module_nr.Name = "textBox_module_nr";
            this.textBox_module_nr.Size = new System.Drawing.Size(121, 26);
            this.textBox_module_nr.TabIndex = 84;
            // 
            // label_module_nr
            // 
            this.label_module_nr.AutoSize = true;
            this.label_module_nr.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_module_nr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_module_nr.Location = new System.Drawing.Point(242, 31);
            this.label_module_nr.Name = "label_module_nr";
            this.label_module_nr.Size = new System.Drawing.Size(139, 19);
            this.label_module_nr.TabIndex = 83;
            this.label_module_nr.Text = "Aktuelle Modul Nr.";
            // 
            // comboBox_usb_retry
            // 
            this.comboBox_usb_retry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_usb_retry.Font = new System.Drawing.Font("Arial", 12.25F);
            this.comboBox_usb_retry.FormattingEnabled = true;
            this.comboBox_usb_retry.Location = new System.Drawing.Point(429, 156);
            this.comboBox_usb_retry.Name = "comboBox_usb_retry";
            this.comboBox_usb_retry.Size = new System.Drawing.Size(121, 26);
            this.comboBox_usb_retry.TabIndex = 85;
            // 
            // label_usb_error
            // 
            this.label_usb_error.AutoSize = true;
            this.label_usb_error.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_usb_error.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_usb_error.Location = new System.Drawing.Point(12, 177);
            this.label_usb_error.Name = "label_usb_error";
            this.label_usb_error.Size = new System.Drawing.Size(0, 19);
            this.label_usb_error.TabIndex = 87;
            // 
            // label_header
            // 
            this.label_header.AutoSize = true;
            this.label_header.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Bold);
            this.label_header.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_header.Location = new System.Drawing.Point(9, 9);
            this.label_header.Name = "label_header";
            this.label_header.Size = new System.Drawing.Size(212, 19);
            this.label_header.TabIndex = 89;
            this.label_header.Text = "Gefundene USB-Produkte";
            // 
            // pictureBox_scan
            // 
            this.pictureBox_scan.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_scan.Image")));
            this.pictureBox_scan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox_scan.Location = new System.Drawing.Point(350, 100);
            this.pictureBox_scan.Name = "pictureBox_scan";
            this.pictureBox_scan.Size = new System.Drawing.Size(49, 50);
            this.pictureBox_scan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_scan.TabIndex = 88;
            this.pictureBox_scan.TabStop = false;
            // 
            // label_watchdog
            // 
            this.label_watchdog.BackColor = System.Drawing.Color.White;
            this.label_watchdog.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_watchdog.ForeColor = System.Drawing.Color.White;
            this.label_watchdog.Image = global::DT_DCU.Properties.Resources.Background_label_error;
            this.label_watchdog.Location = new System.Drawing.Point(9, 212);
            this.label_watchdog.Name = "label_watchdog";
            this.label_watchdog.Size = new System.Drawing.Size(541, 67);
            this.label_watchdog.TabIndex = 90;
            this.label_watchdog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_watchdog.Visible = false;
            // 
            // FormConfigUSB0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(954, 297);
            this.Controls.Add(this.label_watchdog);
            this.Controls.Add(this.label_header);
            this.Controls.Add(this.pictureBox_scan);
            this.Controls.Add(this.label_usb_error);
            this.Controls.Add(this.comboBox_usb_retry);
            this.Controls.Add(this.textBox_module_nr);
            this.Controls.Add(this.label_module_nr);
            this.Controls.Add(this.label_retry);
            this.Controls.Add(this.label_modue_nr_new);
            this.Controls.Add(this.comboBox_module_nr_new);
            this.Controls.Add(this.dataGridView_usb);
            this.Name = "FormConfigUSB0";
            this.Text = "FormConfigUSB0";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_usb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_scan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

  }

  #endregion

    public System.Windows.Forms.Label label_retry;
    public System.Windows.Forms.Label label_modue_nr_new;
    public System.Windows.Forms.ComboBox comboBox_module_nr_new;
    public System.Windows.Forms.TextBox textBox_module_nr;
    public System.Windows.Forms.Label label_module_nr;
    public System.Windows.Forms.DataGridView dataGridView_usb;
    public System.Windows.Forms.ComboBox comboBox_usb_retry;
    public System.Windows.Forms.Label label_usb_error;
    public System.Windows.Forms.PictureBox pictureBox_scan;
    public System.Windows.Forms.Label label_header;
    public System.Windows.Forms.Label label_watchdog;
}
