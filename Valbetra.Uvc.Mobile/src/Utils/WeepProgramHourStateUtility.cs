/*
 * Translates WeekProgramHourState values to the strings shown in the GUI and back. Both switches
 * use the same constants, so ConvertToValue(GetGuiName(s)) returns s for every named state.
 * Incorrect and any value outside the listed members show as "BUG", which converts back to
 * Incorrect. Text matching no constant throws ArgumentOutOfRangeException.
 */
using System;
using Valbetra.Uvc.Mobile.Model;

namespace Valbetra.Uvc.Mobile.Utils
{
    public static class WeepProgramHourStateUtility
    {
        private const string NoneName = "Speed 0";
        private const string Fs1Name = "Speed 1";
        private const string Fs2Name = "Speed 2";
        private const string Fs3Name = "Speed 3";
        private const string Fs4Name = "Speed 4";
        /// <summary>
        /// Demand1 is shown as "Auto" rather than "D 1", so "Auto" is the text ConvertToValue must
        /// receive for it.
        /// </summary>
        private const string D1Name = "Auto";
        private const string D2Name = "D 2";
        private const string D3Name = "D 3";
        private const string D4Name = "D 4";
        private const string D5Name = "D 5";
        private const string IncorrectName = "BUG";

        /// <summary>
        /// Extension method called as state.GetGuiName(); the default branch also serves Incorrect.
        /// </summary>
        public static string GetGuiName(this WeekProgramHourState state)
        {
            switch (state)
            {
                case WeekProgramHourState.None: return NoneName;
                case WeekProgramHourState.FanStep1: return Fs1Name;
                case WeekProgramHourState.FanStep2: return Fs2Name;
                case WeekProgramHourState.FanStep3: return Fs3Name;
                case WeekProgramHourState.FanStep4: return Fs4Name;
                case WeekProgramHourState.Demand1: return D1Name;
                case WeekProgramHourState.Demand2: return D2Name;
                case WeekProgramHourState.Demand3: return D3Name;
                case WeekProgramHourState.Demand4: return D4Name;
                case WeekProgramHourState.Demand5: return D5Name;
                default: return IncorrectName;
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive; null or unmatched text reaches the default branch,
        /// which passes the text as the exception's parameter name.
        /// </summary>
        public static WeekProgramHourState ConvertToValue(string guiName)
        {
            switch (guiName)
            {
                case NoneName: return WeekProgramHourState.None;
                case Fs1Name: return WeekProgramHourState.FanStep1;
                case Fs2Name: return WeekProgramHourState.FanStep2;
                case Fs3Name: return WeekProgramHourState.FanStep3;
                case Fs4Name: return WeekProgramHourState.FanStep4;
                case D1Name: return WeekProgramHourState.Demand1;
                case D2Name: return WeekProgramHourState.Demand2;
                case D3Name: return WeekProgramHourState.Demand3;
                case D4Name: return WeekProgramHourState.Demand4;
                case D5Name: return WeekProgramHourState.Demand5;
                case IncorrectName: return WeekProgramHourState.Incorrect;
                default: throw new ArgumentOutOfRangeException(guiName);
            }
        }
    }
}
