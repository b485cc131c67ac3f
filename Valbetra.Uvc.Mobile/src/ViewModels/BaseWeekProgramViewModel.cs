/*
 * Base for week program view models: it carries a fixed number and name and, across every day
 * program a subclass supplies, marks which hour is current for a given weekday and hour.
 * UpdateCurrentSelectionByTime passes each day program to Fill, and Fill asks FindMatch whether
 * that program's day kind covers the weekday.
 */
namespace Valbetra.Uvc.Mobile.ViewModels
{
    using System;
    using System.Collections.Generic;
    using Acr.UserDialogs;
    using Model;

    public abstract class BaseWeekProgramViewModel : BaseViewModel
    {
        private readonly string name;
        private readonly WeekProgramNumbers number;
       
        public abstract IEnumerable<DayProgramViewModel> DayPrograms { get; }
      
        protected BaseWeekProgramViewModel(WeekProgramNumbers number, string name, IUserDialogs userDialogs) : base(userDialogs)
        {
            this.name = name;
            this.number = number;
        }

        public string Name
        {
            get { return name; }
        }

        public WeekProgramNumbers Number
        {
            get { return number; }
        }

        /// <summary>
        /// An hour becomes current only when its kind equals h and its program's kind covers dof,
        /// and every other hour is cleared. On a Tuesday, the WorkDay program's hour h is set and
        /// the WeekandDay program's hour h is cleared.
        /// </summary>
        public void UpdateCurrentSelectionByTime(DayOfWeek dof, Hours h)
        {
            foreach (var dayprog in DayPrograms)
            {
                Fill(dayprog, dof, h);
            }
        }

        /// <summary>
        /// Hours whose kind differs from h are cleared and skipped first, so FindMatch runs only
        /// for hours of kind h. A program with an unsupported kind therefore throws only if it
        /// contains such an hour.
        /// </summary>
        private static void Fill(DayProgramViewModel dp, DayOfWeek dof, Hours h)
        {
            foreach (var programHour in dp.HourProgram)
            {
                if (programHour.HourKind != h)
                {
                    if (programHour.IsCurrent)
                        programHour.IsCurrent = false;

                    continue;
                }

                if (FindMatch(dof, dp.Kind) && programHour.HourKind == h)
                {
                    if (!programHour.IsCurrent)
                        programHour.IsCurrent = true;
                }
                else
                {                 
                    programHour.IsCurrent = false;
                }               
            }   
        }
     
        /// <summary>
        /// WorkDay covers Monday to Friday, WeekandDay covers Saturday and Sunday, and each
        /// single-day kind covers only its own day. Any other kind throws
        /// ArgumentOutOfRangeException naming dpk.
        /// </summary>
        private static bool FindMatch(DayOfWeek dof, DayProgramKind dpk)
        {
            switch (dpk)
            {
                case DayProgramKind.Sunday:
                    if (dof == DayOfWeek.Sunday)
                        return true;
                    break;
                case DayProgramKind.Monday:
                    if (dof == DayOfWeek.Monday)
                        return true;
                    break;
                case DayProgramKind.Tuesday:
                    if (dof == DayOfWeek.Tuesday)
                        return true;
                    break;
                case DayProgramKind.Wednesday:
                    if (dof == DayOfWeek.Wednesday)
                        return true;
                    break;
                case DayProgramKind.Thursday:
                    if (dof == DayOfWeek.Thursday)
                        return true;
                    break;
                case DayProgramKind.Friday:
                    if (dof == DayOfWeek.Friday)
                        return true;
                    break;
                case DayProgramKind.Saturday:
                    if (dof == DayOfWeek.Saturday)
                        return true;
                    break;

                case DayProgramKind.WorkDay:
                    if (dof == DayOfWeek.Monday ||
                        dof == DayOfWeek.Tuesday ||
                        dof == DayOfWeek.Wednesday ||
                        dof == DayOfWeek.Thursday ||
                        dof == DayOfWeek.Friday)
                    {
                        return true;
                    }
                    break;
                case DayProgramKind.WeekandDay:
                    if (dof == DayOfWeek.Sunday ||
                        dof == DayOfWeek.Saturday)
                    {
                        return true;
                    }
                    break;

                default:
                    throw new ArgumentOutOfRangeException("dpk");
            }

            return false;
        }
    }
}
