namespace BitdefenderWrapper.Client
{
    public static class DefaultObject<T> where T : new()
    {
        public static T Get => new T();
    }
}
