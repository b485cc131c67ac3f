/*
 * Holds one day's schedule as a map from each Hours value to a WeekProgramHourState.
 */
using System;
using System.Collections.Generic;

namespace Valbetra.Uvc.Mobile.Model
{
    public class DayProgram : Dictionary<Hours, WeekProgramHourState>
    {
        /// <summary>
        /// Builds a new dictionary with the same key–value pairs, so adding or replacing an hour in
        /// the copy leaves this one unchanged.
        /// </summary>
        public object Clone()
        {
            var copy = new DayProgram();

            foreach (var entry in this)
            {
                copy.Add(entry.Key, entry.Value);
            }

            return copy;
        }

        public static DayProgram CreateEmpty()
        {
            var retVal = new DayProgram();

            // Fills one entry per Hours enum value, so every hour has a key and indexing by any
            // Hours value finds it.
            foreach (Hours hour in Enum.GetValues(typeof (Hours)))
            {
                retVal.Add(hour, WeekProgramHourState.Off);
            }

            return retVal;
        }

        public static DayProgram CreateDemo()
        {
            var retVal = new DayProgram();

            foreach (Hours hour in Enum.GetValues(typeof (Hours)))
            {
                retVal.Add(hour, WeekProgramHourState.FanLevel3);
            }

            return retVal;
        }
    }
}
