namespace PELRANIA
{
    partial class uc_CandiateList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtRollNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnMarkAttendance = new System.Windows.Forms.Button();
            this.leftThumb = new System.Windows.Forms.PictureBox();
            this.rightThumb = new System.Windows.Forms.PictureBox();
            this.lblLeftThumb = new System.Windows.Forms.Label();
            this.lblRightThumb = new System.Windows.Forms.Label();
            this.btnFetch = new System.Windows.Forms.Button();
            this.panelDetails = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblFatherName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.leftThumb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightThumb)).BeginInit();
            this.panelDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtRollNo
            // 
            this.txtRollNo.Location = new System.Drawing.Point(203, 92);
            this.txtRollNo.Name = "txtRollNo";
            this.txtRollNo.Size = new System.Drawing.Size(213, 26);
            this.txtRollNo.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(98, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "ROLLNO";
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(203, 154);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(166, 60);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = "Register Candidate";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click_1);
            // 
            // btnMarkAttendance
            // 
            this.btnMarkAttendance.Location = new System.Drawing.Point(375, 154);
            this.btnMarkAttendance.Name = "btnMarkAttendance";
            this.btnMarkAttendance.Size = new System.Drawing.Size(199, 60);
            this.btnMarkAttendance.TabIndex = 3;
            this.btnMarkAttendance.Text = "Mark Attendance";
            this.btnMarkAttendance.UseVisualStyleBackColor = true;
            this.btnMarkAttendance.Click += new System.EventHandler(this.btnMarkAttendance_Click_1);
            // 
            // leftThumb
            // 
            this.leftThumb.Location = new System.Drawing.Point(203, 251);
            this.leftThumb.Name = "leftThumb";
            this.leftThumb.Size = new System.Drawing.Size(166, 259);
            this.leftThumb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.leftThumb.TabIndex = 4;
            this.leftThumb.TabStop = false;
            // 
            // rightThumb
            // 
            this.rightThumb.Location = new System.Drawing.Point(408, 251);
            this.rightThumb.Name = "rightThumb";
            this.rightThumb.Size = new System.Drawing.Size(166, 259);
            this.rightThumb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.rightThumb.TabIndex = 5;
            this.rightThumb.TabStop = false;
            // 
            // lblLeftThumb
            // 
            this.lblLeftThumb.AutoSize = true;
            this.lblLeftThumb.Location = new System.Drawing.Point(199, 524);
            this.lblLeftThumb.Name = "lblLeftThumb";
            this.lblLeftThumb.Size = new System.Drawing.Size(90, 20);
            this.lblLeftThumb.TabIndex = 6;
            this.lblLeftThumb.Text = "Left Thumb";
            // 
            // lblRightThumb
            // 
            this.lblRightThumb.AutoSize = true;
            this.lblRightThumb.Location = new System.Drawing.Point(416, 524);
            this.lblRightThumb.Name = "lblRightThumb";
            this.lblRightThumb.Size = new System.Drawing.Size(100, 20);
            this.lblRightThumb.TabIndex = 7;
            this.lblRightThumb.Text = "Right Thumb";
            // 
            // btnFetch
            // 
            this.btnFetch.Location = new System.Drawing.Point(441, 92);
            this.btnFetch.Name = "btnFetch";
            this.btnFetch.Size = new System.Drawing.Size(133, 29);
            this.btnFetch.TabIndex = 8;
            this.btnFetch.Text = "Fetch Record";
            this.btnFetch.UseVisualStyleBackColor = true;
            this.btnFetch.Click += new System.EventHandler(this.btnFetch_Click);
            // 
            // panelDetails
            // 
            this.panelDetails.Controls.Add(this.lblFatherName);
            this.panelDetails.Controls.Add(this.label3);
            this.panelDetails.Controls.Add(this.lblName);
            this.panelDetails.Controls.Add(this.label2);
            this.panelDetails.Location = new System.Drawing.Point(684, 95);
            this.panelDetails.Name = "panelDetails";
            this.panelDetails.Size = new System.Drawing.Size(470, 449);
            this.panelDetails.TabIndex = 9;
            this.panelDetails.TabStop = false;
            this.panelDetails.Text = "Candidate Information";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Name";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(136, 33);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 20);
            this.lblName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Father Name";
            // 
            // lblFatherName
            // 
            this.lblFatherName.AutoSize = true;
            this.lblFatherName.Location = new System.Drawing.Point(148, 79);
            this.lblFatherName.Name = "lblFatherName";
            this.lblFatherName.Size = new System.Drawing.Size(0, 20);
            this.lblFatherName.TabIndex = 3;
            this.lblFatherName.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // uc_CandiateList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1275, 750);
            this.Controls.Add(this.panelDetails);
            this.Controls.Add(this.btnFetch);
            this.Controls.Add(this.lblRightThumb);
            this.Controls.Add(this.lblLeftThumb);
            this.Controls.Add(this.rightThumb);
            this.Controls.Add(this.leftThumb);
            this.Controls.Add(this.btnMarkAttendance);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRollNo);
            this.Name = "uc_CandiateList";
            this.Load += new System.EventHandler(this.uc_CandiateList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.leftThumb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightThumb)).EndInit();
            this.panelDetails.ResumeLayout(false);
            this.panelDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtRollNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnMarkAttendance;
        private System.Windows.Forms.PictureBox leftThumb;
        private System.Windows.Forms.PictureBox rightThumb;
        private System.Windows.Forms.Label lblLeftThumb;
        private System.Windows.Forms.Label lblRightThumb;
        private System.Windows.Forms.Button btnFetch;
        private System.Windows.Forms.GroupBox panelDetails;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblFatherName;
    }
}
