/*
 * Shows the photos and flights of a DataController in two grids bound to its collections, and
 * starts its background jobs from the toolbar: adding photos, adding IGC flights and writing a
 * KMZ. The KMZ options are check and radio boxes bound to the user settings, and the KMZ click
 * handler copies them into a KmzSettings before the write starts. Every job reports failures
 * through ShowError, and closing the window saves the window size along with the bound options.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using PhotoTrack.Logic;
using PhotoTrack.Properties;

namespace PhotoTrack.UI
{
    /// <summary>
    /// The program's window: the photos and flights of the DataController, the KMZ options kept in
    /// the user settings, and the commands that add files and write the KMZ.
    /// </summary>
    internal partial class PhotoTrackMainForm : Form
    {
        private DataController dataController;

        public PhotoTrackMainForm(DataController dataController)
        {
            this.dataController = dataController;
            // The grids are created in InitializeComponent, so their data sources can only be set
            // after it.
            InitializeComponent();
            photosGrid.DataSource = dataController.ImageFiles;
            flightsGrid.DataSource = dataController.IGCFiles;
            // An empty size means none has been saved yet, so the window keeps its designed size.
            if (!Settings.Default.WindowSize.IsEmpty)
            {
                Size = Settings.Default.WindowSize;
            }
        }

        private void addPhotosButton_Click(object sender, EventArgs e)
        {
            if (openPhotosDialog.ShowDialog(this) == DialogResult.OK)
            {
                dataController.AddImageFilesAsync(openPhotosDialog.FileNames, ShowError);
            }
        }

        private void addFlightsButton_Click(object sender, EventArgs e)
        {
            if (openFlightsDialog.ShowDialog(this) == DialogResult.OK)
            {
                dataController.AddIgcFilesAsync(openFlightsDialog.FileNames, ShowError);
            }
        }

        private void createKmzButton_Click(object sender, EventArgs e)
        {
            if (saveKmzDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            string path = saveKmzDialog.FileName;
            // The options are read from the controls here, before the write begins, and the struct
            // is passed by value, so the job works with this copy.
            KmzSettings settings = new KmzSettings();
            settings.embedImages = embedImagesRadioButton.Checked;
            settings.useRemotePath = remotePathRadioButton.Checked;
            settings.remotePath = remotePathTextBox.Text;
            settings.displayImageNames = displayImageNamesCheckBox.Checked;
            settings.includeTracks = includeTracksCheckBox.Checked;
            dataController.WriteKMZFile(path, settings, delegate
            {
                statusLabel.Text = "KMZ written: " + path;
                if (openAfterCreationCheckBox.Checked)
                {
                    // A failure to open the written file is shown to the user rather than thrown
                    // out of the completion step.
                    try
                    {
                        Process.Start(path);
                    }
                    catch (Exception ex)
                    {
                        ShowError(ex);
                    }
                }
            }, ShowError);
        }

        /// <summary>
        /// Shows the error with the message of its inner exception, which holds the cause that
        /// IGCFile, ImageFile and Coordinate wrap in their own message.
        /// </summary>
        private void ShowError(Exception e)
        {
            string message = e.Message;
            if (e.InnerException != null)
            {
                message += Environment.NewLine + e.InnerException.Message;
            }
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void PhotoTrackMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the window is maximized or minimized, RestoreBounds gives its normal size, so
            // that is what the next start restores. Save also stores the options, which the
            // bindings wrote into the settings as they changed.
            Settings.Default.WindowSize = WindowState == FormWindowState.Normal ? Size : RestoreBounds.Size;
            Settings.Default.Save();
        }
    }
}
