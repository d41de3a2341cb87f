/*
 * Binds the settings of a SecurePoint check and converts them to and from the shared
 * SecurePointCheckInput. The settings are address and credentials, CPU and memory thresholds,
 * licence expiry limits and a list of VPN servers. The password passes through
 * StringCipher.Encrypt on the way to the entity and through StringCipher.Decrypt on the way back.
 * VPN servers are wrapped as SecurePointCheckVpnServer objects here but stored as plain names in
 * the entity.
 */
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.SecurePointCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
	public class MonSecurePointCheckInput : MonCheckInputBase
	{
		private MonSecurePointPerformanceConfiguration _cpuConfiguration;
		private string _iPAddress;
		private int? _licenseRemainingDaysError;
		private int? _licenseRemainingDaysWarning;
		private MonSecurePointPerformanceConfiguration _memoryConfiguration;
		private string _password;
		private string _username;

		public MonSecurePointCheckInput()
		{
			// Default threshold objects are created here, but FromRmmEntity sets them to null when
			// the entity has none.
			CPUConfiguration = new MonSecurePointPerformanceConfiguration();
			MemoryConfiguration = new MonSecurePointPerformanceConfiguration();
			VpnServers = new BindableCollection<SecurePointCheckVpnServer>();
		}

		public MonSecurePointCheckInput(SecurePointCheckInput input) : this()
		{
			FromRmmEntity(input);
		}

		public string IPAddress
		{
			get => _iPAddress;
			set => Set(ref _iPAddress, value);
		}

		public string Username
		{
			get => _username;
			set => Set(ref _username, value);
		}

		public string Password
		{
			get => _password;
			set => Set(ref _password, value);
		}

		public MonSecurePointPerformanceConfiguration CPUConfiguration
		{
			get => _cpuConfiguration;
			set => Set(ref _cpuConfiguration, value);
		}

		public MonSecurePointPerformanceConfiguration MemoryConfiguration
		{
			get => _memoryConfiguration;
			set => Set(ref _memoryConfiguration, value);
		}

		public int? LicenseRemainingDaysWarning
		{
			get => _licenseRemainingDaysWarning;
			set => Set(ref _licenseRemainingDaysWarning, value);
		}

		public int? LicenseRemainingDaysError
		{
			get => _licenseRemainingDaysError;
			set => Set(ref _licenseRemainingDaysError, value);
		}

		/// <summary>
		/// Get-only, so FromRmmEntity clears and refills this one instance and bindings to it are
		/// never replaced.
		/// </summary>
		public BindableCollection<SecurePointCheckVpnServer> VpnServers { get; }

		public override object ToRmmEntity()
		{
			// Null threshold objects become null entity configurations through the
			// null-conditional calls, so null survives a round trip.
			return new SecurePointCheckInput
			{
				IPAddress = IPAddress,
				Username = Username,
				Password = StringCipher.Encrypt(Password),
				CPUConfiguration = CPUConfiguration?.ToRmmEntity(),
				MemoryConfiguration = MemoryConfiguration?.ToRmmEntity(),
				LicenseRemainingDaysWarning = LicenseRemainingDaysWarning,
				LicenseRemainingDaysError = LicenseRemainingDaysError,
				VpnServers = VpnServers.Select(server => server.Name).ToList()
			};
		}

		public override void FromRmmEntity(object checkInput)
		{
			var input = (SecurePointCheckInput) checkInput;
			IPAddress = input.IPAddress;
			Username = input.Username;
			Password = StringCipher.Decrypt(input.Password);
			CPUConfiguration = input.CPUConfiguration == null ? null : new MonSecurePointPerformanceConfiguration(input.CPUConfiguration);
			MemoryConfiguration = input.MemoryConfiguration == null ? null : new MonSecurePointPerformanceConfiguration(input.MemoryConfiguration);
			LicenseRemainingDaysWarning = input.LicenseRemainingDaysWarning;
			LicenseRemainingDaysError = input.LicenseRemainingDaysError;
			VpnServers.Clear();
			// input.VpnServers must not be null; unlike the threshold objects, it is not checked
			// before use.
			VpnServers.AddRange(input.VpnServers.Select(server => new SecurePointCheckVpnServer(server)));
		}
	}
}
