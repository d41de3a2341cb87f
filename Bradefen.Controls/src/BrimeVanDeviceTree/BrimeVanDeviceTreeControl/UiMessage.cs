namespace BrimeVanDeviceTree.BrimeVanDeviceTreeControl
{
    /// <summary>
    /// A message the device tree shows to the user, marked when it reports an error.
    /// </summary>
    public class UiMessage
    {
        public string Text { get; }

        public bool IsError { get; }

        public UiMessage(string text, bool isError = false)
        {
            Text = text;
            IsError = isError;
        }
    }
}
