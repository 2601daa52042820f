namespace DalroTor.Backup
{
    /// <summary>
    /// The texts of the web backup (FTP upload or e-mail of the zipped database).
    /// </summary>
    internal static class Translate
    {
        public const string tMessageTitleSuccess = "پشتیبان گیری اینترنتی";
        public const string tMessageSuccess1 = "فایل پشتیبان با موفقیت ارسال شد.";
        public const string tMessageSuccess2 = " : ارسال شد";
        public const string tMessageTitleFailure = "خطا";
        public const string tMessageFailure = "ارسال فایل پشتیبان انجام نشد.";
        public const string tMessageFailureRetry = "ارسال فایل پشتیبان انجام نشد. لطفا دوباره تلاش کنید.";
        public const string tSettings = "تنظیمات";
        public const string tCloseProgram = "بستن برنامه";
    }
}
