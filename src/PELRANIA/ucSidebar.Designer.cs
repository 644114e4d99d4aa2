namespace PELRANIA
{
    partial class ucSidebar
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        { 
            this.btnMenuDashboard = new System.Windows.Forms.Button();
            this.btnMenuRegister = new System.Windows.Forms.Button();
            this.btnMenuMarkAttendance = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnLogout = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnMenuDashboard
            // 
            this.btnMenuDashboard.BackColor = System.Drawing.SystemColors.Control;
            this.btnMenuDashboard.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenuDashboard.Location = new System.Drawing.Point(5, 2);
            this.btnMenuDashboard.Name = "btnMenuDashboard";
            this.btnMenuDashboard.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnMenuDashboard.Size = new System.Drawing.Size(252, 78);
            this.btnMenuDashboard.TabIndex = 0;
            this.btnMenuDashboard.Text = "Dashboard";
            this.btnMenuDashboard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuDashboard.UseVisualStyleBackColor = false;
            this.btnMenuDashboard.Click += new System.EventHandler(this.btnMenuDashboard_Click);
            // 
            // btnMenuRegister
            // 
            this.btnMenuRegister.BackColor = System.Drawing.SystemColors.Control;
            this.btnMenuRegister.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenuRegister.Location = new System.Drawing.Point(5, 86);
            this.btnMenuRegister.Name = "btnMenuRegister";
            this.btnMenuRegister.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnMenuRegister.Size = new System.Drawing.Size(252, 78);
            this.btnMenuRegister.TabIndex = 1;
            this.btnMenuRegister.Text = "Register Candidate";
            this.btnMenuRegister.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuRegister.UseVisualStyleBackColor = false;
            this.btnMenuRegister.Click += new System.EventHandler(this.btnMenuRegister_Click);
            // 
            // btnMenuMarkAttendance
            // 
            this.btnMenuMarkAttendance.BackColor = System.Drawing.SystemColors.Control;
            this.btnMenuMarkAttendance.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenuMarkAttendance.Location = new System.Drawing.Point(5, 170);
            this.btnMenuMarkAttendance.Name = "btnMenuMarkAttendance";
            this.btnMenuMarkAttendance.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnMenuMarkAttendance.Size = new System.Drawing.Size(252, 78);
            this.btnMenuMarkAttendance.TabIndex = 2;
            this.btnMenuMarkAttendance.Text = "Mark Attendance";
            this.btnMenuMarkAttendance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenuMarkAttendance.UseVisualStyleBackColor = false;
            this.btnMenuMarkAttendance.Click += new System.EventHandler(this.btnMenuMarkAttendance_Click);
            // 
            // btnReport
            // 
            this.btnReport.BackColor = System.Drawing.SystemColors.Control;
            this.btnReport.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReport.Location = new System.Drawing.Point(5, 254);
            this.btnReport.Name = "btnReport";
            this.btnReport.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnReport.Size = new System.Drawing.Size(252, 78);
            this.btnReport.TabIndex = 3;
            this.btnReport.Text = "Report";
            this.btnReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReport.UseVisualStyleBackColor = false;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnLogout
            // 
            this.btnLogout.BackColor = System.Drawing.SystemColors.Control;
            this.btnLogout.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogout.Location = new System.Drawing.Point(5, 338);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.btnLogout.Size = new System.Drawing.Size(252, 78);
            this.btnLogout.TabIndex = 4;
            this.btnLogout.Text = "Logout";
            this.btnLogout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLogout.UseVisualStyleBackColor = false;
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // ucSidebar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.btnLogout);
            this.Controls.Add(this.btnReport);
            this.Controls.Add(this.btnMenuMarkAttendance);
            this.Controls.Add(this.btnMenuRegister);
            this.Controls.Add(this.btnMenuDashboard);
            this.Name = "ucSidebar";
            this.Size = new System.Drawing.Size(264, 688);
            this.Load += new System.EventHandler(this.ucSidebar_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnMenuDashboard;
        private System.Windows.Forms.Button btnMenuRegister;
        private System.Windows.Forms.Button btnMenuMarkAttendance;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnLogout;
    }
}
