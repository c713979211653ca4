namespace CSharpFunctionFinder
{
    partial class SettingsDialog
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
            this.lblRepos = new System.Windows.Forms.Label();
            this.txtRepos = new System.Windows.Forms.TextBox();
            this.lblUpdateDelay = new System.Windows.Forms.Label();
            this.numUpdateDelay = new System.Windows.Forms.NumericUpDown();
            this.lblAutoCompleteMode = new System.Windows.Forms.Label();
            this.cboAutoCompleteMode = new System.Windows.Forms.ComboBox();
            this.lblFunctionFilter = new System.Windows.Forms.Label();
            this.cboFunctionFilter = new System.Windows.Forms.ComboBox();
            this.lblMaxDisplayedResults = new System.Windows.Forms.Label();
            this.numMaxDisplayedResults = new System.Windows.Forms.NumericUpDown();
            this.chkIncludeComments = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numUpdateDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxDisplayedResults)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRepos
            // 
            this.lblRepos.AutoSize = true;
            this.lblRepos.Location = new System.Drawing.Point(12, 9);
            this.lblRepos.Name = "lblRepos";
            this.lblRepos.Size = new System.Drawing.Size(160, 13);
            this.lblRepos.TabIndex = 0;
            this.lblRepos.Text = "&Folders to scan, one a line:";
            // 
            // txtRepos
            // 
            this.txtRepos.AcceptsReturn = true;
            this.txtRepos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRepos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRepos.Location = new System.Drawing.Point(15, 28);
            this.txtRepos.Multiline = true;
            this.txtRepos.Name = "txtRepos";
            this.txtRepos.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRepos.Size = new System.Drawing.Size(430, 110);
            this.txtRepos.TabIndex = 1;
            this.txtRepos.WordWrap = false;
            // 
            // lblUpdateDelay
            // 
            this.lblUpdateDelay.AutoSize = true;
            this.lblUpdateDelay.Location = new System.Drawing.Point(12, 152);
            this.lblUpdateDelay.Name = "lblUpdateDelay";
            this.lblUpdateDelay.Size = new System.Drawing.Size(130, 13);
            this.lblUpdateDelay.TabIndex = 2;
            this.lblUpdateDelay.Text = "Search &delay (ms):";
            // 
            // numUpdateDelay
            // 
            this.numUpdateDelay.Location = new System.Drawing.Point(200, 150);
            this.numUpdateDelay.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numUpdateDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpdateDelay.Name = "numUpdateDelay";
            this.numUpdateDelay.Size = new System.Drawing.Size(120, 20);
            this.numUpdateDelay.TabIndex = 3;
            this.numUpdateDelay.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // lblAutoCompleteMode
            // 
            this.lblAutoCompleteMode.AutoSize = true;
            this.lblAutoCompleteMode.Location = new System.Drawing.Point(12, 180);
            this.lblAutoCompleteMode.Name = "lblAutoCompleteMode";
            this.lblAutoCompleteMode.Size = new System.Drawing.Size(130, 13);
            this.lblAutoCompleteMode.TabIndex = 4;
            this.lblAutoCompleteMode.Text = "&Auto complete mode:";
            // 
            // cboAutoCompleteMode
            // 
            this.cboAutoCompleteMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoCompleteMode.Items.AddRange(new object[] {
            "None",
            "Suggest",
            "Append",
            "SuggestAppend"});
            this.cboAutoCompleteMode.Location = new System.Drawing.Point(200, 177);
            this.cboAutoCompleteMode.Name = "cboAutoCompleteMode";
            this.cboAutoCompleteMode.Size = new System.Drawing.Size(160, 21);
            this.cboAutoCompleteMode.TabIndex = 5;
            // 
            // lblFunctionFilter
            // 
            this.lblFunctionFilter.AutoSize = true;
            this.lblFunctionFilter.Location = new System.Drawing.Point(12, 208);
            this.lblFunctionFilter.Name = "lblFunctionFilter";
            this.lblFunctionFilter.Size = new System.Drawing.Size(150, 13);
            this.lblFunctionFilter.TabIndex = 6;
            this.lblFunctionFilter.Text = "Skip &repeated methods:";
            // 
            // cboFunctionFilter
            // 
            this.cboFunctionFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFunctionFilter.Items.AddRange(new object[] {
            "Keep all",
            "Same name",
            "Same code",
            "Same name and parameters"});
            this.cboFunctionFilter.Location = new System.Drawing.Point(200, 205);
            this.cboFunctionFilter.Name = "cboFunctionFilter";
            this.cboFunctionFilter.Size = new System.Drawing.Size(245, 21);
            this.cboFunctionFilter.TabIndex = 7;
            // 
            // lblMaxDisplayedResults
            // 
            this.lblMaxDisplayedResults.AutoSize = true;
            this.lblMaxDisplayedResults.Location = new System.Drawing.Point(12, 236);
            this.lblMaxDisplayedResults.Name = "lblMaxDisplayedResults";
            this.lblMaxDisplayedResults.Size = new System.Drawing.Size(130, 13);
            this.lblMaxDisplayedResults.TabIndex = 8;
            this.lblMaxDisplayedResults.Text = "&Most methods shown:";
            // 
            // numMaxDisplayedResults
            // 
            this.numMaxDisplayedResults.Location = new System.Drawing.Point(200, 234);
            this.numMaxDisplayedResults.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numMaxDisplayedResults.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxDisplayedResults.Name = "numMaxDisplayedResults";
            this.numMaxDisplayedResults.Size = new System.Drawing.Size(120, 20);
            this.numMaxDisplayedResults.TabIndex = 9;
            this.numMaxDisplayedResults.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // chkIncludeComments
            // 
            this.chkIncludeComments.AutoSize = true;
            this.chkIncludeComments.Location = new System.Drawing.Point(15, 262);
            this.chkIncludeComments.Name = "chkIncludeComments";
            this.chkIncludeComments.Size = new System.Drawing.Size(160, 17);
            this.chkIncludeComments.TabIndex = 10;
            this.chkIncludeComments.Text = "Include /// &comments";
            this.chkIncludeComments.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.SystemColors.MenuBar;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(249, 295);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.MenuBar;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(350, 295);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // SettingsDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(460, 330);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkIncludeComments);
            this.Controls.Add(this.numMaxDisplayedResults);
            this.Controls.Add(this.lblMaxDisplayedResults);
            this.Controls.Add(this.cboFunctionFilter);
            this.Controls.Add(this.lblFunctionFilter);
            this.Controls.Add(this.cboAutoCompleteMode);
            this.Controls.Add(this.lblAutoCompleteMode);
            this.Controls.Add(this.numUpdateDelay);
            this.Controls.Add(this.lblUpdateDelay);
            this.Controls.Add(this.txtRepos);
            this.Controls.Add(this.lblRepos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.numUpdateDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxDisplayedResults)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRepos;
        private System.Windows.Forms.TextBox txtRepos;
        private System.Windows.Forms.Label lblUpdateDelay;
        private System.Windows.Forms.NumericUpDown numUpdateDelay;
        private System.Windows.Forms.Label lblAutoCompleteMode;
        private System.Windows.Forms.ComboBox cboAutoCompleteMode;
        private System.Windows.Forms.Label lblFunctionFilter;
        private System.Windows.Forms.ComboBox cboFunctionFilter;
        private System.Windows.Forms.Label lblMaxDisplayedResults;
        private System.Windows.Forms.NumericUpDown numMaxDisplayedResults;
        private System.Windows.Forms.CheckBox chkIncludeComments;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
