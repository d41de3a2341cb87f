/*
 * Wraps one datastore entry of an EvteTo check for data binding. The serial number and a nested
 * limit configuration live in notifying properties. FromRmmEntity fills them from the shared
 * entity, and ToRmmEntity writes them back into a fresh entity.
 */
using Caliburn.Micro;
using RMM.Checks.Shared.Entities.EvteToCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.EvteTo
{
	/// <summary>
	/// Datastore limits for a EvteTo check, keyed by serial number.
	/// </summary>
	public class MonEvteToCheckDatastoreConfiguration : PropertyChangedBase
	{
		private MonEvteToCheckLimitConfiguration _dataStoreLimitConfiguration;
		private string _serialNumber;

		public MonEvteToCheckDatastoreConfiguration()
		{
			DataStoreLimitConfiguration = new MonEvteToCheckLimitConfiguration(false);
		}

		/// <summary>
		/// This constructor skips the default limit configuration because FromRmmEntity replaces it
		/// at once. config must not be null.
		/// </summary>
		public MonEvteToCheckDatastoreConfiguration(EvteToCheckDatastoreConfiguration config)
		{
			FromRmmEntity(config);
		}

		public string SerialNumber
		{
			get => _serialNumber;
			set => Set(ref _serialNumber, value);
		}

		public MonEvteToCheckLimitConfiguration DataStoreLimitConfiguration
		{
			get => _dataStoreLimitConfiguration;
			set => Set(ref _dataStoreLimitConfiguration, value);
		}

		/// <summary>
		/// Builds a new entity on each call. DataStoreLimitConfiguration must be set, because its
		/// ToRmmEntity is called without a null check.
		/// </summary>
		public EvteToCheckDatastoreConfiguration ToRmmEntity()
		{
			return new EvteToCheckDatastoreConfiguration
			{
				SerialNumber = SerialNumber,
				DataStoreLimitConfiguration = DataStoreLimitConfiguration.ToRmmEntity()
			};
		}

		public void FromRmmEntity(EvteToCheckDatastoreConfiguration config)
		{
			SerialNumber = config.SerialNumber;
			// A new wrapper is built around the entity's limit configuration rather than updating
			// the old one. Bindings to the previous object therefore see a property change.
			DataStoreLimitConfiguration = new MonEvteToCheckLimitConfiguration(config.DataStoreLimitConfiguration, false);
		}
	}
}
