using System.Windows.Input;

namespace SolteRex.Android
{
    public static class CommandExtensions
    {
        // Runs a command that takes no parameter, as MvxCommand.Execute() does.
        public static void Execute(this ICommand command)
        {
            if (command.CanExecute(null))
                command.Execute(null);
        }
    }
}
