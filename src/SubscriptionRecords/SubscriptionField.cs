/*
 * A bare DBField subclass whose constructor sets the inherited id and name, and whose ToString
 * returns the name.
 */
namespace SubscriptionRecords {
	using ValdaLor.Code;

	class SubscriptionField : DBField {
		public SubscriptionField() {}

		public SubscriptionField(int id,string name) {
			SubID = id;
			SubName = name;
		}
		public override string ToString() {
			return SubName;
		}
	}
}
