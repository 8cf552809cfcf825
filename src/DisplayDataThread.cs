/*
 * Replays comma-separated sample rows from a stream onto the AI_Panel form's chart in batches. A
 * line holding the marker string starts a section: pending rows are flushed, then the channel
 * names after the first column go to the form to rebuild the chart. Each data row adds its first
 * column to a time list and the rest to a list of double arrays, sent every samplesPerChan rows
 * and once at the end. Form calls go through Invoke, so the loop can run off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace AIPanel {
    public class DisplayDataThread {
        private AI_Panel m_AIFrm;
        StreamReader m_streamReader;
        public DisplayDataThread(AI_Panel aiFrm, StreamReader readHandle) {
            m_AIFrm = aiFrm;
            m_streamReader = readHandle;
        }
        public void UpdataWave() {
            string dataStr = "";
            string[] dataSplitArr = null;
            int samplesPerChan = 0;
            List<double[]> dataList = new List<double[]>();
            List<double> timeList = new List<double>();
            // A zero setting falls back to 1024, which also keeps the modulo below from dividing
            // by zero.
            if (m_AIFrm.m_SampleParameters.samplePerChan == 0)
                samplesPerChan = 1024;
            else
                samplesPerChan = m_AIFrm.m_SampleParameters.samplePerChan;
            try {
                // The flag is tested before each read, so clearing it stops the replay without
                // reading another line.
                while (AI_Panel.m_reading && (dataStr = m_streamReader.ReadLine()) != null) {
                    if (dataStr.Contains("时间")) {
                        dataSplitArr = dataStr.Split(',');
                        List<string> channelsNameList = new List<string>();
                        // Index 0 is the time column's heading, so channel names start at 1.
                        for (int i = 1; i < dataSplitArr.Length; i++) {
                            channelsNameList.Add(dataSplitArr[i]);
                        }
                        if(dataList.Count!=0)
                        m_AIFrm.Invoke(m_AIFrm.m_ShowDisplayWaveDelegate, new object[] { dataList, timeList.ToArray(), dataList.Count });
                        dataList.Clear();
                        timeList.Clear();
                        m_AIFrm.Invoke(m_AIFrm.m_UpdataDisplayChartDelegate, new object[] { channelsNameList });
                    }
                    else {
                        dataSplitArr = dataStr.Split(',');
                        timeList.Add(Convert.ToDouble(dataSplitArr[0]));
                        // For "0.5,1.2,3.4" the time is 0.5 and the stored row is [1.2, 3.4].
                        string[] arr = new string[dataSplitArr.Length - 1];
                        Array.Copy(dataSplitArr, 1, arr, 0, arr.Length);
                        dataList.Add(Array.ConvertAll(arr, s => double.Parse(s)));
                        // With samplesPerChan = 1024, the chart is updated after rows 1024, 2048 and so
                        // on.
                        if (dataList.Count % samplesPerChan == 0) {
                            m_AIFrm.Invoke(m_AIFrm.m_ShowDisplayWaveDelegate, new object[] { dataList, timeList.ToArray(), samplesPerChan });
                            // Invoke waits for the form's delegate to finish, so clearing the
                            // shared lists afterwards does not empty them while the chart is using
                            // them.
                            dataList.Clear();
                            timeList.Clear();
                        }

                    }
                }
                // Rows short of a full batch are sent with their own count.
                if (dataList.Count != 0) {
                    m_AIFrm.Invoke(m_AIFrm.m_ShowDisplayWaveDelegate, new object[] { dataList, timeList.ToArray(), dataList.Count });
                    dataList.Clear();
                    timeList.Clear();
                    MessageBox.Show("数据回读完成");
                }
            }
            catch (Exception exception) {
                // A line that does not parse ends the replay with the error shown.
                m_AIFrm.Invoke(m_AIFrm.m_ShowErrorDelegate, new object[] { exception.Message });
            }
            finally {
                // Disposing here closes the reader whether the replay finished, was stopped or
                // failed.
                if (m_streamReader != null) {
                    m_streamReader.Dispose();
                }
            }
        }
    }
}
