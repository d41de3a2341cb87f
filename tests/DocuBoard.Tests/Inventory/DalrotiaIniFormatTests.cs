using System.Collections.Generic;
using Bradefen.Interfaces.Dalrotia;
using DocuBoard.Inventory.Common.Dalrotia.Extensions;
using Xunit;

namespace DocuBoard.Tests.Inventory
{
    /// <summary>
    /// The format in which the antivirus configuration is written to and read from the product's
    /// ini files by the Dalrotia export.
    /// </summary>
    public class DalrotiaIniFormatTests
    {
        [Fact]
        public void Hazard_categories_are_written_as_signed_list_and_read_back_over_the_defaults()
        {
            var categories = DalrotiaHazardCategoryEnum.ADWARE | DalrotiaHazardCategoryEnum.GAMES;

            string ini = categories.ToDalrotiaIniConfigurationString();

            Assert.StartsWith("-NONE,-DIALER,-ADSPYWARE,+ADWARE,", ini);
            Assert.Contains("+GAMES,", ini);
            Assert.EndsWith("-SPR,", ini);
            Assert.Equal(categories, ini.FromDalrotiaIniConfigurationString());

            // Entries not named keep their default; unknown names are skipped.
            var read = "+games,-adware,+NOSUCHCATEGORY".FromDalrotiaIniConfigurationString();
            Assert.True(read.HasFlag(DalrotiaHazardCategoryEnum.GAMES));
            Assert.False(read.HasFlag(DalrotiaHazardCategoryEnum.ADWARE));
            Assert.True(read.HasFlag(DalrotiaHazardCategoryEnum.DIALER));
            Assert.False(read.HasFlag(DalrotiaHazardCategoryEnum.JOKE));
        }

        [Fact]
        public void Mail_texts_keep_their_line_breaks_as_crlf_tokens_on_one_line()
        {
            string ini = "Virus found\r\nFile: %SOURCE%\nBye".EmailStringToDalrotiaIniString();

            Assert.Equal("Virus found%CRLF%File: %SOURCE%%CRLF%Bye", ini);
            Assert.Equal("Virus found\r\nFile: %SOURCE%\r\nBye", ini.DalrotiaIniStringToEmailString());
            Assert.Null(((string)null).EmailStringToDalrotiaIniString());
        }

        [Fact]
        public void Password_protection_is_read_from_hex_with_or_without_prefix()
        {
            DalrotiaPasswortProtect? withPrefix = "0x1F".GetPasswordEnumFromHexString();
            DalrotiaPasswortProtect? withoutPrefix = "1f".GetPasswordEnumFromHexString();

            Assert.Equal(31, (int)withPrefix.Value);
            Assert.Equal(withPrefix, withoutPrefix);
            Assert.Null(((string)null).GetPasswordEnumFromHexString());
        }

        [Fact]
        public void Scan_flags_translate_both_ways_and_unknown_ini_values_become_none()
        {
            var logger = new RecordingInventoryLogger();

            int iniValue = DalrotiaScanFlagsBrimeVanEnum.UseCloudProtectionAndBrimeVanProtection.DalrotiaScanFlagsToDalrotiaIniValue(logger);

            Assert.Equal(DalrotiaScanFlagsBrimeVanEnum.UseCloudProtectionAndBrimeVanProtection, iniValue.ToString().DalrotiaIniValueToDalrotiaScanFlags(logger));
            Assert.Empty(logger.Errors);
            Assert.Equal(DalrotiaScanFlagsBrimeVanEnum.None, "3".DalrotiaIniValueToDalrotiaScanFlags(logger));
            Assert.Equal(DalrotiaScanFlagsBrimeVanEnum.None, "not a number".DalrotiaIniValueToDalrotiaScanFlags(logger));
            Assert.Equal(2, logger.Errors.Count);
        }

        [Fact]
        public void Scanned_extensions_are_written_as_difference_from_the_defaults_and_read_back_upper_case()
        {
            List<string> extensions = DalrotiaOnAccessExtensionListExtensions.GetDefaulValues();
            extensions.Remove("ACM");
            extensions.Add("xyz");

            string ini = extensions.ToDalrotiaIniString();
            List<string> read = DalrotiaOnAccessExtensionListExtensions.FromDalrotiaIniString(ini);

            Assert.Equal("-ACM,+xyz,", ini);
            Assert.DoesNotContain("ACM", read);
            Assert.Contains("XYZ", read);
            Assert.Equal(extensions.Count, read.Count);
            Assert.Equal(DalrotiaOnAccessExtensionListExtensions.GetDefaulValues(), DalrotiaOnAccessExtensionListExtensions.FromDalrotiaIniString(" "));
        }
    }
}
