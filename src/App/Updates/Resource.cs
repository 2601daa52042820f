namespace App.Updates
{
    /// <summary>
    /// Texts of the update check shown by DalroTor.About.UpdateForm.
    /// </summary>
    internal static class Resource
    {
        /// <summary>
        /// These are constants, so each use has its value compiled in. A changed text shows only
        /// once the code that uses it is rebuilt.
        /// </summary>
        internal const string dalrotor_updater = "به‌روزرسانی برنامه";
        internal const string check_for_updates = "بررسی به‌روزرسانی";
        internal const string auto_check_for_updates = "بررسی خودکار به‌روزرسانی";
        internal const string connecting_to_update_server = "در حال اتصال به سرور به‌روزرسانی...";
        internal const string cannot_check_for_updates = "بررسی به‌روزرسانی ممکن نشد.";
        internal const string cannot_connect_server = "اتصال به سرور برقرار نشد.";
        internal const string noupdate_latest_version = "آخرین نسخه برنامه نصب است و به‌روزرسانی لازم نیست.";

        /// <summary>
        /// {0}: the running version, {1}: the latest version.
        /// </summary>
        internal const string find_new_version = "نسخه جدید برنامه موجود است.\nنسخه فعلی: {0}\nنسخه جدید: {1}\nآیا بسته نصب دریافت شود؟";

        internal const string downloading_installation = "در حال دریافت بسته نصب...";
        internal const string cannot_download_package = "دریافت بسته نصب ممکن نشد.";
        internal const string near_unable_update = "به‌روزرسانی انجام نشد.";
        /// <summary>
        /// The text ends in a colon, and the words that follow it on screen come from elsewhere.
        /// </summary>
        internal const string package_download_completely = "بسته نصب به طور کامل دریافت شد. محل نصب برنامه:";
        internal const string restart_after_setup = "برای نصب، برنامه بسته می‌شود و پس از نصب باید دوباره اجرا شود. نصب آغاز شود؟";
        internal const string setup_will_not_run = "بسته نصب اجرا نمی‌شود.";
        internal const string unable_to_run_update_package = "اجرای بسته نصب ممکن نشد.";
    }
}
