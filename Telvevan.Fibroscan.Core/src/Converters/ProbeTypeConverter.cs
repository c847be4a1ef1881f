/*
 * Converts between ProbeType flag sets and their text forms. Parsing splits the text on spaces and
 * ORs in each size name it recognises. Formatting names only exact combinations, joining them with
 * " | " in a fixed order. The "|" tokens in that output match no parse case and are skipped, so a
 * formatted set parses back to the same flags.
 */
using Telvevan.Fibroscan.Core.Enums;

namespace Telvevan.Fibroscan.Core.Converters
{
    public static class ProbeTypeConverter
    {
        /// <summary>
        /// "Small | XL" splits into "Small", "|" and "XL"; the flags come from the two names,
        /// giving Small|XL. Text with no known name gives None.
        /// </summary>
        public static ProbeType Convert(string probeType)
        {
            var converted = ProbeType.None;
            // Repeated spaces produce empty tokens, and these match no case.
            var probeTypes = probeType.Split(' ');
            foreach (var tmpProbeType in probeTypes)
            {
                switch (tmpProbeType)
                {
                    case "Medium":
                        converted |= ProbeType.Medium;
                        break;
                    case "Small":
                        converted |= ProbeType.Small;
                        break;
                    case "XL":
                        converted |= ProbeType.XL;
                        break;
                }
            }
            return converted;
        }

        /// <summary>
        /// Only the listed exact combinations have names. None, and any unlisted value, give "None".
        /// </summary>
        public static string Convert(ProbeType probeType)
        {
            if (probeType == ProbeType.Medium)
            {
                return "Medium";
            }
            if (probeType == ProbeType.Small)
            {
                return "Small";
            }
            if (probeType == ProbeType.XL)
            {
                return "XL";
            }
            // Names follow a fixed order, whatever order the flags were parsed from.
            if (probeType == (ProbeType.Medium | ProbeType.Small | ProbeType.XL))
            {
                return "Small | Medium | XL";
            }
            if (probeType == (ProbeType.Small | ProbeType.XL))
            {
                return "Small | XL";
            }
            if (probeType == (ProbeType.Medium | ProbeType.XL))
            {
                return "Medium | XL";
            }
            if (probeType == (ProbeType.Small | ProbeType.Medium))
            {
                return "Small | Medium";
            }
            return "None";
        }
    }
}
