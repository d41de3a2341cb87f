namespace TaldaLia.Bradefen.WebServices.Entities.ProductMatrix
{
    public class CustomerProductMatrixProductDTO
    {
        public int I3D { get; set; }

        public string Name { get; set; }

        public float SortPosition { get; set; }
    }
}
