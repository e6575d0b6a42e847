/*
 * Talks Modbus RTU to one slave over a serial port from a BackgroundWorker, either writing a block
 * of holding registers or reading registers 0 to 139. start launches the worker loop. setRegisters
 * and getRegisters only store their arguments and callback and raise a flag, which the loop picks
 * up on its next pass. Each pass builds a frame with the Modbus CRC, waits for the reply, checks
 * it and reports through ReportProgress, where workerProgress turns the REPORT_ code into the
 * stored callback. stop clears the flags and isRunning, after which the loop ends and closes the
 * port.
 */
using RS08Application.Properties;
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace RS08Application
{
    /*---------------------------------------------------------------------------------------*/
    /*                                                                                       */
    /* ClassTaskModbus()                                                                     */
    /*                                                                                       */
    /*---------------------------------------------------------------------------------------*/
    public class ClassTaskModbus
    {
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* Definitions                                                                           */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public delegate void OnSet();
        /// <summary>
        /// OnGet receives a copy of the 140-entry register array, indexed by register address.
        /// OnFail can receive null, since most failure reports carry no text.
        /// </summary>
        public delegate void OnGet(ushort[] regs);
        public delegate void OnFail(string fail);

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* Definitions                                                                           */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private OnGet  onGet;
        /// <summary>
        /// Callbacks stay set after use, and workerProgress skips any that is null.
        /// </summary>
        private OnSet  onSet;
        private OnFail onFail;

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* Definitions                                                                           */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private BackgroundWorker  bgWorker;
        /// <summary>
        /// The caller's thread writes these and the worker reads them. slaveAddr, slaveCount and
        /// slaveRegs describe the pending register write.
        /// </summary>
        private bool          isRunning;
        private bool          setRegistersFlag;
        private bool          getRegistersFlag;
        private ushort        slaveAddr;
        private ushort        slaveCount;
        private ushort[]      slaveRegs;

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* Definitions                                                                           */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private const int REPORT_FAIL = 0;
        /// <summary>
        /// These are message types sent in the ProgressPercentage slot of ReportProgress; only
        /// REPORT_GET carries data, the register array.
        /// </summary>
        private const int REPORT_GET  = 1;
        private const int REPORT_SET  = 2;

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* ClassTaskModbus()                                                                     */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public ClassTaskModbus()
        {
            bgWorker = new BackgroundWorker();
            // ReportProgress throws unless this is true. The loop ends through isRunning rather
            // than through cancellation.
            bgWorker.WorkerReportsProgress      = true;
            bgWorker.WorkerSupportsCancellation = false;
            bgWorker.DoWork += new DoWorkEventHandler(workerTask);
            // When start is called from the UI thread, ProgressChanged runs on that thread, so the
            // callbacks can update controls.
            bgWorker.ProgressChanged += new ProgressChangedEventHandler(workerProgress);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workerCompleted);
        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* start()                                                                               */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public Boolean start(OnFail onFail)
        {
            try
            {
                // A second start is refused while the worker is alive, so this instance never runs
                // two loops on the port.
                if(bgWorker.IsBusy)
                {
                    return false;
                }
                // isRunning is set before the worker starts, so requests made right after start
                // are accepted.
                isRunning = true;
                this.onFail = onFail;
                bgWorker.RunWorkerAsync();
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "ERRO");
                return true;
            }
        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* setRegisters()                                                                        */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public Boolean setRegisters(ushort addr, ushort count, ushort[] regs, OnSet onSet)
        {
            // Stores the start address, the count sent in the frame header and the values. The
            // byte-count field and payload come from regs.Length, and the worker accepts 1 to 125
            // values. The array is held by reference, so changing it before the worker sends it
            // changes what is sent.
            if(isRunning == true)
            {
                slaveAddr     = addr;
                slaveCount    = count;
                slaveRegs     = regs;
                this.onSet    = onSet;
                setRegistersFlag = true;
                return true;
            }
            return false;
        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* getRegisters()                                                                        */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public Boolean getRegisters(OnGet onGet)
        {
            // The worker never clears this flag, so once raised the registers are read again on
            // every pass until stop.
            if (isRunning == true)
            {
                this.onGet       = onGet;
                getRegistersFlag = true;
                return true;
            }
            return false;
        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* stop()                                                                                */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public void stop()
        {
            // Does not wait; the worker finishes its current pass, then leaves the loop and closes
            // the port.
            setRegistersFlag = false;
            getRegistersFlag = false;
            isRunning        = false;
        }

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* calculateCRC()                                                                        */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private ushort calculateCRC(byte[] data, int pos, int len)
        {
            // Modbus RTU CRC-16: start at 0xFFFF, XOR each byte into the low end, then shift right
            // eight times, XORing 0xA001 after each shift that drops a 1 bit. As in the other
            // calculateCRC, len is an end index. The result goes on the wire low byte first.
            ushort crc = 0xffff;
            for (int a = pos; a < len; a++)
            {
                crc = (ushort)(crc ^ (data[a]));
                for (int i = 8; i != 0; i--)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc >>= 1;
                        crc  ^= 0xA001;
                    }
                    else
                    {
                        crc >>= 1;
                    }
                }
            }
            return crc;
        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* waitSerialBytesTimeout()                                                              */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private void waitSerialBytesTimeout(SerialPort uart, int ms)
        {
            // Polls every 100 ms for a first byte and gives up after about 3.1 s. It then waits in
            // ms steps until BytesToRead holds steady between two samples. With no data, the
            // caller's Read throws TimeoutException after ReadTimeout.
            int timeout = 30;

            while (uart.BytesToRead == 0)
            {
                System.Threading.Thread.Sleep(100);
                if(timeout > 0)
                {
                    timeout--;
                }
                else
                {
                    return;
                }
            }

            int aux;
            do
            {
                aux = uart.BytesToRead;
                System.Threading.Thread.Sleep(ms);
            }
            while (aux != uart.BytesToRead);
        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* createModbusF03Packet()                                                               */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private int createModbusF03Packet(byte[] buffer, byte id, ushort addr, ushort count)
        {
            /*| ID | F3 | HIGH ADDR | LOW ADDR | HIGH COUNT | LOW COUNT | LOW CRC | HIGH CRC |*/
            ushort crc = 0;
            // Builds an 8-byte read-holding-registers request and returns its length. Address and
            // count go high byte first, the CRC low byte first. Example: id 1, address 100, count
            // 40 gives 01 03 00 64 00 28 followed by the CRC.
            buffer[0] = id;
            buffer[1] = 3;
            buffer[2] = (byte)((addr >> 8) & 0xFF);
            buffer[3] = (byte)((addr >> 0) & 0xFF);
            buffer[4] = (byte)((count >> 8) & 0xFF);
            buffer[5] = (byte)((count >> 0) & 0xFF);
            crc = calculateCRC(buffer, 0, 6);
            buffer[6] = (byte)((crc >> 0) & 0xFF);
            buffer[7] = (byte)((crc >> 8) & 0xFF);
            return 8;
        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* createModbusF06Packet()                                                               */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private int createModbusF06Packet(byte[] buffer, byte id, ushort addr, ushort value)
        {
            /*| ID | F6 | HIGH ADDR | LOW ADDR | HIGH VALUE | LOW VALUE | LOW CRC | HIGH CRC |*/
            ushort crc = 0;
            // Same shape as the function 3 request, but it carries one register value instead of a
            // count.
            buffer[0] = id;
            buffer[1] = 6;
            buffer[2] = (byte)((addr >> 8) & 0xFF);
            buffer[3] = (byte)((addr >> 0) & 0xFF);
            buffer[4] = (byte)((value >> 8) & 0xFF);
            buffer[5] = (byte)((value >> 0) & 0xFF);
            crc = calculateCRC(buffer, 0, 6);
            buffer[6] = (byte)((crc >> 0) & 0xFF);
            buffer[7] = (byte)((crc >> 8) & 0xFF);
            return 8;
        }
        /// <summary>
        /// Checks a function 3 reply and copies its registers into regs, returning count on success
        /// and 0 on any failure. The checks run in order: at least 7 bytes, the CRC in the last two
        /// bytes (low first), the slave id, then the total length count*2+5, the byte-count field
        /// and the function code. Registers land at regs[addr] through regs[addr+count-1], so regs
        /// must hold at least addr+count entries.
        /// </summary>
        private int readModbusF03Packet(ushort[] regs, byte[] buffer, int retBytes, byte id, ushort addr, ushort count)
        {
            ushort crc;
            ushort crc2;

            if (retBytes < 7)
            {
                return 0;
            }
            crc = calculateCRC(buffer, 0, retBytes - 2);
            crc2 = (ushort)((buffer[retBytes - 1] << 8) | (buffer[retBytes - 2] << 0));
            if (crc != crc2)
            {
                return 0;
            }
            if (id != buffer[0])
            {
                return 0;
            }
            // Example: count 40 needs 85 bytes, which are id, function, byte count 80, 80 data
            // bytes and 2 CRC bytes. A 5-byte Modbus exception reply already fails the size check.
            if (retBytes != ((count * 2) + 5) || (buffer[2] != count * 2) || (buffer[1] != 3))
            {
                return 0;
            }
            int bufp = 3;
            for(int i=addr;i<(addr + count);i++)
            {
                // Each register is two bytes, high byte first; the array index equals the register
                // address.
                regs[i] = (ushort)((buffer[bufp + 0] << 8) | (buffer[bufp + 1] << 0));
                bufp += 2;
            }
            return count;
       }
        /// <summary>
        /// Accepts a function 6 reply of at least 7 bytes with a valid CRC, the expected id and
        /// function code 6, returning 1, or 0 otherwise. The echoed address and value are not
        /// compared.
        /// </summary>
        private int readModbusF06Packet(ushort[] regs, byte[] buffer, int retBytes, byte id, ushort addr)
        {
            ushort crc;
            ushort crc2;

            if (retBytes < 7)
            {
                return 0;
            }
            crc = calculateCRC(buffer, 0, retBytes - 2);
            crc2 = (ushort)((buffer[retBytes - 1] << 8) | (buffer[retBytes - 2] << 0));
            if(crc != crc2)
            {
                return 0;
            }
            if(id != buffer[0])
            {
                return 0;
            }
            if (buffer[1] != 6)
            {
                return 0;
            }
            return 1;
        }



        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* serialTask()                                                                          */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private void serialTask()
        {
            // 259 bytes holds the largest write frame, 9 + 2 bytes for each of 125 values, and the
            // largest reply read here, 205 bytes for 100 registers.
            byte[]     auxBuffer   = new byte[259];
            // auxRegisters holds registers 0 to 139, filled by two reads of 100 and 40.
            ushort[]   auxRegisters = new ushort[140];
            SerialPort uart        = null;
            ushort     crc         = 0;
            ushort     crc2        = 0;
            bool       error       = false;
            int        len;
            ushort     addr        = 0;
            ushort     count       = 0;

            try
            {
                // Port settings are read from ClassData.MainData once per start; frames always use
                // 8 data bits.
                uart = new SerialPort(ClassData.MainData.serialPort,
                                     ClassData.MainData.serialBaudRate,
                                     ClassData.MainData.serialParity,
                                     8,
                                     ClassData.MainData.serialStopBits);
                uart.WriteTimeout = 1000;
                uart.ReadTimeout = 1000;
                uart.Open();
                uart.DiscardOutBuffer();
                uart.DiscardInBuffer();
            }
            catch (Exception ex)
            {
                // With isRunning cleared, request methods return false; the worker ends, and
                // onFail gets the exception text.
                isRunning = false;
                bgWorker.ReportProgress(REPORT_FAIL, ex.Message);
                return;
            }
            while (isRunning == true)
            {
                // error is reset on each pass. If the write sets it, a REPORT_FAIL without text is
                // sent after the try block.
                error = false;
                try
                {
                    if (setRegistersFlag == true)
                    {
                        int bufp = 0;

                        // The flag is cleared at once, so the write runs only once even if it
                        // fails.
                        setRegistersFlag = false;
                        // Accepts 1 to 125 values; 125 values make a byte count of 250, which fits
                        // the one-byte field. Null or out-of-range input fails without sending
                        // anything.
                        if((slaveRegs == null) || (slaveRegs.Length == 0) || (slaveRegs.Length >= 126))
                        {
                            error = true;
                        }
                        else
                        {
                            // Function 16 (write multiple registers): id, 16, start address and
                            // count high byte first, byte count, each value high byte first, then
                            // the CRC low byte first. The frame is 9 + 2 × values bytes; 2 values
                            // give 13 bytes, with the CRC covering the first 11.
                            auxBuffer[0] = ClassData.MainData.modbusDeviceID;
                            auxBuffer[1] = 16;
                            auxBuffer[2] = (byte)((slaveAddr >> 8) & 0xFF);
                            auxBuffer[3] = (byte)((slaveAddr >> 0) & 0xFF);
                            auxBuffer[4] = (byte)((slaveCount >> 8) & 0xFF);
                            auxBuffer[5] = (byte)((slaveCount >> 0) & 0xFF);
                            auxBuffer[6] = (byte)((slaveRegs.Length * 2) & 0xFF);
                            for(int i=0;i< slaveRegs.Length;i++)
                            {
                                auxBuffer[7 + bufp] = (byte)((slaveRegs[i] >> 8) & 0xFF);
                                auxBuffer[8 + bufp] = (byte)((slaveRegs[i] >> 0) & 0xFF);
                                bufp += 2;
                            }
                            
                            crc = calculateCRC(auxBuffer, 0, 7 + bufp);
                            auxBuffer[7 + bufp] = (byte)((crc >> 0) & 0xFF);
                            auxBuffer[8 + bufp] = (byte)((crc >> 8) & 0xFF);
                            uart.Write(auxBuffer, 0, 9 + bufp);
                            waitSerialBytesTimeout(uart, 10);
                            len = uart.Read(auxBuffer, 0, auxBuffer.Length);
                            // The reply must be exactly 8 bytes, and its CRC, computed over the
                            // first 6, must match. The id, function and echoed fields are not
                            // compared.
                            if (len == 8)
                            {
                                crc  = calculateCRC(auxBuffer, 0, 6);
                                crc2 = (ushort)((auxBuffer[7] << 8) | auxBuffer[6]);
                                if (crc == crc2)
                                {
                                    bgWorker.ReportProgress(REPORT_SET);
                                }
                                else
                                {
                                    error = true;
                                }
                            }
                            else
                            {
                                error = true;
                            }
                        }
                    }

                    if (getRegistersFlag == true)
                    {
                        // Registers are read in two requests, 100 from address 0 then 40 from
                        // address 100, and both are stored in auxRegisters by address. The replies
                        // are 205 and 85 bytes.
                        addr  = 0;
                        count = 100;
                        len = createModbusF03Packet(auxBuffer, ClassData.MainData.modbusDeviceID, addr, count);
                        uart.Write(auxBuffer, 0, len);
                        waitSerialBytesTimeout(uart, 10);
                        len = uart.Read(auxBuffer, 0, auxBuffer.Length);
                        if (len == 0)
                        {
                            // The failure report carries no text. continue skips the rest of the
                            // pass, including the 50 ms pause.
                            bgWorker.ReportProgress(REPORT_FAIL);
                            continue;
                        }
                        len = readModbusF03Packet(auxRegisters, auxBuffer, len, ClassData.MainData.modbusDeviceID, addr, count);
                        if (len == 0)
                        {
                            bgWorker.ReportProgress(REPORT_FAIL);
                            continue;
                        }

                        addr  = 100;
                        count = 40;
                        len = createModbusF03Packet(auxBuffer, ClassData.MainData.modbusDeviceID, addr, count);
                        uart.Write(auxBuffer, 0, len);
                        waitSerialBytesTimeout(uart, 10);
                        len = uart.Read(auxBuffer, 0, auxBuffer.Length);
                        if (len == 0)
                        {
                            bgWorker.ReportProgress(REPORT_FAIL);
                            continue;
                        }
                        len = readModbusF03Packet(auxRegisters, auxBuffer, len, ClassData.MainData.modbusDeviceID, addr, count);
                        if (len == 0)
                        {
                            bgWorker.ReportProgress(REPORT_FAIL);
                            continue;
                        }
                        // The same array is reused for every read, so receivers get a copy that
                        // the next read does not overwrite.
                        bgWorker.ReportProgress(REPORT_GET, auxRegisters.Clone());
                    }
                }
                catch
                {
                    // Any exception, such as a read timeout, reports a failure without its
                    // message, and the loop goes on after the pause.
                    bgWorker.ReportProgress(REPORT_FAIL);
                }

                if (error == true)
                {
                    bgWorker.ReportProgress(REPORT_FAIL);
                }

                // The pause sets the polling pace while getRegistersFlag stays raised.
                System.Threading.Thread.Sleep(50);
            }

            try
            {
                // Close and Dispose are wrapped separately, so a failure in one neither skips the
                // other nor leaves the worker.
                uart.Close();
            }
            catch
            {

            }
            try
            {
                uart.Dispose();
            }
            catch
            {

            }
        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* tcpTask()                                                                             */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private void tcpTask()
        {

        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* workerTask()                                                                          */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private void workerTask(object sender, DoWorkEventArgs e)
        {
            // The transport is chosen from ClassData.MainData.commType each time the worker
            // starts; any other value ends the worker at once.
            switch (ClassData.MainData.commType)
            {
                case ClassData.CommType.COMM_TYPE_SERIAL:
                    serialTask();
                    break;
                case ClassData.CommType.COMM_TYPE_TCPIP:
                    tcpTask();
                break;
            }

        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* workerProgress()                                                                      */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private void workerProgress(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage holds the REPORT_ code. UserState is cast with as, so a report
            // sent without data hands null to onFail.
            switch (e.ProgressPercentage)
            {
                case REPORT_GET:
                    if(onGet != null)
                    {
                        onGet(e.UserState as ushort[]);
                    }
                    break;
                case REPORT_SET:
                    if(onSet != null)
                    {
                        onSet();
                    }
                    break;
                case REPORT_FAIL:
                    if(onFail != null)
                    {
                        onFail(e.UserState as string);
                    }
                    break;
            }
        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* workerCompleted()                                                                     */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private void workerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }
    }
}
