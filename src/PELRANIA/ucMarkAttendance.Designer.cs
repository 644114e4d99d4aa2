namespace PELRANIA
{
    partial class ucMarkAttendance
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

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.lblTodaysPaper = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRollNo = new System.Windows.Forms.TextBox();
            this.btnFetch = new System.Windows.Forms.Button();
            this.btnVerify = new System.Windows.Forms.Button();
            this.dgvCandidate = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCandidate)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(98, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Today\'s Paper";
            // 
            // lblTodaysPaper
            // 
            this.lblTodaysPaper.AutoSize = true;
            this.lblTodaysPaper.ForeColor = System.Drawing.Color.Blue;
            this.lblTodaysPaper.Location = new System.Drawing.Point(240, 30);
            this.lblTodaysPaper.Name = "lblTodaysPaper";
            this.lblTodaysPaper.Size = new System.Drawing.Size(0, 20);
            this.lblTodaysPaper.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(98, 135);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "ROLLNO";
            // 
            // txtRollNo
            // 
            this.txtRollNo.Location = new System.Drawing.Point(203, 132);
            this.txtRollNo.Name = "txtRollNo";
            this.txtRollNo.Size = new System.Drawing.Size(213, 26);
            this.txtRollNo.TabIndex = 3;
            // 
            // btnFetch
            // 
            this.btnFetch.Location = new System.Drawing.Point(441, 132);
            this.btnFetch.Name = "btnFetch";
            this.btnFetch.Size = new System.Drawing.Size(133, 40);
            this.btnFetch.TabIndex = 4;
            this.btnFetch.Text = "Fetch Record";
            this.btnFetch.UseVisualStyleBackColor = true;
            this.btnFetch.Click += new System.EventHandler(this.btnFetch_Click);
            // 
            // btnVerify
            // 
            this.btnVerify.Location = new System.Drawing.Point(590, 116);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(199, 60);
            this.btnVerify.TabIndex = 5;
            this.btnVerify.Text = "Verify Thumb";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // dgvCandidate
            // 
            this.dgvCandidate.AllowUserToAddRows = false;
            this.dgvCandidate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCandidate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCandidate.Location = new System.Drawing.Point(98, 200);
            this.dgvCandidate.Name = "dgvCandidate";
            this.dgvCandidate.ReadOnly = true;
            this.dgvCandidate.Size = new System.Drawing.Size(1100, 150);
            this.dgvCandidate.TabIndex = 6;
            // 
            // ucMarkAttendance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvCandidate);
            this.Controls.Add(this.btnVerify);
            this.Controls.Add(this.btnFetch);
            this.Controls.Add(this.txtRollNo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTodaysPaper);
            this.Controls.Add(this.label2);
            this.Name = "ucMarkAttendance";
            this.Size = new System.Drawing.Size(1275, 750);
            this.Load += new System.EventHandler(this.ucMarkAttendance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCandidate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTodaysPaper;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRollNo;
        private System.Windows.Forms.Button btnFetch;
        private System.Windows.Forms.Button btnVerify;
        private System.Windows.Forms.DataGridView dgvCandidate;
    }
}
