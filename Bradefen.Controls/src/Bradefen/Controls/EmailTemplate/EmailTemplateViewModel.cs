/*
 * Holds the subject, body and variable list of an email template for binding, plus a preview mode.
 * The two delegates passed in do the actual variable replacement. ReplaceVariablesTest feeds them
 * the current Subject and Body, stores their outputs and turns the preview flag on, and the hide
 * command turns it off again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Core.Mvvm;
using DevExpress.Mvvm;

namespace Bradefen.Controls.EmailTemplate
{
    public class EmailTemplateViewModel : BindableBase
    {
        /// <summary>
        /// Supplied by the caller; each takes raw text and returns it with variables replaced,
        /// since this class does no replacement itself.
        /// </summary>
        private readonly Func<string, Task<string>> _getSubjectWithReplacedVariables;
        private readonly Func<string, Task<string>> _getBodyWithReplacedVariables;
        
        private string _subject;
        private string _body;
        private string _bodyWithReplacedVariables;
        private string _subjectWithReplacedVariables;

        private BradefenObservableCollection<TextVariableViewModel> _parameters;
        private TextVariableViewModel _selectedParameter;
        
        /// <summary>
        /// Backs IsShowingWithReplacedVariables, which is set true after a completed replacement
        /// run and false by the hide command.
        /// </summary>
        private bool _isShowingWithreplacedVariables;

        public string Subject
        {
            get => _subject;
            set => SetProperty(ref _subject, value, () => Subject);
        }

        public string Body
        {
            get => _body;
            set => SetProperty(ref _body, value, () => Body);
        }

        public string SubjectWithReplacedVariables
        {
            get => _subjectWithReplacedVariables;
            set => SetProperty(ref _subjectWithReplacedVariables, value, () => SubjectWithReplacedVariables);
        }

        public string BodyWithReplacedVariables
        {
            get => _bodyWithReplacedVariables;
            set => SetProperty(ref _bodyWithReplacedVariables, value, () => BodyWithReplacedVariables);
        }

        public BradefenObservableCollection<TextVariableViewModel> Variables
        {
            get => _parameters;
            set => SetProperty(ref _parameters, value, () => Variables);
        }
        
        public TextVariableViewModel SelectedVariable
        {
            get => _selectedParameter;
            set => SetProperty(ref _selectedParameter, value, () => SelectedVariable);
        }
        
        public bool IsShowingWithReplacedVariables
        {
            get => _isShowingWithreplacedVariables;
            set => SetProperty(ref _isShowingWithreplacedVariables, value, () => IsShowingWithReplacedVariables);
        }

        public DelegateCommand CopyVariablesCommand { get; }
        public AsyncCommand ReplaceVariablesTestCommand { get; }
        public DelegateCommand HideReplacedVariablesTestCommand { get; }
    
        public EmailTemplateViewModel(string subject, string body, IList<TextVariableViewModel> variables, Func<string, Task<string>> getSubjectWithReplacedVariables, Func<string, Task<string>> getBodyWithReplacedVariables)
        {
            // Copies the selected variable's Variable text to the clipboard; SelectedVariable is
            // read when the command runs, not when it is created.
            CopyVariablesCommand = new DelegateCommand(() =>
            {
                System.Windows.Clipboard.SetText(SelectedVariable.Variable);
            });

            ReplaceVariablesTestCommand = new AsyncCommand(ReplaceVariablesTest);
            
            // The second delegate is the CanExecute check, so hiding is offered only while the
            // preview is showing.
            HideReplacedVariablesTestCommand = new DelegateCommand(() =>
            {
                IsShowingWithReplacedVariables = false;
            }, () => IsShowingWithReplacedVariables);
        
            Subject = subject;
            Body = body;
            Variables = new BradefenObservableCollection<TextVariableViewModel>(variables);
            _getSubjectWithReplacedVariables = getSubjectWithReplacedVariables;
            _getBodyWithReplacedVariables = getBodyWithReplacedVariables;
        }

        /// <summary>
        /// The subject is replaced first and the body second, one after the other. The preview flag
        /// is set only after both have finished, so if the body delegate fails, the subject output
        /// is already updated while the flag keeps its previous value.
        /// </summary>
        private async Task ReplaceVariablesTest()
        {
            SubjectWithReplacedVariables = await _getSubjectWithReplacedVariables(Subject);
            BodyWithReplacedVariables = await _getBodyWithReplacedVariables(Body);
        
            IsShowingWithReplacedVariables = true;
        }
    }
}
