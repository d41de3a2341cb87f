using System;
using System.Collections.Generic;
using System.IO;
using Bradefen.Interfaces.Dalrotia;
using DocuBoard.Common.Enums;
using DocuBoard.Inventory.Common.Dalrotia.Export;
using DocuBoard.Inventory.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using Xunit;

namespace DocuBoard.Tests.Inventory
{
    /// <summary>
    /// The Dalrotia export: a configuration saved as the product's avwin.ini reads back the same.
    /// </summary>
    public class DalrotiaAvWinIniRoundTripTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly DalrotiaConfigurationAvWinIniGenerator _generator = new DalrotiaConfigurationAvWinIniGenerator(new DefaultTexts(), new RecordingInventoryLogger());

        public DalrotiaAvWinIniRoundTripTests() => Directory.CreateDirectory(_folder);

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void Saved_configuration_reads_back_with_its_values()
        {
            var saved = new AssetManagementDalrotiaConfigurationDTO
            {
                PrefixDiff = DalrotiaHazardCategoryEnum.ADWARE | DalrotiaHazardCategoryEnum.JOKE,
                ScanFlags = DalrotiaScanFlagsBrimeVanEnum.ScanBootSector,
                UseSystemTempPath = true,
                OnAccessSmtpMailSendOnVirusMsg = "Virus on %COMPUTERNAME%\r\nFile: %SOURCE%",
                ExcludedPaths = new List<string> { @"C:\Data\", " ", @"D:\Backup\" },
                PublicFirewallActive = true,
                DomainFirewallBlockIncomingConnections = true,
                ScanArchiveRecursionDepth = 5
            };

            Assert.True(_generator.SaveConfiguration(saved, _folder).IsSuccess);
            var read = _generator.ReadConfiguration(_folder);

            Assert.True(read.IsSuccess, read.Message);
            Assert.Equal(saved.PrefixDiff, read.Data.PrefixDiff);
            Assert.Equal(DalrotiaScanFlagsBrimeVanEnum.ScanBootSector, read.Data.ScanFlags);
            Assert.True(read.Data.UseSystemTempPath);
            Assert.Equal(saved.OnAccessSmtpMailSendOnVirusMsg, read.Data.OnAccessSmtpMailSendOnVirusMsg);
            Assert.Equal(new List<string> { @"C:\Data\", @"D:\Backup\" }, read.Data.ExcludedPaths);
            Assert.True(read.Data.PublicFirewallActive && read.Data.DomainFirewallBlockIncomingConnections);
            Assert.False(read.Data.PrivateFirewallActive);
            Assert.Equal(5, read.Data.ScanArchiveRecursionDepth);
        }

        [Fact]
        public void Saved_empty_mime_exclusion_list_reads_back_empty()
        {
            var saved = new AssetManagementDalrotiaConfigurationDTO { ExclDiffListMime = new List<DalrotiaExcludedMimeType>() };

            Assert.True(_generator.SaveConfiguration(saved, _folder).IsSuccess);
            var read = _generator.ReadConfiguration(_folder);

            Assert.True(read.IsSuccess, read.Message);
            Assert.Empty(read.Data.ExclDiffListMime);
        }

        [Fact]
        public void A_missing_ini_file_is_an_error_result()
        {
            var read = _generator.ReadConfiguration(Path.Combine(_folder, "none"));

            Assert.True(read.IsError);
            Assert.StartsWith("Fehler beim Laden der Ini-File:", read.Message);
        }

        private class DefaultTexts : IBradefenLocalization
        {
            public string GetLocalizedString(string key, string defaultText) => defaultText;

            public string GetDefaultLocalizedString(DefaultLocalizedStrings defaultString) => defaultString.ToString();
        }
    }
}
