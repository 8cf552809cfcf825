/*
 * Shows a row of five image buttons for choosing a histogram style. All five share one click
 * handler, which turns the clicked button's Name into an index from 0 to 4 and raises
 * WaveHistogramChangeDelegate with it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;

namespace AIPanel
{
    public class WaveHistogramTypeFrm : UserControl
    {
        private Button button_1;
        private Button button_2;
        private Button button_3;
        private Button button_4;
        private Button button_5;
        private System.ComponentModel.IContainer components = null;

        public WaveHistogramTypeFrm()
        {
            InitializeComponent();
        }

        public delegate void WaveHistogramChange_Delegate(int histType);
        public event WaveHistogramChange_Delegate WaveHistogramChangeDelegate;

        /// <summary>
        /// The index is read from the Name string only. For example, a click on button_3 raises 2,
        /// and a sender whose Name matches none of the five keeps the default 0.
        /// </summary>
        private void button_histogramchange_Click(object sender, EventArgs e)
        {
            Button curBt = sender as Button;

            int histType = 0;
            if(curBt.Name == "button_1")
            {
                histType = 0;
            }
            else if(curBt.Name == "button_2")
            {
                histType = 1;
            }
            else if(curBt.Name == "button_3")
            {
                histType = 2;
            }
            else if(curBt.Name == "button_4")
            {
                histType = 3;
            }
            else if(curBt.Name == "button_5")
            {
                histType = 4;
            }

            // With no subscriber attached, the click is ignored.
            if(null != WaveHistogramChangeDelegate)
            {
                WaveHistogramChangeDelegate(histType);
            }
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
        /// The buttons sit side by side at x = 5, 45, 85, 125 and 165, each 40 pixels wide, so the
        /// last one ends at 205 inside the 211-pixel width.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_1 = new Button();
            this.button_2 = new Button();
            this.button_3 = new Button();
            this.button_4 = new Button();
            this.button_5 = new Button();
            this.SuspendLayout();
            // 
            // button_1
            // 
            this.button_1.FlatAppearance.BorderSize = 0;
            this.button_1.FlatStyle = FlatStyle.Flat;
            this.button_1.Image = global::AIPanel.Properties.Resources.histogram1;
            this.button_1.Location = new Point(5, 0);
            this.button_1.Name = "button_1";
            this.button_1.Size = new Size(40, 40);
            this.button_1.TabIndex = 0;
            this.button_1.UseVisualStyleBackColor = true;
            this.button_1.Click += new EventHandler(this.button_histogramchange_Click);
            // 
            // button_2
            // 
            this.button_2.FlatAppearance.BorderSize = 0;
            this.button_2.FlatStyle = FlatStyle.Flat;
            this.button_2.Image = global::AIPanel.Properties.Resources.histogram2;
            this.button_2.Location = new Point(45, 0);
            this.button_2.Name = "button_2";
            this.button_2.Size = new Size(40, 40);
            this.button_2.TabIndex = 1;
            this.button_2.UseVisualStyleBackColor = true;
            this.button_2.Click += new EventHandler(this.button_histogramchange_Click);
            // 
            // button_3
            // 
            this.button_3.FlatAppearance.BorderSize = 0;
            this.button_3.FlatStyle = FlatStyle.Flat;
            this.button_3.Image = global::AIPanel.Properties.Resources.histogram3;
            this.button_3.Location = new Point(85, 0);
            this.button_3.Name = "button_3";
            this.button_3.Size = new Size(40, 40);
            this.button_3.TabIndex = 2;
            this.button_3.UseVisualStyleBackColor = true;
            this.button_3.Click += new EventHandler(this.button_histogramchange_Click);
            // 
            // button_4
            // 
            this.button_4.FlatAppearance.BorderSize = 0;
            this.button_4.FlatStyle = FlatStyle.Flat;
            this.button_4.Image = global::AIPanel.Properties.Resources.histogram4;
            this.button_4.Location = new Point(125, 0);
            this.button_4.Name = "button_4";
            this.button_4.Size = new Size(40, 40);
            this.button_4.TabIndex = 3;
            this.button_4.UseVisualStyleBackColor = true;
            this.button_4.Click += new EventHandler(this.button_histogramchange_Click);
            // 
            // button_5
            // 
            this.button_5.BackColor = SystemColors.Control;
            this.button_5.FlatAppearance.BorderSize = 0;
            this.button_5.FlatStyle = FlatStyle.Flat;
            this.button_5.Image = global::AIPanel.Properties.Resources.histogram5;
            this.button_5.Location = new Point(165, 0);
            this.button_5.Name = "button_5";
            this.button_5.Size = new Size(40, 40);
            this.button_5.TabIndex = 4;
            this.button_5.UseVisualStyleBackColor = false;
            this.button_5.Click += new EventHandler(this.button_histogramchange_Click);
            // 
            // WaveHistogramTypeFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.button_5);
            this.Controls.Add(this.button_4);
            this.Controls.Add(this.button_3);
            this.Controls.Add(this.button_2);
            this.Controls.Add(this.button_1);
            this.Name = "WaveHistogramTypeFrm";
            this.Size = new Size(211, 46);
            this.ResumeLayout(false);
        }
    }
}
