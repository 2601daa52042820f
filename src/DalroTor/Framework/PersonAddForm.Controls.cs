using System.Windows.Forms;

namespace DalroTor.Framework
{
    public partial class PersonAddForm
    {
        // Controls InitializeComponent creates that no other part declares.
        private ComboBox PersonTypeCombo;
        private Button lookupButton;
        private Label mailLabel;
        private Label amountLabel;
        private Label addressCaptionLabel;
    }
}
