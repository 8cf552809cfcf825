/*
 * Runs the acquisition window: fields for channels, sample clock and trigger, the Start, Stop and
 * Replay buttons, a ZedGraph chart and three style pickers. Start makes a DAQTask on the typed
 * channels, and ReRun starts an AIThread on a background thread with the values read from the
 * fields. Replay starts a DisplayDataThread on a CSV file chosen by the user. The worker threads
 * share the static flags with the form and reach the chart through the delegate fields, which the
 * constructor binds to the drawing methods. Each run clears the chart, and the curves are made
 * when the first data arrives; the style pickers set how every curve is drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ArtTechnology.ArtDAQ;
using CommonUtility;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace AIPanel
{
    /// <summary>
    /// The main window: acquisition parameters, Start / Stop / Replay, the chart and the three
    /// style pickers. AIThread and DisplayDataThread draw on it through the delegate fields.
    /// </summary>
    public class AI_Panel : Form
    {
        public static bool m_Start = false;                 // the task is running (set by AIThread)
        public static bool m_Sampling = false;              // lowered by Stop to end the read loop
        public static bool m_ParametersChanged = false;     // a field changed during a run: the run restarts
        public static bool m_release = false;               // the task is cleared when the run ends
        public static bool m_reading = false;               // a replay is going; lowered by Stop

        /// <summary>
        /// Replaced by ReadParameters at each run or replay; ShowOneSample reads its samplePerChan
        /// as the length of the scrolling window.
        /// </summary>
        public SampParam m_SampleParameters = new SampParam();
        TriggerParam m_TriggerParameters = new TriggerParam();
        /// <summary>
        /// Kept between runs so ReRun can start again on the same channels; each Start clears it
        /// and makes a new one.
        /// </summary>
        DAQTask m_Task = null;
        uint m_deviceType = 0;
        /// <summary>
        /// Text before the first ':' of the channel field, e.g. "Dev1/ai0:3" gives "Dev1/ai0";
        /// passed to AIThread, and MakeCurves takes the first curve's number from it.
        /// </summary>
        string m_firstChannel = string.Empty;
        /// <summary>
        /// Index of the wave type picker, read by SetCurveStyle.
        /// </summary>
        int m_WaveType = 0;
        /// <summary>
        /// Index of the line type picker, cast straight to DashStyle.
        /// </summary>
        int m_LineType = 0;
        /// <summary>
        /// Index of the step picker, cast straight to StepType and used only by the step wave
        /// types.
        /// </summary>
        int m_HistType = 0;

        public delegate void ShowWave_Delegate(double[,] data, int samplesPerChan, double sampleRate);
        public delegate void ShowOneSample_Delegate(double[] data);
        public delegate void SetRunStopStatus_Delegate(bool startEnabled, bool stopEnabled);
        public delegate void ReRun_Delegate();
        public delegate void ShowError_Delegate(string message);
        public delegate void UpdataDisplayChart_Delegate(List<string> channelNames);
        public delegate void ShowDisplayWave_Delegate(List<double[]> rows, double[] times, int rowCount);
        /// <summary>
        /// Bound in the constructor; the worker threads get the form and reach it through these
        /// fields.
        /// </summary>
        public ShowWave_Delegate m_ShowWaveDelegate;
        public ShowOneSample_Delegate m_ShowOneSampleDelegate;
        public SetRunStopStatus_Delegate m_SetRunStopStatusDelegate;
        public ReRun_Delegate m_ReRunDelegate;
        public ShowError_Delegate m_ShowErrorDelegate;
        public UpdataDisplayChart_Delegate m_UpdataDisplayChartDelegate;
        public ShowDisplayWave_Delegate m_ShowDisplayWaveDelegate;

        private ZedGraphControl zedGraphControl_Wave;
        private Label label_Channels;
        private TextBox textBox_Channels;
        private Label label_SampleMode;
        private ComboBox comboBox_SampleMode;
        private Label label_SampleRate;
        private NumericUpDown numericUpDown_SampleRate;
        private Label label_SamplesPerChan;
        private NumericUpDown numericUpDown_SamplesPerChan;
        private Label label_Timeout;
        private NumericUpDown numericUpDown_Timeout;
        private Label label_Trigger;
        private ComboBox comboBox_Trigger;
        private Label label_TriggerLevel;
        private NumericUpDown numericUpDown_TriggerLevel;
        private Button button_Start;
        private Button button_Stop;
        private Button button_Replay;
        private WaveTypeFrm waveTypeFrm;
        private WaveLineTypeFrm waveLineTypeFrm;
        private WaveHistogramTypeFrm waveHistogramTypeFrm;
        private System.ComponentModel.IContainer components = null;

        public AI_Panel()
        {
            InitializeComponent();
            this.zedGraphControl_Wave.GraphPane.Title.Text = "Analog input";
            this.zedGraphControl_Wave.GraphPane.XAxis.Title.Text = "Time (s)";
            this.zedGraphControl_Wave.GraphPane.YAxis.Title.Text = "Voltage (V)";
            m_ShowWaveDelegate = new ShowWave_Delegate(ShowWave);
            m_ShowOneSampleDelegate = new ShowOneSample_Delegate(ShowOneSample);
            m_SetRunStopStatusDelegate = new SetRunStopStatus_Delegate(SetRunStopStatus);
            m_ReRunDelegate = new ReRun_Delegate(ReRun);
            m_ShowErrorDelegate = new ShowError_Delegate(ShowError);
            m_UpdataDisplayChartDelegate = new UpdataDisplayChart_Delegate(UpdataDisplayChart);
            m_ShowDisplayWaveDelegate = new ShowDisplayWave_Delegate(ShowDisplayWave);
        }

        //*****Read the fields into the sample and trigger parameters.*****
        private void ReadParameters()
        {
            // New objects each time, so a thread started on the earlier objects does not see later
            // edits through them.
            m_SampleParameters = new SampParam();
            // The item order On demand, Finite, Continuous gives 0, FINITE_SAMPS (1) and
            // CONTINUOUS_SAMPS (2).
            m_SampleParameters.sampleMode = (SampleQuantityMode)this.comboBox_SampleMode.SelectedIndex;
            m_SampleParameters.sampleRate = (double)this.numericUpDown_SampleRate.Value;
            m_SampleParameters.samplePerChan = (int)this.numericUpDown_SamplesPerChan.Value;
            m_SampleParameters.timeout = (double)this.numericUpDown_Timeout.Value;
            m_TriggerParameters = new TriggerParam();
            // The items None, Analog rising, Analog falling are in the same order as TriggerType.
            m_TriggerParameters.triggerType = (TriggerType)this.comboBox_Trigger.SelectedIndex;
            m_TriggerParameters.triggerLevel = (double)this.numericUpDown_TriggerLevel.Value;
        }

        private void button_Start_Click(object sender, EventArgs e)
        {
            // Stops the earlier task and empties its channel list before it is replaced.
            if (m_Task != null)
            {
                m_Task.TaskAction.Clear();
            }
            m_Task = new DAQTask();
            try
            {
                // A bad name such as "Dev2/ai0" throws. The message is shown and nothing starts,
                // so the buttons keep their state.
                m_Task.CreateAIVoltageChannel(this.textBox_Channels.Text);
            }
            catch (Exception exception)
            {
                m_ShowErrorDelegate(exception.Message);
                return;
            }
            // Everything before the first colon: "Dev1/ai0:3" gives "Dev1/ai0", and "Dev1/ai2"
            // stays whole.
            m_firstChannel = this.textBox_Channels.Text.Trim().Split(':')[0];
            // Raises the read loop's flag and keeps the task for restarts; Stop reverses both
            // flags.
            m_Sampling = true;
            m_release = false;
            // Start and Replay are disabled and Stop is enabled while the run lasts.
            SetRunStopStatus(false, true);
            ReRun();
        }

        //*****Start a run on the kept task with the fields' values.*****
        private void ReRun()
        {
            ReadParameters();
            // Lowered before the new thread starts, so the new run does not see the change that
            // caused it.
            m_ParametersChanged = false;
            // An empty list clears all curves; MakeCurves then sees a count mismatch and builds
            // them when the data comes.
            UpdataDisplayChart(new List<string>());
            Thread thread = new Thread(new AIThread(this, m_Task, m_TriggerParameters, m_SampleParameters, m_deviceType, m_firstChannel).AIReadData);
            // A background thread does not keep the process alive once the window has closed.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Also handles FormClosing, so closing the window ends a run or a replay the same way.
        /// </summary>
        private void button_Stop_Click(object sender, EventArgs e)
        {
            m_Sampling = false;
            m_reading = false;
            m_release = true;
        }

        private void button_Replay_Click(object sender, EventArgs e)
        {
            // Read first, so m_SampleParameters matches the fields during the replay.
            ReadParameters();
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "CSV files (*.csv)|*.csv";
            // Cancelling the dialog leaves every flag and button as it was.
            if (openFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            m_reading = true;
            // Only Stop is changed here; Start and Replay keep their state.
            this.button_Stop.Enabled = true;
            // The reader opened here on the chosen file, as UTF-8, goes to the replay thread.
            Thread thread = new Thread(new DisplayDataThread(this, new StreamReader(openFileDialog.FileName, Encoding.UTF8)).UpdataWave);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Wired to every field except the channel text. Edits made while idle need no flag, since
        /// the next ReadParameters picks them up.
        /// </summary>
        private void parameter_Changed(object sender, EventArgs e)
        {
            if (m_Start)
            {
                m_ParametersChanged = true;
            }
        }

        private void SetRunStopStatus(bool startEnabled, bool stopEnabled)
        {
            this.button_Start.Enabled = startEnabled;
            // Replay is allowed exactly when Start is.
            this.button_Replay.Enabled = startEnabled;
            this.button_Stop.Enabled = stopEnabled;
        }

        private void ShowError(string message)
        {
            MessageBox.Show(this, message, "AIPanel", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        //*****One empty curve per name, in the current style.*****
        private void UpdataDisplayChart(List<string> channelNames)
        {
            GraphPane pane = this.zedGraphControl_Wave.GraphPane;
            // A new rotator for each call, so the curves take colors from the first one on, in the
            // same order every run.
            ColorSymbolRotator rotator = new ColorSymbolRotator();
            pane.CurveList.Clear();
            foreach (string name in channelNames)
            {
                // Each curve starts with an empty PointPairList, which ShowOneSample later edits
                // in place through IPointListEdit.
                SetCurveStyle(pane.AddCurve(name, new PointPairList(), rotator.NextColor, SymbolType.None));
            }
            RefreshChart();
        }

        //*****Curves named after the run's channels, made when the first data comes.*****
        private void MakeCurves(int channelCount)
        {
            // The curves are kept while the channel count matches, so calling this for every block
            // costs nothing after the first.
            if (this.zedGraphControl_Wave.GraphPane.CurveList.Count == channelCount)
            {
                return;
            }
            // The number after the last "ai": "Dev1/ai2" gives 2, so three channels are named ai2,
            // ai3 and ai4.
            int firstIndex = int.Parse(m_firstChannel.Substring(m_firstChannel.LastIndexOf("ai") + 2));
            List<string> names = new List<string>();
            for (int c = 0; c < channelCount; c++)
            {
                names.Add("ai" + (firstIndex + c));
            }
            UpdataDisplayChart(names);
        }

        /// <summary>
        /// Each block replaces the curves' points. The x value is i / sampleRate seconds, e.g. at
        /// 1000 S/s sample 500 lies at 0.5 s.
        /// </summary>
        private void ShowWave(double[,] data, int samplesPerChan, double sampleRate)
        {
            MakeCurves(data.GetLength(0));
            for (int c = 0; c < data.GetLength(0); c++)
            {
                PointPairList points = new PointPairList();
                for (int i = 0; i < samplesPerChan; i++)
                {
                    points.Add(i / sampleRate, data[c, i]);
                }
                this.zedGraphControl_Wave.GraphPane.CurveList[c].Points = points;
            }
            RefreshChart();
        }

        //*****Append one point per channel, keeping the last samples-per-channel points.*****
        private void ShowOneSample(double[] data)
        {
            MakeCurves(data.Length);
            for (int c = 0; c < data.Length; c++)
            {
                IPointListEdit points = (IPointListEdit)this.zedGraphControl_Wave.GraphPane.CurveList[c].Points;
                // The x value counts samples, not seconds: the first point is at 0 and each new
                // one at the last x + 1.
                points.Add(points.Count == 0 ? 0 : points[points.Count - 1].X + 1, data[c]);
                // At most samplePerChan points: with 1000, the 1001st point drops the oldest, so x
                // keeps rising while the curve scrolls.
                if (points.Count > m_SampleParameters.samplePerChan)
                {
                    points.RemoveAt(0);
                }
            }
            RefreshChart();
        }

        /// <summary>
        /// Row i holds one value per curve at times[i]. Only the first rowCount rows are drawn, so
        /// the lists may be longer, and the number of curves sets how many columns are read.
        /// </summary>
        private void ShowDisplayWave(List<double[]> rows, double[] times, int rowCount)
        {
            CurveList curves = this.zedGraphControl_Wave.GraphPane.CurveList;
            for (int j = 0; j < curves.Count; j++)
            {
                PointPairList points = new PointPairList();
                for (int i = 0; i < rowCount; i++)
                {
                    points.Add(times[i], rows[i][j]);
                }
                curves[j].Points = points;
            }
            RefreshChart();
        }

        private void RefreshChart()
        {
            // Rescales the axes to the new points; Invalidate then asks for a repaint.
            this.zedGraphControl_Wave.AxisChange();
            this.zedGraphControl_Wave.Invalidate();
        }

        /// <summary>
        /// Each picker's delegate stores its index and restyles the curves already drawn; new
        /// curves take the style in UpdataDisplayChart.
        /// </summary>
        private void WaveTypeChange(int waveType)
        {
            m_WaveType = waveType;
            ApplyCurveStyles();
        }

        private void WaveLineTypeChange(int lineType)
        {
            m_LineType = lineType;
            ApplyCurveStyles();
        }

        private void WaveHistogramChange(int histType)
        {
            m_HistType = histType;
            ApplyCurveStyles();
        }

        private void ApplyCurveStyles()
        {
            // Only the look changes, so the axes are not rescaled.
            foreach (LineItem curve in this.zedGraphControl_Wave.GraphPane.CurveList)
            {
                SetCurveStyle(curve);
            }
            this.zedGraphControl_Wave.Invalidate();
        }

        //*****Wave type: 0 line, 1 points, 2 line and points, 3 filled, 4 steps, 5 filled steps.*****
        private void SetCurveStyle(LineItem curve)
        {
            curve.Line.IsVisible = m_WaveType != 1;
            curve.Symbol.Type = (m_WaveType == 1 || m_WaveType == 2) ? SymbolType.Circle : SymbolType.None;
            // A fill in the curve's own color shades the area under it; an empty Fill removes an
            // earlier shading.
            curve.Line.Fill = (m_WaveType == 3 || m_WaveType == 5) ? new Fill(curve.Color) : new Fill();
            // Types 4 and 5 draw steps, and the step picker's index must follow the order of
            // ZedGraph's StepType.
            curve.Line.StepType = m_WaveType >= 4 ? (StepType)m_HistType : StepType.NonStep;
            // The index follows DashStyle: 0 solid, 1 dash, 2 dot, 3 dash-dot, 4 dash-dot-dot.
            curve.Line.Style = (DashStyle)m_LineType;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. The fields share parameter_Changed, the buttons and
        /// FormClosing go to their handlers, and each style picker's delegate goes to its change
        /// method.
        /// </summary>
        private void InitializeComponent()
        {
            this.zedGraphControl_Wave = new ZedGraphControl();
            this.label_Channels = new Label();
            this.textBox_Channels = new TextBox();
            this.label_SampleMode = new Label();
            this.comboBox_SampleMode = new ComboBox();
            this.label_SampleRate = new Label();
            this.numericUpDown_SampleRate = new NumericUpDown();
            this.label_SamplesPerChan = new Label();
            this.numericUpDown_SamplesPerChan = new NumericUpDown();
            this.label_Timeout = new Label();
            this.numericUpDown_Timeout = new NumericUpDown();
            this.label_Trigger = new Label();
            this.comboBox_Trigger = new ComboBox();
            this.label_TriggerLevel = new Label();
            this.numericUpDown_TriggerLevel = new NumericUpDown();
            this.button_Start = new Button();
            this.button_Stop = new Button();
            this.button_Replay = new Button();
            this.waveTypeFrm = new WaveTypeFrm();
            this.waveLineTypeFrm = new WaveLineTypeFrm();
            this.waveHistogramTypeFrm = new WaveHistogramTypeFrm();
            this.SuspendLayout();
            // 
            // zedGraphControl_Wave
            // 
            this.zedGraphControl_Wave.Location = new Point(12, 12);
            this.zedGraphControl_Wave.Name = "zedGraphControl_Wave";
            this.zedGraphControl_Wave.Size = new Size(640, 424);
            // 
            // label_Channels
            // 
            this.label_Channels.AutoSize = true;
            this.label_Channels.Location = new Point(668, 15);
            this.label_Channels.Name = "label_Channels";
            this.label_Channels.Text = "Channels";
            // 
            // textBox_Channels
            // 
            this.textBox_Channels.Location = new Point(780, 12);
            this.textBox_Channels.Name = "textBox_Channels";
            this.textBox_Channels.Size = new Size(108, 21);
            this.textBox_Channels.Text = "Dev1/ai0:3";
            // 
            // label_SampleMode
            // 
            this.label_SampleMode.AutoSize = true;
            this.label_SampleMode.Location = new Point(668, 45);
            this.label_SampleMode.Name = "label_SampleMode";
            this.label_SampleMode.Text = "Sample mode";
            // 
            // comboBox_SampleMode
            // 
            this.comboBox_SampleMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_SampleMode.Items.AddRange(new object[] { "On demand", "Finite", "Continuous" });
            this.comboBox_SampleMode.Location = new Point(780, 42);
            this.comboBox_SampleMode.Name = "comboBox_SampleMode";
            this.comboBox_SampleMode.SelectedIndex = 2;
            this.comboBox_SampleMode.Size = new Size(108, 20);
            this.comboBox_SampleMode.SelectedIndexChanged += new EventHandler(this.parameter_Changed);
            // 
            // label_SampleRate
            // 
            this.label_SampleRate.AutoSize = true;
            this.label_SampleRate.Location = new Point(668, 75);
            this.label_SampleRate.Name = "label_SampleRate";
            this.label_SampleRate.Text = "Rate (S/s)";
            // 
            // numericUpDown_SampleRate
            // 
            this.numericUpDown_SampleRate.Location = new Point(780, 72);
            this.numericUpDown_SampleRate.Maximum = new decimal(1000000);
            this.numericUpDown_SampleRate.Name = "numericUpDown_SampleRate";
            this.numericUpDown_SampleRate.Size = new Size(108, 21);
            this.numericUpDown_SampleRate.Value = new decimal(1000);
            this.numericUpDown_SampleRate.ValueChanged += new EventHandler(this.parameter_Changed);
            // 
            // label_SamplesPerChan
            // 
            this.label_SamplesPerChan.AutoSize = true;
            this.label_SamplesPerChan.Location = new Point(668, 105);
            this.label_SamplesPerChan.Name = "label_SamplesPerChan";
            this.label_SamplesPerChan.Text = "Samples/channel";
            // 
            // numericUpDown_SamplesPerChan
            // 
            this.numericUpDown_SamplesPerChan.Location = new Point(780, 102);
            this.numericUpDown_SamplesPerChan.Maximum = new decimal(1000000);
            this.numericUpDown_SamplesPerChan.Name = "numericUpDown_SamplesPerChan";
            this.numericUpDown_SamplesPerChan.Size = new Size(108, 21);
            this.numericUpDown_SamplesPerChan.Value = new decimal(1000);
            this.numericUpDown_SamplesPerChan.ValueChanged += new EventHandler(this.parameter_Changed);
            // 
            // label_Timeout
            // 
            this.label_Timeout.AutoSize = true;
            this.label_Timeout.Location = new Point(668, 135);
            this.label_Timeout.Name = "label_Timeout";
            this.label_Timeout.Text = "Timeout (s)";
            // 
            // numericUpDown_Timeout
            // 
            this.numericUpDown_Timeout.DecimalPlaces = 1;
            this.numericUpDown_Timeout.Location = new Point(780, 132);
            this.numericUpDown_Timeout.Name = "numericUpDown_Timeout";
            this.numericUpDown_Timeout.Size = new Size(108, 21);
            this.numericUpDown_Timeout.Value = new decimal(10);
            this.numericUpDown_Timeout.ValueChanged += new EventHandler(this.parameter_Changed);
            // 
            // label_Trigger
            // 
            this.label_Trigger.AutoSize = true;
            this.label_Trigger.Location = new Point(668, 165);
            this.label_Trigger.Name = "label_Trigger";
            this.label_Trigger.Text = "Trigger";
            // 
            // comboBox_Trigger
            // 
            this.comboBox_Trigger.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Trigger.Items.AddRange(new object[] { "None", "Analog rising", "Analog falling" });
            this.comboBox_Trigger.Location = new Point(780, 162);
            this.comboBox_Trigger.Name = "comboBox_Trigger";
            this.comboBox_Trigger.SelectedIndex = 0;
            this.comboBox_Trigger.Size = new Size(108, 20);
            this.comboBox_Trigger.SelectedIndexChanged += new EventHandler(this.parameter_Changed);
            // 
            // label_TriggerLevel
            // 
            this.label_TriggerLevel.AutoSize = true;
            this.label_TriggerLevel.Location = new Point(668, 195);
            this.label_TriggerLevel.Name = "label_TriggerLevel";
            this.label_TriggerLevel.Text = "Level (V)";
            // 
            // numericUpDown_TriggerLevel
            // 
            this.numericUpDown_TriggerLevel.DecimalPlaces = 2;
            this.numericUpDown_TriggerLevel.Increment = new decimal(0.1);
            this.numericUpDown_TriggerLevel.Location = new Point(780, 192);
            this.numericUpDown_TriggerLevel.Minimum = new decimal(-100);
            this.numericUpDown_TriggerLevel.Name = "numericUpDown_TriggerLevel";
            this.numericUpDown_TriggerLevel.Size = new Size(108, 21);
            this.numericUpDown_TriggerLevel.ValueChanged += new EventHandler(this.parameter_Changed);
            // 
            // button_Start
            // 
            this.button_Start.Location = new Point(668, 232);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new Size(70, 28);
            this.button_Start.Text = "Start";
            this.button_Start.Click += new EventHandler(this.button_Start_Click);
            // 
            // button_Stop
            // 
            this.button_Stop.Enabled = false;
            this.button_Stop.Location = new Point(743, 232);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new Size(70, 28);
            this.button_Stop.Text = "Stop";
            this.button_Stop.Click += new EventHandler(this.button_Stop_Click);
            // 
            // button_Replay
            // 
            this.button_Replay.Location = new Point(818, 232);
            this.button_Replay.Name = "button_Replay";
            this.button_Replay.Size = new Size(70, 28);
            this.button_Replay.Text = "Replay";
            this.button_Replay.Click += new EventHandler(this.button_Replay_Click);
            // 
            // waveTypeFrm
            // 
            this.waveTypeFrm.Location = new Point(12, 446);
            this.waveTypeFrm.Name = "waveTypeFrm";
            this.waveTypeFrm.WaveTypeChangeDelegate += new WaveTypeFrm.WaveTypeChange_Delegate(this.WaveTypeChange);
            // 
            // waveLineTypeFrm
            // 
            this.waveLineTypeFrm.Location = new Point(170, 449);
            this.waveLineTypeFrm.Name = "waveLineTypeFrm";
            this.waveLineTypeFrm.WaveLineTypeChangeDelegate += new WaveLineTypeFrm.WaveLineTypeChange_Delegate(this.WaveLineTypeChange);
            // 
            // waveHistogramTypeFrm
            // 
            this.waveHistogramTypeFrm.Location = new Point(290, 449);
            this.waveHistogramTypeFrm.Name = "waveHistogramTypeFrm";
            this.waveHistogramTypeFrm.WaveHistogramChangeDelegate += new WaveHistogramTypeFrm.WaveHistogramChange_Delegate(this.WaveHistogramChange);
            // 
            // AI_Panel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(900, 550);
            this.Controls.Add(this.zedGraphControl_Wave);
            this.Controls.Add(this.label_Channels);
            this.Controls.Add(this.textBox_Channels);
            this.Controls.Add(this.label_SampleMode);
            this.Controls.Add(this.comboBox_SampleMode);
            this.Controls.Add(this.label_SampleRate);
            this.Controls.Add(this.numericUpDown_SampleRate);
            this.Controls.Add(this.label_SamplesPerChan);
            this.Controls.Add(this.numericUpDown_SamplesPerChan);
            this.Controls.Add(this.label_Timeout);
            this.Controls.Add(this.numericUpDown_Timeout);
            this.Controls.Add(this.label_Trigger);
            this.Controls.Add(this.comboBox_Trigger);
            this.Controls.Add(this.label_TriggerLevel);
            this.Controls.Add(this.numericUpDown_TriggerLevel);
            this.Controls.Add(this.button_Start);
            this.Controls.Add(this.button_Stop);
            this.Controls.Add(this.button_Replay);
            this.Controls.Add(this.waveTypeFrm);
            this.Controls.Add(this.waveLineTypeFrm);
            this.Controls.Add(this.waveHistogramTypeFrm);
            this.Name = "AI_Panel";
            this.Text = "AIPanel";
            this.FormClosing += new FormClosingEventHandler(this.button_Stop_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
