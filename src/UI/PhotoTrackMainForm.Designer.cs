namespace PhotoTrack.UI
{
    partial class PhotoTrackMainForm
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
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.addPhotosButton = new System.Windows.Forms.ToolStripButton();
            this.addFlightsButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.createKmzButton = new System.Windows.Forms.ToolStripButton();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.photosGroupBox = new System.Windows.Forms.GroupBox();
            this.photosGrid = new System.Windows.Forms.DataGridView();
            this.photoNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.photoTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.photoPositionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flightsGroupBox = new System.Windows.Forms.GroupBox();
            this.flightsGrid = new System.Windows.Forms.DataGridView();
            this.flightNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flightDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flightStartColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flightLandingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flightFixesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.optionsGroupBox = new System.Windows.Forms.GroupBox();
            this.displayImageNamesCheckBox = new System.Windows.Forms.CheckBox();
            this.includeTracksCheckBox = new System.Windows.Forms.CheckBox();
            this.openAfterCreationCheckBox = new System.Windows.Forms.CheckBox();
            this.embedImagesRadioButton = new System.Windows.Forms.RadioButton();
            this.localPathRadioButton = new System.Windows.Forms.RadioButton();
            this.remotePathRadioButton = new System.Windows.Forms.RadioButton();
            this.remotePathTextBox = new System.Windows.Forms.TextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.openPhotosDialog = new System.Windows.Forms.OpenFileDialog();
            this.openFlightsDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveKmzDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.photosGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.photosGrid)).BeginInit();
            this.flightsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flightsGrid)).BeginInit();
            this.optionsGroupBox.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addPhotosButton,
            this.addFlightsButton,
            this.toolStripSeparator,
            this.createKmzButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(760, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // addPhotosButton
            // 
            this.addPhotosButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addPhotosButton.Name = "addPhotosButton";
            this.addPhotosButton.Text = "Add photos…";
            this.addPhotosButton.Click += new System.EventHandler(this.addPhotosButton_Click);
            // 
            // addFlightsButton
            // 
            this.addFlightsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addFlightsButton.Name = "addFlightsButton";
            this.addFlightsButton.Text = "Add flights…";
            this.addFlightsButton.Click += new System.EventHandler(this.addFlightsButton_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            // 
            // createKmzButton
            // 
            this.createKmzButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.createKmzButton.Name = "createKmzButton";
            this.createKmzButton.Text = "Create KMZ…";
            this.createKmzButton.Click += new System.EventHandler(this.createKmzButton_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 25);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.photosGroupBox);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.flightsGroupBox);
            this.splitContainer.Size = new System.Drawing.Size(760, 383);
            this.splitContainer.SplitterDistance = 220;
            this.splitContainer.TabIndex = 1;
            // 
            // photosGroupBox
            // 
            this.photosGroupBox.Controls.Add(this.photosGrid);
            this.photosGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.photosGroupBox.Name = "photosGroupBox";
            this.photosGroupBox.TabIndex = 0;
            this.photosGroupBox.TabStop = false;
            this.photosGroupBox.Text = "Photos";
            // 
            // photosGrid
            // 
            this.photosGrid.AllowUserToAddRows = false;
            this.photosGrid.AllowUserToDeleteRows = false;
            this.photosGrid.AutoGenerateColumns = false;
            this.photosGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.photoNameColumn,
            this.photoTimeColumn,
            this.photoPositionColumn});
            this.photosGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.photosGrid.Name = "photosGrid";
            this.photosGrid.ReadOnly = true;
            this.photosGrid.RowHeadersVisible = false;
            this.photosGrid.TabIndex = 0;
            // 
            // photoNameColumn
            // 
            this.photoNameColumn.DataPropertyName = "Imagename";
            this.photoNameColumn.HeaderText = "Name";
            this.photoNameColumn.Name = "photoNameColumn";
            this.photoNameColumn.Width = 180;
            // 
            // photoTimeColumn
            // 
            this.photoTimeColumn.DataPropertyName = "Created";
            this.photoTimeColumn.HeaderText = "Camera time";
            this.photoTimeColumn.Name = "photoTimeColumn";
            this.photoTimeColumn.Width = 160;
            // 
            // photoPositionColumn
            // 
            this.photoPositionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.photoPositionColumn.DataPropertyName = "Coordinate";
            this.photoPositionColumn.HeaderText = "Position";
            this.photoPositionColumn.Name = "photoPositionColumn";
            // 
            // flightsGroupBox
            // 
            this.flightsGroupBox.Controls.Add(this.flightsGrid);
            this.flightsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flightsGroupBox.Name = "flightsGroupBox";
            this.flightsGroupBox.TabIndex = 0;
            this.flightsGroupBox.TabStop = false;
            this.flightsGroupBox.Text = "Flights";
            // 
            // flightsGrid
            // 
            this.flightsGrid.AllowUserToAddRows = false;
            this.flightsGrid.AllowUserToDeleteRows = false;
            this.flightsGrid.AutoGenerateColumns = false;
            this.flightsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.flightNameColumn,
            this.flightDateColumn,
            this.flightStartColumn,
            this.flightLandingColumn,
            this.flightFixesColumn});
            this.flightsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flightsGrid.Name = "flightsGrid";
            this.flightsGrid.ReadOnly = true;
            this.flightsGrid.RowHeadersVisible = false;
            this.flightsGrid.TabIndex = 0;
            // 
            // flightNameColumn
            // 
            this.flightNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.flightNameColumn.DataPropertyName = "Filename";
            this.flightNameColumn.HeaderText = "File";
            this.flightNameColumn.Name = "flightNameColumn";
            // 
            // flightDateColumn
            // 
            this.flightDateColumn.DataPropertyName = "Date";
            this.flightDateColumn.DefaultCellStyle.Format = "d";
            this.flightDateColumn.HeaderText = "Date";
            this.flightDateColumn.Name = "flightDateColumn";
            // 
            // flightStartColumn
            // 
            this.flightStartColumn.DataPropertyName = "Start";
            this.flightStartColumn.HeaderText = "Start";
            this.flightStartColumn.Name = "flightStartColumn";
            // 
            // flightLandingColumn
            // 
            this.flightLandingColumn.DataPropertyName = "Landing";
            this.flightLandingColumn.HeaderText = "Landing";
            this.flightLandingColumn.Name = "flightLandingColumn";
            // 
            // flightFixesColumn
            // 
            this.flightFixesColumn.DataPropertyName = "CountTrackpoints";
            this.flightFixesColumn.HeaderText = "Fixes";
            this.flightFixesColumn.Name = "flightFixesColumn";
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.Controls.Add(this.displayImageNamesCheckBox);
            this.optionsGroupBox.Controls.Add(this.includeTracksCheckBox);
            this.optionsGroupBox.Controls.Add(this.openAfterCreationCheckBox);
            this.optionsGroupBox.Controls.Add(this.embedImagesRadioButton);
            this.optionsGroupBox.Controls.Add(this.localPathRadioButton);
            this.optionsGroupBox.Controls.Add(this.remotePathRadioButton);
            this.optionsGroupBox.Controls.Add(this.remotePathTextBox);
            this.optionsGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.optionsGroupBox.Location = new System.Drawing.Point(0, 408);
            this.optionsGroupBox.Name = "optionsGroupBox";
            this.optionsGroupBox.Size = new System.Drawing.Size(760, 130);
            this.optionsGroupBox.TabIndex = 2;
            this.optionsGroupBox.TabStop = false;
            this.optionsGroupBox.Text = "KMZ options";
            // 
            // displayImageNamesCheckBox
            // 
            this.displayImageNamesCheckBox.AutoSize = true;
            this.displayImageNamesCheckBox.Checked = global::PhotoTrack.Properties.Settings.Default.DisplayImageNames;
            this.displayImageNamesCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::PhotoTrack.Properties.Settings.Default, "DisplayImageNames", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.displayImageNamesCheckBox.Location = new System.Drawing.Point(12, 22);
            this.displayImageNamesCheckBox.Name = "displayImageNamesCheckBox";
            this.displayImageNamesCheckBox.TabIndex = 0;
            this.displayImageNamesCheckBox.Text = "Show photo names";
            // 
            // includeTracksCheckBox
            // 
            this.includeTracksCheckBox.AutoSize = true;
            this.includeTracksCheckBox.Checked = global::PhotoTrack.Properties.Settings.Default.IncludeIgcFiles;
            this.includeTracksCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::PhotoTrack.Properties.Settings.Default, "IncludeIgcFiles", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.includeTracksCheckBox.Location = new System.Drawing.Point(12, 48);
            this.includeTracksCheckBox.Name = "includeTracksCheckBox";
            this.includeTracksCheckBox.TabIndex = 1;
            this.includeTracksCheckBox.Text = "Include the flight tracks";
            // 
            // openAfterCreationCheckBox
            // 
            this.openAfterCreationCheckBox.AutoSize = true;
            this.openAfterCreationCheckBox.Checked = global::PhotoTrack.Properties.Settings.Default.OpenAfterCreation;
            this.openAfterCreationCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::PhotoTrack.Properties.Settings.Default, "OpenAfterCreation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.openAfterCreationCheckBox.Location = new System.Drawing.Point(12, 74);
            this.openAfterCreationCheckBox.Name = "openAfterCreationCheckBox";
            this.openAfterCreationCheckBox.TabIndex = 2;
            this.openAfterCreationCheckBox.Text = "Open the KMZ once written";
            // 
            // embedImagesRadioButton
            // 
            this.embedImagesRadioButton.AutoSize = true;
            this.embedImagesRadioButton.Checked = global::PhotoTrack.Properties.Settings.Default.EmbedImagesInFile;
            this.embedImagesRadioButton.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::PhotoTrack.Properties.Settings.Default, "EmbedImagesInFile", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.embedImagesRadioButton.Location = new System.Drawing.Point(280, 22);
            this.embedImagesRadioButton.Name = "embedImagesRadioButton";
            this.embedImagesRadioButton.TabIndex = 3;
            this.embedImagesRadioButton.Text = "Photos embedded in the KMZ";
            // 
            // localPathRadioButton
            // 
            this.localPathRadioButton.AutoSize = true;
            this.localPathRadioButton.Checked = global::PhotoTrack.Properties.Settings.Default.UseLocalPath;
            this.localPathRadioButton.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::PhotoTrack.Properties.Settings.Default, "UseLocalPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.localPathRadioButton.Location = new System.Drawing.Point(280, 48);
            this.localPathRadioButton.Name = "localPathRadioButton";
            this.localPathRadioButton.TabIndex = 4;
            this.localPathRadioButton.Text = "Photos in their local folder";
            // 
            // remotePathRadioButton
            // 
            this.remotePathRadioButton.AutoSize = true;
            this.remotePathRadioButton.Checked = global::PhotoTrack.Properties.Settings.Default.UseRemotePath;
            this.remotePathRadioButton.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::PhotoTrack.Properties.Settings.Default, "UseRemotePath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.remotePathRadioButton.Location = new System.Drawing.Point(280, 74);
            this.remotePathRadioButton.Name = "remotePathRadioButton";
            this.remotePathRadioButton.TabIndex = 5;
            this.remotePathRadioButton.Text = "Photos at a remote path:";
            // 
            // remotePathTextBox
            // 
            this.remotePathTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::PhotoTrack.Properties.Settings.Default, "RemotePath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.remotePathTextBox.Location = new System.Drawing.Point(298, 98);
            this.remotePathTextBox.Name = "remotePathTextBox";
            this.remotePathTextBox.Size = new System.Drawing.Size(440, 20);
            this.remotePathTextBox.TabIndex = 6;
            this.remotePathTextBox.Text = global::PhotoTrack.Properties.Settings.Default.RemotePath;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 538);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(760, 22);
            this.statusStrip.TabIndex = 3;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            // 
            // openPhotosDialog
            // 
            this.openPhotosDialog.Filter = "JPEG photos|*.jpg;*.jpeg;*.JPG;*.JPEG";
            this.openPhotosDialog.Multiselect = true;
            this.openPhotosDialog.Title = "Add photos";
            // 
            // openFlightsDialog
            // 
            this.openFlightsDialog.Filter = "IGC flight logs|*.igc;*.IGC";
            this.openFlightsDialog.Multiselect = true;
            this.openFlightsDialog.Title = "Add flights";
            // 
            // saveKmzDialog
            // 
            this.saveKmzDialog.DefaultExt = "kmz";
            this.saveKmzDialog.Filter = "KMZ files|*.kmz";
            this.saveKmzDialog.Title = "Create KMZ";
            // 
            // PhotoTrackMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 560);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.optionsGroupBox);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Name = "PhotoTrackMainForm";
            this.Text = "PhotoTrack";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PhotoTrackMainForm_FormClosing);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.photosGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.photosGrid)).EndInit();
            this.flightsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flightsGrid)).EndInit();
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton addPhotosButton;
        private System.Windows.Forms.ToolStripButton addFlightsButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton createKmzButton;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.GroupBox photosGroupBox;
        private System.Windows.Forms.DataGridView photosGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn photoNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn photoTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn photoPositionColumn;
        private System.Windows.Forms.GroupBox flightsGroupBox;
        private System.Windows.Forms.DataGridView flightsGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn flightNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn flightDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn flightStartColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn flightLandingColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn flightFixesColumn;
        private System.Windows.Forms.GroupBox optionsGroupBox;
        private System.Windows.Forms.CheckBox displayImageNamesCheckBox;
        private System.Windows.Forms.CheckBox includeTracksCheckBox;
        private System.Windows.Forms.CheckBox openAfterCreationCheckBox;
        private System.Windows.Forms.RadioButton embedImagesRadioButton;
        private System.Windows.Forms.RadioButton localPathRadioButton;
        private System.Windows.Forms.RadioButton remotePathRadioButton;
        private System.Windows.Forms.TextBox remotePathTextBox;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.OpenFileDialog openPhotosDialog;
        private System.Windows.Forms.OpenFileDialog openFlightsDialog;
        private System.Windows.Forms.SaveFileDialog saveKmzDialog;
    }
}
