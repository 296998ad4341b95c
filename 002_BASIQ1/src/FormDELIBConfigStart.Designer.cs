partial class FormDELIBConfigStart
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
      this.groupBox_Interface = new System.Windows.Forms.GroupBox();
      this.radioButton_SER = new System.Windows.Forms.RadioButton();
      this.radioButton_ETH = new System.Windows.Forms.RadioButton();
      this.radioButton_USB = new System.Windows.Forms.RadioButton();
      this.radioButton_CAN = new System.Windows.Forms.RadioButton();
      this.label_new_module = new System.Windows.Forms.Label();
      this.label_existing_module = new System.Windows.Forms.Label();
      this.panel_new_module = new System.Windows.Forms.Panel();
      this.panel_existing_module = new System.Windows.Forms.Panel();
      this.groupBox_products = new System.Windows.Forms.GroupBox();
      this.panel_new_boarder_border = new System.Windows.Forms.Panel();
      this.panel_existing_module_border = new System.Windows.Forms.Panel();
      this.groupBox_Interface.SuspendLayout();
      this.panel_new_module.SuspendLayout();
      this.panel_existing_module.SuspendLayout();
      this.panel_new_boarder_border.SuspendLayout();
      this.panel_existing_module_border.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox_Interface
      // 
      this.groupBox_Interface.Controls.Add(this.radioButton_SER);
      this.groupBox_Interface.Controls.Add(this.radioButton_ETH);
      this.groupBox_Interface.Controls.Add(this.radioButton_USB);
      this.groupBox_Interface.Controls.Add(this.radioButton_CAN);
      this.groupBox_Interface.Font = new System.Drawing.Font("Arial", 12.25F);
      this.groupBox_Interface.Location = new System.Drawing.Point(20, 50);
      this.groupBox_Interface.Name = "groupBox_Interface";
      this.groupBox_Interface.Size = new System.Drawing.Size(210, 185);
      this.groupBox_Interface.TabIndex = 55;
      this.groupBox_Interface.TabStop = false;
      this.groupBox_Interface.Text = "Schnittstelle";
      // 
      // radioButton_SER
      // 
      this.radioButton_SER.AutoSize = true;
      this.radioButton_SER.Font = new System.Drawing.Font("Arial", 12.25F);
      this.radioButton_SER.ForeColor = System.Drawing.Color.Black;
      this.radioButton_SER.Location = new System.Drawing.Point(7, 112);
      this.radioButton_SER.Name = "radioButton_SER";
      this.radioButton_SER.Size = new System.Drawing.Size(122, 23);
      this.radioButton_SER.TabIndex = 49;
      this.radioButton_SER.Text = "SER (Seriell)";
      this.radioButton_SER.UseVisualStyleBackColor = true;
      this.radioButton_SER.CheckedChanged += new System.EventHandler(this.radioButton_SER_CheckedChanged);
      // 
      // radioButton_ETH
      // 
      this.radioButton_ETH.AutoSize = true;
      this.radioButton_ETH.Font = new System.Drawing.Font("Arial", 12.25F);
      this.radioButton_ETH.ForeColor = System.Drawing.Color.Black;
      this.radioButton_ETH.Location = new System.Drawing.Point(6, 54);
      this.radioButton_ETH.Name = "radioButton_ETH";
      this.radioButton_ETH.Size = new System.Drawing.Size(136, 23);
      this.radioButton_ETH.TabIndex = 44;
      this.radioButton_ETH.Text = "ETH (Ethernet)";
      this.radioButton_ETH.UseVisualStyleBackColor = true;
      this.radioButton_ETH.CheckedChanged += new System.EventHandler(this.radioButton_ETH_CheckedChanged);
      // 
      // radioButton_USB
      // 
      this.radioButton_USB.AutoSize = true;
      this.radioButton_USB.ForeColor = System.Drawing.Color.Black;
      this.radioButton_USB.Location = new System.Drawing.Point(6, 25);
      this.radioButton_USB.Name = "radioButton_USB";
      this.radioButton_USB.Size = new System.Drawing.Size(60, 23);
      this.radioButton_USB.TabIndex = 48;
      this.radioButton_USB.Text = "USB";
      this.radioButton_USB.UseVisualStyleBackColor = true;
      this.radioButton_USB.CheckedChanged += new System.EventHandler(this.radioButton_USB_CheckedChanged);
      // 
      // radioButton_CAN
      // 
      this.radioButton_CAN.AutoSize = true;
      this.radioButton_CAN.Font = new System.Drawing.Font("Arial", 12.25F);
      this.radioButton_CAN.ForeColor = System.Drawing.Color.Black;
      this.radioButton_CAN.Location = new System.Drawing.Point(6, 83);
      this.radioButton_CAN.Name = "radioButton_CAN";
      this.radioButton_CAN.Size = new System.Drawing.Size(61, 23);
      this.radioButton_CAN.TabIndex = 47;
      this.radioButton_CAN.Text = "CAN";
      this.radioButton_CAN.UseVisualStyleBackColor = true;
      this.radioButton_CAN.CheckedChanged += new System.EventHandler(this.radioButton_CAN_CheckedChanged);
      // 
      // label_new_module
      // 
      this.label_new_module.AutoSize = true;
      this.label_new_module.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Bold);
      this.label_new_module.Location = new System.Drawing.Point(14, 9);
      this.label_new_module.Name = "label_new_module";
      this.label_new_module.Size = new System.Drawing.Size(54, 19);
      this.label_new_module.TabIndex = 57;
      this.label_new_module.Text = "label1";
      // 
      // label_existing_module
      // 
      this.label_existing_module.AutoSize = true;
      this.label_existing_module.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Bold);
      this.label_existing_module.Location = new System.Drawing.Point(12, 9);
      this.label_existing_module.Name = "label_existing_module";
      this.label_existing_module.Size = new System.Drawing.Size(54, 19);
      this.label_existing_module.TabIndex = 58;
      this.label_existing_module.Text = "label1";
      // 
      // panel_new_module
      // 
      this.panel_new_module.BackColor = System.Drawing.Color.White;
      this.panel_new_module.Controls.Add(this.label_new_module);
      this.panel_new_module.Controls.Add(this.groupBox_Interface);
      this.panel_new_module.Location = new System.Drawing.Point(10, 10);
      this.panel_new_module.Name = "panel_new_module";
      this.panel_new_module.Size = new System.Drawing.Size(250, 255);
      this.panel_new_module.TabIndex = 59;
      // 
      // panel_existing_module
      // 
      this.panel_existing_module.BackColor = System.Drawing.Color.White;
      this.panel_existing_module.Controls.Add(this.groupBox_products);
      this.panel_existing_module.Controls.Add(this.label_existing_module);
      this.panel_existing_module.Location = new System.Drawing.Point(10, 10);
      this.panel_existing_module.Name = "panel_existing_module";
      this.panel_existing_module.Size = new System.Drawing.Size(250, 255);
      this.panel_existing_module.TabIndex = 60;
      this.panel_existing_module.Visible = false;
      // 
      // groupBox_products
      // 
      this.groupBox_products.Font = new System.Drawing.Font("Arial", 12.25F);
      this.groupBox_products.Location = new System.Drawing.Point(20, 50);
      this.groupBox_products.Name = "groupBox_products";
      this.groupBox_products.Size = new System.Drawing.Size(210, 185);
      this.groupBox_products.TabIndex = 59;
      this.groupBox_products.TabStop = false;
      this.groupBox_products.Text = "Produkte";
      // 
      // panel_new_boarder_border
      // 
      this.panel_new_boarder_border.Controls.Add(this.panel_new_module);
      this.panel_new_boarder_border.Location = new System.Drawing.Point(12, 9);
      this.panel_new_boarder_border.Name = "panel_new_boarder_border";
      this.panel_new_boarder_border.Size = new System.Drawing.Size(270, 275);
      this.panel_new_boarder_border.TabIndex = 61;
      // 
      // panel_existing_module_border
      // 
      this.panel_existing_module_border.Controls.Add(this.panel_existing_module);
      this.panel_existing_module_border.Location = new System.Drawing.Point(512, 9);
      this.panel_existing_module_border.Name = "panel_existing_module_border";
      this.panel_existing_module_border.Size = new System.Drawing.Size(270, 275);
      this.panel_existing_module_border.TabIndex = 62;
      // 
      // FormDELIBConfigStart
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(954, 297);
      this.Controls.Add(this.panel_existing_module_border);
      this.Controls.Add(this.panel_new_boarder_border);
      this.Name = "FormDELIBConfigStart";
      this.Text = "FormConfig0";
      this.groupBox_Interface.ResumeLayout(false);
      this.groupBox_Interface.PerformLayout();
      this.panel_new_module.ResumeLayout(false);
      this.panel_new_module.PerformLayout();
      this.panel_existing_module.ResumeLayout(false);
      this.panel_existing_module.PerformLayout();
      this.panel_new_boarder_border.ResumeLayout(false);
      this.panel_existing_module_border.ResumeLayout(false);
      this.ResumeLayout(false);

  }

  #endregion
    public System.Windows.Forms.GroupBox groupBox_Interface;
    public System.Windows.Forms.RadioButton radioButton_SER;
    public System.Windows.Forms.RadioButton radioButton_ETH;
    public System.Windows.Forms.RadioButton radioButton_USB;
    public System.Windows.Forms.RadioButton radioButton_CAN;
    public System.Windows.Forms.Label label_new_module;
    public System.Windows.Forms.Label label_existing_module;
    public System.Windows.Forms.Panel panel_new_module;
    public System.Windows.Forms.Panel panel_existing_module;
    public System.Windows.Forms.GroupBox groupBox_products;
    public System.Windows.Forms.Panel panel_new_boarder_border;
    public System.Windows.Forms.Panel panel_existing_module_border;
}
