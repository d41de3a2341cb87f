namespace Bradefen.Host.Messages
{
    /// <summary>
    /// One named argument of a call sent through the service's generic API.
    /// </summary>
    public class RequestParameter
    {
        public string Name { get; set; }
    }

    public class RequestParameter<T> : RequestParameter
    {
        public RequestParameter()
        {
        }

        public RequestParameter(T value, string name)
        {
            Value = value;
            Name = name;
        }

        public T Value { get; set; }
    }
}
