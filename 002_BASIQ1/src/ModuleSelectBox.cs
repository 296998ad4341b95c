/*
 * Lays out ModuleBox tiles in rows of four and tracks which one the user picked, raising
 * ModuleIDChanged when the id changes. Tiles report a click by setting SelectedModuleBox and then
 * ModuleID: the first setter gives the old tile back its normal color and handlers, the second
 * colors the new tile as selected and removes its handlers, so hovering cannot overwrite that
 * color and a second click on it does nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class ModuleSelectBox : UserControl
{
    /// <summary>
    /// Gap in pixels between tiles, both across and between rows.
    /// </summary>
    private const int margin = 5;
    private int itemsCount;
    private uint _moduleID;
    private ModuleBox _selectedModuleBox;
    public int ItemsCount
    {
        get { return itemsCount; }
        set
        {
            if (value != itemsCount) { itemsCount = value; }
        }
    }
    public event EventHandler ModuleIDChanged;

    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    public List<Item> Items = new List<Item>();
    public class Item
    {
        public String text;
        public String image;
        public Item(String text, String img)
        {
            this.text = text;
            this.image = img;
        }
    }
    private int pos_x = 0;
    private int pos_y = 0;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Tiles get ids 1 to Items.Count in list order. Trace with six 220x190 tiles: the first four
    /// sit at x 0, 225, 450 and 675; after the fourth, y becomes 195 and x resets, so tiles five
    /// and six start row two. The margin is added only between tiles, never after the last one.
    /// </summary>
    public ModuleSelectBox(List<Item> Items)
    {
        InitializeComponent();
        for (int i = 1; i <= Items.Count; ++i)
        {
            ModuleBox module = new ModuleBox((uint)i, Items[i - 1].text, Items[i - 1].image);
            DT_FormUtils.CreateControl(this, module, new Point(pos_x, pos_y));
            pos_x += module.Width;
            if (i != Items.Count)
            {
                pos_x += margin;
                if (i % 4 == 0)
                {
                    pos_y += module.Height;
                    pos_y += margin;
                    pos_x = 0;
                }
            }
        }
        // With more than one row the control is four tiles wide plus 15 and one and a half tiles
        // high, e.g. 4*(220+5)+15 = 915 by 285, and AutoScroll reaches the other rows. With one
        // row it is exactly as wide as its tiles, e.g. three tiles give 670 by 190.
        if (pos_y != 0)
        {
            Width = 4 * (new ModuleBox().Width + margin) + 15;
            Height = (int)(1.5 * new ModuleBox().Height);
        }
        else
        {
            Width = pos_x;
            Height = pos_y + new ModuleBox().Height;
        }
        Focus();
    }
    public ModuleSelectBox(List<uint> module_ids)
    {
        InitializeComponent();
        // A null or empty list creates no tiles and leaves a control 0 wide.
        if (module_ids != null && module_ids.Count != 0)
        {
            for (int i = 1; i <= module_ids.Count; ++i)
            {
                ModuleBox module = new ModuleBox(module_ids[i - 1]);
                DT_FormUtils.CreateControl(this, module, new Point(pos_x, pos_y));
                pos_x += module.Width;
                if (i != module_ids.Count)
                {
                    pos_x += margin;
                    if (i % 4 == 0)
                    {
                        pos_y += module.Height;
                        pos_y += margin;
                        pos_x = 0;
                    }
                }
            }
        }
        if (pos_y != 0)
        {
            Width = 4 * (new ModuleBox().Width + margin) + 15;
            Height = (int)(1.5 * new ModuleBox().Height);
        }
        else
        {
            Width = pos_x;
            Height = pos_y + new ModuleBox().Height;
        }
        Focus();
    }
    public uint ModuleID
    {
        get { return _moduleID; }
        set
        {
            // A value equal to the current id changes no colors and raises no event.
            if (value != _moduleID)
            {
                if (SelectedModuleBox != null)
                {
                    SelectedModuleBox.BackColor = DT_FormUtils.COLOR_CTRL_SELECTED;
                    foreach(Control c in DT_FormUtils.GetAllControls(SelectedModuleBox))
                    {
                        c.Click -= new EventHandler(SelectedModuleBox.ClickEvent);
                        c.MouseEnter -= new EventHandler(SelectedModuleBox.MouseEnterEvent);
                        c.MouseLeave -= new EventHandler(SelectedModuleBox.MouseLeaveEvent);
                    }
                }
                _moduleID = value;
                OnModuleIDChanged(EventArgs.Empty);
            }
        }
    }
    public ModuleBox SelectedModuleBox
    {
        get { return _selectedModuleBox; }
        set
        {
            // Runs only when an existing tile is replaced; the first selection just stores the
            // value.
            if (value != _selectedModuleBox && _selectedModuleBox != null)
            {
                SelectedModuleBox.BackColor = DT_FormUtils.COLOR_CTRL_LEAVE;
                foreach (Control c in DT_FormUtils.GetAllControls(_selectedModuleBox))
                {
                    c.Click += new EventHandler(SelectedModuleBox.ClickEvent);
                    c.MouseEnter += new EventHandler(SelectedModuleBox.MouseEnterEvent);
                    c.MouseLeave += new EventHandler(SelectedModuleBox.MouseLeaveEvent);
                }
            }
            _selectedModuleBox = value;
        }
    }
    // The tiles and size are set before the box has a parent and a window; Mono shows the scroll
    // bars only at a layout after that.
    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        PerformLayout();
    }
    protected virtual void OnModuleIDChanged(EventArgs e)
    {
        if (ModuleIDChanged != null)
            ModuleIDChanged(this, e);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        SuspendLayout();
        // 
        // ModuleSelectBox
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoScroll = true;
        BackColor = Color.White;
        Name = "ModuleSelectBox";
        Size = new Size(117, 92);
        ResumeLayout(false);
    }
}
