using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using RalriDor;

namespace STBootLib
{
    /// <summary>
    /// Bytes written so far out of the bytes to write, reported by STBoot.WriteMemory.
    /// </summary>
    public class STBootProgress
    {
        public int bytesProcessed;
        public int bytesTotal;

        public STBootProgress(int bytesProcessed, int bytesTotal)
        {
            this.bytesProcessed = bytesProcessed;
            this.bytesTotal = bytesTotal;
        }
    }

    /// <summary>
    /// Client of the STM32 USART bootloader (application note AN3155): 0x7F starts it, each
    /// command goes out as its byte and its complement, every step is answered with ACK or NACK,
    /// and data blocks end with the XOR of their bytes. The port is read synchronously with a
    /// timeout, because Mono never raises SerialPort.DataReceived.
    /// </summary>
    public class STBoot : IDisposable
    {
        private SerialPort serialPort;
        private List<byte> commands = new List<byte>();

        public string Version { get; private set; }
        public int ProductID { get; private set; }

        public void Open(string portName, uint baudRate)
        {
            serialPort = new SerialPort(portName, (int)baudRate, Parity.Even, 8, StopBits.One);
            // Long enough for a page erase to be acknowledged.
            serialPort.ReadTimeout = 5000;
            serialPort.Open();
        }

        /// <summary>
        /// Starts the bootloader, then reads its version, its command list and the product ID.
        /// </summary>
        public Task Initialize()
        {
            return Task.Run(() =>
            {
                serialPort.Write(new byte[] { (byte)STCmds.INIT }, 0, 1);
                readAck("Init");

                command(STCmds.GET);
                int nCount = readByte();
                int nVersion = readByte();
                Version = string.Format("{0}.{1}", nVersion >> 4, nVersion & 0x0F);
                commands.Clear();
                for (int i = 0; i < nCount; i++)
                {
                    commands.Add((byte)readByte());
                }
                readAck("Get");

                command(STCmds.GET_ID);
                nCount = readByte();
                ProductID = 0;
                for (int i = 0; i <= nCount; i++)
                {
                    ProductID = (ProductID << 8) | readByte();
                }
                readAck("Get ID");
            });
        }

        /// <summary>
        /// Uses the plain erase command when the bootloader lists it, else the extended one.
        /// </summary>
        public Task ErasePage(int page)
        {
            return Task.Run(() =>
            {
                if (commands.Contains((byte)STCmds.ERASE))
                {
                    command(STCmds.ERASE);
                    writeWithChecksum(new byte[] { 0, (byte)page });
                }
                else
                {
                    command(STCmds.EXT_ERASE);
                    writeWithChecksum(new byte[] { 0, 0, (byte)(page >> 8), (byte)page });
                }
                readAck("Erase page " + page);
            });
        }

        /// <summary>
        /// Writes at most 256 bytes per command. The bootloader writes whole 32-bit words, so a
        /// shorter last block is padded with 0xFF.
        /// </summary>
        public Task WriteMemory(uint address, byte[] data, int offset, int length,
            IProgress<STBootProgress> progress, CancellationToken cancellationToken)
        {
            return Task.Run(() =>
            {
                int nDone = 0;
                while (nDone < length)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    int nBlock = Math.Min(256, length - nDone);
                    byte[] block = new byte[(nBlock + 3) / 4 * 4 + 1];
                    for (int i = 1; i < block.Length; i++)
                    {
                        block[i] = 0xFF;
                    }
                    block[0] = (byte)(block.Length - 2);
                    Array.Copy(data, offset + nDone, block, 1, nBlock);

                    command(STCmds.WRITE);
                    writeAddress(address + (uint)nDone);
                    writeWithChecksum(block);
                    readAck("Write at 0x" + (address + nDone).ToString("X8"));

                    nDone += nBlock;
                    if (progress != null)
                    {
                        progress.Report(new STBootProgress(nDone, length));
                    }
                }
            });
        }

        public Task Jump(uint address)
        {
            return Task.Run(() =>
            {
                command(STCmds.GO);
                writeAddress(address);
            });
        }

        public void Close()
        {
            if (serialPort != null && serialPort.IsOpen)
            {
                serialPort.Close();
            }
        }

        public void Dispose()
        {
            Close();
        }

        private void command(STCmds eCommand)
        {
            serialPort.Write(new byte[] { (byte)eCommand, (byte)~(byte)eCommand }, 0, 2);
            readAck(eCommand.ToString());
        }

        private void writeAddress(uint address)
        {
            writeWithChecksum(new byte[] { (byte)(address >> 24), (byte)(address >> 16), (byte)(address >> 8), (byte)address });
            readAck("Address 0x" + address.ToString("X8"));
        }

        private void writeWithChecksum(byte[] data)
        {
            byte[] frame = new byte[data.Length + 1];
            data.CopyTo(frame, 0);
            foreach (byte b in data)
            {
                frame[data.Length] ^= b;
            }
            serialPort.Write(frame, 0, frame.Length);
        }

        private int readByte()
        {
            return serialPort.ReadByte();
        }

        private void readAck(string sStep)
        {
            int nReply = readByte();
            if (nReply != (int)STResps.ACK)
            {
                throw new IOException(sStep + ((nReply == (int)STResps.NACK) ? ": NACK" : ": no ACK"));
            }
        }
    }
}
