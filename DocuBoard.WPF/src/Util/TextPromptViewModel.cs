/*
 * Screen shown as a modal, non-resizable text prompt through the injected window manager.
 * ShowDialog returns the dialog result together with the current Text, and Accept closes the
 * window with true.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using DevExpress.Mvvm;
using System.Windows.Input;


namespace DocuBoard.WPF.Views.Util
{

	public class TextPromptViewModel : Screen
	{
		readonly IWindowManager _windowManager;
		private string _text;

		#region Konstruktor

		public TextPromptViewModel(IWindowManager windowManager)
		{
			_windowManager = windowManager;

			// Accept can only execute while Text contains non-whitespace characters.
			AcceptCommand = new DelegateCommand(Accept, () =>
				!string.IsNullOrWhiteSpace(Text));
		}

		#endregion

		private void Accept()
		{
			// Closing with true is what makes Success true in ShowDialog's result.
			TryCloseAsync(true);
		}

		public ICommand AcceptCommand { get; set; }

		public string Text
		{
			get => _text;
			set
			{
				Set(ref _text, value);
			}
		}


		public async Task<(bool? Success, string Text)> ShowDialog(string displayText = "")
		{
			// A blank or missing displayText falls back to the default title.
			DisplayName = string.IsNullOrWhiteSpace(displayText) ? "Antwort hinzufügen" : displayText;

			// Caliburn applies each settings property to the created window.
			dynamic settings = new System.Dynamic.ExpandoObject();
			settings.ResizeMode = ResizeMode.NoResize;
			settings.MinWidth = 150;
			settings.MinHeight = 500;

			settings.SizeToContent = SizeToContent.Manual;

			bool? dialogResult = (bool?)await _windowManager.ShowDialogAsync(this, null, settings);

			// Text is returned whatever the result, so callers must check Success before using it.
			return (dialogResult, Text);
		}
	}
}
