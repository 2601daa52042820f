using System.ComponentModel;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A combo box that lists the items matching the typed text under itself while the user
    /// types (see ComboCompletion).
    /// </summary>
    public class EasyCompletionComboBox : ComboBox
    {
        private readonly ComboCompletion completion;

        public EasyCompletionComboBox()
        {
            completion = new ComboCompletion(this, (dropDown, size) => dropDown.Show(this, size));
        }

        /// <summary>
        /// Shows the matched parts of the listed items in bold.
        /// </summary>
        [DefaultValue(true)]
        public bool HighlightMatches
        {
            get { return completion.HighlightMatches; }
            set { completion.HighlightMatches = value; }
        }

        /// <summary>
        /// How the typed text is matched against the items.
        /// </summary>
        [DefaultValue(StringMatchingMethod.NoWildcards)]
        public StringMatchingMethod MatchingMethod
        {
            get { return completion.MatchingMethod; }
            set { completion.MatchingMethod = value; }
        }

        /// <summary>
        /// The keys of the open list go to it before the combo box can act on them (Mono's combo
        /// box would otherwise move its own selection on Up and Down first).
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!completion.ProcessKey(e))
            {
                base.OnKeyDown(e);
            }
        }
    }
}
