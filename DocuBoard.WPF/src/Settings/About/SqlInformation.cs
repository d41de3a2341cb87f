/*
 * Loads SQL Server settings through an SQL tool settings service and turns them into pairs of text
 * and status icon for a bindable settings view. SqlSettings fetches four result sets in
 * LoadingData and keeps only the first row of the file, database and configuration lists. It
 * passes each value to a formatter that returns the text and, as a side effect, sets the matching
 * Img property to an OK, warning or error icon. ToString reuses those formatters to build a
 * plain-text report that ends with a table listing, so it depends on a successful LoadingData
 * first. ThirdPartySoftwareInformation is a separate read-only list of libraries with their
 * license names and locations.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DevExpress.Mvvm.Native;
using DocuBoard.Contracts.Bradefen.SQLTool;
using DocuBoard.BL.Bradefen.SQLTool;
using TaldaLia.Bradefen.WebServices.Entities.SQLSettingstool;

namespace DocuBoard.WPF.Views.Settings.About
{
	public class SqlSettings : PropertyChangedBase
	{
		/// <summary>
		/// Created directly in the constructor rather than passed in, so each SqlSettings talks to
		/// its own SQLToolSettingsService instance.
		/// </summary>
		private readonly ISQLToolSettingsService _inventorySqlToolSettingsService;

		private string _compatibilityLevelTxt;
		private List<SysConfigurationsDTO> _configurations;
		private BitmapImage _costThresholdForParallelismImg;
		private string _costThresholdForParallelismTxt;
		private List<SysDatabasesDTO> _databases;
		private string _growth;
		private BitmapImage _growthImg;
		private string _growthTxt;
		private BitmapImage _growthTxtImg;
		private BitmapImage _isAutoCreateStatsOnImg;
		private string _isAutoCreateStatsOnTxt;
		private BitmapImage _isAutoShrinkOnImg;
		private string _isAutoShrinkOnTxt;
		private BitmapImage _isAutoUpdateStatsOnImg;
		private string _isAutoUpdateStatsOnTxt;
		private BitmapImage _maxDegreeOfParallelismImg;
		private string _maxDegreeOfParallelismTxt;
		private BitmapImage _maxServerMemoryImg;
		private string _maxServerMemoryTxt;

		private BitmapImage _recoveryModelDescImg;
		private string _recoveryModelDescTxt;
		private BitmapImage _sizeImg;
		private string _sizeTxt;
		private List<SysSysfilesDTO> _sysfile;
		private ObservableCollection<SysTablesDTO> _sysTables;

		public SqlSettings()
		{
			_inventorySqlToolSettingsService = new SQLToolSettingsService();
		}

		/// <summary>
		/// Sysfile, Databases and Configurations expose the loaded lists without change
		/// notification, because LoadingData writes their fields directly; only SysTables notifies
		/// on assignment.
		/// </summary>
		public List<SysSysfilesDTO> Sysfile => _sysfile;

		public List<SysDatabasesDTO> Databases => _databases;

		public List<SysConfigurationsDTO> Configurations => _configurations;

		public ObservableCollection<SysTablesDTO> SysTables
		{
			get => _sysTables;
			set => Set(ref _sysTables, value);
		}

		//Autogrowth
		public string Growth
		{
			get => _growth;
			set => Set(ref _growth, value);
		}

		public BitmapImage GrowthImg
		{
			get => _growthImg;
			set => Set(ref _growthImg, value);
		}

		public string GrowthTxt
		{
			get => _growthTxt;
			set => Set(ref _growthTxt, value);
		}

		public BitmapImage GrowthTxtImg
		{
			get => _growthTxtImg;
			set => Set(ref _growthTxtImg, value);
		}

		// System size
		public string SizeTxt
		{
			get => _sizeTxt;
			set => Set(ref _sizeTxt, value);
		}

		public BitmapImage SizeImg
		{
			get => _sizeImg;
			set => Set(ref _sizeImg, value);
		}

		// Recovery Modell
		public string RecoveryModelDescTxt
		{
			get => _recoveryModelDescTxt;
			set => Set(ref _recoveryModelDescTxt, value);
		}

		public BitmapImage RecoveryModelDescImg
		{
			get => _recoveryModelDescImg;
			set => Set(ref _recoveryModelDescImg, value);
		}

		public string CompatibilityLevelTxt
		{
			get => _compatibilityLevelTxt;
			set => Set(ref _compatibilityLevelTxt, value);
		}

		public string IsAutoUpdateStatsOnTxt
		{
			get => _isAutoUpdateStatsOnTxt;
			set => Set(ref _isAutoUpdateStatsOnTxt, value);
		}

		public BitmapImage IsAutoUpdateStatsOnImg
		{
			get => _isAutoUpdateStatsOnImg;
			set => Set(ref _isAutoUpdateStatsOnImg, value);
		}

		public string IsAutoShrinkOnTxt
		{
			get => _isAutoShrinkOnTxt;
			set => Set(ref _isAutoShrinkOnTxt, value);
		}

		public BitmapImage IsAutoShrinkOnImg
		{
			get => _isAutoShrinkOnImg;
			set => Set(ref _isAutoShrinkOnImg, value);
		}

		public string IsAutoCreateStatsOnTxt
		{
			get => _isAutoCreateStatsOnTxt;
			set => Set(ref _isAutoCreateStatsOnTxt, value);
		}

		public BitmapImage IsAutoCreateStatsOnImg
		{
			get => _isAutoCreateStatsOnImg;
			set => Set(ref _isAutoCreateStatsOnImg, value);
		}

		//Configuration
		public string MaxServerMemoryTxt
		{
			get => _maxServerMemoryTxt;
			set => Set(ref _maxServerMemoryTxt, value);
		}

		public BitmapImage MaxServerMemoryImg
		{
			get => _maxServerMemoryImg;
			set => Set(ref _maxServerMemoryImg, value);
		}

		public string CostThresholdForParallelismTxt
		{
			get => _costThresholdForParallelismTxt;
			set => Set(ref _costThresholdForParallelismTxt, value);
		}

		public BitmapImage CostThresholdForParallelismImg
		{
			get => _costThresholdForParallelismImg;
			set => Set(ref _costThresholdForParallelismImg, value);
		}

		public string MaxDegreeOfParallelismTxt
		{
			get => _maxDegreeOfParallelismTxt;
			set => Set(ref _maxDegreeOfParallelismTxt, value);
		}

		public BitmapImage MaxDegreeOfParallelismImg
		{
			get => _maxDegreeOfParallelismImg;
			set => Set(ref _maxDegreeOfParallelismImg, value);
		}

		/// <summary>
		/// Awaits LoadingData and returns the same instance, so a caller can await it and bind the
		/// result; until then every text and image property is null.
		/// </summary>
		public async Task<SqlSettings> Initialize()
		{
			await LoadingData();
			return this;
		}

		/// <summary>
		/// Each fetch is wrapped on its own, so one failing call does not stop the others. Failures,
		/// error results included, are collected and thrown together as an AggregateException once
		/// all fetches have run.
		/// Empty result lists throw at the [0] indexing below, because only the first row of each
		/// list is read.
		/// </summary>
		public async Task LoadingData()
		{
			var errors = new List<Exception>();
			try
			{
				var resultSysfile = await _inventorySqlToolSettingsService.GetSysSysfiles();
				// An error result is turned into an InvalidOperationException carrying the service
				// message, so it lands in the same errors list as a thrown exception and the field
				// keeps its previous value.
				_sysfile = resultSysfile.IsError ? throw new InvalidOperationException(resultSysfile.Message) : resultSysfile.Data;
			}
			catch (Exception ex)
			{
				errors.Add(ex);
			}

			try
			{
				var resultDatabases = await _inventorySqlToolSettingsService.GetSysDatabases();
				_databases = resultDatabases.IsError ? throw new InvalidOperationException(resultDatabases.Message) : resultDatabases.Data;
			}
			catch (Exception ex)
			{
				errors.Add(ex);
			}

			try
			{
				var resultConfigurations = await _inventorySqlToolSettingsService.GetSysConfigurations();
				_configurations = resultConfigurations.IsError ? throw new InvalidOperationException(resultConfigurations.Message) : resultConfigurations.Data;
			}
			catch (Exception ex)
			{
				errors.Add(ex);
			}

			try
			{
				var resultSysTables = await _inventorySqlToolSettingsService.GetSysTables();
				// SysTables is assigned through its property, so unlike the other three lists it
				// raises PropertyChanged and the view sees the new collection.
				SysTables = (resultSysTables.IsError ? throw new InvalidOperationException(resultSysTables.Message) : resultSysTables.Data).ToObservableCollection();
			}
			catch (Exception ex)
			{
				errors.Add(ex);
			}

			// Stops before any formatting when at least one fetch failed, so the code below reads
			// only lists from calls that did not fail; for instance, a failing GetSysTables alone
			// still throws, even though the other three lists were stored.
			if (errors.Count > 0)
			{
				throw new AggregateException(errors);
			}

			var sysfile = Sysfile;
			// Status 2 takes the OK branch with a sized growth value; any other status shows a
			// warning and prints Growth as a percentage.
			if (sysfile[0].Status == 2)
			{
				GrowthTxt = LocalizedStrings.SqlSettings_AutogrowthRight;
				GrowthImg = new BitmapImage(ResourceLinks.MonCheckOk);
				// The value is divided by 131072 for GB and by 128 for MB: 262144 gives 2 GB, 1280
				// gives 10 MB, and exactly 131072 is not above the limit, so it shows 1024 MB.
				if (sysfile[0].Growth > 131072)
				{
					Growth = (sysfile[0].Growth / 131072.0) + " GB";
				}
				else
				{
					Growth = (sysfile[0].Growth / 128.0) + " MB";
				}
			}
			else
			{
				GrowthTxt = LocalizedStrings.SqlSettings_AutogrowthWrong;
				Growth = Growth + sysfile[0].Growth + " %";
				GrowthImg = new BitmapImage(ResourceLinks.MonCheckWarning);
			}

			// SysSize also sets SizeImg, which it always sets to the OK icon.
			SizeTxt = SysSize(sysfile[0].Size);

			var databases = Databases;
			// Each formatter below returns the text and sets its own Img property as a side
			// effect, so the icons are filled by these calls.
			CompatibilityLevelTxt = CompatibilityLevel(databases[0].CompatibilityLevel);
			IsAutoShrinkOnTxt = AutoShrink(databases[0].IsAutoShrinkOn);
			IsAutoCreateStatsOnTxt = AutoCreatStats(databases[0].IsAutoCreateStatsOn);
			IsAutoUpdateStatsOnTxt = AutoUpdate(databases[0].IsAutoUpdateStatsOn);
			RecoveryModelDescTxt = RecoveryModel(databases[0].RecoveryModelDesc);

			var configurations = Configurations;
			MaxServerMemoryTxt = MaximumServerMemory(configurations[0].MaxServerMemory);
			CostThresholdForParallelismTxt =
				CostThresholdForParallelism(configurations[0].CostThresholdForParallelism);
			MaxDegreeOfParallelismTxt = MaxDegreeOfParallelism(configurations[0].MaxDegreeOfParallelism);
		}

		/// <summary>
		/// Maps levels 100, 110, 120, 130, 140 and 150 to localized labels; any other value, such
		/// as 90 or 160, yields the unknown label.
		/// </summary>
		private string CompatibilityLevel(int compatibilityLevel)
		{
			if (compatibilityLevel == 100)
			{
				return (LocalizedStrings.SqlSettings_CompatibilityLevelServer2008);
			}

			if (compatibilityLevel == 110)
			{
				return (LocalizedStrings.SqlSettings_CompatibilityLevelServer2012);
			}

			if (compatibilityLevel == 120)
			{
				return (LocalizedStrings.SqlSettings_CompatibilityLevelServer2014);
			}

			if (compatibilityLevel == 130)
			{
				return (LocalizedStrings.SqlSettings_CompatibilityLevelServer2016);
			}

			if (compatibilityLevel == 140)
			{
				return (LocalizedStrings.SqlSettings_CompatibilityLevel2017);
			}

			return compatibilityLevel == 150 ? (LocalizedStrings.SqlSettings_CompatibilityLevelServer2019) : (LocalizedStrings.SqlSettings_CompatibilityLevelServerunknown);
		}

		/// <summary>
		/// Same mapping as CompatibilityLevel but with fixed English text that includes the number,
		/// used only by ToString; for example 130 gives Compatibility Level: Server 2016 (130).
		/// </summary>
		private string CompatibilityLevelForMail(int compatibilityLevel)
		{
			if (compatibilityLevel == 100)
			{
				return "Compatibility Level: Server 2008 (100)";
			}

			if (compatibilityLevel == 110)
			{
				return "Compatibility Level: Server 2012 (110)";
			}

			if (compatibilityLevel == 120)
			{
				return "Compatibility Level: Server 2014 (120)";
			}

			if (compatibilityLevel == 130)
			{
				return "Compatibility Level: Server 2016 (130)";
			}

			if (compatibilityLevel == 140)
			{
				return "Compatibility Level: Server 2017 (140)";
			}

			return compatibilityLevel == 150 ? "Compatibility Level: Server 2019 (150)" : "Compatibility Level: Server unknown";
		}

		/// <summary>
		/// Auto shrink on is rated an error and off is OK; AutoCreatStats and AutoUpdate below rate
		/// the other way round, with on as OK and off as an error.
		/// </summary>
		private string AutoShrink(bool autoShrink)
		{
			if (autoShrink)
			{
				IsAutoShrinkOnImg = new BitmapImage(ResourceLinks.MonCheckError);
				return LocalizedStrings.SqlSettings_AutoShrinkOn + LocalizedStrings.SqlSettings_ChangedInFalse;
			}
			IsAutoShrinkOnImg = new BitmapImage(ResourceLinks.MonCheckOk);
			return LocalizedStrings.SqlSettings_AutoShrinkOn + LocalizedStrings.SqlSettings_SettingStay;
		}

		private string AutoCreatStats(bool autoCreatStats)
		{
			if (autoCreatStats)
			{
				IsAutoCreateStatsOnImg = new BitmapImage(ResourceLinks.MonCheckOk);
				return LocalizedStrings.SqlSettings_AutoCreatStatsOn + LocalizedStrings.SqlSettings_SettingStay;
			}
			IsAutoCreateStatsOnImg = new BitmapImage(ResourceLinks.MonCheckError);
			return LocalizedStrings.SqlSettings_AutoCreatStatsOn + LocalizedStrings.SqlSettings_ChangedToTrue;
		}

		private string AutoUpdate(bool autoUpdate)
		{
			if (autoUpdate)
			{
				IsAutoUpdateStatsOnImg = new BitmapImage(ResourceLinks.MonCheckOk);
				return LocalizedStrings.SqlSettings_AutoUpdateStatsOn + LocalizedStrings.SqlSettings_SettingStay;
			}
			
			IsAutoUpdateStatsOnImg = new BitmapImage(ResourceLinks.MonCheckError);
			return LocalizedStrings.SqlSettings_AutoUpdateStatsOn + LocalizedStrings.SqlSettings_ChangedToTrue;
		}

		/// <summary>
		/// Matching is case-sensitive, so only the exact strings FULL and SIMPLE get the warning
		/// and OK icons; full in lower case or any other text falls through to the error icon, and
		/// a null value throws NullReferenceException at the first Equals.
		/// </summary>
		private string RecoveryModel(string recoveryModel)
		{
			if (recoveryModel.Equals("FULL"))
			{
				RecoveryModelDescImg = new BitmapImage(ResourceLinks.MonCheckWarning);
				return LocalizedStrings.SqlSettings_RecoveryModel +
				       recoveryModel + LocalizedStrings.SqlSettings_RecoveryModel_NeedGoodMaintenanceSchedule;
			}

			if (recoveryModel.Equals("SIMPLE"))
			{
				RecoveryModelDescImg = new BitmapImage(ResourceLinks.MonCheckOk);
				return LocalizedStrings.SqlSettings_RecoveryModel +
				       recoveryModel + LocalizedStrings.SqlSettings_RecoveryModel_Simple;
			}
			
			RecoveryModelDescImg = new BitmapImage(ResourceLinks.MonCheckError);
			return LocalizedStrings.SqlSettings_RecoveryModel + recoveryModel + LocalizedStrings.SqlSettings_RecoveryModel_Other;
		}

		/// <summary>
		/// Integer division by 1024 truncates, so 4096 gives 4 and 1500 gives 1 between the two
		/// localized text parts; no icon is set here, so MaxServerMemoryImg stays null.
		/// </summary>
		private string MaximumServerMemory(int maxServerMemory)
		{
			return LocalizedStrings.SqlSettings_MaxServerMemoryP1 + (maxServerMemory / 1024).ToString() + LocalizedStrings.SqlSettings_MaxServerMemoryP2;
		}

		private string CostThresholdForParallelism(int costThresholdForParallelism)
		{
			// Only exactly 5 earns the OK icon; 4, 6 or 50 all show a warning.
			CostThresholdForParallelismImg = costThresholdForParallelism == 5
				? new BitmapImage(ResourceLinks.MonCheckOk)
				: new BitmapImage(ResourceLinks.MonCheckWarning);
			return LocalizedStrings.SqlSettings_CostThresholdForParallelism + costThresholdForParallelism + LocalizedStrings.SqlSettings_CostThresholdForParallelism_Cores;
		}

		/// <summary>
		/// Values 1, 2 and 4 give a warning, values above 5 an error, and the rest (0, 3, 5 or
		/// negatives) the OK icon; for example 8 is an error and 3 is OK.
		/// </summary>
		public string MaxDegreeOfParallelism(int maxDegreeOfParallelism)
		{
			if (maxDegreeOfParallelism == 1 || maxDegreeOfParallelism == 2 || maxDegreeOfParallelism == 4)
			{
				MaxDegreeOfParallelismImg = new BitmapImage(ResourceLinks.MonCheckWarning);
				return maxDegreeOfParallelism + LocalizedStrings.SqlSettings_MaxDegreeOfParallelism_ParrallelCores + LocalizedStrings.SqlSettings_MaxDegreeOfParallelism;
			}

			MaxDegreeOfParallelismImg = maxDegreeOfParallelism > 5
				? new BitmapImage(ResourceLinks.MonCheckError)
				: new BitmapImage(ResourceLinks.MonCheckOk);
			return maxDegreeOfParallelism + LocalizedStrings.SqlSettings_MaxDegreeOfParallelism_ParrallelCores + LocalizedStrings.SqlSettings_MaxDegreeOfParallelism;
		}

		/// <summary>
		/// Integer division by 131072 truncates, so any size below 131072 reports 0 GB and 393215
		/// reports 2 GB.
		/// </summary>
		public string SysSize(int sysSize)
		{
			SizeImg = new BitmapImage(ResourceLinks.MonCheckOk);
			return LocalizedStrings.SqlSettings_SysSize_Size_Log +
			       (sysSize /131072) + " GB " +
			       LocalizedStrings.SqlSettings_SysSize_LogRight;
		}

		// ToString used for mailing
		public override string ToString()
		{
			// The separator is a fixed run of dashes with no line break, so each appended piece
			// follows it on the same line unless it starts with Environment.NewLine.
			var stringBuilder = new StringBuilder();
			stringBuilder.Append("----------------------------------");
			var separator = stringBuilder.ToString();

			//
			// 1st System section
			//

			var s = separator;
			// Uses the same status and size rules as LoadingData but with fixed English text; a
			// status other than 2 with Growth 10 prints Autogrowth: This is not ok 10 %.
			s += _sysfile[0].Status == 2
				? ("Autogrowth: This is ok ") + (_sysfile[0].Growth > 131072 ? (_sysfile[0].Growth / 131072.0) + " GB" : (_sysfile[0].Growth / 128.0) + " MB")
				: $"Autogrowth: This is not ok {_sysfile[0].Growth} %";

			s += separator;
			// Calling the formatters here also reassigns the Img properties, raising
			// PropertyChanged for any bound view while the report is built.
			s += SysSize(_sysfile[0].Size);

			//
			// 2nd Section General
			//
			s += separator;
			s += Environment.NewLine + CompatibilityLevelForMail(_databases[0].CompatibilityLevel);
			s += separator;
			// The English prefix is placed in front of RecoveryModel's own text, which already
			// begins with the localized SqlSettings_RecoveryModel string.
			s += Environment.NewLine + "Recovery Model: " + RecoveryModel(_databases[0].RecoveryModelDesc);
			s += separator;
			s += Environment.NewLine + AutoShrink(_databases[0].IsAutoShrinkOn);
			s += separator;
			s += Environment.NewLine + AutoCreatStats(_databases[0].IsAutoCreateStatsOn);
			s += separator;
			s += Environment.NewLine + AutoUpdate(_databases[0].IsAutoUpdateStatsOn);
			s += separator;

			//
			// 3rd section Configurations
			//

			s += Environment.NewLine + MaximumServerMemory(_configurations[0].MaxServerMemory);
			s += separator;
			s += Environment.NewLine + MaxDegreeOfParallelism(_configurations[0].MaxDegreeOfParallelism);
			s += separator;
			s += Environment.NewLine + CostThresholdForParallelism(_configurations[0].CostThresholdForParallelism);
			s += separator;


			//
			// 4th section Biggest Table
			//

			s += separator;
			s += LocalizedStrings.SqlSettings_SizeOf10BiggestTables;
			s += separator;

			// Lists every row of SysTables in order; the loop itself puts no limit on the count.
			for (var i = 0; i < SysTables.Count; i++)
			{
				s += Environment.NewLine + SysTables[i].Tablename + (":");
				// Pads so the row count starts at a fixed column: a 6-character name gets 44
				// spaces after the colon, while names of 50 or more characters get none and push
				// the later columns right.
				for (var j = SysTables[i].Tablename.Length; j < 50; j++)
				{
					s += " ";
				}

				s += SysTables[i].Rows.ToString() + " Rows: ";
				// Pads the row count to 20 characters the same way, so 12345 rows gets 15 spaces
				// before the size in MB.
				for (var j = SysTables[i].Rows.ToString().Length; j < 20; j++)
				{
					s += " ";
				}

				s += SysTables[i].TotalSpaceMB.ToString() + "MB";
				s += separator;
			}

			return s;
		}
	}

	/// <summary>
	/// Immutable record of one library's name, license type and license location; the location may
	/// be an empty string or a relative file path instead of a web address.
	/// </summary>
	public class ThirdPartySoftwareInformation
	{
		public ThirdPartySoftwareInformation(string name, string licenseType, string url)
		{
			Name = name;
			LicenseType = licenseType;
			Url = url;
		}

		public string Name { get; }

		public string LicenseType { get; }

		public string Url { get; }

		public static List<ThirdPartySoftwareInformation> BrimeVanThirdPartyLibraries
		{
			get
			{
				// The getter builds a new list on each access, so changes a caller makes to the
				// returned list are not seen by later reads.
				return new List<ThirdPartySoftwareInformation>
				{
					new ThirdPartySoftwareInformation("Caliburn.Micro", "The MIT License (MIT)", "https://github.com/Caliburn-Micro/Caliburn.Micro/blob/master/license.md"),
					new ThirdPartySoftwareInformation("Castle.Windsor", "Apache License", "http://www.opensource.org/licenses/apache2.0"),
					new ThirdPartySoftwareInformation("Castle.Core", "Apache License", "http://www.opensource.org/licenses/apache2.0"),
					new ThirdPartySoftwareInformation("CefSharp", "The MIT License (MIT)", "https://github.com/cefsharp/CefSharp/blob/master/LICENSE.md"),
					new ThirdPartySoftwareInformation("Newtonsoft.Json", "Apache License", "http://www.opensource.org/licenses/apache2.0"),
					new ThirdPartySoftwareInformation("SnmpSharpnet", "The MIT License (MIT)", "https://github.com/lextm/sharpsnmplib/blob/master/LICENSE.TXT"),
					new ThirdPartySoftwareInformation("TaskScheduler", "Microsoft Public License (MS-PL)", "http://www.opensource.org/licenses/ms-pl.html"),
					new ThirdPartySoftwareInformation("System.Data.SQLite.Core", "Public Domain", "http://www.sqlite.org/copyright.html"),
					new ThirdPartySoftwareInformation("System.Data.SQLite.EF6", ".NET License", "http://www.microsoft.com/web/webpi/eula/net_library_eula_enu.htm"),
					new ThirdPartySoftwareInformation("System.Data.SQLite.Linq", ".NET License", "http://www.microsoft.com/web/webpi/eula/net_library_eula_enu.htm"),
					new ThirdPartySoftwareInformation("System.Management.Automation", "Microsoft Public License (MS-PL)", "http://go.microsoft.com/fwlink/?linkid=831522"),
					new ThirdPartySoftwareInformation("Microsoft.GroupPolicy.Management", "Internal Use", string.Empty),
					new ThirdPartySoftwareInformation("Xceed.Words.NET", "Xceed Community License", "LicenseFiles/XceedCommunityLicence.rtf"),
					new ThirdPartySoftwareInformation("Microsoft.WindowsAPICodePack.Shell", "The MIT License (MIT)", "http://www.opensource.org/licenses/mit-license.html"),
					new ThirdPartySoftwareInformation("Minio", "Apache License", "http://www.opensource.org/licenses/apache2.0"),
					new ThirdPartySoftwareInformation("Renci.SshNet.SftpClient", "The MIT License (MIT)", "http://www.opensource.org/licenses/mit-license.html")
				};
			}
		}
	}
}
