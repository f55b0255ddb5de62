/*
 * Holds fixed Persian message and caption texts for a price update; being const, each value is
 * compiled into the code that uses it rather than read at run time.
 */
namespace ValdaLor.Properties
{
    /// <summary>
    /// The messages of the price update.
    /// </summary>
    public static class Resources
    {
        public const string msgNoProductFound = "هیچ نمادی برای بروزآوری قیمت ثبت نشده است.";
        public const string Warning = "هشدار";
        public const string msgUnableToAccessDB = "دریافت قیمت‌ها از سایت بورس ممکن نشد.";
        public const string msgNoInternetAccess = "ارتباط با اینترنت برقرار نیست.";
        public const string msgPUSuccessful = "قیمت‌ها با موفقیت بروزآوری شدند.";
    }
}
