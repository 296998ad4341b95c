/*
 * Right panel of the calibration modes (internal modes 2 "Produktion Abgleichen" and 3 "Entwicklung
 * Messen"): the calibration state machine (Calib_sm_state). For the chosen MeasureMode it runs
 *  - AD: the minimum and maximum of every analog input over 10 s,
 *  - DA: every analog output set to DA_TEST_VOLT and read back on the analog input it is wired to
 *    (min/max over 10 s), with the deviation,
 *  - PT100: the 100 ohm and the 300 ohm reference measured at every PT100 input (the operator
 *    connects each and presses Next), and the gain and offset that map the readings onto them.
 * CalibrationSignals does the measuring; the results go to the log. A FormIOPanel without channel
 * area: the buttons only queue EventAction entries, the state machine steps after them every 100 ms.
 */
using DeLib;
using DELIB_Module_Demo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Calibration panel built on FormIOPanel, driven by the stepping of sm_state; it only starts jobs
/// on CalibrationSignals and reads their results, so the two panels share ResultMin, ResultMax,
/// ResultMean and JobDone.
/// </summary>
public class CalibrationControl : FormIOPanel
{
    /// <summary>
    /// Used twice: as the voltage written to every analog output and as the reference the measured
    /// mean is subtracted from to get the deviation.
    /// </summary>
    public const float DA_TEST_VOLT = 5.0F;
    /// <summary>
    /// Analog mode written before the test voltage, the value 002's module test sets.
    /// </summary>
    public const uint DA_MODE = 64;

    private CalibrationSignals calibrationSignals;

    /// <summary>
    /// Operating mode value, 2 (calibration) or 3 (development).
    /// </summary>
    private uint operatingMode;
    /// <summary>
    /// Start is the idle state. Each stage advances with sm_state++ or SetState into the case
    /// written as that stage's value + 1, where it waits.
    /// </summary>
    private uint sm_state = Calib_sm_state.Start;
    private uint measureMode = MeasureMode.AD;
    /// <summary>
    /// Set by the Next button through the queue. Each PT100 waiting state consumes it and clears
    /// it.
    /// </summary>
    private bool eventNext;
    /// <summary>
    /// Keeps the ResultMean array of the 100 ohm job. StartJob allocates new result arrays for the
    /// 300 ohm job, so this reference is not overwritten by it.
    /// </summary>
    private double[] r100;
    private double[] r300;
    /// <summary>
    /// Parallel to the combo box items: item index i maps to the MeasureMode value at
    /// comboVal_MeasureMode[i].
    /// </summary>
    private List<uint> comboVal_MeasureMode = new List<uint>();

    private Label label_measure_mode;
    private ComboBox comboBox_MeasureMode;
    private Button button_start;
    private Button button_next;
    private Label label_state;

    public CalibrationControl(DT.Module _module, DT.Log _log, uint _operatingMode)
        : base(_module, _log, "Calibration Control",
               (_operatingMode == OperatingMode.Development) ? "Calibration Control (Entwicklung Messen)" : "Calibration Control (Produktion Abgleichen)",
               new Size(400, 300))
    {
        // Must come first, since it creates comboBox_MeasureMode, which the lines below fill.
        InitializeComponent();

        operatingMode = _operatingMode;

        DT_FormUtils.ControlAndList_Clear(comboBox_MeasureMode, ref comboVal_MeasureMode);
        DT_FormUtils.ControlAndList_Add(comboBox_MeasureMode, "AD min/max", ref comboVal_MeasureMode, MeasureMode.AD);
        DT_FormUtils.ControlAndList_Add(comboBox_MeasureMode, "DA", ref comboVal_MeasureMode, MeasureMode.DA);
        DT_FormUtils.ControlAndList_Add(comboBox_MeasureMode, "PT100 100/300 Ohm", ref comboVal_MeasureMode, MeasureMode.PT100);
        DT_FormUtils.ControlAndList_SetIndex(comboBox_MeasureMode, comboVal_MeasureMode, MeasureMode.AD);
    }

    /// <summary>
    /// Must be called before Start is pressed, because every measuring stage calls
    /// calibrationSignals.
    /// </summary>
    public void SetCalibrationSignalsReference(CalibrationSignals _calibrationSignals)
    {
        calibrationSignals = _calibrationSignals;
    }

    /// <summary>
    /// Each call runs exactly one step of the state machine.
    /// </summary>
    protected override void SubFormTaskMeasure()
    {
        StateMachine();
    }

