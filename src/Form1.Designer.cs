namespace Edge_Dev_x86_Launcher
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.PortableRadioButton = new System.Windows.Forms.RadioButton();
            this.DefaultRadioButton = new System.Windows.Forms.RadioButton();
            this.OkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PortableRadioButton
            // 
            this.PortableRadioButton.AutoSize = true;
            this.PortableRadioButton.Checked = true;
            this.PortableRadioButton.Location = new System.Drawing.Point(12, 12);
            this.PortableRadioButton.Name = "PortableRadioButton";
            this.PortableRadioButton.Size = new System.Drawing.Size(257, 17);
            this.PortableRadioButton.TabIndex = 0;
            this.PortableRadioButton.TabStop = true;
            this.PortableRadioButton.Text = "Portable profile (folder Profile beside the launcher)";
            // 
            // DefaultRadioButton
            // 
            this.DefaultRadioButton.AutoSize = true;
            this.DefaultRadioButton.Location = new System.Drawing.Point(12, 35);
            this.DefaultRadioButton.Name = "DefaultRadioButton";
            this.DefaultRadioButton.Size = new System.Drawing.Size(135, 17);
            this.DefaultRadioButton.TabIndex = 1;
            this.DefaultRadioButton.Text = "Edge\'s default profile";
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(197, 66);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "OK";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // Form1
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 101);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.DefaultRadioButton);
            this.Controls.Add(this.PortableRadioButton);
            this.Name = "Form1";
            this.Text = "Edge Dev x86 Launcher";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton PortableRadioButton;
        private System.Windows.Forms.RadioButton DefaultRadioButton;
        private System.Windows.Forms.Button OkButton;
    }
}
