/*
 * Tests start the program's entry point once on a background STA thread, wait for its first form,
 * and then reach the AI_Panel's private controls by reflection. Every read and write is marshalled
 * onto the UI thread with Invoke. A run is configured through the panel's text box, combo boxes
 * and numeric fields and started by clicking its buttons. Results are judged by polling the
 * chart's curve list until a condition holds or 20 seconds pass. All tests share the one panel, so
 * tests that start a run wait for Start to be enabled again before they finish. The error and
 * replay tests swap the panel's error delegate to collect messages instead of showing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace AIPanel.Tests
{
    /// <summary>
    /// Drives the window that Program.Main opens, on its own UI thread, through its fields and buttons.
    /// </summary>
    public class PanelTests
    {
        /// <summary>
        /// The static initializer runs once, so every test drives the same program instance and
        /// sees what earlier tests left on the chart.
        /// </summary>
        static readonly AI_Panel Panel = StartProgram();

        static AI_Panel StartProgram()
        {
            // Main runs on this thread, so its message loop lives here and any other thread must
            // go through Invoke to touch controls.
            Thread ui = new Thread(() => typeof(AI_Panel).Assembly.EntryPoint.Invoke(null, null));
            // Windows Forms expects a single-threaded apartment on its UI thread.
            ui.SetApartmentState(ApartmentState.STA);
            // As a background thread, the still-running message loop does not keep the test
            // process alive after the tests end.
            ui.IsBackground = true;
            ui.Start();
            // Invoke needs a created window handle, so the loop polls until the first form exists
            // and has one.
            while (Application.OpenForms.Count == 0 || !Application.OpenForms[0].IsHandleCreated)
                Thread.Sleep(50);
            return (AI_Panel)Application.OpenForms[0];
        }

        /// <summary>
        /// Control.Invoke runs the delegate on the UI thread and blocks the caller until it
        /// returns, handing back its result.
        /// </summary>
        static T On<T>(Func<T> read) { return (T)Panel.Invoke(read); }
        static void Do(Action action) { Panel.Invoke(action); }
        /// <summary>
        /// GetField returns null for an unknown name, so a misspelled control name fails here with
        /// a NullReferenceException.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
        static void Click(object owner, string button) { Do(() => Field<Button>(owner, button).PerformClick()); }
        /// <summary>
        /// These helpers touch controls directly, so they are only called inside On, Do or WaitFor.
        /// </summary>
        static bool StartEnabled() { return Field<Button>(Panel, "button_Start").Enabled; }
        static CurveList Curves() { return Field<ZedGraphControl>(Panel, "zedGraphControl_Wave").GraphPane.CurveList; }

        static void WaitFor(Func<bool> condition)
        {
            // The condition is re-evaluated on the UI thread every 20 ms, and the test fails once
            // 20 seconds have passed.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!On(condition))
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// All fields are written in one Invoke, so no UI event runs between them. By default no
        /// trigger is chosen, the level is 0 and the timeout is 10.
        /// </summary>
        static void Set(string channels, int mode, decimal rate, decimal samples, int trigger = 0, decimal level = 0, decimal timeout = 10)
        {
            Do(() =>
            {
                Field<TextBox>(Panel, "textBox_Channels").Text = channels;
                Field<ComboBox>(Panel, "comboBox_SampleMode").SelectedIndex = mode;
                Field<NumericUpDown>(Panel, "numericUpDown_SampleRate").Value = rate;
                Field<NumericUpDown>(Panel, "numericUpDown_SamplesPerChan").Value = samples;
                Field<NumericUpDown>(Panel, "numericUpDown_Timeout").Value = timeout;
                Field<ComboBox>(Panel, "comboBox_Trigger").SelectedIndex = trigger;
                Field<NumericUpDown>(Panel, "numericUpDown_TriggerLevel").Value = level;
            });
        }

        /// <summary>
        /// Two channels at 1000 Hz with 100 samples each. The run is over once Start is enabled
        /// again.
        /// </summary>
        static void FiniteRun()
        {
            Set("Dev1/ai0:1", 1, 1000, 100);
            Click(Panel, "button_Start");
            WaitFor(StartEnabled);
        }

        static void StopRun()
        {
            Click(Panel, "button_Stop");
            WaitFor(StartEnabled);
        }

        [Fact]
        public void Start_OpensThePanelWithChartAndPickers()
        {
            Assert.True(On(() => Panel.Visible && Panel.Controls.ContainsKey("zedGraphControl_Wave") && Panel.Controls.ContainsKey("waveTypeFrm")
                && Panel.Controls.ContainsKey("waveLineTypeFrm") && Panel.Controls.ContainsKey("waveHistogramTypeFrm")));
        }

        [Fact]
        public void Finite_DrawsOneCurvePerChannelAgainstTimeThenEnablesStart()
        {
            FiniteRun();
            CurveList curves = On(Curves);
            Assert.Equal(2, curves.Count);
            Assert.Equal(100, curves[1].Points.Count);
            // With 100 samples at 1000 Hz, the last point sits at 99 / 1000 = 0.099 s.
            Assert.Equal(0.099, curves[0].Points[99].X, 6);
            Assert.Equal(2 * curves[0].Points[30].Y, curves[1].Points[30].Y, 6);
            Assert.False(On(() => Field<Button>(Panel, "button_Stop").Enabled));
        }

        [Fact]
        public void Continuous_RedrawsEachBufferUntilStop()
        {
            Set("Dev1/ai0", 2, 1000, 50);
            Click(Panel, "button_Start");
            // Waiting first for a positive and then for a negative first sample shows that a later
            // buffer replaced the drawn one.
            WaitFor(() => Curves().Count == 1 && Curves()[0].Points.Count == 50 && Curves()[0].Points[0].Y > 0.5);
            WaitFor(() => Curves()[0].Points[0].Y < -0.5);
            StopRun();
        }

        [Fact]
        public void ParameterChange_RestartsTheRunWithTheNewValues()
        {
            Set("Dev1/ai0", 2, 1000, 100);
            Click(Panel, "button_Start");
            WaitFor(() => Curves().Count == 1 && Curves()[0].Points.Count == 100);
            // The sample count is changed mid-run. The chart then shows 40-point curves while
            // Start stays disabled, so the run went on with the new value.
            Do(() => Field<NumericUpDown>(Panel, "numericUpDown_SamplesPerChan").Value = 40);
            WaitFor(() => Curves().Count == 1 && Curves()[0].Points.Count == 40);
            Assert.False(On(StartEnabled));
            StopRun();
        }

        [Fact]
        public void OnDemand_AppendsOnePointPerReadKeepingTheLastSamples()
        {
            Set("Dev1/ai0:1", 0, 1000, 5);
            Click(Panel, "button_Start");
            // A last point with X of at least 8, while the curve still holds five points, shows
            // that older points were dropped as new reads were appended.
            WaitFor(() => Curves().Count == 2 && Curves()[1].Points.Count == 5 && Curves()[1].Points[4].X >= 8);
            Assert.Equal(5, On(() => Curves()[0].Points.Count));
            StopRun();
        }

        [Theory]
        [InlineData(1, 1)]
        [InlineData(2, -1)]
        public void Trigger_StartsAtTheLevelOnTheChosenEdge(int trigger, int direction)
        {
            // Trigger index 1 is expected to start on a rising edge and index 2 on a falling one,
            // at level 0.5.
            Set("Dev1/ai0", 1, 1000, 20, trigger, 0.5m);
            Click(Panel, "button_Start");
            WaitFor(StartEnabled);
            IPointList points = On(Curves)[0].Points;
            Assert.Equal(0.5, points[0].Y, 2);
            Assert.Equal(direction, Math.Sign(points[1].Y - points[0].Y));
        }

        [Fact]
        public void Errors_ShowTheDriversMessageAndLeaveStartEnabled()
        {
            List<string> errors = new List<string>();
            // The delegate is restored in finally, so later tests show errors normally even if
            // this one fails.
            AI_Panel.ShowError_Delegate shown = Panel.m_ShowErrorDelegate;
            Panel.m_ShowErrorDelegate = message => errors.Add(message);
            try
            {
                Set("Dev9/ai0", 1, 1000, 10);                   // bad channel: no run starts
                Click(Panel, "button_Start");
                Set("Dev1/ai0", 1, 0, 10);                      // bad rate
                Click(Panel, "button_Start");
                // Both failed starts must have reported before the next settings are applied.
                WaitFor(() => errors.Count == 2);
                // The 0.5 s timeout makes the untriggered run fail quickly.
                Set("Dev1/ai0", 1, 1000, 10, 1, 5, 0.5m);       // a level ai0 never reaches
                Click(Panel, "button_Start");
                WaitFor(() => errors.Count == 3);
            }
            finally
            {
                Panel.m_ShowErrorDelegate = shown;
            }
            // Each collected message must carry a negative error code.
            Assert.All(errors, error => Assert.Matches("error -[0-9]+", error));
            WaitFor(StartEnabled);
        }

        [Fact]
        public void Replay_DrawsEachSectionUnderItsNamesAndTheLastPartChunk()
        {
            // The first section has one row. The second has 1500 rows, where ai0 is i, ai1 is -i
            // and the time is i / 1000.
            StringBuilder csv = new StringBuilder("时间,x\n0,1\n时间,ai0,ai1\n");
            for (int i = 0; i < 1500; i++)
                csv.Append(i / 1000.0).Append(',').Append(i).Append(',').Append(-i).Append('\n');
            string file = Path.GetTempFileName();
            File.WriteAllText(file, csv.ToString(), Encoding.UTF8);
            // 1500 rows in chunks of 1024 leave a last chunk of 476 rows. That chunk starts at i =
            // 1024, so ai1 is -1024 there and the final time is 1499 / 1000 = 1.499.
            Panel.m_SampleParameters.samplePerChan = 1024;
            AI_Panel.m_reading = true;
            Thread replay = new Thread(new DisplayDataThread(Panel, new StreamReader(file, Encoding.UTF8)).UpdataWave);
            replay.Start();
            // The replay ends with a message box, which shows up as a second open form. Closing it
            // lets the thread finish so Join returns.
            WaitFor(() => Application.OpenForms.Count > 1);     // the completion message
            Form message = Application.OpenForms[1];
            message.Invoke(new Action(message.Close));
            replay.Join();
            CurveList curves = On(Curves);
            Assert.Equal("ai1", curves[1].Label.Text);
            Assert.Equal(476, curves[1].Points.Count);
            Assert.Equal(-1024, curves[1].Points[0].Y);
            Assert.Equal(1.499, curves[0].Points[475].X, 6);

            // A field that does not parse shows the error and still closes the file.
            List<string> errors = new List<string>();
            AI_Panel.ShowError_Delegate shown = Panel.m_ShowErrorDelegate;
            Panel.m_ShowErrorDelegate = error => errors.Add(error);
            // The second row's value x does not parse.
            File.WriteAllText(file, "时间,ai0\n0,1\n0.001,x\n", Encoding.UTF8);
            StreamReader reader = new StreamReader(file, Encoding.UTF8);
            try
            {
                // Here the replay runs synchronously on the test thread.
                new DisplayDataThread(Panel, reader).UpdataWave();
            }
            finally
            {
                Panel.m_ShowErrorDelegate = shown;
            }
            Assert.Single(errors);
            // A StreamReader's BaseStream becomes null once the reader is closed.
            Assert.Null(reader.BaseStream);
        }

        [Fact]
        public void WavePicker_ShowsPointsOnlyOnEveryCurveAndTheNextRun()
        {
            FiniteRun();
            // The picker restyles the curves already drawn, and the next run keeps the choice.
            Click(Field<WaveTypeFrm>(Panel, "waveTypeFrm"), "button_2");
            Assert.All(On(Curves), curve => Assert.False(((LineItem)curve).Line.IsVisible));
            FiniteRun();
            Assert.All(On(Curves), curve => Assert.Equal(SymbolType.Circle, ((LineItem)curve).Symbol.Type));
            Assert.All(On(Curves), curve => Assert.False(((LineItem)curve).Line.IsVisible));
        }

        [Fact]
        public void LinePicker_DrawsDashedLines()
        {
            FiniteRun();
            Click(Field<WaveLineTypeFrm>(Panel, "waveLineTypeFrm"), "button_2");
            Assert.All(On(Curves), curve => Assert.Equal(System.Drawing.Drawing2D.DashStyle.Dash, ((LineItem)curve).Line.Style));
        }

        [Fact]
        public void HistogramPicker_SetsTheStepOfStepWaves()
        {
            FiniteRun();
            // Step waves are chosen first, so the histogram picker's step type applies to them.
            Click(Field<WaveTypeFrm>(Panel, "waveTypeFrm"), "button_5");
            Click(Field<WaveHistogramTypeFrm>(Panel, "waveHistogramTypeFrm"), "button_2");
            Assert.All(On(Curves), curve => Assert.Equal(StepType.RearwardStep, ((LineItem)curve).Line.StepType));
        }
    }
}
