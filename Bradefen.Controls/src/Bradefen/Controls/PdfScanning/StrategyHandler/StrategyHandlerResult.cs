namespace Bradefen.Controls.PdfScanning.StrategyHandler
{
    /// <summary>
    /// What a strategy handler found: whether a value was found, and the value.
    /// </summary>
    public class StrategyHandlerResult
    {
        public bool Success { get; }

        public string Value { get; }

        private StrategyHandlerResult(bool success, string value)
        {
            Success = success;
            Value = value;
        }

        public static StrategyHandlerResult Found(string value) => new StrategyHandlerResult(true, value);

        public static StrategyHandlerResult NotFound() => new StrategyHandlerResult(false, null);
    }
}
