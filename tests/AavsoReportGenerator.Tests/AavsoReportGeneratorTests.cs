/*
 * Exercises the report-merging form end to end through its controls. Each test writes report files
 * into a fresh temporary directory, opens the form pointed at that directory, sets the check boxes
 * and presses Generate, then reads back the merged report and the error file. The tests share the
 * temporary directory, the list of opened forms, and the process-wide current directory and
 * culture; tests may change the last two, and Dispose puts them back. The parameterless Generate
 * helper also asserts that the run ended with a "Done!" status.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AavsoReportGenerator.Tests
{
    // Drives the real form as a user does: fill in the boxes, tick the check boxes, press Generate, read the files.
    public class AavsoReportGeneratorTests : IDisposable
    {
        private const string Header1 = "#TYPE=EXTENDED";
        private const string Header2 = "#OBSCODE=XYZ";
        /// <summary>
        /// A random name under the temp path, created in the constructor; xUnit builds a new
        /// instance for each test, so no test sees another test's files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Captured at construction so Dispose can restore it; the exclusion tests move the current
        /// directory into dir so the form finds Exclusion.txt there.
        /// </summary>
        private readonly string startDirectory = Environment.CurrentDirectory;
        private readonly CultureInfo startCulture = CultureInfo.CurrentCulture;
        /// <summary>
        /// Every form opened by Open is kept here so Dispose can release it, even when an assertion
        /// fails part-way through a test.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();

        public AavsoReportGeneratorTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            forms.ForEach(form => form.Dispose());
            Environment.CurrentDirectory = startDirectory;
            CultureInfo.CurrentCulture = startCulture;
            // Recursive delete, so the inputs, the merged report, the renamed copies and the error
            // file all go with the directory.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Builds one comma-separated reading in which only the star, the date and the error in the
        /// fourth field vary; for example ("SS CYG", "2460001.1", "0.010") gives "SS
        /// CYG,2460001.1,12.345,0.010,V,...". These are the fields the tests tell readings apart
        /// by.
        /// </summary>
        private static string Reading(string star, string date, string error)
        {
            return star + "," + date + ",12.345," + error + ",V,NO,STD,ENSEMBLE,na,000-BBC-123,11.2,na,na,X12345,na";
        }

        private void WriteReport(string name, params string[] readings)
        {
            // The two header lines come first, and each reading follows on its own line; passing
            // "" adds a blank line.
            File.WriteAllLines(Path.Combine(dir, name), new[] { Header1, Header2 }.Concat(readings));
        }

        private AavsoReportGenerator Open()
        {
            AavsoReportGenerator form = new AavsoReportGenerator();
            forms.Add(form);
            form.Show();
            // Points the run at the temporary directory, so every input and output file stays
            // inside dir.
            form.Controls["txtDirectory"].Text = dir;
            return form;
        }

        private static void Generate(AavsoReportGenerator form, params string[] checkedBoxes)
        {
            // Sets every top-level check box, clearing the ones not named, so a box checked by
            // default cannot switch on an option the test did not ask for.
            foreach (CheckBox box in form.Controls.OfType<CheckBox>())
            {
                box.Checked = checkedBoxes.Contains(box.Name);
            }
            ((Button)form.Controls["btnGenerate"]).PerformClick();
        }

        private AavsoReportGenerator Generate(params string[] checkedBoxes)
        {
            AavsoReportGenerator form = Open();
            Generate(form, checkedBoxes);
            // The error-path test relies on this overload for runs that print a message, such as a
            // missing exclusion file; those runs still end with "Done!". Only the non-number limit
            // case uses the static overload, because its status is "ERROR!".
            Assert.StartsWith("Done!", form.Controls["label_Status"].Text);
            return form;
        }

        private string[] ReportLines()
        {
            return File.ReadAllLines(Path.Combine(dir, "AavsoMassReport.txt"));
        }

        private string[] ErrorLines()
        {
            return File.ReadAllLines(Path.Combine(dir, "AavsoMassReporterror.txt"));
        }

        [Fact]
        public void Start_ShowsTheFormWithItsIcon()
        {
            AavsoReportGenerator form = Open();

            Assert.True(form.Visible);
            Assert.Equal("AAVSO Report Generator", form.Text);
            Assert.NotNull(form.Icon);
        }

        [Fact]
        public void Merge_KeepsFirstHeaderAndEveryReading_AndNeverOverwritesAReport()
        {
            // The first report ends with a blank line and the second starts with one, and
            // notes.txt is not a report. The test expects the merged result to hold the header
            // once and exactly the two readings, sorted here because their order is not checked.
            WriteReport("AavsoReport1.txt", Reading("SS CYG", "2460001.1", "0.010"), "");
            WriteReport("AavsoReport2.txt", "", Reading("RR LYR", "2460001.2", "0.020"));
            File.WriteAllLines(Path.Combine(dir, "notes.txt"), new[] { "not a report" });

            Generate();
            string[] report = ReportLines();
            Assert.Equal(new[] { Header1, Header2 }, report.Where(line => line.StartsWith("#")));
            Assert.Equal(new[] { Reading("RR LYR", "2460001.2", "0.020"), Reading("SS CYG", "2460001.1", "0.010") },
                report.Where(line => !line.StartsWith("#")).OrderBy(line => line));

            // A second run must write the same report again and keep the previous one under
            // exactly one name matching AavsoMassReport2*.txt, with the same content.
            Generate();
            Assert.Equal(report, ReportLines());
            string renamed = Assert.Single(Directory.GetFiles(dir, "AavsoMassReport2*.txt"));
            Assert.Equal(report, File.ReadAllLines(renamed));
        }

        [Fact]
        public void CheckEmptyAavsoFiles_NamesReportsWithOnlyHeaderLines()
        {
            WriteReport("AavsoReport1.txt", Reading("SS CYG", "2460001.1", "0.010"));
            // This file holds only the two header lines and a blank line, so it is the only one
            // reported as empty. The filter ignores any other lines in the error file.
            WriteReport("AavsoReport2.txt", "");

            Generate("checkBox_EmptyAAVSO");

            Assert.Equal(new[] { "AAVSO EMPTY: AavsoReport2.txt" }, ErrorLines().Where(line => line.StartsWith("AAVSO EMPTY")));
        }

        [Fact]
        public void CheckCsvErrors_ListsRowsMarkedNok()
        {
            WriteReport("AavsoReport1.txt", Reading("SS CYG", "2460001.1", "0.010"));
            // Rows have 33 fields, and the 21st field (index 20) carries the OK or NOK mark. The
            // expected error line "nok0:nok1:nok32" joins the first, second and last fields of the
            // NOK row with colons.
            string[] ok = Enumerable.Range(0, 33).Select(i => "ok" + i).ToArray();
            ok[20] = "OK";
            string[] nok = Enumerable.Range(0, 33).Select(i => "nok" + i).ToArray();
            nok[20] = "NOK";
            File.WriteAllLines(Path.Combine(dir, "CsvReport1.csv"),
                new[] { "LesvePhotometry results", "FileName,Object", string.Join(",", ok), "", "short,row", string.Join(",", nok) });

            Generate("checkBox_CSVerrors");

            string[] errors = ErrorLines();
            Assert.Contains("nok0:nok1:nok32", errors);
            Assert.DoesNotContain(errors, line => line.StartsWith("ok0"));
        }

        [Fact]
        public void EliminateMagnitudeError_LeavesOutReadingsAboveTheLimit()
        {
            // Reports and the limit are written with a dot, whatever the culture
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            // With the form's default limit, the 0.010 reading stays in the report and the 0.500
            // reading moves to the error file.
            WriteReport("AavsoReport1.txt", Reading("SS CYG", "2460001.1", "0.010"), Reading("RR LYR", "2460001.2", "0.500"));

            Generate("checkBox_EliminateMagnitudeError");

            Assert.Equal(new[] { Header1, Header2, Reading("SS CYG", "2460001.1", "0.010") }, ReportLines());
            Assert.Contains(Reading("RR LYR", "2460001.2", "0.500"), ErrorLines());
        }

        [Fact]
        public void OptimizeDoubleReadings_KeepsTheReadingWithTheSmallerError()
        {
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            // SS CYG appears on two dates with errors 0.05 and 0.020, so only the 0.020 reading
            // survives and the other is logged with "DEL: ". RR LYR appears twice with the same
            // date and error, and must still be in the report.
            WriteReport("AavsoReport1.txt", Reading("SS CYG", "2460001.1", "0.05"), Reading("RR LYR", "2460001.1", "0.010"));
            WriteReport("AavsoReport2.txt", Reading("SS CYG", "2460001.2", "0.020"), Reading("RR LYR", "2460001.1", "0.010"));

            Generate("checkBox_doubleoptimization");

            string[] report = ReportLines();
            Assert.Contains(Reading("SS CYG", "2460001.2", "0.020"), report);
            Assert.Contains(Reading("RR LYR", "2460001.1", "0.010"), report);
            Assert.DoesNotContain(Reading("SS CYG", "2460001.1", "0.05"), report);
            Assert.Contains("DEL: " + Reading("SS CYG", "2460001.1", "0.05"), ErrorLines());
        }

        [Fact]
        public void UseExclusionList_LeavesOutListedObjectsAndWritesEachToItsFileOnce()
        {
            string target = Path.Combine(dir, "excluded.txt");
            File.WriteAllText(target, "");
            // Exclusion lines take the form object;file. The "#" line and the blank line are not
            // entries, and RR LYR's NOFILE target means it is excluded without being written
            // anywhere.
            File.WriteAllLines(Path.Combine(dir, "Exclusion.txt"), new[] { "# object;file", "SS CYG;" + target, "", "RR LYR;NOFILE" });
            WriteReport("AavsoReport1.txt", Reading("SS CYG", "2460001.1", "0.010"), Reading("RR LYR", "2460001.1", "0.020"), Reading("T CRB", "2460001.1", "0.030"));
            // The exclusion list is looked up in the current directory, so the run must happen
            // inside dir.
            Environment.CurrentDirectory = dir;

            Generate("checkBox_useExclusionList", "checkBox_WriteToExclusionFiles");

            Assert.Equal(new[] { Header1, Header2, Reading("T CRB", "2460001.1", "0.030") }, ReportLines());
            Assert.Contains(Reading("SS CYG", "2460001.1", "0.010"), ErrorLines());
            Assert.Contains(Reading("RR LYR", "2460001.1", "0.020"), ErrorLines());
            Assert.Equal(new[] { Reading("SS CYG", "2460001.1", "0.010") }, File.ReadAllLines(target));
            Assert.False(File.Exists(Path.Combine(dir, "NOFILE")));

            // A second run finds the SS CYG line already in the target, reports that in the output
            // box, and leaves the file at one line.
            AavsoReportGenerator again = Generate("checkBox_useExclusionList", "checkBox_WriteToExclusionFiles");
            Assert.Contains("ERROR: Line already exist in Exclusion File: " + target, again.Controls["txtOutput"].Text);
            Assert.Equal(new[] { Reading("SS CYG", "2460001.1", "0.010") }, File.ReadAllLines(target));
        }

        [Fact]
        public void Generate_ReportsItsErrorPaths()
        {
            AavsoReportGenerator missing = Open();
            missing.Controls["txtDirectory"].Text = Path.Combine(dir, "missing");
            // Uses the static overload because a missing directory is not expected to reach
            // "Done!".
            Generate(missing);
            Assert.Contains("Supplied directory does not exist.", missing.Controls["txtOutput"].Text);

            // dir exists but holds no report files yet.
            Assert.Contains("No AAVSO report files found.", Generate().Controls["txtOutput"].Text);

            WriteReport("AavsoReport1.txt", Reading("SS CYG", "2460001.1", "0.010"));
            Environment.CurrentDirectory = dir;
            // Now a report exists, but Exclusion.txt has not been written yet.
            Assert.Contains("Exclusion File does not exist.", Generate("checkBox_useExclusionList").Controls["txtOutput"].Text);

            string target = Path.Combine(dir, "missing.txt");
            File.WriteAllLines(Path.Combine(dir, "Exclusion.txt"), new[] { "SS CYG;" + target });
            // The exclusion target is never created, so the run must report it and still not
            // create it.
            string output = Generate("checkBox_useExclusionList", "checkBox_WriteToExclusionFiles").Controls["txtOutput"].Text;
            Assert.Contains("ERROR: File does not exist: " + target, output);
            Assert.False(File.Exists(target));

            // Last: the failed run leaves its report files open
            AavsoReportGenerator notANumber = Open();
            notANumber.Controls["textBox_MagnitudeError"].Text = "abc";
            Generate(notANumber, "checkBox_EliminateMagnitudeError");
            Assert.Equal("ERROR!", notANumber.Controls["label_Status"].Text);
        }

        [Fact]
        public void LabelHover_ShowsEachLabelsToolTip()
        {
            AavsoReportGenerator form = Open();
            // toolTip1 is a private field and OnMouseHover is protected, so both are reached by
            // reflection; invoking OnMouseHover raises each label's MouseHover handler, which sets
            // that label's tool tip text.
            ToolTip toolTip = (ToolTip)typeof(AavsoReportGenerator).GetField("toolTip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            MethodInfo onMouseHover = typeof(Control).GetMethod("OnMouseHover", BindingFlags.NonPublic | BindingFlags.Instance);

            foreach (string label in new[] { "label1", "label2", "label4" })
            {
                onMouseHover.Invoke(form.Controls[label], new object[] { EventArgs.Empty });
            }

            Assert.Equal("Filename of mass AAVSO report to generate.", toolTip.GetToolTip(form.Controls["label1"]));
            Assert.Equal("Directory of all the AAVSO reports that needs to be merged.", toolTip.GetToolTip(form.Controls["label2"]));
            Assert.Equal("Wildcard to detect the AAVSO report files.", toolTip.GetToolTip(form.Controls["label4"]));
        }

        [Fact]
        public void Select_PutsTheChosenFolderInTheDirectoryBox()
        {
            AavsoReportGenerator form = Open();
            // The folder dialog is modal, so PerformClick below blocks until the dialog closes. A
            // Windows Forms timer ticks on the UI thread while the dialog runs its message loop,
            // which lets the Tick handler drive the dialog.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // Mono's folder dialog: choose its "Personal" folder, then press OK
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form);
                TreeView tree = dialog == null ? null : dialog.Controls.OfType<TreeView>().Single();
                // The handler retries every 200 ms until the dialog is open and its tree has
                // nodes.
                if (tree != null && tree.Nodes.Count > 0)
                {
                    // Stopped first, so a later tick cannot act on a dialog that is already
                    // closing.
                    timer.Stop();
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "Personal");
                    dialog.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                }
            };
            timer.Start();

            ((Button)form.Controls["btnSelect"]).PerformClick();

            timer.Dispose();
            // The Personal folder chosen in the dialog must be exactly what ends up in the
            // directory box.
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), form.Controls["txtDirectory"].Text);
        }
    }
}
