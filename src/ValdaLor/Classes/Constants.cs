using System.Drawing;

namespace ValdaLor.Classes
{
    /// <summary>
    /// Shared numeric constants; enum values are explicit, so existing numbers must stay fixed when
    /// members are added.
    /// </summary>
    public static partial class Constants
    {
        #region "Softwares"

        /// <summary>
        /// لیست نرم افزارها
        /// </summary>
        public enum Softwares
        {
            /// <summary>
            /// حسابداری
            /// </summary>
            Accounting = 1,
            /// <summary>
            /// سند سازی انتقال بین صندوق
            /// </summary>
            Transfer = 2,
            /// <summary>
            /// حضور و غیاب پرسنل
            /// </summary>
            Rollcall = 3,
            /// <summary>
            /// فرمول نویسی
            /// </summary>
            Formula = 4,
            /// <summary>
            /// حقوق و دستمزد پرسنل
            /// </summary>
            Salary = 5,
            /// <summary>
            /// انبار
            /// </summary>
            Inventory = 6,
            /// <summary>
            /// حسابداری مالیاتی
            /// </summary>
            AccountingPlus = 7,
            /// <summary>
            /// سفارش فروش
            /// </summary>
            Order = 8,
            /// <summary>
            /// اسناد خزانه
            /// </summary>
            Ers = 9,
            /// <summary>
            /// حقوق و حسابداری مالیاتی
            /// </summary>
            SalaryPlus = 10,
            /// <summary>
            /// کارتابل چک
            /// </summary>
            Check = 11,
            /// <summary>
            /// تسهیلات
            /// </summary>
            Loan = 12,
            /// <summary>
            /// مدیریت باشگاه
            /// </summary>
            Club = 13,
            /// <summary>
            /// صف یابی
            /// </summary>
            Queue = 14,
            /// <summary>
            /// شارژ اعضاء
            /// </summary>
            Charge = 15,
            /// <summary>
            /// صدور فاکتور
            /// </summary>
            Factor = 16,
            /// <summary>
            /// مدیریت سالن بازی
            /// </summary>
            GameClub = 17,
            /// <summary>
            /// بازار بورس
            /// </summary>
            Bourse = 18,
            /// <summary>
            /// محاسبات مالی
            /// </summary>
            Finance = 19,
            /// <summary>
            /// صرافی انفورکس
            /// </summary>
            Coin = 20,
            /// <summary>
            /// گشت و نگهبانی
            /// </summary>
            Guard = 21,
            /// <summary>
            /// مدیریت مجتمع مسکونی
            /// </summary>
            Apartment = 22,
            /// <summary>
            /// مدیریت شهرک
            /// </summary>
            Building = 23,
            /// <summary>
            /// مدیریت هنرستان
            /// </summary>
            Academy = 24,
            /// <summary>
            /// نوبت دهی پزشکی
            /// </summary>
            AS = 25,
            /// <summary>
            /// مدیریت باشگاه های ورزشی
            /// </summary>
            Fitness = 26,
            /// <summary>
            /// رمز افزار
            /// </summary>
            Password = 27,
            /// <summary>
            /// گردانه شماره
            /// </summary>
            Diskette = 28,
            /// <summary>
            /// نوبت مدیریت و تناوب حقوق و دستمزد
            /// </summary>
            Shift = 29,
            /// <summary>
            /// مدیریت مودیان مالیاتی
            /// </summary>
            Taxpayer = 30,
            /// <summary>
            /// مدیریت دارایی های ثابت
            /// </summary>
            Asset = 31
        }

