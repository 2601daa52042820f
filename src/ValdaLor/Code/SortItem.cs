/*
 * Holds a database field name, a display title and an enabled flag; the two-argument constructor
 * leaves it disabled.
 */
namespace ValdaLor.Code
{
	public class SortItem
	{
		public SortItem() { }

		public SortItem(string field, string title) : this(field, title, false) { }

		public SortItem(string field, string title, bool en)
		{
			DBName = field;
			FaName = title;
			Enable = en;
		}

		public string DBName;
		public string FaName;
		public bool Enable;
	}
}
