using System;
using ArtTechnology.ArtDAQ;
using CommonUtility;
namespace AIPanel
{
    /// <summary>
    /// Runs one acquisition on a worker thread and sends every result to the panel through Invoke.
    /// </summary>
    public class AIThread
    {
        AI_Panel m_AIFrm;
        DAQTask m_Task = null;
        TriggerParam m_TriggerParameters = new TriggerParam();                      //Trigger params object
        SampParam m_SampleParameters = new SampParam();                             // Sample params object
        uint m_deviceType = 0;
        string m_firstChannel = string.Empty;
        ConfigTrigAndClock m_ConfigTrigAndClock = new ConfigTrigAndClock();
        public AIThread(AI_Panel aiFrm, DAQTask daqTask, TriggerParam triggerPara, SampParam samplePara,uint deviceType,string aifirstChannel)
        {
            m_AIFrm = aiFrm;
            m_Task = daqTask;
            m_TriggerParameters = triggerPara;
            m_SampleParameters = samplePara;
            m_deviceType = deviceType;
            m_firstChannel = aifirstChannel;
        }
        //*****Read the sample data.*****
        public void AIReadData()
        {
            double[,] data = null;
            double[] soloData = null;
            int samplesPerChanRead = 0;
            try
            {
                // A sample mode equal to zero skips timing and trigger setup, so the task starts
                // with whatever clock configuration it already had.
                if (m_SampleParameters.sampleMode != 0)       //If a sample mode is set, need to configure the time base and trigger 
                {
                    m_ConfigTrigAndClock.ConfigTimeandTrig_AI(m_deviceType, m_firstChannel, m_Task, m_SampleParameters, m_TriggerParameters);       //To configure the time base and trigger
                }
                m_Task.TaskAction.Start();
                // The static start flag is raised only after Start succeeds and lowered only after
                // Stop, so other code sees it true just while the task runs.
                AI_Panel.m_Start = true;
                switch (m_SampleParameters.sampleMode)
                { 
                case SampleQuantityMode.FINITE_SAMPS: // finate sample
                    m_Task.AnalogMultiChannelReader.ReadMultiSampleDouble(m_SampleParameters.timeout, ref data, ref samplesPerChanRead);     //ReadMultiSample method of AnalogMultiChannelReader is called to read the data
                    // Invoke blocks until the form has drawn the data, so the UI thread handles
                    // each buffer before the next read replaces it.
                    m_AIFrm.Invoke(m_AIFrm.m_ShowWaveDelegate, new object[] {data, samplesPerChanRead, m_SampleParameters.sampleRate });      //To show waveform 
                        break;
               case SampleQuantityMode.CONTINUOUS_SAMPS: // continous sample multi point
                    // Both flags are static on AI_Panel and are re-read each pass, so the loop
                    // ends after the current read and display call returns, not in the middle of a
                    // read.
                    while (AI_Panel.m_Sampling && !AI_Panel.m_ParametersChanged)                                                    // If stop is not clicked and sampling parameters is not changed
                    {
                        m_Task.AnalogMultiChannelReader.ReadMultiSampleDouble(m_SampleParameters.timeout, ref data, ref samplesPerChanRead);   //ReadMultiSample method of AnalogMultiChannelReader is called to read the data
                        m_AIFrm.Invoke(m_AIFrm.m_ShowWaveDelegate, new object[] { data, samplesPerChanRead, m_SampleParameters.sampleRate }); //To show waveform
                    }
                        break;
                default: // other situation
                    while (AI_Panel.m_Sampling && !AI_Panel.m_ParametersChanged)                                                    // If stop is not clicked and sampling parameters is not changed
                    {
                        m_Task.AnalogMultiChannelReader.ReadSingleSampleDouble(m_SampleParameters.timeout, ref soloData);           //ReadSingleSample method of AnalogMultiChannelReader is called to read data
                        m_AIFrm.Invoke(m_AIFrm.m_ShowOneSampleDelegate, new object[] { soloData });                                 //To show waveform
                    }
                        break;
                }
                m_Task.TaskAction.Stop();//stop task
                AI_Panel.m_Start = false;
                // The task is cleared here only when the panel asked for release; otherwise it is
                // kept for the next run.
                if (AI_Panel.m_release)
                {
                    m_Task.TaskAction.Clear();
                }
                // Restart only happens when sampling was continuous or single-point and ended
                // because the parameters changed while Stop was not clicked; a finite run or a
                // Stop leaves Start enabled instead.
                if ((m_SampleParameters.sampleMode == SampleQuantityMode.FINITE_SAMPS) || !AI_Panel.m_Sampling)
                {
                    m_AIFrm.Invoke(m_AIFrm.m_SetRunStopStatusDelegate, new object[] { true,false});      //Set Start button to enable and Stop button to disable
                }
                else
                {
                    m_AIFrm.Invoke(m_AIFrm.m_ReRunDelegate, new object[] {});                      // For other situations, Start again
                }
            }

            catch (Exception exception)                                                                     //show exception information if error occured
            {
                m_AIFrm.Invoke(m_AIFrm.m_SetRunStopStatusDelegate, new object[] { true, false });         //Set Start button to enable and Stop button to disable
                // The -88709 error text is filtered out of the error display but still resets the
                // buttons and stops and clears the task.
                if (!exception.ToString().Contains("-88709"))
                {
                    m_AIFrm.Invoke(m_AIFrm.m_ShowErrorDelegate, new object[] { exception.ToString() });
                }
                //to stop and clear task when error happened
                m_Task.TaskAction.Stop();
                AI_Panel.m_Start = false;
                m_Task.TaskAction.Clear();
            }
        }
    }
}
