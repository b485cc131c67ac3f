using System;
using System.Collections.Generic;

namespace Valbetra.Uvc.Mobile.Model
{
    /// <summary>
    /// Maps each DayOfWeek to its own DayProgram and supplies empty and demo weeks.
    /// </summary>
    public sealed class DayProgramCollection : Dictionary<DayOfWeek, DayProgram>
    {
        /// <summary>
        /// Each day is cloned as well, so the copy's day dictionaries are separate objects from
        /// this one's and editing a copied Monday does not change the original.
        /// </summary>
        public object Clone()
        {
            var copy = new DayProgramCollection();
            foreach (var day in this)
            {
                copy.Add(day.Key, (DayProgram) day.Value.Clone());
            }
            return copy;
        }

        public static DayProgramCollection CreateEmpty()
        {
            var retVal = new DayProgramCollection();

            // Every day gets its own new DayProgram instance, so changing one day's hours never
            // changes another's. Adding a second entry for the same day would throw
            // ArgumentException.
            retVal.Add(DayOfWeek.Monday, DayProgram.CreateEmpty());
            retVal.Add(DayOfWeek.Tuesday, DayProgram.CreateEmpty());
            retVal.Add(DayOfWeek.Wednesday, DayProgram.CreateEmpty());
            retVal.Add(DayOfWeek.Thursday, DayProgram.CreateEmpty());
            retVal.Add(DayOfWeek.Friday, DayProgram.CreateEmpty());
            retVal.Add(DayOfWeek.Saturday, DayProgram.CreateEmpty());
            retVal.Add(DayOfWeek.Sunday, DayProgram.CreateEmpty());

            return retVal;
        }

        public static DayProgramCollection CreateDemo()
        {
            var retVal = new DayProgramCollection();

            // Same seven-day layout as CreateEmpty, with each day built by DayProgram.CreateDemo.
            retVal.Add(DayOfWeek.Monday, DayProgram.CreateDemo());
            retVal.Add(DayOfWeek.Tuesday, DayProgram.CreateDemo());
            retVal.Add(DayOfWeek.Wednesday, DayProgram.CreateDemo());
            retVal.Add(DayOfWeek.Thursday, DayProgram.CreateDemo());
            retVal.Add(DayOfWeek.Friday, DayProgram.CreateDemo());
            retVal.Add(DayOfWeek.Saturday, DayProgram.CreateDemo());
            retVal.Add(DayOfWeek.Sunday, DayProgram.CreateDemo());

            return retVal;
        }
    }
}
