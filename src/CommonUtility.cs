using ArtTechnology.ArtDAQ;

namespace CommonUtility
{
    /// <summary>
    /// Sample clock parameters of one acquisition.
    /// </summary>
    public class SampParam
    {
        public SampleQuantityMode sampleMode;       // 0 = on demand, no sample clock
        public double sampleRate;                   // samples per second per channel
        public int samplePerChan;                   // samples per channel in one read
        public double timeout;                      // seconds a read may wait
    }

    public enum TriggerType { None, AnalogRising, AnalogFalling }

    /// <summary>
    /// Start trigger parameters: an analog edge on the first channel at triggerLevel volts.
    /// </summary>
    public class TriggerParam
    {
        public TriggerType triggerType;
        public double triggerLevel;
    }

    public class ConfigTrigAndClock
    {
        /// <summary>
        /// Sets the task's sample clock and its start trigger; no trigger removes an earlier one.
        /// The simulated card needs nothing from deviceType.
        /// </summary>
        public void ConfigTimeandTrig_AI(uint deviceType, string firstChannel, DAQTask task, SampParam samp, TriggerParam trig)
        {
            task.ConfigSampleClock(samp.sampleRate, samp.samplePerChan);
            if (trig.triggerType == TriggerType.None)
            {
                task.DisableStartTrigger();
            }
            else
            {
                task.ConfigAnalogEdgeStartTrigger(firstChannel, trig.triggerType == TriggerType.AnalogRising ? AnalogEdge.Rising : AnalogEdge.Falling, trig.triggerLevel);
            }
        }
    }
}
