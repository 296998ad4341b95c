/*
 * Left panel of the calibration modes (internal modes 2 and 3): measures the signals at the module's
 * inputs for the job CalibrationControl gives it (CalibrationSignalJob): the resistance at the PT100
 * inputs while the 100 ohm or the 300 ohm reference is connected (mean over 1 s), or the minimum and
 * maximum of the analog inputs over 10 s. It shows the readings and keeps the results for
 * CalibrationControl. Runs in SubformTask on the main form's worker thread, like the sample panels.
 */
using DeLib;
using DELIB_Module_Demo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

public class CalibrationSignals : Form
{
    public const int SUBFORMTASK_EVENT_TIMER_MS = 100;
    public const int SUBFORMTASK_MEASURE_TIMER_MS = 100;
    public const int PT100_MEASURE_MS = 1000;
    public const int MIN_MAX_MEASURE_MS = 10000;
    // IEC 751 PT100 coefficients (above 0 C)
    public const double PT100_A = 3.9083e-3;
    public const double PT100_B = -5.775e-7;

    private uint handle;
    private DT.Log log;
    private DT.Module module;
    private CalibrationControl calibrationControl;
    public List<EventAction> EventActionList;

    /// <summary>
    /// CalibrationSignalJob running; None when idle.
    /// </summary>
    private uint job = CalibrationSignalJob.None;
    private uint jobChannels;
    private DateTime jobStart;
    private int samples;
    /// <summary>
    /// Results of the last job per channel: ohm for the PT100 jobs, volt for the min/max job.
    /// </summary>
    public double[] ResultMin;
    public double[] ResultMax;
    public double[] ResultMean;
    private double[] sum;
    /// <summary>
    /// Set when the running job has finished; StartJob clears it.
    /// </summary>
    public bool JobDone;

    private GroupBox CalibSignals;
    private Label label_job;
    private TextBox textBox_values;

    public CalibrationSignals(DT.Module _module, DT.Log _log)
    {
        InitializeComponent();

        module = _module;
        log = _log;
        handle = module.MS_handle;

        EventActionList = new List<EventAction>();
    }

    public void SetCalibrationControlsReference(CalibrationControl _calibrationControl)
    {
        calibrationControl = _calibrationControl;
    }

    /// <summary>
    /// Starts a measuring job (CalibrationSignalJob) on all PT100 or all analog input channels.
    /// </summary>
    public void StartJob(uint _job)
    {
        job = _job;
        jobChannels = (job == CalibrationSignalJob.MeasurementMinMax10sec) ? module.MS_io_config.AD : module.MS_io_config.Temp;
        ResultMin = new double[jobChannels];
        ResultMax = new double[jobChannels];
        ResultMean = new double[jobChannels];
        sum = new double[jobChannels];
        for (int i = 0; i < jobChannels; i++)
        {
            ResultMin[i] = double.MaxValue;
            ResultMax[i] = double.MinValue;
        }
        samples = 0;
        JobDone = false;
        jobStart = DateTime.Now;

        string text;
        switch (job)
        {
            case CalibrationSignalJob.PT100_100_Ohm: text = "PT100: 100 Ohm reference"; break;
            case CalibrationSignalJob.PT100_300_Ohm: text = "PT100: 300 Ohm reference"; break;
            case CalibrationSignalJob.MeasurementMinMax10sec: text = "Analog inputs: min/max over 10 s"; break;
            default: text = "-"; break;
        }
        DT_FormUtils.SetControl(label_job, text);
    }

    public void SubformTask()
    {
        if (FormMain.MainThreadTimerMS % SUBFORMTASK_EVENT_TIMER_MS == 0)
        {
            for (int i = 0; i != EventActionList.Count; i++)
            {
                EventActionList[i].action();
            }
            EventActionList.Clear();
        }
        if (FormMain.MainThreadTimerMS % SUBFORMTASK_MEASURE_TIMER_MS == 0 && job != CalibrationSignalJob.None)
        {
            SubFormTaskMeasure();
        }
    }

    private void SubFormTaskMeasure()
    {
        StringBuilder sb = new StringBuilder();
        bool pt100 = (job != CalibrationSignalJob.MeasurementMinMax10sec);

        samples++;
        for (uint ch = 0; ch < jobChannels; ch++)
        {
            double value;
            if (pt100)
            {
                double t = DeLibNET.DapiTempGet(handle, ch);
                value = 100 * (1 + PT100_A * t + PT100_B * t * t);
            }
            else
            {
                value = DeLibNET.DapiADGetVolt(handle, ch);
            }
            DELIB_UTILITIES.IsErrorLog(log.AddText);
            sum[ch] += value;
            ResultMin[ch] = Math.Min(ResultMin[ch], value);
            ResultMax[ch] = Math.Max(ResultMax[ch], value);
            ResultMean[ch] = sum[ch] / samples;
            sb.Append("CH " + (ch + 1).ToString("00") + ": " + value.ToString("0.000") + (pt100 ? " Ohm" : " V")
                + "   min " + ResultMin[ch].ToString("0.000") + "   max " + ResultMax[ch].ToString("0.000") + "\r\n");
        }
        string text = sb.ToString();
        DT_FormUtils.ThreadInvoke(textBox_values, () => textBox_values.Text = text);

        if ((DateTime.Now - jobStart).TotalMilliseconds >= (pt100 ? PT100_MEASURE_MS : MIN_MAX_MEASURE_MS))
        {
            job = CalibrationSignalJob.None;
            JobDone = true;
        }
    }

    private void InitializeComponent()
    {
        Font font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        this.CalibSignals = new GroupBox();
        this.label_job = new Label { AutoSize = true, Font = font, Location = new Point(12, 23), Name = "label_job", Text = "-" };
        this.textBox_values = new TextBox { Font = new Font(FontFamily.GenericMonospace, 8.25F), Location = new Point(12, 45), Multiline = true, Name = "textBox_values", ReadOnly = true, ScrollBars = ScrollBars.Vertical, Size = new Size(465, 240) };
        this.CalibSignals.SuspendLayout();
        this.SuspendLayout();

        this.CalibSignals.Controls.AddRange(new Control[] { label_job, textBox_values });
        this.CalibSignals.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.CalibSignals.Location = new Point(0, 0);
        this.CalibSignals.Name = "CalibSignals";
        this.CalibSignals.Size = new Size(490, 300);
        this.CalibSignals.Text = "Calibration Signals";

        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.Window;
        this.ClientSize = new Size(490, 300);
        this.Controls.Add(this.CalibSignals);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "CalibrationSignals";
        this.Text = "Calibration Signals";
        this.CalibSignals.ResumeLayout(false);
        this.CalibSignals.PerformLayout();
        this.ResumeLayout(false);
    }
}
