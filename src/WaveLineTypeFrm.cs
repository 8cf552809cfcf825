/*
 * Shows a vertical list of five image buttons for choosing a line style. They share one handler
 * that maps the clicked button's Name to 0 to 4 and passes it to any WaveLineTypeChangeDelegate
 * subscribers.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace AIPanel
{
    public class WaveLineTypeFrm : UserControl
    {
        private Button button_1;
        private Button button_2;
        private Button button_3;
        private Button button_4;
        private Button button_5;
        private System.ComponentModel.IContainer components = null;

        public WaveLineTypeFrm()
        {
            InitializeComponent();
        }

        public delegate void WaveLineTypeChange_Delegate(int lineType);
        public event WaveLineTypeChange_Delegate WaveLineTypeChangeDelegate;

        /// <summary>
        /// Because the value comes from the Name and not the image, button_4 raises 3. Renaming a
        /// button in InitializeComponent makes it raise the default 0.
        /// </summary>
        private void button_linetype_Click(object sender, EventArgs e)
        {
            Button curBt = sender as Button;

            int lineType = 0;
            if(curBt.Name == "button_1")
            {
                lineType = 0;
            }
            else if(curBt.Name == "button_2")
            {
                lineType = 1;
            }
            else if (curBt.Name == "button_3")
            {
                lineType = 2;
            }
            else if (curBt.Name == "button_4")
            {
                lineType = 3;
            }
            else if (curBt.Name == "button_5")
            {
                lineType = 4;
            }
            if (null != WaveLineTypeChangeDelegate)
            {
                WaveLineTypeChangeDelegate(lineType);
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
        /// Images come from this control's own resource file under keys such as "button_1.Image".
        /// The rows are 16 pixels high at y = 4, 20, 36, 52 and 68, so the last row ends at 84
        /// inside the 88-pixel height.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaveLineTypeFrm));
            this.button_1 = new Button();
            this.button_2 = new Button();
            this.button_3 = new Button();
            this.button_4 = new Button();
            this.button_5 = new Button();
            this.SuspendLayout();
            // 
            // button_1
            // 
            this.button_1.BackColor = Color.Transparent;
            this.button_1.FlatAppearance.BorderSize = 0;
            this.button_1.FlatStyle = FlatStyle.Flat;
            this.button_1.Image = (Image)resources.GetObject("button_1.Image");
            this.button_1.Location = new Point(4, 4);
            this.button_1.Name = "button_1";
            this.button_1.Size = new Size(94, 16);
            this.button_1.TabIndex = 5;
            this.button_1.UseVisualStyleBackColor = false;
            this.button_1.Click += new EventHandler(this.button_linetype_Click);
            // 
            // button_2
            // 
            this.button_2.BackColor = Color.Transparent;
            this.button_2.FlatAppearance.BorderSize = 0;
            this.button_2.FlatStyle = FlatStyle.Flat;
            this.button_2.Image = (Image)resources.GetObject("button_2.Image");
            this.button_2.Location = new Point(4, 20);
            this.button_2.Name = "button_2";
            this.button_2.Size = new Size(94, 16);
            this.button_2.TabIndex = 6;
            this.button_2.UseVisualStyleBackColor = false;
            this.button_2.Click += new EventHandler(this.button_linetype_Click);
            // 
            // button_3
            // 
            this.button_3.BackColor = Color.Transparent;
            this.button_3.FlatAppearance.BorderSize = 0;
            this.button_3.FlatStyle = FlatStyle.Flat;
            this.button_3.Image = (Image)resources.GetObject("button_3.Image");
            this.button_3.Location = new Point(4, 36);
            this.button_3.Name = "button_3";
            this.button_3.Size = new Size(94, 16);
            this.button_3.TabIndex = 7;
            this.button_3.UseVisualStyleBackColor = false;
            this.button_3.Click += new EventHandler(this.button_linetype_Click);
            // 
            // button_4
            // 
            this.button_4.BackColor = Color.Transparent;
            this.button_4.FlatAppearance.BorderSize = 0;
            this.button_4.FlatStyle = FlatStyle.Flat;
            this.button_4.Image = (Image)resources.GetObject("button_4.Image");
            this.button_4.Location = new Point(4, 52);
            this.button_4.Name = "button_4";
            this.button_4.Size = new Size(94, 16);
            this.button_4.TabIndex = 8;
            this.button_4.UseVisualStyleBackColor = false;
            this.button_4.Click += new EventHandler(this.button_linetype_Click);
            // 
            // button_5
            // 
            this.button_5.BackColor = Color.Transparent;
            this.button_5.FlatAppearance.BorderSize = 0;
            this.button_5.FlatStyle = FlatStyle.Flat;
            this.button_5.Image = (Image)resources.GetObject("button_5.Image");
            this.button_5.Location = new Point(4, 68);
            this.button_5.Name = "button_5";
            this.button_5.Size = new Size(94, 16);
            this.button_5.TabIndex = 9;
            this.button_5.UseVisualStyleBackColor = false;
            this.button_5.Click += new EventHandler(this.button_linetype_Click);
            // 
            // WaveLineTypeFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.button_1);
            this.Controls.Add(this.button_2);
            this.Controls.Add(this.button_3);
            this.Controls.Add(this.button_4);
            this.Controls.Add(this.button_5);
            this.Name = "WaveLineTypeFrm";
            this.Size = new Size(102, 88);
            this.ResumeLayout(false);
        }
    }
}
