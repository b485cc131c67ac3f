/*
 * Converts one day's 24 hourly states between a DayProgram and three 32-bit raw parameters. Each
 * hour takes a 4-bit nibble: the first parameter holds hours 0 to 7, the second 8 to 15 and the
 * third 16 to 23, with the earliest hour in the most significant nibble. The raw-to-program
 * Convert unpacks each parameter through Fill. The reverse Convert packs pairs of nibbles into
 * bytes and then groups of four bytes into ints. It tags the three results with the day's
 * parameter names from PrmMap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valbetra.Uvc.Mobile.Model;
using Valbetra.Uvc.Rtdb;
using Valbetra.Uvc.Rtdb.Models;

namespace Valbetra.Uvc.Mobile.Utils
{
    internal static class DayProgramUtility
    {
        /// <summary>
        /// Covers all seven days, so the lookup in Convert finds an entry for any DayOfWeek value
        /// the framework defines.
        /// </summary>
        private static readonly Dictionary<DayOfWeek, PrmNames> PrmMap
           = new Dictionary<DayOfWeek, PrmNames>
           {
                { DayOfWeek.Monday, new PrmNames(ParameterNames.WPDay1GmtFirst, ParameterNames.WPDay1GmtSecond, ParameterNames.WPDay1GmtThird) },
                { DayOfWeek.Tuesday, new PrmNames(ParameterNames.WPDay2GmtFirst, ParameterNames.WPDay2GmtSecond, ParameterNames.WPDay2GmtThird) },
                { DayOfWeek.Wednesday, new PrmNames(ParameterNames.WPDay3GmtFirst, ParameterNames.WPDay3GmtSecond, ParameterNames.WPDay3GmtThird) },
                { DayOfWeek.Thursday, new PrmNames(ParameterNames.WPDay4GmtFirst, ParameterNames.WPDay4GmtSecond, ParameterNames.WPDay4GmtThird) },
                { DayOfWeek.Friday, new PrmNames(ParameterNames.WPDay5GmtFirst, ParameterNames.WPDay5GmtSecond, ParameterNames.WPDay5GmtThird) },
                { DayOfWeek.Saturday, new PrmNames(ParameterNames.WPDay6GmtFirst, ParameterNames.WPDay6GmtSecond, ParameterNames.WPDay6GmtThird) },
                { DayOfWeek.Sunday, new PrmNames(ParameterNames.WPDay7GmtFirst, ParameterNames.WPDay7GmtSecond, ParameterNames.WPDay7GmtThird) },
           };

        public static DayProgram Convert(ParameterRawData first, ParameterRawData second, ParameterRawData third)
        {
            var program = new DayProgram();
            Fill(program, first.Data.RawValue, TetraOfData.First);
            Fill(program, second.Data.RawValue, TetraOfData.Second);
            Fill(program, third.Data.RawValue, TetraOfData.Third);
            return program;
        }

        private static void Fill(DayProgram program, uint data, TetraOfData position)
        {
            // Position Second gives firstHour 8; i = 0 reads bits 28 to 31 into hour 8 and i = 7
            // reads bits 0 to 3 into hour 15.
            var firstHour = (int)position * 8;
            for (int i = 0; i < 8; i++)
            {
                program[(Hours)(byte)(i + firstHour)] = (WeekProgramHourState)(byte)((data >> (28 - i * 4)) & 0xF);
            }
        }

        public static IEnumerable<ParameterRawData> Convert(DayProgram program, DayOfWeek day)
        {
            // Relies on the program enumerating exactly 24 hours in hour order; with fewer, the
            // pairing loop or the dwordsOfDay indexes below run out of range.
            var hourStates = program.Select(h => (byte)h.Value).ToArray();
            var bytesOfDay = new List<int>();
            var dwordsOfDay = new List<int>();
            for (int i = 0; i < hourStates.Length; i += 2)
            {
                // The earlier hour of each pair becomes the high nibble, e.g. states 3 and 5 pack
                // to 0x35.
                int highNibble = (hourStates[i] & 0xF) << 4;
                int lowNibble = hourStates[i + 1] & 0xF;
                bytesOfDay.Add(highNibble | lowNibble);
            }
            for (int i = 0; i < bytesOfDay.Count; i += 4)
            {
                // The first byte of each group of four is most significant, matching Fill's
                // reading order; a first byte of 0x80 or more makes the int negative.
                int byte0 = bytesOfDay[i] << 24;
                int byte1 = bytesOfDay[i + 1] << 16;
                int byte2 = bytesOfDay[i + 2] << 8;
                int byte3 = bytesOfDay[i + 3] << 0;
                dwordsOfDay.Add(byte0 | byte1 | byte2 | byte3);
            }
            var prmNames = PrmMap[day];
            return new Valbetra.Uvc.Rtdb.Models.ParameterRawData[]
            {
                new Valbetra.Uvc.Rtdb.Models.ParameterRawData(prmNames.First, RtdbDataConverter.ToRaw(dwordsOfDay[0])),
                new Valbetra.Uvc.Rtdb.Models.ParameterRawData(prmNames.Second, RtdbDataConverter.ToRaw(dwordsOfDay[1])),
                new Valbetra.Uvc.Rtdb.Models.ParameterRawData(prmNames.Third, RtdbDataConverter.ToRaw(dwordsOfDay[2])),
            };
        }

        /// <summary>
        /// Index of a raw parameter within the day; times 8 it gives that parameter's first hour.
        /// </summary>
        private enum TetraOfData : int
        {
            First = 0, Second = 1, Third = 2,
        }

        /// <summary>
        /// The three parameter names for one day, ordered by the hours they hold.
        /// </summary>
        private struct PrmNames
        {
            public readonly ParameterNames First;
            public readonly ParameterNames Second;
            public readonly ParameterNames Third;

            public PrmNames(ParameterNames first, ParameterNames second, ParameterNames third)
            {
                First = first;
                Second = second;
                Third = third;
            }
        }
    }
}
