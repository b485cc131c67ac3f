/*
 * Pairs one parameter's raw data with its Range record. The private setters leave both fixed once
 * the constructor has set them.
 */
namespace Valbetra.Uvc.Rtdb.Models
{
    public class ParameterWithRange
    {
        public ParameterWithRange(ParameterRawData parameterRawData, Range range)
        {
            this.ParameterRawData = parameterRawData;
            this.Range = range;
        }

        public ParameterRawData ParameterRawData { get; private set; }
        public Range Range { get; private set; }
    }
}