    /// <summary>
    /// Changes the state and the text shown to the operator together, so the label describes the
    /// state just entered.
    /// </summary>
    private void SetState(uint state, string text)
    {
        sm_state = state;
        DT_FormUtils.SetControl(label_state, text);
    }

    private void StateMachine()
    {
        switch (sm_state)
        {
            case Calib_sm_state.Start:
                break;

            // Dispatches on the mode stored by the Start button. Any value other than DA or PT100
            // falls through to the AD measurement.
            case Calib_sm_state.CHAN_Set:
                if (measureMode == MeasureMode.DA) SetState(Calib_sm_state.DA_Abgleich_Start, "DA: outputs at " + DA_TEST_VOLT + " V, measuring 10 s");
                else if (measureMode == MeasureMode.PT100) SetState(Calib_sm_state.PT100_Abgleich_Start, "PT100");
                else SetState(Calib_sm_state.AD_Abgleich_Start, "AD: measuring min/max over 10 s");
                break;

            // AD: min/max of every input over 10 s
            case Calib_sm_state.AD_Abgleich_Start:
                calibrationSignals.StartJob(CalibrationSignalJob.MeasurementMinMax10sec);
                sm_state++;
                break;
            case Calib_sm_state.AD_Abgleich_Start + 1:
                // Polled on every tick until CalibrationSignals sets JobDone at the end of its 10
                // s window.
                if (!calibrationSignals.JobDone) break;
                // ResultMin has one entry per analog input, because StartJob sizes the arrays by
                // the AD count for the min/max job.
                for (int ch = 0; ch < calibrationSignals.ResultMin.Length; ch++)
                {
                    log.AddText("AD CH " + (ch + 1).ToString("00") + ": min " + calibrationSignals.ResultMin[ch].ToString("0.000")
                        + " V, max " + calibrationSignals.ResultMax[ch].ToString("0.000") + " V");
                }
                SetState(Calib_sm_state.Start, "AD measurement done");
                break;

            // DA: every output at the test voltage, read back on the wired input
            case Calib_sm_state.DA_Abgleich_Start:
                // Each output first gets DA_MODE and then the test voltage. Errors are logged per
                // output, and the loop carries on.
                for (uint ch = 0; ch < module.MS_io_config.DA; ch++)
                {
                    DeLibNET.DapiDASetMode(handle, ch, DA_MODE);
                    DeLibNET.DapiDASetVolt(handle, ch, DA_TEST_VOLT);
                    DELIB_UTILITIES.IsErrorLog(log.AddText);
                }
                // The read-back uses the ordinary AD min/max job, so output ch is compared with
                // analog input ch.
                calibrationSignals.StartJob(CalibrationSignalJob.MeasurementMinMax10sec);
                sm_state++;
                break;
            case Calib_sm_state.DA_Abgleich_Start + 1:
                if (!calibrationSignals.JobDone) break;
                // Bounded by both counts, so a module with more outputs than inputs does not index
                // past the result arrays.
                for (int ch = 0; ch < module.MS_io_config.DA && ch < calibrationSignals.ResultMean.Length; ch++)
                {
                    // Deviation is the measured mean minus the set value. For example, 4.987 V
                    // measured against 5.000 V set gives -0.013 V.
                    log.AddText("DA CH " + (ch + 1).ToString("00") + ": " + DA_TEST_VOLT.ToString("0.000") + " V set, "
                        + calibrationSignals.ResultMean[ch].ToString("0.000") + " V measured, deviation "
                        + (calibrationSignals.ResultMean[ch] - DA_TEST_VOLT).ToString("0.000") + " V (min "
                        + calibrationSignals.ResultMin[ch].ToString("0.000") + ", max " + calibrationSignals.ResultMax[ch].ToString("0.000") + ")");
                }
                SetState(Calib_sm_state.Start, "DA measurement done");
                break;

            // PT100: 100 ohm, then 300 ohm reference
            case Calib_sm_state.PT100_Abgleich_Start:
                // Clears any Next press made before PT100 was chosen, so the operator must press
                // Next after connecting the 100 ohm reference.
                eventNext = false;
                SetState(Calib_sm_state.PT100_Abgleich_Start + 1, "Connect 100 Ohm to the PT100 inputs, then press Next");
                break;
            case Calib_sm_state.PT100_Abgleich_Start + 1:
                if (!eventNext) break;
                eventNext = false;
                calibrationSignals.StartJob(CalibrationSignalJob.PT100_100_Ohm);
                SetState(Calib_sm_state.PT100_Abgleich_100_Ohm, "Measuring 100 Ohm");
                break;
            case Calib_sm_state.PT100_Abgleich_100_Ohm:
                if (!calibrationSignals.JobDone) break;
                r100 = calibrationSignals.ResultMean;
                SetState(Calib_sm_state.PT100_Abgleich_100_Ohm + 1, "Connect 300 Ohm to the PT100 inputs, then press Next");
                break;
            case Calib_sm_state.PT100_Abgleich_100_Ohm + 1:
                if (!eventNext) break;
                eventNext = false;
                calibrationSignals.StartJob(CalibrationSignalJob.PT100_300_Ohm);
                SetState(Calib_sm_state.PT100_Abgleich_300_Ohm, "Measuring 300 Ohm");
                break;
            case Calib_sm_state.PT100_Abgleich_300_Ohm:
                if (!calibrationSignals.JobDone) break;
                r300 = calibrationSignals.ResultMean;
                // Moves on without SetState, so the label keeps "Measuring 300 Ohm" until the next
                // tick runs PT100_Abgleich_Ende.
                sm_state = Calib_sm_state.PT100_Abgleich_Ende;
                break;
            case Calib_sm_state.PT100_Abgleich_Ende:
                // r100 and r300 come from jobs sized by the same Temp channel count, so both have
                // r100.Length entries.
                for (int ch = 0; ch < r100.Length; ch++)
                {
                    // The gain and offset map the two readings onto 100 and 300 ohm.
                    double span = r300[ch] - r100[ch];
                    // A span under 1 ohm means both readings were about equal, so no gain can be
                    // derived for that channel. It is logged as an error and skipped.
                    if (Math.Abs(span) < 1)
                    {
                        log.AddText("Error: PT100 CH " + (ch + 1).ToString("00") + ": " + r100[ch].ToString("0.000") + " / "
                            + r300[ch].ToString("0.000") + " Ohm, the references were not connected");
                        continue;
                    }
                    // Two-point line through (r100, 100) and (r300, 300). For example, r100 = 101
                    // and r300 = 299 give span 198, gain 1.01010 and offset 100 - 102.020 =
                    // -2.020, which maps 299 to 300.
                    double gain = 200 / span;
                    log.AddText("PT100 CH " + (ch + 1).ToString("00") + ": " + r100[ch].ToString("0.000") + " / " + r300[ch].ToString("0.000")
                        + " Ohm measured, gain " + gain.ToString("0.00000") + ", offset " + (100 - gain * r100[ch]).ToString("0.000") + " Ohm");
                }
                SetState(Calib_sm_state.Start, "PT100 adjustment done");
                break;
        }
    }

