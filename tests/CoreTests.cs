/*
 * Unit tests that pin the exact strings and enum values produced by the core converters and the
 * device key helper, and the order in which Patient raises change notifications. None of these
 * tests touch the registry or the database.
 */
using System.Collections.Generic;
using Telvevan.Fibroscan.Core.Converters;
using Telvevan.Fibroscan.Core.Entities;
using Telvevan.Fibroscan.Core.Enums;
using Telvevan.Fibroscan.Core.Helpers;
using Xunit;

namespace Telvevan.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Each row exercises both Convert overloads, so a flag combination must format as names in
        /// Small, Medium, XL order joined by " | " and then parse back to the same flags.
        /// </summary>
        [Theory]
        [InlineData(ProbeType.Medium, "Medium")]
        [InlineData(ProbeType.Small, "Small")]
        [InlineData(ProbeType.XL, "XL")]
        [InlineData(ProbeType.Small | ProbeType.Medium | ProbeType.XL, "Small | Medium | XL")]
        [InlineData(ProbeType.Small | ProbeType.XL, "Small | XL")]
        [InlineData(ProbeType.Medium | ProbeType.XL, "Medium | XL")]
        [InlineData(ProbeType.Small | ProbeType.Medium, "Small | Medium")]
        public void ProbeTypeRoundTripsThroughBothOverloads(ProbeType probeType, string text)
        {
            Assert.Equal(text, ProbeTypeConverter.Convert(probeType));
            Assert.Equal(probeType, ProbeTypeConverter.Convert(text));
        }

        [Fact]
        public void LanguageConvertsBothWaysAndGivesReportCode()
        {
            // Parsing accepts "EnglishGB" for EnglishUK, while unrecognised text such as lowercase
            // "english" yields None rather than throwing.
            Assert.Equal(Language.EnglishUK, LanguageConverter.Convert("EnglishGB"));
            Assert.Equal(Language.None, LanguageConverter.Convert("english"));
            Assert.Equal("PortugueseBrazil", LanguageConverter.Convert(Language.PortugueseBrazil));
            // None formats as an empty string, but its report code falls back to "en" instead of
            // being empty.
            Assert.Equal(string.Empty, LanguageConverter.Convert(Language.None));
            Assert.Equal("br", LanguageConverter.GetReportLanguageCode(Language.PortugueseBrazil));
            Assert.Equal("en", LanguageConverter.GetReportLanguageCode(Language.None));
        }

        [Fact]
        public void KeyForDeviceNamesContainerAndFile()
        {
            // The container name is the device name followed by "_Telvevan", and the file name is
            // the device name followed by ".dat"; DeskSolution gets no file name.
            Assert.Equal("FS502Touch_Telvevan", KeyForDeviceHelper.GetSoftwareKeyContainerName(DeviceType.FS502Touch));
            Assert.Equal("FSEcho.dat", KeyForDeviceHelper.GetKeyContainerFileName(DeviceType.FSEcho));
            Assert.Equal(string.Empty, KeyForDeviceHelper.GetKeyContainerFileName(DeviceType.DeskSolution));
        }

        [Fact]
        public void PatientRaisesPropertyChanged()
        {
            var changed = new List<string>();
            var patient = new Patient();
            patient.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            patient.Id = 1;
            patient.UniqueId = "F12345-1";
            patient.Lastname = "Doe";
            patient.FirstName = "Jane";

            // One event is expected for each assignment, in assignment order, with the property
            // name exactly as declared.
            Assert.Equal(new[] { "Id", "UniqueId", "Lastname", "FirstName" }, changed);
        }
    }
}
