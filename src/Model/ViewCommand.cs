using System;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;

namespace Test_Design.Model
{
    #region Commande
    /// <summary>
    /// ICommand that wraps a delegate. The command parameter is passed through, or ignored by the
    /// parameterless Action overloads.
    /// </summary>
    public class ViewCommand : ICommand
    {

        #region Fields

        private readonly Action<object> _execute;
        private readonly Func<bool> _canExecute;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="ViewCommand"/>.
        /// </summary>
        /// <param name="execute">Delegate to execute when Execute is called on the command.</param>
        /// <remarks><see cref="CanExecute"/> will always return true.</remarks>
        public ViewCommand(Action execute)
            : this(execute, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ViewCommand"/>.
        /// </summary>
        /// <param name="execute">Delegate to execute when Execute is called on the command.</param>
        public ViewCommand(Action<object> execute)
            : this(execute, null)
        {
        }
        /// <summary>
        /// Creates a new command.
        /// </summary>
        /// <param name="execute">The execution logic.</param>
        /// <param name="canExecute">The execution status logic.</param>
        public ViewCommand(Action execute, Func<bool> canExecute)
            : this(execute != null ? p => execute() : (Action<object>)null, canExecute)
        {
        }

        /// <summary>
        /// Every constructor ends here, so a null execute delegate always throws
        /// ArgumentNullException.
        /// </summary>
        public ViewCommand(Action<object> execute, Func<bool> canExecute)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");

            _execute = execute;
            _canExecute = canExecute;
        }

        #endregion

        public bool CanExecute(object parameter)
        {
            // Without a predicate, the command can always execute.
            return _canExecute == null ? true : _canExecute();
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers are attached to CommandManager.RequerySuggested, so WPF re-queries
            // CanExecute when it raises that event rather than when this command does.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
    #endregion
}
