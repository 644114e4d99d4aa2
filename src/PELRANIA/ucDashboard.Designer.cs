using System.Drawing;
using System.Windows.Forms;

namespace PELRANIA
{
    partial class ucDashboard
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelMorning;
        private System.Windows.Forms.Label lblMorningAbsent;
        private System.Windows.Forms.Label lblMorningPresent;
        private System.Windows.Forms.Label lblMorningTotal;
        private System.Windows.Forms.Label lblMorningPaper;
        private System.Windows.Forms.Label lblMorningShift;
        private System.Windows.Forms.Panel panelEvening;
        private System.Windows.Forms.Label lblEveningAbsent;
        private System.Windows.Forms.Label lblEveningShift;
        private System.Windows.Forms.Label lblEveningPresent;
        private System.Windows.Forms.Label lblEveningPaper;
        private System.Windows.Forms.Label lblEveningTotal;
        private System.Windows.Forms.Label lblPaperDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;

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
            panelMorning = new Panel();
            panelEvening = new Panel();
            lblMorningShift = new Label();
            lblMorningPaper = new Label();
            lblMorningTotal = new Label();
            lblMorningPresent = new Label();
            lblMorningAbsent = new Label();
            lblEveningAbsent = new Label();
            lblEveningPresent = new Label();
            lblEveningTotal = new Label();
            lblEveningPaper = new Label();
            lblEveningShift = new Label();
            lblPaperDate = new Label();
            label1 = new Label();
            listView1 = new ListView();
            label2 = new Label();
            label3 = new Label();
            panelMorning.SuspendLayout();
            panelEvening.SuspendLayout();
            SuspendLayout();
            // 
            // panelMorning
            // 
            panelMorning.Controls.Add(lblMorningAbsent);
            panelMorning.Controls.Add(lblMorningPresent);
            panelMorning.Controls.Add(lblMorningTotal);
            panelMorning.Controls.Add(lblMorningPaper);
            panelMorning.Controls.Add(lblMorningShift);
            panelMorning.Location = new Point(116, 117);
            panelMorning.Name = "panelMorning";
            panelMorning.Size = new Size(883, 304);
            panelMorning.TabIndex = 0;
            panelMorning.Visible = false;
            // 
            // panelEvening
            // 
            panelEvening.Controls.Add(lblEveningAbsent);
            panelEvening.Controls.Add(lblEveningShift);
            panelEvening.Controls.Add(lblEveningPresent);
            panelEvening.Controls.Add(lblEveningPaper);
            panelEvening.Controls.Add(lblEveningTotal);
            panelEvening.Location = new Point(116, 446);
            panelEvening.Name = "panelEvening";
            panelEvening.Size = new Size(883, 326);
            panelEvening.TabIndex = 1;
            panelEvening.Visible = false;
            // 
            // lblMorningShift
            // 
            lblMorningShift.AutoSize = true;
            lblMorningShift.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMorningShift.Location = new Point(17, 13);
            lblMorningShift.Name = "lblMorningShift";
            lblMorningShift.Size = new Size(125, 36);
            lblMorningShift.TabIndex = 0;
            lblMorningShift.Text = "Morning";
            // 
            // lblMorningPaper
            // 
            lblMorningPaper.AutoSize = true;
            lblMorningPaper.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMorningPaper.Location = new Point(45, 89);
            lblMorningPaper.Name = "lblMorningPaper";
            lblMorningPaper.Size = new Size(154, 25);
            lblMorningPaper.TabIndex = 1;
            lblMorningPaper.Text = "lblMorningPaper";
            // 
            // lblMorningTotal
            // 
            lblMorningTotal.AutoSize = true;
            lblMorningTotal.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMorningTotal.Location = new Point(45, 125);
            lblMorningTotal.Name = "lblMorningTotal";
            lblMorningTotal.Size = new Size(146, 25);
            lblMorningTotal.TabIndex = 2;
            lblMorningTotal.Text = "lblMorningTotal";
            // 
            // lblMorningPresent
            // 
            lblMorningPresent.AutoSize = true;
            lblMorningPresent.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMorningPresent.Location = new Point(45, 169);
            lblMorningPresent.Name = "lblMorningPresent";
            lblMorningPresent.Size = new Size(169, 25);
            lblMorningPresent.TabIndex = 3;
            lblMorningPresent.Text = "lblMorningPresent";
            // 
            // lblMorningAbsent
            // 
            lblMorningAbsent.AutoSize = true;
            lblMorningAbsent.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMorningAbsent.Location = new Point(45, 211);
            lblMorningAbsent.Name = "lblMorningAbsent";
            lblMorningAbsent.Size = new Size(164, 25);
            lblMorningAbsent.TabIndex = 4;
            lblMorningAbsent.Text = "lblMorningAbsent";
            // 
            // lblEveningAbsent
            // 
            lblEveningAbsent.AutoSize = true;
            lblEveningAbsent.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblEveningAbsent.Location = new Point(51, 208);
            lblEveningAbsent.Name = "lblEveningAbsent";
            lblEveningAbsent.Size = new Size(164, 25);
            lblEveningAbsent.TabIndex = 9;
            lblEveningAbsent.Text = "lblEveningAbsent";
            // 
            // lblEveningPresent
            // 
            lblEveningPresent.AutoSize = true;
            lblEveningPresent.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblEveningPresent.Location = new Point(51, 166);
            lblEveningPresent.Name = "lblEveningPresent";
            lblEveningPresent.Size = new Size(169, 25);
            lblEveningPresent.TabIndex = 8;
            lblEveningPresent.Text = "lblEveningPresent";
            // 
            // lblEveningTotal
            // 
            lblEveningTotal.AutoSize = true;
            lblEveningTotal.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblEveningTotal.Location = new Point(51, 122);
            lblEveningTotal.Name = "lblEveningTotal";
            lblEveningTotal.Size = new Size(146, 25);
            lblEveningTotal.TabIndex = 7;
            lblEveningTotal.Text = "lblEveningTotal";
            // 
            // lblEveningPaper
            // 
            lblEveningPaper.AutoSize = true;
            lblEveningPaper.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblEveningPaper.Location = new Point(51, 86);
            lblEveningPaper.Name = "lblEveningPaper";
            lblEveningPaper.Size = new Size(154, 25);
            lblEveningPaper.TabIndex = 6;
            lblEveningPaper.Text = "lblEveningPaper";
            // 
            // lblEveningShift
            // 
            lblEveningShift.AutoSize = true;
            lblEveningShift.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblEveningShift.Location = new Point(17, 10);
            lblEveningShift.Name = "lblEveningShift";
            lblEveningShift.Size = new Size(215, 36);
            lblEveningShift.TabIndex = 5;
            lblEveningShift.Text = "lblEveningShift";
            // 
            // lblPaperDate
            // 
            lblPaperDate.AutoSize = true;
            lblPaperDate.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPaperDate.Location = new Point(331, 78);
            lblPaperDate.Name = "lblPaperDate";
            lblPaperDate.Size = new Size(187, 36);
            lblPaperDate.TabIndex = 5;
            lblPaperDate.Text = "Paper Date : ";
            lblPaperDate.Visible = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(138, 78);
            label1.Name = "label1";
            label1.Size = new Size(187, 36);
            label1.TabIndex = 6;
            label1.Text = "Paper Date : ";
            label1.Visible = false;
            // 
            // listView1
            // 
            listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView1.HideSelection = false;
            listView1.Location = new Point(67, 69);
            listView1.Name = "listView1";
            listView1.Size = new Size(1141, 713);
            listView1.TabIndex = 7;
            listView1.UseCompatibleStateImageBehavior = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(73, 31);
            label2.Name = "label2";
            label2.Size = new Size(142, 30);
            label2.TabIndex = 8;
            label2.Text = " Paper List ";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = Color.Blue;
            label3.Location = new Point(264, 39);
            label3.Name = "label3";
            label3.Size = new Size(538, 20);
            label3.TabIndex = 9;
            label3.Text = "( If today there is no paper then  system will show statistics from last paper )";
            // 
            // ucDashboard
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(listView1);
            Controls.Add(label1);
            Controls.Add(lblPaperDate);
            Controls.Add(panelEvening);
            Controls.Add(panelMorning);
            Name = "ucDashboard";
            Size = new Size(1378, 831);
            panelMorning.ResumeLayout(false);
            panelMorning.PerformLayout();
            panelEvening.ResumeLayout(false);
            panelEvening.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
