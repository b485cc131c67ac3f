/*
 * Holds an immutable pair of a 16-bit register address and a 16-bit register value.
 */
namespace Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes
{
    public struct Register
    {
        private readonly Word adr;
        private readonly Word val;

        public Register(Word address, Word value)
        {
            adr = address;
            val = value;
        }

        /// <summary>
        /// Word keeps only the low 16 bits of the address and the value: start 0xFFFF plus offset 2
        /// gives 0x10001, stored as address 0x0001.
        /// </summary>
        public Register(int startAdr, int offset, int value)
        {
            adr = new Word(startAdr + offset);
            val = new Word(value);
        }

        /// <summary>
        /// Адрес
        /// </summary>
        public Word Address
        {
            get { return adr; }
        }

        /// <summary>
        /// Значение
        /// </summary>
        public Word Value
        {
            get { return val; }
        }
    }
}
