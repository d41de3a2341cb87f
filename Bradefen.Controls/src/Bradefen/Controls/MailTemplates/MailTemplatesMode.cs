/*
 * Names four mail template modes: global, personal, branch and account.
 */
namespace Bradefen.Controls.MailTemplates
{
	public enum MailTemplatesMode
	{
		Global,
		Personal,
		Branch,
		Account

	}
}
