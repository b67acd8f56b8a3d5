/*
 * Assigns an execution account during onboarding, either at once through Init or when the UI runs
 * the bound command. Both paths go through one guarded method that runs the injected command, sets
 * IsError on failure and closes the page on success. The IsBusy flag from the base view model
 * stops a second run from starting while one is still in progress.
 */
using System;

using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Windows.Input;

using Obberio.UI.Core.Commands;

using Xamarin.Forms;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public class ExecutionAccountSetupViewModel : BaseViewModel
    {
        #region Fields

        private readonly IAssignExecutionAccountCommand assignExecutionAccountCommand;

        private ICommand assignCommand;

        #endregion

        #region Constructors

        public ExecutionAccountSetupViewModel(IAssignExecutionAccountCommand assignExecutionAccountCommand)
        {
            this.assignExecutionAccountCommand = assignExecutionAccountCommand;
            // The UI command wraps the same guarded method that Init calls, so a retry from the
            // screen behaves exactly like the first attempt.
            AssignExecutionAccountCommand = new Command(async () =>
            {
                await OnAssignExecutionAccountCommand();
            });
        }

        #endregion

        #region Properties

        private bool isError;
        public ICommand AssignExecutionAccountCommand
        {
            get { return assignCommand;}
            set
            {
                if(Equals(assignCommand, value))
                {
                    return;
                }
                assignCommand = value;
                OnPropertyChanged(nameof(AssignExecutionAccountCommand));
            }
        }

        public bool IsError
        {
            get
            {
                return isError;
            }
            set
            {
                if(isError == value)
                {
                    return;
                }
                isError = value;
                OnPropertyChanged(nameof(IsError));
            }
        }

        #endregion

        public void Init()
        {
            // Init starts the assignment without awaiting it. Results are ignored, and the error
            // callback sets IsError only if the task itself faults.
            OnAssignExecutionAccountCommand()
                .ToObservable()
                .SubscribeOn(System.Reactive.Concurrency.Scheduler.Default)
                .ObserveOn(System.Threading.SynchronizationContext.Current)
                .Subscribe(
                    (_) => { },
                    (ex) => { IsError = true; }
                );
        }

        private async System.Threading.Tasks.Task OnAssignExecutionAccountCommand()
        {
            // If a run is already in progress, this returns without doing anything, so Init
            // followed by a tap, or repeated taps, never executes the command twice at once.
            if(IsBusy)
            {
                return;
            }
            IsBusy = true;
            try
            {
                await assignExecutionAccountCommand.Execute();
                // This clears any error left by an earlier failed attempt before the page closes.
                IsError = false;
                await NavigationService.Close(true);
            }
            catch(Exception)
            {
                // Any exception, from the command or from closing the page, becomes the error
                // state instead of propagating to the caller.
                IsError = true;
            }
            finally
            {
                // Resetting the flag in finally lets the command be retried after a failure.
                IsBusy = false;
            }
        }
    }
}
