/*
 * Pairs a name with a value and data type, rerunning CheckEmptyValue at construction and on every
 * Value or DataType assignment; sentinel empty values switch the type to Ignore, which later
 * assignments do not undo.
 */
using System;

namespace ValdaLor.Code
{
	public class DBQueryField
	{
		public DBQueryField(string name, object value, DBDataType dataType)
		{
			Name = name;
			m_Value = value;
			m_DataType = dataType;
			CheckEmptyValue();
		}

		public string Name;

		private object m_Value;
		public object Value
		{
			get => m_Value;
			set
			{
				m_Value = value;
				CheckEmptyValue();
			}
		}

		private DBDataType m_DataType;
		public DBDataType DataType
		{
			get => m_DataType;
			set
			{
				m_DataType = value;
				CheckEmptyValue();
			}
		}

		private void CheckEmptyValue()
		{
			// DBNull keeps its declared type, so it is never treated as empty.
			if(m_Value == DBNull.Value) return;

			switch(m_DataType)
			{
				case DBDataType.String:
					// string类型val为空时默认数据类型为忽略
					if(m_Value == null)
						m_DataType = DBDataType.Ignore;
					break;
				case DBDataType.StringTrim:
					if(m_Value == null)
						m_DataType = DBDataType.Ignore;
					else
						m_Value = ((string)m_Value).Trim();
					break;
				case DBDataType.Integer:
					// int.MinValue marks an unset integer; the unboxing cast needs a boxed int.
					if(m_Value != null && (int)m_Value == int.MinValue)
						m_DataType = DBDataType.Ignore;
					break;
				case DBDataType.Double:
					// Values within 1.0 of double.MinValue count as unset.
					if(m_Value != null && Math.Abs((double)m_Value - double.MinValue) < 1.0)
						m_DataType = DBDataType.Ignore;
					break;
				case DBDataType.Date:
				case DBDataType.DateTime:
				case DBDataType.Now:
					if(m_Value != null && (DateTime)m_Value == DateTime.MinValue)
						m_DataType = DBDataType.Ignore;
					break;
				case DBDataType.Boolean:
					break;
			}
		}
	}
}
