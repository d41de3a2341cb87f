/*
 * Binds the settings of a RAID controller check: a vendor and, for Adaptec, the path of its
 * command-line tool. ToRmmEntity and FromRmmEntity both switch on the vendor. Only Adaptec carries
 * the path into or out of the shared RaidControllerCheckInput, and any vendor other than Adaptec
 * or Lsi throws.
 */
using System;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.RaidControllerCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
	public class MonRaidControllerCheckInput : MonCheckInputBase
	{
		private string _path;
		private RaidControllerVendor _raidControllerVendor;

		public MonRaidControllerCheckInput()
		{
		}

		public MonRaidControllerCheckInput(RaidControllerCheckInput input) : this()
		{
			FromRmmEntity(input);
		}

		/// <summary>
		/// The path is used only when the vendor is Adaptec. For Lsi it is neither written to the
		/// entity nor overwritten on load.
		/// </summary>
		public string Path
		{
			get => _path;
			set => Set(ref _path, value);
		}

		public RaidControllerVendor RaidControllerVendor
		{
			get => _raidControllerVendor;
			set => Set(ref _raidControllerVendor, value);
		}

		public override object ToRmmEntity()
		{
			switch(RaidControllerVendor)
			{
				case RaidControllerVendor.Adaptec:
					return new RaidControllerCheckInput
					{
						AdaptecControllerConfiguration = new AdaptecControllerConfiguration()
						{
							CliPath = Path
						},
						ControllerVendor = RaidControllerVendor
					};
				case RaidControllerVendor.Lsi:
					return new RaidControllerCheckInput
					{
						ControllerVendor = RaidControllerVendor
					};
				default:
					// Reached for any enum value other than the two handled ones, including
					// integers cast to the enum.
					throw new ArgumentOutOfRangeException();
			}
		}

		public override void FromRmmEntity(object checkInput)
		{
			// The vendor is assigned before the switch. Even when the default branch throws, the
			// instance already holds the unknown vendor.
			RaidControllerVendor = ((RaidControllerCheckInput) checkInput).ControllerVendor;
			switch(RaidControllerVendor)
			{
				case RaidControllerVendor.Adaptec:
					// For Adaptec the entity must carry an AdaptecControllerConfiguration, or this
					// line throws a NullReferenceException.
					Path = ((RaidControllerCheckInput) checkInput).AdaptecControllerConfiguration.CliPath;
					break;
				case RaidControllerVendor.Lsi:
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(RaidControllerVendor));
			}
		}
	}
}
