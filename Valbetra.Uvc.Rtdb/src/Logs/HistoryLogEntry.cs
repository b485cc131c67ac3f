/*
 * Holds one history log record: a time stamp fixed at construction plus settable parameter
 * snapshots, some as UIntParam and some as FloatParam. Each parameter property stays null until a
 * caller assigns it, so readers must handle missing values.
 */
using System;

namespace Valbetra.Uvc.Rtdb.Logs
{
    public class HistoryLogEntry : IEntry
    {
        private readonly DateTime timeStamp;

        public HistoryLogEntry(DateTime timeStamp)
        {
            this.timeStamp = timeStamp;
        }

        public DateTime TimeStamp => this.timeStamp;

        /// <summary>
        /// When a parameter is built from a ushort, the property type sets how its raw value is
        /// read: UIntParam keeps it unsigned, and FloatParam reads it as signed tenths.
        /// </summary>
        public UIntParam HALByp_F { get; set; }
        public UIntParam HALByp_R { get; set; }
        public UIntParam HALDI1 { get; set; }
        public UIntParam HALDI2 { get; set; }
        public FloatParam RamIdxT5 { get; set; }
        public FloatParam RamIdxT1 { get; set; }
        public FloatParam RamIdxT2 { get; set; }
        public FloatParam RamIdxT3 { get; set; }
        public FloatParam RamIdxT4 { get; set; }
        public FloatParam HALPressIN1 { get; set; }
        public FloatParam HALPressIN2 { get; set; }
        public FloatParam HALTaho1 { get; set; }
        public FloatParam HALTaho2 { get; set; }
        public UIntParam RamIdxRh3Corrected { get; set; }
        public UIntParam VOC { get; set; }
        public UIntParam HACCO2Val { get; set; }
        public UIntParam PreheaterDutyCycle { get; set; }
    }
}
