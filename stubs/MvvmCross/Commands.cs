// Stand-in for MvvmCross's async commands; the device waits for the executions still in flight.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MvvmCross.Commands
{
    public interface IMvxAsyncCommand : ICommand
    {
        void Execute();
        Task ExecuteAsync(object parameter = null);
    }

    public interface IMvxAsyncCommand<T> : ICommand
    {
        void Execute(T parameter);
        Task ExecuteAsync(T parameter);
    }

    public abstract class MvxAsyncCommandBase
    {
        private static readonly List<Task> running = new List<Task>();

        public event EventHandler CanExecuteChanged { add { } remove { } }

        /// <summary>
        /// Always true here. MvvmCross's async command takes an optional canExecute and returns
        /// false while a run is in flight unless concurrent runs are allowed.
        /// </summary>
        public bool CanExecute(object parameter) => true;

        protected static Task Track(Task task)
        {
            lock (running)
                running.Add(task);
            return task;
        }

        /// <summary>Blocks until every command started so far, and those they start, has finished.</summary>
        public static void WaitForIdle()
        {
            while (true)
            {
                Task[] pending;
                lock (running)
                {
                    running.RemoveAll(t => t.IsCompleted);
                    pending = running.ToArray();
                }
                if (pending.Length == 0)
                    return;
                try { Task.WaitAll(pending); } catch (AggregateException e) { Console.Error.WriteLine(e.InnerException); }
            }
        }
    }

    public class MvxAsyncCommand : MvxAsyncCommandBase, IMvxAsyncCommand
    {
        private readonly Func<Task> execute;

        public MvxAsyncCommand(Func<Task> execute) => this.execute = execute;

        public void Execute() => ExecuteAsync();

        public void Execute(object parameter) => ExecuteAsync(parameter);

        public Task ExecuteAsync(object parameter = null) => Track(Task.Run(execute));
    }

    public class MvxAsyncCommand<T> : MvxAsyncCommandBase, IMvxAsyncCommand<T>
    {
        private readonly Func<T, Task> execute;

        public MvxAsyncCommand(Func<T, Task> execute) => this.execute = execute;

        public void Execute(T parameter) => ExecuteAsync(parameter);

        public void Execute(object parameter) => ExecuteAsync((T)parameter);

        public Task ExecuteAsync(T parameter) => Track(Task.Run(() => execute(parameter)));
    }
}
