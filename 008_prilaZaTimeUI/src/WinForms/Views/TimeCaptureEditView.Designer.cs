namespace prilaZa.Time.UI.WinForms.Views
{
    partial class TimeCaptureEditView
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

        private void InitializeComponent()
        {
            this.timeLabel = new System.Windows.Forms.Label();
            this.beginLabel = new System.Windows.Forms.Label();
            this.endLabel = new System.Windows.Forms.Label();
            this.durationLabel = new System.Windows.Forms.Label();
            this.servicePhaseLabel = new System.Windows.Forms.Label();
            this.servicePhaseId = new System.Windows.Forms.ComboBox();
            this.operationLabel = new System.Windows.Forms.Label();
            this.operationId = new System.Windows.Forms.ComboBox();
            this.tradeLabel = new System.Windows.Forms.Label();
            this.tradeId = new System.Windows.Forms.ComboBox();
            this.subProjectId = new System.Windows.Forms.ComboBox();
            this.subProjectLabel = new System.Windows.Forms.Label();
            this.projectId = new System.Windows.Forms.ComboBox();
            this.projectLabel = new System.Windows.Forms.Label();
            this.kilometer = new System.Windows.Forms.TextBox();
            this.kilometerLabel = new System.Windows.Forms.Label();
            this.destinationLabel = new System.Windows.Forms.Label();
            this.destination = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.description = new prilaZa.Time.UI.WinForms.Controls.AutoCompleteTextBox();
            this.duration = new prilaZa.Time.UI.WinForms.Controls.TimeControl();
            this.end = new prilaZa.Time.UI.WinForms.Controls.TimeControl();
            this.begin = new prilaZa.Time.UI.WinForms.Controls.TimeControl();
            this.SuspendLayout();
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.Location = new System.Drawing.Point(3, 58);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(48, 13);
            this.timeLabel.TabIndex = 0;
            this.timeLabel.Text = "Zeitraum";
            // 
            // beginLabel
            // 
            this.beginLabel.AutoSize = true;
            this.beginLabel.Location = new System.Drawing.Point(124, 35);
            this.beginLabel.Name = "beginLabel";
            this.beginLabel.Size = new System.Drawing.Size(40, 13);
            this.beginLabel.TabIndex = 1;
            this.beginLabel.Text = "Beginn";
            // 
            // endLabel
            // 
            this.endLabel.AutoSize = true;
            this.endLabel.Location = new System.Drawing.Point(180, 35);
            this.endLabel.Name = "endLabel";
            this.endLabel.Size = new System.Drawing.Size(32, 13);
            this.endLabel.TabIndex = 2;
            this.endLabel.Text = "Ende";
            // 
            // durationLabel
            // 
            this.durationLabel.AutoSize = true;
            this.durationLabel.Location = new System.Drawing.Point(236, 35);
            this.durationLabel.Name = "durationLabel";
            this.durationLabel.Size = new System.Drawing.Size(36, 13);
            this.durationLabel.TabIndex = 3;
            this.durationLabel.Text = "Dauer";
            // 
            // servicePhaseLabel
            // 
            this.servicePhaseLabel.AutoSize = true;
            this.servicePhaseLabel.Location = new System.Drawing.Point(4, 134);
            this.servicePhaseLabel.Name = "servicePhaseLabel";
            this.servicePhaseLabel.Size = new System.Drawing.Size(81, 13);
            this.servicePhaseLabel.TabIndex = 27;
            this.servicePhaseLabel.Text = "Leistungsphase";
            // 
            // servicePhaseId
            // 
            this.servicePhaseId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.servicePhaseId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.servicePhaseId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.servicePhaseId.DisplayMember = "DisplayName";
            this.servicePhaseId.Enabled = false;
            this.servicePhaseId.FormattingEnabled = true;
            this.servicePhaseId.Location = new System.Drawing.Point(120, 131);
            this.servicePhaseId.Name = "servicePhaseId";
            this.servicePhaseId.Size = new System.Drawing.Size(350, 21);
            this.servicePhaseId.TabIndex = 5;
            this.servicePhaseId.ValueMember = "Id";
            // 
            // operationLabel
            // 
            this.operationLabel.AutoSize = true;
            this.operationLabel.Location = new System.Drawing.Point(4, 188);
            this.operationLabel.Name = "operationLabel";
            this.operationLabel.Size = new System.Drawing.Size(48, 13);
            this.operationLabel.TabIndex = 26;
            this.operationLabel.Text = "Tätigkeit";
            // 
            // operationId
            // 
            this.operationId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.operationId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.operationId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.operationId.DisplayMember = "DisplayName";
            this.operationId.Enabled = false;
            this.operationId.FormattingEnabled = true;
            this.operationId.Location = new System.Drawing.Point(120, 185);
            this.operationId.Name = "operationId";
            this.operationId.Size = new System.Drawing.Size(350, 21);
            this.operationId.TabIndex = 7;
            this.operationId.ValueMember = "Id";
            // 
            // tradeLabel
            // 
            this.tradeLabel.AutoSize = true;
            this.tradeLabel.Location = new System.Drawing.Point(4, 161);
            this.tradeLabel.Name = "tradeLabel";
            this.tradeLabel.Size = new System.Drawing.Size(44, 13);
            this.tradeLabel.TabIndex = 25;
            this.tradeLabel.Text = "Gewerk";
            // 
            // tradeId
            // 
            this.tradeId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tradeId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tradeId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.tradeId.DisplayMember = "DisplayName";
            this.tradeId.Enabled = false;
            this.tradeId.FormattingEnabled = true;
            this.tradeId.Location = new System.Drawing.Point(120, 158);
            this.tradeId.Name = "tradeId";
            this.tradeId.Size = new System.Drawing.Size(350, 21);
            this.tradeId.TabIndex = 6;
            this.tradeId.ValueMember = "Id";
            // 
            // subProjectId
            // 
            this.subProjectId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.subProjectId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.subProjectId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.subProjectId.DisplayMember = "DisplayName";
            this.subProjectId.Enabled = false;
            this.subProjectId.FormattingEnabled = true;
            this.subProjectId.Location = new System.Drawing.Point(120, 104);
            this.subProjectId.Name = "subProjectId";
            this.subProjectId.Size = new System.Drawing.Size(350, 21);
            this.subProjectId.TabIndex = 4;
            this.subProjectId.ValueMember = "Id";
            // 
            // subProjectLabel
            // 
            this.subProjectLabel.AutoSize = true;
            this.subProjectLabel.Location = new System.Drawing.Point(2, 107);
            this.subProjectLabel.Name = "subProjectLabel";
            this.subProjectLabel.Size = new System.Drawing.Size(65, 13);
            this.subProjectLabel.TabIndex = 23;
            this.subProjectLabel.Text = "Unterprojekt";
            // 
            // projectId
            // 
            this.projectId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.projectId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.projectId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.projectId.DisplayMember = "DisplayName";
            this.projectId.Enabled = false;
            this.projectId.FormattingEnabled = true;
            this.projectId.Location = new System.Drawing.Point(120, 77);
            this.projectId.Name = "projectId";
            this.projectId.Size = new System.Drawing.Size(350, 21);
            this.projectId.TabIndex = 3;
            this.projectId.ValueMember = "Id";
            this.projectId.SelectedValueChanged += new System.EventHandler(this.projectId_SelectedValueChanged);
            this.projectId.Leave += new System.EventHandler(this.projectId_Leave);
            // 
            // projectLabel
            // 
            this.projectLabel.AutoSize = true;
            this.projectLabel.Location = new System.Drawing.Point(4, 80);
            this.projectLabel.Name = "projectLabel";
            this.projectLabel.Size = new System.Drawing.Size(40, 13);
            this.projectLabel.TabIndex = 20;
            this.projectLabel.Text = "Projekt";
            // 
            // kilometer
            // 
            this.kilometer.Enabled = false;
            this.kilometer.Location = new System.Drawing.Point(120, 363);
            this.kilometer.Name = "kilometer";
            this.kilometer.Size = new System.Drawing.Size(70, 20);
            this.kilometer.TabIndex = 11;
            // 
            // kilometerLabel
            // 
            this.kilometerLabel.AutoSize = true;
            this.kilometerLabel.Location = new System.Drawing.Point(4, 366);
            this.kilometerLabel.Name = "kilometerLabel";
            this.kilometerLabel.Size = new System.Drawing.Size(50, 13);
            this.kilometerLabel.TabIndex = 33;
            this.kilometerLabel.Text = "Kilometer";
            // 
            // destinationLabel
            // 
            this.destinationLabel.AutoSize = true;
            this.destinationLabel.Location = new System.Drawing.Point(4, 340);
            this.destinationLabel.Name = "destinationLabel";
            this.destinationLabel.Size = new System.Drawing.Size(46, 13);
            this.destinationLabel.TabIndex = 32;
            this.destinationLabel.Text = "Fahrtziel";
            // 
            // destination
            // 
            this.destination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.destination.Enabled = false;
            this.destination.Location = new System.Drawing.Point(120, 337);
            this.destination.Name = "destination";
            this.destination.Size = new System.Drawing.Size(350, 20);
            this.destination.TabIndex = 10;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(3, 214);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(72, 13);
            this.descriptionLabel.TabIndex = 31;
            this.descriptionLabel.Text = "Beschreibung";
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(136, 295);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(90, 23);
            this.saveButton.TabIndex = 34;
            this.saveButton.TabStop = false;
            this.saveButton.Text = "speichern";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(232, 295);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 23);
            this.cancelButton.TabIndex = 36;
            this.cancelButton.TabStop = false;
            this.cancelButton.Text = "abbrechen";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // description
            // 
            this.description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.description.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.description.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.description.Enabled = false;
            this.description.Location = new System.Drawing.Point(120, 211);
            this.description.Multiline = true;
            this.description.Name = "description";
            this.description.Size = new System.Drawing.Size(350, 120);
            this.description.TabIndex = 8;
            this.description.MouseClick += new System.Windows.Forms.MouseEventHandler(this.description_MouseClick);
            // 
            // duration
            // 
            this.duration.Enabled = false;
            this.duration.InsertCurrentTimeByDblClick = false;
            this.duration.Location = new System.Drawing.Point(232, 51);
            this.duration.Name = "duration";
            this.duration.RoundMinutes = 0;
            this.duration.Size = new System.Drawing.Size(50, 20);
            this.duration.TabIndex = 2;
            this.duration.Value = null;
            this.duration.Leave += new System.EventHandler(this.duration_Leave);
            // 
            // end
            // 
            this.end.Enabled = false;
            this.end.InsertCurrentTimeByDblClick = true;
            this.end.Location = new System.Drawing.Point(176, 51);
            this.end.Name = "end";
            this.end.RoundMinutes = 0;
            this.end.Size = new System.Drawing.Size(50, 20);
            this.end.TabIndex = 1;
            this.end.Value = null;
            this.end.Leave += new System.EventHandler(this.end_Leave);
            // 
            // begin
            // 
            this.begin.Enabled = false;
            this.begin.InsertCurrentTimeByDblClick = true;
            this.begin.Location = new System.Drawing.Point(120, 51);
            this.begin.Name = "begin";
            this.begin.RoundMinutes = 0;
            this.begin.Size = new System.Drawing.Size(50, 20);
            this.begin.TabIndex = 0;
            this.begin.Value = null;
            this.begin.Leave += new System.EventHandler(this.begin_Leave);
            // 
            // TimeCaptureEditView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.description);
            this.Controls.Add(this.kilometer);
            this.Controls.Add(this.kilometerLabel);
            this.Controls.Add(this.destinationLabel);
            this.Controls.Add(this.destination);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.servicePhaseLabel);
            this.Controls.Add(this.servicePhaseId);
            this.Controls.Add(this.operationLabel);
            this.Controls.Add(this.operationId);
            this.Controls.Add(this.tradeLabel);
            this.Controls.Add(this.tradeId);
            this.Controls.Add(this.subProjectId);
            this.Controls.Add(this.subProjectLabel);
            this.Controls.Add(this.projectId);
            this.Controls.Add(this.projectLabel);
            this.Controls.Add(this.duration);
            this.Controls.Add(this.end);
            this.Controls.Add(this.begin);
            this.Controls.Add(this.durationLabel);
            this.Controls.Add(this.endLabel);
            this.Controls.Add(this.beginLabel);
            this.Controls.Add(this.timeLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Name = "TimeCaptureEditView";
            this.Size = new System.Drawing.Size(473, 388);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.Label beginLabel;
        private System.Windows.Forms.Label endLabel;
        private System.Windows.Forms.Label durationLabel;
        private prilaZa.Time.UI.WinForms.Controls.TimeControl begin;
        private prilaZa.Time.UI.WinForms.Controls.TimeControl end;
        private prilaZa.Time.UI.WinForms.Controls.TimeControl duration;
        private System.Windows.Forms.Label servicePhaseLabel;
        private System.Windows.Forms.ComboBox servicePhaseId;
        private System.Windows.Forms.Label operationLabel;
        private System.Windows.Forms.ComboBox operationId;
        private System.Windows.Forms.Label tradeLabel;
        private System.Windows.Forms.ComboBox tradeId;
        private System.Windows.Forms.ComboBox subProjectId;
        private System.Windows.Forms.Label subProjectLabel;
        private System.Windows.Forms.ComboBox projectId;
        private System.Windows.Forms.Label projectLabel;
        private System.Windows.Forms.TextBox kilometer;
        private System.Windows.Forms.Label kilometerLabel;
        private System.Windows.Forms.Label destinationLabel;
        private System.Windows.Forms.TextBox destination;
        private System.Windows.Forms.Label descriptionLabel;
        private prilaZa.Time.UI.WinForms.Controls.AutoCompleteTextBox description;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
