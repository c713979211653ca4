namespace CSharpFunctionFinder
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.chkExcludeEvents = new System.Windows.Forms.CheckBox();
            this.txtSearchTerm = new CSharpFunctionFinder.DelayedTextBox();
            this.codeBox = new DevBoxClient.GUI.FunctionTextBox();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.SystemColors.MenuBar;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(807, 411);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(95, 23);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.BackColor = System.Drawing.SystemColors.MenuBar;
            this.btnSettings.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Location = new System.Drawing.Point(15, 411);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(95, 23);
            this.btnSettings.TabIndex = 5;
            this.btnSettings.Text = "&Settings";
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // chkExcludeEvents
            // 
            this.chkExcludeEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkExcludeEvents.AutoSize = true;
            this.chkExcludeEvents.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkExcludeEvents.Location = new System.Drawing.Point(116, 413);
            this.chkExcludeEvents.Name = "chkExcludeEvents";
            this.chkExcludeEvents.Size = new System.Drawing.Size(119, 20);
            this.chkExcludeEvents.TabIndex = 6;
            this.chkExcludeEvents.Text = "&Exclude Events";
            this.chkExcludeEvents.UseVisualStyleBackColor = true;
            this.chkExcludeEvents.CheckedChanged += new System.EventHandler(this.chkExcludeEvents_CheckedChanged);
            // 
            // txtSearchTerm
            // 
            this.txtSearchTerm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchTerm.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtSearchTerm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtSearchTerm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchTerm.Delay = 300;
            this.txtSearchTerm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchTerm.Location = new System.Drawing.Point(15, 12);
            this.txtSearchTerm.Name = "txtSearchTerm";
            this.txtSearchTerm.Size = new System.Drawing.Size(887, 26);
            this.txtSearchTerm.TabIndex = 0;
            this.txtSearchTerm.TextChangedDelayed += new System.EventHandler(this.txtSearchTerm_TextChangedDelayed);
            // 
            // codeBox
            // 
            this.codeBox.AllowDrop = true;
            this.codeBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.codeBox.AutoScrollMinSize = new System.Drawing.Size(32, 19);
            this.codeBox.BackBrush = null;
            this.codeBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.codeBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.codeBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.codeBox.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.codeBox.Font = new System.Drawing.Font("Consolas", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.codeBox.HighlightFoldingIndicator = false;
            this.codeBox.IndentBackColor = System.Drawing.Color.WhiteSmoke;
            this.codeBox.Language = FastColoredTextBoxNS.Language.CSharp;
            this.codeBox.LeftBracket = '(';
            this.codeBox.LeftPadding = 30;
            this.codeBox.Location = new System.Drawing.Point(15, 47);
            this.codeBox.Margin = new System.Windows.Forms.Padding(6);
            this.codeBox.Name = "codeBox";
            this.codeBox.Paddings = new System.Windows.Forms.Padding(0);
            this.codeBox.ReadOnly = true;
            this.codeBox.RightBracket = ')';
            this.codeBox.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.codeBox.ServiceLinesColor = System.Drawing.Color.WhiteSmoke;
            this.codeBox.ShowLineNumbers = false;
            this.codeBox.Size = new System.Drawing.Size(887, 355);
            this.codeBox.TabIndex = 2;
            this.codeBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.codeBox_KeyDown);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(917, 446);
            this.Controls.Add(this.chkExcludeEvents);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.txtSearchTerm);
            this.Controls.Add(this.codeBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(375, 279);
            this.Name = "MainForm";
            this.Text = "CSharp Function Finder";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevBoxClient.GUI.FunctionTextBox codeBox;
        private DelayedTextBox txtSearchTerm;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.CheckBox chkExcludeEvents;
    }
}
