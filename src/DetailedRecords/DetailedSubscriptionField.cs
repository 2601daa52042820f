/*
 * Adds five extra text values to DBField; the two-argument constructor sets the inherited id and
 * name.
 */
namespace DetailedRecords {
	using ValdaLor.Code;

	class DetailedSubscriptionField : DBField {
		/// <summary>
		/// Each extra text starts as an empty string, not null.
		/// </summary>
		public string ExtraText1 = "";
		public string ExtraText2 = "";
		public string ExtraText3 = "";
		public string ExtraText4 = "";
		public string ExtraText5 = "";
		public DetailedSubscriptionField() {}

		public DetailedSubscriptionField(int id,string name) {
			SubID = id;
			SubName = name;
		}
		public override string ToString() {
			return SubName;
		}
	}
}
