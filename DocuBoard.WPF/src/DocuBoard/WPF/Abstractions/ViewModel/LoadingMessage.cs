/*
 * Keeps a message in a view model's LoadingMessages for the lifetime of this object: the
 * constructor adds it and Dispose removes it, so a using block shows the message while its body
 * runs.
 */
using System;
using System.Collections.Generic;

namespace DocuBoard.WPF.Abstractions.ViewModel
{
    public class LoadingMessage : IDisposable
    {
        private readonly IViewModelWithLoadingMessages _viewModel;

        public LoadingMessage(string message, IViewModelWithLoadingMessages viewModel)
        {
            Message = message;
            _viewModel = viewModel;
            _viewModel.LoadingMessages.Add(this);
        }

        public string Message { get; set; }

        public void Dispose()
        {
            _viewModel.LoadingMessages.Remove(this);
        }
    }
}
