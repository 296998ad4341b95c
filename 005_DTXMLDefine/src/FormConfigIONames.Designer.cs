using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class FormConfigIONames : Form
{
    #region --- Methods ---

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigIONames));
        this.label_range = new System.Windows.Forms.Label();
        this.label_Namearea = new System.Windows.Forms.Label();
        this.comboBox_io_type = new System.Windows.Forms.ComboBox();
        this.comboBox_ChannelArea = new System.Windows.Forms.ComboBox();
        this.label_Name0 = new System.Windows.Forms.Label();
        this.tb_ch_name_11 = new System.Windows.Forms.TextBox();
        this.label_Name2 = new System.Windows.Forms.Label();
        this.tb_ch_name_10 = new System.Windows.Forms.TextBox();
        this.label_Name1 = new System.Windows.Forms.Label();
        this.tb_ch_name_9 = new System.Windows.Forms.TextBox();
        this.label_Name3 = new System.Windows.Forms.Label();
        this.tb_ch_name_8 = new System.Windows.Forms.TextBox();
        this.label_Name4 = new System.Windows.Forms.Label();
        this.tb_ch_name_15 = new System.Windows.Forms.TextBox();
        this.label_Name5 = new System.Windows.Forms.Label();
        this.tb_ch_name_14 = new System.Windows.Forms.TextBox();
        this.label_Name6 = new System.Windows.Forms.Label();
        this.tb_ch_name_13 = new System.Windows.Forms.TextBox();
        this.label_Name7 = new System.Windows.Forms.Label();
        this.tb_ch_name_12 = new System.Windows.Forms.TextBox();
        this.label_Name15 = new System.Windows.Forms.Label();
        this.label_Name14 = new System.Windows.Forms.Label();
        this.label_Name13 = new System.Windows.Forms.Label();
        this.label_Name12 = new System.Windows.Forms.Label();
        this.label_Name11 = new System.Windows.Forms.Label();
        this.label_Name9 = new System.Windows.Forms.Label();
        this.label_Name10 = new System.Windows.Forms.Label();
        this.label_Name8 = new System.Windows.Forms.Label();
        this.tb_ch_name_4 = new System.Windows.Forms.TextBox();
        this.tb_ch_name_3 = new System.Windows.Forms.TextBox();
        this.tb_ch_name_5 = new System.Windows.Forms.TextBox();
        this.tb_ch_name_2 = new System.Windows.Forms.TextBox();
        this.tb_ch_name_6 = new System.Windows.Forms.TextBox();
        this.tb_ch_name_1 = new System.Windows.Forms.TextBox();
        this.tb_ch_name_7 = new System.Windows.Forms.TextBox();
        this.tb_ch_name_0 = new System.Windows.Forms.TextBox();
        this.label_txt_0 = new System.Windows.Forms.Label();
        this.tb_ch_txt_11 = new System.Windows.Forms.TextBox();
        this.label_txt_2 = new System.Windows.Forms.Label();
        this.tb_ch_txt_10 = new System.Windows.Forms.TextBox();
        this.label_txt_1 = new System.Windows.Forms.Label();
        this.tb_ch_txt_9 = new System.Windows.Forms.TextBox();
        this.label_txt_3 = new System.Windows.Forms.Label();
        this.tb_ch_txt_8 = new System.Windows.Forms.TextBox();
        this.label_txt_4 = new System.Windows.Forms.Label();
        this.tb_ch_txt_15 = new System.Windows.Forms.TextBox();
        this.label_txt_5 = new System.Windows.Forms.Label();
        this.tb_ch_txt_14 = new System.Windows.Forms.TextBox();
        this.label_txt_6 = new System.Windows.Forms.Label();
        this.tb_ch_txt_13 = new System.Windows.Forms.TextBox();
        this.label_txt_7 = new System.Windows.Forms.Label();
        this.tb_ch_txt_12 = new System.Windows.Forms.TextBox();
        this.label_txt_15 = new System.Windows.Forms.Label();
        this.label_txt_14 = new System.Windows.Forms.Label();
        this.label_txt_13 = new System.Windows.Forms.Label();
        this.label_txt_12 = new System.Windows.Forms.Label();
        this.label_txt_11 = new System.Windows.Forms.Label();
        this.label_txt_9 = new System.Windows.Forms.Label();
        this.label_txt_10 = new System.Windows.Forms.Label();
        this.label_txt_8 = new System.Windows.Forms.Label();
        this.tb_ch_txt_4 = new System.Windows.Forms.TextBox();
        this.tb_ch_txt_3 = new System.Windows.Forms.TextBox();
        this.tb_ch_txt_5 = new System.Windows.Forms.TextBox();
        this.tb_ch_txt_2 = new System.Windows.Forms.TextBox();
        this.tb_ch_txt_6 = new System.Windows.Forms.TextBox();
        this.tb_ch_txt_1 = new System.Windows.Forms.TextBox();
        this.tb_ch_txt_7 = new System.Windows.Forms.TextBox();
        this.tb_ch_txt_0 = new System.Windows.Forms.TextBox();
        this.label_channels = new System.Windows.Forms.Label();
        this.label_Name = new System.Windows.Forms.Label();
        this.label_line_2 = new System.Windows.Forms.Label();
        this.label_tbx = new System.Windows.Forms.Label();
        this.label_lbl = new System.Windows.Forms.Label();
        this.label_conf = new System.Windows.Forms.Label();
        this.button_save_all = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.button_save_changed = new System.Windows.Forms.Button();
        this.button_close = new System.Windows.Forms.Button();
        this.button1 = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // label_range
        // 
        this.label_range.AutoSize = true;
        this.label_range.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_range.Location = new System.Drawing.Point(48, 69);
        this.label_range.Name = "label_range";
        this.label_range.Size = new System.Drawing.Size(79, 13);
        this.label_range.TabIndex = 121;
        this.label_range.Text = "Select I/O type";
        // 
        // label_Namearea
        // 
        this.label_Namearea.AutoSize = true;
        this.label_Namearea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Namearea.Location = new System.Drawing.Point(280, 69);
        this.label_Namearea.Name = "label_Namearea";
        this.label_Namearea.Size = new System.Drawing.Size(70, 13);
        this.label_Namearea.TabIndex = 123;
        this.label_Namearea.Text = "Channel area";
        // 
        // comboBox_io_type
        // 
        this.comboBox_io_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.comboBox_io_type.FormattingEnabled = true;
        this.comboBox_io_type.Location = new System.Drawing.Point(132, 65);
        this.comboBox_io_type.Name = "comboBox_io_type";
        this.comboBox_io_type.Size = new System.Drawing.Size(142, 21);
        this.comboBox_io_type.TabIndex = 120;
        this.comboBox_io_type.SelectedIndexChanged += new System.EventHandler(this.comboBox_io_type_SelectedIndexChanged);
        // 
        // comboBox_ChannelArea
        // 
        this.comboBox_ChannelArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.comboBox_ChannelArea.FormattingEnabled = true;
        this.comboBox_ChannelArea.Location = new System.Drawing.Point(357, 65);
        this.comboBox_ChannelArea.Name = "comboBox_ChannelArea";
        this.comboBox_ChannelArea.Size = new System.Drawing.Size(137, 21);
        this.comboBox_ChannelArea.TabIndex = 122;
        this.comboBox_ChannelArea.SelectedIndexChanged += new System.EventHandler(this.comboBox_ChannelArea_SelectedIndexChanged);
        // 
        // label_Name0
        // 
        this.label_Name0.AutoSize = true;
        this.label_Name0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name0.Location = new System.Drawing.Point(55, 144);
        this.label_Name0.Name = "label_Name0";
        this.label_Name0.Size = new System.Drawing.Size(37, 13);
        this.label_Name0.TabIndex = 154;
        this.label_Name0.Text = "CH 01";
        // 
        // tb_ch_name_11
        // 
        this.tb_ch_name_11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_11.Location = new System.Drawing.Point(132, 406);
        this.tb_ch_name_11.MaxLength = 16;
        this.tb_ch_name_11.Name = "tb_ch_name_11";
        this.tb_ch_name_11.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_11.TabIndex = 185;
        this.tb_ch_name_11.Text = "0";
        // 
        // label_Name2
        // 
        this.label_Name2.AutoSize = true;
        this.label_Name2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name2.Location = new System.Drawing.Point(55, 192);
        this.label_Name2.Name = "label_Name2";
        this.label_Name2.Size = new System.Drawing.Size(37, 13);
        this.label_Name2.TabIndex = 155;
        this.label_Name2.Text = "CH 03";
        // 
        // tb_ch_name_10
        // 
        this.tb_ch_name_10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_10.Location = new System.Drawing.Point(132, 382);
        this.tb_ch_name_10.MaxLength = 16;
        this.tb_ch_name_10.Name = "tb_ch_name_10";
        this.tb_ch_name_10.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_10.TabIndex = 184;
        this.tb_ch_name_10.Text = "0";
        // 
        // label_Name1
        // 
        this.label_Name1.AutoSize = true;
        this.label_Name1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name1.Location = new System.Drawing.Point(55, 168);
        this.label_Name1.Name = "label_Name1";
        this.label_Name1.Size = new System.Drawing.Size(37, 13);
        this.label_Name1.TabIndex = 156;
        this.label_Name1.Text = "CH 02";
        // 
        // tb_ch_name_9
        // 
        this.tb_ch_name_9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_9.Location = new System.Drawing.Point(132, 358);
        this.tb_ch_name_9.MaxLength = 16;
        this.tb_ch_name_9.Name = "tb_ch_name_9";
        this.tb_ch_name_9.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_9.TabIndex = 183;
        this.tb_ch_name_9.Text = "0";
        // 
        // label_Name3
        // 
        this.label_Name3.AutoSize = true;
        this.label_Name3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name3.Location = new System.Drawing.Point(55, 216);
        this.label_Name3.Name = "label_Name3";
        this.label_Name3.Size = new System.Drawing.Size(37, 13);
        this.label_Name3.TabIndex = 157;
        this.label_Name3.Text = "CH 04";
        // 
        // tb_ch_name_8
        // 
        this.tb_ch_name_8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_8.Location = new System.Drawing.Point(132, 334);
        this.tb_ch_name_8.MaxLength = 16;
        this.tb_ch_name_8.Name = "tb_ch_name_8";
        this.tb_ch_name_8.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_8.TabIndex = 182;
        this.tb_ch_name_8.Text = "0";
        // 
        // label_Name4
        // 
        this.label_Name4.AutoSize = true;
        this.label_Name4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name4.Location = new System.Drawing.Point(55, 240);
        this.label_Name4.Name = "label_Name4";
        this.label_Name4.Size = new System.Drawing.Size(37, 13);
        this.label_Name4.TabIndex = 158;
        this.label_Name4.Text = "CH 05";
        // 
        // tb_ch_name_15
        // 
        this.tb_ch_name_15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_15.Location = new System.Drawing.Point(132, 502);
        this.tb_ch_name_15.MaxLength = 16;
        this.tb_ch_name_15.Name = "tb_ch_name_15";
        this.tb_ch_name_15.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_15.TabIndex = 181;
        this.tb_ch_name_15.Text = "0";
        // 
        // label_Name5
        // 
        this.label_Name5.AutoSize = true;
        this.label_Name5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name5.Location = new System.Drawing.Point(55, 264);
        this.label_Name5.Name = "label_Name5";
        this.label_Name5.Size = new System.Drawing.Size(37, 13);
        this.label_Name5.TabIndex = 159;
        this.label_Name5.Text = "CH 06";
        // 
        // tb_ch_name_14
        // 
        this.tb_ch_name_14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_14.Location = new System.Drawing.Point(132, 478);
        this.tb_ch_name_14.MaxLength = 16;
        this.tb_ch_name_14.Name = "tb_ch_name_14";
        this.tb_ch_name_14.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_14.TabIndex = 180;
        this.tb_ch_name_14.Text = "0";
        // 
        // label_Name6
        // 
        this.label_Name6.AutoSize = true;
        this.label_Name6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name6.Location = new System.Drawing.Point(55, 288);
        this.label_Name6.Name = "label_Name6";
        this.label_Name6.Size = new System.Drawing.Size(37, 13);
        this.label_Name6.TabIndex = 160;
        this.label_Name6.Text = "CH 07";
        // 
        // tb_ch_name_13
        // 
        this.tb_ch_name_13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_13.Location = new System.Drawing.Point(132, 454);
        this.tb_ch_name_13.MaxLength = 16;
        this.tb_ch_name_13.Name = "tb_ch_name_13";
        this.tb_ch_name_13.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_13.TabIndex = 179;
        this.tb_ch_name_13.Text = "0";
        // 
        // label_Name7
        // 
        this.label_Name7.AutoSize = true;
        this.label_Name7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name7.Location = new System.Drawing.Point(55, 312);
        this.label_Name7.Name = "label_Name7";
        this.label_Name7.Size = new System.Drawing.Size(37, 13);
        this.label_Name7.TabIndex = 161;
        this.label_Name7.Text = "CH 08";
        // 
        // tb_ch_name_12
        // 
        this.tb_ch_name_12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_12.Location = new System.Drawing.Point(132, 430);
        this.tb_ch_name_12.MaxLength = 16;
        this.tb_ch_name_12.Name = "tb_ch_name_12";
        this.tb_ch_name_12.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_12.TabIndex = 178;
        this.tb_ch_name_12.Text = "0";
        // 
        // label_Name15
        // 
        this.label_Name15.AutoSize = true;
        this.label_Name15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name15.Location = new System.Drawing.Point(55, 506);
        this.label_Name15.Name = "label_Name15";
        this.label_Name15.Size = new System.Drawing.Size(37, 13);
        this.label_Name15.TabIndex = 177;
        this.label_Name15.Text = "CH 16";
        // 
        // label_Name14
        // 
        this.label_Name14.AutoSize = true;
        this.label_Name14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name14.Location = new System.Drawing.Point(55, 482);
        this.label_Name14.Name = "label_Name14";
        this.label_Name14.Size = new System.Drawing.Size(37, 13);
        this.label_Name14.TabIndex = 176;
        this.label_Name14.Text = "CH 15";
        // 
        // label_Name13
        // 
        this.label_Name13.AutoSize = true;
        this.label_Name13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name13.Location = new System.Drawing.Point(55, 458);
        this.label_Name13.Name = "label_Name13";
        this.label_Name13.Size = new System.Drawing.Size(37, 13);
        this.label_Name13.TabIndex = 175;
        this.label_Name13.Text = "CH 14";
        // 
        // label_Name12
        // 
        this.label_Name12.AutoSize = true;
        this.label_Name12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name12.Location = new System.Drawing.Point(55, 434);
        this.label_Name12.Name = "label_Name12";
        this.label_Name12.Size = new System.Drawing.Size(37, 13);
        this.label_Name12.TabIndex = 174;
        this.label_Name12.Text = "CH 13";
        // 
        // label_Name11
        // 
        this.label_Name11.AutoSize = true;
        this.label_Name11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name11.Location = new System.Drawing.Point(55, 410);
        this.label_Name11.Name = "label_Name11";
        this.label_Name11.Size = new System.Drawing.Size(37, 13);
        this.label_Name11.TabIndex = 173;
        this.label_Name11.Text = "CH 12";
        // 
        // label_Name9
        // 
        this.label_Name9.AutoSize = true;
        this.label_Name9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name9.Location = new System.Drawing.Point(55, 362);
        this.label_Name9.Name = "label_Name9";
        this.label_Name9.Size = new System.Drawing.Size(37, 13);
        this.label_Name9.TabIndex = 172;
        this.label_Name9.Text = "CH 10";
        // 
        // label_Name10
        // 
        this.label_Name10.AutoSize = true;
        this.label_Name10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name10.Location = new System.Drawing.Point(55, 386);
        this.label_Name10.Name = "label_Name10";
        this.label_Name10.Size = new System.Drawing.Size(37, 13);
        this.label_Name10.TabIndex = 171;
        this.label_Name10.Text = "CH 11";
        // 
        // label_Name8
        // 
        this.label_Name8.AutoSize = true;
        this.label_Name8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_Name8.Location = new System.Drawing.Point(55, 338);
        this.label_Name8.Name = "label_Name8";
        this.label_Name8.Size = new System.Drawing.Size(37, 13);
        this.label_Name8.TabIndex = 170;
        this.label_Name8.Text = "CH 09";
        // 
        // tb_ch_name_4
        // 
        this.tb_ch_name_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_4.Location = new System.Drawing.Point(132, 236);
        this.tb_ch_name_4.MaxLength = 16;
        this.tb_ch_name_4.Name = "tb_ch_name_4";
        this.tb_ch_name_4.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_4.TabIndex = 162;
        this.tb_ch_name_4.Text = "0";
        // 
        // tb_ch_name_3
        // 
        this.tb_ch_name_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_3.Location = new System.Drawing.Point(132, 212);
        this.tb_ch_name_3.MaxLength = 16;
        this.tb_ch_name_3.Name = "tb_ch_name_3";
        this.tb_ch_name_3.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_3.TabIndex = 169;
        this.tb_ch_name_3.Text = "0";
        // 
        // tb_ch_name_5
        // 
        this.tb_ch_name_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_5.Location = new System.Drawing.Point(132, 260);
        this.tb_ch_name_5.MaxLength = 16;
        this.tb_ch_name_5.Name = "tb_ch_name_5";
        this.tb_ch_name_5.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_5.TabIndex = 163;
        this.tb_ch_name_5.Text = "0";
        // 
        // tb_ch_name_2
        // 
        this.tb_ch_name_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_2.Location = new System.Drawing.Point(132, 188);
        this.tb_ch_name_2.MaxLength = 16;
        this.tb_ch_name_2.Name = "tb_ch_name_2";
        this.tb_ch_name_2.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_2.TabIndex = 168;
        this.tb_ch_name_2.Text = "0";
        // 
        // tb_ch_name_6
        // 
        this.tb_ch_name_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_6.Location = new System.Drawing.Point(132, 284);
        this.tb_ch_name_6.MaxLength = 16;
        this.tb_ch_name_6.Name = "tb_ch_name_6";
        this.tb_ch_name_6.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_6.TabIndex = 164;
        this.tb_ch_name_6.Text = "0";
        // 
        // tb_ch_name_1
        // 
        this.tb_ch_name_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_1.Location = new System.Drawing.Point(132, 164);
        this.tb_ch_name_1.MaxLength = 16;
        this.tb_ch_name_1.Name = "tb_ch_name_1";
        this.tb_ch_name_1.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_1.TabIndex = 167;
        this.tb_ch_name_1.Text = "0";
        // 
        // tb_ch_name_7
        // 
        this.tb_ch_name_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_7.Location = new System.Drawing.Point(132, 308);
        this.tb_ch_name_7.MaxLength = 16;
        this.tb_ch_name_7.Name = "tb_ch_name_7";
        this.tb_ch_name_7.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_7.TabIndex = 165;
        this.tb_ch_name_7.Text = "0";
        // 
        // tb_ch_name_0
        // 
        this.tb_ch_name_0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_name_0.Location = new System.Drawing.Point(132, 140);
        this.tb_ch_name_0.MaxLength = 16;
        this.tb_ch_name_0.Name = "tb_ch_name_0";
        this.tb_ch_name_0.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_name_0.TabIndex = 166;
        this.tb_ch_name_0.Text = "0";
        // 
        // label_txt_0
        // 
        this.label_txt_0.AutoSize = true;
        this.label_txt_0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_0.Location = new System.Drawing.Point(505, 144);
        this.label_txt_0.Name = "label_txt_0";
        this.label_txt_0.Size = new System.Drawing.Size(33, 13);
        this.label_txt_0.TabIndex = 202;
        this.label_txt_0.Text = "Label";
        this.label_txt_0.Visible = false;
        // 
        // tb_ch_txt_11
        // 
        this.tb_ch_txt_11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_11.Location = new System.Drawing.Point(333, 406);
        this.tb_ch_txt_11.MaxLength = 16;
        this.tb_ch_txt_11.Name = "tb_ch_txt_11";
        this.tb_ch_txt_11.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_11.TabIndex = 233;
        this.tb_ch_txt_11.Text = "0";
        this.tb_ch_txt_11.Visible = false;
        // 
        // label_txt_2
        // 
        this.label_txt_2.AutoSize = true;
        this.label_txt_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_2.Location = new System.Drawing.Point(505, 192);
        this.label_txt_2.Name = "label_txt_2";
        this.label_txt_2.Size = new System.Drawing.Size(33, 13);
        this.label_txt_2.TabIndex = 203;
        this.label_txt_2.Text = "Label";
        this.label_txt_2.Visible = false;
        // 
        // tb_ch_txt_10
        // 
        this.tb_ch_txt_10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_10.Location = new System.Drawing.Point(333, 382);
        this.tb_ch_txt_10.MaxLength = 16;
        this.tb_ch_txt_10.Name = "tb_ch_txt_10";
        this.tb_ch_txt_10.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_10.TabIndex = 232;
        this.tb_ch_txt_10.Text = "0";
        this.tb_ch_txt_10.Visible = false;
        // 
        // label_txt_1
        // 
        this.label_txt_1.AutoSize = true;
        this.label_txt_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_1.Location = new System.Drawing.Point(505, 168);
        this.label_txt_1.Name = "label_txt_1";
        this.label_txt_1.Size = new System.Drawing.Size(33, 13);
        this.label_txt_1.TabIndex = 204;
        this.label_txt_1.Text = "Label";
        this.label_txt_1.Visible = false;
        // 
        // tb_ch_txt_9
        // 
        this.tb_ch_txt_9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_9.Location = new System.Drawing.Point(333, 358);
        this.tb_ch_txt_9.MaxLength = 16;
        this.tb_ch_txt_9.Name = "tb_ch_txt_9";
        this.tb_ch_txt_9.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_9.TabIndex = 231;
        this.tb_ch_txt_9.Text = "0";
        this.tb_ch_txt_9.Visible = false;
        // 
        // label_txt_3
        // 
        this.label_txt_3.AutoSize = true;
        this.label_txt_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_3.Location = new System.Drawing.Point(505, 216);
        this.label_txt_3.Name = "label_txt_3";
        this.label_txt_3.Size = new System.Drawing.Size(33, 13);
        this.label_txt_3.TabIndex = 205;
        this.label_txt_3.Text = "Label";
        this.label_txt_3.Visible = false;
        // 
        // tb_ch_txt_8
        // 
        this.tb_ch_txt_8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_8.Location = new System.Drawing.Point(333, 334);
        this.tb_ch_txt_8.MaxLength = 16;
        this.tb_ch_txt_8.Name = "tb_ch_txt_8";
        this.tb_ch_txt_8.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_8.TabIndex = 230;
        this.tb_ch_txt_8.Text = "0";
        this.tb_ch_txt_8.Visible = false;
        // 
        // label_txt_4
        // 
        this.label_txt_4.AutoSize = true;
        this.label_txt_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_4.Location = new System.Drawing.Point(505, 240);
        this.label_txt_4.Name = "label_txt_4";
        this.label_txt_4.Size = new System.Drawing.Size(33, 13);
        this.label_txt_4.TabIndex = 206;
        this.label_txt_4.Text = "Label";
        this.label_txt_4.Visible = false;
        // 
        // tb_ch_txt_15
        // 
        this.tb_ch_txt_15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_15.Location = new System.Drawing.Point(333, 502);
        this.tb_ch_txt_15.MaxLength = 16;
        this.tb_ch_txt_15.Name = "tb_ch_txt_15";
        this.tb_ch_txt_15.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_15.TabIndex = 229;
        this.tb_ch_txt_15.Text = "0";
        this.tb_ch_txt_15.Visible = false;
        // 
        // label_txt_5
        // 
        this.label_txt_5.AutoSize = true;
        this.label_txt_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_5.Location = new System.Drawing.Point(505, 264);
        this.label_txt_5.Name = "label_txt_5";
        this.label_txt_5.Size = new System.Drawing.Size(33, 13);
        this.label_txt_5.TabIndex = 207;
        this.label_txt_5.Text = "Label";
        this.label_txt_5.Visible = false;
        // 
        // tb_ch_txt_14
        // 
        this.tb_ch_txt_14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_14.Location = new System.Drawing.Point(333, 478);
        this.tb_ch_txt_14.MaxLength = 16;
        this.tb_ch_txt_14.Name = "tb_ch_txt_14";
        this.tb_ch_txt_14.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_14.TabIndex = 228;
        this.tb_ch_txt_14.Text = "0";
        this.tb_ch_txt_14.Visible = false;
        // 
        // label_txt_6
        // 
        this.label_txt_6.AutoSize = true;
        this.label_txt_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_6.Location = new System.Drawing.Point(505, 288);
        this.label_txt_6.Name = "label_txt_6";
        this.label_txt_6.Size = new System.Drawing.Size(33, 13);
        this.label_txt_6.TabIndex = 208;
        this.label_txt_6.Text = "Label";
        this.label_txt_6.Visible = false;
        // 
        // tb_ch_txt_13
        // 
        this.tb_ch_txt_13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_13.Location = new System.Drawing.Point(333, 454);
        this.tb_ch_txt_13.MaxLength = 16;
        this.tb_ch_txt_13.Name = "tb_ch_txt_13";
        this.tb_ch_txt_13.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_13.TabIndex = 227;
        this.tb_ch_txt_13.Text = "0";
        this.tb_ch_txt_13.Visible = false;
        // 
        // label_txt_7
        // 
        this.label_txt_7.AutoSize = true;
        this.label_txt_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_7.Location = new System.Drawing.Point(505, 312);
        this.label_txt_7.Name = "label_txt_7";
        this.label_txt_7.Size = new System.Drawing.Size(33, 13);
        this.label_txt_7.TabIndex = 209;
        this.label_txt_7.Text = "Label";
        this.label_txt_7.Visible = false;
        // 
        // tb_ch_txt_12
        // 
        this.tb_ch_txt_12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_12.Location = new System.Drawing.Point(333, 430);
        this.tb_ch_txt_12.MaxLength = 16;
        this.tb_ch_txt_12.Name = "tb_ch_txt_12";
        this.tb_ch_txt_12.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_12.TabIndex = 226;
        this.tb_ch_txt_12.Text = "0";
        this.tb_ch_txt_12.Visible = false;
        // 
        // label_txt_15
        // 
        this.label_txt_15.AutoSize = true;
        this.label_txt_15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_15.Location = new System.Drawing.Point(505, 506);
        this.label_txt_15.Name = "label_txt_15";
        this.label_txt_15.Size = new System.Drawing.Size(33, 13);
        this.label_txt_15.TabIndex = 225;
        this.label_txt_15.Text = "Label";
        this.label_txt_15.Visible = false;
        // 
        // label_txt_14
        // 
        this.label_txt_14.AutoSize = true;
        this.label_txt_14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_14.Location = new System.Drawing.Point(505, 482);
        this.label_txt_14.Name = "label_txt_14";
        this.label_txt_14.Size = new System.Drawing.Size(33, 13);
        this.label_txt_14.TabIndex = 224;
        this.label_txt_14.Text = "Label";
        this.label_txt_14.Visible = false;
        // 
        // label_txt_13
        // 
        this.label_txt_13.AutoSize = true;
        this.label_txt_13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_13.Location = new System.Drawing.Point(505, 458);
        this.label_txt_13.Name = "label_txt_13";
        this.label_txt_13.Size = new System.Drawing.Size(33, 13);
        this.label_txt_13.TabIndex = 223;
        this.label_txt_13.Text = "Label";
        this.label_txt_13.Visible = false;
        // 
        // label_txt_12
        // 
        this.label_txt_12.AutoSize = true;
        this.label_txt_12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_12.Location = new System.Drawing.Point(505, 434);
        this.label_txt_12.Name = "label_txt_12";
        this.label_txt_12.Size = new System.Drawing.Size(33, 13);
        this.label_txt_12.TabIndex = 222;
        this.label_txt_12.Text = "Label";
        this.label_txt_12.Visible = false;
        // 
        // label_txt_11
        // 
        this.label_txt_11.AutoSize = true;
        this.label_txt_11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_11.Location = new System.Drawing.Point(505, 410);
        this.label_txt_11.Name = "label_txt_11";
        this.label_txt_11.Size = new System.Drawing.Size(33, 13);
        this.label_txt_11.TabIndex = 221;
        this.label_txt_11.Text = "Label";
        this.label_txt_11.Visible = false;
        // 
        // label_txt_9
        // 
        this.label_txt_9.AutoSize = true;
        this.label_txt_9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_9.Location = new System.Drawing.Point(505, 362);
        this.label_txt_9.Name = "label_txt_9";
        this.label_txt_9.Size = new System.Drawing.Size(33, 13);
        this.label_txt_9.TabIndex = 220;
        this.label_txt_9.Text = "Label";
        this.label_txt_9.Visible = false;
        // 
        // label_txt_10
        // 
        this.label_txt_10.AutoSize = true;
        this.label_txt_10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_10.Location = new System.Drawing.Point(505, 386);
        this.label_txt_10.Name = "label_txt_10";
        this.label_txt_10.Size = new System.Drawing.Size(33, 13);
        this.label_txt_10.TabIndex = 219;
        this.label_txt_10.Text = "Label";
        this.label_txt_10.Visible = false;
        // 
        // label_txt_8
        // 
        this.label_txt_8.AutoSize = true;
        this.label_txt_8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_txt_8.Location = new System.Drawing.Point(505, 338);
        this.label_txt_8.Name = "label_txt_8";
        this.label_txt_8.Size = new System.Drawing.Size(33, 13);
        this.label_txt_8.TabIndex = 218;
        this.label_txt_8.Text = "Label";
        this.label_txt_8.Visible = false;
        // 
        // tb_ch_txt_4
        // 
        this.tb_ch_txt_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_4.Location = new System.Drawing.Point(333, 236);
        this.tb_ch_txt_4.MaxLength = 16;
        this.tb_ch_txt_4.Name = "tb_ch_txt_4";
        this.tb_ch_txt_4.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_4.TabIndex = 210;
        this.tb_ch_txt_4.Text = "0";
        this.tb_ch_txt_4.Visible = false;
        // 
        // tb_ch_txt_3
        // 
        this.tb_ch_txt_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_3.Location = new System.Drawing.Point(333, 212);
        this.tb_ch_txt_3.MaxLength = 16;
        this.tb_ch_txt_3.Name = "tb_ch_txt_3";
        this.tb_ch_txt_3.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_3.TabIndex = 217;
        this.tb_ch_txt_3.Text = "0";
        this.tb_ch_txt_3.Visible = false;
        // 
        // tb_ch_txt_5
        // 
        this.tb_ch_txt_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_5.Location = new System.Drawing.Point(333, 260);
        this.tb_ch_txt_5.MaxLength = 16;
        this.tb_ch_txt_5.Name = "tb_ch_txt_5";
        this.tb_ch_txt_5.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_5.TabIndex = 211;
        this.tb_ch_txt_5.Text = "0";
        this.tb_ch_txt_5.Visible = false;
        // 
        // tb_ch_txt_2
        // 
        this.tb_ch_txt_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_2.Location = new System.Drawing.Point(333, 188);
        this.tb_ch_txt_2.MaxLength = 16;
        this.tb_ch_txt_2.Name = "tb_ch_txt_2";
        this.tb_ch_txt_2.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_2.TabIndex = 216;
        this.tb_ch_txt_2.Text = "0";
        this.tb_ch_txt_2.Visible = false;
        // 
        // tb_ch_txt_6
        // 
        this.tb_ch_txt_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_6.Location = new System.Drawing.Point(333, 284);
        this.tb_ch_txt_6.MaxLength = 16;
        this.tb_ch_txt_6.Name = "tb_ch_txt_6";
        this.tb_ch_txt_6.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_6.TabIndex = 212;
        this.tb_ch_txt_6.Text = "0";
        this.tb_ch_txt_6.Visible = false;
        // 
        // tb_ch_txt_1
        // 
        this.tb_ch_txt_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_1.Location = new System.Drawing.Point(333, 164);
        this.tb_ch_txt_1.MaxLength = 16;
        this.tb_ch_txt_1.Name = "tb_ch_txt_1";
        this.tb_ch_txt_1.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_1.TabIndex = 215;
        this.tb_ch_txt_1.Text = "0";
        this.tb_ch_txt_1.Visible = false;
        // 
        // tb_ch_txt_7
        // 
        this.tb_ch_txt_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_7.Location = new System.Drawing.Point(333, 308);
        this.tb_ch_txt_7.MaxLength = 16;
        this.tb_ch_txt_7.Name = "tb_ch_txt_7";
        this.tb_ch_txt_7.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_7.TabIndex = 213;
        this.tb_ch_txt_7.Text = "0";
        this.tb_ch_txt_7.Visible = false;
        // 
        // tb_ch_txt_0
        // 
        this.tb_ch_txt_0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tb_ch_txt_0.Location = new System.Drawing.Point(333, 140);
        this.tb_ch_txt_0.MaxLength = 16;
        this.tb_ch_txt_0.Name = "tb_ch_txt_0";
        this.tb_ch_txt_0.Size = new System.Drawing.Size(160, 20);
        this.tb_ch_txt_0.TabIndex = 214;
        this.tb_ch_txt_0.Text = "0";
        this.tb_ch_txt_0.Visible = false;
        // 
        // label_channels
        // 
        this.label_channels.AutoSize = true;
        this.label_channels.Location = new System.Drawing.Point(50, 113);
        this.label_channels.Name = "label_channels";
        this.label_channels.Size = new System.Drawing.Size(46, 13);
        this.label_channels.TabIndex = 234;
        this.label_channels.Text = "Channel";
        // 
        // label_Name
        // 
        this.label_Name.AutoSize = true;
        this.label_Name.Location = new System.Drawing.Point(195, 113);
        this.label_Name.Name = "label_Name";
        this.label_Name.Size = new System.Drawing.Size(35, 13);
        this.label_Name.TabIndex = 235;
        this.label_Name.Text = "Name";
        // 
        // label_line_2
        // 
        this.label_line_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.label_line_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_line_2.Location = new System.Drawing.Point(10, 99);
        this.label_line_2.Name = "label_line_2";
        this.label_line_2.Size = new System.Drawing.Size(630, 2);
        this.label_line_2.TabIndex = 236;
        // 
        // label_tbx
        // 
        this.label_tbx.AutoSize = true;
        this.label_tbx.Location = new System.Drawing.Point(390, 113);
        this.label_tbx.Name = "label_tbx";
        this.label_tbx.Size = new System.Drawing.Size(66, 13);
        this.label_tbx.TabIndex = 237;
        this.label_tbx.Text = "IO Type Key";
        this.label_tbx.Visible = false;
        // 
        // label_lbl
        // 
        this.label_lbl.AutoSize = true;
        this.label_lbl.Location = new System.Drawing.Point(505, 113);
        this.label_lbl.Name = "label_lbl";
        this.label_lbl.Size = new System.Drawing.Size(33, 13);
        this.label_lbl.TabIndex = 238;
        this.label_lbl.Text = "Label";
        this.label_lbl.Visible = false;
        // 
        // label_conf
        // 
        this.label_conf.AutoSize = true;
        this.label_conf.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_conf.Location = new System.Drawing.Point(22, 9);
        this.label_conf.Name = "label_conf";
        this.label_conf.Size = new System.Drawing.Size(232, 24);
        this.label_conf.TabIndex = 239;
        this.label_conf.Text = "Configuration IO Names";
        // 
        // button_save_all
        // 
        this.button_save_all.Location = new System.Drawing.Point(86, 560);
        this.button_save_all.Name = "button_save_all";
        this.button_save_all.Size = new System.Drawing.Size(140, 23);
        this.button_save_all.TabIndex = 242;
        this.button_save_all.Text = "SAVE ALL";
        this.button_save_all.UseVisualStyleBackColor = true;
        this.button_save_all.Click += new System.EventHandler(this.button_save_all_Click);
        // 
        // label1
        // 
        this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label1.Location = new System.Drawing.Point(10, 543);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(630, 2);
        this.label1.TabIndex = 243;
        // 
        // button_save_changed
        // 
        this.button_save_changed.Location = new System.Drawing.Point(255, 560);
        this.button_save_changed.Name = "button_save_changed";
        this.button_save_changed.Size = new System.Drawing.Size(140, 23);
        this.button_save_changed.TabIndex = 244;
        this.button_save_changed.Text = "SAVE CHANGED";
        this.button_save_changed.UseVisualStyleBackColor = true;
        this.button_save_changed.Click += new System.EventHandler(this.button_save_changed_Click);
        // 
        // button_close
        // 
        this.button_close.Location = new System.Drawing.Point(424, 560);
        this.button_close.Name = "button_close";
        this.button_close.Size = new System.Drawing.Size(140, 23);
        this.button_close.TabIndex = 245;
        this.button_close.Text = "Close";
        this.button_close.UseVisualStyleBackColor = true;
        this.button_close.Click += new System.EventHandler(this.button_close_Click);
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(513, 58);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(75, 23);
        this.button1.TabIndex = 246;
        this.button1.Text = "button1";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Visible = false;
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // FormConfigIONames
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.ClientSize = new System.Drawing.Size(651, 595);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.button_close);
        this.Controls.Add(this.button_save_changed);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.button_save_all);
        this.Controls.Add(this.label_conf);
        this.Controls.Add(this.label_lbl);
        this.Controls.Add(this.label_tbx);
        this.Controls.Add(this.label_line_2);
        this.Controls.Add(this.label_Name);
        this.Controls.Add(this.label_channels);
        this.Controls.Add(this.label_txt_0);
        this.Controls.Add(this.tb_ch_txt_11);
        this.Controls.Add(this.label_txt_2);
        this.Controls.Add(this.tb_ch_txt_10);
        this.Controls.Add(this.label_txt_1);
        this.Controls.Add(this.tb_ch_txt_9);
        this.Controls.Add(this.label_txt_3);
        this.Controls.Add(this.tb_ch_txt_8);
        this.Controls.Add(this.label_txt_4);
        this.Controls.Add(this.tb_ch_txt_15);
        this.Controls.Add(this.label_txt_5);
        this.Controls.Add(this.tb_ch_txt_14);
        this.Controls.Add(this.label_txt_6);
        this.Controls.Add(this.tb_ch_txt_13);
        this.Controls.Add(this.label_txt_7);
        this.Controls.Add(this.tb_ch_txt_12);
        this.Controls.Add(this.label_txt_15);
        this.Controls.Add(this.label_txt_14);
        this.Controls.Add(this.label_txt_13);
        this.Controls.Add(this.label_txt_12);
        this.Controls.Add(this.label_txt_11);
        this.Controls.Add(this.label_txt_9);
        this.Controls.Add(this.label_txt_10);
        this.Controls.Add(this.label_txt_8);
        this.Controls.Add(this.tb_ch_txt_4);
        this.Controls.Add(this.tb_ch_txt_3);
        this.Controls.Add(this.tb_ch_txt_5);
        this.Controls.Add(this.tb_ch_txt_2);
        this.Controls.Add(this.tb_ch_txt_6);
        this.Controls.Add(this.tb_ch_txt_1);
        this.Controls.Add(this.tb_ch_txt_7);
        this.Controls.Add(this.tb_ch_txt_0);
        this.Controls.Add(this.label_Name0);
        this.Controls.Add(this.tb_ch_name_11);
        this.Controls.Add(this.label_Name2);
        this.Controls.Add(this.tb_ch_name_10);
        this.Controls.Add(this.label_Name1);
        this.Controls.Add(this.tb_ch_name_9);
        this.Controls.Add(this.label_Name3);
        this.Controls.Add(this.tb_ch_name_8);
        this.Controls.Add(this.label_Name4);
        this.Controls.Add(this.tb_ch_name_15);
        this.Controls.Add(this.label_Name5);
        this.Controls.Add(this.tb_ch_name_14);
        this.Controls.Add(this.label_Name6);
        this.Controls.Add(this.tb_ch_name_13);
        this.Controls.Add(this.label_Name7);
        this.Controls.Add(this.tb_ch_name_12);
        this.Controls.Add(this.label_Name15);
        this.Controls.Add(this.label_Name14);
        this.Controls.Add(this.label_Name13);
        this.Controls.Add(this.label_Name12);
        this.Controls.Add(this.label_Name11);
        this.Controls.Add(this.label_Name9);
        this.Controls.Add(this.label_Name10);
        this.Controls.Add(this.label_Name8);
        this.Controls.Add(this.tb_ch_name_4);
        this.Controls.Add(this.tb_ch_name_3);
        this.Controls.Add(this.tb_ch_name_5);
        this.Controls.Add(this.tb_ch_name_2);
        this.Controls.Add(this.tb_ch_name_6);
        this.Controls.Add(this.tb_ch_name_1);
        this.Controls.Add(this.tb_ch_name_7);
        this.Controls.Add(this.tb_ch_name_0);
        this.Controls.Add(this.label_range);
        this.Controls.Add(this.label_Namearea);
        this.Controls.Add(this.comboBox_io_type);
        this.Controls.Add(this.comboBox_ChannelArea);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "FormConfigIONames";
        this.Text = "FormConfigIONames";
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion


    #region --- Constants ---

    public const string MSG_SAVE_CHANGES_OK = "Save changes succeeded!";
    public const string MSG_SAVE_ALL_OK = "Save all succeeded!";

    public const int MAX_CH_PER_FORM = 16;

    #endregion

    // Form Controls
    private System.Windows.Forms.Label label_range;
    private System.Windows.Forms.Label label_Namearea;
    private System.Windows.Forms.ComboBox comboBox_io_type;
    private System.Windows.Forms.ComboBox comboBox_ChannelArea;

    #region --- Dynamically generated controls ---

    private System.Windows.Forms.Label label_Name0;
    private System.Windows.Forms.TextBox tb_ch_name_11;
    private System.Windows.Forms.Label label_Name2;
    private System.Windows.Forms.TextBox tb_ch_name_10;
    private System.Windows.Forms.Label label_Name1;
    private System.Windows.Forms.TextBox tb_ch_name_9;
    private System.Windows.Forms.Label label_Name3;
    private System.Windows.Forms.TextBox tb_ch_name_8;
    private System.Windows.Forms.Label label_Name4;
    private System.Windows.Forms.TextBox tb_ch_name_15;
    private System.Windows.Forms.Label label_Name5;
    private System.Windows.Forms.TextBox tb_ch_name_14;
    private System.Windows.Forms.Label label_Name6;
    private System.Windows.Forms.TextBox tb_ch_name_13;
    private System.Windows.Forms.Label label_Name7;
    private System.Windows.Forms.TextBox tb_ch_name_12;
    private System.Windows.Forms.Label label_Name15;
    private System.Windows.Forms.Label label_Name14;
    private System.Windows.Forms.Label label_Name13;
    private System.Windows.Forms.Label label_Name12;
    private System.Windows.Forms.Label label_Name11;
    private System.Windows.Forms.Label label_Name9;
    private System.Windows.Forms.Label label_Name10;
    private System.Windows.Forms.Label label_Name8;
    private System.Windows.Forms.TextBox tb_ch_name_4;
    private System.Windows.Forms.TextBox tb_ch_name_3;
    private System.Windows.Forms.TextBox tb_ch_name_5;
    private System.Windows.Forms.TextBox tb_ch_name_2;
    private System.Windows.Forms.TextBox tb_ch_name_6;
    private System.Windows.Forms.TextBox tb_ch_name_1;
    private System.Windows.Forms.TextBox tb_ch_name_7;
    private System.Windows.Forms.TextBox tb_ch_name_0;
    private System.Windows.Forms.Label label_txt_0;
    private System.Windows.Forms.TextBox tb_ch_txt_11;
    private System.Windows.Forms.Label label_txt_2;
    private System.Windows.Forms.TextBox tb_ch_txt_10;
    private System.Windows.Forms.Label label_txt_1;
    private System.Windows.Forms.TextBox tb_ch_txt_9;
    private System.Windows.Forms.Label label_txt_3;
    private System.Windows.Forms.TextBox tb_ch_txt_8;
    private System.Windows.Forms.Label label_txt_4;
    private System.Windows.Forms.TextBox tb_ch_txt_15;
    private System.Windows.Forms.Label label_txt_5;
    private System.Windows.Forms.TextBox tb_ch_txt_14;
    private System.Windows.Forms.Label label_txt_6;
    private System.Windows.Forms.TextBox tb_ch_txt_13;
    private System.Windows.Forms.Label label_txt_7;
    private System.Windows.Forms.TextBox tb_ch_txt_12;
    private System.Windows.Forms.Label label_txt_15;
    private System.Windows.Forms.Label label_txt_14;
    private System.Windows.Forms.Label label_txt_13;
    private System.Windows.Forms.Label label_txt_12;
    private System.Windows.Forms.Label label_txt_11;
    private System.Windows.Forms.Label label_txt_9;
    private System.Windows.Forms.Label label_txt_10;
    private System.Windows.Forms.Label label_txt_8;
    private System.Windows.Forms.TextBox tb_ch_txt_4;
    private System.Windows.Forms.TextBox tb_ch_txt_3;
    private System.Windows.Forms.TextBox tb_ch_txt_5;
    private System.Windows.Forms.TextBox tb_ch_txt_2;
    private System.Windows.Forms.TextBox tb_ch_txt_6;
    private System.Windows.Forms.TextBox tb_ch_txt_1;
    private System.Windows.Forms.TextBox tb_ch_txt_7;
    private System.Windows.Forms.TextBox tb_ch_txt_0;

    #endregion
        
    #region --- Private variable ---
    
    private int loop_start;
    private int loop_end;
    private List<ModuleIO> moduleIOs;
    private FormConfigIONamesUtils formConfigIONamesUtils = new FormConfigIONamesUtils();
    private string[] tb_name;

    #endregion

    private System.Windows.Forms.Label label_channels;
    private System.Windows.Forms.Label label_Name;
    private System.Windows.Forms.Label label_line_2;
    private Label label_tbx;
    private Label label_lbl;
    private Label label_conf;
    private Button button_save_all;
    private Label label1;
    private Button button_save_changed;
    private Button button_close;
    private IContainer components = null;
    private Button button1;
}
