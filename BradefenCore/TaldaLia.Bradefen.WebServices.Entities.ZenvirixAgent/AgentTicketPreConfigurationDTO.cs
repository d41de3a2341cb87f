namespace TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent
{
    public class AgentTicketPreConfigurationDTO
    {
        public int MainCategoryI3D { get; set; }

        public int SubCategoryOneI3D { get; set; }

        public int SubCategoryTwoI3D { get; set; }
    }
}
