/*
 * Merges every report file that matches a wildcard in one directory into a single output file, and
 * writes a companion error log of the checks run along the way. The generate handler reads all
 * matching files into one shared in-memory line list. Optional passes then run in a fixed order
 * over that same list: empty-file check, CSV check, double optimization, exclusion list and
 * magnitude limit. Passes do not delete lines; they mark them by prefixing '!', '%' or '§'. A
 * later pass therefore sees the marks left by earlier ones. Only the final write loop drops marked
 * lines, while progress is echoed to the output text box and the status label.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace AavsoReportGenerator
{
    /// <summary>
    /// Form whose controls hold every input of a run: directory, wildcard, output name, exclusion
    /// file name, magnitude limit, and the check boxes that switch each pass on.
    /// </summary>
    public class AavsoReportGenerator : System.Windows.Forms.Form
    {
        private Button btnGenerate;
        private Label label1;
        private TextBox txtFilename;
        private TextBox txtOutput;
        private TextBox txtDirectory;
        private Label label2;
        private Button btnSelect;
        private Label label3;
        private TextBox txtWildcard;
        private Label label4;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Each of these check boxes enables one pass in btnGenerate_Click, and all of them start
        /// checked in InitializeComponent.
        /// </summary>
        private CheckBox checkBox_EmptyAAVSO;
        private CheckBox checkBox_CSVerrors;
        private CheckBox checkBox_doubleoptimization;
        private CheckBox checkBox_useExclusionList;
        private TextBox textBox_ExclusionFile;
        private Label label5;
        private CheckBox checkBox_WriteToExclusionFiles;
        /// <summary>
        /// Parsed with the invariant culture only when the magnitude pass runs, so it needs a dot
        /// as decimal separator; text that does not parse ends the run in the catch block.
        /// </summary>
        private TextBox textBox_MagnitudeError;
        private CheckBox checkBox_EliminateMagnitudeError;
        /// <summary>
        /// Shows orange while a run is in progress, green with the elapsed seconds when it
        /// finishes, and red after an exception.
        /// </summary>
        private Label label_Status;
        /// <summary>
        /// Container that owns toolTip1, because the tooltip is created with it, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before any handler, since every handler reads the controls
        /// it creates.
        /// </summary>
        public AavsoReportGenerator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the folder browser at the path currently typed in the directory box; only an OK
        /// result replaces that text, and a cancel leaves it unchanged.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDlg = new FolderBrowserDialog();

            folderDlg.SelectedPath = txtDirectory.Text;
            folderDlg.ShowNewFolderButton = true;
            folderDlg.Description = "Select folder with AAVSO report files";
            // Show the FolderBrowserDialog.
            DialogResult result = folderDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtDirectory.Text = folderDlg.SelectedPath;
            }
        }

        /// <summary>
        /// Runs the whole merge synchronously on the UI thread: reads all report files into al,
        /// runs each enabled pass over al in order, then writes the unmarked lines to the output
        /// file and logs findings to the error file.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Any exception from file access, indexing or number parsing anywhere below jumps to
            // the catch block, which reports it and stops the run.
            try
            {
                // Start counting time
                DateTime startTime = DateTime.Now;
                label_Status.Text = "Processing...";
                label_Status.ForeColor = Color.Orange;
                // Refresh repaints the label immediately; without it the new text would not appear
                // until the handler returns, because the UI thread is busy with the merge.
                label_Status.Refresh();

                txtOutput.AppendText("Generating mass AAVSO report from multiple AAVSO reports.");
                txtOutput.AppendText(Environment.NewLine);
                // Declared here so the elapsed time is computed once at the end, whichever branch
                // below is taken.
                DateTime stopTime;
                double elapsed;
                
                // Check if directory exists
                if (Directory.Exists(txtDirectory.Text))
                {
                    txtOutput.AppendText("Directory Exists\n");

                    // Look for all AAVSO report files in directory
                    string[] files = Directory.GetFiles(txtDirectory.Text, txtWildcard.Text, SearchOption.TopDirectoryOnly);
                    // CSV files are found with a fixed pattern, independent of the wildcard box,
                    // and are read only by the CSV pass.
                    string[] csvfiles = Directory.GetFiles(txtDirectory.Text, "CsvReport*.csv", SearchOption.TopDirectoryOnly);

                    // Check we found any...
                    txtOutput.AppendText("AAVSO Report files found: " + files.Length.ToString() + "\n");
                    txtOutput.AppendText(Environment.NewLine);
                    // With no matching files, nothing is opened or written, yet the status still
                    // turns green with the elapsed time.
                    if (files.Length != 0)
                    {
                        // Yes
                        // Create filename of AAVSO report
                        string outputfilename = Path.Combine(txtDirectory.Text, txtFilename.Text);

                        // Check if file exists...
                        if (File.Exists(outputfilename))
                        {
                            // Rename supplied AAVSO report filename because it exists already
                            outputfilename = Path.Combine(txtDirectory.Text, Path.GetFileNameWithoutExtension(outputfilename) + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + ".txt");
                            // The renamed path appends year, month, day, hour, minute, second and
                            // millisecond without zero padding, and always ends in .txt, whatever
                            // extension the supplied name had.
                            txtOutput.AppendText("Supplied AAVSO report filename already exists.  Renaming to: " + outputfilename);
                            txtOutput.AppendText(Environment.NewLine);
                        }

                        // Create output file
                        txtOutput.AppendText("Generating output file: " + outputfilename);
                        txtOutput.AppendText(Environment.NewLine);
                        // Opened with append set to true, so an existing file at this path is
                        // extended rather than overwritten.
                        StreamWriter writer = new StreamWriter(outputfilename, true);



                        // Open errors file, too
                        string outputerrorfilename = Path.Combine(txtDirectory.Text, Path.GetFileNameWithoutExtension(txtFilename.Text) + "error.txt");
                        // The error file name comes from the supplied name, not the renamed one,
                        // and is opened for append, so repeated runs add sections to the same
                        // file; for example, AavsoMassReport.txt gives AavsoMassReporterror.txt.
                        StreamWriter errorwriter = new StreamWriter(outputerrorfilename, true);

                        // Create AAVSO report lines arraylist
                        // Perform typical checks while merging the AAVSO report files
                        ArrayList al = new ArrayList();
                        txtOutput.AppendText("Checking Empty AAVSO files:");
                        txtOutput.AppendText(Environment.NewLine);
                        errorwriter.WriteLine("===========================");
                        errorwriter.WriteLine("Checking Empty AAVSO files:");
                        errorwriter.WriteLine("===========================");
                        // Files are taken in the order Directory.GetFiles returns them, which the
                        // library does not guarantee; whichever file comes first supplies the
                        // header block.
                        for (int i = 0; i < files.Length; i++)
                        {
                            txtOutput.AppendText("Processing file: " + files[i]);
                            txtOutput.AppendText(Environment.NewLine);
                            StreamReader reader = new StreamReader(files[i]);
                            string line;
                            // A file with no non-blank lines leaves bak at this value, whose first
                            // character is not '#', so such a file is not reported by the empty
                            // check.
                            string bak = "abc";
                            while ((line = reader.ReadLine()) != null)
                            {
                                // Blank lines are skipped before any Substring(0, 1) call below,
                                // because that call throws on an empty string.
                                if (String.IsNullOrWhiteSpace(line))
                                    continue; // Skip empty lines
                                // Every non-blank line of the first file is kept, including its
                                // '#' header lines. Later files contribute only lines that do not
                                // start with '#', so the merged list holds a single header block.
                                if (i == 0) //Put also header line from first file in list
                                {
                                    al.Add(line);
                                    txtOutput.AppendText(line);
                                    txtOutput.AppendText(Environment.NewLine);
                                }
                                else
                                {
                                    if (line.Substring(0, 1) != "#")
                                    {
                                        // Do not take header files of AAVSO report
                                        al.Add(line);
                                        txtOutput.AppendText(line);
                                        txtOutput.AppendText(Environment.NewLine);
                                    }
                                }
                                // bak ends up as the last non-blank line of the file. If that line
                                // starts with '#', the file had no data lines after its header,
                                // and the check below logs it as empty.
                                bak = line;
                            }

                            // Check for emtpy AAVSO files
                            if(checkBox_EmptyAAVSO.Checked)
                                if (bak.Substring(0, 1) == "#")
                                    errorwriter.WriteLine("AAVSO EMPTY: " + Path.GetFileName(files[i]));
                            reader.Close();
                            reader.Dispose();
                            reader = null;
                        }


                        // Check CSV files for errors...
                        if (checkBox_CSVerrors.Checked)
                        {
                            txtOutput.AppendText("Checking CSV files:");
                            txtOutput.AppendText(Environment.NewLine);
                            errorwriter.WriteLine("===================");
                            errorwriter.WriteLine("Checking CSV files:");
                            errorwriter.WriteLine("===================");
                            // Each CSV file is scanned line by line, and only rows flagged as
                            // failed are echoed and logged.
                            for (int i = 0; i < csvfiles.Length; i++)
                            {
                                StreamReader reader = new StreamReader(csvfiles[i]);
                                string line;
                                while ((line = reader.ReadLine()) != null)
                                {
                                    // Lines whose first space-separated word equals this literal
                                    // are skipped before the line is split on commas.
                                    string firstsubstring = line.Split(' ')[0];
                                    if(firstsubstring != "LesvePhotometry")
                                    {
                                        string[] eachcsvfield = line.Split(',');
                                        // The column-header row, whose first field is FileName, is
                                        // not checked.
                                        if (eachcsvfield[0] != "FileName")
                                        {
                                            // Length > 32 guarantees that index 32 exists, needing
                                            // at least 33 fields. A row with "NOK" in field 20 is
                                            // logged as fields 0, 1 and 32 joined by colons.
                                            if (eachcsvfield.Length > 32 && eachcsvfield[20] == "NOK")
                                            {
                                                string fieldsresult = eachcsvfield[0] + ":" + eachcsvfield[1] + ":" + eachcsvfield[32];
                                                txtOutput.AppendText(fieldsresult);
                                                txtOutput.AppendText(Environment.NewLine);
                                                errorwriter.WriteLine(fieldsresult);
                                            }
                                        }
                                    }
                                }
                                reader.Close();
                                reader.Dispose();
                                reader = null;
                            }
                        }

                        
                        
                        // Perform double optimization, if requested
                        if (checkBox_doubleoptimization.Checked)
                        {
                            txtOutput.AppendText("Perform Double Optimization:");
                            txtOutput.AppendText(Environment.NewLine);
                            errorwriter.WriteLine("============================");
                            errorwriter.WriteLine("Perform Double Optimization:");
                            errorwriter.WriteLine("============================");
                            // Collects the first field of every line found to have duplicates,
                            // possibly with the same name several times; the logging loop below
                            // uses it to pick which lines to report.
                            ArrayList doubleobject = new ArrayList();
                            for (int i = 0; i < al.Count; i++)
                            {
                                txtOutput.AppendText("Loop: " + i.ToString());
                                txtOutput.AppendText(Environment.NewLine);
                                // '#' header lines are never grouped. A line that is already
                                // marked has '!' in field 0, so it no longer matches any other
                                // line in the counting or comparing loops.
                                if (al[i].ToString().Substring(0, 1) != "#")
                                {
                                    string[] data = al[i].ToString().Split(',');
                                    // doubleall counts the lines that share field 0 and field 4
                                    // with line i, line i itself included. Because &&
                                    // short-circuits, a line with fewer than five fields only
                                    // throws here when its field 0 matches.
                                    int doubleall = 0;
                                    for (int j = 0; j < al.Count; j++)
                                    {
                                        string[] doubleoptdata = al[j].ToString().Split(',');
                                        if (doubleoptdata[0].Equals(data[0]) && doubleoptdata[4].Equals(data[4]))
                                        {
                                            doubleall++;
                                        }
                                    }

                                    // Found double objects
                                    if (doubleall > 1 && doubleall < 7)
                                    {
                                        doubleobject.Add(al[i].ToString().Split(',')[0]);
                                        // Each pass decrements doubleall once for every matching
                                        // line, so one pass normally brings it below 2. Example
                                        // with field 3 values A 10.2, B 10.5, C 10.4: at B, both A
                                        // and C are lower, so B becomes "!!B". At C, A is lower,
                                        // so C becomes "!C", and B no longer matches. A alone
                                        // stays unmarked.
                                        do
                                        {
                                            txtOutput.AppendText("do: " + doubleall.ToString());
                                            txtOutput.AppendText(Environment.NewLine);
                                            for (int j = 0; j < al.Count; j++)
                                            {
                                                string[] doubleoptdata = al[j].ToString().Split(',');
                                                if (doubleoptdata[0].Equals(data[0]) && doubleoptdata[4].Equals(data[4]) && !data[0].Substring(0, 1).Equals("!"))
                                                {
                                                    // mags is field 3 of line i and comp is field 3 of
                                                    // the compared line; Double.Parse throws on a
                                                    // non-numeric field, which ends the run.
                                                    double mags = Double.Parse(data[3], CultureInfo.InvariantCulture);
                                                    double comp = Double.Parse(doubleoptdata[3], CultureInfo.InvariantCulture);
                                                    txtOutput.AppendText("do obj: " + doubleoptdata[0]);
                                                    txtOutput.AppendText(Environment.NewLine);
                                                    // Check if object is different from already optimized object
                                                    if (!doubleoptdata[3].Equals(data[3]) || !doubleoptdata[1].Equals(data[1]))
                                                    {
                                                        // The MAGS should be higher, or else mark it as 'incorrect'
                                                        if (mags > comp)
                                                        {
                                                            // The prefix is added once for each lower-valued
                                                            // match, so a line can collect several '!'
                                                            // characters.
                                                            al[i] = "!" + al[i];
                                                        }
                                                    }
                                                    doubleall--;
                                                }
                                            }
                                        } while (doubleall > 1);
                                    }
                                }
                            }

                            // Eliminate
                            for (int i = 0; i < al.Count; i++)
                            {
                                string result = al[i].ToString();

                                bool toberemoved = false;
                                // All leading '!' characters are stripped, because a line can be
                                // marked more than once, so that field 0 again gives the plain
                                // object name.
                                while (result.Substring(0, 1).Equals("!"))
                                {
                                    result = result.Remove(0, 1);
                                    toberemoved = true;
                                }
                                string objectname = result.Split(',')[0];
                                bool toseek = false;
                                for (int j = 0; j < doubleobject.Count; j++)
                                {
                                    if (objectname.Equals(doubleobject[j]))
                                        toseek = true;
                                }
                                // Only lines whose name is in doubleobject are logged: marked
                                // lines with DEL, kept lines indented with five spaces.
                                if (toseek)
                                {
                                    // Objects that need no longer optimization
                                    if (toberemoved)
                                    {
                                        errorwriter.WriteLine("DEL: " + result);
                                    }                                    
                                    else
                                    {
                                        errorwriter.WriteLine("     " + result);
                                    }
                                }
                            }
                        }


                        
                        // Perform optimization elimination, if requested
                        if (checkBox_useExclusionList.Checked)
                        {
                            txtOutput.AppendText("Eliminate Objects from Exclusion File:");
                            txtOutput.AppendText(Environment.NewLine);
                            errorwriter.WriteLine("======================================");
                            errorwriter.WriteLine("Eliminate Objects from Exclusion File:");
                            errorwriter.WriteLine("======================================");
                            // The exclusion file is looked up in the process working directory,
                            // not in the report directory, unless the box holds an absolute path.
                            if (File.Exists(Path.Combine(Environment.CurrentDirectory, textBox_ExclusionFile.Text)))
                            {
                                string filename = textBox_ExclusionFile.Text;
                                StreamReader sr = new StreamReader(Path.Combine(Environment.CurrentDirectory, filename));
                                string line;
                                ArrayList optlist = new ArrayList();
                                while ((line = sr.ReadLine()) != null)
                                {
                                    // Blank lines and '#' comment lines are ignored. Each
                                    // remaining entry is read as an object name, optionally
                                    // followed by ';' and a target file.
                                    if (!String.IsNullOrWhiteSpace(line) && line.Substring(0, 1) != "#") //No comments or empty lines
                                    {
                                        optlist.Add(line);
                                    }
                                }

                                // Check all objects from reading files...
                                for (int i = 0; i < al.Count; i++)
                                {
                                    string optobject = al[i].ToString().Split(',')[0];
                                    if (optobject.Substring(0, 1) != "#" || optobject.Substring(0, 1) != "!")
                                    {

                                        // ...against the exclusion list
                                        for (int j = 0; j < optlist.Count; j++)
                                        {
                                            // The name before the first ';' must equal field 0 of
                                            // the merged line exactly, case included. A line
                                            // matching several entries gets one '%' for each
                                            // match.
                                            if (optlist[j].ToString().Split(';')[0].Equals(optobject))
                                            {
                                                txtOutput.AppendText(al[i].ToString());
                                                txtOutput.AppendText(Environment.NewLine);
                                                errorwriter.WriteLine(al[i]);
                                                // newline keeps the line text before '%' is added,
                                                // and this unmarked text is what gets appended to
                                                // the target file.
                                                string newline = al[i].ToString();
                                                al[i] = "%" + al[i];

                                                // Write to exclusion file
                                                if (checkBox_WriteToExclusionFiles.Checked)
                                                {
                                                    // Requires the entry to contain a ';' when writing
                                                    // is enabled; an entry without one throws here and
                                                    // ends the run.
                                                    string opttofile = optlist[j].ToString().Split(';')[1];
                                                    if (opttofile.Equals("NOFILE"))
                                                    {
                                                        txtOutput.AppendText("No File flag: not writing to any file.");
                                                        txtOutput.AppendText(Environment.NewLine);
                                                        errorwriter.WriteLine("No File flag: not writing to any file.");
                                                    }
                                                    // A relative target path is resolved against the
                                                    // working directory. Only an existing file is
                                                    // appended to, and a missing one is reported, never
                                                    // created.
                                                    if (File.Exists(opttofile) && opttofile != "NOFILE")
                                                    {
                                                        // Check if line already exists in file
                                                        StreamReader sr1 = new StreamReader(opttofile);
                                                        bool exists = false;
                                                        // Reads the whole target file for every match, so a
                                                        // line identical to newline is never appended twice.
                                                        while ((line = sr1.ReadLine()) != null)
                                                        {
                                                            if (line.Equals(newline))
                                                            {
                                                                exists = true;
                                                                txtOutput.AppendText("ERROR: Line already exist in Exclusion File: " + opttofile + "...Skipping...");
                                                                txtOutput.AppendText(Environment.NewLine);
                                                                errorwriter.WriteLine("ERROR: Line already exist in Exclusion File:  " + opttofile + "...Skipping...");
                                                            }
                                                        }

                                                        sr1.Dispose();
                                                        sr1.Close();
                                                        sr1 = null;

                                                        // Doesn't exist
                                                        if (!exists)
                                                        {
                                                            // Appends and closes immediately, so the next match
                                                            // re-reading this file sees the new line.
                                                            StreamWriter exclopt = new StreamWriter(opttofile, true);
                                                            exclopt.WriteLine(newline);
                                                            exclopt.Flush();
                                                            exclopt.Close();
                                                            exclopt = null;
                                                            txtOutput.AppendText("Written to file: " + opttofile);
                                                            txtOutput.AppendText(Environment.NewLine);
                                                            errorwriter.WriteLine("Written to file: " + opttofile);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        txtOutput.AppendText("ERROR: File does not exist: " + opttofile);
                                                        txtOutput.AppendText(Environment.NewLine);
                                                        errorwriter.WriteLine("ERROR: File does not exist: " + opttofile);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                sr.Close();
                                sr.Dispose();
                                sr = null;
                            }
                            else
                            {
                                // When the exclusion file is missing, only the text box is told;
                                // the error file gets just the section header written above.
                                txtOutput.AppendText("Exclusion File does not exist.");
                                txtOutput.AppendText(Environment.NewLine);

                            }
                        }



                        // Eliminate Magnitude Error Higher than
                        if (checkBox_EliminateMagnitudeError.Checked)
                        {
                            txtOutput.AppendText("Eliminate Magnitude Error too High:");
                            txtOutput.AppendText(Environment.NewLine);
                            string magstext = textBox_MagnitudeError.Text;
                            // The limit is parsed once per run; for example, the default "0.3"
                            // becomes 0.3.
                            Double maxmag = Double.Parse(magstext, CultureInfo.InvariantCulture);
                            ArrayList resmag = new ArrayList();
                            for (int i = 0; i < al.Count; i++)
                            {
                                // Only '#' header lines are skipped. Lines already marked '!' or
                                // '%' are still tested, since their prefix changes field 0 and not
                                // field 3.
                                if(al[i].ToString().Substring(0,1) != "#")
                                {
                                    string res = al[i].ToString().Split(',')[3];
                                    Double result = Double.Parse(res, CultureInfo.InvariantCulture);
                                    // The comparison is strict: with a limit of 0.3, a value of
                                    // 0.3 is kept and 0.31 is marked.
                                    if (result > maxmag)
                                    {
                                        // resmag stores the line before '§' is added, so the log
                                        // shows it without that marker.
                                        resmag.Add(al[i]);
                                        al[i] = "§" + al[i];
                                    }
                                }
                            }
                            // This section header is written only when at least one line was over
                            // the limit, unlike the other sections.
                            if(resmag.Count > 0)
                            {
                                errorwriter.WriteLine("===================================");
                                errorwriter.WriteLine("Eliminate Magnitude Error too High:");
                                errorwriter.WriteLine("===================================");
                                foreach (string value in resmag)
                                {
                                    errorwriter.WriteLine(value);
                                }
                            }
                        }

                        txtOutput.AppendText("Write away to end file...");
                        txtOutput.AppendText(Environment.NewLine);
                        // Every line is echoed, but only lines not starting with '!', '%' or '§'
                        // are written. The first file's '#' header lines are therefore written
                        // first.
                        foreach (string value in al)
                        {
                            txtOutput.AppendText(value);
                            txtOutput.AppendText(Environment.NewLine);

                            // Write away
                            if (!value.Substring(0, 1).Equals("!") && !value.Substring(0, 1).Equals("%") && !value.Substring(0, 1).Equals("§"))
                                writer.WriteLine(value);
                        }

                        // Finish AAVSO and other files
                        writer.Flush();
                        // Closing flushes and releases the output file before the error file is
                        // closed.
                        writer.Close();
                        txtOutput.AppendText("Generation DONE !\n");
                        writer = null;
                        outputfilename = null;

                        errorwriter.Flush();
                        errorwriter.Close();
                        errorwriter = null;
                    }
                    else
                    {
                        // No...
                        txtOutput.AppendText("No AAVSO report files found.  Exiting.\n");
                    }

                    files = null;
                }
                else
                {
                    // No...
                    txtOutput.AppendText("Supplied directory does not exist.  Exiting...\n");
                }

                // Tell how long everything has taken
                stopTime = DateTime.Now;
                // Convert.ToInt32 rounds to the nearest integer, with ties going to the even one:
                // 2.5 seconds shows as 2 and 3.5 as 4.
                elapsed = (stopTime - startTime).TotalSeconds;
                label_Status.Text = "Done!  Time needed (seconds): " + Convert.ToInt32(elapsed).ToString();
                label_Status.ForeColor = Color.Green;
                label_Status.Refresh();

            }
            catch (Exception E1)
            {
                // The full exception text, including its stack trace, goes to the output box, and
                // the status turns red.
                txtOutput.AppendText("ERROR: \n" + E1.ToString());
                label_Status.Text = "ERROR!";
                label_Status.ForeColor = Color.Red;
                label_Status.Refresh();
            }
        }

        /// <summary>
        /// Sets the tooltip text on each hover; the text never changes, so repeated calls just show
        /// the same tip.
        /// </summary>
        private void label1_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.label1, "Filename of mass AAVSO report to generate.");
        }

        private void label2_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.label2, "Directory of all the AAVSO reports that needs to be merged.");
        }

        private void label4_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.label4, "Wildcard to detect the AAVSO report files.");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds toolTip1, so disposing it releases the tooltip; the base call
            // disposes the form and its child controls.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AavsoReportGenerator));
            this.btnGenerate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFilename = new System.Windows.Forms.TextBox();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.txtDirectory = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtWildcard = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkBox_EmptyAAVSO = new System.Windows.Forms.CheckBox();
            this.checkBox_CSVerrors = new System.Windows.Forms.CheckBox();
            this.checkBox_doubleoptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_useExclusionList = new System.Windows.Forms.CheckBox();
            this.textBox_ExclusionFile = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox_WriteToExclusionFiles = new System.Windows.Forms.CheckBox();
            this.textBox_MagnitudeError = new System.Windows.Forms.TextBox();
            this.checkBox_EliminateMagnitudeError = new System.Windows.Forms.CheckBox();
            this.label_Status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(238, 215);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(132, 23);
            this.btnGenerate.TabIndex = 0;
            this.btnGenerate.Text = "Generate !";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Filename:";
            this.label1.MouseHover += new System.EventHandler(this.label1_MouseHover);
            // 
            // txtFilename
            // 
            this.txtFilename.Location = new System.Drawing.Point(71, 44);
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.Size = new System.Drawing.Size(210, 20);
            this.txtFilename.TabIndex = 2;
            this.txtFilename.Text = "AavsoMassReport.txt";
            // 
            // txtOutput
            // 
            this.txtOutput.AcceptsReturn = true;
            this.txtOutput.Location = new System.Drawing.Point(16, 244);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOutput.Size = new System.Drawing.Size(565, 484);
            this.txtOutput.TabIndex = 3;
            this.txtOutput.WordWrap = false;
            // 
            // txtDirectory
            // 
            this.txtDirectory.Location = new System.Drawing.Point(71, 70);
            this.txtDirectory.Name = "txtDirectory";
            this.txtDirectory.Size = new System.Drawing.Size(426, 20);
            this.txtDirectory.TabIndex = 4;
            this.txtDirectory.Text = "C:\\Fits\\";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Directory:";
            this.label2.MouseHover += new System.EventHandler(this.label2_MouseHover);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(503, 70);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 6;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(458, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "This program generates one big AAVSO report file from multiple AAVSO report files" +
    " in a directory.";
            // 
            // txtWildcard
            // 
            this.txtWildcard.Location = new System.Drawing.Point(435, 41);
            this.txtWildcard.Name = "txtWildcard";
            this.txtWildcard.Size = new System.Drawing.Size(143, 20);
            this.txtWildcard.TabIndex = 8;
            this.txtWildcard.Text = "AavsoReport*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(374, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Wildcard: ";
            this.label4.MouseHover += new System.EventHandler(this.label4_MouseHover);
            // 
            // checkBox_EmptyAAVSO
            // 
            this.checkBox_EmptyAAVSO.AutoSize = true;
            this.checkBox_EmptyAAVSO.Checked = true;
            this.checkBox_EmptyAAVSO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_EmptyAAVSO.Location = new System.Drawing.Point(16, 100);
            this.checkBox_EmptyAAVSO.Name = "checkBox_EmptyAAVSO";
            this.checkBox_EmptyAAVSO.Size = new System.Drawing.Size(149, 17);
            this.checkBox_EmptyAAVSO.TabIndex = 10;
            this.checkBox_EmptyAAVSO.Text = "Check Empty AAVSO files";
            this.checkBox_EmptyAAVSO.UseVisualStyleBackColor = true;
            // 
            // checkBox_CSVerrors
            // 
            this.checkBox_CSVerrors.AutoSize = true;
            this.checkBox_CSVerrors.Checked = true;
            this.checkBox_CSVerrors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_CSVerrors.Location = new System.Drawing.Point(16, 123);
            this.checkBox_CSVerrors.Name = "checkBox_CSVerrors";
            this.checkBox_CSVerrors.Size = new System.Drawing.Size(110, 17);
            this.checkBox_CSVerrors.TabIndex = 11;
            this.checkBox_CSVerrors.Text = "Check CSV errors";
            this.checkBox_CSVerrors.UseVisualStyleBackColor = true;
            // 
            // checkBox_doubleoptimization
            // 
            this.checkBox_doubleoptimization.AutoSize = true;
            this.checkBox_doubleoptimization.Checked = true;
            this.checkBox_doubleoptimization.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_doubleoptimization.Location = new System.Drawing.Point(16, 174);
            this.checkBox_doubleoptimization.Name = "checkBox_doubleoptimization";
            this.checkBox_doubleoptimization.Size = new System.Drawing.Size(146, 17);
            this.checkBox_doubleoptimization.TabIndex = 12;
            this.checkBox_doubleoptimization.Text = "Optimize Double readings";
            this.checkBox_doubleoptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_useExclusionList
            // 
            this.checkBox_useExclusionList.AutoSize = true;
            this.checkBox_useExclusionList.Checked = true;
            this.checkBox_useExclusionList.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_useExclusionList.Location = new System.Drawing.Point(16, 198);
            this.checkBox_useExclusionList.Name = "checkBox_useExclusionList";
            this.checkBox_useExclusionList.Size = new System.Drawing.Size(112, 17);
            this.checkBox_useExclusionList.TabIndex = 13;
            this.checkBox_useExclusionList.Text = "Use Exclusion List";
            this.checkBox_useExclusionList.UseVisualStyleBackColor = true;
            // 
            // textBox_ExclusionFile
            // 
            this.textBox_ExclusionFile.Location = new System.Drawing.Point(477, 196);
            this.textBox_ExclusionFile.Name = "textBox_ExclusionFile";
            this.textBox_ExclusionFile.Size = new System.Drawing.Size(104, 20);
            this.textBox_ExclusionFile.TabIndex = 14;
            this.textBox_ExclusionFile.Text = "Exclusion.txt";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(352, 199);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Exclusion List Filename:";
            // 
            // checkBox_WriteToExclusionFiles
            // 
            this.checkBox_WriteToExclusionFiles.AutoSize = true;
            this.checkBox_WriteToExclusionFiles.Checked = true;
            this.checkBox_WriteToExclusionFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_WriteToExclusionFiles.Location = new System.Drawing.Point(179, 198);
            this.checkBox_WriteToExclusionFiles.Name = "checkBox_WriteToExclusionFiles";
            this.checkBox_WriteToExclusionFiles.Size = new System.Drawing.Size(135, 17);
            this.checkBox_WriteToExclusionFiles.TabIndex = 16;
            this.checkBox_WriteToExclusionFiles.Text = "Write to Exclusion Files";
            this.checkBox_WriteToExclusionFiles.UseVisualStyleBackColor = true;
            // 
            // textBox_MagnitudeError
            // 
            this.textBox_MagnitudeError.Location = new System.Drawing.Point(227, 144);
            this.textBox_MagnitudeError.Name = "textBox_MagnitudeError";
            this.textBox_MagnitudeError.Size = new System.Drawing.Size(65, 20);
            this.textBox_MagnitudeError.TabIndex = 17;
            this.textBox_MagnitudeError.Text = "0.3";
            this.textBox_MagnitudeError.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // checkBox_EliminateMagnitudeError
            // 
            this.checkBox_EliminateMagnitudeError.AutoSize = true;
            this.checkBox_EliminateMagnitudeError.Checked = true;
            this.checkBox_EliminateMagnitudeError.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_EliminateMagnitudeError.Location = new System.Drawing.Point(16, 147);
            this.checkBox_EliminateMagnitudeError.Name = "checkBox_EliminateMagnitudeError";
            this.checkBox_EliminateMagnitudeError.Size = new System.Drawing.Size(205, 17);
            this.checkBox_EliminateMagnitudeError.TabIndex = 18;
            this.checkBox_EliminateMagnitudeError.Text = "Eliminate Magnitude Error higher than:";
            this.checkBox_EliminateMagnitudeError.UseVisualStyleBackColor = true;
            // 
            // label_Status
            // 
            this.label_Status.AutoSize = true;
            this.label_Status.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_Status.Location = new System.Drawing.Point(13, 225);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(77, 13);
            this.label_Status.TabIndex = 19;
            this.label_Status.Text = "(No Status yet)";
            // 
            // AavsoReportGenerator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 733);
            this.Controls.Add(this.label_Status);
            this.Controls.Add(this.checkBox_EliminateMagnitudeError);
            this.Controls.Add(this.textBox_MagnitudeError);
            this.Controls.Add(this.checkBox_WriteToExclusionFiles);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_ExclusionFile);
            this.Controls.Add(this.checkBox_useExclusionList);
            this.Controls.Add(this.checkBox_doubleoptimization);
            this.Controls.Add(this.checkBox_CSVerrors);
            this.Controls.Add(this.checkBox_EmptyAAVSO);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtWildcard);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDirectory);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.txtFilename);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnGenerate);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AavsoReportGenerator";
            this.Text = "AAVSO Report Generator";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
        
}
