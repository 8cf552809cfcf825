// Stand-in for the card's driver, ArtTechnology.ArtDAQ: it simulates one card, Dev1, with analog
// inputs ai0 to ai7. Channel n carries a sine of amplitude n + 1 V at 5 Hz, timed by the sample
// clock; reads block as long as the card would. No hardware is touched.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace ArtTechnology.ArtDAQ
{
    /// <summary>0 (no member) stands for on demand: no sample clock.</summary>
    public enum SampleQuantityMode { FINITE_SAMPS = 1, CONTINUOUS_SAMPS = 2 }

    public enum AnalogEdge { Rising, Falling }

    /// <summary>A driver error; its text carries the negative error code.</summary>
    public class ArtDAQException : Exception
    {
        public ArtDAQException(int code, string message) : base("ArtDAQ error " + code + ": " + message) { }
    }

    public class DAQTask
    {
        const double Frequency = 5;
        const double MaxRate = 500000;
        internal List<int> m_Channels = new List<int>();
        internal double m_Rate;
        internal int m_SamplesPerChan;
        int m_TriggerChannel = -1;
        AnalogEdge m_TriggerEdge;
        double m_TriggerLevel;
        internal Stopwatch m_Clock = new Stopwatch();
        internal long m_NextSample;
        internal double m_TriggerTime;

        public DAQTask()
        {
            TaskAction = new TaskAction(this);
            AnalogMultiChannelReader = new AnalogMultiChannelReader(this);
        }

        public TaskAction TaskAction { get; private set; }
        public AnalogMultiChannelReader AnalogMultiChannelReader { get; private set; }

        /// <summary>Adds the channels named like "Dev1/ai0:3" or "Dev1/ai2".</summary>
        public void CreateAIVoltageChannel(string physicalChannel)
        {
            m_Channels.AddRange(ParseChannels(physicalChannel));
        }

        public void ConfigSampleClock(double rate, int samplesPerChan)
        {
            if (rate <= 0 || rate > MaxRate)
                throw new ArtDAQException(-203, "sample rate " + rate + " is outside 0 to " + MaxRate + " S/s");
            m_Rate = rate;
            m_SamplesPerChan = samplesPerChan;
        }

        public void ConfigAnalogEdgeStartTrigger(string source, AnalogEdge edge, double level)
        {
            m_TriggerChannel = ParseChannels(source)[0];
            m_TriggerEdge = edge;
            m_TriggerLevel = level;
        }

        public void DisableStartTrigger()
        {
            m_TriggerChannel = -1;
        }

        internal static double Value(int channel, double time)
        {
            return (channel + 1) * Math.Sin(2 * Math.PI * Frequency * time);
        }

        /// <summary>Seconds from Start to the first sample: where the trigger source crosses the
        /// level in the chosen direction, infinity when it never does.</summary>
        internal double TriggerTime()
        {
            if (m_TriggerChannel < 0)
                return 0;
            double amplitude = m_TriggerChannel + 1;
            if (Math.Abs(m_TriggerLevel) > amplitude)
                return double.PositiveInfinity;
            double phase = Math.Asin(m_TriggerLevel / amplitude);
            if (m_TriggerEdge == AnalogEdge.Falling)
                phase = Math.PI - phase;
            if (phase < 0)
                phase += 2 * Math.PI;
            return phase / (2 * Math.PI * Frequency);
        }

        static List<int> ParseChannels(string text)
        {
            string[] parts = text.Trim().Split('/');
            if (parts.Length != 2 || parts[0] != "Dev1")
                throw new ArtDAQException(-201, "device not found in \"" + text + "\"");
            string[] range = parts[1].Replace("ai", "").Split(':');
            int first = -1, last = -1;
            if (!parts[1].StartsWith("ai") || range.Length > 2 || !int.TryParse(range[0], out first)
                || !int.TryParse(range[range.Length - 1], out last) || first < 0 || last > 7 || first > last)
                throw new ArtDAQException(-202, "physical channel \"" + text + "\" not found on Dev1 (ai0 to ai7)");
            List<int> channels = new List<int>();
            for (int channel = first; channel <= last; channel++)
                channels.Add(channel);
            return channels;
        }
    }

    public class TaskAction
    {
        DAQTask m_Task;

        internal TaskAction(DAQTask task)
        {
            m_Task = task;
        }

        public void Start()
        {
            m_Task.m_NextSample = 0;
            m_Task.m_TriggerTime = m_Task.TriggerTime();
            m_Task.m_Clock.Restart();
        }

        public void Stop()
        {
            m_Task.m_Clock.Stop();
        }

        public void Clear()
        {
            Stop();
            m_Task.m_Channels.Clear();
        }
    }

    public class AnalogMultiChannelReader
    {
        DAQTask m_Task;

        internal AnalogMultiChannelReader(DAQTask task)
        {
            m_Task = task;
        }

        /// <summary>Reads the next samples-per-channel samples of every channel, waiting until the
        /// sample clock has produced them; data is [channel, sample].</summary>
        public void ReadMultiSampleDouble(double timeout, ref double[,] data, ref int samplesPerChanRead)
        {
            int count = m_Task.m_SamplesPerChan;
            double firstTime = m_Task.m_TriggerTime + m_Task.m_NextSample / m_Task.m_Rate;
            double wait = firstTime + count / m_Task.m_Rate - m_Task.m_Clock.Elapsed.TotalSeconds;
            if (wait > timeout)
            {
                Thread.Sleep(TimeSpan.FromSeconds(timeout));
                throw new ArtDAQException(-204, "the read timed out after " + timeout + " s");
            }
            if (wait > 0)
                Thread.Sleep(TimeSpan.FromSeconds(wait));
            data = new double[m_Task.m_Channels.Count, count];
            for (int c = 0; c < m_Task.m_Channels.Count; c++)
                for (int i = 0; i < count; i++)
                    data[c, i] = DAQTask.Value(m_Task.m_Channels[c], firstTime + i / m_Task.m_Rate);
            m_Task.m_NextSample += count;
            samplesPerChanRead = count;
        }

        /// <summary>Reads one value of every channel at the time since Start.</summary>
        public void ReadSingleSampleDouble(double timeout, ref double[] data)
        {
            Thread.Sleep(2);
            double time = m_Task.m_Clock.Elapsed.TotalSeconds;
            data = new double[m_Task.m_Channels.Count];
            for (int c = 0; c < data.Length; c++)
                data[c] = DAQTask.Value(m_Task.m_Channels[c], time);
        }
    }
}
