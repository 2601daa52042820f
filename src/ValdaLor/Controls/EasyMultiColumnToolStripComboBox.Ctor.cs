namespace ValdaLor.Controls
{
    public partial class EasyMultiColumnToolStripComboBox
    {
        /// <summary>
        /// Hosts a new InnerComboBox and tells it which tool strip item owns it.
        /// </summary>
        public EasyMultiColumnToolStripComboBox() : base(CreateInnerComboBox())
        {
            ((InnerComboBox)ComboBox).SetOwner(this);
        }
    }
}
