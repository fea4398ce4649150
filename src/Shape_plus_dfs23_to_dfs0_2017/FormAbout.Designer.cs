namespace EvnoMex
{
    partial class FormAbout
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label_ToolName = new System.Windows.Forms.Label();
            this.label_Description = new System.Windows.Forms.Label();
            this.label_Registration = new System.Windows.Forms.Label();
            this.label_MacAddress = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_ToolName
            // 
            this.label_ToolName.AutoSize = true;
            this.label_ToolName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.label_ToolName.Location = new System.Drawing.Point(12, 12);
            this.label_ToolName.Name = "label_ToolName";
            // 
            // label_Description
            // 
            this.label_Description.AutoSize = true;
            this.label_Description.Location = new System.Drawing.Point(12, 40);
            this.label_Description.Name = "label_Description";
            // 
            // label_Registration
            // 
            this.label_Registration.AutoSize = true;
            this.label_Registration.Location = new System.Drawing.Point(12, 64);
            this.label_Registration.Name = "label_Registration";
            // 
            // label_MacAddress
            // 
            this.label_MacAddress.AutoSize = true;
            this.label_MacAddress.Location = new System.Drawing.Point(12, 88);
            this.label_MacAddress.Name = "label_MacAddress";
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(342, 116);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 0;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // FormAbout
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 151);
            this.Controls.Add(this.label_ToolName);
            this.Controls.Add(this.label_Description);
            this.Controls.Add(this.label_Registration);
            this.Controls.Add(this.label_MacAddress);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_ToolName;
        private System.Windows.Forms.Label label_Description;
        private System.Windows.Forms.Label label_Registration;
        private System.Windows.Forms.Label label_MacAddress;
        private System.Windows.Forms.Button button_OK;
    }
}