    //EVENT-SECTION
    private void button_start_Click(object sender, EventArgs e)
    {
        // The mode is read from the combo box in the click handler. The lambda then applies it
        // together with CHAN_Set on the worker tick, so the state machine never sees one changed
        // without the other.
        uint mode = DT_FormUtils.ControlAndList_GetIndex(comboBox_MeasureMode, comboVal_MeasureMode);
        Queue(sender, () => { measureMode = mode; sm_state = Calib_sm_state.CHAN_Set; });
    }
    private void button_next_Click(object sender, EventArgs e)
    {
        // Only raises the flag. It has an effect only in the two PT100 waiting states, which
        // consume it.
        Queue(sender, () => eventNext = true);
    }
    //ENDOF EVENT-SECTION

    private void InitializeComponent()
    {
        Font font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        this.label_measure_mode = new Label { AutoSize = true, Font = font, Location = new Point(12, 28), Name = "label_measure_mode", Text = "Measure" };
        this.comboBox_MeasureMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Font = font, Location = new Point(80, 24), Name = "comboBox_MeasureMode", Size = new Size(150, 21) };
        this.button_start = new Button { Font = font, Location = new Point(250, 22), Name = "button_start", Size = new Size(130, 25), Text = "Start", UseVisualStyleBackColor = true };
        this.button_next = new Button { Font = font, Location = new Point(250, 57), Name = "button_next", Size = new Size(130, 25), Text = "Next", UseVisualStyleBackColor = true };
        this.label_state = new Label { Font = new Font(font, FontStyle.Bold), Location = new Point(12, 100), Name = "label_state", Size = new Size(370, 60), Text = "Ready" };
        this.button_start.Click += new EventHandler(this.button_start_Click);
        this.button_next.Click += new EventHandler(this.button_next_Click);
        this.groupBox.Controls.AddRange(new Control[] { label_measure_mode, comboBox_MeasureMode, button_start, button_next, label_state });

        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
    }
}
