using System;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes
{
    /// <summary>
    /// Структура-обертка для слова протокола
    /// </summary>
    public struct Word
    {
        /// <summary>
        /// Размер структуры в байтах
        /// </summary>
        public const int SizeInBytes = 2;

        /// <summary>
        /// Значение структуры
        /// </summary>
        private readonly ushort value;

        /// <summary>
        /// Создает структуру с значением
        /// </summary>
        /// 
        /// <param name="word">Значение для записи в структуру</param>
        public Word(ushort word)
        {
            // Word wraps a 16-bit protocol value; a default Word holds 0.
            value = word;
        }

        /// <summary>
        /// Создает структуру с значением.
        /// </summary>
        /// 
        /// <param name="word">Значение для записи в структуру</param>
        public Word(int word) : this((ushort)(word & 0xFFFF))
        {
        }

        /// <summary>
        /// Значение
        /// </summary>
        public ushort Value
        {
            get { return value; }
        }


        #region Operators

        /// <summary>
        /// Возвращает ushort структуры
        /// </summary>
        /// 
        /// <param name="data">Структура для возврата</param>
        /// 
        /// <returns>Значение структуры</returns>
        public static implicit operator ushort(Word data)
        {
            // The implicit conversions let a Word be passed wherever ushort or int is expected
            // without losing any bits.
            return data.value;
        }

        /// <summary>
        /// Возвращает int структуры
        /// </summary>
        /// 
        /// <param name="data">Структура для возврата</param>
        /// 
        /// <returns>Значение структуры</returns>
        public static implicit operator int(Word data)
        {
            return data.value;
        }

        #endregion


        #region From Object

        /// <summary>
        /// Строковое представление объекта
        /// </summary>
        /// 
        /// <returns>
        /// Строковое представление объекта
        /// </returns>
        public override string ToString()
        {
            PairData<byte, byte> bytes = DataConverter.ToBytes(this);
            // The output shows the decimal value and then its bytes, high first: 4660 gives "4660
            // [0x12 ; 0x34]".
            return string.Format("{0} [0x{1:X2} ; 0x{2:X2}]", value, bytes.High, bytes.Low);
        }

        #endregion


        #region Members

        /// <summary>
        /// Возвращает строковое представление объекта поставщику формата
        /// </summary>
        /// 
        /// <param name="provider">Поставщик формата</param>
        /// <returns>Строковое представление объекта</returns>
        public string ToString(IFormatProvider provider)
        {
            // The formatting overloads use the ushort value, not the byte-pair form above.
            return value.ToString(provider);
        }

        /// <summary>
        /// Возвращает строковое представление текущего объекта с заданным форматом
        /// </summary>
        /// 
        /// <param name="format">Строковый формат</param>
        /// <param name="provider">Поставщик формата</param>
        /// 
        /// <returns>Строковое представление текущего объекта</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return value.ToString(format, provider);
        }

        /// <summary>
        /// Возвращает строковое представление объекта в заданном формате
        /// </summary>
        /// 
        /// <param name="format">Строковый формат</param>
        /// 
        /// <returns>Строковое представление объекта</returns>
        public string ToString(string format)
        {
            return value.ToString(format);
        }

        #endregion
    }
}
