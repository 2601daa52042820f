namespace DalroTor.Financial.ValidatorTexts
{
    /// <summary>
    /// The texts PayECAddForm's validator shows next to a field it refuses.
    /// </summary>
    internal static class Resources
    {
        public const string _NotBeEmpty = "این فیلد نباید خالی باشد";
        public const string _ErrorInformation = "اطلاعات وارد شده نادرست است";
    }
}
