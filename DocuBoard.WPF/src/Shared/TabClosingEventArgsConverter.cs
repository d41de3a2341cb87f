using System;
using System.Windows.Markup;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Core;

namespace DocuBoard.WPF.Views.Shared
{
    /// <summary>
    /// This class provides the Args object of TabControlTabHidingEventArgs.
    /// Returns a CancelTabClosingArgs object.
    /// </summary>
    public class TabClosingEventArgsConverter : MarkupExtension, IEventArgsConverter
    {
        /// <summary>
        /// A public parameterless constructor lets XAML create the converter as a markup extension.
        /// </summary>
        public TabClosingEventArgsConverter()
        {
        }

        /// <summary>
        /// Returning itself lets XAML use the converter inline without a resource declaration.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider) => this;

        /// <summary>
        /// The cast throws InvalidCastException if this converter is bound to any event other than
        /// the tab hiding event, and a null args yields a wrapper whose members throw on use.
        /// </summary>
        public object Convert(object sender, object args) => new CancelTabClosingArgs((TabControlTabHidingEventArgs)args);
    }
    
    /// <summary>
    /// Provides a way to get and set how tab closing must be handled.
    /// </summary>
    public class CancelTabClosingArgs : ICancelTabClosingArgs
	{
		protected TabControlTabHidingEventArgs Args { get; private set; }

		public object TabItem => Args.Item;

		public bool Cancel
		{
			get => Args.Cancel;
			// Writes straight through to the wrapped event args, so setting Cancel here is what
			// stops the tab from closing.
			set => Args.Cancel = value;
		}

		public CancelTabClosingArgs(TabControlTabHidingEventArgs args) => Args = args;
	}
}
