using System;
using System.Collections.Generic;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Everything ExcelImportWizardForm needs for one import, and what it leaves behind: the
    /// target fields, the raw sheet rows, the checked rows and the callback that writes them to
    /// the database.
    /// </summary>
    public class ExcelData
    {
        /// <summary>The fields to fill, in the order of ExcelRow.Values.</summary>
        public List<ExcelField> Fields;
        /// <summary>One checked row per raw row, made by the wizard.</summary>
        public List<ExcelRow> FieldsData;
        /// <summary>The sheet's rows as text, one entry per used column.</summary>
        public List<string[]> RawData;
        /// <summary>Headers and sample values that the wizard writes to a sample workbook.</summary>
        public string[,] SampleData;
        public string FilePath;
        /// <summary>Worksheet index, counted from 1.</summary>
        public int SheetIndex;
        /// <summary>Dates in the sheet are Persian (Shamsi) dates.</summary>
        public bool ShamsiDate;
        /// <summary>Rows whose record exists already update it instead of being ignored.</summary>
        public bool UpdateExist;
        /// <summary>Writes the rows (the second argument is UpdateExist); sets each row's AddResult.</summary>
        public Func<List<ExcelRow>, bool, bool> AddToDB;

        public ExcelData(string[,] sampleData, Func<List<ExcelRow>, bool, bool> addToDB)
        {
            SampleData = sampleData;
            AddToDB = addToDB;
            Fields = new List<ExcelField>();
            FieldsData = new List<ExcelRow>();
            RawData = new List<string[]>();
        }
    }

    /// <summary>
    /// One sheet row after checking: the converted values and the raw texts in Fields order.
    /// </summary>
    public class ExcelRow
    {
        public List<object> Values = new List<object>();
        public List<string> RawValues = new List<string>();
        public bool IsValid = true;
        /// <summary>Status text shown for the row.</summary>
        public string Desc;
        /// <summary>What AddToDB did with the row. Until it runs, a valid row counts as one to
        /// insert, which is what the wizard's preview shows.</summary>
        public AddDBResult AddResult = AddDBResult.Insert;
    }

    /// <summary>
    /// A target field of the import and the sheet column mapped to it.
    /// </summary>
    public class ExcelField
    {
        public string NameFa;
        /// <summary>The field may stay empty or unparsable; the row is then still valid.</summary>
        public bool Nullable;
        /// <summary>Describes the values the field takes.</summary>
        public string ValueDesc;
        /// <summary>When set, turns the cell text into the value instead of DataType.</summary>
        public Func<string, object> Converter;
        public ExcelDataType DataType;
        /// <summary>The value of an unmapped field.</summary>
        public object DefaultValue;
        /// <summary>Position of the mapped column in each RawData row; -1 when unmapped.</summary>
        public int Index = -1;

        public ExcelField(string nameFa, bool nullable, string valueDesc, Func<string, object> converter, ExcelDataType dataType, object defaultValue)
        {
            NameFa = nameFa;
            Nullable = nullable;
            ValueDesc = valueDesc;
            Converter = converter;
            DataType = dataType;
            DefaultValue = defaultValue;
        }
    }

    public enum ExcelDataType
    {
        String,
        Integer,
        Double,
        Date,
        Time
    }

    /// <summary>
    /// The outcome of writing one row.
    /// </summary>
    public enum AddDBResult
    {
        Fail,
        Insert,
        Update,
        Ignored
    }
}
