/*
 * Reads the lines of one stored document from the OleDb database, derives amounts and percentages
 * for each line, and joins them into one string built from string-table fragments.
 * BuildInvoiceHtml first fixes thirteen column titles, then uses pSource to pick a line query and
 * a header table name, and reads each record into an InvoiceRow. It formats every row into a
 * string array, sums six amounts across the rows, and reads three header amounts with a second
 * query on the same connection. The heading row, body rows, totals row and closing amount lines
 * are appended in that order. Each column is kept or dropped by flags in Utils.DisplayData and by
 * DateFormatter.IsPlaceholderValue checks on the summed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;
using InvoiceSupport;
using PersianDateUtilities;
using ReceiptPrinting;

namespace InvoicePrinting
{
    internal partial class InvoiceBuilder : PrintTemplates
    {
        /// <summary>
        /// AccessDatabase.connection must already be open, because both readers run on it. id is
        /// appended straight into the text of both queries. pSource selects the kind of stored
        /// document to read, and only 1, 2, 3 and 19 set a line query. The method reads from the
        /// database and builds text; it writes nothing back.
        /// </summary>
        public static string BuildInvoiceHtml(int id, int pSource)
        {
            // 单据行标题定义表

            List<string> rowsTitle = new List<string>();
            // Holds one thirteen-cell array of formatted text per database row, in reader order.
            List<string[]> lines = new List<string[]>();
            // Holds fifteen summary strings filled after the rows are read. Later code reads them
            // by fixed index (3 to 6, 9 to 11, 13 and 14), so the order of the Add calls matters.
            List<string> heads = new List<string>();

            rowsTitle.Add(StringTable.StringTable.GetText(7698));
            rowsTitle.Add(StringTable.StringTable.GetText(7710));
            rowsTitle.Add(StringTable.StringTable.GetText(7666));
            rowsTitle.Add(StringTable.StringTable.GetText(7728));
            rowsTitle.Add(StringTable.StringTable.GetText(7742));
            rowsTitle.Add(StringTable.StringTable.GetText(7754));
            rowsTitle.Add(StringTable.StringTable.GetText(7776));
            rowsTitle.Add(StringTable.StringTable.GetText(7800));
            rowsTitle.Add(StringTable.StringTable.GetText(7828));

            rowsTitle.Add(StringTable.StringTable.GetText(7846));
            rowsTitle.Add(StringTable.StringTable.GetText(7860));

            // The tax column title comes from the display settings, not the string table. Both
            // output loops match against the same property, so the column is found only while that
            // value stays the same during the call.
            rowsTitle.Add(Utils.DisplayData.TaxText);
            // The currency column title is built from three pieces, and both output loops rebuild
            // the same string to find this column.
            rowsTitle.Add(StringTable.StringTable.GetText(7896) + CurrencyLabel.Currency + StringTable.StringTable.GetText(7514));

            // Both strings stay empty when pSource is not one of the four handled values.
            string SQLFactor = "";
            string table = "";

            // Each source picks a query prefix, to which the id is appended, and a table name that
            // is reused later to build the header query and to name its result columns.
            if (pSource == 1)
            {
                SQLFactor = StringTable.StringTable.GetText(189922) + id.ToString();
                table = StringTable.StringTable.GetText(78170);
            }
            else if (pSource == 2)
            {
                SQLFactor = StringTable.StringTable.GetText(191018) + id.ToString();
                table = StringTable.StringTable.GetText(78192);
            }
            else if (pSource == 3)
            {
                SQLFactor = StringTable.StringTable.GetText(192122) + id.ToString();
                table = StringTable.StringTable.GetText(86184);
            }
            else if (pSource == 19)
            {
                SQLFactor = StringTable.StringTable.GetText(193226) + id.ToString();
                table = StringTable.StringTable.GetText(86042);
            }

            List<InvoiceRow> rows = new List<InvoiceRow>();
            // The reader runs on the shared connection, so the connection must be open before this
            // call.
            OleDbCommand oledbcommand = new OleDbCommand(SQLFactor, AccessDatabase.connection);
            OleDbDataReader oledbreader = oledbcommand.ExecuteReader();
            // Builds one InvoiceRow per record, in reader order. An empty result leaves rows
            // empty, the body gets no rows, and all six totals stay 0.
            while (oledbreader.Read())
            {
                InvoiceRow L = new InvoiceRow();
                // int.Parse and double.Parse below use the current culture. They throw
                // FormatException on text that is not a number, including the empty string that a
                // DBNull field's ToString returns.
                L.Index = int.Parse(oledbreader[StringTable.StringTable.GetText(80670)].ToString());
                // Source 19 also differs when reading each line: it takes the label from a
                // different column than the other sources.
                if (pSource == 19)
                    L.Label = oledbreader[StringTable.StringTable.GetText(194346)].ToString();
                else
                    L.Label = oledbreader[StringTable.StringTable.GetText(194372)].ToString();
                L.Name = oledbreader[StringTable.StringTable.GetText(194422)].ToString();
                L.Title = oledbreader[StringTable.StringTable.GetText(194458)].ToString();
                L.Description = oledbreader[StringTable.StringTable.GetText(194490)].ToString().Trim();
                L.Remark = oledbreader[StringTable.StringTable.GetText(194520)].ToString().Trim();
                // Owner merges label, title, name, description and remark into the text shown in
                // column 2. Description and remark are trimmed first.
                L.Owner = AppHelper.ComposeFactorDescription(L.Label, L.Title, L.Name, L.Description, L.Remark);
                L.Source = oledbreader[StringTable.StringTable.GetText(194546)].ToString();
                L.Weight = double.Parse(oledbreader[StringTable.StringTable.GetText(194566)].ToString());
                L.Height = double.Parse(oledbreader[StringTable.StringTable.GetText(194594)].ToString());
                L.Width = double.Parse(oledbreader[StringTable.StringTable.GetText(194630)].ToString());
                L.Rate = double.Parse(oledbreader[StringTable.StringTable.GetText(194664)].ToString());
                // Worked example: Weight 2, Height 50, Width 10 and Rate 9 give Ratio 100, Net 90,
                // Surcharge 99, Depth 10 and Margin 10.
                L.Ratio = L.Weight * L.Height;
                L.Net = L.Ratio - L.Width;
                L.Surcharge = L.Ratio - L.Width + L.Rate;
                // Depth is Width as a percent of Ratio, and Margin is Rate as a percent of Net.
                L.Depth = L.Width * 100 / L.Ratio;
                L.Margin = L.Rate * 100 / L.Net;
                // Average and Total stay 0 unless Weight is positive. In the example above,
                // Average is 10 / 2 = 5 and Total is 50 - 5 = 45.
                L.Average = 0;
                L.Total = 0;
                if (L.Weight > 0) {
                    L.Average = L.Width / L.Weight;
                    L.Total = L.Height - L.Average;
                }
                // Note and Tag stay empty unless ShowPercent is 2 and the matching amount is
                // positive, so appending them later adds nothing in the other cases.
                L.Note = "";
                L.Tag = "";
                // Each percent text wraps the formatted number between the same two string-table
                // pieces, as the header percents do further down.
                if (Utils.DisplayData.ShowPercent == 2) {
                    if (L.Width > 0)
                        L.Note = StringTable.StringTable.GetText(6972) + Utils.ToNumberString(L.Depth, false) + StringTable.StringTable.GetText(6980);
                    if (L.Rate > 0)
                        L.Tag = StringTable.StringTable.GetText(6972) + Utils.ToNumberString(L.Margin, false) + StringTable.StringTable.GetText(6980);
                }

                rows.Add(L);
            }
            // The line reader is closed here, before the header query opens another reader on the
            // same connection.
            oledbreader.Close();

            // Six running totals, later placed in heads: Weight at 9, Ratio at 10, Width at 11
            // (and at 12 plus fAmount), Net at 13, Rate at 14 and Surcharge at 3.
            double FactorAmountTotal = 0, FactorFiTotal = 0, discountAmountTotal = 0, serviceFiTotal = 0, amountTotal = 0, factorsAmountTotal = 0;
            // sfActivity stays true only while every row's Source equals the first row's Source.
            // factorSignActivity is true only until the first row has been seen.
            bool sfActivity = true, factorSignActivity = true;
            string factorSign = "";
            for (int i = 0; i < rows.Count; i++)
            {
                
                // Each cell index matches its title index. Cell 0 is a running number from 1, cell
                // 1 is Index, cell 2 is Owner, cell 4 is Source, and the rest are amounts. Cells 6
                // and 9 carry Note and cell 11 carries Tag. Weight is the only amount formatted
                // with false as the second argument.
                string[] lineRow = new string[rowsTitle.Count];
                lineRow[0] = (i + 1).ToString();
                lineRow[1] = rows[i].Index.ToString();
                lineRow[2] = rows[i].Owner;
                lineRow[3] = Utils.ToNumberString(rows[i].Weight, false);
                lineRow[4] = rows[i].Source;
                lineRow[5] = Utils.ToNumberString(rows[i].Height, true);
                lineRow[6] = Utils.ToNumberString(rows[i].Average, true) + rows[i].Note;
                lineRow[7] = Utils.ToNumberString(rows[i].Total, true);
                lineRow[8] = Utils.ToNumberString(rows[i].Ratio, true);
                lineRow[9] = Utils.ToNumberString(rows[i].Width, true) + rows[i].Note;
                lineRow[10] = Utils.ToNumberString(rows[i].Net, true);
                lineRow[11] = Utils.ToNumberString(rows[i].Rate, true) + rows[i].Tag;
                lineRow[12] = Utils.ToNumberString(rows[i].Surcharge, true);

                // With the example row above, these add 2, 100, 10, 90, 9 and 99 to the six
                // totals.
                FactorAmountTotal += rows[i].Weight;
                FactorFiTotal += rows[i].Ratio;
                discountAmountTotal += rows[i].Width;
                serviceFiTotal += rows[i].Net;
                amountTotal += rows[i].Rate;
                factorsAmountTotal += rows[i].Surcharge;

                // Only the first row sets the reference Source that the rows after it are compared
                // with.
                if (factorSignActivity) {
                    factorSign = rows[i].Source;
                    factorSignActivity = false;
                }

                if (factorSign != rows[i].Source)
                {
                    sfActivity = false;
                }

                // Copies the cells into a fresh array of the same length. x always equals j, so
                // the cell order does not change.
                int x = 0;
                string[] line = new string[rowsTitle.Count];
                for (int j = 0; j < rowsTitle.Count; j++) 
                {
                    line[x] = lineRow[j];
                    x++;
                }
                lines.Add(line);
            }

            // When any row's Source differs from the first, the Weight total is reset to 0; for
            // example, Sources a, a, b give 0 in heads[9]. The other five totals are kept. With no
            // rows, sfActivity stays true and the total is already 0.
            if (!sfActivity)
            {
                FactorAmountTotal = 0;
            }

            
            // The header query is built from fragments with the chosen table name four times and
            // the id at the end.
            SQLFactor = StringTable.StringTable.GetText(194688) + table + StringTable.StringTable.GetText(194706) + table + StringTable.StringTable.GetText(195144) + table + StringTable.StringTable.GetText(195208) + table + StringTable.StringTable.GetText(195298) + id.ToString();
            oledbcommand = new OleDbCommand(SQLFactor, AccessDatabase.connection);
            oledbreader = oledbcommand.ExecuteReader();
                    
                    // Only the first record is read. Each amount's column name is the table name
                    // followed by a suffix.
                    oledbreader.Read();
                    double fAmount = double.Parse(oledbreader[table + StringTable.StringTable.GetText(195312)].ToString());
                    double asAmount = double.Parse(oledbreader[table + StringTable.StringTable.GetText(195332)].ToString());
                    double disAmount = double.Parse(oledbreader[table + StringTable.StringTable.GetText(195342)].ToString());
                    // fsAmount is fAmount + disAmount - asAmount. For example, fAmount 100,
                    // asAmount 10 and disAmount 910 give fsAmount 1000.
                    double fsAmount = fAmount + disAmount - asAmount;

                    oledbreader.Close();

            // Both percent strings stay empty unless ShowPercent is 2 and the matching amount is
            // nonzero. They are appended to heads[4] and heads[5].
            string percent = "";
            string percent1 = "";
            if (Utils.DisplayData.ShowPercent == 2) {
                double pc = 0;
                if (fAmount != 0) {
                    // With the example above, pc = 100 * 100 / 1000 = 10.
                    pc = fAmount * 100 / fsAmount;
                    percent = StringTable.StringTable.GetText(6972) + Utils.ToNumberString(pc, false) + StringTable.StringTable.GetText(6980);
                }
                double pc1 = 0;
                if (asAmount != 0) {
                    // The divisor, fsAmount - fAmount, equals disAmount - asAmount. With the
                    // example, pc1 = 10 * 100 / 900 ≈ 1.11.
                    pc1 = asAmount * 100 / (fsAmount - fAmount);
                    percent1 = StringTable.StringTable.GetText(6972) + Utils.ToNumberString(pc1, false) + StringTable.StringTable.GetText(6980);
                }
            }

            // Indexes 0 to 2, 7 and 8 stay empty. Index 3 is the Surcharge sum; 4 is fAmount with
            // its percent; 5 is asAmount with its percent; 6 is disAmount; 9 is the Weight sum; 10
            // is the Ratio sum; 11 is the Width sum; 12 is the Width sum plus fAmount; 13 is the
            // Net sum; 14 is the Rate sum.
            heads.Add("");
            heads.Add("");
            heads.Add("");
            heads.Add(Utils.ToNumberString(factorsAmountTotal, true));
            heads.Add(Utils.ToNumberString(fAmount, true) + percent);
            heads.Add(Utils.ToNumberString(asAmount, true) + percent1);
            heads.Add(Utils.ToNumberString(disAmount, true));
            heads.Add("");
            heads.Add("");
            heads.Add(Utils.ToNumberString(FactorAmountTotal, false));
            heads.Add(Utils.ToNumberString(FactorFiTotal, true));
            heads.Add(Utils.ToNumberString(discountAmountTotal, true));
            heads.Add(Utils.ToNumberString(discountAmountTotal + fAmount, true));
            heads.Add(Utils.ToNumberString(serviceFiTotal, true));
            heads.Add(Utils.ToNumberString(amountTotal, true));

            // Collects the returned text, starting with an opening fragment. Every later part is
            // appended in output order.
            StringBuilder SQLStr = new StringBuilder();
            SQLStr.Append(StringTable.StringTable.GetText(195356));
            // In all checks below, a setting equal to 2 lets its column be written. d and
            // Utils.DisplayData are the same settings object.
            DisplayInfo d = Utils.DisplayData;
            // c is one plus the count of hidden columns, with the FactorA4 pair counting 2. It
            // goes into the description cell of the heading and of every body row. With every flag
            // at 2 and no placeholders, c is 1; hiding FactorRow and FactorProductCode makes it 3.
            int c = 1;
            if (d.FactorRow != 2)
                c++;
            if (d.FactorProductCode != 2)
                c++;
            if (d.FactorCount != 2)
                c++;
            if (d.FactorUnit != 2)
                c++;
            if (d.FactorAmountFi != 2)
                c++;
            // The Ratio column also counts as hidden when heads[11], the Width sum, is a
            // placeholder. This matches the output loops, which then drop that column.
            if (d.FactorStartTime != 2 || DateFormatter.IsPlaceholderValue(heads[11]))
                c++;
            // The tax column counts as hidden when heads[14], the Rate sum, is a placeholder, as
            // in the output loops.
            if (d.FactorServiceFi != 2 || DateFormatter.IsPlaceholderValue(heads[14]))
                c++;
            // FactorA4 picks which pair of columns the mode controls. Value 2 uses the titles at
            // indexes 9 and 10, value 3 uses 6 and 10, and value 4 uses 7 and 10. With any other
            // value, none of those four titles writes a cell.
            if (Utils.DisplayData.FactorA4 == 2)
            {
                if (d.FactorEndTime != 2 || DateFormatter.IsPlaceholderValue(heads[11]))
                    c += 2;
            }
            else if (Utils.DisplayData.FactorA4 == 3)
            {
                if (d.DiscountUnit != 2 || DateFormatter.IsPlaceholderValue(heads[11]))
                    c += 2;
            }
            else if (Utils.DisplayData.FactorA4 == 4)
            {
                if (d.ShopPrice != 2 || DateFormatter.IsPlaceholderValue(heads[11]))
                    c += 2;
            }
            // Opens the heading row. One cell is written per shown title, with digits converted
            // for the current language.
            SQLStr.Append(StringTable.StringTable.GetText(29926));
            // Titles are visited in rowsTitle order, so the heading cells line up with the body
            // cells written in the same order.
            foreach (string str in rowsTitle)
            {
                if (str == StringTable.StringTable.GetText(7698))
                {
                    if (d.FactorRow == 2)
                        SQLStr.Append(StringTable.StringTable.GetText(187340) + DateFormatter.ConvertDigitsByLanguage(str) + StringTable.StringTable.GetText(29626));
                }
                else if (str == StringTable.StringTable.GetText(7710))
                {
                    if (d.FactorProductCode == 2)
                        SQLStr.Append(StringTable.StringTable.GetText(187400) + DateFormatter.ConvertDigitsByLanguage(str) + StringTable.StringTable.GetText(29626));
                }
                else if (str == StringTable.StringTable.GetText(7666) || str == StringTable.StringTable.GetText(183872) || str == StringTable.StringTable.GetText(183906) || str == StringTable.StringTable.GetText(8486))
                {
                    // The description heading is always written. It uses a different closing
                    // fragment before the title than the other headings and carries c.
                    SQLStr.Append(StringTable.StringTable.GetText(183536) + c.ToString() + StringTable.StringTable.GetText(187486) + DateFormatter.ConvertDigitsByLanguage(str) + StringTable.StringTable.GetText(29626));
                }
                else if (str == StringTable.StringTable.GetText(7728) || str == StringTable.StringTable.GetText(8524))
                {
                    if (d.FactorCount == 2)
                        SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(str) + StringTable.StringTable.GetText(29626));
                }
                else if (str == StringTable.StringTable.GetText(7742))
                {
                    if (d.FactorUnit == 2)
                        SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(str) + StringTable.StringTable.GetText(29626));
                }
                else if (str == StringTable.StringTable.GetText(7754))
                {
                    if (d.FactorAmountFi == 2)
                        SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(str) + StringTable.StringTable.GetText(29626));
                }
                else if (str == StringTable.StringTable.GetText(7828))
                {
                    // Each condition here is repeated in the body loop, so a column either has
                    // both a heading and body cells or neither.
                    if (d.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                        SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(str) + StringTable.StringTable.GetText(29626));
                }
                else if ((str == StringTable.StringTable.GetText(7846) || str == StringTable.StringTable.GetText(8552)) && Utils.DisplayData.FactorA4 == 2)
                {
                    // The index 9 column shows only in mode 2, and also needs the Width sum to be
                    // non-placeholder.
                    if (d.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                        SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(str) + StringTable.StringTable.GetText(29626));
                }
                else if (str == StringTable.StringTable.GetText(7776) && Utils.DisplayData.FactorA4 == 3)
                {
                    if (d.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                        SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(str) + StringTable.StringTable.GetText(29626));
                }
                else if (str == StringTable.StringTable.GetText(7800) && Utils.DisplayData.FactorA4 == 4)
                {
                    if (d.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                        SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(str) + StringTable.StringTable.GetText(29626));
                }
                else if (str == StringTable.StringTable.GetText(7860))
                {
                    // The index 10 column follows whichever setting FactorA4 selects, under the
                    // same heads[11] check as its pair.
                    if (Utils.DisplayData.FactorA4 == 2)
                    {
                        if (d.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                            SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(str) + StringTable.StringTable.GetText(29626));
                    }
                    else if (Utils.DisplayData.FactorA4 == 3)
                    {
                        if (d.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                            SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(str) + StringTable.StringTable.GetText(29626));
                    }
                    else if (Utils.DisplayData.FactorA4 == 4)
                    {
                        if (d.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                            SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(str) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (str == Utils.DisplayData.TaxText)
                {
                    if (d.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(heads[14]))
                        SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(str) + StringTable.StringTable.GetText(29626));
                }
                else if (str == StringTable.StringTable.GetText(7896) + CurrencyLabel.Currency + StringTable.StringTable.GetText(7514))
                {
                    // The currency column is always written, so every row ends with its Surcharge
                    // cell.
                    SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(str) + StringTable.StringTable.GetText(29626));
                }
            }
            // Closes the heading row.
            SQLStr.Append(StringTable.StringTable.GetText(29950));
            // Writes one row per line array. With no lines the loop is skipped and lines[0] is
            // never read.
            for (int i = 0; i < lines.Count; i++)
            {
                SQLStr.Append(StringTable.StringTable.GetText(29926));
                // lines[0].Length is 13 for every line, because each line array is created with
                // rowsTitle.Count cells.
                for (int j = 0; j < lines[0].Length; j++)
                {
                    if (rowsTitle[j] == StringTable.StringTable.GetText(7698))
                    {
                        if (d.FactorRow == 2)
                            SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(lines[i][j]) + StringTable.StringTable.GetText(29626));
                    }
                    else if (rowsTitle[j] == StringTable.StringTable.GetText(7710))
                    {
                        if (d.FactorProductCode == 2)
                            SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(lines[i][j]) + StringTable.StringTable.GetText(29626));
                    }
                    else if (rowsTitle[j] == StringTable.StringTable.GetText(7666) || rowsTitle[j] == StringTable.StringTable.GetText(183872) || rowsTitle[j] == StringTable.StringTable.GetText(183906) || rowsTitle[j] == StringTable.StringTable.GetText(8486))
                    {
                        // The description cell carries c, like its heading.
                        SQLStr.Append(StringTable.StringTable.GetText(183536) + c.ToString() + StringTable.StringTable.GetText(29652) + DateFormatter.ConvertDigitsByLanguage(lines[i][j]) + StringTable.StringTable.GetText(29626));
                    }
                    else if (rowsTitle[j] == StringTable.StringTable.GetText(7728) || rowsTitle[j] == StringTable.StringTable.GetText(8524))
                    {
                        if (d.FactorCount == 2)
                            SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(lines[i][j]) + StringTable.StringTable.GetText(29626));
                    }
                    else if (rowsTitle[j] == StringTable.StringTable.GetText(7742))
                    {
                        if (d.FactorUnit == 2)
                            SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(lines[i][j]) + StringTable.StringTable.GetText(29626));
                    }
                    else if (rowsTitle[j] == StringTable.StringTable.GetText(7754))
                    {
                        if (d.FactorAmountFi == 2)
                            SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(lines[i][j]) + StringTable.StringTable.GetText(29626));
                    }
                    else if (rowsTitle[j] == StringTable.StringTable.GetText(7828))
                    {
                        if (d.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                            SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(lines[i][j]) + StringTable.StringTable.GetText(29626));
                    }
                    else if ((rowsTitle[j] == StringTable.StringTable.GetText(7846) || rowsTitle[j] == StringTable.StringTable.GetText(8552)) && Utils.DisplayData.FactorA4 == 2)
                    {
                        if (d.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                            SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(lines[i][j]) + StringTable.StringTable.GetText(29626));
                    }
                    else if (rowsTitle[j] == StringTable.StringTable.GetText(7776) && Utils.DisplayData.FactorA4 == 3)
                    {
                        if (d.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                            SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(lines[i][j]) + StringTable.StringTable.GetText(29626));
                    }
                    else if (rowsTitle[j] == StringTable.StringTable.GetText(7800) && Utils.DisplayData.FactorA4 == 4)
                    {
                        if (d.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                            SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(lines[i][j]) + StringTable.StringTable.GetText(29626));
                    }
                    else if (rowsTitle[j] == StringTable.StringTable.GetText(7860))
                    {
                        if (Utils.DisplayData.FactorA4 == 2)
                        {
                            if (d.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                                SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(lines[i][j]) + StringTable.StringTable.GetText(29626));
                        }
                        else if (Utils.DisplayData.FactorA4 == 3)
                        {
                            if (d.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                                SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(lines[i][j]) + StringTable.StringTable.GetText(29626));
                        }
                        else if (Utils.DisplayData.FactorA4 == 4)
                        {
                            if (d.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                                SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(lines[i][j]) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (rowsTitle[j] == Utils.DisplayData.TaxText)
                    {
                        if (d.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(heads[14]))
                            SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(lines[i][j]) + StringTable.StringTable.GetText(29626));
                    }
                    else if (rowsTitle[j] == StringTable.StringTable.GetText(7896) + CurrencyLabel.Currency + StringTable.StringTable.GetText(7514))
                    {
                        SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertDigitsByLanguage(lines[i][j]) + StringTable.StringTable.GetText(29626));
                    }
                    
                }
                // Closes the current body row.
                SQLStr.Append(StringTable.StringTable.GetText(29950));
            }

            // b decides whether the totals row is written. It becomes true if heads[4] or heads[5]
            // is not a placeholder, or if the Weight-sum, tax-sum or mode-sum cell will be shown.
            bool b = false;
            if (!DateFormatter.IsPlaceholderValue(heads[4]))
                b = true;
            if (!DateFormatter.IsPlaceholderValue(heads[5]))
                b = true;
            if (d.FactorCount == 2 && d.FactorDuration == 2 && !DateFormatter.IsPlaceholderValue(heads[9]))
                b = true;
            if (d.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(heads[14])) 
                b = true;
            if (Utils.DisplayData.FactorA4 == 2)
            {
                if (d.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                    b = true;
            }
            else if (Utils.DisplayData.FactorA4 == 3)
            {
                if (d.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                    b = true;
            }
            else if (Utils.DisplayData.FactorA4 == 4)
            {
                if (d.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                    b = true;
            }

            if (b)
            {
                // cols starts at 3 and grows with each column that gets no cell in the totals row.
                // It goes into the first cell of that row. With the Weight-sum cell shown, all
                // flags at 2, FactorA4 2 and no placeholders, cols stays 3.
                int cols = 3;
                // This branch applies when the heads[9] cell will not be written. A fixed width
                // per mode is then added instead of counting Unit, AmountFi and the mode column
                // one by one.
                if (!(d.FactorCount == 2 && d.FactorDuration == 2) || DateFormatter.IsPlaceholderValue(heads[9]))
                {
                    if (Utils.DisplayData.FactorA4 == 2)
                    {
                        cols += 3;
                    }
                    else if (Utils.DisplayData.FactorA4 == 3)
                    {
                        cols += 4;
                    }
                    else if (Utils.DisplayData.FactorA4 == 4)
                    {
                        cols += 4;
                    }
                }
                else
                {
                    if (d.FactorUnit != 2)
                        cols++;
                    if (d.FactorAmountFi != 2)
                        cols++;
                    if (Utils.DisplayData.FactorA4 == 3)
                    {
                        if (d.DiscountUnit != 2 || DateFormatter.IsPlaceholderValue(heads[11]))
                            cols++;
                    }
                    else if (Utils.DisplayData.FactorA4 == 4)
                    {
                        if (d.ShopPrice != 2 || DateFormatter.IsPlaceholderValue(heads[11]))
                            cols++;
                    }
                }
                // The Ratio-sum cell is skipped under the same test that hides the Ratio column.
                if (d.FactorStartTime != 2 || DateFormatter.IsPlaceholderValue(heads[11]))
                    cols++;
                if (d.FactorServiceFi != 2 || DateFormatter.IsPlaceholderValue(heads[14]))
                    cols++;
                if (Utils.DisplayData.FactorA4 == 2)
                {
                    // In mode 2, two cells are skipped together, because that mode writes both the
                    // Width sum and the Net sum.
                    if (d.FactorEndTime != 2 || DateFormatter.IsPlaceholderValue(heads[11]))
                        cols += 2;
                }
                else if (Utils.DisplayData.FactorA4 == 3)
                {
                    if (d.DiscountUnit != 2 || DateFormatter.IsPlaceholderValue(heads[11]))
                        cols++;
                }
                else if (Utils.DisplayData.FactorA4 == 4)
                {
                    if (d.ShopPrice != 2 || DateFormatter.IsPlaceholderValue(heads[11]))
                        cols++;
                }

                // The totals row opens with a leading cell whose fragment carries cols.
                SQLStr.Append(StringTable.StringTable.GetText(29926));
                SQLStr.Append(StringTable.StringTable.GetText(183536) + cols.ToString() + StringTable.StringTable.GetText(195506));

                // After the Weight-sum cell, one extra fragment is appended depending on how many
                // of Unit, AmountFi and the mode column are shown. Fragment 187628 is used for
                // three (modes 3 and 4 only), 187516 for two, 187584 for one, and nothing for
                // none.
                if (d.FactorCount == 2 && d.FactorDuration == 2 && !DateFormatter.IsPlaceholderValue(heads[9]))
                {
                    SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertNumberSeparators(heads[9]) + StringTable.StringTable.GetText(29626));
                    if (Utils.DisplayData.FactorA4 == 2)
                    {
                        if (d.FactorUnit == 2 && d.FactorAmountFi == 2)
                            SQLStr.Append(StringTable.StringTable.GetText(187516));
                        else if (d.FactorUnit == 2 || d.FactorAmountFi == 2)
                            SQLStr.Append(StringTable.StringTable.GetText(187584));
                    }
                    else if (Utils.DisplayData.FactorA4 == 3)
                    {
                        if (d.FactorUnit == 2 && d.FactorAmountFi == 2 && d.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                            SQLStr.Append(StringTable.StringTable.GetText(187628));
                        else if ((d.FactorUnit == 2 && d.FactorAmountFi == 2) || (d.FactorUnit == 2 && d.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(heads[11])) || (d.FactorAmountFi == 2 && d.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(heads[11])))
                            SQLStr.Append(StringTable.StringTable.GetText(187516));
                        else if (d.FactorUnit == 2 || d.FactorAmountFi == 2 || (d.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(heads[11])))
                            SQLStr.Append(StringTable.StringTable.GetText(187584));
                    }
                    else if (Utils.DisplayData.FactorA4 == 4)
                    {
                        if (d.FactorUnit == 2 && d.FactorAmountFi == 2 && d.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                            SQLStr.Append(StringTable.StringTable.GetText(187628));
                        else if ((d.FactorUnit == 2 && d.FactorAmountFi == 2) || (d.FactorUnit == 2 && d.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(heads[11])) || (d.FactorAmountFi == 2 && d.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(heads[11])))
                            SQLStr.Append(StringTable.StringTable.GetText(187516));
                        else if (d.FactorUnit == 2 || d.FactorAmountFi == 2 || (d.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(heads[11])))
                            SQLStr.Append(StringTable.StringTable.GetText(187584));
                    }
                }
                if (d.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                {
                    // The Ratio sum from heads[10] is written under the same condition that shows
                    // the Ratio column.
                    SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertNumberSeparators(heads[10]) + StringTable.StringTable.GetText(29626));
                }
                
                // Mode 2 writes both the Width sum and the Net sum; modes 3 and 4 write only the
                // Net sum.
                if (Utils.DisplayData.FactorA4 == 2)
                {
                    if (d.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                    {
                        SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertNumberSeparators(heads[11]) + StringTable.StringTable.GetText(29626));
                        SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertNumberSeparators(heads[13]) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (Utils.DisplayData.FactorA4 == 3)
                {
                    if (d.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                    {
                        SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertNumberSeparators(heads[13]) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (Utils.DisplayData.FactorA4 == 4)
                {
                    if (d.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(heads[11]))
                    {
                        SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertNumberSeparators(heads[13]) + StringTable.StringTable.GetText(29626));
                    }
                }
                // The Rate sum is written when the tax column shows. The Surcharge sum always
                // follows as the last cell, under the currency column.
                if (d.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(heads[14]))
                    SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertNumberSeparators(heads[14]) + StringTable.StringTable.GetText(29626));
                SQLStr.Append(StringTable.StringTable.GetText(183928) + DateFormatter.ConvertNumberSeparators(heads[3]) + StringTable.StringTable.GetText(29626));
                SQLStr.Append(StringTable.StringTable.GetText(29950));
            }
            
            // After the table, the fAmount line appears only when it is not a placeholder. Its
            // number carries the percent text when that is enabled.
            if (!DateFormatter.IsPlaceholderValue(heads[4]))
            {
                SQLStr.Append(StringTable.StringTable.GetText(195552) + CurrencyLabel.Currency + StringTable.StringTable.GetText(195704) + DateFormatter.ConvertNumberSeparators(heads[4]) + StringTable.StringTable.GetText(29902));
            }

            if (!DateFormatter.IsPlaceholderValue(heads[5]))
            {
                // The asAmount line is labelled with the tax text and the currency, and carries
                // percent1 when that is enabled.
                SQLStr.Append(StringTable.StringTable.GetText(184142) + Utils.DisplayData.TaxText + StringTable.StringTable.GetText(6972) + CurrencyLabel.Currency + StringTable.StringTable.GetText(195704) + DateFormatter.ConvertNumberSeparators(heads[5]) + StringTable.StringTable.GetText(29902));
            }

            // The disAmount line is always written. It goes through language digit conversion
            // rather than separator conversion.
            SQLStr.Append(StringTable.StringTable.GetText(195820) + CurrencyLabel.Currency + StringTable.StringTable.GetText(195904) + DateFormatter.ConvertDigitsByLanguage(heads[6]) + StringTable.StringTable.GetText(29902));

            // A closing fragment ends the text before it is returned.
            SQLStr.Append(StringTable.StringTable.GetText(29976));

            return SQLStr.ToString();
        }

        /// <summary>
        /// Holds one line's raw database fields and the values derived from them; it is used only
        /// inside this method.
        /// </summary>
        private class InvoiceRow
        {
            public int Index;
            public string Label;
            public string Name;
            public string Title;
            public string Description;
            public string Remark;
            /// <summary>
            /// The composed description text shown in column 2.
            /// </summary>
            public string Owner;
            /// <summary>
            /// The text shown in column 4. It is also the value compared across rows to decide
            /// whether the Weight total is kept.
            /// </summary>
            public string Source;
            public double Weight;
            public double Height;
            public double Width;
            public double Rate;
            /// <summary>
            /// Weight multiplied by Height.
            /// </summary>
            public double Ratio;
            /// <summary>
            /// Ratio minus Width.
            /// </summary>
            public double Net;
            /// <summary>
            /// Net plus Rate, written in the currency column.
            /// </summary>
            public double Surcharge;
            /// <summary>
            /// Width as a percent of Ratio, turned into Note text.
            /// </summary>
            public double Depth;
            /// <summary>
            /// Rate as a percent of Net, turned into Tag text.
            /// </summary>
            public double Margin;
            /// <summary>
            /// Width divided by Weight, or 0 when Weight is not positive.
            /// </summary>
            public double Average;
            /// <summary>
            /// Height minus Average, or 0 when Weight is not positive.
            /// </summary>
            public double Total;
            /// <summary>
            /// Appended to both the Average cell and the Width cell.
            /// </summary>
            public string Note;
            /// <summary>
            /// Appended to the Rate cell in the tax column.
            /// </summary>
            public string Tag;
        }
    }
}
