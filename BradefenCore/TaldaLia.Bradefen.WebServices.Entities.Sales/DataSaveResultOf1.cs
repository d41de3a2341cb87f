namespace TaldaLia.Bradefen.WebServices.Entities.Sales
{
    public class DataSaveResult<T>
    {
        public string ErrorMessage { get; set; }

        public int ID { get; set; }

        public bool IsSuccess { get; set; }
    }
}
