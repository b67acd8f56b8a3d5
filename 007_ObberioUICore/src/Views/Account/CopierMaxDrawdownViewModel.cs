/*
 * View model for a screen that shows a copier's drawdown levels and lets the user change its
 * warning, soft-stop and hard-stop thresholds. When the view appears it subscribes to the copier
 * query and copies each received model into percentage properties, multiplying the stored
 * fractions by 100, along with the three triggered flags. The original model is kept as a
 * baseline, and HasChanges compares the edited percentages against it. The update command divides
 * the percentages back into fractions and sends them, and the reset command resends the baseline
 * thresholds with a null current level. Validation queries are forwarded to a ValidationTemplate
 * built around this instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using MvvmHelpers.Commands;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Account
{
    public class CopierMaxDrawdownViewModel : BaseViewModel, IDataErrorInfo, INotifyDataErrorInfo
    {
        /// <summary>
        /// The four level fields hold percentages, while CopierModel holds fractions: a stored 0.25
        /// is shown here as 25.
        /// </summary>
        private decimal? currentLevel;
        private decimal? warningLevel;
        private decimal? softStopLevel;
        private decimal? hardStopLevel;
        /// <summary>
        /// Baseline for HasChanges; it is replaced on every received model and after a successful
        /// update.
        /// </summary>
        private CopierModel originalModel;
        private bool isWarningTriggered;
        private bool isSoftStopTriggered;
        private bool isHardStopTriggered;

        private readonly ICopierQuery copierQuery;
        private readonly IUpdateCopierCommand updateCopierCommand;

        private IDisposable copierSubscription;
        private ValidationTemplate validationTemplate;

        public decimal? CurrentLevel
        {
            get => currentLevel;
            set
            {
                // CurrentLevel raises no HasChanges notification because HasChanges does not
                // compare the current level.
                if (Equals(CurrentLevel, value))
                {
                    return;
                }

                currentLevel = value;
                OnPropertyChanged(nameof(CurrentLevel));
            }
        }

        public decimal? WarningLevel
        {
            get => warningLevel;
            set
            {
                if (Equals(WarningLevel, value))
                {
                    return;
                }

                warningLevel = value;
                // Each threshold setter also raises HasChanges, since that property is computed
                // from these values.
                OnPropertyChanged(nameof(HasChanges));
                OnPropertyChanged(nameof(WarningLevel));
            }
        }

        public decimal? SoftStopLevel
        {
            get => softStopLevel;
            set
            {
                if (Equals(SoftStopLevel, value))
                {
                    return;
                }

                softStopLevel = value;
                OnPropertyChanged(nameof(HasChanges));
                OnPropertyChanged(nameof(SoftStopLevel));
            }
        }

        public decimal? HardStopLevel
        {
            get => hardStopLevel;
            set
            {
                if (Equals(HardStopLevel, value))
                {
                    return;
                }

                hardStopLevel = value;
                OnPropertyChanged(nameof(HasChanges));
                OnPropertyChanged(nameof(HardStopLevel));
            }
        }

        public bool IsWarningTriggered
        {
            get => isWarningTriggered;
            set
            {
                if (isWarningTriggered == value)
                {
                    return;
                }

                isWarningTriggered = value;
                OnPropertyChanged(nameof(IsWarningTriggered));
            }
        }

        public bool IsSoftStopTriggered
        {
            get => isSoftStopTriggered;
            set
            {
                if (isSoftStopTriggered == value)
                {
                    return;
                }

                isSoftStopTriggered = value;
                OnPropertyChanged(nameof(IsSoftStopTriggered));
            }
        }

        public bool IsHardStopTriggered
        {
            get => isHardStopTriggered;
            set
            {
                if (isHardStopTriggered == value)
                {
                    return;
                }

                isHardStopTriggered = value;
                OnPropertyChanged(nameof(IsHardStopTriggered));
            }
        }

        public bool HasChanges
        {
            get
            {
                if (OriginalModel != null)
                {
                    // Each percentage is divided by 100 before comparing, so a WarningLevel of 25
                    // matches a stored 0.25. The nullable comparisons treat two nulls as equal, so
                    // a null Drawdown matches three empty fields.
                    return !(OriginalModel.Drawdown?.WarningLevel == (WarningLevel / 100) &&
                             OriginalModel.Drawdown?.SoftStopLevel == (SoftStopLevel / 100) &&
                             OriginalModel.Drawdown?.HardStopLevel == (HardStopLevel / 100));
                }

                // With no baseline loaded yet, nothing counts as changed.
                return false;
            }
        }

        /// <summary>
        /// Private so that only loading and updating can replace the baseline; setting it refreshes
        /// HasChanges.
        /// </summary>
        private CopierModel OriginalModel
        {
            get => originalModel;
            set
            {
                if (Equals(originalModel, value))
                {
                    return;
                }

                originalModel = value;
                OnPropertyChanged(nameof(HasChanges));
                OnPropertyChanged(nameof(OriginalModel));
            }
        }

        public CopierMaxDrawdownViewModel(ICopierQuery copierQuery, IUpdateCopierCommand updateCopierCommand)
        {
            this.copierQuery = copierQuery;
            this.updateCopierCommand = updateCopierCommand;

            // Both commands are disabled while IsBusy is set, and each handler sets IsBusy around
            // its own work.
            UpdateCommand = new AsyncCommand(OnUpdateCommand, o => !IsBusy);
            ResetDrawdownCommand = new AsyncCommand(OnResetDrawdownCommand, o => !IsBusy);

            validationTemplate = new ValidationTemplate(this);
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // A new subscription is made each time the view appears, and OnViewDisappearing
            // disposes it.
            GetCopier();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            copierSubscription?.Dispose();
        }

        public ICommand UpdateCommand { get; }

        public ICommand ResetDrawdownCommand { get; }

        private void GetCopier()
        {
            // ObserveOn uses the SynchronizationContext current when GetCopier runs, so the
            // property setters run on that context. Errors from the query are ignored, and the
            // last loaded values stay on screen.
            copierSubscription = copierQuery.Get()
                                            .ObserveOn(System.Threading.SynchronizationContext.Current)
                                            .Subscribe(model =>
                                                       {
                                                           // The baseline is set first, so the HasChanges
                                                           // notifications raised by the following setters
                                                           // compare against the new model.
                                                           OriginalModel = model;
                                                           // A null model or Drawdown clears every level to
                                                           // null and every flag to false.
                                                           CurrentLevel = model?.Drawdown?.CurrentLevel * 100;
                                                           WarningLevel = model?.Drawdown?.WarningLevel * 100;
                                                           IsWarningTriggered = model?.Drawdown?.IsWarningTriggered ?? false;
                                                           SoftStopLevel = model?.Drawdown?.SoftStopLevel * 100;
                                                           IsSoftStopTriggered = model?.Drawdown?.IsSoftStopTriggered ?? false;
                                                           HardStopLevel = model?.Drawdown?.HardStopLevel * 100;
                                                           IsHardStopTriggered = model?.Drawdown?.IsHardStopTriggered ?? false;
                                                       },
                                                       _ => { });
        }

        private async Task OnUpdateCommand()
        {
            IsBusy = true;

            try
            {
                // Only Drawdown is filled in; percentages are turned back into fractions, so 25 is
                // sent as 0.25.
                var model = new CopierModel
                {
                    Drawdown = new CopierDrawdownModel
                    {
                        CurrentLevel = CurrentLevel / 100,
                        WarningLevel = WarningLevel / 100,
                        SoftStopLevel = SoftStopLevel / 100,
                        HardStopLevel = HardStopLevel / 100
                    }
                };

                await updateCopierCommand.Execute(model);

                // The sent model becomes the baseline, so HasChanges turns false until the user
                // edits again.
                OriginalModel = model;
            }
            catch (Exception ex)
            {
                // On failure the baseline is left as it was, so HasChanges stays true and the user
                // can retry.
                ex.Log();
                await this.DisplayAlert("Unable to update drawdown levels", "Your drawdown levels cannot be updated. Please contact suppport for additional help.", Resources.AlertMessage_OK);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnResetDrawdownCommand()
        {
            IsBusy = true;

            try
            {
                // The thresholds come from the baseline and are already fractions, so they are not
                // divided; edits that were not saved are not sent. A null OriginalModel or
                // Drawdown throws here and ends in the catch block with the alert.
                var model = new CopierModel
                {
                    Drawdown = new CopierDrawdownModel
                    {
                        CurrentLevel = null,
                        WarningLevel = OriginalModel.Drawdown.WarningLevel,
                        SoftStopLevel = OriginalModel.Drawdown.SoftStopLevel,
                        HardStopLevel = OriginalModel.Drawdown.HardStopLevel,
                    }
                };

                await updateCopierCommand.Execute(model);

                // The baseline is changed in place; this leaves HasChanges unaffected because it
                // ignores the current level.
                OriginalModel.Drawdown.CurrentLevel = 0m;
                CurrentLevel = 0m;
            }
            catch (Exception ex)
            {
                ex.Log();
                await this.DisplayAlert("Unable to reset drawdown", "Your drawdown level cannot be reset. Please contact suppport for additional help.", Resources.AlertMessage_OK);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region IDataErrorInfo members

        /// <summary>
        /// Every IDataErrorInfo and INotifyDataErrorInfo member is implemented explicitly and
        /// forwarded to validationTemplate.
        /// </summary>
        string IDataErrorInfo.Error => ((IDataErrorInfo)validationTemplate).Error;

        string IDataErrorInfo.this[string propertyName] => ((IDataErrorInfo)validationTemplate)[propertyName];

        /// <summary>
        /// Handlers attach directly to the template's event, so ErrorsChanged is raised with the
        /// template's sender.
        /// </summary>
        event EventHandler<DataErrorsChangedEventArgs> INotifyDataErrorInfo.ErrorsChanged
        {
            add => ((INotifyDataErrorInfo)validationTemplate).ErrorsChanged += value;
            remove => ((INotifyDataErrorInfo)validationTemplate).ErrorsChanged -= value;
        }

        bool INotifyDataErrorInfo.HasErrors => ((INotifyDataErrorInfo)validationTemplate).HasErrors;

        IEnumerable INotifyDataErrorInfo.GetErrors(string propertyName) => ((INotifyDataErrorInfo)validationTemplate).GetErrors(propertyName);

        #endregion
    }
}
