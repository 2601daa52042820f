using System;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A validator that lets its owner check each required control itself (ValidatorExtender).
    /// ValidatorExtender does not extend a control that implements this interface.
    /// </summary>
    public interface IValidatorPro
    {
        event EventHandler<ValidateProEventArgs> ValidatePro;
    }
}
