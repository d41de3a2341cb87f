/*
 * Stands for a SMART check with no settings. ToRmmEntity returns an empty SmartCheckInput, and
 * FromRmmEntity ignores its argument without casting it.
 */
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.SmartCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
	public class MonSmartCheckInput : MonCheckInputBase
	{
		public MonSmartCheckInput()
		{
		}

		public MonSmartCheckInput(SmartCheckInput input) : this()
		{
			FromRmmEntity(input);
		}

		public override object ToRmmEntity()
		{
			return new SmartCheckInput();
		}

		public override void FromRmmEntity(object checkInput)
		{
		}
	}
}
