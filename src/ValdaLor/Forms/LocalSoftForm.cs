namespace ValdaLor.Forms
{
    /// <summary>
    /// Base of the list forms of the software (CurrentECListForm, FilterListForm,
    /// StatusECListForm); it adds nothing to LocalForm.
    /// </summary>
    public class LocalSoftForm : LocalForm
    {
    }
}
