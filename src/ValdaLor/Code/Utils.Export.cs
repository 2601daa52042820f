namespace ValdaLor.Code
{
    using OfficeOpenXml;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    static partial class Utils
    {
        /// <summary>
        /// Asks for a file name and writes the browser's document there as PDF.
        /// </summary>
        public static void ExportPdf(WebBrowser wb)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "فایل PDF(*.pdf)|*.pdf";
                dialog.DefaultExt = "pdf";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    WritePdf(wb.DocumentText, dialog.FileName);
                }
                catch (Exception ex)
                {
                    ShowExportError("خطا در ایجاد فایل PDF", ex);
                }
            }
        }

        /// <summary>
        /// Converts the HTML document to a PDF file at path with wkhtmltopdf. Images that cannot be
        /// loaded (e.g. a missing logo) are left out rather than failing the file.
        /// </summary>
        internal static void WritePdf(string html, string path)
        {
            string page = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".html");
            File.WriteAllText(page, html);
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("wkhtmltopdf",
                    "--quiet --encoding utf-8 --enable-local-file-access --load-error-handling ignore --load-media-error-handling ignore \""
                    + page + "\" \"" + path + "\"");
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                info.RedirectStandardError = true;
                using (Process process = Process.Start(info))
                {
                    string error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        throw new IOException(error);
                    }
                }
            }
            finally
            {
                File.Delete(page);
            }
        }

        /// <summary>
        /// Writes the report's table to an .xlsx file: headers in row 1, each row below it.
        /// </summary>
        public static void ExportExcel(string path, List<string> headers, List<string[]> rows)
        {
            try
            {
                // An existing file is deleted first, so the package starts as a new workbook.
                FileInfo file = new FileInfo(path);
                if (file.Exists)
                {
                    file.Delete();
                    file = new FileInfo(path);
                }
                using (ExcelPackage package = new ExcelPackage(file))
                {
                    ExcelWorksheet sheet = package.Workbook.Worksheets.Add("گزارش");
                    sheet.View.RightToLeft = true;
                    for (int c = 0; c < headers.Count; c++)
                    {
                        sheet.Cells[1, c + 1].Value = headers[c];
                    }
                    sheet.Row(1).Style.Font.Bold = true;
                    for (int r = 0; r < rows.Count; r++)
                    {
                        for (int c = 0; c < rows[r].Length; c++)
                        {
                            sheet.Cells[r + 2, c + 1].Value = rows[r][c];
                        }
                    }
                    package.Save();
                }
            }
            catch (Exception ex)
            {
                ShowExportError("خطا در ایجاد فایل اکسل", ex);
            }
        }

        private static void ShowExportError(string text, Exception ex)
        {
            MessageBox.Show(text + "\n" + ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
        }
    }
}
