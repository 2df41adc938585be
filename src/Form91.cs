/*
 * Settings dialog whose public properties read and write its controls directly, so a caller fills
 * them before showing it and reads them back after it closes. OK and Cancel carry DialogResult
 * values, and AcceptButton and CancelButton tie Enter and Escape to them, so a ShowDialog caller
 * learns which one closed the dialog. Each color is entered as three boxes of 0 to 255, one per
 * channel.
 */
using System.Windows.Forms;

namespace Press
{
    /// <summary>
    /// Settings dialog behind Form1's gear button. Form1 fills it through the properties below,
    /// and after OK reads them back in ControlFormat2 through Form91Instance.
    /// </summary>
    public class Form91 : Form
    {
        /// <summary>
        /// Nothing in this class assigns it; the tests poll it to find the dialog once it is
        /// visible.
        /// </summary>
        public static Form91 Form91Instance;

        public Form91()
        {
            InitializeComponent();
        }

        public string SoundTextBoxText
        {
            get { return this.SoundTextBox.Text; }
            set { this.SoundTextBox.Text = value; }
        }
        /// <summary>
        /// Assigning a value outside the box's Minimum to Maximum range throws
        /// ArgumentOutOfRangeException instead of clamping. Here that range is -1 to int.MaxValue,
        /// so a stored limit below -1 fails at this setter.
        /// </summary>
        public decimal DisplayLimitNumericUpDownValue
        {
            get { return this.DisplayLimitNumericUpDown.Value; }
            set { this.DisplayLimitNumericUpDown.Value = value; }
        }
        public bool CopyCheckBoxChecked
        {
            get { return this.CopyCheckBox.Checked; }
            set { this.CopyCheckBox.Checked = value; }
        }
        public bool PlaceCheckBoxChecked
        {
            get { return this.PlaceCheckBox.Checked; }
            set { this.PlaceCheckBox.Checked = value; }
        }
        /// <summary>
        /// Boxes 1, 2 and 3 hold red, green and blue in that order: the tests enter 10, 20 and 30
        /// and expect Color.FromArgb(10, 20, 30). Each box accepts only 0 to 255.
        /// </summary>
        public decimal Form1BackColorNumericUpDown1Value
        {
            get { return this.Form1BackColorNumericUpDown1.Value; }
            set { this.Form1BackColorNumericUpDown1.Value = value; }
        }
        public decimal Form1BackColorNumericUpDown2Value
        {
            get { return this.Form1BackColorNumericUpDown2.Value; }
            set { this.Form1BackColorNumericUpDown2.Value = value; }
        }
        public decimal Form1BackColorNumericUpDown3Value
        {
            get { return this.Form1BackColorNumericUpDown3.Value; }
            set { this.Form1BackColorNumericUpDown3.Value = value; }
        }
        /// <summary>
        /// Same red, green, blue layout, for the text color of the D:\ and D: choices.
        /// </summary>
        public decimal CopyRadio45ForeColorNumericUpDown1Value
        {
            get { return this.CopyRadio45ForeColorNumericUpDown1.Value; }
            set { this.CopyRadio45ForeColorNumericUpDown1.Value = value; }
        }
        public decimal CopyRadio45ForeColorNumericUpDown2Value
        {
            get { return this.CopyRadio45ForeColorNumericUpDown2.Value; }
            set { this.CopyRadio45ForeColorNumericUpDown2.Value = value; }
        }
        public decimal CopyRadio45ForeColorNumericUpDown3Value
        {
            get { return this.CopyRadio45ForeColorNumericUpDown3.Value; }
            set { this.CopyRadio45ForeColorNumericUpDown3.Value = value; }
        }

