namespace Valbetra.Uvc.Rtdb.Models
{
    /// <summary>
    ///     Record of 1 RTDB parameter with its raw data
    /// </summary>
    public struct ParameterRawData
    {
        /// <summary>
        /// Identifies which RTDB parameter the raw word belongs to; it is not checked against the
        /// data.
        /// </summary>
        private readonly ParameterNames name;
        private readonly RawData data;

        /// <summary>
        /// Both fields are readonly, so a record never changes after construction.
        /// </summary>
        public ParameterRawData(ParameterNames name, RawData data)
        {
            this.name = name;
            this.data = data;
        }

        public ParameterNames Name => this.name;

        public RawData Data => this.data;
    }
}
