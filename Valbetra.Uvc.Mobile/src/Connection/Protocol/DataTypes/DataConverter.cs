using System;
using System.Collections.Generic;
using System.Linq;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes
{
    /// <summary>
    /// Конвертер данных
    /// </summary>
    public static class DataConverter
    {
        /// <summary>
        /// Преобразует два байта в одно слово
        /// </summary>
        /// <param name="high">Хай байт</param>
        /// <param name="low">Лоу байт</param>
        /// 
        /// <returns>Слово</returns>
        public static Word ToWord(int high, int low)
        {
            // Both ints are cut to their low 8 bits before combining, so 0x1FF acts as 0xFF.
            return ToWord((byte)high, (byte)low);
        }

        /// <summary>
        /// Преобразует два байта в одно слово
        /// </summary>
        /// <param name="high">Хай байт</param>
        /// <param name="low">Лоу байт</param>
        /// 
        /// <returns>Слово</returns>
        public static Word ToWord(byte high, byte low)
        {
            // For example 0x12 and 0x34 give 0x1234.
            return new Word((ushort)((high << 8) | low));
        }

        /// <summary>
        /// Разделяет значения байта на две тетрады
        /// </summary>
        /// <param name="value">Байт для разделения</param>
        /// 
        /// <returns>Пары тетрад</returns>
        public static PairData<int, int> ToTetrads(byte value)
        {
            // The first item of the pair is the upper nibble shifted down and the second is the
            // lower nibble: 0xA5 gives (10, 5).
            int highNibble = value & 0xF0; // 1111 0000
            int lowNibble = value & 0x0F; // 0000 1111

            return new PairData<int, int>(highNibble >> 4, lowNibble);
        }

        /// <summary>
        /// Разделяет слово на байты (байт заполняет от младшего до старшего, как принято)
        /// </summary>
        /// <param name="value">Слово для разделения</param>
        /// 
        /// <returns>Пара байтов</returns>
        public static PairData<byte, byte> ToBytes(Word value)
        {
            return ToBytes(value.Value);
        }

        /// <summary>
        /// Разделяет значение ushort на байты (байт заполняет от младшего до старшего, как принято)
        /// </summary>
        /// <param name="value">Значение для разделения</param>
        /// 
        /// <returns>Пара байтов</returns>
        public static PairData<byte, byte> ToBytes(ushort value)
        {
            // The value is split high byte first: 0x1234 gives (0x12, 0x34).
            var high = (byte)(value >> 8);
            var low  = (byte)value; // Отбрасывается хай

            return new PairData<byte, byte>(high, low);
        }

        /// <summary>
        /// Разделяет значение int'а на две пары байтов, заполняя их в порядке младшинства.
        /// </summary>
        /// <param name="value">Значение для разделения</param>
        /// 
        /// <returns>Пары байтов</returns>
        public static PairData<PairData<byte, byte>, PairData<byte, byte>> ToBytes(int value)
        {
            // The int is split into an upper and a lower 16-bit half; the upper half comes first.
            // 0x12345678 gives (0x12, 0x34), (0x56, 0x78).
            var high = (ushort)(value >> 16);
            var low  = (ushort)value;

            return new PairData<PairData<byte, byte>, PairData<byte, byte>>(ToBytes(high), ToBytes(low));
        }

        /// <summary>
        /// Разделяет значение int'а на два ushort'а, заполняя их в порядке младшинства.
        /// </summary>
        /// 
        /// <param name="value">Значение для разделения</param>
        /// <returns>Пары сокращений</returns>
        public static PairData<ushort, ushort> ToUShorts(int value)
        {
            // The split is the same as above, giving 16-bit halves: 0x12345678 gives (0x1234,
            // 0x5678).
            var high = (ushort)(value >> 16);
            var low  = (ushort)value;

            return new PairData<ushort, ushort>(high, low);
        }

        /// <summary>
        /// Преобразует коллекцию кодов тетрад в данные байтов
        /// </summary>
        /// 
        /// <param name="chars">Символы для преобразования в данные</param>
        /// 
        /// <returns>Байты данных</returns>
        public static IList<int> FromTetradCodesToDataBytes(IList<int> chars, Func<int, int> convertToByte)
        {
            // Преобразуем коды в тетрады
            var tetrads = new int[chars.Count];
            // Each code is mapped by the caller's function, then two nibbles are packed per byte,
            // the first nibble high.
            for (int i = 0; i < chars.Count; i++)
                tetrads[i] = convertToByte(chars[i]);

            // Соединяем коллекцию и возвращем результат
            return Tetrads.ConcatIntoBytes(tetrads);
        }

        /// <summary>
        /// Преобразует коллекцию байт в коды тетрад
        /// </summary>
        /// 
        /// <param name="bytes">Байты для преобразования</param>
        /// <param name="convertToCode">Функция преобразования тетрады в код</param>
        /// 
        /// <returns>Коллекция символов</returns>
        public static IList<int> FromDataBytesToTetradCodes(IList<int> bytes, Func<int, int> convertToCode)
        {
            // Разделяем байты на тетрады
            IList<int> tetrads = Tetrads.SplitIntoTetrads(bytes);

            // Преобразуем тетрады в коды
            var ints = new int[tetrads.Count];
            // Each byte yields two codes, high nibble first, so the output is twice as long as the
            // input.
            for (int i = 0; i < tetrads.Count; i++)
                ints[i] = convertToCode(tetrads[i]);

            return ints;
        }

        /// <summary>
        /// Конвертирует коллекция ushort'а в коллекцию регистров
        /// </summary>
        /// 
        /// <param name="data">Данные для конвертации</param>
        /// 
        /// <returns>Коллекция слов</returns>
        public static IEnumerable<Word> ToWords(IEnumerable<ushort> data)
        {
            // A null input gives an empty array rather than an exception.
            if (data == null) return new Word[0];

            // Конвертируем ushort'ы в слова
            var words = new Word[data.Count()];

            int i = 0;
            // The sequence is enumerated twice (Count and foreach), so it must give the same items
            // both times.
            foreach (ushort v in data) words[i++] = new Word(v);

            return words;
        }

        /// <summary>
        /// Преобразует значение из ascii в байтовое
        /// </summary>
        /// 
        /// <param name="chr">Символьное значение</param>
        /// <returns>Числовое байтовое представление</returns>
        public static int AsciiCharToByte(int chr)
        {
            // This handles upper-case hex only: 'A' (65) gives 10 and '7' (55) gives 7; other
            // characters give values outside 0..15.
            return chr > 64 ? (chr - 55) : (chr - 48);
        }

        /// <summary>
        /// Преобразует байтовое значение в ascii
        /// </summary>
        /// 
        /// <param name="value">Байтовое значение</param>
        /// 
        /// <returns>Символьное представление байта в ascii</returns>
        public static int ByteToAsciiChar(int value)
        {
            // Values 0..15 map to '0'..'9' and 'A'..'F': 11 gives 66 ('B').
            return value > 9 ? (value + 55) : (value + 48);
        }

        /// <summary>
        /// Обрезает каждое значение до байта. Просто происходит явное приведение типов элементов.
        /// </summary>
        public static byte[] ToBytesWithCut(this IEnumerable<int> ints)
        {
            // Values outside 0..255 keep only their low 8 bits: 256 becomes 0 and -1 becomes 255.
            var bytes = new byte[ints.Count()];
            
            int i = 0;
            foreach (int value in ints)
            {
                bytes[i] = (byte)value;
                i++;
            }

            return bytes;
        }

        /// <summary>
        /// Преобразует каждый байт коллекции в int
        /// </summary>
        public static int[] ToInts(this IEnumerable<byte> bytes)
        {
            // The sequence is enumerated twice, so it must be stable between the count and the
            // loop.
            var ints = new int[bytes.Count()];

            // Пройдем по всем байтам
            int i = 0;
            foreach (byte value in bytes)
            {
                ints[i] = value;

                i++;
            }

            return ints;
        }

        #region Tetrads

        /// <summary>
        /// Конвертер тетрад
        /// </summary>
        private static class Tetrads
        {
            /// <summary>
            /// Разделяет байты на тетрады
            /// </summary>
            public static IList<int> SplitIntoTetrads(IList<int> bytes)
            {
                // Создаем коллекцию с длиной массива байт, умноженной на 2 (тетрада = 4 бита, а байт = 8 битам => требуется 2 тетрады на байт)
                var tetrads = new int[bytes.Count * 2];

                // Пройдем по всем байтам
                for (int byteIndex = 0, tetradIndex = 0; byteIndex < bytes.Count; ++byteIndex, tetradIndex += 2)
                {
                    // Записываем тетрады в выходную коллекцию
                    int highTetrad, lowTetrad;
                    // Index tetradIndex takes the high nibble and tetradIndex + 1 the low one: 0xA5
                    // gives 10, 5.
                    SplitIntoTetrads(bytes[byteIndex], out highTetrad, out lowTetrad);
                    tetrads[tetradIndex] = highTetrad;
                    tetrads[tetradIndex + 1] = lowTetrad;
                }

                return tetrads;
            }

            /// <summary>
            /// Конвертирует данные 
            /// </summary>
            public static IList<int> ConcatIntoBytes(IList<int> tetrads)
            {
                // Для начала проверяем, кратен ли массив тетрад 2
                int byteCount = tetrads.Count >> 1;
                // An odd count rounds up, so the last byte holds a lone nibble in its high half: 3
                // nibbles give 2 bytes.
                if ((tetrads.Count & 1) == 1) byteCount++;

                // Создаем коллекцию с длиной массива в два раза меньше
                var bytes = new int[byteCount];

                // Пройдем по массиву байтов
                for (int counter = 0; counter < tetrads.Count; ++counter)
                    bytes[counter >> 1] |= ((tetrads[counter] & 0xF) << (((counter & 0x1) == 0) ? 4 : 0));

                return bytes;
            }

            #region Tetrad helps

            /// <summary>
            /// Разделяет байт на две тетрады
            /// </summary>
            private static void SplitIntoTetrads(int value, out int highTetrad, out int lowTetrad)
            {
                // Приведем к байту
                byte high8, low8;
                // Masking to 0xFF keeps Convert.ToByte from throwing on larger ints; only the low
                // byte is split.
                SplitIntoTetrads(Convert.ToByte(value & 0xFF), out high8, out low8);
                highTetrad = high8;
                lowTetrad = low8;
            }

            /// <summary>
            /// Разделяет байт на две тетрады
            /// </summary>
            private static void SplitIntoTetrads(byte value, out byte highTetrad, out byte lowTetrad)
            {
                highTetrad = Convert.ToByte((value >> 4) & 0xF);
                lowTetrad = Convert.ToByte(value & 0xF);
            }

            #endregion
        }

        #endregion
    }
}