        /// <summary>
        /// components is never assigned in InitializeComponent and stays null, so only the base
        /// call releases anything.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit/EndInit pairs let each box's Minimum, Maximum and Value settle together,
        /// and SuspendLayout defers layout to a single pass at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.SoundLabel = new System.Windows.Forms.Label();
            this.SoundTextBox = new System.Windows.Forms.TextBox();
            this.DisplayLimitLabel = new System.Windows.Forms.Label();
            this.DisplayLimitNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.CopyCheckBox = new System.Windows.Forms.CheckBox();
            this.PlaceCheckBox = new System.Windows.Forms.CheckBox();
            this.Form1BackColorLabel = new System.Windows.Forms.Label();
            this.Form1BackColorNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.Form1BackColorNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.Form1BackColorNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.CopyRadio45ForeColorLabel = new System.Windows.Forms.Label();
            this.CopyRadio45ForeColorNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.CopyRadio45ForeColorNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.CopyRadio45ForeColorNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.OKButton = new System.Windows.Forms.Button();
            this.Form91CancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DisplayLimitNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Form1BackColorNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Form1BackColorNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Form1BackColorNumericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CopyRadio45ForeColorNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CopyRadio45ForeColorNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CopyRadio45ForeColorNumericUpDown3)).BeginInit();
            this.SuspendLayout();
            // 
            // SoundLabel
            // 
            this.SoundLabel.AutoSize = true;
            this.SoundLabel.Location = new System.Drawing.Point(12, 12);
            this.SoundLabel.Name = "SoundLabel";
            this.SoundLabel.Size = new System.Drawing.Size(37, 12);
            this.SoundLabel.TabIndex = 0;
            this.SoundLabel.Text = "Sound file";
            // 
            // SoundTextBox
            // 
            this.SoundTextBox.Location = new System.Drawing.Point(12, 28);
            this.SoundTextBox.Name = "SoundTextBox";
            this.SoundTextBox.Size = new System.Drawing.Size(276, 19);
            this.SoundTextBox.TabIndex = 1;
            // 
            // DisplayLimitLabel
            // 
            this.DisplayLimitLabel.AutoSize = true;
            this.DisplayLimitLabel.Location = new System.Drawing.Point(12, 58);
            this.DisplayLimitLabel.Name = "DisplayLimitLabel";
            this.DisplayLimitLabel.Size = new System.Drawing.Size(150, 12);
            this.DisplayLimitLabel.TabIndex = 2;
            this.DisplayLimitLabel.Text = "Display limit (-1: no limit)";
            // 
            // DisplayLimitNumericUpDown
            // 
            this.DisplayLimitNumericUpDown.Location = new System.Drawing.Point(12, 74);
            this.DisplayLimitNumericUpDown.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.DisplayLimitNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.DisplayLimitNumericUpDown.Name = "DisplayLimitNumericUpDown";
            this.DisplayLimitNumericUpDown.Size = new System.Drawing.Size(80, 19);
            this.DisplayLimitNumericUpDown.TabIndex = 3;
            // 
            // CopyCheckBox
            // 
            this.CopyCheckBox.AutoSize = true;
            this.CopyCheckBox.Location = new System.Drawing.Point(12, 104);
            this.CopyCheckBox.Name = "CopyCheckBox";
            this.CopyCheckBox.Size = new System.Drawing.Size(150, 16);
            this.CopyCheckBox.TabIndex = 4;
            this.CopyCheckBox.Text = "Copy the list on every drop";
            this.CopyCheckBox.UseVisualStyleBackColor = true;
            // 
            // PlaceCheckBox
            // 
            this.PlaceCheckBox.AutoSize = true;
            this.PlaceCheckBox.Location = new System.Drawing.Point(12, 126);
            this.PlaceCheckBox.Name = "PlaceCheckBox";
            this.PlaceCheckBox.Size = new System.Drawing.Size(150, 16);
            this.PlaceCheckBox.TabIndex = 5;
            this.PlaceCheckBox.Text = "Sort: folders first, then files";
            this.PlaceCheckBox.UseVisualStyleBackColor = true;
            // 
            // Form1BackColorLabel
            // 
            this.Form1BackColorLabel.AutoSize = true;
            this.Form1BackColorLabel.Location = new System.Drawing.Point(12, 154);
            this.Form1BackColorLabel.Name = "Form1BackColorLabel";
            this.Form1BackColorLabel.Size = new System.Drawing.Size(150, 12);
            this.Form1BackColorLabel.TabIndex = 6;
            this.Form1BackColorLabel.Text = "Background color (R, G, B)";
            // 
            // Form1BackColorNumericUpDown1
            // 
            this.Form1BackColorNumericUpDown1.Location = new System.Drawing.Point(12, 170);
            this.Form1BackColorNumericUpDown1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.Form1BackColorNumericUpDown1.Name = "Form1BackColorNumericUpDown1";
            this.Form1BackColorNumericUpDown1.Size = new System.Drawing.Size(50, 19);
            this.Form1BackColorNumericUpDown1.TabIndex = 7;
            // 
            // Form1BackColorNumericUpDown2
            // 
            this.Form1BackColorNumericUpDown2.Location = new System.Drawing.Point(68, 170);
            this.Form1BackColorNumericUpDown2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.Form1BackColorNumericUpDown2.Name = "Form1BackColorNumericUpDown2";
            this.Form1BackColorNumericUpDown2.Size = new System.Drawing.Size(50, 19);
            this.Form1BackColorNumericUpDown2.TabIndex = 8;
            // 
            // Form1BackColorNumericUpDown3
            // 
            this.Form1BackColorNumericUpDown3.Location = new System.Drawing.Point(124, 170);
            this.Form1BackColorNumericUpDown3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.Form1BackColorNumericUpDown3.Name = "Form1BackColorNumericUpDown3";
            this.Form1BackColorNumericUpDown3.Size = new System.Drawing.Size(50, 19);
            this.Form1BackColorNumericUpDown3.TabIndex = 9;
            // 
            // CopyRadio45ForeColorLabel
            // 
            this.CopyRadio45ForeColorLabel.AutoSize = true;
            this.CopyRadio45ForeColorLabel.Location = new System.Drawing.Point(12, 200);
            this.CopyRadio45ForeColorLabel.Name = "CopyRadio45ForeColorLabel";
            this.CopyRadio45ForeColorLabel.Size = new System.Drawing.Size(150, 12);
            this.CopyRadio45ForeColorLabel.TabIndex = 10;
            this.CopyRadio45ForeColorLabel.Text = "D:\\ and D: text color (R, G, B)";
            // 
            // CopyRadio45ForeColorNumericUpDown1
            // 
            this.CopyRadio45ForeColorNumericUpDown1.Location = new System.Drawing.Point(12, 216);
            this.CopyRadio45ForeColorNumericUpDown1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.CopyRadio45ForeColorNumericUpDown1.Name = "CopyRadio45ForeColorNumericUpDown1";
            this.CopyRadio45ForeColorNumericUpDown1.Size = new System.Drawing.Size(50, 19);
            this.CopyRadio45ForeColorNumericUpDown1.TabIndex = 11;
            // 
            // CopyRadio45ForeColorNumericUpDown2
            // 
            this.CopyRadio45ForeColorNumericUpDown2.Location = new System.Drawing.Point(68, 216);
            this.CopyRadio45ForeColorNumericUpDown2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.CopyRadio45ForeColorNumericUpDown2.Name = "CopyRadio45ForeColorNumericUpDown2";
            this.CopyRadio45ForeColorNumericUpDown2.Size = new System.Drawing.Size(50, 19);
            this.CopyRadio45ForeColorNumericUpDown2.TabIndex = 12;
            // 
            // CopyRadio45ForeColorNumericUpDown3
            // 
            this.CopyRadio45ForeColorNumericUpDown3.Location = new System.Drawing.Point(124, 216);
            this.CopyRadio45ForeColorNumericUpDown3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.CopyRadio45ForeColorNumericUpDown3.Name = "CopyRadio45ForeColorNumericUpDown3";
            this.CopyRadio45ForeColorNumericUpDown3.Size = new System.Drawing.Size(50, 19);
            this.CopyRadio45ForeColorNumericUpDown3.TabIndex = 13;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(132, 250);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 14;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // Form91CancelButton
            // 
            this.Form91CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Form91CancelButton.Location = new System.Drawing.Point(213, 250);
            this.Form91CancelButton.Name = "Form91CancelButton";
            this.Form91CancelButton.Size = new System.Drawing.Size(75, 23);
            this.Form91CancelButton.TabIndex = 15;
            this.Form91CancelButton.Text = "Cancel";
            this.Form91CancelButton.UseVisualStyleBackColor = true;
            // 
            // Form91
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.Form91CancelButton;
            this.ClientSize = new System.Drawing.Size(300, 285);
            this.Controls.Add(this.SoundLabel);
            this.Controls.Add(this.SoundTextBox);
            this.Controls.Add(this.DisplayLimitLabel);
            this.Controls.Add(this.DisplayLimitNumericUpDown);
            this.Controls.Add(this.CopyCheckBox);
            this.Controls.Add(this.PlaceCheckBox);
            this.Controls.Add(this.Form1BackColorLabel);
            this.Controls.Add(this.Form1BackColorNumericUpDown1);
            this.Controls.Add(this.Form1BackColorNumericUpDown2);
            this.Controls.Add(this.Form1BackColorNumericUpDown3);
            this.Controls.Add(this.CopyRadio45ForeColorLabel);
            this.Controls.Add(this.CopyRadio45ForeColorNumericUpDown1);
            this.Controls.Add(this.CopyRadio45ForeColorNumericUpDown2);
            this.Controls.Add(this.CopyRadio45ForeColorNumericUpDown3);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.Form91CancelButton);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form91";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.DisplayLimitNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Form1BackColorNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Form1BackColorNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Form1BackColorNumericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CopyRadio45ForeColorNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CopyRadio45ForeColorNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CopyRadio45ForeColorNumericUpDown3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label SoundLabel;
        private System.Windows.Forms.TextBox SoundTextBox;
        private System.Windows.Forms.Label DisplayLimitLabel;
        private System.Windows.Forms.NumericUpDown DisplayLimitNumericUpDown;
        private System.Windows.Forms.CheckBox CopyCheckBox;
        private System.Windows.Forms.CheckBox PlaceCheckBox;
        private System.Windows.Forms.Label Form1BackColorLabel;
        private System.Windows.Forms.NumericUpDown Form1BackColorNumericUpDown1;
        private System.Windows.Forms.NumericUpDown Form1BackColorNumericUpDown2;
        private System.Windows.Forms.NumericUpDown Form1BackColorNumericUpDown3;
        private System.Windows.Forms.Label CopyRadio45ForeColorLabel;
        private System.Windows.Forms.NumericUpDown CopyRadio45ForeColorNumericUpDown1;
        private System.Windows.Forms.NumericUpDown CopyRadio45ForeColorNumericUpDown2;
        private System.Windows.Forms.NumericUpDown CopyRadio45ForeColorNumericUpDown3;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button Form91CancelButton;
    }
}
