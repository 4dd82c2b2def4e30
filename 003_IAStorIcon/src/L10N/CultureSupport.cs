using System.Globalization;
using System.Threading;

namespace L10N
{
    public static class CultureSupport
    {
        public static CultureInfo EnglishCulture { get; } = new CultureInfo("en-US");

        public static bool IsEnglishCulture(CultureInfo culture) => culture.TwoLetterISOLanguageName == EnglishCulture.TwoLetterISOLanguageName;

        /// <summary>
        /// Makes the named culture the one of this thread and of every thread started later, and
        /// of the string table. A name that is no culture leaves English.
        /// </summary>
        public static void SwitchToCulture(string name)
        {
            CultureInfo culture;
            try
            {
                culture = new CultureInfo(name);
            }
            catch(CultureNotFoundException)
            {
                culture = EnglishCulture;
            }

            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = culture;
            IAStorUI.Culture = culture;
        }
    }
}
