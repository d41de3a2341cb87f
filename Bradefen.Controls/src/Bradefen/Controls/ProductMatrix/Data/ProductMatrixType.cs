/*
 * Classifies a product matrix entry as a category, a product or neither.
 */
namespace Bradefen.Controls.ProductMatrix.Data
{
    public enum ProductMatrixType
    {
        Category,
        Product,
        None
    }
}
