namespace Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes
{
    /// <summary>
    /// Пара данных
    /// </summary>
    /// 
    /// <typeparam name="THigh">Тип хай-значения</typeparam>
    /// <typeparam name="TLow">Тип лоу-значения</typeparam>
    public struct PairData<THigh, TLow> where THigh : struct where TLow : struct
    {
        /// <summary>
        /// Хай значение
        /// </summary>
        private readonly THigh high;

        /// <summary>
        /// Лоу значение
        /// </summary>
        private readonly TLow low;

        /// <summary>
        /// Создает новый объект данных
        /// </summary>
        /// 
        /// <param name="high">Хай-значение</param>
        /// <param name="low">Лоу-значение</param>
        public PairData(THigh high, TLow low)
        {
            // PairData is a readonly pair in which the first value is the high or first part, as
            // the DataConverter splits return it.
            this.low = low;
            this.high = high;
        }

        /// <summary>
        /// Хай значение
        /// </summary>
        public THigh High
        {
            get { return high; }
        }

        /// <summary>
        /// Лоу занчение
        /// </summary>
        public TLow Low
        {
            get { return low; }
        }
    }
}
