/*
 * Sets up two Excel import dialogs and writes their accepted rows into the database behind
 * Common.AccessDatabase.Connection. ShowImportWizard and ShowFullImportWizard each build a two-row
 * table of header texts and sample cells, register one ExcelField per column (some with a
 * converter delegate or a Date type), and open ExcelImportWizardForm with an ExcelData that
 * carries ImportRows or ImportFullRows as its callback. Each callback opens the shared connection,
 * reads the current highest record and category IDs once, and then handles every valid row: it
 * resolves or creates the row's category, looks for an existing record, and inserts, updates or
 * ignores it, recording the outcome on the row. The Convert methods normalize free-text cells to a
 * fixed set of texts, and the callbacks call them again while binding parameters. The Values
 * indexes the callbacks read follow the order of the Fields.Add calls, so each converted or date
 * index matches the field given that converter or type.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Forms;

namespace ExcelImport.Wizards
{
using System.Runtime.CompilerServices;

    /// <summary>
    /// Holds no fields, so nothing carries over between imports; the ID counters and the current
    /// row's record and category IDs live in locals for the length of one callback.
    /// </summary>
    internal class ImportWizardHost
    {
        /// <summary>
        /// Opens the shorter 29-column import. The header row and the Fields list use the same
        /// texts in the same order, and ImportRows reads Values[0] through Values[28] in that
        /// order. ShowDialog blocks until the form closes, and nothing is read back from the form
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowImportWizard()
        {
            // Row 0 holds one header per column, in the same order as the fields added below, and
            // row 1 holds one sample cell per column. The sample cells for converted columns are
            // texts the converters accept or produce: column 5 is an input ConvertCreateMark
            // passes through, column 20 is ConvertEditState's fallback, and column 27 is
            // ConvertYesNo's fallback. Column 19 is a literal instead of a looked-up text, and
            // column 26 is empty.
            string[,] data = new string[2, 29]
            {
                {
                    /*0*/    StringTable.StringTable.GetText(151004), /*1*/ StringTable.StringTable.GetText(150840), /*2*/ StringTable.StringTable.GetText(17034), /*3*/ StringTable.StringTable.GetText(150938), /*4*/ StringTable.StringTable.GetText(152154),
                    /*5*/    StringTable.StringTable.GetText(154914), /*6*/ StringTable.StringTable.GetText(154944), /*7*/ StringTable.StringTable.GetText(16992), /*8*/ StringTable.StringTable.GetText(152118), /*9*/ StringTable.StringTable.GetText(152128),
                    /*10*/   StringTable.StringTable.GetText(16444), /*11*/ StringTable.StringTable.GetText(16910), /*12*/ StringTable.StringTable.GetText(8678), /*13*/ StringTable.StringTable.GetText(8708), /*14*/ StringTable.StringTable.GetText(152172),
                    /*15*/   StringTable.StringTable.GetText(152196), /*16*/ StringTable.StringTable.GetText(152220), /*17*/ StringTable.StringTable.GetText(152240), /*18*/ StringTable.StringTable.GetText(8648), /*19*/ StringTable.StringTable.GetText(152384),
                    /*20*/   StringTable.StringTable.GetText(152142), /*21*/ StringTable.StringTable.GetText(152310), /*22*/ StringTable.StringTable.GetText(154968), /*23*/ StringTable.StringTable.GetText(155008), /*24*/ StringTable.StringTable.GetText(155046),
                    /*25*/   StringTable.StringTable.GetText(152356), /*26*/ StringTable.StringTable.GetText(152374), /*27*/ StringTable.StringTable.GetText(152100), /*28*/ StringTable.StringTable.GetText(155078)},
                {
                    /*0*/    StringTable.StringTable.GetText(155096), /*1*/ StringTable.StringTable.GetText(7032), /*2*/ StringTable.StringTable.GetText(155116), /*3*/ StringTable.StringTable.GetText(155128), /*4*/ StringTable.StringTable.GetText(155142),
                    /*5*/    StringTable.StringTable.GetText(153054), /*6*/ StringTable.StringTable.GetText(155152), /*7*/ StringTable.StringTable.GetText(7106), /*8*/ StringTable.StringTable.GetText(155176), /*9*/ StringTable.StringTable.GetText(155202),
                    /*10*/   StringTable.StringTable.GetText(155238), /*11*/ StringTable.StringTable.GetText(155262), /*12*/ StringTable.StringTable.GetText(155398), /*13*/ StringTable.StringTable.GetText(155422), /*14*/ StringTable.StringTable.GetText(155434),
                    /*15*/   StringTable.StringTable.GetText(155464), /*16*/ StringTable.StringTable.GetText(155500), /*17*/ StringTable.StringTable.GetText(155510), /*18*/ StringTable.StringTable.GetText(155564), /*19*/ "品质保证部",
                    /*20*/   StringTable.StringTable.GetText(155586), /*21*/ StringTable.StringTable.GetText(155602), /*22*/ StringTable.StringTable.GetText(21520), /*23*/ StringTable.StringTable.GetText(155618), /*24*/ StringTable.StringTable.GetText(155628),
                    /*25*/   StringTable.StringTable.GetText(155660), /*26*/ "", /*27*/ StringTable.StringTable.GetText(155674), /*28*/ StringTable.StringTable.GetText(155688)},
            };

            // The callback is the only link between the dialog and the database. ImportRows
            // receives the row list and a flag that, when true, lets a row matching an existing
            // record overwrite that record.
            ExcelData ed = new ExcelData(data, ImportRows);

            // One ExcelField per column, in header order. Columns 1 and 2 pass false as the second
            // argument and all other columns pass true. Columns 1, 2, 5, 20 and 27 carry a text in
            // the third argument. Converters are attached to columns 5, 20 and 27, and ImportRows
            // calls the same converters again for those indexes when it binds parameters.
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(151004), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(150840), false, StringTable.StringTable.GetText(155700), null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(17034), false, StringTable.StringTable.GetText(155788), null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(150938), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152154), true, "", null, ExcelDataType.String, ""));
            // ConvertCreateMark passes only two recognized texts through unchanged. Any other cell
            // becomes an empty string, both here and when ImportRows binds this column.
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(154914), true, StringTable.StringTable.GetText(155844), new Func<string, object>(ConvertCreateMark), ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(154944), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(16992), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152118), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152128), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(16444), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(16910), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(8678), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(8708), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152172), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152196), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152220), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152240), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(8648), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152384), true, "", null, ExcelDataType.String, ""));
            // The text ConvertEditState falls back to is the one used as this column's sample cell
            // above. An unrecognized edit value therefore looks the same as the sample once it is
            // stored.
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152142), true, StringTable.StringTable.GetText(155964), new Func<string, object>(ConvertEditState), ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152310), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(154968), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(155008), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(155046), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152356), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152374), true, "", null, ExcelDataType.String, ""));
            // Column 27's sample cell is ConvertYesNo's fallback text. With this converter, a
            // blank cell in this column is never stored blank.
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152100), true, StringTable.StringTable.GetText(156098), new Func<string, object>(ConvertYesNo), ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(155078), true, "", null, ExcelDataType.String, ""));

            // Everything the form needs, including the ImportRows delegate, travels inside ed.
            // This method does no database work itself.
            ExcelImportWizardForm f = new ExcelImportWizardForm(ed);
            f.ShowDialog();
        }

        /// <summary>
        /// Opens the 53-column import, whose rows go to ImportFullRows. It reuses many header texts
        /// of the short import. It adds columns handled by ConvertApprovalMark, ConvertSampleStage,
        /// ConvertWorkArea, ConvertOptionA through ConvertOptionE, ConvertToIntegerText and three
        /// Date columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowFullImportWizard()
        {
            // Header row and sample row for 53 columns. Unlike the short import, the order here
            // differs from the Fields.Add order below. For example, header 5 is a different text
            // from the header of field 5. ImportFullRows indexes Values by the Fields.Add order,
            // not by this row. Sample cells 8 and 9 are the two fixed texts that ImportRows writes
            // for parameters this import fills from real columns.
            string[,] data = new string[2, 53]
            {
                {
                    /*0*/    StringTable.StringTable.GetText(151004), /*1*/ StringTable.StringTable.GetText(150840), /*2*/ StringTable.StringTable.GetText(17034), /*3*/ StringTable.StringTable.GetText(150938), /*4*/ StringTable.StringTable.GetText(152154),
                    /*5*/    StringTable.StringTable.GetText(152262), /*6*/ StringTable.StringTable.GetText(152278), /*7*/ StringTable.StringTable.GetText(154914), /*8*/ StringTable.StringTable.GetText(156218), /*9*/ StringTable.StringTable.GetText(156242),
                    /*10*/   StringTable.StringTable.GetText(16992), /*11*/ StringTable.StringTable.GetText(154944), /*12*/ StringTable.StringTable.GetText(152118), /*13*/ StringTable.StringTable.GetText(152128), /*14*/ StringTable.StringTable.GetText(16910),
                    /*15*/   StringTable.StringTable.GetText(16444), /*16*/ StringTable.StringTable.GetText(156272), /*17*/ StringTable.StringTable.GetText(156302), /*18*/ StringTable.StringTable.GetText(156328), /*19*/ StringTable.StringTable.GetText(16182),
                    /*20*/   StringTable.StringTable.GetText(156366), /*21*/ StringTable.StringTable.GetText(156396), /*22*/ StringTable.StringTable.GetText(156426), /*23*/ StringTable.StringTable.GetText(152196), /*24*/ StringTable.StringTable.GetText(152220),
                    /*25*/   StringTable.StringTable.GetText(156462), /*26*/ StringTable.StringTable.GetText(152240), /*27*/ StringTable.StringTable.GetText(8648), /*28*/ StringTable.StringTable.GetText(156486), /*29*/ StringTable.StringTable.GetText(152384),
                    /*30*/   StringTable.StringTable.GetText(152142), /*31*/ StringTable.StringTable.GetText(152310), /*32*/ StringTable.StringTable.GetText(154968), /*33*/ StringTable.StringTable.GetText(155008), /*34*/ StringTable.StringTable.GetText(155046),
                    /*35*/   StringTable.StringTable.GetText(152356), /*36*/ StringTable.StringTable.GetText(152374), /*37*/ StringTable.StringTable.GetText(156506), /*38*/ StringTable.StringTable.GetText(156522), /*39*/ StringTable.StringTable.GetText(156546),
                    /*40*/   StringTable.StringTable.GetText(156568), /*41*/ StringTable.StringTable.GetText(156588), /*42*/ StringTable.StringTable.GetText(156620), /*43*/ StringTable.StringTable.GetText(156646), /*44*/ StringTable.StringTable.GetText(156672),
                    /*45*/   StringTable.StringTable.GetText(156700), /*46*/ StringTable.StringTable.GetText(156720), /*47*/ StringTable.StringTable.GetText(156740), /*48*/ StringTable.StringTable.GetText(156768), /*49*/ StringTable.StringTable.GetText(156800),
                    /*50*/   StringTable.StringTable.GetText(152100), /*51*/ StringTable.StringTable.GetText(155078), /*52*/ StringTable.StringTable.GetText(156834)},
                {
                    /*0*/    StringTable.StringTable.GetText(156846), /*1*/ StringTable.StringTable.GetText(7032), /*2*/ StringTable.StringTable.GetText(155116), /*3*/ StringTable.StringTable.GetText(155128), /*4*/ StringTable.StringTable.GetText(155142),
                    /*5*/    StringTable.StringTable.GetText(156866), /*6*/ StringTable.StringTable.GetText(156890), /*7*/ StringTable.StringTable.GetText(153054), /*8*/ StringTable.StringTable.GetText(156902), /*9*/ StringTable.StringTable.GetText(2362),
                    /*10*/   StringTable.StringTable.GetText(7106), /*11*/ StringTable.StringTable.GetText(7132), /*12*/ StringTable.StringTable.GetText(7106), /*13*/ StringTable.StringTable.GetText(155202), /*14*/ StringTable.StringTable.GetText(155262),
                    /*15*/   StringTable.StringTable.GetText(155238), /*16*/ StringTable.StringTable.GetText(156914), /*17*/ StringTable.StringTable.GetText(156930), /*18*/ StringTable.StringTable.GetText(156964), /*19*/ StringTable.StringTable.GetText(156976),
                    /*20*/   StringTable.StringTable.GetText(157006), /*21*/ StringTable.StringTable.GetText(157030), /*22*/ StringTable.StringTable.GetText(155434), /*23*/ StringTable.StringTable.GetText(155464), /*24*/ StringTable.StringTable.GetText(155500),
                    /*25*/   StringTable.StringTable.GetText(157042), /*26*/ StringTable.StringTable.GetText(155510), /*27*/ StringTable.StringTable.GetText(157062), /*28*/ StringTable.StringTable.GetText(157090), /*29*/ "",
                    /*30*/   StringTable.StringTable.GetText(155586), /*31*/ StringTable.StringTable.GetText(155602), /*32*/ StringTable.StringTable.GetText(21520), /*33*/ StringTable.StringTable.GetText(155618), /*34*/ StringTable.StringTable.GetText(155628),
                    /*35*/   StringTable.StringTable.GetText(155660), /*36*/ "", /*37*/ StringTable.StringTable.GetText(157116), /*38*/ StringTable.StringTable.GetText(157132), /*39*/ StringTable.StringTable.GetText(157156),
                    /*40*/   StringTable.StringTable.GetText(155660), /*41*/ StringTable.StringTable.GetText(20242), /*42*/ StringTable.StringTable.GetText(157168), /*43*/ StringTable.StringTable.GetText(157188), /*44*/ StringTable.StringTable.GetText(20242),
                    /*45*/   StringTable.StringTable.GetText(157208), /*46*/ "", /*47*/ StringTable.StringTable.GetText(2362), /*48*/ StringTable.StringTable.GetText(157238), /*49*/ "",
                    /*50*/   StringTable.StringTable.GetText(155674), /*51*/ StringTable.StringTable.GetText(155688), /*52*/ ""},
            };

            // ImportFullRows shares the category logic with ImportRows. It writes a wider record
            // and looks existing records up only by column 1.
            ExcelData ed = new ExcelData(data, ImportFullRows);

            // The field list is in the order ImportFullRows reads Values. Columns 1, 2 and 3 pass
            // false as the second argument. Converters sit on columns 5, 20, 21, 22, 30, 39, 41 to
            // 45, 47 and 50. Columns 38, 48 and 49 use ExcelDataType.Date, and ImportFullRows
            // casts those cells to DateTime instead of string.
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(151004), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(150840), false, StringTable.StringTable.GetText(155700), null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(17034), false, StringTable.StringTable.GetText(155788), null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(150938), false, StringTable.StringTable.GetText(155788), null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152154), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(154914), true, StringTable.StringTable.GetText(157262), new Func<string, object>(ConvertCreateMark), ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(154944), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(16992), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152118), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152128), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(16444), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(16910), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152262), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152278), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156426), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152196), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152220), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152240), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(8648), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156486), true, "", null, ExcelDataType.String, ""));
            // ConvertApprovalMark's fallback is the same fixed text ImportRows binds to this
            // database parameter. Short and full imports therefore store the same value when no
            // recognized text is given.
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156218), true, StringTable.StringTable.GetText(157370), new Func<string, object>(ConvertApprovalMark), ExcelDataType.String, ""));
            // ConvertToIntegerText stores the text of zero for anything that is not an int. Column
            // 47 reuses it with the same third-argument text.
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156242), true, StringTable.StringTable.GetText(157486), new Func<string, object>(ConvertToIntegerText), ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156272), true, StringTable.StringTable.GetText(157592), new Func<string, object>(ConvertSampleStage), ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156302), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156328), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(16182), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156462), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156366), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156396), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152384), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152142), true, StringTable.StringTable.GetText(155964), new Func<string, object>(ConvertEditState), ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152310), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(154968), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(155008), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(155046), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152356), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152374), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156506), true, "", null, ExcelDataType.String, ""));
            // A Date column with no converter. ImportFullRows reads the cell as a DateTime and
            // substitutes the year-1900 default when the cell is blank or equal to DateTime.Today.
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156522), true, StringTable.StringTable.GetText(157820), null, ExcelDataType.Date, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156546), true, StringTable.StringTable.GetText(157930), new Func<string, object>(ConvertWorkArea), ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156568), true, "", null, ExcelDataType.String, ""));
            // Columns 41 and 47 share a third-argument text with other columns. Column 41 uses
            // ConvertOptionA while column 44, with the same text, uses ConvertOptionD, so their
            // stored fallbacks differ.
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156588), true, StringTable.StringTable.GetText(158058), new Func<string, object>(ConvertOptionA), ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156620), true, StringTable.StringTable.GetText(158186), new Func<string, object>(ConvertOptionB), ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156646), true, StringTable.StringTable.GetText(158372), new Func<string, object>(ConvertOptionC), ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156672), true, StringTable.StringTable.GetText(158058), new Func<string, object>(ConvertOptionD), ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156700), true, StringTable.StringTable.GetText(158552), new Func<string, object>(ConvertOptionE), ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156720), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156740), true, StringTable.StringTable.GetText(157486), new Func<string, object>(ConvertToIntegerText), ExcelDataType.String, ""));
            // Columns 48 and 49 get the same date rule as column 38. Each is resolved into its own
            // local before the write.
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156768), true, StringTable.StringTable.GetText(157820), null, ExcelDataType.Date, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156800), true, StringTable.StringTable.GetText(157820), null, ExcelDataType.Date, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(152100), true, StringTable.StringTable.GetText(156098), new Func<string, object>(ConvertYesNo), ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(155078), true, "", null, ExcelDataType.String, ""));
            ed.Fields.Add(new ExcelField(StringTable.StringTable.GetText(156834), true, "", null, ExcelDataType.String, ""));

            // As in the short wizard, the import runs through the callback held in ed, not in this
            // method.
            ExcelImportWizardForm f = new ExcelImportWizardForm(ed);
            f.ShowDialog();
        }

        /// <summary>
        /// Writes the wizard's rows to the database. When the loop finishes it returns true, and
        /// each row's result is reported only through its AddResult and, on failure, Desc. When c
        /// is true, a row matching an existing record updates that record; when false, the row is
        /// marked Ignored and nothing is written. Rows with IsValid false are passed over and their
        /// AddResult is left as it was. The connection is opened first and closed after the last
        /// row, so callers should not expect it to stay open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ImportRows(List<ExcelRow> a, bool c)
        {
            // oldRecordID uses 0 to mean that no existing record was found. It is reset for every
            // row, while categoryID is assigned on every path before it is used.
            int oldRecordID = 0;
            int categoryID = 0;

            // Opens Common.AccessDatabase.Connection. Every command below runs on this one
            // connection, so each reader must be closed before the next command executes.
            ValdaLor.Code.Utils.OpenConnection();

            OleDbDataReader rs;

            // The highest record ID is read once, and each new record gets the next number counted
            // in memory. For example, a stored maximum of 120 gives the next two inserted rows IDs
            // 121 and 122. If the query throws, or its result is not an int (a DBNull result fails
            // the cast), the counter starts at 0 and the first new record gets 1.
            int maxRecordID = 0;
            string sql = StringTable.StringTable.GetText(158768);
            OleDbCommand cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);
            try
            {
                maxRecordID = (int)cmd.ExecuteScalar();
            }
            catch
            {

            }

            // Same pattern for categories. The maximum category ID is read once with the same
            // query ImportFullRows uses and is then incremented locally for each category created
            // during this import.
            int maxCategoryID = 0;
            sql = StringTable.StringTable.GetText(158844);
            cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);
            try
            {
                maxCategoryID = (int)cmd.ExecuteScalar();
            }
            catch
            {

            }

            // Rows are processed one at a time in list order. A failure inside a row is caught
            // within the loop and does not stop the rows after it.
            for (int i = 0; i < a.Count; i++)
            {
                // An invalid row gets no category lookup, no write and no change to AddResult or
                // Desc.
                if (!a[i].IsValid)
                {
                }
                else
                {

                    #region 添加数据
                    // Cleared for each row, so a match found for the previous row cannot carry
                    // over to this one.
                    oldRecordID = 0;
                    try
                    {
                        // Column 0 holds the category text. Only an exact empty string takes this
                        // shortcut to category 1 without any lookup. A null cell casts to a null
                        // string, fails the comparison and goes on to the lookup.
                        if ((string)a[i].Values[0] == "")
                        {
                            categoryID = 1;
                        }
                        else
                        {
                            // Looks up an existing category by the untrimmed column-0 text.
                            sql = StringTable.StringTable.GetText(158940);

                            cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159108), (string)a[i].Values[0]);

                            rs = cmd.ExecuteReader();

                            // HasRows then a single Read, so only the first returned category is
                            // used if several match. Casting that column to int fails the whole
                            // row if the value is DBNull or not an int.
                            if (rs.HasRows)
                            {
                                rs.Read();
                                categoryID = (int)rs[StringTable.StringTable.GetText(159144)];
                            }
                            else
                            {
                                categoryID = 0;
                            }
                            // Closed before the next command runs on the shared connection.
                            rs.Close();

                            // No category matched, so one is created with the next local ID. Later
                            // rows naming the same new category find the inserted row through the
                            // lookup above, so it is created only once per import. For example,
                            // with a stored maximum of 7, the first new name gets 8, and a
                            // different new name later in the list gets 9.
                            if (categoryID == 0)
                            {
                                maxCategoryID++;

                                sql = StringTable.StringTable.GetText(159174);

                                cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);
                                // The OleDb provider binds parameters by position, not by name.
                                // These three must stay in the placeholder order of the insert
                                // text. The third value is 1 here and 2 in ImportFullRows.
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159452), maxCategoryID);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159108), (string)a[i].Values[0]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159484), 1);

                                cmd.ExecuteNonQuery();
                                // The new category's ID is used for the record written further
                                // down this row.
                                categoryID = maxCategoryID;
                            }
                        }

                        // First record lookup: matches on column 1 alone and reads the ID from the
                        // first returned row.
                        sql = StringTable.StringTable.GetText(159520);

                        cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159648), (string)a[i].Values[1]);

                        rs = cmd.ExecuteReader();

                        if (rs.HasRows)
                        {
                            rs.Read();
                            oldRecordID = (int)rs[StringTable.StringTable.GetText(78590)];
                        }

                        rs.Close();

                        // Fallback lookup, used only when column 1 found nothing. It matches on
                        // columns 2, 3 and 6 together, bound in that order. ImportFullRows has no
                        // second lookup.
                        if (oldRecordID == 0)
                        {
                            sql = StringTable.StringTable.GetText(159674);

                            cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159944), (string)a[i].Values[2]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159970), (string)a[i].Values[3]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(160004), (string)a[i].Values[6]);

                            rs = cmd.ExecuteReader();

                            if (rs.HasRows)
                            {
                                rs.Read();
                                oldRecordID = (int)rs[StringTable.StringTable.GetText(78590)];
                            }

                            rs.Close();
                        }

                        // Still no match, so a new record is inserted. maxRecordID is advanced
                        // before the insert. If ExecuteNonQuery throws, that number is not reused
                        // and the next new row takes the one after it.
                        if (oldRecordID == 0)
                        {
                            maxRecordID++;

                            sql = StringTable.StringTable.GetText(160034);

                            cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);

                            // Every AddWithValue below binds by position, so the order must match
                            // the column order of the insert text. Moving one line shifts every
                            // later value into a different column. Indexes follow the Fields
                            // order: Values[19] is the twentieth field registered, and the full
                            // import reads the same header from Values[29].
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176), maxRecordID);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159944), (string)a[i].Values[2]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162858), (string)a[i].Values[7]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(160004), (string)a[i].Values[6]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162882), (string)a[i].Values[8]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162906), (string)a[i].Values[9]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162934), (string)a[i].Values[19]);
                            // Links the record to the category resolved or created above for this
                            // row.
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159452), categoryID);
                            // Column 5 goes through ConvertCreateMark again. Only its two
                            // recognized texts reach the database, and anything else is stored as
                            // an empty string.
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162960), ConvertCreateMark((string)a[i].Values[5]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162984), (string)a[i].Values[11]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163016), (string)a[i].Values[12]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163058), (string)a[i].Values[13]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163084), (string)a[i].Values[18]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163122), (string)a[i].Values[10]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163160), (string)a[i].Values[16]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163194), (string)a[i].Values[14]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163232), (string)a[i].Values[15]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163270), (string)a[i].Values[17]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159648), (string)a[i].Values[1]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159970), (string)a[i].Values[3]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163298), (string)a[i].Values[4]);
                            // The two fixed texts and the eight empty strings that follow fill
                            // parameters for which this layout has no cells. ImportFullRows fills
                            // the same parameter names from its columns 19 to 28. The first fixed
                            // text equals ConvertApprovalMark's fallback.
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163336), StringTable.StringTable.GetText(156902));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163368), StringTable.StringTable.GetText(2362));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163396), "");
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163432), "");
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163468), "");
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163498), "");
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163530), "");
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163568), "");
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163592), "");
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163618), "");
                            // Both insert and update stamp the record with User.CurrentUser.ID at
                            // the time of the import.
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163652), ValdaLor.Classes.User.CurrentUser.ID);
                            // Column 20 goes through ConvertEditState, so an unrecognized text is
                            // stored as that converter's fallback.
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163670), ConvertEditState((string)a[i].Values[20]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163710), (string)a[i].Values[21]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163752), (string)a[i].Values[22]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163790), (string)a[i].Values[23]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163824), (string)a[i].Values[24]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163852), (string)a[i].Values[25]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163878), (string)a[i].Values[26]);
                            // Column 27 goes through ConvertYesNo. Every value except its one
                            // recognized text, including blank, is stored as the other text.
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163908), ConvertYesNo((string)a[i].Values[27]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163934), (string)a[i].Values[28]);

                            cmd.ExecuteNonQuery();

                            // Set only after ExecuteNonQuery returns. A throw skips this line and
                            // leads to Fail in the catch.
                            a[i].AddResult = AddDBResult.Insert;
                        }
                        else
                        {
                            // An existing record was found. The c flag alone decides between
                            // overwriting it and leaving it untouched; no field-by-field
                            // comparison is made.
                            if (c)
                            {
                                sql = StringTable.StringTable.GetText(163972);

                                cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);

                                // The update binds the same values in the same order as the
                                // insert, minus the new ID. It therefore rewrites every listed
                                // column, including the ones this import fills with fixed texts
                                // and empty strings, on a record the full import may have written.
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159944), (string)a[i].Values[2]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162858), (string)a[i].Values[7]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(160004), (string)a[i].Values[6]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162882), (string)a[i].Values[8]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162906), (string)a[i].Values[9]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162934), (string)a[i].Values[19]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159452), categoryID);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162960), ConvertCreateMark((string)a[i].Values[5]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162984), (string)a[i].Values[11]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163016), (string)a[i].Values[12]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163058), (string)a[i].Values[13]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163084), (string)a[i].Values[18]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163122), (string)a[i].Values[10]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163160), (string)a[i].Values[16]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163194), (string)a[i].Values[14]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163232), (string)a[i].Values[15]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163270), (string)a[i].Values[17]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159648), (string)a[i].Values[1]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159970), (string)a[i].Values[3]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163298), (string)a[i].Values[4]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163336), StringTable.StringTable.GetText(156902));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163368), StringTable.StringTable.GetText(2362));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163396), "");
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163432), "");
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163468), "");
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163498), "");
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163530), "");
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163568), "");
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163592), "");
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163618), "");
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163652), ValdaLor.Classes.User.CurrentUser.ID);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163670), ConvertEditState((string)a[i].Values[20]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163710), (string)a[i].Values[21]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163752), (string)a[i].Values[22]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163790), (string)a[i].Values[23]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163824), (string)a[i].Values[24]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163852), (string)a[i].Values[25]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163878), (string)a[i].Values[26]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163908), ConvertYesNo((string)a[i].Values[27]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163934), (string)a[i].Values[28]);

                                // Bound after all column values. With positional binding it pairs
                                // with the last placeholder in the update text.
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176), oldRecordID);

                                cmd.ExecuteNonQuery();

                                // Marked only after the update ran without throwing.
                                a[i].AddResult = AddDBResult.Update;
                            }
                            else
                            {
                                // A match was found but overwriting is off, so nothing is written
                                // for this row.
                                a[i].AddResult = AddDBResult.Ignored;
                            }
                        }
                    }
                    catch
                    {
                        // Any exception in the row marks only this row as failed with a fixed
                        // description text, and the loop moves on. Causes include a failed query,
                        // a cell that is not a string when cast, or a reader column that is not an
                        // int.
                        a[i].AddResult = AddDBResult.Fail;
                        a[i].Desc = StringTable.StringTable.GetText(166642);
                    }

                    #endregion
                }
            }

            // Closed once after all rows, matching OpenConnection at the top. The method then
            // reports true regardless of how many rows failed.
            Common.AccessDatabase.Connection.Close();
            return true;
        }

        /// <summary>
        /// Same flow as ImportRows for the 53-column layout. It returns true once the loop ends,
        /// reports per-row results on AddResult and Desc, skips invalid rows, and uses c to choose
        /// between Update and Ignored for matching records. Differences: a different maximum-record
        /// query, record lookup and result column; no fallback lookup; new categories created with
        /// 2 as the third value; and three date cells resolved before the write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ImportFullRows(List<ExcelRow> a, bool c)
        {
            int oldRecordID = 0;
            int categoryID = 0;

            ValdaLor.Code.Utils.OpenConnection();

            OleDbDataReader rs;

            // The record maximum comes from a different query than in ImportRows, because records
            // go through a different query set. The category maximum further down uses the same
            // query as ImportRows.
            string sql = StringTable.StringTable.GetText(166666);
            OleDbCommand cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);
            int maxRecordID = 0;
            try
            {
                // As in ImportRows, a failure or a non-int result leaves the counter at 0, so the
                // first new record gets ID 1.
                maxRecordID = (int)cmd.ExecuteScalar();
            }
            catch
            {

            }

            int maxCategoryID = 0;
            sql = StringTable.StringTable.GetText(158844);
            cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);
            try
            {
                maxCategoryID = (int)cmd.ExecuteScalar();
            }
            catch
            {

            }

            // Rows are handled in list order, and per-row exceptions are caught inside the loop
            // body.
            for (int i = 0; i < a.Count; i++)
            {
                if (!a[i].IsValid)
                {
                }
                else
                {

                    #region 添加数据
                    // Cleared per row; 0 means no existing record has been matched yet.
                    oldRecordID = 0;
                    try
                    {
                        // Category handling matches ImportRows: empty text means category 1, a
                        // found text reuses its ID, and an unknown text creates a category with
                        // the next local ID.
                        if ((string)a[i].Values[0] == "")
                        {
                            categoryID = 1;
                        }
                        else
                        {
                            sql = StringTable.StringTable.GetText(158940);

                            cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159108), (string)a[i].Values[0]);

                            rs = cmd.ExecuteReader();

                            if (rs.HasRows)
                            {
                                rs.Read();
                                categoryID = (int)rs[StringTable.StringTable.GetText(159144)];
                            }
                            else
                            {
                                categoryID = 0;
                            }
                            rs.Close();

                            if (categoryID == 0)
                            {
                                maxCategoryID++;

                                sql = StringTable.StringTable.GetText(159174);

                                cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159452), maxCategoryID);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159108), (string)a[i].Values[0]);
                                // The only difference from ImportRows' category insert is this
                                // third value, which is 2 instead of 1. Categories created by the
                                // two imports differ in this one column.
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159484), 2);

                                cmd.ExecuteNonQuery();
                                categoryID = maxCategoryID;
                            }
                        }

                        // Only lookup for an existing record: column 1 alone, with a different
                        // query and a different result column than ImportRows. Unlike the short
                        // import, a blank column 1 gets no second chance to match.
                        sql = StringTable.StringTable.GetText(166742);

                        cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);
                        cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159648), (string)a[i].Values[1]);

                        rs = cmd.ExecuteReader();

                        if (rs.HasRows)
                        {
                            rs.Read();
                            oldRecordID = (int)rs[StringTable.StringTable.GetText(166870)];
                        }

                        rs.Close();

                        // Columns 38, 48 and 49 are resolved before the insert/update choice, so a
                        // bad date fails the row even when it would otherwise be Ignored. Each
                        // starts at the year-1900 default. A blank cell (empty ToString) keeps the
                        // default. A cell equal to DateTime.Today keeps it too, comparing the full
                        // value: today at midnight stores the default, while today at noon is
                        // stored as is. A null cell throws on ToString and a non-DateTime value
                        // throws on the cast; either way the row lands in the catch as Fail.
                        DateTime aS = new DateTime(1900, 1, 1);
                        if (a[i].Values[38].ToString() != "")
                        {
                            if ((DateTime)a[i].Values[38] != DateTime.Today)
                            {
                                aS = (DateTime)a[i].Values[38];
                            }
                        }
                        // Same rule for column 48, held in aSCQA.
                        DateTime aSCQA = new DateTime(1900, 1, 1);
                        if (a[i].Values[48].ToString() != "")
                        {
                            if ((DateTime)a[i].Values[48] != DateTime.Today)
                            {
                                aSCQA = (DateTime)a[i].Values[48];
                            }
                        }
                        // Same rule for column 49, held in aSCS.
                        DateTime aSCS = new DateTime(1900, 1, 1);
                        if (a[i].Values[49].ToString() != "")
                        {
                            if ((DateTime)a[i].Values[49] != DateTime.Today)
                            {
                                aSCS = (DateTime)a[i].Values[49];
                            }
                        }

                        // No record matched column 1, so a new one is inserted with the next local
                        // ID.
                        if (oldRecordID == 0)
                        {
                            // Advanced before the insert, so a failed insert uses up that number.
                            maxRecordID++;

                            sql = StringTable.StringTable.GetText(166890);

                            cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);
                            // Positional binding again, with a longer list than ImportRows. Some
                            // parameters take different indexes because both methods follow header
                            // texts, not positions. For example, the parameter ImportRows fills
                            // from Values[19] comes from Values[29] here.
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176), maxRecordID);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159944), (string)a[i].Values[2]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162858), (string)a[i].Values[7]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(160004), (string)a[i].Values[6]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162882), (string)a[i].Values[8]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162906), (string)a[i].Values[9]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162934), (string)a[i].Values[29]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159452), categoryID);
                            // Same ConvertCreateMark rule as ImportRows: only two texts survive
                            // and everything else becomes empty.
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162960), ConvertCreateMark((string)a[i].Values[5]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162984), (string)a[i].Values[11]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163016), (string)a[i].Values[12]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163058), (string)a[i].Values[13]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163084), (string)a[i].Values[18]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163122), (string)a[i].Values[10]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163160), (string)a[i].Values[16]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163194), (string)a[i].Values[14]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163232), (string)a[i].Values[15]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163270), (string)a[i].Values[17]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159648), (string)a[i].Values[1]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159970), (string)a[i].Values[3]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163298), (string)a[i].Values[4]);
                            // Where ImportRows writes fixed texts and empty strings, these
                            // parameters come from columns 19 to 28. Columns 20, 21 and 22 go
                            // through ConvertApprovalMark, ConvertToIntegerText and
                            // ConvertSampleStage.
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163336), ConvertApprovalMark((string)a[i].Values[20]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163368), ConvertToIntegerText((string)a[i].Values[21]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163396), (string)a[i].Values[26]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163432), ConvertSampleStage((string)a[i].Values[22]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163468), (string)a[i].Values[23]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163498), (string)a[i].Values[24]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163530), (string)a[i].Values[25]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163568), (string)a[i].Values[19]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163592), (string)a[i].Values[27]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163618), (string)a[i].Values[28]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163652), ValdaLor.Classes.User.CurrentUser.ID);
                            // Column 30 here corresponds to column 20 in ImportRows and gets the
                            // same ConvertEditState rule.
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163670), ConvertEditState((string)a[i].Values[30]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163710), (string)a[i].Values[31]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163752), (string)a[i].Values[32]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163790), (string)a[i].Values[33]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163824), (string)a[i].Values[34]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163852), (string)a[i].Values[35]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163878), (string)a[i].Values[36]);
                            // The parameters from here on exist only in this import. They hold
                            // column 37 as is, the resolved aS date, the ConvertWorkArea and
                            // ConvertOption A to E results, column 46, column 47 as integer text,
                            // the two other resolved dates, the yes/no value, and columns 51 and
                            // 52.
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170686), (string)a[i].Values[37]);
                            // aS is a DateTime value, never text. It carries either the cell's
                            // date or the year-1900 default.
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170718), aS);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170752), ConvertWorkArea((string)a[i].Values[39]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170782), (string)a[i].Values[40]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170822), ConvertOptionA((string)a[i].Values[41]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170864), ConvertOptionB((string)a[i].Values[42]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170902), ConvertOptionC((string)a[i].Values[43]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170944), ConvertOptionD((string)a[i].Values[44]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170990), ConvertOptionE((string)a[i].Values[45]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171022), (string)a[i].Values[46]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171054), ConvertToIntegerText((string)a[i].Values[47]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171092), aSCQA);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171128), aSCS);
                            // Column 50 gets the same ConvertYesNo rule that ImportRows applies to
                            // column 27.
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163908), ConvertYesNo((string)a[i].Values[50]));
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163934), (string)a[i].Values[51]);
                            cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171160), (string)a[i].Values[52]);

                            // Result set only after a successful insert; a throw leaves it for the
                            // catch to set Fail.
                            cmd.ExecuteNonQuery();
                            a[i].AddResult = AddDBResult.Insert;
                        }
                        else
                        {
                            // An existing record matched column 1. c decides between a full
                            // overwrite and Ignored.
                            if (c)
                            {
                                sql = StringTable.StringTable.GetText(171186);

                                cmd = new OleDbCommand(sql, Common.AccessDatabase.Connection);

                                // The update repeats the insert's bindings without the new ID. The
                                // date parameters carry aS, aSCQA and aSCS, so a blank or
                                // today-dated cell resets an existing stored date to the year-1900
                                // default.
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159944), (string)a[i].Values[2]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162858), (string)a[i].Values[7]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(160004), (string)a[i].Values[6]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162882), (string)a[i].Values[8]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162906), (string)a[i].Values[9]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162934), (string)a[i].Values[29]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159452), categoryID);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162960), ConvertCreateMark((string)a[i].Values[5]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(162984), (string)a[i].Values[11]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163016), (string)a[i].Values[12]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163058), (string)a[i].Values[13]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163084), (string)a[i].Values[18]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163122), (string)a[i].Values[10]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163160), (string)a[i].Values[16]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163194), (string)a[i].Values[14]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163232), (string)a[i].Values[15]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163270), (string)a[i].Values[17]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159648), (string)a[i].Values[1]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(159970), (string)a[i].Values[3]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163298), (string)a[i].Values[4]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163336), ConvertApprovalMark((string)a[i].Values[20]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163368), ConvertToIntegerText((string)a[i].Values[21]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163396), (string)a[i].Values[26]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163432), ConvertSampleStage((string)a[i].Values[22]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163468), (string)a[i].Values[23]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163498), (string)a[i].Values[24]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163530), (string)a[i].Values[25]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163568), (string)a[i].Values[19]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163592), (string)a[i].Values[27]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163618), (string)a[i].Values[28]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163652), ValdaLor.Classes.User.CurrentUser.ID);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163670), ConvertEditState((string)a[i].Values[30]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163710), (string)a[i].Values[31]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163752), (string)a[i].Values[32]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163790), (string)a[i].Values[33]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163824), (string)a[i].Values[34]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163852), (string)a[i].Values[35]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163878), (string)a[i].Values[36]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170686), (string)a[i].Values[37]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170718), aS);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170752), ConvertWorkArea((string)a[i].Values[39]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170782), (string)a[i].Values[40]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170822), ConvertOptionA((string)a[i].Values[41]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170864), ConvertOptionB((string)a[i].Values[42]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170902), ConvertOptionC((string)a[i].Values[43]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170944), ConvertOptionD((string)a[i].Values[44]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(170990), ConvertOptionE((string)a[i].Values[45]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171022), (string)a[i].Values[46]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171054), ConvertToIntegerText((string)a[i].Values[47]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171092), aSCQA);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171128), aSCS);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163908), ConvertYesNo((string)a[i].Values[50]));
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(163934), (string)a[i].Values[51]);
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(171160), (string)a[i].Values[52]);

                                // Bound after every column value so that, by position, it fills
                                // the last placeholder of the update text.
                                cmd.Parameters.AddWithValue(StringTable.StringTable.GetText(79176), oldRecordID);

                                cmd.ExecuteNonQuery();

                                a[i].AddResult = AddDBResult.Update;
                            }
                            else
                            {
                                // Overwriting is off, so the matched record is left as it is and
                                // nothing is written.
                                a[i].AddResult = AddDBResult.Ignored;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Same fixed failure text as ImportRows. Invalid date cells and cast
                        // failures end up here too.
                        a[i].AddResult = AddDBResult.Fail;
                        a[i].Desc = StringTable.StringTable.GetText(166642);
                    }

                    #endregion
                }
            }

            // Closed after the whole list. Rows that failed are reported only through their own
            // AddResult, since the method still returns true.
            Common.AccessDatabase.Connection.Close();
            return true;
        }

        /// <summary>
        /// Passes through one recognized text. Anything else becomes the fallback text, which
        /// ImportRows also writes directly: that includes null, and the same text with a different
        /// case or extra spaces, because string == compares ordinally and case-sensitively.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ConvertApprovalMark(string a)
        {
            if (a == StringTable.StringTable.GetText(174856))
            {
                return StringTable.StringTable.GetText(174856);
            }
            else
            {
                return StringTable.StringTable.GetText(156902);
            }
        }

        /// <summary>
        /// Accepts exactly two texts and returns them unchanged. Every other input, null included,
        /// becomes an empty string instead of a default text, so the stored column is left blank.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ConvertCreateMark(string a)
        {
            if (a == StringTable.StringTable.GetText(153034))
            {
                return StringTable.StringTable.GetText(153034);
            }
            else if (a == StringTable.StringTable.GetText(153054))
            {
                return StringTable.StringTable.GetText(153054);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the int value of a as text, or "0" when a is not an int. int.TryParse uses the
        /// current culture and allows surrounding whitespace and a leading sign. So " 42 " gives
        /// "42" and "-3" gives "-3". "3.5", "1,000", "abc", null and "3000000000" (beyond int
        /// range) all give "0".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ConvertToIntegerText(string a)
        {
            int mdl = 0;
            if (int.TryParse(a,out mdl))
            {
                mdl = int.Parse(a);
            }
            return mdl.ToString();
        }

        /// <summary>
        /// Maps the cell to one of seven texts. Two branches accept either of two inputs and return
        /// the first of the pair. The fallback is the same text as the fourth branch, so unknown or
        /// null input is stored as that text instead of being rejected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ConvertSampleStage(string a)
        {
            if (a == StringTable.StringTable.GetText(174870))
            {
                return StringTable.StringTable.GetText(174870);
            }
            else if (a == StringTable.StringTable.GetText(174892))
            {
                return StringTable.StringTable.GetText(174892);
            }
            else if (a == StringTable.StringTable.GetText(174906))
            {
                return StringTable.StringTable.GetText(174906);
            }
            else if (a == StringTable.StringTable.GetText(156914) || a == StringTable.StringTable.GetText(174928))
            {
                return StringTable.StringTable.GetText(156914);
            }
            else if (a == StringTable.StringTable.GetText(174948) || a == StringTable.StringTable.GetText(174972))
            {
                return StringTable.StringTable.GetText(174948);
            }
            else if (a == StringTable.StringTable.GetText(175002))
            {
                return StringTable.StringTable.GetText(175002);
            }
            else if (a == StringTable.StringTable.GetText(175016))
            {
                return StringTable.StringTable.GetText(175016);
            }

            return StringTable.StringTable.GetText(156914);
        }

        /// <summary>
        /// Two accepted inputs collapse to the first one. Everything else becomes a fallback text,
        /// which is also the sample cell given for this column in both wizards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ConvertEditState(string a)
        {
            if (a == StringTable.StringTable.GetText(175038) || a == StringTable.StringTable.GetText(175062))
                return StringTable.StringTable.GetText(175038);

            return StringTable.StringTable.GetText(155586);
        }

        /// <summary>
        /// Checks nineteen texts in turn and returns any match unchanged. The last check and the
        /// fallback return the same text, so any unmatched input, null included, is stored as that
        /// text. It is also the sample cell given for column 39.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ConvertWorkArea(string a)
        {
            if (a == StringTable.StringTable.GetText(175076))
            {
                return StringTable.StringTable.GetText(175076);
            }
            else if (a == StringTable.StringTable.GetText(175100))
            {
                return StringTable.StringTable.GetText(175100);
            }
            else if (a == StringTable.StringTable.GetText(175134))
            {
                return StringTable.StringTable.GetText(175134);
            }
            else if (a == StringTable.StringTable.GetText(175162))
            {
                return StringTable.StringTable.GetText(175162);
            }
            else if (a == StringTable.StringTable.GetText(175194))
            {
                return StringTable.StringTable.GetText(175194);
            }
            else if (a == StringTable.StringTable.GetText(175226))
            {
                return StringTable.StringTable.GetText(175226);
            }
            else if (a == StringTable.StringTable.GetText(175254))
            {
                return StringTable.StringTable.GetText(175254);
            }
            else if (a == StringTable.StringTable.GetText(175268))
            {
                return StringTable.StringTable.GetText(175268);
            }
            else if (a == StringTable.StringTable.GetText(175310))
            {
                return StringTable.StringTable.GetText(175310);
            }
            else if (a == StringTable.StringTable.GetText(175346))
            {
                return StringTable.StringTable.GetText(175346);
            }
            else if (a == StringTable.StringTable.GetText(175380))
            {
                return StringTable.StringTable.GetText(175380);
            }
            else if (a == StringTable.StringTable.GetText(175396))
            {
                return StringTable.StringTable.GetText(175396);
            }
            else if (a == StringTable.StringTable.GetText(175412))
            {
                return StringTable.StringTable.GetText(175412);
            }
            else if (a == StringTable.StringTable.GetText(175428))
            {
                return StringTable.StringTable.GetText(175428);
            }
            else if (a == StringTable.StringTable.GetText(175452))
            {
                return StringTable.StringTable.GetText(175452);
            }
            else if (a == StringTable.StringTable.GetText(175470))
            {
                return StringTable.StringTable.GetText(175470);
            }
            else if (a == StringTable.StringTable.GetText(175490))
            {
                return StringTable.StringTable.GetText(175490);
            }
            else if (a == StringTable.StringTable.GetText(175502))
            {
                return StringTable.StringTable.GetText(175502);
            }
            else if (a == StringTable.StringTable.GetText(157156))
            {
                return StringTable.StringTable.GetText(157156);
            }

            return StringTable.StringTable.GetText(157156);
        }

        /// <summary>
        /// Five outcomes, with one alternate input mapped onto the fourth text. Unmatched input
        /// becomes the first text, and ConvertOptionD accepts that same text as an alias for its
        /// own first output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ConvertOptionA(string a)
        {
            if (a == StringTable.StringTable.GetText(20242))
            {
                return StringTable.StringTable.GetText(20242);
            }
            else if (a == StringTable.StringTable.GetText(175534))
            {
                return StringTable.StringTable.GetText(175534);
            }
            else if (a == StringTable.StringTable.GetText(175582))
            {
                return StringTable.StringTable.GetText(175582);
            }
            else if (a == StringTable.StringTable.GetText(175618) || a == StringTable.StringTable.GetText(175674))
            {
                return StringTable.StringTable.GetText(175674);
            }
            else if (a == StringTable.StringTable.GetText(175832))
            {
                return StringTable.StringTable.GetText(175832);
            }

            return StringTable.StringTable.GetText(20242);
        }

        /// <summary>
        /// Returns one of six texts, with the first as fallback. The last recognized text is the
        /// one ConvertWorkArea uses as its fallback and ConvertOptionE accepts as a match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ConvertOptionB(string a)
        {
            if (a == StringTable.StringTable.GetText(157168))
            {
                return StringTable.StringTable.GetText(157168);
            }
            else if (a == StringTable.StringTable.GetText(175984))
            {
                return StringTable.StringTable.GetText(175984);
            }
            else if (a == StringTable.StringTable.GetText(175998))
            {
                return StringTable.StringTable.GetText(175998);
            }
            else if (a == StringTable.StringTable.GetText(176010))
            {
                return StringTable.StringTable.GetText(176010);
            }
            else if (a == StringTable.StringTable.GetText(176026))
            {
                return StringTable.StringTable.GetText(176026);
            }
            else if (a == StringTable.StringTable.GetText(157156))
            {
                return StringTable.StringTable.GetText(157156);
            }

            return StringTable.StringTable.GetText(157168);
        }

        /// <summary>
        /// Five pass-through texts, with the first one as fallback. One of them is also accepted by
        /// ConvertOptionB, so the same cell text is valid in both columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ConvertOptionC(string a)
        {
            if (a == StringTable.StringTable.GetText(157188))
            {
                return StringTable.StringTable.GetText(157188);
            }
            else if (a == StringTable.StringTable.GetText(176040))
            {
                return StringTable.StringTable.GetText(176040);
            }
            else if (a == StringTable.StringTable.GetText(176060))
            {
                return StringTable.StringTable.GetText(176060);
            }
            else if (a == StringTable.StringTable.GetText(176010))
            {
                return StringTable.StringTable.GetText(176010);
            }
            else if (a == StringTable.StringTable.GetText(176074))
            {
                return StringTable.StringTable.GetText(176074);
            }

            return StringTable.StringTable.GetText(157188);
        }

        /// <summary>
        /// Seven branches accept either of two inputs and store the second; three accept a single
        /// text. Unmatched input becomes the first branch's output. A cell holding the first alias,
        /// the canonical text, or anything unknown therefore stores the same value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ConvertOptionD(string a)
        {
            if (a == StringTable.StringTable.GetText(20242) || a == StringTable.StringTable.GetText(176086))
            {
                return StringTable.StringTable.GetText(176086);
            }
            else if (a == StringTable.StringTable.GetText(176110) || a == StringTable.StringTable.GetText(176126))
            {
                return StringTable.StringTable.GetText(176126);
            }
            else if (a == StringTable.StringTable.GetText(176200) || a == StringTable.StringTable.GetText(176224))
            {
                return StringTable.StringTable.GetText(176224);
            }
            else if (a == StringTable.StringTable.GetText(176252) || a == StringTable.StringTable.GetText(176266))
            {
                return StringTable.StringTable.GetText(176266);
            }
            else if (a == StringTable.StringTable.GetText(176284) || a == StringTable.StringTable.GetText(176312))
            {
                return StringTable.StringTable.GetText(176312);
            }
            else if (a == StringTable.StringTable.GetText(176438) || a == StringTable.StringTable.GetText(176496))
            {
                return StringTable.StringTable.GetText(176496);
            }
            else if (a == StringTable.StringTable.GetText(176576) || a == StringTable.StringTable.GetText(176680))
            {
                return StringTable.StringTable.GetText(176680);
            }
            else if (a == StringTable.StringTable.GetText(176806))
            {
                return StringTable.StringTable.GetText(176806);
            }
            else if (a == StringTable.StringTable.GetText(176882))
            {
                return StringTable.StringTable.GetText(176882);
            }
            else if (a == StringTable.StringTable.GetText(176960))
            {
                return StringTable.StringTable.GetText(176960);
            }

            return StringTable.StringTable.GetText(176086);
        }

        /// <summary>
        /// Five pass-through texts. The fallback equals the second branch's text, which is also the
        /// sample cell given for column 45.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ConvertOptionE(string a)
        {
            if (a == StringTable.StringTable.GetText(177050))
            {
                return StringTable.StringTable.GetText(177050);
            }
            else if (a == StringTable.StringTable.GetText(157208))
            {
                return StringTable.StringTable.GetText(157208);
            }
            else if (a == StringTable.StringTable.GetText(177078))
            {
                return StringTable.StringTable.GetText(177078);
            }
            else if (a == StringTable.StringTable.GetText(157156))
            {
                return StringTable.StringTable.GetText(157156);
            }
            else if (a == StringTable.StringTable.GetText(177102))
            {
                return StringTable.StringTable.GetText(177102);
            }

            return StringTable.StringTable.GetText(157208);
        }

        /// <summary>
        /// One text passes. Every other input, blank and null included, is stored as the second
        /// text, which is also the sample cell for this column in both wizards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ConvertYesNo(string a)
        {
            if (a == StringTable.StringTable.GetText(177116))
            {
                return StringTable.StringTable.GetText(177116);
            }

            return StringTable.StringTable.GetText(155674);
        }
    }
}
