/*
 * Runs a five-page wizard that imports worksheet rows into the database through the ExcelData
 * object passed to the constructor. The user picks a file and a sheet. LoadExcelData reads the
 * header and data rows into ExcelData.RawData and proposes a field-to-column mapping in a grid.
 * ValidateData then turns each row into typed values in ExcelData.FieldsData, and
 * ExcelData.AddToDB writes them after a backup. Wizard_BeforeSwitchPages drives that sequence: a
 * forward move runs the step for the page being left and can cancel the move, while a backward
 * move runs nothing. FillResultList shows the same FieldsData on both the preview and result
 * pages, and SampleExcel writes a styled template workbook from ExcelData.SampleData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common;
using ValdaLor.Controls;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace ValdaLor.Forms
{
    public class ExcelImportWizardForm : LocalForm
    {
        /// <summary>
        /// State shared by the whole wizard: the file path, sheet index, date mode, field
        /// definitions with their mapped Index, RawData and FieldsData are all read and written
        /// through this one object as the steps run.
        /// </summary>
        ExcelData excelData;
        private IContainer components = null;
        private EasyWizard wizard;
        private EasyWizardPage pageSelectFile;
        private EasyWizardPage pageIntro;
        private EasyWizardPage pageMapping;
        private SplitContainer splitSelectFile;
        private ListView lvFields;
        private ColumnHeader colFieldName;
        private ColumnHeader colFieldDesc;
        private Button btnSampleExcel;
        private Label lblSampleExcel;
        private TextBox txtFilePath;
        private Button btnSelectFile;
        private Label lblSelectFile;
        private Label lblSheet;
        private ComboBox cmbSheets;
        private ComboBox cmbDateType;
        private Label lblDateType;
        private SplitContainer splitMapping;
        private GroupBox grpExcelData;
        private ListView lvExcelData;
        private EasyWizardPage pagePreview;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private GroupBox grpMapping;
        private DataGridView dgvMapping;
        private CheckBox chkUpdateExist;
        private EasyWizardPage pageResult;
        private ListView lvResult;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblTotalCaption;
        private ToolStripStatusLabel lblTotal;
        private ToolStripStatusLabel lblSuccessCaption;
        private ToolStripStatusLabel lblSuccess;
        private ToolStripStatusLabel lblFailedCaption;
        private ToolStripStatusLabel lblFailed;
        private ListView lvPreview;
        private WebBrowser webBrowser;
        private DataGridViewTextBoxColumn colMapField;
        private DataGridViewComboBoxColumn colExcelColumn;

        /// <summary>
        /// Leaves chkUpdateExist as the designer built it: visible, enabled and unchecked.
        /// </summary>
        public ExcelImportWizardForm(ExcelData data)
        {
            InitializeComponent();
            excelData = data;
        }
 
        public ExcelImportWizardForm(ExcelData data, bool isUpdate)
        {
            InitializeComponent();
            excelData = data;
            // When isUpdate is false the checkbox is hidden and disabled, so it stays unchecked
            // and the file step stores UpdateExist as false.
            chkUpdateExist.Enabled = chkUpdateExist.Visible = isUpdate;
        }

        private void Wizard_AfterSwitchPages(object sender, EasyWizard.AfterSwitchPagesEventArgs e)
        {
            // Indices follow wizard.Pages: 0 intro, 1 file selection, 2 mapping, 3 preview, 4
            // result. Going back only resets the Next caption. Reaching the result page disables
            // Back and relabels Cancel, because the move into it already ran AddToDB.
            if (e.NewIndex < e.OldIndex)
            {
                wizard.NextText = "Next >";
            }
            else
            {
                switch (e.NewIndex)
                {
                    case 2:
                        wizard.NextText = "New Import";
                        break;
                    case 3:
                        wizard.NextText = "Import";
                        break;
                    case 4:
                        wizard.BackEnabled = false;
                        wizard.CancelText = "Finish";
                        break;
                }
            }
        }

        private void Wizard_BeforeSwitchPages(object sender, EasyWizard.BeforeSwitchPagesEventArgs e)
        {
            // Backward moves skip every check, so the user can always return to an earlier page.
            // Data already loaded stays in excelData until that step runs again.
            if (e.NewIndex < e.OldIndex) return;

            // The case is the page being left, so each step runs when Next is pressed on that
            // page; setting e.Cancel keeps the wizard on the current page.
            switch (e.OldIndex)
            {
                case 0:
                    // Rebuilt on every pass, so going back to the intro and forward again does not
                    // duplicate the field list.
                    lvFields.Items.Clear();
                    foreach (var item in excelData.Fields)
                    {
                        string[] arr = { item.NameFa, item.ValueDesc };
                        var li = new ListViewItem(arr);
                        lvFields.Items.Add(li);
                    }
                    break;
                case 1:
                    if (txtFilePath.Text.Trim() == "")
                    {
                        MessageBoxFa.Show("Please select the Excel file that contains the data to import.", "Wizard", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                        e.Cancel = true;
                    }
                    else if (cmbSheets.SelectedIndex < 0)
                    {
                        MessageBoxFa.Show("Please select the sheet of the Excel file that contains the data to import.", "Wizard", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                        e.Cancel = true;
                    }
                    else if (IsFileLocked(excelData.FilePath))
                    {
                        MessageBoxFa.Show("The selected file is active: First close the Excel file and then proceed.", "Wizard", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                        e.Cancel = true;
                    }
                    else
                    {
                        excelData.UpdateExist = chkUpdateExist.Checked;
                        // The combo position is shifted by one before LoadExcelData uses it as the
                        // Worksheets indexer: the first listed sheet, position 0, becomes 1.
                        excelData.SheetIndex = cmbSheets.SelectedIndex + 1;
                        // Item 0 of cmbDateType is the Shamsi entry; any other choice makes
                        // ValidateData use DateTime.TryParse.
                        excelData.ShamsiDate = cmbDateType.SelectedIndex == 0;
                        if (!LoadExcelData())
                        {
                            MessageBoxFa.Show("The Excel data could not be received properly! Please correct the file or select another file.", "Wizard", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                            e.Cancel = true;
                        }
                    }
                    break;
                case 2:
                    // LoadExcelData added the grid rows in the same order as excelData.Fields, so
                    // row i holds the mapping for field i.
                    for (int i = 0; i < dgvMapping.Rows.Count; i++)
                    {
                        var cell = (DataGridViewComboBoxCell)dgvMapping[1, i];
                        // The combo items start with Nothing, so subtracting one gives a position
                        // in the RawData row arrays, and Nothing gives -1. Example: headers Name,
                        // blank, Code give the items Nothing, Name, Code. Choosing Code gives 2 -
                        // 1 = 1, and row[1] holds the third worksheet column because blank-header
                        // columns were skipped. When two headers share the same text, IndexOf
                        // returns the first.
                        excelData.Fields[i].Index = cell.Items.IndexOf(cell.Value)-1;
                        if (excelData.Fields[i].Nullable == false && excelData.Fields[i].Index == -1)
                        {
                            MessageBoxFa.Show(excelData.Fields[i].NameFa + ": this field is mandatory and must be mapped to a valid Excel column.", "Wizard", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                            e.Cancel = true;
                            return;
                        }
                    }

                    // ValidateData rebuilds FieldsData from RawData using the mapping just stored.
                    // The move is refused only when no row at all is valid.
                    if (!ValidateData())
                    {
                        MessageBoxFa.Show("Data does not exist for insertion in the database.", "Wizard", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                        e.Cancel = true;
                        return;
                    }

                    // The preview shows the raw cell text of every row, with invalid rows in pink
                    // and the names of their failing fields.
                    FillResultList(lvPreview);
                    break;
                case 3:
                    // The backup is made before any row is written. FillResultList then reads each
                    // row's AddResult for colours and counts.
                    AccessDatabase.CreateBackup(AccessDatabase.LogKind.addToDB);
                    excelData.AddToDB(excelData.FieldsData, excelData.UpdateExist);
                    FillResultList(lvResult);
                    break;
            }
        }

        private void ExcelImportWizardForm_Load(object sender, EventArgs e)
        {
            // Index 0 is Shamsi, the default date mode.
            cmbDateType.SelectedIndex = 0;
            webBrowser.Location = new Point(0, 40);
            string html1 = DalroTor.Properties.Resources.ImportExcelHtml_1;
            // The resource text is wrapped in a body that sets the report font and right-to-left
            // direction before it is shown on the intro page.
            string html2 = "<html><body style='background-color:White;font-family: "+ DalroTor.Properties.Resources.default_report_font + ";font-size:10pt;direction: rtl'>";
            html2 += html1 + "</body></html>";

            webBrowser.DocumentText = html2;
        }

        private void btnSampleExcel_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // SampleExcel shows its own message when writing the file fails.
                SampleExcel(saveFileDialog.FileName, excelData.SampleData);
            }
        }

        /// <summary>
        /// Reports whether the file can be opened for exclusive read-write access.
        /// FileNotFoundException and DirectoryNotFoundException derive from IOException, so a
        /// missing file also counts as locked. Exceptions outside IOException, such as access
        /// denied, propagate to the caller.
        /// </summary>
        private bool IsFileLocked(string path)
        {
            var bq = new FileInfo(path);
            FileStream c = null;
            try
            {
                c = bq.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is: still being written to or being processed by another thread or does not exist (since the file can not be opened)
                return true;
            }
            finally
            {
                // The stream is closed at once, so the check does not keep the file held.
                if (c != null) c.Close();
            }

            //file is not locked
            return false;
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // A locked file leaves the earlier path and sheet list untouched.
                if (IsFileLocked(openFileDialog.FileName))
                {
                    MessageBoxFa.Show("The selected file is active: First close the Excel file and then proceed.", "Wizard", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                }
                else
                {
                    // The path is stored before the workbook is read. An unreadable file therefore
                    // keeps its path but leaves an empty sheet list, and the sheet check then
                    // blocks the next step.
                    excelData.FilePath = txtFilePath.Text = openFileDialog.FileName;

                    cmbSheets.Items.Clear();
                    try
                    {
                        using (var ex = new ExcelPackage(new FileInfo(excelData.FilePath)))
                        {
                            var workBook = ex.Workbook;
                            if (workBook != null)
                            {
                                if (workBook.Worksheets.Count > 0)
                                {
                                    foreach (var ws in workBook.Worksheets)
                                    {
                                        cmbSheets.Items.Add(ws.Name);
                                    }
                                }
                                else
                                {
                                    MessageBoxFa.Show("The Excel file could not be read! Please select another file and continue.", "Wizard", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                                }
                            }
                        }
                    }
                    catch
                    {
                        MessageBoxFa.Show("The Excel file could not be read! Please select another file and continue.", "Wizard", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    }

                    // A single sheet is selected automatically; with more than one, the user must
                    // choose.
                    if (cmbSheets.Items.Count == 1)
                    {
                        cmbSheets.SelectedIndex = 0;
                    }

                }
            }
        }

        /// <summary>
        /// Reads the chosen sheet into RawData and sets up the mapping page. Row 1 is the header:
        /// each column with non-blank header text is kept, its 1-based column number is saved in
        /// includeds, and its text is added both as a list column and as a mapping choice. Returns
        /// false for a sheet with no used range or no data rows under the header.
        /// </summary>
        private bool LoadExcelData()
        {
            using (var ex = new ExcelPackage(new FileInfo(excelData.FilePath)))
            {
                var workBook = ex.Workbook;
                var workSheet = workBook.Worksheets[excelData.SheetIndex];
                if (workSheet.Dimension == null)
                    return false;

                int rows = workSheet.Dimension.Rows;
                int columns = workSheet.Dimension.Columns;
                excelData.RawData = new List<string[]>();

                lvExcelData.Columns.Clear();
                colExcelColumn.Items.Clear();
                // Nothing is always item 0; the -1 offset in the mapping step depends on this.
                colExcelColumn.Items.Add("Nothing");

                var includeds = new List<int>();
                for (int y = 0; y < columns; y++)
                {
                    try
                    {
                        string fieldName = workSheet.Cells[1, y + 1].Text.Trim();
                        if (fieldName != "")
                        {
                            includeds.Add(y + 1);
                            var li = new ColumnHeader() { Text = fieldName, Width = 80 };
                            lvExcelData.Columns.Add(li);
                            colExcelColumn.Items.Add(fieldName);
                        }
                    }
                    catch { }
                }
                
                // The mapping grid is rebuilt for each load, so a new file or sheet replaces the
                // earlier rows instead of adding to them.
                if (dgvMapping.Rows.Count > 0)
                    dgvMapping.Rows.Clear();
                foreach (var item in excelData.Fields)
                {
                    // Each field starts unmapped. An exact header match is tried first, then the
                    // first header in column order where either text begins with the other.
                    dgvMapping.Rows.Add(new[] { item.NameFa, "Nothing" });
                    bool seted = false;
                    foreach (var cellValue in colExcelColumn.Items)
                    {
                        if (item.NameFa==cellValue.ToString())
                        {
                            dgvMapping.Rows[dgvMapping.Rows.Count - 1].Cells[1].Value = cellValue.ToString();
                            seted = true;
                            break;
                        }
                    }
                    if (!seted)
                    {
                        foreach (var cellValue in colExcelColumn.Items)
                        {
                            if(item.NameFa.StartsWith(cellValue.ToString()) || cellValue.ToString().StartsWith(item.NameFa) )
                            {
                                dgvMapping.Rows[dgvMapping.Rows.Count - 1].Cells[1].Value = cellValue.ToString();
                                break;
                            }
                        }
                    }
                }

                lvExcelData.Items.Clear();
                // Data rows are worksheet rows 2 to rows. With a used range of 5 rows, x runs from
                // 0 to 3 and reads rows 2 to 5. Cell Text is the formatted display string, and
                // blank rows are still added.
                for (int x = 0; x < rows-1; x++)
                {
                    string[] data = new string[includeds.Count];
                    for (int y = 0; y < includeds.Count; y++)
                    {
                        try
                        {
                            data[y] = workSheet.Cells[x + 2, includeds[y]].Text.Trim();
                        }
                        catch
                        {
                            data[y] = "";
                        }
                    }
                    excelData.RawData.Add(data);
                    var li = new ListViewItem(data);
                    lvExcelData.Items.Add(li);
                }
            }
            // A sheet with only a header row yields zero rows and returns false.
            return excelData.RawData.Count > 0;
        }
    
        /// <summary>
        /// Converts each raw row into an ExcelRow whose Values and RawValues lists run parallel to
        /// excelData.Fields. A value that fails to parse is an error only for fields whose Nullable
        /// is false. In that case the row is marked invalid and Desc lists the failing fields.
        /// Returns true when at least one row is valid: 10 rows with 10 invalid gives 10 &gt; 10,
        /// which is false.
        /// </summary>
        private bool ValidateData()
        {
            int counterInvalids = 0;
            excelData.FieldsData.Clear();
            foreach (var row in excelData.RawData)
            {
                var result = new ExcelRow { Desc = "Ready..." };
                string nullRequireds = "";
                foreach (var field in excelData.Fields)
                {
                    object value = null;
                    if (field.Index == -1)
                    {
                        // An unmapped field takes its DefaultValue without any check, plus an
                        // empty raw text so the preview columns stay aligned.
                        result.Values.Add(field.DefaultValue);
                        result.RawValues.Add("");
                        continue;
                    }
                    string str = row[field.Index].Trim();

                    if (field.Converter != null)
                    {
                        // A field converter replaces the type switch entirely, so its result is
                        // never checked against Nullable.
                        value = field.Converter(str);
                    }
                    else
                    {
                        bool nullable = false;
                        switch (field.DataType)
                        {
                            case ExcelDataType.String:
                                if (str == "") nullable = true;
                                value = str;
                                break;
                            case ExcelDataType.Integer:
                                int digit;
                                // After a failed parse TryParse leaves 0, which is still stored;
                                // the flag only decides whether the row becomes invalid.
                                nullable = !int.TryParse(str, out digit);
                                value = digit;
                                break;
                            case ExcelDataType.Double:
                                double number;
                                nullable = !double.TryParse(str, out number);
                                value = number;
                                break;
                            case ExcelDataType.Date:
                                // In Shamsi mode a failed parse keeps today's date; in Gregorian
                                // mode a failed TryParse leaves DateTime.MinValue.
                                var date = DateTime.Today;
                                if (excelData.ShamsiDate)
                                {
                                    try
                                    {
                                        date = PersianDateUtilities.DateFormatter.ParsePersianDate(str);
                                    }
                                    catch
                                    {
                                        nullable = true;
                                    }
                                }
                                else
                                {
                                    nullable = !DateTime.TryParse(str, out date);
                                }

                                value = date;
                                break;
                            case ExcelDataType.Time:
                                int time = 0;

                                // An invalid time keeps the value 0.
                                nullable = !ValdaLor.Classes.Zaman.ValidTime(str);
                                if (!nullable)
                                {
                                    time = ValdaLor.Classes.Zaman.SetTime(str);
                                }
                                value = time;
                                break;
                        }


                        if (nullable)
                        {
                            if (!field.Nullable)
                            {
                                result.IsValid = false;
                                if (nullRequireds == "")
                                {
                                    nullRequireds += " Invalid information in:\n" + field.NameFa;
                                }
                                else
                                {
                                    nullRequireds += " Also:\n" + field.NameFa;
                                }
                            }
                        }
                    }

                    result.Values.Add(value);
                    result.RawValues.Add(str);
                }

                if (nullRequireds != "")
                {
                    result.Desc = nullRequireds;
                }

                if (!result.IsValid)
                    counterInvalids++;

                excelData.FieldsData.Add(result);
            }

            // FieldsData holds every row, invalid ones included; the preview and AddToDB receive
            // them all.
            return excelData.FieldsData.Count > counterInvalids;
        }

        /// <summary>
        /// Fills the given list with a status column plus one column per field showing the raw
        /// texts, then sets the status counters. Invalid rows, and rows whose AddResult is Fail or
        /// Ignored, count as failed, and successful is total minus that count. Example: 12 rows
        /// with 2 invalid and 1 ignored show total 12, successful 9, failed 3.
        /// </summary>
        private void FillResultList(ListView lv)
        {
            int counter = 0;

            lv.Columns.Clear();
            var column = new ColumnHeader { Text = "Condition", Width = 100 };
            lv.Columns.Add(column);

            foreach (var item in excelData.Fields)
            {
                column = new ColumnHeader { Text = item.NameFa, Width = 80 };
                lv.Columns.Add(column);
            }

            lv.Items.Clear();
            foreach (var row in excelData.FieldsData)
            {
                var li = new ListViewItem();

                if (!row.IsValid)
                {
                    li.BackColor = Color.Pink;
                    counter++;
                }
                else
                {
                    switch (row.AddResult)
                    {
                        case AddDBResult.Fail:
                            li.BackColor = Color.Pink;
                            counter++;
                            break;
                        case AddDBResult.Insert:
                            // Insert, Update and Ignored replace Desc with a status text, while
                            // Fail keeps the text already in Desc.
                            row.Desc = "New Record";
                            break;
                        case AddDBResult.Update:
                            li.BackColor = Color.LightBlue;
                            row.Desc = "Update Record";
                            break;
                        case AddDBResult.Ignored:
                            li.BackColor = Color.Yellow;
                            counter++;
                            row.Desc = "Ignored";
                            break;
                    }
                }

                // SubItems[0] is the item's own text, shown in the Condition column; the raw
                // values after it follow the order of Fields.
                li.SubItems[0].Text = row.Desc;
                li.SubItems.AddRange(row.RawValues.ToArray());
                lv.Items.Add(li);
            }

            lblTotal.Text = excelData.FieldsData.Count.ToString();
            lblFailed.Text = counter.ToString();
            lblSuccess.Text = (excelData.FieldsData.Count - counter).ToString();
        }

         /// <summary>
         /// Writes data as a new workbook. Array row 0 becomes the header row, each later array row
         /// becomes a data row, and array column c becomes worksheet column c+1. Any existing file
         /// at the path is deleted first. The whole block gets borders, centring and a date-time
         /// number format, then the header row is restyled bold on blue, and the saved file is
         /// opened in its associated program. Any exception shows a message and returns false.
         /// </summary>
         public static bool SampleExcel(string path, string[,] data)
        {
            try
            {
                var file = new FileInfo(path);

                if (file.Exists)
                {
                    file.Delete();
                    // A new FileInfo is created after deletion because the earlier one keeps its
                    // cached existence state.
                    file = new FileInfo(path);
                }

                using (var package = new ExcelPackage(file))
                {
                    var worksheet = package.Workbook.Worksheets.Add("Excel Template");

                    for (int x = 0; x < data.GetLength(1); x++)
                    {
                        worksheet.Cells[1, x + 1].Value = data[0, x];
                    }

                    for (int r = 1; r < data.GetLength(0); r++)
                    {
                        for (int x = 0; x < data.GetLength(1); x++)
                        {
                            worksheet.Cells[r + 1, x + 1].Value = data[r, x];
                        }
                    }


                    using (var range = worksheet.Cells[1, 1, data.GetLength(0), data.GetLength(1)])
                    {
                        range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        range.Style.Fill.BackgroundColor.SetColor(Color.White);
                        range.Style.Font.Color.SetColor(Color.Black);

                        range.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                        range.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                        range.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                        range.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                        range.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                        range.Style.Numberformat.Format = "yyyy/MM/dd hh:mm";
                        range.Style.Font.Name = "Tahoma";
                        range.Style.Font.Size = 12;
                    }

                    using (var range = worksheet.Cells[1, 1, 1, data.GetLength(1)])
                    {
                        range.Style.Font.Bold = true;
                        range.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        range.Style.Fill.BackgroundColor.SetColor(Color.FromArgb(0, 162, 232));
                        range.Style.Font.Color.SetColor(Color.White);
                    }

                    worksheet.Cells.AutoFitColumns();

                    package.Workbook.Properties.Title = "Excel template for Sample Client";
                    package.Workbook.Properties.Author = "Sample Vendor";
                    package.Workbook.Properties.Comments = "";
                    package.Workbook.Properties.Company = "Sample Vendor";

                    package.Save();
                    Process.Start(package.File.FullName);
                }
            }
            catch
            {
                MessageBoxFa.Show("An unknown error occurred in preparing the Excel file.", "Warning", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Disposes the designer components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The order passed to wizard.Pages, not the order of
        /// Controls.Add, sets the page indices that the switch handlers test. The page-switch
        /// handlers, button clicks and Load event are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExcelImportWizardForm));
            openFileDialog = new OpenFileDialog();
            saveFileDialog = new SaveFileDialog();
            wizard = new EasyWizard();
            pageSelectFile = new EasyWizardPage();
            splitSelectFile = new SplitContainer();
            lvFields = new ListView();
            colFieldName = new ColumnHeader();
            colFieldDesc = new ColumnHeader();
            chkUpdateExist = new CheckBox();
            cmbDateType = new ComboBox();
            lblDateType = new Label();
            cmbSheets = new ComboBox();
            lblSheet = new Label();
            txtFilePath = new TextBox();
            btnSelectFile = new Button();
            lblSelectFile = new Label();
            btnSampleExcel = new Button();
            lblSampleExcel = new Label();
            pageIntro = new EasyWizardPage();
            webBrowser = new WebBrowser();
            pageResult = new EasyWizardPage();
            lvResult = new ListView();
            statusStrip = new StatusStrip();
            lblTotalCaption = new ToolStripStatusLabel();
            lblTotal = new ToolStripStatusLabel();
            lblSuccessCaption = new ToolStripStatusLabel();
            lblSuccess = new ToolStripStatusLabel();
            lblFailedCaption = new ToolStripStatusLabel();
            lblFailed = new ToolStripStatusLabel();
            pagePreview = new EasyWizardPage();
            lvPreview = new ListView();
            pageMapping = new EasyWizardPage();
            splitMapping = new SplitContainer();
            grpExcelData = new GroupBox();
            lvExcelData = new ListView();
            grpMapping = new GroupBox();
            dgvMapping = new DataGridView();
            colMapField = new DataGridViewTextBoxColumn();
            colExcelColumn = new DataGridViewComboBoxColumn();
            wizard.SuspendLayout();
            pageSelectFile.SuspendLayout();
            splitSelectFile.Panel1.SuspendLayout();
            splitSelectFile.Panel2.SuspendLayout();
            splitSelectFile.SuspendLayout();
            pageIntro.SuspendLayout();
            pageResult.SuspendLayout();
            statusStrip.SuspendLayout();
            pagePreview.SuspendLayout();
            pageMapping.SuspendLayout();
            splitMapping.Panel1.SuspendLayout();
            splitMapping.Panel2.SuspendLayout();
            splitMapping.SuspendLayout();
            grpExcelData.SuspendLayout();
            grpMapping.SuspendLayout();
            ((ISupportInitialize)dgvMapping).BeginInit();
            SuspendLayout();
            // openFileDialog
            openFileDialog.FileName = "openFileDialog";
            openFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx";
            // saveFileDialog
            saveFileDialog.FileName = "ExcelTemplate";
            saveFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx";
            // wizard
            wizard.AutoScroll = true;
            wizard.BackVisible = true;
            wizard.CancelVisible = true;
            wizard.Controls.Add(pageSelectFile);
            wizard.Controls.Add(pageIntro);
            wizard.Controls.Add(pageResult);
            wizard.Controls.Add(pagePreview);
            wizard.Controls.Add(pageMapping);
            wizard.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            wizard.HeaderFont = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 178);
            wizard.HeaderImage = DalroTor.Properties.Resources.wizard_header;
            wizard.HeaderTitleFont = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 178);
            wizard.Location = new Point(0, 0);
            wizard.Name = "wizard";
            wizard.NextVisible = true;
            wizard.Pages.AddRange(new EasyWizardPage[] { pageIntro, pageSelectFile, pageMapping, pagePreview, pageResult });
            wizard.RightToLeft = RightToLeft.Yes;
            wizard.Size = new Size(834, 396);
            wizard.TabIndex = 0;
            wizard.WelcomeTitleFont = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 178);
            wizard.BeforeSwitchPages += new EasyWizard.BeforeSwitchPagesEventHandler(Wizard_BeforeSwitchPages);
            wizard.AfterSwitchPages += new EasyWizard.AfterSwitchPagesEventHandler(Wizard_AfterSwitchPages);
            // pageSelectFile
            pageSelectFile.Controls.Add(splitSelectFile);
            pageSelectFile.Description = "Select the Excel file and the sheet that contain the data.";
            pageSelectFile.DescriptionForeColor = Color.Black;
            pageSelectFile.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            pageSelectFile.Location = new Point(0, 0);
            pageSelectFile.Name = "pageSelectFile";
            pageSelectFile.RightToLeft = RightToLeft.Yes;
            pageSelectFile.Size = new Size(834, 348);
            pageSelectFile.TabIndex = 11;
            pageSelectFile.Title = "Import data from Excel";
            pageSelectFile.TitleForeColor = Color.Black;
            // splitSelectFile
            splitSelectFile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitSelectFile.FixedPanel = FixedPanel.Panel2;
            splitSelectFile.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            splitSelectFile.IsSplitterFixed = true;
            splitSelectFile.Location = new Point(0, 63);
            splitSelectFile.Name = "splitSelectFile";
            splitSelectFile.Panel1.Controls.Add(lvFields);
            splitSelectFile.Panel1.RightToLeft = RightToLeft.Yes;
            splitSelectFile.Panel2.Controls.Add(chkUpdateExist);
            splitSelectFile.Panel2.Controls.Add(cmbDateType);
            splitSelectFile.Panel2.Controls.Add(lblDateType);
            splitSelectFile.Panel2.Controls.Add(cmbSheets);
            splitSelectFile.Panel2.Controls.Add(lblSheet);
            splitSelectFile.Panel2.Controls.Add(txtFilePath);
            splitSelectFile.Panel2.Controls.Add(btnSelectFile);
            splitSelectFile.Panel2.Controls.Add(lblSelectFile);
            splitSelectFile.Panel2.Controls.Add(btnSampleExcel);
            splitSelectFile.Panel2.Controls.Add(lblSampleExcel);
            splitSelectFile.Panel2.RightToLeft = RightToLeft.Yes;
            splitSelectFile.Size = new Size(834, 285);
            splitSelectFile.SplitterDistance = 509;
            splitSelectFile.SplitterWidth = 1;
            splitSelectFile.TabIndex = 0;
            // lvFields
            lvFields.Columns.AddRange(new ColumnHeader[] { colFieldName, colFieldDesc });
            lvFields.Dock = DockStyle.Fill;
            lvFields.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lvFields.FullRowSelect = true;
            lvFields.GridLines = true;
            lvFields.HideSelection = false;
            lvFields.LabelWrap = false;
            lvFields.Location = new Point(0, 0);
            lvFields.Name = "lvFields";
            lvFields.RightToLeftLayout = true;
            lvFields.Size = new Size(509, 285);
            lvFields.TabIndex = 4;
            lvFields.UseCompatibleStateImageBehavior = false;
            lvFields.View = View.Details;
            // colFieldName
            colFieldName.Text = "Field name";
            colFieldName.Width = 100;
            // colFieldDesc
            colFieldDesc.Text = "Description";
            colFieldDesc.Width = 356;
            // chkUpdateExist
            chkUpdateExist.AutoSize = true;
            chkUpdateExist.Location = new Point(20, 42);
            chkUpdateExist.Name = "chkUpdateExist";
            chkUpdateExist.Size = new Size(154, 17);
            chkUpdateExist.TabIndex = 22;
            chkUpdateExist.Text = "Update existing records";
            chkUpdateExist.UseVisualStyleBackColor = true;
            // cmbDateType
            cmbDateType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDateType.FormattingEnabled = true;
            cmbDateType.Items.AddRange(new object[] { "Shamsi", "Gregorian" });
            cmbDateType.Location = new Point(12, 15);
            cmbDateType.Name = "cmbDateType";
            cmbDateType.Size = new Size(162, 21);
            cmbDateType.TabIndex = 21;
            // lblDateType
            lblDateType.AutoSize = true;
            lblDateType.Location = new Point(180, 18);
            lblDateType.Name = "lblDateType";
            lblDateType.Size = new Size(50, 13);
            lblDateType.TabIndex = 20;
            lblDateType.Text = "Date type";
            // cmbSheets
            cmbSheets.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSheets.FormattingEnabled = true;
            cmbSheets.Location = new Point(12, 161);
            cmbSheets.Name = "cmbSheets";
            cmbSheets.Size = new Size(162, 21);
            cmbSheets.TabIndex = 19;
            // lblSheet
            lblSheet.AutoSize = true;
            lblSheet.Location = new Point(180, 164);
            lblSheet.Name = "lblSheet";
            lblSheet.Size = new Size(81, 13);
            lblSheet.TabIndex = 18;
            lblSheet.Text = "Excel sheet";
            // txtFilePath
            txtFilePath.BackColor = SystemColors.Info;
            txtFilePath.Location = new Point(12, 123);
            txtFilePath.Name = "txtFilePath";
            txtFilePath.ReadOnly = true;
            txtFilePath.RightToLeft = RightToLeft.No;
            txtFilePath.Size = new Size(286, 21);
            txtFilePath.TabIndex = 16;
            // btnSelectFile
            btnSelectFile.Location = new Point(12, 94);
            btnSelectFile.Name = "btnSelectFile";
            btnSelectFile.Size = new Size(162, 23);
            btnSelectFile.TabIndex = 15;
            btnSelectFile.Text = "Select file...";
            btnSelectFile.UseVisualStyleBackColor = true;
            btnSelectFile.Click += new EventHandler(btnSelectFile_Click);
            // lblSelectFile
            lblSelectFile.AutoSize = true;
            lblSelectFile.Location = new Point(180, 99);
            lblSelectFile.Name = "lblSelectFile";
            lblSelectFile.Size = new Size(91, 13);
            lblSelectFile.TabIndex = 17;
            lblSelectFile.Text = "Excel data file";
            // btnSampleExcel
            btnSampleExcel.Location = new Point(12, 65);
            btnSampleExcel.Name = "btnSampleExcel";
            btnSampleExcel.Size = new Size(162, 23);
            btnSampleExcel.TabIndex = 13;
            btnSampleExcel.Text = "Create sample file";
            btnSampleExcel.UseVisualStyleBackColor = true;
            btnSampleExcel.Click += new EventHandler(btnSampleExcel_Click);
            // lblSampleExcel
            lblSampleExcel.AutoSize = true;
            lblSampleExcel.Location = new Point(180, 70);
            lblSampleExcel.Name = "lblSampleExcel";
            lblSampleExcel.Size = new Size(121, 13);
            lblSampleExcel.TabIndex = 14;
            lblSampleExcel.Text = "Sample Excel file";
            // pageIntro
            pageIntro.Controls.Add(webBrowser);
            pageIntro.Description = "Guide to importing data from an Excel file";
            pageIntro.DescriptionForeColor = Color.Black;
            pageIntro.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 178);
            pageIntro.Location = new Point(0, 0);
            pageIntro.Name = "pageIntro";
            pageIntro.RightToLeft = RightToLeft.Yes;
            pageIntro.Size = new Size(834, 348);
            pageIntro.TabIndex = 10;
            pageIntro.Title = "Import data from Excel";
            pageIntro.TitleForeColor = Color.Black;
            // webBrowser
            webBrowser.Dock = DockStyle.Bottom;
            webBrowser.Location = new Point(0, 65);
            webBrowser.MinimumSize = new Size(20, 20);
            webBrowser.Name = "webBrowser";
            webBrowser.Size = new Size(834, 283);
            webBrowser.TabIndex = 2;
            // pageResult
            pageResult.Controls.Add(lvResult);
            pageResult.Controls.Add(statusStrip);
            pageResult.Description = "Result of importing the data";
            pageResult.DescriptionForeColor = Color.Black;
            pageResult.Location = new Point(0, 0);
            pageResult.Name = "pageResult";
            pageResult.RightToLeft = RightToLeft.Yes;
            pageResult.Size = new Size(834, 348);
            pageResult.TabIndex = 14;
            pageResult.Title = "Import data from Excel";
            pageResult.TitleForeColor = Color.Black;
            // lvResult
            lvResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvResult.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lvResult.FullRowSelect = true;
            lvResult.GridLines = true;
            lvResult.HideSelection = false;
            lvResult.Location = new Point(0, 63);
            lvResult.MultiSelect = false;
            lvResult.Name = "lvResult";
            lvResult.RightToLeftLayout = true;
            lvResult.ShowItemToolTips = true;
            lvResult.Size = new Size(834, 263);
            lvResult.TabIndex = 10;
            lvResult.UseCompatibleStateImageBehavior = false;
            lvResult.View = View.Details;
            // statusStrip
            statusStrip.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            statusStrip.Items.AddRange(new ToolStripItem[] { lblTotalCaption, lblTotal, lblSuccessCaption, lblSuccess, lblFailedCaption, lblFailed });
            statusStrip.Location = new Point(0, 326);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new Size(834, 22);
            statusStrip.TabIndex = 9;
            statusStrip.Text = "statusStrip";
            // lblTotalCaption
            lblTotalCaption.Name = "lblTotalCaption";
            lblTotalCaption.Size = new Size(96, 17);
            lblTotalCaption.Text = "Total records:";
            // lblTotal
            lblTotal.Name = "lblTotal";
            lblTotal.Size = new Size(32, 17);
            lblTotal.Text = "0";
            // lblSuccessCaption
            lblSuccessCaption.Margin = new Padding(10, 3, 0, 2);
            lblSuccessCaption.Name = "lblSuccessCaption";
            lblSuccessCaption.Size = new Size(120, 17);
            lblSuccessCaption.Text = "Successful records:";
            // lblSuccess
            lblSuccess.Name = "lblSuccess";
            lblSuccess.Size = new Size(32, 17);
            lblSuccess.Text = "0";
            // lblFailedCaption
            lblFailedCaption.Margin = new Padding(10, 3, 0, 2);
            lblFailedCaption.Name = "lblFailedCaption";
            lblFailedCaption.Size = new Size(145, 17);
            lblFailedCaption.Text = "Failed records:";
            // lblFailed
            lblFailed.Name = "lblFailed";
            lblFailed.Size = new Size(32, 17);
            lblFailed.Text = "0";
            // pagePreview
            pagePreview.Controls.Add(lvPreview);
            pagePreview.Description = "Check the data before importing it.";
            pagePreview.DescriptionForeColor = Color.Black;
            pagePreview.Location = new Point(0, 0);
            pagePreview.Name = "pagePreview";
            pagePreview.RightToLeft = RightToLeft.Yes;
            pagePreview.Size = new Size(430, 208);
            pagePreview.TabIndex = 13;
            pagePreview.Title = "Import data from Excel";
            pagePreview.TitleForeColor = Color.Black;
            // lvPreview
            lvPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvPreview.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lvPreview.FullRowSelect = true;
            lvPreview.GridLines = true;
            lvPreview.HideSelection = false;
            lvPreview.Location = new Point(0, 63);
            lvPreview.MultiSelect = false;
            lvPreview.Name = "lvPreview";
            lvPreview.RightToLeftLayout = true;
            lvPreview.ShowItemToolTips = true;
            lvPreview.Size = new Size(430, 145);
            lvPreview.TabIndex = 11;
            lvPreview.UseCompatibleStateImageBehavior = false;
            lvPreview.View = View.Details;
            // pageMapping
            pageMapping.Controls.Add(splitMapping);
            pageMapping.Description = "Match the fields with the Excel columns";
            pageMapping.DescriptionForeColor = Color.Black;
            pageMapping.Location = new Point(0, 0);
            pageMapping.Name = "pageMapping";
            pageMapping.RightToLeft = RightToLeft.Yes;
            pageMapping.Size = new Size(430, 208);
            pageMapping.TabIndex = 12;
            pageMapping.Title = "Import data from Excel";
            pageMapping.TitleForeColor = Color.Black;
            // splitMapping
            splitMapping.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitMapping.FixedPanel = FixedPanel.Panel2;
            splitMapping.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            splitMapping.IsSplitterFixed = true;
            splitMapping.Location = new Point(0, 63);
            splitMapping.Name = "splitMapping";
            splitMapping.Panel1.Controls.Add(grpExcelData);
            splitMapping.Panel1.RightToLeft = RightToLeft.Yes;
            splitMapping.Panel2.Controls.Add(grpMapping);
            splitMapping.Panel2.RightToLeft = RightToLeft.Yes;
            splitMapping.Size = new Size(430, 145);
            splitMapping.SplitterDistance = 155;
            splitMapping.SplitterWidth = 1;
            splitMapping.TabIndex = 1;
            // grpExcelData
            grpExcelData.Controls.Add(lvExcelData);
            grpExcelData.Dock = DockStyle.Fill;
            grpExcelData.Location = new Point(0, 0);
            grpExcelData.Name = "grpExcelData";
            grpExcelData.Size = new Size(155, 145);
            grpExcelData.TabIndex = 0;
            grpExcelData.TabStop = false;
            grpExcelData.Text = "Excel data";
            // lvExcelData
            lvExcelData.Dock = DockStyle.Fill;
            lvExcelData.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lvExcelData.FullRowSelect = true;
            lvExcelData.GridLines = true;
            lvExcelData.HideSelection = false;
            lvExcelData.Location = new Point(3, 17);
            lvExcelData.MultiSelect = false;
            lvExcelData.Name = "lvExcelData";
            lvExcelData.RightToLeftLayout = true;
            lvExcelData.Size = new Size(149, 125);
            lvExcelData.TabIndex = 5;
            lvExcelData.UseCompatibleStateImageBehavior = false;
            lvExcelData.View = View.Details;
            // grpMapping
            grpMapping.Controls.Add(dgvMapping);
            grpMapping.Dock = DockStyle.Fill;
            grpMapping.Location = new Point(0, 0);
            grpMapping.Name = "grpMapping";
            grpMapping.Size = new Size(274, 145);
            grpMapping.TabIndex = 0;
            grpMapping.TabStop = false;
            grpMapping.Text = "Match the fields with the Excel columns";
            // dgvMapping
            dgvMapping.AllowUserToAddRows = false;
            dgvMapping.AllowUserToDeleteRows = false;
            dgvMapping.AllowUserToResizeRows = false;
            dgvMapping.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMapping.Columns.AddRange(new DataGridViewColumn[] { colMapField, colExcelColumn });
            dgvMapping.Dock = DockStyle.Fill;
            dgvMapping.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvMapping.Location = new Point(3, 17);
            dgvMapping.MultiSelect = false;
            dgvMapping.Name = "dgvMapping";
            dgvMapping.RowHeadersVisible = false;
            dgvMapping.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvMapping.ShowCellErrors = false;
            dgvMapping.ShowEditingIcon = false;
            dgvMapping.Size = new Size(268, 125);
            dgvMapping.TabIndex = 3;
            // colMapField
            colMapField.HeaderText = "Field name";
            colMapField.Name = "colMapField";
            colMapField.SortMode = DataGridViewColumnSortMode.NotSortable;
            // colExcelColumn
            colExcelColumn.HeaderText = "Excel column";
            colExcelColumn.Name = "colExcelColumn";
            colExcelColumn.Width = 140;
            // ExcelImportWizardForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(834, 396);
            Controls.Add(wizard);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(850, 434);
            Name = "ExcelImportWizardForm";
            Text = "Import from Excel";
            Load += new EventHandler(ExcelImportWizardForm_Load);
            wizard.ResumeLayout(false);
            pageSelectFile.ResumeLayout(false);
            splitSelectFile.Panel1.ResumeLayout(false);
            splitSelectFile.Panel2.ResumeLayout(false);
            splitSelectFile.Panel2.PerformLayout();
            splitSelectFile.ResumeLayout(false);
            pageIntro.ResumeLayout(false);
            pageResult.ResumeLayout(false);
            pageResult.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            pagePreview.ResumeLayout(false);
            pageMapping.ResumeLayout(false);
            splitMapping.Panel1.ResumeLayout(false);
            splitMapping.Panel2.ResumeLayout(false);
            splitMapping.ResumeLayout(false);
            grpExcelData.ResumeLayout(false);
            grpMapping.ResumeLayout(false);
            ((ISupportInitialize)dgvMapping).EndInit();
            ResumeLayout(false);
        }
    }
}
