/*
 * Holds a parameter name fixed at construction, with minimum and maximum bounds kept as settable
 * strings.
 */
namespace Valbetra.Uvc.Rtdb.Models
{
    public class Range
    {
        public Range(ParameterNames name)
        {
            Name = name;
        }

        public ParameterNames Name { get; private set; }
        public string Min { get; set; }
        public string Max { get; set; }
    }
}
