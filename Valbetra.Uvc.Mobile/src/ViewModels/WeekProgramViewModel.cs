/*
 * A week program made of two day programs, one for workdays and one for days off, which Update
 * rebuilds together. The base class's hour marking runs over DayPrograms, which after Update holds
 * the workday program and then the day-off program.
 */
namespace Valbetra.Uvc.Mobile.ViewModels
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Model;

    public class WeekProgramViewModel : BaseWeekProgramViewModel
    {
        private DayProgramViewModel workday;
        private DayProgramViewModel dayoff;
        private readonly ObservableCollection<DayProgramViewModel> daysprog;

        /// <summary>
        /// Passes null for the dialogs service. Until Update runs, Workday and Dayoff are null and
        /// DayPrograms is empty.
        /// </summary>
        public WeekProgramViewModel(WeekProgramNumbers number, string name) : base(number, name, null)
        {
            daysprog = new ObservableCollection<DayProgramViewModel>();
        }

        public DayProgramViewModel Workday
        {
            get { return workday; }
        }

        public DayProgramViewModel Dayoff
        {
            get { return dayoff; }
        }

        /// <summary>
        /// Replaces both view models with new ones, WorkDay covering Monday to Friday and
        /// WeekandDay covering the weekend, before any notifications are raised.
        /// </summary>
        public void Update(DayProgram workdayProgram, DayProgram dayoffProgram)
        {
            workday = new DayProgramViewModel(DayProgramKind.WorkDay, workdayProgram);
            dayoff = new DayProgramViewModel(DayProgramKind.WeekandDay, dayoffProgram);
            RefreshProgs();
            RaisePropertyChanged(() => Workday);
            RaisePropertyChanged(() => Dayoff);
        }

        /// <summary>
        /// Clears and refills the same collection instance, so views bound to it see the change
        /// through the collection's own notifications.
        /// </summary>
        private void RefreshProgs()
        {
            daysprog.Clear();
            daysprog.Add(workday);
            daysprog.Add(dayoff);
            RaisePropertyChanged(() => DayPrograms);
        }

        public override IEnumerable<DayProgramViewModel> DayPrograms
        {
            get { return daysprog; }
        }
    }
}
