/*
 * Private lookup helpers for PersonAddForm: an entry struct that displays its Name, a predicate
 * matching an entry by the contact combo's text, and a matcher comparing an entry's Id with the
 * reader's a01 column.
 */
namespace DalroTor.Framework
{
    using EasyDateTime = ValdaLor.EasyDateTime;
    using ValdaLor.Classes;
    using ValdaLor.Code;
    using ValdaLor.Controls;
    using ValdaLor.Forms;
    using ValdaLor.MessageBox;
    using System.Data.OleDb;
    using System.Windows.Forms;

    public partial class PersonAddForm : LocalForm
    {
        /// <summary>
        /// Compares exactly, without trimming.
        /// </summary>
        private bool IsNameMatch(PersonEntry a) => 
            (a.Name == this.ContactCombo.Text);

        private struct PersonEntry
        {
            public int Id;
            public string Name;
            public int Rank;

            /// <summary>
            /// Lists show the Name.
            /// </summary>
            public override string ToString() => 
                this.Name;
        }

        private sealed class IdMatcher
        {
            public OleDbDataReader Reader;

            /// <summary>
            /// Reader must be set and on a row, and a01 is parsed again on each call; this throws
            /// if its text is not an integer.
            /// </summary>
            internal bool MatchesId(PersonAddForm.PersonEntry a) => 
                (a.Id == int.Parse(this.Reader["a01"].ToString()));
        }
    }
}
