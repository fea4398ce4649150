/*
 * Reads a point shape file and a gridded dfs2 or dfs3 file, turns each point into fractional grid
 * cell indexes, samples the grid at those points for every time step (and, for dfs3, every layer),
 * and writes the series to a CSV file and one or more dfs0 files. The two file-pick handlers fill
 * the form and the shared fields (_fs, _fsX/_fsY, the dfs readers); button_createDfs0_Click then
 * calls GetPointIndexes to fill _fsKX/_fsKY, interpolates, and hands the results to
 * SaveValuesToCsv and SaveDfs0ValuesToDfs0. A dfs3 header is copied into _dfs2FileIn, so grid
 * size, times and items are always read from _dfs2FileIn, and the OkHeader flags of the two
 * readers tell which file type is active. _okChanging mutes the combo box handlers while code
 * refills them. With command-line arguments the constructor runs the whole pipeline once and
 * closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Topology;
using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;

namespace EvnoMex
{
    public partial class FormShape_plus_dfs23_to_dfs0_2016 : Form
    {
        /// <summary>
        /// Station count quoted in the notification shown when only part of the stations is saved;
        /// it agrees with the 1 used for nXYsave.
        /// </summary>
        private const int _nMaxFree = 1;
        /// <summary>
        /// Opened point feature set; GetPointIndexes opens it again on each run and may reproject
        /// it in place.
        /// </summary>
        private IFeatureSet _fs;
        /// <summary>
        /// Indexed by shape table row: _fsX/_fsY hold the point coordinates, _fsKX/_fsKY the
        /// fractional column and row grid indexes computed by GetPointIndexes.
        /// </summary>
        private float[] _fsX, _fsY, _fsKX, _fsKY;
        /// <summary>
        /// Number of rows in the shape file; sets the length of every per-station array.
        /// </summary>
        private int _nXYfs;
        /// <summary>
        /// Reads dfs2 files, and also holds a copy of a dfs3 header so nX, nY, nT, nI, T, ListI and
        /// FilePath can be read from here for both file types.
        /// </summary>
        private DFS2_2016r _dfs2FileIn;
        /// <summary>
        /// Its OkHeader is true only while a dfs3 file is the active input.
        /// </summary>
        private DFS3_2016r _dfs3FileIn;
        /// <summary>
        /// One writer reused for every dfs0 file produced.
        /// </summary>
        private DFS0_2016r _dfs0FileOut;
        /// <summary>
        /// When this table cannot be read, the form is closed.
        /// </summary>
        private EUM_2012r _EUM;
        private FilePathList _pathList;
        /// <summary>
        /// Set while code fills combo boxes, so their SelectedIndexChanged handlers neither reopen
        /// file dialogs nor tick checkboxes.
        /// </summary>
        private bool _okChanging;
        /// <summary>
        /// FilePath slots: 0 executable folder, 1 last shape folder, 2 dfs folder, 3 toolbox path
        /// used as the default dialog folder.
        /// </summary>
        private Registration _currentRegistration;
        /// <summary>
        /// Counts runs; the count is recorded when the form closes.
        /// </summary>
        private UsageTracking _UT;
        private Log _logfile;
        /// <summary>
        /// True when the form was started with command-line arguments; it suppresses showing the
        /// log and launching the CSV.
        /// </summary>
        private bool _quietMode;
        /// <summary>
        /// Set by the Escape key handler and polled by abortOnEscape inside the processing loops.
        /// </summary>
        private bool _okEscPressed = false;

        /// <summary>
        /// Creates the readers and registration, sets defaults, and in command-line mode treats
        /// args[0] as the shape file path and args[1] as the dfs2/dfs3 path, runs the extraction
        /// and closes.
        /// </summary>
        public FormShape_plus_dfs23_to_dfs0_2016(string[] args)
        {
            InitializeComponent();
            ActiveControl = button_Dfs23FileIn;

            _fs = null;
            _dfs2FileIn = new DFS2_2016r();
            _dfs3FileIn = new DFS3_2016r();
            _dfs0FileOut = new DFS0_2016r();

            _EUM = new EUM_2012r();
            if (!_EUM.okRead) Close();

            // Kept true during setup so the Convention handler only sets the default layer index
            // range and leaves its value alone.
            _okChanging = true;
            _currentRegistration = new Registration("Shape_plus_dfs23_to_dfs0");
            // Four slots, indexed as described for the registration field.
            _currentRegistration.FilePath = new string[4];
            _currentRegistration.FilePath[0] = Path.GetDirectoryName(Application.ExecutablePath);
            _currentRegistration.FilePath[3] = Registration.GetGartenixToolboxPath();
            _UT = new UsageTracking(_currentRegistration.MacAddress, _currentRegistration.ToolName[0], _currentRegistration.FilePath[3]);
            _currentRegistration.VerifyCodeInFile();
            _logfile = new Log();

            // Selecting index 0 raises comboBox_RM_SelectedIndexChanged, which fills the method
            // description.
            comboBox_RM.SelectedIndex = 0;
            comboBox_Convention.SelectedIndex = 0;

            _pathList = new FilePathList();
            // op -1 forces neither combo; each selects the given folder only because its file name
            // box is still empty.
            updateComboBox_Path(_currentRegistration.FilePath[3], -1);
            _okChanging = false;

            _okEscPressed = false;

            // Assignment inside the test sets _quietMode and checks it together; the string
            // overloads skip the dialogs, and the null sender and args are never read by the
            // handler.
            if (_quietMode = args.Length > 0)
            {
                button_ShpFileIn_Click(args[0]);
                button_Dfs23FileIn_Click(args[1]);
                button_createDfs0_Click(null, null);
                Close();
            }
        }

        /// <summary>
        /// Adds filePath to the recent list and refills both path combos with the same list. op
        /// names the combo that jumps to filePath (0 shape, 1 dfs); the other keeps its earlier
        /// folder unless its file name box is empty. Example: op 1 with a shape already loaded
        /// leaves the shape combo on its old folder and moves the dfs combo to filePath.
        /// </summary>
        private void updateComboBox_Path(string filePath, int op)
        {
            string[] paths = _pathList.updatePathList(filePath);
            if (paths.Length > 0)
            {
                string path = "";
                // The current selection is read before Items.Clear, which discards it.
                if (op == 0 || textBox_ShpNameIn.Text.Length == 0) path = filePath;
                else path = comboBox_ShpPathIn.SelectedIndex == -1 ? "" : comboBox_ShpPathIn.Items[comboBox_ShpPathIn.SelectedIndex].ToString();

                // Clearing and refilling raises SelectedIndexChanged; callers set _okChanging
                // first so the handlers do not reopen the dialog.
                comboBox_ShpPathIn.Items.Clear();
                comboBox_ShpPathIn.Items.AddRange(paths);
                // Widens the drop-down to fit the longest path.
                if (_pathList.maxWidth > 0) comboBox_ShpPathIn.DropDownWidth = _pathList.maxWidth;
                comboBox_ShpPathIn.SelectedIndex = _pathList.GetIndex(path);

                if (op == 1 || textBox_Dfs23NameIn.Text.Length == 0) path = filePath;
                else path = comboBox_Dfs23PathIn.SelectedIndex == -1 ? "" : comboBox_Dfs23PathIn.Items[comboBox_Dfs23PathIn.SelectedIndex].ToString();

                comboBox_Dfs23PathIn.Items.Clear();
                comboBox_Dfs23PathIn.Items.AddRange(paths);
                if (_pathList.maxWidth > 0) comboBox_Dfs23PathIn.DropDownWidth = _pathList.maxWidth;
                comboBox_Dfs23PathIn.SelectedIndex = _pathList.GetIndex(path);
            }
            else
            {
                // With an empty list both combos are simply emptied.
                comboBox_ShpPathIn.Items.Clear();
                comboBox_Dfs23PathIn.Items.Clear();
            }
        }

        private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Registration is checked again so the About dialog shows its current state.
            _currentRegistration.VerifyCodeInFile();
            FormAbout frm = new FormAbout(_currentRegistration, "Tool to create dfs0 files from a shape and dfs2/dfs3 file");
            frm.ShowDialog();
        }

        /// <summary>
        /// Picks the dialog folder from the selected path combo, or else the toolbox path when the
        /// dialog has no folder yet, shows the dialog and passes the chosen name to the string
        /// overload.
        /// </summary>
        private void button_ShpFileIn_Click(object sender, EventArgs e)
        {
            _okChanging = true;
            if (comboBox_ShpPathIn.SelectedIndex >= 0 && comboBox_ShpPathIn.Items.Count > 0)
            {
                openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathIn.Items[comboBox_ShpPathIn.SelectedIndex].ToString();
            }
            else if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[3] != null)
            {
                openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[3];
            }

            // Preselects the current file name so reopening the dialog shows it.
            openFileDialog_ShpFileIn.FileName = textBox_ShpNameIn.Text.Length > 0 ? textBox_ShpNameIn.Text : "*.shp";
            toolStripStatusLabel1.Text = "Opening shape file ...";
            openFileDialog_ShpFileIn.DefaultExt = ".shp";
            if (openFileDialog_ShpFileIn.ShowDialog() != DialogResult.Cancel)
            {
                button_ShpFileIn_Click(openFileDialog_ShpFileIn.FileName);
            }
            else
            {
                _logfile.WriteLine("Canceled. Input shape file not entered.");
                toolStripStatusLabel1.Text = "";
            }
            // The create button stays enabled only while both input name boxes are filled.
            button_createDfs0.Enabled = textBox_ShpNameIn.Text.Length > 0 && textBox_Dfs23NameIn.Text.Length > 0;
            _logfile.Flush();
            _okChanging = false;
        }

        /// <summary>
        /// Loads a shape file given its full path; used by the dialog and by command-line mode. For
        /// an existing point file it shows the projection and row count, fills the three field
        /// combos with the column captions and reads the point coordinates.
        /// </summary>
        private void button_ShpFileIn_Click(string filename)
        {
            _okChanging = true;
            if (comboBox_ShpPathIn.SelectedIndex >= 0 && comboBox_ShpPathIn.Items.Count > 0)
            {
                openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathIn.Items[comboBox_ShpPathIn.SelectedIndex].ToString();
            }
            else if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[3] != null)
            {
                openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[3];
            }

            // Must be set before OpenShapeFile, which takes the folder from this dialog's
            // FileName.
            openFileDialog_ShpFileIn.FileName = filename;
            if (File.Exists(filename))
            {
                textBox_ShpNameIn.Text = Path.GetFileName(filename);
                string filepath = Path.GetDirectoryName(filename);
                _currentRegistration.FilePath[1] = filepath;
                // Only fills dialog folders that are still empty.
                UpdateInitialDir(filepath);
                bool okShp = OpenShapeFile();
                if (!okShp)
                {
                    toolStripProgressBar1.Value = 0;
                }
                else
                {
                    toolStripStatusLabel1.Text = "Shape file opened.";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                    // The projection name is preferred, then the geographic name, else the box is
                    // cleared.
                    if (_fs.Projection.Name != null) textBox_ShpProjIn.Text = _fs.Projection.Name;
                    else if (_fs.Projection.GeographicInfo.Name != null) textBox_ShpProjIn.Text = _fs.Projection.GeographicInfo.Name;
                    else textBox_ShpProjIn.Text = "";

                    // _nXYfs must be set before GetCoordinatesFromShape, which uses it to size the
                    // coordinate arrays.
                    _nXYfs = _fs.NumRows();
                    textBox_ShpRowsIn.Text = _nXYfs.ToString("0");
                    comboBox_StationName.Items.Clear();
                    comboBox_dfs0Name.Items.Clear();
                    comboBox_layerIndex.Items.Clear();
                    // The three combos list the columns in table order, so each SelectedIndex is
                    // also an index into a row's ItemArray in GetFieldsFromShape.
                    for (int k = 0; k < _fs.DataTable.Columns.Count; k++)
                    {
                        comboBox_StationName.Items.Add(_fs.DataTable.Columns[k].Caption);
                        comboBox_dfs0Name.Items.Add(_fs.DataTable.Columns[k].Caption);
                        comboBox_layerIndex.Items.Add(_fs.DataTable.Columns[k].Caption);
                    }
                    // Because _okChanging is true here, selecting the first column does not tick
                    // the name or layer checkboxes.
                    comboBox_StationName.SelectedIndex = 0;
                    comboBox_dfs0Name.SelectedIndex = 0;
                    comboBox_layerIndex.SelectedIndex = 0;
                    GetCoordinatesFromShape();
                    button_createDfs0.Enabled = true;
                }
                // Runs even when the file failed to open, so its folder still joins the recent
                // list.
                updateComboBox_Path(filepath, 0);
            }
            else
            {
                _logfile.WriteLine("Canceled. Input shape file not entered.");
                toolStripStatusLabel1.Text = "";
            }
            // Overrides the assignment above: the button state depends only on both name boxes
            // being filled.
            button_createDfs0.Enabled = textBox_ShpNameIn.Text.Length > 0 && textBox_Dfs23NameIn.Text.Length > 0;
            _logfile.Flush();
            _okChanging = false;
        }

        /// <summary>
        /// Opens the shape file from the dialog folder plus the name box and returns true only for
        /// a point feature set; an exception gives false with an error message. _fs keeps the
        /// opened set even when its type is wrong.
        /// </summary>
        private bool OpenShapeFile()
        {
            bool isOk;
            string thispath = Path.GetDirectoryName(openFileDialog_ShpFileIn.FileName);
            try
            {   //Open the shapefile
                _fs = FeatureSet.Open(Path.Combine(thispath, textBox_ShpNameIn.Text));
                isOk = _fs.FeatureType.Equals(FeatureType.Point);
                if (!isOk)
                {
                    MessageBox.Show("Shape file of type " + _fs.FeatureType.ToString() + Environment.NewLine
                                   + "Please select a POINT shape file.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    toolStripStatusLabel1.Text = "Shape file of wrong type.";
                }
            }
            catch (Exception)
            {
                isOk = false;
                MessageBox.Show("Unable to open shape file", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                toolStripStatusLabel1.Text = "Unable to open shape file.";
            }
            return isOk;
        }

        /// <summary>
        /// Copies the first coordinate of every feature into float arrays; called after opening and
        /// again after a reprojection.
        /// </summary>
        private void GetCoordinatesFromShape()
        {
            _fsX = new float[_nXYfs];
            _fsY = new float[_nXYfs];
            for (int k = 0; k < _nXYfs; k++)
            {
                _fsX[k] = (float)_fs.GetFeature(k).Coordinates[0].X;
                _fsY[k] = (float)_fs.GetFeature(k).Coordinates[0].Y;
            }
        }

        /// <summary>
        /// Returns three arrays with one string per shape row: [0] station name, [1] dfs0 name
        /// field, [2] layer index field, each taken from the column selected in its combo.
        /// </summary>
        private string[][] GetFieldsFromShape()
        {
            DataTable dt = _fs.DataTable;
            string[][] header = new string[3][];
            for (int i = 0; i < 3; i++)
            {
                header[i] = new string[dt.Rows.Count];
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                object[] objects = dt.Rows[i].ItemArray;
                header[0][i] = objects[comboBox_StationName.SelectedIndex].ToString();
                header[1][i] = objects[comboBox_dfs0Name.SelectedIndex].ToString();
                header[2][i] = objects[comboBox_layerIndex.SelectedIndex].ToString();
            }
            return header;
        }

        /// <summary>
        /// Dialog variant for the grid file, same folder choice as the shape handler; cancelling
        /// also resets the progress bar.
        /// </summary>
        private void button_Dfs23FileIn_Click(object sender, EventArgs e)
        {
            _okChanging = true;
            if (comboBox_Dfs23PathIn.SelectedIndex >= 0 && comboBox_Dfs23PathIn.Items.Count > 0)
            {
                openFileDialog_Dfs23FileIn.InitialDirectory = comboBox_Dfs23PathIn.Items[comboBox_Dfs23PathIn.SelectedIndex].ToString();
            }
            else if (openFileDialog_Dfs23FileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[3] != null)
            {
                openFileDialog_Dfs23FileIn.InitialDirectory = _currentRegistration.FilePath[3];
            }

            // Empty when no file was picked yet, so the dialog starts without a preselection.
            openFileDialog_Dfs23FileIn.FileName = textBox_Dfs23NameIn.Text.Length > 0 ? textBox_Dfs23NameIn.Text : "";
            toolStripStatusLabel1.Text = "Opening dfs2/dfs3 file ...";
            if (openFileDialog_Dfs23FileIn.ShowDialog() != DialogResult.Cancel)
            {
                button_Dfs23FileIn_Click(openFileDialog_Dfs23FileIn.FileName);
            }
            else
            {
                _logfile.WriteLine("Canceled. Input dfs2/dfs3 file not entered.");
                toolStripStatusLabel1.Text = "";
                toolStripProgressBar1.Value = 0;
            }
            button_createDfs0.Enabled = textBox_ShpNameIn.Text.Length > 0 && textBox_Dfs23NameIn.Text.Length > 0;
            _logfile.Flush();
            _okChanging = false;
        }

        /// <summary>
        /// Loads a grid file given its full path. The extension, compared case-insensitively,
        /// decides between the dfs2 and dfs3 readers; a good header fills the projection box,
        /// enables the layer group only for dfs3 and lists the file's items plus "All".
        /// </summary>
        private void button_Dfs23FileIn_Click(string filename)
        {
            _okChanging = true;
            if (comboBox_Dfs23PathIn.SelectedIndex >= 0 && comboBox_Dfs23PathIn.Items.Count > 0)
            {
                openFileDialog_Dfs23FileIn.InitialDirectory = comboBox_Dfs23PathIn.Items[comboBox_Dfs23PathIn.SelectedIndex].ToString();
            }
            else if (openFileDialog_Dfs23FileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[3] != null)
            {
                openFileDialog_Dfs23FileIn.InitialDirectory = _currentRegistration.FilePath[3];
            }

            openFileDialog_Dfs23FileIn.FileName = filename;
            if (File.Exists(filename))
            {
                string okOpen;
                textBox_Dfs23NameIn.Text = Path.GetFileName(filename);
                string filepath = Path.GetDirectoryName(filename);
                _currentRegistration.FilePath[2] = _dfs2FileIn.FilePath;
                UpdateInitialDir(_dfs2FileIn.FilePath);
                updateComboBox_Path(filepath, 1);
                // The log is written next to the grid file and named after it.
                _logfile.Open(filepath, textBox_Dfs23NameIn.Text, "Log file created by Shape_plus_dfs23_to_dfs0.exe");
                _logfile.WriteLine("Dfs2/dfs3 file name: " + textBox_Dfs23NameIn.Text);
                _logfile.WriteLine("File path: " + filepath);

                // k must be above 0, so a name such as "a.dfs2" gives k=1 and ext ".dfs2", while a
                // bare ".dfs2" is rejected.
                int k = textBox_Dfs23NameIn.Text.LastIndexOf('.');
                bool okFile = k > 0;
                okOpen = "";
                if (okFile)
                {
                    string ext = textBox_Dfs23NameIn.Text.Substring(k);
                    if (ext.Equals(".dfs2", StringComparison.OrdinalIgnoreCase))
                    {
                        _dfs2FileIn.FileName = textBox_Dfs23NameIn.Text;
                        _dfs2FileIn.FilePath = filepath;
                        _dfs2FileIn.ReadHeader(true, false);
                        if (_dfs2FileIn.OkHeader)
                        {
                            textBox_Dfs23ProjIn.Text = _dfs2FileIn.ProjName;
                            // Switching to a dfs2 clears the layer checkbox and disables the layer
                            // group.
                            checkBox_layerIndex.Checked = false;
                            groupBox_layerIndex.Enabled = false;
                            okOpen = "Input dfs2 file read successfully";
                            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                        }
                        else
                        {
                            textBox_Dfs23ProjIn.Text = "";
                            okOpen = "Input dfs2 file not read";
                            toolStripProgressBar1.Value = 0;
                        }
                        // Marks dfs3 inactive so later OkHeader tests take the dfs2 path.
                        _dfs3FileIn.OkHeader = false;
                    }
                    else if (ext.Equals(".dfs3", StringComparison.OrdinalIgnoreCase))
                    {
                        _dfs3FileIn.FileName = textBox_Dfs23NameIn.Text;
                        _dfs3FileIn.FilePath = filepath;
                        _dfs3FileIn.ReadHeader(true, false);
                        if (_dfs3FileIn.OkHeader)
                        {
                            textBox_Dfs23ProjIn.Text = _dfs3FileIn.ProjName;
                            groupBox_layerIndex.Enabled = true;
                            // Called while _okChanging is true, so it only fits the default layer
                            // index range to the new nZ; NumericUpDown clamps the value into that
                            // range.
                            comboBox_Convention_SelectedIndexChanged(null, null);
                            okOpen = "Input dfs3 file read successfully";
                            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                        }
                        else
                        {
                            textBox_Dfs23ProjIn.Text = "";
                            okOpen = "Input dfs3 file not read";
                            toolStripProgressBar1.Value = 0;
                        }
                        // The dfs3 header is copied so grid, time and item members of _dfs2FileIn
                        // serve both types; clearing OkHeader then marks dfs3 as active.
                        _dfs2FileIn.Copy(_dfs3FileIn);   //Convert it into a Dfs2
                        _dfs2FileIn.OkHeader = false;
                    }
                    else okFile = false;

                    if (_dfs2FileIn.OkHeader || _dfs3FileIn.OkHeader)
                    {
                        comboBox_Dfs23Item.Items.Clear();
                        comboBox_Dfs23Item.MaxDropDownItems = 10;
                        // Drop-down height is the item count plus one row for "All" when there are
                        // several items: nI=3 gives 4 rows, nI=1 gives 1, and 10 or more items
                        // give 10.
                        if (_dfs2FileIn.nI < 10) comboBox_Dfs23Item.MaxDropDownItems = _dfs2FileIn.nI + (_dfs2FileIn.nI > 1 ? 1 : 0);
                        for (int i = 0; i < _dfs2FileIn.nI; i++)
                        {
                            comboBox_Dfs23Item.Items.Add(_dfs2FileIn.ListI[i]);
                        }
                        // "All" is added last, so for a single item SelectedIndex is also its item
                        // index kI.
                        comboBox_Dfs23Item.Items.Add("All");
                        comboBox_Dfs23Item.SelectedIndex = 0;
                    }
                }
                // Reached for a name without a usable dot or with another extension.
                if (!okFile)
                {
                    okOpen = "File must have a valid (dfs2 or dfs3) extension";
                    MessageBox.Show(okOpen, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    toolStripProgressBar1.Value = 0;
                }
                _logfile.WriteLine(okOpen);
                toolStripStatusLabel1.Text = okOpen;
            }
            else
            {
                _logfile.WriteLine("Canceled. Input dfs2/dfs3 file not entered.");
                toolStripStatusLabel1.Text = "";
                toolStripProgressBar1.Value = 0;
            }
            button_createDfs0.Enabled = textBox_ShpNameIn.Text.Length > 0 && textBox_Dfs23NameIn.Text.Length > 0;
            _logfile.Flush();
            _okChanging = false;
        }

        /// <summary>
        /// Runs the extraction: logs the settings, computes grid indexes, marks points inside the
        /// grid, reads station names and layer indexes, samples every item and time step, then
        /// writes the CSV and the dfs0 file or files.
        /// </summary>
        private void button_createDfs0_Click(object sender, EventArgs e)
        {
            _okEscPressed = false;
            tabControl1.Enabled = false;
            // All-items mode is detected by the combo text.
            bool allItems = comboBox_Dfs23Item.Text.Equals("All");
            toolStripProgressBar1.Value = 0;
            // Progress counts nT read steps plus either one step per station file or one for the
            // single file, per processed item. Example: nT=24, five stations in separate files,
            // "All" with nI=2 gives (24+5)*2=58.
            toolStripProgressBar1.Maximum = (_dfs2FileIn.nT + (checkBox_dfs0Name.Checked ? _nXYfs : 1)) * (allItems ? _dfs2FileIn.nI : 1);
            toolStripStatusLabel1.Text = "Creating dfs0 file";
            if (checkBox_dfs0Name.Checked) toolStripStatusLabel1.Text += "s";
            toolStripStatusLabel1.Text += " ...";
            // Lets the status text repaint before the long work starts.
            Application.DoEvents();

            _logfile.Open(_dfs2FileIn.FilePath, textBox_Dfs23NameIn.Text, "Log file created by Shape_plus_dfs23_to_dfs0");
            _logfile.WriteLine("Input shape file parameters:");
            _logfile.WriteLine(label_ShpNameIn.Text + " " + textBox_ShpNameIn.Text);
            _logfile.WriteLine(label_ShpPathIn.Text + " " + comboBox_ShpPathIn.Items[comboBox_ShpPathIn.SelectedIndex].ToString());
            _logfile.WriteLine(label_ShpProjIn.Text + " " + textBox_ShpProjIn.Text);
            _logfile.WriteLine(label_ShpRowsIn.Text + " " + textBox_ShpRowsIn.Text);
            _logfile.WriteLine(label_StationName.Text + " <" + comboBox_StationName.Items[comboBox_StationName.SelectedIndex].ToString() + ">");
            if (checkBox_dfs0Name.Checked)
            {
                _logfile.WriteLine(checkBox_dfs0Name.Text + " " + textBox_dfs0NameStart.Text + "<" + comboBox_dfs0Name.Items[comboBox_dfs0Name.SelectedIndex].ToString() + ">" + textBox_dfs0NameEnd.Text);
            }
            if (checkBox_layerIndex.Checked)
            {
                _logfile.WriteLine(checkBox_layerIndex.Text + " <" + comboBox_layerIndex.Items[comboBox_layerIndex.SelectedIndex].ToString() + ">");
            }
            _logfile.WriteLine("Input dfs2/dfs3 file parameters:");
            _logfile.WriteLine(label_Dfs23NameIn.Text + " " + textBox_Dfs23NameIn.Text);
            _logfile.WriteLine(label_Dfs23PathIn.Text + " " + comboBox_Dfs23PathIn.Items[comboBox_Dfs23PathIn.SelectedIndex].ToString());
            _logfile.WriteLine(label_Dfs23Item.Text + " " + comboBox_Dfs23Item.SelectedItem);
            _logfile.WriteLine(label_Dfs23ProjIn.Text + " " + textBox_Dfs23ProjIn.Text);
            _logfile.WriteLine("Spatial Interpolation:");
            _logfile.WriteLine(label_RM.Text + " " + comboBox_RM.Items[comboBox_RM.SelectedIndex].ToString());
            if (groupBox_layerIndex.Enabled)
            {
                _logfile.WriteLine(label_Convention.Text + " " + comboBox_Convention.Items[comboBox_Convention.SelectedIndex].ToString());
                _logfile.WriteLine(label_DefaultLayerIndex.Text + " " + numericUpDown_DefaultLayerIndex.Value.ToString());
            }
            _logfile.Flush();

            string str = "";
            // GetPointIndexes returns the number of points inside the grid, or -1 on failure or
            // refusal; anything below 1 stops here.
            if (GetPointIndexes() < 1)
            {
                _logfile.WriteLine("Processing aborted!");
                if (!_quietMode) _logfile.Display();
                tabControl1.Enabled = true;
                return;
            }

            // A point counts as inside when its indexes lie in 0..nX and 0..nY; points outside
            // keep NoDataValue in every output because the arrays start filled with it.
            bool[] okInside = new bool[_nXYfs];
            for (int i = 0; i < _nXYfs; i++)
            {
                okInside[i] = 0.0f <= _fsKX[i] && _fsKX[i] <= _dfs2FileIn.nX && 0.0f <= _fsKY[i] && _fsKY[i] <= _dfs2FileIn.nY;
            }

            string[][] header = GetFieldsFromShape();
            // With the top-based convention the entered index is turned into a bottom-based one:
            // nZ=10 and entry 1 (top) give 9.
            int KZdefault = (int)numericUpDown_DefaultLayerIndex.Value;
            if (comboBox_Convention.SelectedIndex == 1) KZdefault = _dfs3FileIn.nZ - KZdefault;
            // Every station starts on the default layer.
            int[] KZp = Math1D.Uniform(_nXYfs, KZdefault);
            // One-element placeholder for dfs2; for dfs3 it is resized to nZ and marks the layers
            // that at least one station uses.
            bool[] isKZused = new bool[1];
            if (_dfs3FileIn.OkHeader)
            {
                isKZused = new bool[_dfs3FileIn.nZ];
                if (checkBox_layerIndex.Checked)
                {
                    int k1 = 0;
                    int k2 = 0;
                    // k1 counts stations whose layer index was clamped into 0..nZ-1, k2 those
                    // whose field could not be parsed and keep the default.
                    for (int i = 0; i < _nXYfs; i++)
                    {
                        if (abortOnEscape()) return; 
                        string str1 = "Warning: At station " + header[0][i] + ", record (" + i.ToString() + "," + comboBox_layerIndex.SelectedIndex.ToString() + ")= " + header[2][i];
                        bool ok1 = true;
                        try
                        {
                            // When int.Parse throws, KZp[i] is never assigned and keeps the
                            // default layer.
                            KZp[i] = int.Parse(header[2][i]);
                            if (comboBox_Convention.SelectedIndex == 1) KZp[i] = _dfs3FileIn.nZ - KZp[i];
                            if (KZp[i] < 0)
                            {
                                KZp[i] = 0;
                                k1++;
                                ok1 = false;
                            }
                            else if (KZp[i] > _dfs3FileIn.nZ - 1)
                            {
                                KZp[i] = _dfs3FileIn.nZ - 1;
                                k1++;
                                ok1 = false;
                            }
                            // Built for every parsed value, but only logged when the index had to
                            // be clamped.
                            str1 += " out of range [" + numericUpDown_DefaultLayerIndex.Minimum.ToString() + "," + numericUpDown_DefaultLayerIndex.Maximum.ToString() + "] => Layer index set as ";
                        }
                        catch
                        {
                            str1 += " could not be parsed => Layer index set as the default value = ";
                            k2++;
                            ok1 = false;
                        }
                        // The logged value is bottom-based, so the message names the first
                        // convention.
                        if (!ok1) _logfile.WriteLine(str1 + KZp[i].ToString() + ", " + label_Convention.Text  + " " +comboBox_Convention.Items[0]);
                        isKZused[KZp[i]] = true;
                    }
                    // Any clamped or unparsed station triggers a summary and a Yes/No prompt; No
                    // ends the run.
                    if (k1 > 0 || k2 > 0)
                    {
                        string str1 = "From a total of " + _nXYfs.ToString() + " stations," + Environment.NewLine;
                        if (k1 > 0)
                        {
                            str1 += " " + k1.ToString() + " out of range [" + numericUpDown_DefaultLayerIndex.Minimum.ToString() + "," + numericUpDown_DefaultLayerIndex.Maximum.ToString() + "]";
                            str1 += k2 > 0 ? ", and" + Environment.NewLine : ".";
                        }
                        if (k2 > 0) str1 += " " + k2.ToString() + " could not be parsed.";
                        _logfile.WriteLine(str1);
                        _logfile.Flush();
                        str1 += Environment.NewLine + "See log file for details." + Environment.NewLine + "Do you want to continue the extraction?";
                        if (MessageBox.Show(str1, "Warning Message", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            _logfile.WriteLine("Extraction aborted by user.");
                            _logfile.Flush();
                            tabControl1.Enabled = true;
                            return;
                        }
                    }
                }
                else
                {
                    // Without per-station indexes only the default layer is marked as used.
                    isKZused[KZdefault] = true;
                }
            }

            // Registration is refreshed before deciding how many stations are written.
            _currentRegistration.VerifyCodeInFile();
            // Without full functionality and more than one station, only station 0 receives
            // values; all others stay NoDataValue.
            int nXYsave = _nXYfs > 1 && !_currentRegistration.OkFullFunctionality ? 1 : _nXYfs;
            List<float[,]> valuesDfs0 = new List<float[,]>();
            // ntk is the number of CSV data rows: nT per item, times items, times nZ for dfs3.
            // Example: nT=24, "All" with nI=3, nZ=5 gives 360 rows.
            int ntk = _dfs2FileIn.nT * (allItems ? _dfs2FileIn.nI : 1);
            if (!_dfs2FileIn.OkHeader) ntk *= _dfs3FileIn.nZ;
            // Stations by rows, prefilled with NoDataValue so skipped stations become empty CSV
            // cells.
            float[,] valuesCSV = Math2D.Uniform(_nXYfs, ntk, _dfs2FileIn.NoDataValue);
            // For each CSV row: its time step, item and layer; kkZ stays 0 for dfs2.
            int[] itk = new int[ntk], kkI = new int[ntk], kkZ = new int[ntk];
            int ntk1 = 0;
            string rootName = "";
            if (_dfs2FileIn.OkHeader)
            {
                _dfs2FileIn.ReadHeader(false, false);
                for (int jI = 0; jI < (allItems ? _dfs2FileIn.nI : 1); jI++)
                {
                    // In single-item mode the combo index is the item read.
                    _dfs2FileIn.kI = allItems ? jI : comboBox_Dfs23Item.SelectedIndex;
                    // One station-by-time matrix per item, appended to valuesDfs0 in item order.
                    float[,] valuesDfs0Proj = Math2D.Uniform(_nXYfs, _dfs2FileIn.nT, _dfs2FileIn.NoDataValue);
                    DateTime tStart = DateTime.Now;
                    for (int kT = 0; kT < _dfs2FileIn.nT; kT++)
                    {
                        if (abortOnEscape()) return;
                        string str1 = "Processing kI=" + (_dfs2FileIn.kI + 1).ToString("0") + (allItems ? "/" + _dfs2FileIn.nI.ToString("0") : "") + ", kT=" + (kT + 1).ToString("0") + "/" + _dfs2FileIn.nT.ToString("0");
                        // Remaining time is estimated from rows done (ntk1) out of ntk since
                        // tStart, which restarts for each item.
                        if (kT > 0) str1 += ". Remaining " + Math0D.GetRemainingTime(ntk1, ntk, tStart);
                        str1 += "...";
                        toolStripStatusLabel1.Text = str1;
                        Application.DoEvents();
                        _logfile.WriteLine(str1);

                        _dfs2FileIn.kT = kT;
                        _dfs2FileIn.ReadMatrix();
                        float[] valuesProj; //_nXYfs
                        // The grid is passed with its nY by nX size and the stations as fractional
                        // row (_fsKY) and column (_fsKX) indexes; the method chosen in comboBox_RM
                        // returns one value per station.
                        if (comboBox_RM.SelectedIndex == 0) valuesProj = Math2D.NearestNeighbor(_dfs2FileIn.Values,
                                _dfs2FileIn.nY, _dfs2FileIn.nX, 0.0f, 1.0f, 0.0f, 1.0f, _dfs2FileIn.NoDataValue,
                                _nXYfs, _fsKY, _fsKX, _dfs2FileIn.NoDataValue);
                        else valuesProj = Math2D.Bilinear(_dfs2FileIn.Values, _dfs2FileIn.nY, _dfs2FileIn.nX, 0.0f, 1.0f, 0.0f, 1.0f, _dfs2FileIn.NoDataValue,
                                _nXYfs, _fsKY, _fsKX, _dfs2FileIn.NoDataValue);

                        // Only the first nXYsave stations that lie inside the grid receive values.
                        for (int ip = 0; ip < nXYsave; ip++)
                        {
                            if (okInside[ip])
                            {
                                valuesDfs0Proj[ip, kT] = valuesProj[ip];
                                valuesCSV[ip, ntk1] = valuesProj[ip];
                            }
                        }

                        // Records which time step and item this CSV row belongs to.
                        itk[ntk1] = kT;
                        kkI[ntk1] = _dfs2FileIn.kI;
                        ntk1++;
                        toolStripProgressBar1.Value += 1;
                    }
                    valuesDfs0.Add(valuesDfs0Proj);
                }
                _dfs2FileIn.Close();
                // CSV and dfs0 base name: input name plus "_all" or the 1-based item number, e.g.
                // "grid.dfs2_2".
                rootName = _dfs2FileIn.FileName + "_" + (allItems ? "all" : (_dfs2FileIn.kI + 1).ToString());
                SaveValuesToCsv(rootName, header[0], KZp, kkI, itk, kkZ, valuesCSV, _dfs2FileIn.NoDataValue);
            }
            else
            {
                _dfs3FileIn.ReadHeader(false, false);
                for (int jI = 0; jI < (allItems ? _dfs2FileIn.nI : 1); jI++)
                {
                    // Both readers get the item index; _dfs2FileIn.kI is later used to look up the
                    // item quantity for the dfs0 files.
                    _dfs3FileIn.kI = _dfs2FileIn.kI = allItems ? jI : comboBox_Dfs23Item.SelectedIndex;
                    float[,] valuesDfs0Proj = Math2D.Uniform(_nXYfs, _dfs2FileIn.nT, _dfs2FileIn.NoDataValue);
                    DateTime tStart = DateTime.Now;
                    for (int kT = 0; kT < _dfs3FileIn.nT; kT++)
                    {
                        string str1 = "Processing kI=" + (_dfs2FileIn.kI + 1).ToString("0") + (allItems ? "/" + _dfs3FileIn.nI.ToString("0") : "") + ", kT=" + (kT + 1).ToString("0") + "/" + _dfs3FileIn.nT.ToString("0");
                        if (kT > 0) str1 += ". Remaining " + Math0D.GetRemainingTime(ntk1, ntk, tStart);
                        str1 += "...";
                        toolStripStatusLabel1.Text = str1;
                        _logfile.WriteLine(str1);
                        Application.DoEvents();
                        _dfs3FileIn.kT = kT;
                        // The time step is read with the default layer selected; each layer is
                        // then selected in turn through kZ and fetched with GetValues.
                        _dfs3FileIn.kZ = KZdefault;
                        _dfs3FileIn.ReadMatrix();
                        // Layers run from top (nZ-1) down to 0, so within one time step the CSV
                        // lists layers top first.
                        for (int kZ = _dfs3FileIn.nZ - 1; kZ >= 0; kZ--)
                        {
                            if (abortOnEscape()) return;
                            _dfs3FileIn.kZ = kZ;
                            _dfs3FileIn.GetValues();
                            float[] valuesProj; //_nXYfs
                            if (comboBox_RM.SelectedIndex == 0) valuesProj = Math2D.NearestNeighbor(_dfs3FileIn.Values,
                                    _dfs3FileIn.nY, _dfs3FileIn.nX, 0.0f, 1.0f, 0.0f, 1.0f, _dfs3FileIn.NoDataValue,
                                    _nXYfs, _fsKY, _fsKX, _dfs3FileIn.NoDataValue);
                            else valuesProj = Math2D.Bilinear(_dfs3FileIn.Values, _dfs3FileIn.nY, _dfs3FileIn.nX, 0.0f, 1.0f, 0.0f, 1.0f, _dfs3FileIn.NoDataValue,
                                    _nXYfs, _fsKY, _fsKX, _dfs3FileIn.NoDataValue);

                            for (int ip = 0; ip < nXYsave; ip++)
                            {
                                if (okInside[ip])
                                {
                                    // The dfs0 series takes only the value from the station's own
                                    // layer, while the CSV gets every layer.
                                    if (isKZused[kZ] && KZp[ip] == kZ) valuesDfs0Proj[ip, kT] = valuesProj[ip];
                                    valuesCSV[ip, ntk1] = valuesProj[ip];
                                }
                            }
                            itk[ntk1] = kT;
                            kkI[ntk1] = _dfs3FileIn.kI;
                            kkZ[ntk1] = kZ;
                            ntk1++;
                        }
                        // Advanced once per time step, not per layer, matching the nT term of the
                        // progress maximum.
                        toolStripProgressBar1.Value += 1;
                    }
                    valuesDfs0.Add(valuesDfs0Proj);
                }
                _dfs3FileIn.Close();
                rootName = _dfs3FileIn.FileName + "_" + (allItems ? "all" : (_dfs3FileIn.kI + 1).ToString());
                SaveValuesToCsv(rootName, header[0], KZp, kkI, itk, kkZ, valuesCSV, _dfs3FileIn.NoDataValue);
            }

            // 1-based counter added to output names; in all-items mode it also gives the item
            // index.
            int jk = 1;
            if (checkBox_dfs0Name.Checked)
            {
                foreach (float[,] values in valuesDfs0)
                {
                    // Resetting kI makes each file carry the quantity of its own item; in
                    // single-item mode kI stays on the selected item.
                    if (allItems) _dfs2FileIn.kI = jk - 1;
                    for (int i = 0; i < nXYsave; i++)
                    {
                        if (abortOnEscape()) return;
                        str = "Writing dfs0 file for station " + header[0][i] + " ...";
                        toolStripStatusLabel1.Text = str;
                        Application.DoEvents();
                        _logfile.WriteLine(str);
                        // Name is prefix + field value + suffix without extension + "_" + jk, and
                        // ".dfs0" is added later; prefix "st_", field "A1", suffix ".dfs0", jk 1
                        // give "st_A1_1.dfs0".
                        SaveDfs0ValuesToDfs0(textBox_dfs0NameStart.Text + header[1][i] + Path.GetFileNameWithoutExtension(textBox_dfs0NameEnd.Text) + "_" + jk,
                                         header[0], values, _dfs2FileIn.NoDataValue, i);
                        toolStripProgressBar1.Value += 1;
                    }
                    jk++;
                    toolStripStatusLabel1.Text = nXYsave.ToString("0") + " dfs0 files created.";
                }
            }
            else
            {
                foreach (float[,] values in valuesDfs0)
                {
                    if (allItems) _dfs2FileIn.kI = jk - 1;
                    if (abortOnEscape()) return;
                    str = "Writing dfs0 file ...";
                    toolStripStatusLabel1.Text = str;
                    Application.DoEvents();
                    // One file per item holding every station as an item, e.g.
                    // "grid.dfs2_all_1.dfs0".
                    if (_dfs2FileIn.OkHeader) SaveDfs0ValuesToDfs0(rootName + "_" + jk,
                                             header[0], values, _dfs2FileIn.NoDataValue);
                    else SaveDfs0ValuesToDfs0(rootName + "_" + jk,
                                             header[0], values, _dfs3FileIn.NoDataValue);
                    jk++;
                    toolStripProgressBar1.Value += 1;
                    toolStripStatusLabel1.Text = "dfs0 file created.";
                }
            }
            // Shown when stations were left out because of the functionality limit.
            if (nXYsave < _nXYfs)
            {
                MessageBox.Show("Only the first " + _nMaxFree.ToString("0") + " station data is saved.", "Trial version notification",
                                         MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (!_quietMode) _logfile.Display();
            tabControl1.Enabled = true;
            // Counted only for runs that reached the end.
            _UT.nExecutions++;
        }

        /// <summary>
        /// Reopens the shape file, so an earlier reprojection is discarded, decides whether to
        /// reproject, and turns each point into fractional grid indexes using the grid origin,
        /// rotation and cell size. Returns the number of points inside the grid, or -1 when the
        /// file fails to open or the user declines to go on.
        /// </summary>
        private int GetPointIndexes()
        {
            bool okShp = OpenShapeFile();
            if (!okShp) return -1;

            // True when either projection box is empty, the dfs projection type is undefined, or
            // the dfs projection is "NON-UTM"; the points are then used as they are and shifted
            // half a cell.
            bool reprojectBySettingMapInfo = !(textBox_ShpProjIn.Text.Length != 0 && textBox_Dfs23ProjIn.Text.Length != 0 && _dfs2FileIn.projectionType != ProjectionType.Undefined)
                || _dfs2FileIn.ProjName.Equals("NON-UTM", StringComparison.OrdinalIgnoreCase);
            if (reprojectBySettingMapInfo) _logfile.WriteLine("Unknown projection case => No reprojection of the points.");

            // Treated as equal when the dfs projection name matches the shape's projection name or
            // its ESRI string.
            bool okSameProjection = !reprojectBySettingMapInfo && (_dfs2FileIn.ProjName.Equals(textBox_ShpProjIn.Text, StringComparison.OrdinalIgnoreCase) || _dfs2FileIn.ProjName.Equals(_fs.Projection.ToEsriString(), StringComparison.OrdinalIgnoreCase));
            if (okSameProjection) _logfile.WriteLine("Shape file projection assumed equal as projection in output dfs file grid => No reprojections of the points.");
            else
            {
                if (!reprojectBySettingMapInfo)
                {
                    _logfile.WriteLine("Shape file projection assumed different from projection in output dfs file grid => Points reprojected to dfs projection.");
                    // Without reprojection support the user may continue as if the projections
                    // matched, or stop with -1.
                    if (!_fs.CanReproject)
                    {
                        string str = ".CanReproject = false, which indicates that DotSpatial.Projections is not loaded.";
                        _logfile.WriteLine("Error: " + str);
                        if (MessageBox.Show(str + Environment.NewLine + "Do you still want to continue the processing as equal projections?"
                            , "Warning Message", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return -1;
                    }
                    else
                    {
                        // The dfs projection string becomes the target; the feature set is
                        // reprojected in place and the coordinates are read again.
                        ProjectionInfo dfsProjection = ProjectionInfo.FromEsriString(_dfs2FileIn.ProjName);
                        _fs.Reproject(dfsProjection);
                        GetCoordinatesFromShape();
                    }
                }
            }

            _fsKX = new float[_nXYfs];
            _fsKY = new float[_nXYfs];
            int np1 = 0;
            // Points up to 0.1 cell outside the edge still count as inside.
            float toll = 0.1f;
            _logfile.WriteLine("Dfs2/dfs3 Origin");
            _logfile.WriteLine("Easting: " + _dfs2FileIn.Easting.ToString());
            _logfile.WriteLine("Northing: " + _dfs2FileIn.Northing.ToString());
            _logfile.WriteLine("List of point coordinates in dfs projection and equivalent gridcell indexes:");
            _logfile.WriteLine("Point Index, Easting, Northing, x, y, kx, ky");
            for (int ip = 0; ip < _nXYfs; ip++)
            {
                // Offset of the point from the grid origin in map units.
                double x = _fsX[ip] - _dfs2FileIn.Easting;
                double y = _fsY[ip] - _dfs2FileIn.Northing;
                // Rotation is stored in degrees and converted to radians.
                double theta = _dfs2FileIn.Rotation / 180 * Math.PI;
                double cosTheta = Math.Cos(theta);
                double sinTheta = Math.Sin(theta);
                // Rotates the offset into grid axes; at theta=0 it is unchanged, at 90 degrees
                // xRot=-y and yRot=x.
                double xRot = x * cosTheta - y * sinTheta;   //Dfs_Origin to Node -> South-west of Dfs_Origin
                double yRot = y * cosTheta + x * sinTheta;
                // Dividing by the cell size gives a fractional column. Example: Easting 1000, dX
                // 100, point x 1250, no rotation gives 2.5, or 2.0 with the half-cell shift.
                _fsKX[ip] = (float)(xRot / _dfs2FileIn.dX - (reprojectBySettingMapInfo ? 0.5 : 0));
                _fsKY[ip] = (float)(yRot / _dfs2FileIn.dY - (reprojectBySettingMapInfo ? 0.5 : 0));
                _logfile.WriteLine(ip.ToString("0") + ", " + _fsX[ip].ToString("0.00") + ", " + _fsY[ip].ToString("0.00") + ", "
                + xRot.ToString("0.00") + ", " + yRot.ToString("0.00") + ", " + _fsKX[ip].ToString("0.00") + ", " + _fsKY[ip].ToString("0.00"));
                // The inside count uses 0..n-1 widened by the tolerance on both ends.
                if (0.0f <= _fsKX[ip] + toll && _fsKX[ip] <= _dfs2FileIn.nX - 1 + toll
                 && 0.0f <= _fsKY[ip] + toll && _fsKY[ip] <= _dfs2FileIn.nY - 1 + toll) np1++;
            }
            string okMessage = "Number of points inside the grid area = " + np1.ToString() + " out of " + _nXYfs.ToString();
            // None inside is an error and returns 0, which the caller treats as abort; fewer than
            // half inside asks the user (No gives -1); otherwise the shortfall is only logged.
            // With 10 points, 4 inside asks and 6 inside only warns.
            if (np1 < _nXYfs)
            {
                if (np1 == 0)
                {
                    okMessage = "Error: " + okMessage + ".";
                    _logfile.WriteLine(okMessage);
                    MessageBox.Show(okMessage + Environment.NewLine + "Processing aborted!", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    _logfile.WriteLine("Warning: " + okMessage);
                    if (np1 < 0.5 * _nXYfs)
                    {
                        if (MessageBox.Show(okMessage + Environment.NewLine + "Do you still want to continue the processing?"
                                            , "Warning Message", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) np1 = -1;
                    }
                }
            }
            else
            {
                _logfile.WriteLine(okMessage);
            }
            return np1;
        }

        /// <summary>
        /// Writes the CSV into the grid file folder: a row of grid indexes per station, a row of
        /// column names, then one row per time step, item and (for dfs3) layer. Returns false after
        /// logging when any step throws.
        /// </summary>
        private bool SaveValuesToCsv(string rootName, string[] header, int[] KZp, int[] KI, int[] KT, int[] KZ, float[,] valuesCSV, float NoData0)
        {
            string filename = rootName + ".csv";
            string str = "Writing " + filename + " ...";
            _logfile.WriteLine(str);
            toolStripStatusLabel1.Text = str;
            Application.DoEvents();

            try
            {
                StreamWriter writer = new StreamWriter(Path.Combine(_dfs2FileIn.FilePath, filename), false);

                // Leading commas line the index row up with the station columns: three blanks plus
                // the label fill kT, Date, kI, Item, and one more blank covers kZ for dfs3.
                str = ",,," + (_dfs2FileIn.OkHeader ? "" : ",") + "(kx;ky" + (_dfs2FileIn.OkHeader ? "" : ";kz") + ")->";
                for (int i = 0; i < header.Length; i++)
                {
                    // Nearest Neighbor shows whole indexes; Bilinear shows two invariant-culture
                    // decimals.
                    string kx = comboBox_RM.SelectedIndex == 0 ? Math.Round(_fsKX[i]).ToString("0") : Math.Round(_fsKX[i], 2).ToString("0.00", CultureInfo.InvariantCulture);
                    string ky = comboBox_RM.SelectedIndex == 0 ? Math.Round(_fsKY[i]).ToString("0") : Math.Round(_fsKY[i], 2).ToString("0.00", CultureInfo.InvariantCulture);
                    str += ",(" + kx + ";" + ky + (_dfs2FileIn.OkHeader ? "" :";" + KZp[i]) + ")";
                }
                writer.WriteLine(str);

                str = "kT,Date,kI,Item" + (_dfs2FileIn.OkHeader ? "" : ",kZ");
                for (int i = 0; i < header.Length; i++)
                {
                    // Commas in station names become semicolons so the CSV columns stay aligned.
                    str += "," + header[i].Replace(',', ';');
                }
                writer.WriteLine(str);
                for (int i = 0; i < KT.Length; i++)
                {
                    int kt = KT[i];
                    int kI = KI[i];
                    int kZ = KZ[i];
                    // Dates use the current culture while the values use the invariant culture.
                    str = kt + "," + _dfs2FileIn.T[kt].ToString(CultureInfo.CurrentCulture) + "," + kI + "," + _dfs2FileIn.ListI[kI].Replace(',', ';');
                    if (!_dfs2FileIn.OkHeader) str += "," + kZ;
                    for (int j = 0; j < header.Length; j++)
                    {
                        str += ",";
                        // NoData cells are left empty.
                        if (valuesCSV[j, i] != NoData0) str += valuesCSV[j, i].ToString(CultureInfo.InvariantCulture);
                    }
                    writer.WriteLine(str);
                }
                writer.Close();

                string q = '"'.ToString();
                // Outside quiet mode the file is opened in the external program named in this
                // call.
                if (!_quietMode) Process.Start("excel", q + Path.Combine(_dfs2FileIn.FilePath, filename) + q);
            }
            catch
            {
                _logfile.WriteLine("  not written.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one dfs0 file with one item per station, using the input time axis and the
        /// quantity of the current item kI. Values equal to NoData0 are stored as the dfs0
        /// NoDataValue.
        /// </summary>
        private bool SaveDfs0ValuesToDfs0(string rootName, string[] header, float[,] valuesDfs0, float NoData0)
        {
            _dfs0FileOut.FileName = rootName + ".dfs0";
            _dfs0FileOut.FilePath = _dfs2FileIn.FilePath;
            string str = "Writing " + _dfs0FileOut.FileName + " ...";
            _logfile.WriteLine(str);
            toolStripStatusLabel1.Text = str;
            Application.DoEvents();

            _dfs0FileOut.nT = _dfs2FileIn.nT;
            // Times are given in seconds from 0 on an equidistant calendar axis with the input
            // step.
            _dfs0FileOut.T0 = 0;
            _dfs0FileOut.T = _dfs2FileIn.T;
            _dfs0FileOut.TUnit = eumUnit.eumUsec;
            _dfs0FileOut.dT = _dfs2FileIn.dT;
            _dfs0FileOut.TType = TimeAxisType.CalendarEquidistant;
            // One item per station, including stations left as NoData.
            _dfs0FileOut.nI = header.Length;
            _dfs0FileOut.NameI = new string[_dfs0FileOut.nI];
            _dfs0FileOut.QuantityI = new eumQuantity[_dfs0FileOut.nI];
            _dfs0FileOut.DataValueTypeI = new DataValueType[_dfs0FileOut.nI];
            for (int i = 0; i < _dfs0FileOut.nI; i++)
            {
                // An empty or null station name becomes "Item i", e.g. "Item 3".
                _dfs0FileOut.NameI[i] = header[i] is null || header[i] == "" ? "Item " + i.ToString() : header[i];
                _dfs0FileOut.QuantityI[i] = _dfs2FileIn.QuantityI[_dfs2FileIn.kI];
                _dfs0FileOut.DataValueTypeI[i] = DataValueType.Instantaneous;
            }

            _dfs0FileOut.CreateEmptyFile(rootName, "Shape_plus_dfs23_to_dfs0", 1, true);

            _dfs0FileOut.OkDouble = false;
            _dfs0FileOut.OkValues = true;
            _dfs0FileOut.Values = new float[_dfs0FileOut.nI, _dfs0FileOut.nT];
            for (int i = 0; i < _dfs0FileOut.nI; i++)
                for (int j = 0; j < _dfs0FileOut.nT; j++)
                {
                    // valuesDfs0 is stations by time, so [i, j] maps directly onto item i, step j.
                    _dfs0FileOut.Values[i, j] = valuesDfs0[i, j] != NoData0 ? valuesDfs0[i, j] : _dfs0FileOut.NoDataValue;
                }

            _dfs0FileOut.WriteMatrix(_currentRegistration.OkFullFunctionality, _dfs0FileOut.nI, 1);
            _dfs0FileOut.Dfs0File.Close();
            return true;
        }

        /// <summary>
        /// Same as the overload above but writes only station kr as the file's single item.
        /// </summary>
        private bool SaveDfs0ValuesToDfs0(string rootName, string[] header, float[,] valuesDfs0, float NoData0, int kr)
        {
            _dfs0FileOut.FileName = rootName + ".dfs0";
            _dfs0FileOut.FilePath = _dfs2FileIn.FilePath;
            string str = "Writing " + _dfs0FileOut.FileName + " ...";
            _logfile.WriteLine(str);
            toolStripStatusLabel1.Text = str;
            Application.DoEvents();

            _dfs0FileOut.nT = _dfs2FileIn.nT;
            _dfs0FileOut.T0 = 0;
            _dfs0FileOut.T = _dfs2FileIn.T;
            _dfs0FileOut.TUnit = eumUnit.eumUsec;
            _dfs0FileOut.dT = _dfs2FileIn.dT;
            _dfs0FileOut.TType = TimeAxisType.CalendarEquidistant;
            _dfs0FileOut.nI = 1;
            _dfs0FileOut.NameI = new string[_dfs0FileOut.nI];
            _dfs0FileOut.QuantityI = new eumQuantity[_dfs0FileOut.nI];
            _dfs0FileOut.DataValueTypeI = new DataValueType[_dfs0FileOut.nI];
            _dfs0FileOut.NameI[0] = header[kr] is null || header[kr] == "" ? "Item " + kr.ToString() : header[kr];
            _dfs0FileOut.QuantityI[0] = _dfs2FileIn.QuantityI[_dfs2FileIn.kI];
            _dfs0FileOut.DataValueTypeI[0] = DataValueType.Instantaneous;

            _dfs0FileOut.CreateEmptyFile(rootName, "Shape_plus_dfs23_to_dfs0", 1, true);

            _dfs0FileOut.OkDouble = false;
            _dfs0FileOut.OkValues = true;
            _dfs0FileOut.Values = new float[_dfs0FileOut.nI, _dfs0FileOut.nT];
            for (int j = 0; j < _dfs0FileOut.nT; j++)
            {
                // Only row kr of the station-by-time matrix is copied.
                _dfs0FileOut.Values[0, j] = valuesDfs0[kr, j] != NoData0 ? valuesDfs0[kr, j] : _dfs0FileOut.NoDataValue;
            }

            _dfs0FileOut.WriteMatrix(_currentRegistration.OkFullFunctionality, _dfs0FileOut.nI, 1);
            _dfs0FileOut.Dfs0File.Close();
            return true;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs clears progress and status.
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = "";
        }

        /// <summary>
        /// Uses sDir only for dialogs whose folder is still empty.
        /// </summary>
        private void UpdateInitialDir(string sDir)
        {
            if (!string.IsNullOrEmpty(sDir))
            {
                if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0) openFileDialog_ShpFileIn.InitialDirectory = sDir;
                if (openFileDialog_Dfs23FileIn.InitialDirectory.Length == 0) openFileDialog_Dfs23FileIn.InitialDirectory = sDir;
            }
        }

        /// <summary>
        /// A path picked by the user clears the file name and opens the dialog in that folder;
        /// refills done by code are muted by _okChanging.
        /// </summary>
        private void comboBox_ShpPathIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                textBox_ShpNameIn.Text = "";
                button_ShpFileIn_Click(null, null);
            }
        }

        private void comboBox_Dfs23PathIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                textBox_Dfs23NameIn.Text = "";
                button_Dfs23FileIn_Click(null, null);
            }
        }

        private void comboBox_RM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_RM.SelectedIndex == 0)
            {
                textBox_RM_Description.Text = "Note: The Nearest Neighbor Method copies the existing values of neighbor cells. Thus, this method is recommended when the values are discrete.  An example is when the values represent classification codes.";
            }
            else if (comboBox_RM.SelectedIndex == 1)
            {
                textBox_RM_Description.Text = "Note: The Bilinear Method uses a quadratic interpolation (linear in both directions) from the values of neighbor cells. Thus, this method is recommended when the values vary continuously. ";
            }
        }

        /// <summary>
        /// The button text becomes plural when one file per station is written.
        /// </summary>
        private void checkBox_dfs0Name_CheckedChanged(object sender, EventArgs e)
        {
            button_createDfs0.Text = "Create the dfs0 file";
            if (checkBox_dfs0Name.Checked) button_createDfs0.Text += "s";
        }

        private void comboBox_dfs0Name_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a name column by hand also ticks the per-station file checkbox.
            if (!_okChanging) checkBox_dfs0Name.Checked = true;
        }

        private void comboBox_layerIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a layer column by hand also ticks the layer checkbox.
            if (!_okChanging) checkBox_layerIndex.Checked = true;
        }

        /// <summary>
        /// Switching convention converts the default index between bottom-based 0..nZ-1 and
        /// top-based 1..nZ with nZ minus value: nZ=10 and 3 become 7. The new value is computed
        /// before the range changes, because changing the range clamps the value.
        /// </summary>
        private void comboBox_Convention_SelectedIndexChanged(object sender, EventArgs e)
        {
            decimal ValueChange = 0;
            if (!_okChanging)
            {
                ValueChange = _dfs3FileIn.nZ - numericUpDown_DefaultLayerIndex.Value;
            }

            if (comboBox_Convention.SelectedIndex == 0)
            {
                numericUpDown_DefaultLayerIndex.Minimum = 0;
                numericUpDown_DefaultLayerIndex.Maximum = _dfs3FileIn.nZ - 1;
            }
            else
            {
                numericUpDown_DefaultLayerIndex.Minimum = 1;
                numericUpDown_DefaultLayerIndex.Maximum = _dfs3FileIn.nZ;
            }

            if (!_okChanging)
            {
                numericUpDown_DefaultLayerIndex.Value = ValueChange;
            }
        }

        private void checkBox_layerIndex_CheckedChanged(object sender, EventArgs e)
        {
            // FilterIndex is 1-based, so checked selects the dfs3 filter and unchecked the dfs2
            // filter.
            openFileDialog_Dfs23FileIn.FilterIndex = checkBox_layerIndex.Checked ? 2 : 1;
        }

        private void FormShape_plus_dfs23_to_dfs0_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On closing, the log and both readers are closed and the usage count is recorded.
            _logfile.Close(false);
            _dfs2FileIn.Close();
            _dfs3FileIn.Close();
            _UT.Record();
        }

        /// <summary>
        /// When Escape was pressed, restores the tab control, logs the abort and closes every file,
        /// then returns true so the caller returns at once. The flag is cleared only when the next
        /// run starts.
        /// </summary>
        private bool abortOnEscape()
        {
            if (_okEscPressed)
            {
                toolStripStatusLabel1.Text = "Process aborted by user...";
                tabControl1.Enabled = true;
                _logfile.WriteLine("Process aborted by user...");
                CloseFiles();
                return true;
            }
            else return false;
        }

        private void CloseFiles()
        {
            _dfs2FileIn.Close();
            _dfs3FileIn.Close();
            _dfs0FileOut.Close();
        }

        private void FormShape_plus_dfs23_to_dfs0_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // KeyPreview lets the form see Escape first; keys get through during the
                // Application.DoEvents calls in the loops.
                _okEscPressed = true;
            }
        }
    }
}
