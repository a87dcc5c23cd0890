namespace prilaZa.Time.UI.WinForms.Views
{
    partial class TimeCaptureStatisticsView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.breakDuration = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.workDuration = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.workEnd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.workBegin = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dayStatistics = new System.Windows.Forms.GroupBox();
            this.notCapturedDuration = new System.Windows.Forms.TextBox();
            this.notCapturedDurationLabel = new System.Windows.Forms.Label();
            this.capturedDuration = new System.Windows.Forms.TextBox();
            this.capturedDurationLabel = new System.Windows.Forms.Label();
            this.monthStatistics = new System.Windows.Forms.GroupBox();
            this.diffHours = new System.Windows.Forms.TextBox();
            this.diffHoursLabel = new System.Windows.Forms.Label();
            this.actualHours = new System.Windows.Forms.TextBox();
            this.actualHoursLabel = new System.Windows.Forms.Label();
            this.nominalHours = new System.Windows.Forms.TextBox();
            this.nominalHoursLabel = new System.Windows.Forms.Label();
            this.dayStatistics.SuspendLayout();
            this.monthStatistics.SuspendLayout();
            this.SuspendLayout();
            // 
            // breakDuration
            // 
            this.breakDuration.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.breakDuration.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.breakDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.breakDuration.Location = new System.Drawing.Point(260, 40);
            this.breakDuration.Name = "breakDuration";
            this.breakDuration.ReadOnly = true;
            this.breakDuration.Size = new System.Drawing.Size(40, 13);
            this.breakDuration.TabIndex = 69;
            this.breakDuration.TabStop = false;
            this.breakDuration.Text = "0:00";
            this.breakDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(166, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 68;
            this.label4.Text = "Pausenzeit";
            // 
            // workDuration
            // 
            this.workDuration.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.workDuration.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.workDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.workDuration.Location = new System.Drawing.Point(100, 40);
            this.workDuration.Name = "workDuration";
            this.workDuration.ReadOnly = true;
            this.workDuration.Size = new System.Drawing.Size(40, 13);
            this.workDuration.TabIndex = 67;
            this.workDuration.TabStop = false;
            this.workDuration.Text = "0:00";
            this.workDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 66;
            this.label3.Text = "Arbeitszeit";
            // 
            // workEnd
            // 
            this.workEnd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.workEnd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.workEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.workEnd.Location = new System.Drawing.Point(260, 20);
            this.workEnd.Name = "workEnd";
            this.workEnd.ReadOnly = true;
            this.workEnd.Size = new System.Drawing.Size(40, 13);
            this.workEnd.TabIndex = 65;
            this.workEnd.TabStop = false;
            this.workEnd.Text = "0:00";
            this.workEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(166, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 64;
            this.label2.Text = "Arbeitsende";
            // 
            // workBegin
            // 
            this.workBegin.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.workBegin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.workBegin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.workBegin.Location = new System.Drawing.Point(100, 20);
            this.workBegin.Name = "workBegin";
            this.workBegin.ReadOnly = true;
            this.workBegin.Size = new System.Drawing.Size(40, 13);
            this.workBegin.TabIndex = 63;
            this.workBegin.TabStop = false;
            this.workBegin.Text = "0:00";
            this.workBegin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 62;
            this.label1.Text = "Arbeitsbeginn";
            // 
            // dayStatistics
            // 
            this.dayStatistics.Controls.Add(this.notCapturedDuration);
            this.dayStatistics.Controls.Add(this.notCapturedDurationLabel);
            this.dayStatistics.Controls.Add(this.capturedDuration);
            this.dayStatistics.Controls.Add(this.capturedDurationLabel);
            this.dayStatistics.Controls.Add(this.workBegin);
            this.dayStatistics.Controls.Add(this.breakDuration);
            this.dayStatistics.Controls.Add(this.label1);
            this.dayStatistics.Controls.Add(this.label4);
            this.dayStatistics.Controls.Add(this.label2);
            this.dayStatistics.Controls.Add(this.workDuration);
            this.dayStatistics.Controls.Add(this.workEnd);
            this.dayStatistics.Controls.Add(this.label3);
            this.dayStatistics.Location = new System.Drawing.Point(3, 3);
            this.dayStatistics.Name = "dayStatistics";
            this.dayStatistics.Size = new System.Drawing.Size(310, 80);
            this.dayStatistics.TabIndex = 70;
            this.dayStatistics.TabStop = false;
            this.dayStatistics.Text = "Arbeitstag";
            // 
            // notCapturedDuration
            // 
            this.notCapturedDuration.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.notCapturedDuration.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.notCapturedDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notCapturedDuration.Location = new System.Drawing.Point(260, 60);
            this.notCapturedDuration.Name = "notCapturedDuration";
            this.notCapturedDuration.ReadOnly = true;
            this.notCapturedDuration.Size = new System.Drawing.Size(40, 13);
            this.notCapturedDuration.TabIndex = 73;
            this.notCapturedDuration.TabStop = false;
            this.notCapturedDuration.Text = "0:00";
            this.notCapturedDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // notCapturedDurationLabel
            // 
            this.notCapturedDurationLabel.AutoSize = true;
            this.notCapturedDurationLabel.Location = new System.Drawing.Point(166, 60);
            this.notCapturedDurationLabel.Name = "notCapturedDurationLabel";
            this.notCapturedDurationLabel.Size = new System.Drawing.Size(69, 13);
            this.notCapturedDurationLabel.TabIndex = 72;
            this.notCapturedDurationLabel.Text = "nicht erf. Zeit";
            // 
            // capturedDuration
            // 
            this.capturedDuration.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.capturedDuration.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.capturedDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.capturedDuration.Location = new System.Drawing.Point(100, 60);
            this.capturedDuration.Name = "capturedDuration";
            this.capturedDuration.ReadOnly = true;
            this.capturedDuration.Size = new System.Drawing.Size(40, 13);
            this.capturedDuration.TabIndex = 71;
            this.capturedDuration.TabStop = false;
            this.capturedDuration.Text = "0:00";
            this.capturedDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // capturedDurationLabel
            // 
            this.capturedDurationLabel.AutoSize = true;
            this.capturedDurationLabel.Location = new System.Drawing.Point(6, 60);
            this.capturedDurationLabel.Name = "capturedDurationLabel";
            this.capturedDurationLabel.Size = new System.Drawing.Size(65, 13);
            this.capturedDurationLabel.TabIndex = 70;
            this.capturedDurationLabel.Text = "erfasste Zeit";
            // 
            // monthStatistics
            // 
            this.monthStatistics.Controls.Add(this.diffHours);
            this.monthStatistics.Controls.Add(this.diffHoursLabel);
            this.monthStatistics.Controls.Add(this.actualHours);
            this.monthStatistics.Controls.Add(this.actualHoursLabel);
            this.monthStatistics.Controls.Add(this.nominalHours);
            this.monthStatistics.Controls.Add(this.nominalHoursLabel);
            this.monthStatistics.Location = new System.Drawing.Point(3, 88);
            this.monthStatistics.Name = "monthStatistics";
            this.monthStatistics.Size = new System.Drawing.Size(310, 80);
            this.monthStatistics.TabIndex = 71;
            this.monthStatistics.TabStop = false;
            this.monthStatistics.Text = "Monat";
            // 
            // diffHours
            // 
            this.diffHours.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.diffHours.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.diffHours.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.diffHours.Location = new System.Drawing.Point(250, 20);
            this.diffHours.Name = "diffHours";
            this.diffHours.ReadOnly = true;
            this.diffHours.Size = new System.Drawing.Size(50, 13);
            this.diffHours.TabIndex = 69;
            this.diffHours.TabStop = false;
            this.diffHours.Text = "0:00";
            this.diffHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // diffHoursLabel
            // 
            this.diffHoursLabel.AutoSize = true;
            this.diffHoursLabel.Location = new System.Drawing.Point(166, 20);
            this.diffHoursLabel.Name = "diffHoursLabel";
            this.diffHoursLabel.Size = new System.Drawing.Size(49, 13);
            this.diffHoursLabel.TabIndex = 68;
            this.diffHoursLabel.Text = "Differenz";
            // 
            // actualHours
            // 
            this.actualHours.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.actualHours.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.actualHours.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.actualHours.Location = new System.Drawing.Point(90, 40);
            this.actualHours.Name = "actualHours";
            this.actualHours.ReadOnly = true;
            this.actualHours.Size = new System.Drawing.Size(50, 13);
            this.actualHours.TabIndex = 67;
            this.actualHours.TabStop = false;
            this.actualHours.Text = "0:00";
            this.actualHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // actualHoursLabel
            // 
            this.actualHoursLabel.AutoSize = true;
            this.actualHoursLabel.Location = new System.Drawing.Point(6, 40);
            this.actualHoursLabel.Name = "actualHoursLabel";
            this.actualHoursLabel.Size = new System.Drawing.Size(61, 13);
            this.actualHoursLabel.TabIndex = 66;
            this.actualHoursLabel.Text = "Ist-Stunden";
            // 
            // nominalHours
            // 
            this.nominalHours.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.nominalHours.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nominalHours.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nominalHours.ForeColor = System.Drawing.SystemColors.WindowText;
            this.nominalHours.Location = new System.Drawing.Point(90, 20);
            this.nominalHours.Name = "nominalHours";
            this.nominalHours.ReadOnly = true;
            this.nominalHours.Size = new System.Drawing.Size(50, 13);
            this.nominalHours.TabIndex = 65;
            this.nominalHours.TabStop = false;
            this.nominalHours.Text = "0:00";
            this.nominalHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nominalHoursLabel
            // 
            this.nominalHoursLabel.AutoSize = true;
            this.nominalHoursLabel.Location = new System.Drawing.Point(6, 20);
            this.nominalHoursLabel.Name = "nominalHoursLabel";
            this.nominalHoursLabel.Size = new System.Drawing.Size(67, 13);
            this.nominalHoursLabel.TabIndex = 64;
            this.nominalHoursLabel.Text = "Soll-Stunden";
            // 
            // TimeCaptureStatisticsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.monthStatistics);
            this.Controls.Add(this.dayStatistics);
            this.Name = "TimeCaptureStatisticsView";
            this.Size = new System.Drawing.Size(316, 170);
            this.dayStatistics.ResumeLayout(false);
            this.dayStatistics.PerformLayout();
            this.monthStatistics.ResumeLayout(false);
            this.monthStatistics.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox breakDuration;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox workDuration;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox workEnd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox workBegin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox dayStatistics;
        private System.Windows.Forms.GroupBox monthStatistics;
        private System.Windows.Forms.TextBox diffHours;
        private System.Windows.Forms.Label diffHoursLabel;
        private System.Windows.Forms.TextBox actualHours;
        private System.Windows.Forms.Label actualHoursLabel;
        private System.Windows.Forms.TextBox nominalHours;
        private System.Windows.Forms.Label nominalHoursLabel;
        private System.Windows.Forms.TextBox notCapturedDuration;
        private System.Windows.Forms.Label notCapturedDurationLabel;
        private System.Windows.Forms.TextBox capturedDuration;
        private System.Windows.Forms.Label capturedDurationLabel;
    }
}
