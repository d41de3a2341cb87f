using Bradefen.WebServices.Core;

namespace TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent
{
    public class AgentShortcutDTO
    {
        public bool AttachScreenshot { get; set; }

        public string EmailBody { get; set; }

        public string EmailRecipient { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public ShortcutType ShortcutType { get; set; }

        public string Text { get; set; }
    }
}
