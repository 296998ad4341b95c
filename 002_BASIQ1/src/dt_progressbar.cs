/*
 * Shows a five-step progress strip on a borderless 1000×51 form: a picture box draws a background
 * image for the current step, and five labels sit on top of it. On Load the labels are gathered
 * into an array and all dimmed. After that, callers use SetActive to choose a step and SetText to
 * fill a label's caption. Every control change goes through DT_FormUtils.ThreadInvoke with the
 * target control. Indices outside 0–4 are ignored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class DT_ProgressBar : Form {
    private PictureBox pictureBox_fortschritt;
    private Label label_fortschritt1;
    private Label label_fortschritt2;
    private Label label_fortschritt3;
    private Label label_fortschritt4;
    private Label label_fortschritt5;

    /// <summary>
    /// Stays all null until the Load handler fills it, so SetActive and SetText need the form to
    /// have loaded first.
    /// </summary>
    private Label[] labels = new Label[5];
    private string labelFont              = "Arial";
    private float labelSize               = 9;
    /// <summary>
    /// Created on the first SetLabel call, then shared by all five labels and disposed in Dispose.
    /// </summary>
    private Font labelFontObject;
    private Color labelColorInactiv       = Color.Black;
    private Color labelColorActiv         = Color.White;
    private Color labelBackgroundColorInactiv = Color.LightGray;
    private Color labelBackgroundColorActiv   = Color.Black;

    private System.ComponentModel.IContainer components = null;

    public DT_ProgressBar() {
      InitializeComponent();
    }

    /// <summary>
    /// Fills the array in screen order, so index 0 is the leftmost label (x=38) and index 4 is the
    /// rightmost (x=781).
    /// </summary>
    private void DT_ProgressBar_Load(object sender, EventArgs e) {
        labels[0] = label_fortschritt1;
        labels[1] = label_fortschritt2;
        labels[2] = label_fortschritt3;
        labels[3] = label_fortschritt4;
        labels[4] = label_fortschritt5;

        for (uint i = 0; i < labels.Length; i++) {
            SetLabel(i, false);
        }
    }

    public void SetActive(uint index) {
        // Because index is a uint, the lower bound always holds and only the upper bound filters;
        // for example, index 7 changes nothing and leaves the previous highlight in place.
        if (index >= 0 && index <= 4) {
            // Dims every label before the switch, so only the chosen label ends up highlighted.
            SetLabel(0, false);
            SetLabel(1, false);
            SetLabel(2, false);
            SetLabel(3, false);
            SetLabel(4, false);

            switch (index) {
                case 0: 
                  DT_FormUtils.ThreadInvoke(pictureBox_fortschritt, () => pictureBox_fortschritt.Image = global::DT_DCU.Properties.Resources.TopNavigation_bg_1);
                  break;
                case 1: 
                  DT_FormUtils.ThreadInvoke(pictureBox_fortschritt, () => pictureBox_fortschritt.Image = global::DT_DCU.Properties.Resources.TopNavigation_bg_2);
                  break;
                case 2: 
                  DT_FormUtils.ThreadInvoke(pictureBox_fortschritt, () => pictureBox_fortschritt.Image = global::DT_DCU.Properties.Resources.TopNavigation_bg_3);
                  break;
                case 3: 
                  DT_FormUtils.ThreadInvoke(pictureBox_fortschritt, () => pictureBox_fortschritt.Image = global::DT_DCU.Properties.Resources.TopNavigation_bg_4);
                  break;
                case 4: 
                  DT_FormUtils.ThreadInvoke(pictureBox_fortschritt, () => pictureBox_fortschritt.Image = global::DT_DCU.Properties.Resources.TopNavigation_bg_5);
                  break;
            }

            // The highlighted label becomes left-aligned, white on black, while the others stay
            // centered, black on light gray.
            SetLabel(index, true);
            // Repaints the strip after the background image and label styles have been changed.
            DT_FormUtils.ThreadInvoke(pictureBox_fortschritt, () => pictureBox_fortschritt.Refresh());
        }
    }

    private void SetLabel(uint index, bool active) {
        if (index >= 0 && index <= 4) {
            // A shared 9-point Arial font replaces the 11.25-point font from the designer on every
            // call, so even dimmed labels use the smaller size.
            DT_FormUtils.ThreadInvoke(labels[index], () => labels[index].Font = labelFontObject ?? (labelFontObject = new Font(labelFont, labelSize)));
            if (active) {
                DT_FormUtils.ThreadInvoke(labels[index], () => labels[index].TextAlign = ContentAlignment.MiddleLeft);
                DT_FormUtils.ThreadInvoke(labels[index], () => labels[index].ForeColor = labelColorActiv);
                DT_FormUtils.ThreadInvoke(labels[index], () => labels[index].BackColor = labelBackgroundColorActiv);
            } else {
                DT_FormUtils.ThreadInvoke(labels[index], () => labels[index].TextAlign = ContentAlignment.MiddleCenter);
                DT_FormUtils.ThreadInvoke(labels[index], () => labels[index].ForeColor = labelColorInactiv);
                DT_FormUtils.ThreadInvoke(labels[index], () => labels[index].BackColor = labelBackgroundColorInactiv);
            }
        }
    }

    /// <summary>
    /// Changes only the caption and leaves the active or inactive styling as it was.
    /// </summary>
    public void SetText(uint index, string text) {
        if (index >= 0 && index <= 4) {
            DT_FormUtils.ThreadInvoke(labels[index], () => labels[index].Text = text);
        }
    }

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
        // Runs after base.Dispose and only when disposing is true; the font is not disposed if
        // SetLabel never created it.
        if (disposing && labelFontObject != null) {
            labelFontObject.Dispose();
        }
    }
    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent() {
        this.label_fortschritt1 = new System.Windows.Forms.Label();
        this.label_fortschritt2 = new System.Windows.Forms.Label();
        this.label_fortschritt3 = new System.Windows.Forms.Label();
        this.label_fortschritt4 = new System.Windows.Forms.Label();
        this.label_fortschritt5 = new System.Windows.Forms.Label();
        this.pictureBox_fortschritt = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_fortschritt)).BeginInit();
        this.SuspendLayout();
        // 
        // label_fortschritt1
        // 
        this.label_fortschritt1.BackColor = System.Drawing.Color.Transparent;
        this.label_fortschritt1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_fortschritt1.Location = new System.Drawing.Point(38, 11);
        this.label_fortschritt1.Name = "label_fortschritt1";
        this.label_fortschritt1.Size = new System.Drawing.Size(150, 30);
        this.label_fortschritt1.TabIndex = 64;
        this.label_fortschritt1.Text = "label_fortschritt1";
        this.label_fortschritt1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // label_fortschritt2
        // 
        this.label_fortschritt2.BackColor = System.Drawing.Color.Transparent;
        this.label_fortschritt2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_fortschritt2.Location = new System.Drawing.Point(234, 11);
        this.label_fortschritt2.Name = "label_fortschritt2";
        this.label_fortschritt2.Size = new System.Drawing.Size(150, 30);
        this.label_fortschritt2.TabIndex = 65;
        this.label_fortschritt2.Text = "label_fortschritt2";
        this.label_fortschritt2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // label_fortschritt3
        // 
        this.label_fortschritt3.BackColor = System.Drawing.Color.Transparent;
        this.label_fortschritt3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_fortschritt3.Location = new System.Drawing.Point(415, 11);
        this.label_fortschritt3.Name = "label_fortschritt3";
        this.label_fortschritt3.Size = new System.Drawing.Size(150, 30);
        this.label_fortschritt3.TabIndex = 66;
        this.label_fortschritt3.Text = "label_fortschritt3";
        this.label_fortschritt3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // label_fortschritt4
        // 
        this.label_fortschritt4.BackColor = System.Drawing.Color.Transparent;
        this.label_fortschritt4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_fortschritt4.Location = new System.Drawing.Point(598, 11);
        this.label_fortschritt4.Name = "label_fortschritt4";
        this.label_fortschritt4.Size = new System.Drawing.Size(150, 30);
        this.label_fortschritt4.TabIndex = 67;
        this.label_fortschritt4.Text = "label_fortschritt4";
        this.label_fortschritt4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // label_fortschritt5
        // 
        this.label_fortschritt5.BackColor = System.Drawing.Color.Transparent;
        this.label_fortschritt5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_fortschritt5.Location = new System.Drawing.Point(781, 11);
        this.label_fortschritt5.Name = "label_fortschritt5";
        this.label_fortschritt5.Size = new System.Drawing.Size(150, 30);
        this.label_fortschritt5.TabIndex = 68;
        this.label_fortschritt5.Text = "label_fortschritt5";
        this.label_fortschritt5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // pictureBox_fortschritt
        // 
        this.pictureBox_fortschritt.Image = global::DT_DCU.Properties.Resources.TopNavigation_bg_basic;
        this.pictureBox_fortschritt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.pictureBox_fortschritt.Location = new System.Drawing.Point(-13, 0);
        this.pictureBox_fortschritt.Name = "pictureBox_fortschritt";
        this.pictureBox_fortschritt.Size = new System.Drawing.Size(1000, 51);
        this.pictureBox_fortschritt.TabIndex = 63;
        this.pictureBox_fortschritt.TabStop = false;
        // 
        // DT_ProgressBar
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(1000, 51);
        this.Controls.Add(this.label_fortschritt5);
        this.Controls.Add(this.label_fortschritt4);
        this.Controls.Add(this.label_fortschritt3);
        this.Controls.Add(this.label_fortschritt2);
        this.Controls.Add(this.label_fortschritt1);
        this.Controls.Add(this.pictureBox_fortschritt);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "DT_ProgressBar";
        this.Text = "DT_ProgressBar";
        this.Load += new System.EventHandler(this.DT_ProgressBar_Load);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_fortschritt)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
 }
