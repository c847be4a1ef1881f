/*
 * Converts between the Language enum and its string names in both directions, and from Language to
 * a two-letter report code. Matching is exact and case-sensitive. Empty and unknown strings parse
 * to None, and None converts back to an empty string, so None round-trips. An unnamed enum value
 * converts to "English", which then parses as EnglishUS.
 */
using System;
using Telvevan.Fibroscan.Core.Enums;

namespace Telvevan.Fibroscan.Core.Converters
{
    public static class LanguageConverter
    {
        /// <summary>
        /// A null argument matches no case and falls to default, so it also returns None.
        /// </summary>
        public static Language Convert(string language)
        {
            switch (language)
            {
                case "None":
                case "":
                    return Language.None;
                // Plain "English" means EnglishUS; only "EnglishGB" gives EnglishUK.
                case "English":
                    return Language.EnglishUS;
                case "EnglishGB":
                    return Language.EnglishUK;
                case "Chinese":
                    return Language.Chinese;
                case "Japanese":
                    return Language.Japanese;
                case "Russian":
                    return Language.Russian;
                case "Italian":
                    return Language.Italian;
                case "French":
                    return Language.French;
                case "German":
                    return Language.German;
                case "Portuguese":
                    return Language.Portuguese;
                case "PortugueseBrazil":
                    return Language.PortugueseBrazil;
                case "Spanish":
                    return Language.Spanish;
                // Any other text, such as "english" in lower case, returns None.
                default:
                    return Language.None;
            }
        }

        /// <summary>
        /// Default shares the value zero with None, so it also gives an empty string.
        /// </summary>
        public static string Convert(Language language)
        {
            switch (language)
            {
                case Language.None:
                    return string.Empty;
                case Language.EnglishUS:
                    return "English";
                case Language.EnglishUK:
                    return "EnglishGB";
                case Language.Chinese:
                    return "Chinese";
                case Language.Japanese:
                    return "Japanese";
                case Language.Russian:
                    return "Russian";
                case Language.Italian:
                    return "Italian";
                case Language.French:
                    return "French";
                case Language.German:
                    return "German";
                case Language.Portuguese:
                    return "Portuguese";
                case Language.PortugueseBrazil:
                    return "PortugueseBrazil";
                case Language.Spanish:
                    return "Spanish";
                // Values outside the named members, such as (Language)1, give "English".
                default:
                    return "English";
            }
        }

        /// <summary>
        /// Both English variants give "en", and PortugueseBrazil gives "br" rather than "pt".
        /// </summary>
        public static string GetReportLanguageCode(Language language)
        {
            switch (language)
            {
                case Language.EnglishUS:
                // The default label shares this branch, so None and any unlisted value give "en".
                default:
                    return "en";
                case Language.EnglishUK:
                    return "en";
                case Language.Chinese:
                    return "zh";
                case Language.Japanese:
                    return "ja";
                case Language.Russian:
                    return "ru";
                case Language.Italian:
                    return "it";
                case Language.French:
                    return "fr";
                case Language.German:
                    return "de";
                case Language.Portuguese:
                    return "pt";
                case Language.PortugueseBrazil:
                    return "br";
                case Language.Spanish:
                    return "es";
            }
        }
    }
}
