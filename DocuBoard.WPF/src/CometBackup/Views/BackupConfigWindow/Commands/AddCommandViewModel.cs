/*
 * Backs a dialog that edits a command text and when it runs, held as three flags that stand for
 * the CommandType values. The parameterless constructor starts a new command with BeforeTask set,
 * while the other prefills the text and the flag matching an existing CommandModel. OkCommand
 * closes the dialog with a true result, after which the caller reads GetNewCommand to get the
 * edited command.
 */
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using static DocuBoard.WPF.Views.CometBackup.Resources.CometBackupResources;

namespace DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow.Commands
{
    public sealed class AddCommandViewModel : Screen
    {
        private string _command;
        private CommandType _type;

        public AddCommandViewModel()
        {
            DisplayName = AddCommand_Command_hinzufügen;
            BeforeTask = true;
            InitCommands();
        }

        public AddCommandViewModel(CommandModel command)
        {
            Command = command.Command;

            // Unknown CommandType values fall back to BeforeTask, matching the default of
            // GetCommandType.
            switch (command.CommandType)
            {
                case CommandType.BeforeTask:
                    BeforeTask = true;
                    break;
                case CommandType.AfterDiskSnapshot:
                    AfterDiskSnapshot = true;
                    break;
                case CommandType.AfterTask:
                    AfterTask = true;
                    break;
                default:
                    BeforeTask = true;
                    break;
            }

            InitCommands();
        }

        private void InitCommands()
        {
            OkCommand = new DelegateCommand(Ok);
        }

        private void Ok()
        {
            TryCloseAsync(true);
        }

        public CommandModel GetNewCommand()
        {
            return new CommandModel(Command, GetCommandType());
        }

        /// <summary>
        /// Flags are checked in a fixed order, so when several are set the earliest wins:
        /// BeforeTask and AfterTask both true yields BeforeTask, and none set also yields
        /// BeforeTask.
        /// </summary>
        private CommandType GetCommandType()
        {
            if (BeforeTask)
            {
                return CommandType.BeforeTask;
            }

            if (AfterDiskSnapshot)
            {
                return CommandType.AfterDiskSnapshot;
            }

            if (AfterTask)
            {
                return CommandType.AfterTask;
            }

            return CommandType.BeforeTask;
        }

        public ICommand OkCommand { get; set; }

        /// <summary>
        /// These plain auto-properties raise no change notification, so values set in code after
        /// the view binds are not pushed to it.
        /// </summary>
        public bool BeforeTask { get; set; }

        public bool AfterDiskSnapshot { get; set; }

        public bool AfterTask { get; set; }

        public string Command
        {
            get => _command;
            set => Set(ref _command, value);
        }

        public CommandType Type
        {
            get => _type;
            set => Set(ref _type, value);
        }
    }

    public class CommandModel
    {
        public CommandModel(string command, CommandType type)
        {
            Command = command;
            CommandType = type;
        }

        public CommandType CommandType { get; set; }

        public string Command { get; set; }
    }
}
