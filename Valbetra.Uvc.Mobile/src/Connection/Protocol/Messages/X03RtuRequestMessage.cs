/*
 * Builds a MODBUS read-holding-registers (function 0x03) request once, in the constructor, as
 * either an RTU frame or a MODBUS TCP frame, chosen by the tcp flag. The finished frame is kept as
 * an int array that ToBytes and ToArray expose. The properties return the constructor's inputs and
 * the computed CRC. Nothing changes after construction.
 */
using Valbetra.Uvc.Mobile.Connection.Protocol.DataTypes;
using Valbetra.Uvc.Mobile.Connection.Protocol.Protocols;

namespace Valbetra.Uvc.Mobile.Connection.Protocol.Messages
{
    /// <summary>
    /// Class for working with MODBUS request package from master
    /// </summary>
    public sealed class X03RtuRequestMessage : IRtuRequestMessage
    {
        private readonly byte slaveAddress;
        private readonly Word startAddress;
        private readonly Word quantity;
        private readonly Word crc;
        /// <summary>
        /// Finished frame, one byte value per element, built by the protocol helper in the
        /// constructor.
        /// </summary>
        private readonly int[] package;
        private static readonly ModbusRtuProtocol Protocol = ProtocolConservator.Rtu;

        /// <summary>
        /// Automatically calculates the CRC of the transmitted bytes
        /// </summary>
        /// <param name="slaveAddress">MODBUS address</param>
        /// <param name="startAddress">Start address</param>
        /// <param name="quantity">Number of words</param>
        public X03RtuRequestMessage(byte slaveAddress, Word startAddress, Word quantity, bool tcp)
        {
            this.slaveAddress = slaveAddress;
            this.startAddress = startAddress;
            this.quantity = quantity;
            var address = DataConverter.ToBytes(this.startAddress); //Start address
            var count = DataConverter.ToBytes(this.quantity); //Quantity of registers
            //TCP length
            var len = DataConverter.ToBytes((ushort)6);
            // RTU uses 6 elements: the slave address, the function code, and four bytes for start
            // address and quantity; TCP puts a 6-byte header in front, giving 12.
            var array = new int[tcp ? 12 : 6];
            if (!tcp)
            {
                // For slave 1, start 0x0010 and quantity 2 this gives 1, 3, 0x00, 0x10, 0x00,
                // 0x02, high byte first.
                array[0] = slaveAddress;
                array[1] = (byte)Function;
                array[2] = address.High;
                array[3] = address.Low;
                array[4] = count.High;
                array[5] = count.Low;
            }
            else
            {
                // Header is transaction id 1, protocol id 0, then length 6, which counts the unit
                // id, the function code and the four address and quantity bytes that follow.
                array[0] = 0;
                array[1] = 1;
                array[2] = 0;
                array[3] = 0;
                array[4] = len.High;//length
                array[5] = len.Low;
                array[6] = slaveAddress;
                array[7] = (byte)Function;
                array[8] = address.High;
                array[9] = address.Low;
                array[10] = count.High;
                array[11] = count.Low;
            }
            // The CRC is computed over the whole array in both modes, including the header for
            // TCP, but only the RTU path passes it to the package; Crc still returns it for TCP.
            crc = new Word(Protocol.CalcCrc(array));
            if (!tcp) package = Protocol.CreatePackage(array, crc);
            else package = Protocol.CreatePackageTcp(array);
        }

        public byte[] ToBytes()
        {
            return package.ToBytesWithCut();
        }

        public int[] ToArray()
        {
            // Returns a copy, so callers cannot change the stored frame.
            var data = new int[package.Length];
            package.CopyTo(data, 0);
            return data;
        }

        /// <summary>
        /// MODBUS address
        /// </summary>
        public byte Address
        {
            get { return slaveAddress; }
        }

        /// <summary>
        /// Message CRC
        /// </summary>
        public Word Crc
        {
            get { return crc; }
        }

        /// <summary>
        /// Function (0x03)
        /// </summary>
        public Functions Function
        {
            get { return Functions.X03ReadHoldingRegisters; }
        }

        /// <summary>
        /// Start register
        /// </summary>
        public Word StartingAddress
        {
            get { return startAddress; }
        }

        /// <summary>
        /// Number of reading registers
        /// </summary>
        public Word QuantityOfRegisters
        {
            get { return quantity; }
        }
    }
}
