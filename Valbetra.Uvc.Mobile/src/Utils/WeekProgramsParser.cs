/*
 * Builds week program view models from an XML document; each "program" element under the root
 * becomes one WeekProgramViewModel. Its "workday" and "dayoff" children hold comma-separated state
 * names, which are parsed with Enum.Parse into DayProgram objects. A missing element or attribute,
 * an unknown state name or a non-numeric id throws and aborts the whole parse.
 */
using System.Linq;
using System.Xml.Linq;
using Valbetra.Uvc.Mobile.Model;
using Valbetra.Uvc.Mobile.ViewModels;

namespace Valbetra.Uvc.Mobile.Utils
{
    internal static class WeekProgramsParser
    {
        public static BaseWeekProgramViewModel[] Parse(XDocument xdoc)
        {
            var res = new System.Collections.Generic.List<WeekProgramViewModel>();
            foreach (var weekElement in xdoc.Root.Elements("program"))
            {
                var sworking = weekElement.Element("workday").Value;
                var sdayoff = weekElement.Element("dayoff").Value;
                var working = sworking.Split(',');
                var dayoff = sdayoff.Split(',');
                var workingStates = working.Select(wf => (WeekProgramHourState)System.Enum.Parse(typeof(WeekProgramHourState), wf)).ToArray();
                var dayoffStates = dayoff.Select(df => (WeekProgramHourState)System.Enum.Parse(typeof(WeekProgramHourState), df)).ToArray();
                var idText = weekElement.Attributes("id").First().Value;
                // The id attribute is 1-based, e.g. id "2" selects WeekProgramNumbers value 1
                // while the title still shows "2".
                var id = int.Parse(idText) - 1;
                var weekProgram = new WeekProgramViewModel((WeekProgramNumbers)id, Resource.WeekprogrammPage_Programm + idText);
                weekProgram.Update(Convert(workingStates), Convert(dayoffStates));
                res.Add(weekProgram);
            }

            return res.ToArray();
        }

        private static DayProgram Convert(WeekProgramHourState[] states)
        {
            var res = new DayProgram();
            for (int i = 0; i < states.Length; i++)
            {
                // The hour key is the position in the list, so the first name is hour 0.
                res.Add((Hours)(byte)i, states[i]);
            }
            return res;
        }
    }
}