        /// <summary>
        /// گروه بندی نرم افزارها
        /// </summary>
        public enum SoftwareGroups
        {
            /// <summary>
            /// حسابداری و خدمات آن
            /// </summary>
            Accounting = 1,
            /// <summary>
            /// حقوق و خدمات مشرف به آن
            /// </summary>
            Salary = 2,
            /// <summary>
            /// باشگاه
            /// </summary>
            Club = 3,
            /// <summary>
            /// شارژ اعضاء
            /// </summary>
            Charge = 4,
            /// <summary>
            /// صرافی
            /// </summary>
            Exchange = 5,
            /// <summary>
            /// گشت و نگهبانی
            /// </summary>
            Guard = 6,
            /// <summary>
            /// مجموعه حسابداری و حقوق و دستمزد
            /// 1+2
            /// </summary>
            AccountingSalary = 7,
            /// <summary>
            /// سالن بازی
            /// </summary>
            Game = 8,
            /// <summary>
            /// ابزارهای نرم افزاری
            /// </summary>
            Tools = 9
        }

        /// <summary>
        /// لیست رنگ های نرم افزار
        /// </summary>
        public static class SoftwareColors
        {
            /// <summary>
            /// قرمز تیره
            /// </summary>
            public static Color Red = Color.FromArgb(224, 64, 6);
            /// <summary>
            /// آبی تیره
            /// </summary>
            public static Color Blue = Color.FromArgb(65, 105, 225);
            /// <summary>
            /// نارنجی پر رنگ
            /// </summary>
            public static Color Orange = Color.FromArgb(247, 147, 26);
            /// <summary>
            /// سبز تیره
            /// </summary>
            public static Color Green = Color.FromArgb(52, 168, 83);
            /// <summary>
            /// بنفش تیره
            /// </summary>
            public static Color Purple = Color.FromArgb(200, 100, 255);
            /// <summary>
            /// قرمز برای تم انگلیسی
            /// </summary>
            public static Color LightRed = Color.FromArgb(234, 67, 53);
            /// <summary>
            /// آبی برای تم انگلیسی 
            /// </summary>
            public static Color LightBlue = Color.FromArgb(66, 192, 251);
            /// <summary>
            /// نارنجی برای تم انگلیسی
            /// </summary>
            public static Color LightOrange = Color.FromArgb(255, 165, 0);
            /// <summary>
            /// سبز برای تم انگلیسی
            /// </summary>
            public static Color LightGreen = Color.FromArgb(0, 128, 0);
            /// <summary>
            /// بنفش برای تم انگلیسی 
            /// </summary>
            public static Color LightPurple = Color.FromArgb(224, 33, 138);
        }

        #endregion

        #region "FactorPatterns"

        /// <summary>
        /// لیست الگوهای صدور فاکتور
        /// </summary>
        public enum FactorPatterns
        {
            /// <summary>
            /// خرید کالا
            /// </summary>
            Buy = 0,
            /// <summary>
            /// فروش کالا
            /// </summary>
            Sell = 1,
            /// <summary>
            /// برگشت فروش کالا
            /// </summary>
            SellBack = 2,
            /// <summary>
            /// برگشت خرید کالا
            /// </summary>
            BuyBack = 3,
            /// <summary>
            /// صندوق قبض
            /// </summary>
            Entry = 4,
            /// <summary>
            /// صندوق ایصال
            /// </summary>
            Exit = 5,
            /// <summary>
            /// انتقال بین صندوق
            /// </summary>
            Transfer = 6,
            /// <summary>
            /// سفارش فروش
            /// </summary>
            Order = 7,
            /// <summary>
            /// حواله برگشت انبار
            /// </summary>
            InBack = 8,
            /// <summary>
            /// حواله برگشت انبار
            /// </summary>
            OutBack = 9,
            /// <summary>
            /// درخواست انبار
            /// </summary>
            InvRequest = 10,
            /// <summary>
            /// حواله تولید انبار
            /// </summary>
            Manufacture = 11,
            /// <summary>
            /// فاکتور فروش شارژ
            /// </summary>
            Member = 12,
            /// <summary>
            /// Coach and Asset carry no description, unlike the other patterns; their values
            /// continue the sequence after Member.
            /// </summary>
            Coach = 13,
            /// <summary>
            /// The trailing comma is allowed in C# enums, so a new pattern can be appended after
            /// Asset with the next number.
            /// </summary>
            Asset = 14,
        }

        #endregion
    }
}
