namespace Bradefen.Core.Extensions
{
    public interface ICloneable<T>
    {
        T Clone();
    }
}
