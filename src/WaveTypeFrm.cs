/*
 * Shows a two-row grid of six image buttons for choosing a wave drawing type. A shared handler
 * maps the clicked button's Name to 0 to 5 and raises WaveTypeChangeDelegate with it, skipping the
 * call when nothing is subscribed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AIPanel
{
    public class WaveTypeFrm : UserControl
    {
        private Button button_1;
        private Button button_2;
        private Button button_3;
        private Button button_4;
        /// <summary>
        /// This field is declared before button_5, but the handler orders values by Name, not by
        /// declaration.
        /// </summary>
        private Button button_6;
        private Button button_5;
        private System.ComponentModel.IContainer components = null;

        public WaveTypeFrm()
        {
            InitializeComponent();
        }

        public delegate void WaveTypeChange_Delegate(int waveType);
        public event WaveTypeChange_Delegate WaveTypeChangeDelegate;

        /// <summary>
        /// The value is the Name's number minus one, so button_6 raises 5. An unmatched Name leaves
        /// 0, the same value button_1 raises.
        /// </summary>
        private void button_wavetype_Click(object sender, EventArgs e)
        {
            Button curBt = sender as Button;

            int waveType = 0;
            if(curBt.Name == "button_1")
            {
                waveType = 0;
            }
            else if(curBt.Name == "button_2")
            {
                waveType = 1;
            }
            else if(curBt.Name == "button_3")
            {
                waveType = 2;
            }
            else if(curBt.Name == "button_4")
            {
                waveType = 3;
            }
            else if(curBt.Name == "button_5")
            {
                waveType = 4;
            }
            else if(curBt.Name == "button_6")
            {
                waveType = 5;
            }
            if(null != WaveTypeChangeDelegate)
            {
                WaveTypeChangeDelegate(waveType);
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
        /// The top row holds button_1 to button_3 at x = 2, 49 and 97. The bottom row holds
        /// button_4, button_5 and button_6 at x = 2, 51 and 97, so each row read left to right
        /// raises 0, 1, 2, then 3, 4, 5.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_1 = new Button();
            this.button_2 = new Button();
            this.button_3 = new Button();
            this.button_4 = new Button();
            this.button_6 = new Button();
            this.button_5 = new Button();
            this.SuspendLayout();
            // 
            // button_1
            // 
            this.button_1.FlatAppearance.BorderColor = SystemColors.Highlight;
            this.button_1.FlatAppearance.BorderSize = 0;
            this.button_1.FlatStyle = FlatStyle.Flat;
            this.button_1.Image = global::AIPanel.Properties.Resources.wave_solid;
            this.button_1.Location = new Point(2, 4);
            this.button_1.Name = "button_1";
            this.button_1.Size = new Size(40, 40);
            this.button_1.TabIndex = 7;
            this.button_1.UseVisualStyleBackColor = true;
            this.button_1.Click += new EventHandler(this.button_wavetype_Click);
            // 
            // button_2
            // 
            this.button_2.FlatAppearance.BorderColor = SystemColors.Highlight;
            this.button_2.FlatAppearance.BorderSize = 0;
            this.button_2.FlatStyle = FlatStyle.Flat;
            this.button_2.Image = global::AIPanel.Properties.Resources.wave_dot;
            this.button_2.Location = new Point(49, 4);
            this.button_2.Name = "button_2";
            this.button_2.Size = new Size(40, 40);
            this.button_2.TabIndex = 7;
            this.button_2.UseVisualStyleBackColor = true;
            this.button_2.Click += new EventHandler(this.button_wavetype_Click);
            // 
            // button_3
            // 
            this.button_3.FlatAppearance.BorderColor = SystemColors.Highlight;
            this.button_3.FlatAppearance.BorderSize = 0;
            this.button_3.FlatStyle = FlatStyle.Flat;
            this.button_3.Image = global::AIPanel.Properties.Resources.wave_dashdot;
            this.button_3.Location = new Point(97, 4);
            this.button_3.Name = "button_3";
            this.button_3.Size = new Size(40, 40);
            this.button_3.TabIndex = 7;
            this.button_3.UseVisualStyleBackColor = true;
            this.button_3.Click += new EventHandler(this.button_wavetype_Click);
            // 
            // button_4
            // 
            this.button_4.FlatAppearance.BorderColor = SystemColors.Highlight;
            this.button_4.FlatAppearance.BorderSize = 0;
            this.button_4.FlatStyle = FlatStyle.Flat;
            this.button_4.Image = global::AIPanel.Properties.Resources.wave_area;
            this.button_4.Location = new Point(2, 49);
            this.button_4.Name = "button_4";
            this.button_4.Size = new Size(40, 40);
            this.button_4.TabIndex = 7;
            this.button_4.UseVisualStyleBackColor = true;
            this.button_4.Click += new EventHandler(this.button_wavetype_Click);
            // 
            // button_6
            // 
            this.button_6.FlatAppearance.BorderColor = SystemColors.Highlight;
            this.button_6.FlatAppearance.BorderSize = 0;
            this.button_6.FlatStyle = FlatStyle.Flat;
            this.button_6.Image = global::AIPanel.Properties.Resources.wave_histarea;
            this.button_6.Location = new Point(97, 49);
            this.button_6.Name = "button_6";
            this.button_6.Size = new Size(40, 40);
            this.button_6.TabIndex = 7;
            this.button_6.UseVisualStyleBackColor = true;
            this.button_6.Click += new EventHandler(this.button_wavetype_Click);
            // 
            // button_5
            // 
            this.button_5.FlatAppearance.BorderColor = SystemColors.Highlight;
            this.button_5.FlatAppearance.BorderSize = 0;
            this.button_5.FlatStyle = FlatStyle.Flat;
            this.button_5.Image = global::AIPanel.Properties.Resources.wave_histline;
            this.button_5.Location = new Point(51, 49);
            this.button_5.Name = "button_5";
            this.button_5.Size = new Size(40, 40);
            this.button_5.TabIndex = 8;
            this.button_5.UseVisualStyleBackColor = true;
            this.button_5.Click += new EventHandler(this.button_wavetype_Click);
            // 
            // WaveTypeFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.button_5);
            this.Controls.Add(this.button_6);
            this.Controls.Add(this.button_3);
            this.Controls.Add(this.button_4);
            this.Controls.Add(this.button_2);
            this.Controls.Add(this.button_1);
            this.Name = "WaveTypeFrm";
            this.Size = new Size(139, 94);
            this.ResumeLayout(false);
        }
    }
}
