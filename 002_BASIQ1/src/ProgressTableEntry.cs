using System.Windows.Forms;

/// <summary>
/// One row of DT_ProgressTable: its id, its two labels (left: step, right: state) and the texts
/// and modes TableDraw shows them with.
/// </summary>
public class ProgressTableEntry {
    public uint label_id;
    public Label label_left;
    public Label label_right;
    public string label_left_text;
    public string label_right_text;
    public bool label_right_text_custom = false;
    public DT_ProgressTable.StyleMode label_right_text_style_mode = DT_ProgressTable.StyleMode.none;
    public int label_right_text_blinking_state = 0;
    public DT_ProgressTable.TableMode tableMode = DT_ProgressTable.TableMode.inactive;

    // the row uses the labels <labelName><firstLabelIndex> (left) and <labelName><firstLabelIndex + 1> (right)
    public ProgressTableEntry(DT_ProgressTable form, string labelName, uint firstLabelIndex, string leftText, string rightText, uint id) {
        label_id = id;
        label_left = (Label)DT_FormUtils.GetElementByName(form, labelName + firstLabelIndex);
        label_right = (Label)DT_FormUtils.GetElementByName(form, labelName + (firstLabelIndex + 1));
        label_left_text = leftText;
        label_right_text = rightText;
    }
}
