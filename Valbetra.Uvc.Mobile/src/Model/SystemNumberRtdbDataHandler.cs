using System;
using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public class SystemNumberRtdbDataHandler : RtdbDataHandler
    {
        public const string ValueFormatForGui = "{0:D16}";
        public const string ValueFormatForGuiCustomer2 = "3730-{0}-{1}-7738{2}";

        private readonly UIntRtdbRow highRow;
        private readonly UIntRtdbRow lowRow;

        private ulong val;
        private string formattedValue;

        /// <summary>
        /// идентификатор пользователя, для которого формируется серийный номер. 
        /// установить 2 для генерации серийных чисел второго заказчика
        /// </summary>
        public static uint CustomerID { get; set; }

        /// <summary>
        /// состояние байпаса
        /// 0-все трубы не байпасируются
        /// 1 - выделенная труба байпасируется
        /// </summary>
        public static uint BypassState { get; set; }

        public SystemNumberRtdbDataHandler(UIntRtdbRow high, UIntRtdbRow low)
            : base(high, low)
        {
            highRow = high;
            lowRow = low;

            // Formatted with the CustomerID in force now; a later CustomerID change shows only
            // after the next row change.
            formattedValue = ToFormatString(0);
        }

        public ulong Value => val;

        /// <summary>
        /// Значение серийного номера, прошедшее форматирование для вывода на ГУИ
        /// </summary>
        public string FormattedValue => formattedValue;

        protected override void OnChanged(IRtdbRow sender)
        {
            ulong high = highRow.Data;
            ulong low = lowRow.Data;

            // high is a ulong, so the shift keeps all 32 bits: high 1 and low 2 give 4294967298. A
            // uint shifted by 32 would come back unchanged.
            val = high << 32 | low;
            formattedValue = ToFormatString(val);

            base.OnChanged(sender);
        }

        protected override object GetValue()
        {
            return val;
        }

        /// <summary>
        /// Для заводской настройки. Преобразует серийный номер пользователя в число, пригоадное для записи в плату
        /// </summary>
        public static ulong ConvertToLong(string strSerialNumber) 
        {
            // Expects the 26-character customer-2 form: "3730-123-456789-7738012345" gives
            // 123456789012345. Shorter text throws ArgumentOutOfRangeException, and non-digits
            // throw FormatException.
            if (CustomerID == 2)
            {
                var group1 = strSerialNumber.Substring(5, 3);
                var group2 = strSerialNumber.Substring(9, 6);
                var group3 = strSerialNumber.Substring(20, 6);

                return Convert.ToUInt64($"{group1}{group2}{group3}");
            }

            return Convert.ToUInt64(strSerialNumber);
        }

        /// <summary>
        /// преобразует серийный номер, хранящийся в плате, в виде целого числа, в формат, используемый для вывода на ГУИ
        /// </summary>
        public static string ToFormatString(ulong target) 
        {
            if (CustomerID == 2)
            {
                // D16 pads to 16 digits and only the last 15 are kept. 123456789012345 becomes
                // "3730-123-456789-7738012345", which ConvertToLong turns back into the same
                // number.
                var digits = string.Format(ValueFormatForGui, target); //0000181530073728
                var group3 = digits.Substring(digits.Length - 6, 6); //0000181530073728
                var group2 = digits.Substring(digits.Length - 12, 6); //0000181530073728
                var group1 = digits.Substring(digits.Length - 15, 3); //0000181530073728

                return string.Format(ValueFormatForGuiCustomer2, group1, group2, group3);
            }

            return string.Format(ValueFormatForGui, target);
        }
    }
}
