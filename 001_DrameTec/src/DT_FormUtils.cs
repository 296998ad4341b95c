/*
 * Static helpers for a WinForms UI. Most setters and getters go through ThreadInvoke, which runs a
 * delegate on the UI thread when called from a worker and swallows any exception. Getters use the
 * fact that Invoke is synchronous: they assign a captured local inside the delegate and read it
 * once the call returns. The ControlAndList_* methods keep a ComboBox or ListBox in step with a
 * List<uint>, so that entry i of the list is the value behind display item i. Other helpers cover
 * hover coloring over a control and its descendants, combo-box validation, handle creation, and a
 * label animated by its own background thread.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Threading;
using System.Xml.Serialization;
using System.Collections;

public class DT_FormUtils
{
  /// <summary>
  /// Colors used by the ControlSetHoverEvent handlers. These are mutable static fields read when
  /// each event fires, so changing one also affects handlers that are already attached.
  /// </summary>
  public static Color COLOR_CTRL_MOUSEOVER   = ColorTranslator.FromHtml("#E3E3E3");
  public static Color COLOR_CTRL_LEAVE       = Color.White;
  public static Color COLOR_CTRL_SELECTED    = ColorTranslator.FromHtml("#717171");

  // close button from form
  private const int SC_CLOSE = 0xF060;
  private const int MF_GRAYED = 0x1;
  private const int MF_DISABLED = 0x2;
  [DllImport("user32.dll")]
  private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
  [DllImport("user32.dll")]
  private static extern int EnableMenuItem(IntPtr hMenu, int wIDEnableItem, int wEnable);
  public static void SetFormExitButton(Form form, bool enabled)
  {
   // The close item gets MF_GRAYED on every call. The enabled flag only reaches GetSystemMenu's
   // bRevert argument, where true asks Windows to reset the window menu to its default.
   EnableMenuItem(GetSystemMenu(form.Handle, enabled), SC_CLOSE, MF_GRAYED);
  }
    /// <summary>
    /// Set  MouseEnter, MouseLeave and Click event to changes the backcolor from the control.
    /// If all child on a control exist and the backcolor is needed changed on events. Set the parent control and the child control
    /// </summary>
    /// <param name="control"></param>
    public static void ControlSetHoverEvent(Control control)
    {
        // An empty exception list means every descendant of the control is recolored.
        ControlSetHoverEvent(control, new List<Control>());
    }

    /// <summary>
    /// Set  MouseEnter, MouseLeave and Click event to changes the backcolor from the control.
    /// If all child on a control exist and the backcolor is needed changed on events. Set the parent control and the child control
    /// </summary>
    /// <param name="control"></param>
    public static void ControlSetHoverEvent(Control control, List<Control> exceptions)
    {
        // Each handler recolors the sender and all of its descendants, found recursively by
        // GetAllControls, except controls found in exceptions by List.Contains. Handlers are
        // attached only to the given control, and calling this twice attaches a second set.
        control.MouseEnter += (sender, e) =>
        {
            Control senderControl = (Control)sender;

            senderControl.BackColor = COLOR_CTRL_MOUSEOVER;

            var allChildControls = GetAllControls(senderControl);

            foreach (var childControl in allChildControls)
            {
                if (!exceptions.Contains(childControl))
                {
                    childControl.BackColor = COLOR_CTRL_MOUSEOVER;
                }
            }
        };

        control.MouseLeave += (sender, e) =>
        {
            Control senderControl = (Control)sender;

            // The leave color is applied whatever BackColor was before, so this also replaces the
            // selected color set by a click.
            senderControl.BackColor = COLOR_CTRL_LEAVE;

            var allChildControls = GetAllControls(senderControl);

            foreach (var childControl in allChildControls)
            {
                if (!exceptions.Contains(childControl))
                {
                    childControl.BackColor = COLOR_CTRL_LEAVE;
                }
            }
        };

        control.MouseClick += (sender, e) =>
        {
            Control senderControl = (Control)sender;
            // The selected color stays only until the next MouseLeave, which sets the leave color
            // again.
            senderControl.BackColor = COLOR_CTRL_SELECTED;
            var allChildControls = GetAllControls(senderControl);
            foreach(var childControl in allChildControls)
            {
                if(!exceptions.Contains(childControl))
                {
                    childControl.BackColor = COLOR_CTRL_SELECTED;
                }
            }
        };
    }


    /// <summary>
    /// Return a boolean value TRUE when mouse is over X element <see cref="control"/>
    /// </summary>
    /// <param name="control">Data representing the visual element</param>
    /// <returns>TRUE when mouse is on control or FALSE when mouse is out of control</returns>
    public static bool IsMouseOverControl(Control control)
    {
        //Location of cursor on the screen
        Point location = control.PointToClient(Control.MousePosition);

        //check if in screen
        bool isInScreen = (
            location.X >= 0 &&
            location.Y >= 0 &&
            location.X <= control.Width &&
            location.Y <= control.Height);

        // The bounds are inclusive of Width and Height, because the cursor is converted to client
        // coordinates first. For example, on a control 100 pixels wide, X = 100 counts as over the
        // control and X = 101 does not.
        if (false == isInScreen)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Call mehtod but try this support later
    /// </summary>
    /// <param name="action">Handle of method</param>
    public static void Try(Action action)
    {
        // Any exception from the action is caught and discarded, and the caller gets no sign that
        // it failed. A null action also ends up here, because Invoke then throws.
        try
        {
            action.Invoke();
        }
        catch (Exception)
        {
        }
    }




    /// <summary>
    /// Return all controls recursively
    /// </summary>
    /// <param name="control">Root control</param>
    /// <returns>List of all sub elements</returns>
    public static List<Control> GetAllControls(Control control)
    {
        // A null root returns an empty list.
        List<Control> controlList = new List<Control>();

        if (null != control)
        {
            foreach (Control subControl in control.Controls)
            {
                // Each child's descendants are added before the child itself. For example, a form
                // holding a panel that holds a button yields [button, panel].
                if (subControl.HasChildren)
                {
                    controlList.AddRange(GetAllControls(subControl));
                }
                controlList.Add(subControl);
            }
        }

        return controlList;
    }

  /// <summary>
  /// Only the form's direct children and the direct children of top-level GroupBoxes are checked.
  /// Combo boxes inside panels or nested group boxes are not checked, and disabled combo boxes are
  /// ignored.
  /// </summary>
  public static bool CheckAllComboBoxesInForm_SelectedIndexIsValid ( Form form, bool fix_to_index_0 )
  {
   foreach (Control ctrl in form.Controls)
   {
    if (ctrl is ComboBox)
    {
     ComboBox cb = (ComboBox)ctrl;
     if (cb.SelectedIndex == -1  &&  cb.Enabled)
     {
      // In fix mode the loop goes on after each repair, so that mode only returns true. Setting
      // index 0 on an empty combo box throws ArgumentOutOfRangeException.
      if (fix_to_index_0) cb.SelectedIndex = 0;
      else                return false;
     }
    }
    else
    if (ctrl is GroupBox)
    {
     foreach (Control ctrl2 in ctrl.Controls)
     {
      if (ctrl2 is ComboBox)
      {
       ComboBox cb = (ComboBox)ctrl2;
       if (cb.SelectedIndex == -1  &&  cb.Enabled)
       {
        if (fix_to_index_0) cb.SelectedIndex = 0;
        else                return false;
       }
      }
     }
    }
   }
   return true;
  }

  //##################################################################################################
  public static void ThreadInvoke (Control c, Action method)
  {
   // Exceptions from the walk, from Invoke, or from the action itself are all swallowed.
   try
   {
    // Invoke runs the action synchronously on the UI thread. Callers that assign a captured local
    // inside the action can read it right after this returns. A control without a handle yet is
    // marshalled through its nearest parent that has one, so its handle is made on the UI thread.
    Control target = c;
    while (!target.IsHandleCreated && target.Parent != null) target = target.Parent;
    // If no control in the parent chain has a handle, InvokeRequired is false, and the method runs
    // on the calling thread.
    if (target.InvokeRequired)
     target.Invoke(method);
    else
     method();
   }
   catch (Exception)
   {
   }
  }
  //##################################################################################################
  // Creates the window handles of the control and all controls in it on the calling (UI) thread, so
  // that hidden controls shown later from worker threads are not bound to those threads (Mono).
  public static void CreateHandles(Control c)
  {
   // Reading Handle forces the handle to be created. The local only makes the getter run, and the
   // recursion repeats this for every descendant.
   IntPtr handle = c.Handle;
   foreach (Control child in c.Controls)
    CreateHandles(child);
  }
  //##################################################################################################
  public static Control GetElementByName(Control form, string name)
  {
   // Matching on Name is exact and case-sensitive, and the first match in GetAllControls order
   // wins.
   foreach (Control control in GetAllControls(form))
    if (control.Name == name) return control;
   // With no match, a new unparented Control is returned instead of null, so callers must check
   // its Name or Parent.
   return new Control();
  }
  //##################################################################################################
  public static void InitDataGridView(DataGridView control)
  {
   ThreadInvoke(control, () => 
   {
    // Sorting is turned off only for the columns that exist when this runs. Columns added later
    // keep their default sort mode.
    for (int i1=0; i1 < control.ColumnCount; i1++)
     control.Columns[i1].SortMode = DataGridViewColumnSortMode.NotSortable;
    control.AllowUserToAddRows = false;
    control.ReadOnly = true;
    control.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
    control.RowHeadersVisible = false;
    control.AllowUserToResizeRows = false;
    control.AllowUserToResizeColumns = false;
    // This is the same grey as COLOR_CTRL_SELECTED.
    control.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#717171");
    control.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
  });
  }
  //##################################################################################################
  public static void CloseForm (Form form)
  {
   // A null form throws in ThreadInvoke's parent walk before the lambda runs. That exception is
   // swallowed, so nothing happens.
   ThreadInvoke(form, () => { if (form != null) form.Close(); } );
  }
  //##################################################################################################
  public static void CreateControl (Control parent, Control child, Point location)
  {
   ThreadInvoke(parent, () => 
   {
    // A form must have TopLevel set to false before it can be given a parent. Without a border it
    // appears as an embedded panel.
    if (child is System.Windows.Forms.Form)
    {
     ((Form)child).TopLevel = false;
     ((Form)child).FormBorderStyle = FormBorderStyle.None;
     ((Form)child).Show();
    }
    child.Parent = parent;
    // AutoScrollPosition is zero or negative once the parent is scrolled, so the location is
    // treated as a position in the scrolled content. For example, scrolled down 50 with location
    // (10,100) gives (10,50) on screen.
    child.Location = parent is ScrollableControl ? location + (Size)((ScrollableControl)parent).AutoScrollPosition : location;
    // This puts the child above its siblings in z-order.
    child.BringToFront();
   });
  }
  //##################################################################################################
  public static bool IsThreadActive(System.Threading.Thread thread)
    {
        bool flagActive;

        // nie erstellt oder nicht gestartet
        if(null == thread)
        {
            flagActive = false;
        }
        else
        {
            // The result is true only for a thread that has been started and has not yet finished.
            // A null thread gives false.
            flagActive = thread.IsAlive ? true : false;
        }

        return flagActive;
    }
    //##################################################################################################
    public static void ControlAndList_Add(Control control, string text, ref List<uint> list, uint listContent)
    {
        if (control is ComboBox)
        {
            ComboBox cb = (ComboBox)control;
            // The item is added on the UI thread.
            ThreadInvoke(cb, () => cb.Items.Add(text));
        }
        else if (control is ListBox)
        {
            ListBox lb = (ListBox)control;
            ThreadInvoke(lb, () => lb.Items.Add(text));
        }

        // The list grows on the calling thread for any control type. For a control that is neither
        // a ComboBox nor a ListBox, it goes out of step with the items.
        list.Add(listContent);
    }

  //##################################################################################################
  public static void ControlAndList_Clear(Control control, ref List<uint> list)
  {
   if (control is ComboBox)
   {
    ComboBox cb = (ComboBox)control;
    ThreadInvoke(cb, () => cb.Items.Clear());
   }
   else
   if (control is ListBox)
   {
    ListBox lb = (ListBox)control;
    ThreadInvoke(lb, () => lb.Items.Clear());
   }
   // The list is cleared even when the control type is not handled.
   list.Clear();
  }
  //##################################################################################################
  public static uint ControlAndList_SetIndex(Control control, List<uint> list, uint listContent)
  {
      uint flagReturn;
      int index;

      // IndexOf picks the first occurrence, so a duplicate value selects the earliest item. For
      // example, with [5,7,9], the value 9 selects index 2 and returns 0, while the value 4
      // selects index 0 and returns 1.
      if (list.Contains(listContent))
      {
          index = list.IndexOf(listContent);
          flagReturn = 0;
      }
      else
      {
          index = 0;
          flagReturn = 1;
      }

      if (control is ComboBox)
      {
          ComboBox cb = (ComboBox)control;
          // Selecting index 0 in an empty control throws, and ThreadInvoke swallows it.
          ThreadInvoke(cb, () => cb.SelectedIndex = index);
      }
      else if (control is ListBox)
      {
          ListBox lb = (ListBox)control;
          ThreadInvoke(lb, () => lb.SelectedIndex = index);
      }

      return flagReturn;
  }
  //##################################################################################################
  public static uint ControlAndList_GetIndex(Control control, List<uint> list)
  {
      // The result stays 0 for an unhandled control type, or when nothing is selected. In that
      // case list[-1] throws and the exception is swallowed, so a 0 result can't be told apart
      // from a stored value of 0.
      uint xx = 0;

      if (control is ComboBox)
      {
          ComboBox cb = (ComboBox)control;
          ThreadInvoke(cb, () => xx = list[cb.SelectedIndex]);
      }
      else if (control is ListBox)
      {
          ListBox lb = (ListBox)control;
          ThreadInvoke(lb, () => xx = list[lb.SelectedIndex]);
      }

      return xx;
  }
  //##################################################################################################
  public static string ControlAndList_GetIndexText(Control control)
  {
      // With no selection, SelectedItem is null and ToString throws inside ThreadInvoke, so the
      // result stays an empty string.
      string xx = "";
      if (control is ComboBox)
      {
          ComboBox cb = (ComboBox)control;
          ThreadInvoke(cb, () => xx = cb.SelectedItem.ToString());
      }
      else if (control is ListBox)
      {
          ListBox lb = (ListBox)control;
          ThreadInvoke(lb, () => xx = lb.SelectedItem.ToString());
      }
      return xx;
  }
  //##################################################################################################
  public static void SetControl(Control control, string text)
  {
    ThreadInvoke(control, 
    () => {
      control.Text = text;
      // Visibility follows the text, so an empty text hides the control. The nested call already
      // runs on the UI thread, so its own ThreadInvoke runs the delegate directly.
      SetControl(control, (text != ""));
    });
  }
  //##################################################################################################
  public static void SetControl(Control _control, Color _col)
  {
    // The call is marshalled through the owning form. A control that is not on a form gives a null
    // form, the resulting exception is swallowed, and the color is left unchanged.
    Form _form = _control.FindForm();
    ThreadInvoke(_form, () => _control.ForeColor = _col);
  }
  //##################################################################################################
  public static void SetControl(Control _control, Color _col1, Color _col2)
  {
    Form _form = _control.FindForm();
    // The foreground and background colors are set in two separate UI-thread round trips.
    ThreadInvoke(_form, () => _control.ForeColor = _col1);
    ThreadInvoke(_form, () => _control.BackColor = _col2);
  }
  //##################################################################################################
  public static void SetControl(Control _control, uint x)
    {
        Form _form = _control.FindForm();

        if (_control is ProgressBar)
        {
            ProgressBar progressBar = (ProgressBar)_control;
            // Casting to int wraps values above int.MaxValue to negative numbers. ProgressBar
            // rejects values outside Minimum..Maximum, and ThreadInvoke swallows the exception,
            // leaving the bar unchanged.
            ThreadInvoke(_form, () => progressBar.Value = (int)x);
        }
    }

  //##################################################################################################
  public static void SetControl(Control control, bool vis)
  {
   // The unused bool parameters of the other overloads exist only so that this overload and those
   // can be told apart. Comparing before assigning skips a redundant set.
   ThreadInvoke(control, () => { if (control.Visible != vis) control.Visible = vis; }); // nur bei unterschied
  }
  //##################################################################################################
  public static void SetControl (Control control, bool ignore, bool enabled)
  {
   // The value of ignore is never read. It only selects this overload.
   ThreadInvoke(control, () => { if (control.Enabled != enabled) control.Enabled = enabled; }); // nur bei unterschied
  }
  //##################################################################################################
  public static void SetControl(Control _control, bool ignore1, bool ignore2, bool _checked)
  {
    Form _form = _control.FindForm();
    // RadioButton and CheckBox are unrelated types, so at most one branch runs, and any other
    // control is left untouched.
    if (_control is RadioButton)
    {
      RadioButton radioButton_temp = (RadioButton)_control;
      ThreadInvoke(_form, () => radioButton_temp.Checked = _checked);
    }
    if (_control is CheckBox)
    {
      CheckBox checkBox_temp = (CheckBox)_control;
      ThreadInvoke(_form, () => checkBox_temp.Checked = _checked);
    }
  }
    //##################################################################################################
    public static object GetControlVal(Control ctrl)
    {
        // The placeholder object is returned when the type is not handled or the read throws.
        // Indexes come back as boxed int, texts as string, and check states as bool, with the
        // first matching type test winning.
        object obj = new object();
        if (ctrl is ComboBox)
            ThreadInvoke(ctrl, () => obj = ((ComboBox)ctrl).SelectedIndex);
        else if (ctrl is ListBox)
            ThreadInvoke(ctrl, () => obj = ((ListBox)ctrl).SelectedIndex);
        else if (ctrl is TextBox)
            ThreadInvoke(ctrl, () => obj = ((TextBox)ctrl).Text);
        else if (ctrl is Label)
            ThreadInvoke(ctrl, () => obj = ((Label)ctrl).Text);
        else if (ctrl is CheckBox)
            ThreadInvoke(ctrl, () => obj = ((CheckBox)ctrl).Checked);
        else if (ctrl is RadioButton)
            ThreadInvoke(ctrl, () => obj = ((RadioButton)ctrl).Checked);
        else
            MessageBox.Show(string.Format("FormUtils - GetControlVal: \"{0}\" noch adden!!", ctrl.GetType()));

        return obj;
    }

    //##################################################################################################
    public static void SetControlVal(Control ctrl, object val)
    {
        // val must be a boxed int. Any other boxed type, such as uint, fails the unbox cast inside
        // the delegate, which is swallowed.
        if (ctrl is ComboBox)
            ThreadInvoke(ctrl, () => ((ComboBox)ctrl).SelectedIndex = (int)val);
        else if (ctrl is ListBox)
            ThreadInvoke(ctrl, () => ((ListBox)ctrl).SelectedIndex = (int)val);
        else
            MessageBox.Show(string.Format("FormUtils - GetControlVal: \"{0}\" noch adden!!", ctrl.GetType()));

    }
    //##################################################################################################
    public class LabelWorking
    {
        private Label label;
        private string labelTextWorking;
        private int interval_ms;
        private System.Threading.Thread labelWorkingThread;
        /// <summary>
        /// Stop sets this flag, and the worker checks it after each sleep. The animation therefore
        /// ends up to one interval after Stop.
        /// </summary>
        public bool flagLabelWorkingThreadStop;

        public LabelWorking(Label _label, string _labelTextWorking, int _interval_ms)
        {
            label = _label;
            labelTextWorking = _labelTextWorking;
            interval_ms = _interval_ms;
        }

        public void Start()
        {
            // Each Start creates a new thread, and this field keeps only the latest one. All the
            // threads share the flag, so a single Stop ends every one of them.
            labelWorkingThread = new System.Threading.Thread(Working);
            // a background thread, so a label whose form closes before Stop does not keep the process running
            labelWorkingThread.IsBackground = true;
            flagLabelWorkingThreadStop = false;
            labelWorkingThread.Start();
        }
        public void Stop()
        {
            flagLabelWorkingThreadStop = true;
        }
        public void Working()
        {
            // cnt cycles through 0,1,2,3,0, adding zero to three dots. With an interval of 500 ms,
            // one full cycle takes 2 seconds.
            int cnt = 0;
            do
            {
                try
                {
                    switch(cnt)
                    {
                        case 0:
                        // Invoke blocks until the UI thread has set the text. If the label's
                        // handle is gone, Invoke throws, the catch swallows it, and the loop keeps
                        // running until Stop.
                        label.Invoke(new MethodInvoker(delegate{label.Text = labelTextWorking;}));
                        cnt++;
                        break;

                        case 1:
                        label.Invoke(new MethodInvoker(delegate{label.Text = labelTextWorking+".";}));
                        cnt++;
                        break;

                        case 2:
                        label.Invoke(new MethodInvoker(delegate{label.Text = labelTextWorking+"..";}));
                        cnt++;
                        break;

                        case 3:
                        label.Invoke(new MethodInvoker(delegate{label.Text = labelTextWorking+"...";}));
                        cnt = 0;
                        break;
                    }

                }
                catch (System.Exception)
                {
                }

                // Because of the do/while, at least one update happens even if Stop is called
                // right after Start.
                System.Threading.Thread.Sleep(interval_ms);
            }
            while (flagLabelWorkingThreadStop == false);
        }

        public bool IsActive()
        {
            // Calling this before Start throws NullReferenceException, because the thread field is
            // still null.
            return labelWorkingThread.IsAlive;
        }
    }

  //##################################################################################################
  public static void PictureBoxImageFromEvnolioProduct (PictureBox pictureBox, uint moduleNr)
  {
   string tempPath = "";
   // IntPtr.Size is 8 in a 64-bit process, which selects DELIB64_DIR, and DELIB_DIR otherwise. The
   // variable is read on the calling thread.
   if (IntPtr.Size == 8)
   {
    DT_WindowsFunctions.dt_env_var_read ("DELIB64_DIR", ref tempPath);
   }
   else
   {
    DT_WindowsFunctions.dt_env_var_read ("DELIB_DIR", ref tempPath);
   }
   ThreadInvoke( pictureBox, 
   () =>
   {
    Image oldImage = pictureBox.Image;
    // Image.FromFile keeps the file open until the image is disposed. If it throws, the exception
    // is swallowed and the old image stays in place.
    pictureBox.Image = Image.FromFile(tempPath + "\\" + DELIB_UTILITIES.GetProductPictureFileName(moduleNr));
    // The old image is disposed only after the new one is assigned, so the box never holds a
    // disposed image.
    if (oldImage != null) oldImage.Dispose();
   } );
  }
  //##################################################################################################
    public static IEnumerable<TreeNode> GetTreeNodesRecursively(TreeNodeCollection nodes)
    {
        // Nodes come out depth-first, each before its children, and lazily as the caller
        // enumerates. For example, A with child B, followed by C, yields A, B, C.
        foreach (TreeNode node in nodes)
        {
            yield return node;

            foreach (TreeNode child in GetTreeNodesRecursively(node.Nodes))
                yield return child;
        }
    }
    //##################################################################################################
}
