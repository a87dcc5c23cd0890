namespace prilaZa.Time.WinForms.Starter
{
    partial class MainView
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

        #region Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arbeitszeitenErfassenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.internetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loginMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logoutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.logoutCountdownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.loginCountDownLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.content = new System.Windows.Forms.Panel();
            this.tabControl = new MdiTabControl.TabControl();
            this.logoutCountdownTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.content.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.windowMenuItem,
            this.supportMenuItem,
            this.userMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1264, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.beendenToolStripMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(46, 20);
            this.fileMenuItem.Text = "&Datei";
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.beendenToolStripMenuItem.Text = "&Beenden";
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.quitMenuItem_Click);
            // 
            // windowMenuItem
            // 
            this.windowMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.arbeitszeitenErfassenToolStripMenuItem});
            this.windowMenuItem.Name = "windowMenuItem";
            this.windowMenuItem.Size = new System.Drawing.Size(59, 20);
            this.windowMenuItem.Text = "&Ansicht";
            // 
            // arbeitszeitenErfassenToolStripMenuItem
            // 
            this.arbeitszeitenErfassenToolStripMenuItem.Enabled = false;
            this.arbeitszeitenErfassenToolStripMenuItem.Name = "arbeitszeitenErfassenToolStripMenuItem";
            this.arbeitszeitenErfassenToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.arbeitszeitenErfassenToolStripMenuItem.Text = "Arbeitszeiten &erfassen";
            this.arbeitszeitenErfassenToolStripMenuItem.Click += new System.EventHandler(this.arbeitszeitenErfassenToolStripMenuItem_Click);
            // 
            // supportMenuItem
            // 
            this.supportMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.supportMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoMenuItem,
            this.internetMenuItem,
            this.helpMenuItem});
            this.supportMenuItem.Name = "supportMenuItem";
            this.supportMenuItem.Size = new System.Drawing.Size(24, 20);
            this.supportMenuItem.Text = "&?";
            // 
            // infoMenuItem
            // 
            this.infoMenuItem.Name = "infoMenuItem";
            this.infoMenuItem.Size = new System.Drawing.Size(180, 22);
            this.infoMenuItem.Text = "Info...";
            this.infoMenuItem.Click += new System.EventHandler(this.infoMenuItem_Click);
            // 
            // internetMenuItem
            // 
            this.internetMenuItem.Name = "internetMenuItem";
            this.internetMenuItem.Size = new System.Drawing.Size(180, 22);
            this.internetMenuItem.Text = "Internetseite";
            this.internetMenuItem.Click += new System.EventHandler(this.internetMenuItem_Click);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(180, 22);
            this.helpMenuItem.Text = "Hilfe";
            this.helpMenuItem.Click += new System.EventHandler(this.helpMenuItem_Click);
            // 
            // userMenuItem
            // 
            this.userMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.userMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loginMenuItem,
            this.logoutMenuItem,
            this.toolStripSeparator1,
            this.logoutCountdownMenuItem});
            this.userMenuItem.Name = "userMenuItem";
            this.userMenuItem.Size = new System.Drawing.Size(128, 20);
            this.userMenuItem.Text = "<nicht angemeldet>";
            // 
            // loginMenuItem
            // 
            this.loginMenuItem.Name = "loginMenuItem";
            this.loginMenuItem.Size = new System.Drawing.Size(190, 22);
            this.loginMenuItem.Text = "&Anmelden";
            this.loginMenuItem.Visible = false;
            this.loginMenuItem.Click += new System.EventHandler(this.loginMenuItem_Click);
            // 
            // logoutMenuItem
            // 
            this.logoutMenuItem.Name = "logoutMenuItem";
            this.logoutMenuItem.Size = new System.Drawing.Size(190, 22);
            this.logoutMenuItem.Text = "A&bmelden";
            this.logoutMenuItem.Visible = false;
            this.logoutMenuItem.Click += new System.EventHandler(this.logoutMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(187, 6);
            // 
            // logoutCountdownMenuItem
            // 
            this.logoutCountdownMenuItem.Name = "logoutCountdownMenuItem";
            this.logoutCountdownMenuItem.Size = new System.Drawing.Size(190, 22);
            this.logoutCountdownMenuItem.Text = "Abmelde-&Countdown";
            this.logoutCountdownMenuItem.Click += new System.EventHandler(this.logoutCountdownMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loginCountDownLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 739);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1264, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // loginCountDownLabel
            // 
            this.loginCountDownLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.loginCountDownLabel.Name = "loginCountDownLabel";
            this.loginCountDownLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.loginCountDownLabel.Size = new System.Drawing.Size(1249, 17);
            this.loginCountDownLabel.Spring = true;
            this.loginCountDownLabel.Text = "Sie sind nicht angemeldet.";
            this.loginCountDownLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.loginCountDownLabel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // content
            // 
            this.content.Controls.Add(this.tabControl);
            this.content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.content.Location = new System.Drawing.Point(0, 24);
            this.content.Name = "content";
            this.content.Size = new System.Drawing.Size(1264, 715);
            this.content.TabIndex = 2;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.MenuRenderer = null;
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(1264, 715);
            this.tabControl.TabCloseButtonImage = null;
            this.tabControl.TabCloseButtonImageDisabled = null;
            this.tabControl.TabCloseButtonImageHot = null;
            this.tabControl.TabIndex = 0;
            // 
            // logoutCountdownTimer
            // 
            this.logoutCountdownTimer.Tick += new System.EventHandler(this.logoutCountdownTimer_Tick);
            // 
            // MainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 761);
            this.Controls.Add(this.content);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MainView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "prilaZa time";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.content.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem windowMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arbeitszeitenErfassenToolStripMenuItem;
        private System.Windows.Forms.Panel content;
        private System.Windows.Forms.ToolStripMenuItem userMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem internetMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loginMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logoutMenuItem;
        private MdiTabControl.TabControl tabControl;
        private System.Windows.Forms.Timer logoutCountdownTimer;
        private System.Windows.Forms.ToolStripStatusLabel loginCountDownLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem logoutCountdownMenuItem;
    }
}
