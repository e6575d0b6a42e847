/*
 * Drives a device over a serial port from a BackgroundWorker: it writes firmware images to flash,
 * reads identity and system status, and restarts the device. start launches the worker loop, which
 * opens the port and runs while isRunning is true. writeFlash, readStatus and restartDevice only
 * store a callback and raise a flag; the loop picks each flag up on a later pass, clears it and
 * runs the exchange. Results go back through ReportProgress, whose percentage slot carries a
 * REPORT_ code that workerProgress maps to the stored callback. stop clears every flag and
 * isRunning, after which the loop ends and the port is closed.
 */
using RS08Application.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Windows.Forms;

namespace RS08Application
{
    /*---------------------------------------------------------------------------------------*/
    /*                                                                                       */
    /* ClassTaskInterface()                                                                  */
    /*                                                                                       */
    /*---------------------------------------------------------------------------------------*/
    public class ClassTaskInterface
    {
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* Definitions                                                                           */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public delegate void OnSuccess();
        /// <summary>
        /// Callbacks the caller hands to start, writeFlash, readStatus and restartDevice;
        /// workerProgress calls the matching one when a report of its kind arrives.
        /// </summary>
        public delegate void OnStatus(StatusData data);
        public delegate void OnRead(ReadData data);
        public delegate void OnRestart();
        public delegate void OnFail(string error);

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* Definitions                                                                           */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public class ReadData
        {
            /// <summary>
            /// readStatus fills this from two replies: the first four fields come from the identity
            /// reply (0xA0) and the sys fields from the system reply (0xB0). A flash write also
            /// fills the first four, so devType can select which images apply.
            /// </summary>
            public ushort devMode;
            public ushort devType;
            public ushort devVer;
            public uint  chipId;
            public ushort sysDevMode;
            public ushort sysResetReason;
            public ushort sysSoftwareRstCnt;
            public ushort sysWWatchdogRstCnt;
            public ushort sysIWatchdogRstCnt;
            public ushort sysPORPDRRstCnt;
            public ushort sysLowPowerRstCnt;
            public ushort sysOptionByteRstCnt;
            /// <summary>
            /// Signed, so a reply byte with its top bit set reads as a negative number; serialTask
            /// does the sign extension.
            /// </summary>
            public   short sysExceptionNumber;
            public uint    sysStackPointerAddr;
            public uint    sysExecutionAddr;
            public ReadData()
            {

            }
        };

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* Definitions                                                                           */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public class StatusData
        {
            /// <summary>
            /// binariesNum is the image count in the file, writingNum the 1-based index of the
            /// image being written (0 before the first), binaryAddr and binaryLen that image's
            /// start address and size, and percent its progress from 0 to 100.
            /// </summary>
            public int  binariesNum;
            public int  writingNum;
            public uint binaryAddr;
            public uint binaryLen;
            public int  percent;
            public StatusData()
            {

            }
            /// <summary>
            /// Each report carries its own copy, because the worker goes on changing statusData
            /// while the UI thread reads the report.
            /// </summary>
            public StatusData copy()
            {
                // Every field is a value type, so this shallow copy is a complete snapshot that
                // shares nothing with statusData.
                return (StatusData)MemberwiseClone();
            }
        };

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* Definitions                                                                           */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private OnSuccess onSuccess;
        /// <summary>
        /// Each callback is stored when its request is made and stays set afterwards; a later
        /// request of the same kind replaces it.
        /// </summary>
        private OnStatus  onStatus;
        private OnRead    onRead;
        private OnRestart onRestart;
        private OnFail    onFail;

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* Definitions                                                                           */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private BackgroundWorker bgWorker;
        /// <summary>
        /// Set by start and cleared by stop or by a failure to open the port. The request methods
        /// refuse work while it is false, and the worker loop exits once it turns false.
        /// </summary>
        private bool isRunning;
        /// <summary>
        /// The public methods raise these on the caller's thread, and the worker clears each one
        /// when it takes the request. A flag raised while a request is running is picked up on a
        /// later pass.
        /// </summary>
        private bool writeFlashFlag;
        private bool readStatusFlag;
        private bool restartFlag;

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* Definitions                                                                           */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private string binaryFile;

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* Definitions                                                                           */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private const int REPORT_FAIL    = 0;
        /// <summary>
        /// These are message types, sent in the ProgressPercentage slot of ReportProgress rather
        /// than as percentages. REPORT_FAIL carries a string in UserState, REPORT_STATUS a
        /// StatusData and REPORT_READ a ReadData; the others carry nothing.
        /// </summary>
        private const int REPORT_SUCCESS = 1;
        private const int REPORT_STATUS  = 2;
        private const int REPORT_RESTART = 3;
        private const int REPORT_READ    = 4;

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* ClassTaskInterface()                                                                  */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public ClassTaskInterface()
        {
            bgWorker = new BackgroundWorker();
            // ReportProgress throws InvalidOperationException unless this is true. Cancellation is
            // not used, because stop ends the loop through isRunning.
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = false;
            bgWorker.DoWork += new DoWorkEventHandler(workerTask);
            // ProgressChanged is raised on the thread that called RunWorkerAsync when that thread
            // has a synchronization context, such as the WinForms UI thread. Callbacks can then
            // touch controls if start was called from the UI.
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
                // A second start is refused while the worker is still alive, so this instance
                // never runs two loops on the port.
                if(bgWorker.IsBusy)
                {
                    return false;
                }
                // isRunning is set before RunWorkerAsync. Request methods called right after start
                // are then accepted, and the loop does not exit on its first test.
                isRunning   = true;
                // onFail must be in place before the worker starts, because a failure to open the
                // port is reported at once.
                this.onFail = onFail;
                bgWorker.RunWorkerAsync();
                return true;
            }
            catch (Exception ex)
            {
                // An error from RunWorkerAsync is shown in a message box here; it is not passed to
                // onFail.
                MessageBox.Show(ex.Message, "ERRO");
                return false;
            }
        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* writeFlash()                                                                          */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public Boolean writeFlash(string file, OnSuccess onSuccess, OnStatus onStatus)
        {
            // Only stores the file and callbacks and raises the flag; the worker does the transfer
            // later. A true result means the request was queued, not that it succeeded. The
            // outcome arrives through onSuccess or through the onFail given to start.
            if (isRunning == true)
            {
                // The flag is raised last, after the file name and callbacks the worker will need.
                binaryFile         = file;
                this.onSuccess     = onSuccess;
                this.onStatus      = onStatus;
                writeFlashFlag     = true;
                return true;
            }
            return false;
        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* readStatus()                                                                          */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public Boolean readStatus(OnRead onRead)
        {
            // The result arrives later as a ReadData through onRead; failures go to the onFail
            // given to start.
            if (isRunning == true)
            {
                this.onRead        = onRead;
                readStatusFlag     = true;
                return true;
            }
            return false;
        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* restartDevice()                                                                       */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public Boolean restartDevice(OnRestart onRestart)
        {
            // The worker sends the restart command later and then calls onRestart; no reply from
            // the device is awaited.
            if (isRunning == true)
            {
                this.onRestart = onRestart;
                restartFlag    = true;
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
            // Does not wait. The worker finishes its current pass, including any flash write
            // already in progress, and then closes the port. Clearing the flags keeps any request
            // still pending from running.
            writeFlashFlag   = false;
            readStatusFlag   = false;
            restartFlag      = false;
            isRunning        = false;
        }

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* calculateCRC()                                                                        */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private byte calculateCRC(byte[] data, int pos, int len)
        {
            // XOR of every byte from pos up to, but not including, index len, seeded with 0xEF.
            // len is an end index rather than a count; the two agree here because every caller
            // passes pos 0. Example: the one-byte command 0xA0 gives 0xEF ^ 0xA0 = 0x4F.
            byte crc = 0xef;
            for (int a = pos; a < len; a++)
            {
                crc = (byte)(crc ^ data[a]);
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
            // Works in two phases. First it polls every 100 ms for a first byte and gives up after
            // 31 sleeps, about 3.1 s. It then keeps sleeping ms at a time until BytesToRead stops
            // growing between two samples. It returns nothing either way: if no data came, the
            // caller's Read waits ReadTimeout and throws TimeoutException, which the loop's catch
            // reports.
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

            // Example with ms = 10: 5 bytes waiting, sleep 10 ms, now 12, so it samples again; 12,
            // sleep, still 12, so the reply counts as complete.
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
        /* serialTask()                                                                          */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        private void serialTask()
        {
            // Runs on the worker thread for the whole session. The port, buffer, readData and
            // statusData live here and are reused across requests. The 1024-byte buffer holds the
            // largest frame, a 256-byte chunk plus 10 bytes.
            SerialPort uart = null;
            ReadData   readData = new ReadData();
            StatusData statusData = new StatusData();
            byte[]     buffer = new byte[1024];
            bool       error = false;
            byte       crc;

            try
            {
                // Port settings are read from ClassData.MainData once, when the worker starts, so
                // a change takes effect only after stop and a new start. Frames always use 8 data
                // bits.
                uart = new SerialPort(ClassData.MainData.serialPort,
                                     ClassData.MainData.serialBaudRate,
                                     ClassData.MainData.serialParity,
                                     8,
                                     ClassData.MainData.serialStopBits);
                uart.WriteTimeout = 1000;
                uart.ReadTimeout  = 1000;
                uart.Open();
                // Dropping stale bytes in both directions makes the first reply read the answer to
                // the first command.
                uart.DiscardOutBuffer();
                uart.DiscardInBuffer();
            }
            catch (Exception ex)
            {
                // With isRunning cleared, the request methods start returning false; the worker
                // then ends and onFail gets the exception text.
                isRunning = false;
                bgWorker.ReportProgress(REPORT_FAIL, ex.Message);
                return;
            }
            // Each pass checks write, then status, then restart, so flags raised together run in
            // that order within one pass.
            while (isRunning == true)
            {
                try
                {
                    // A flash write runs in this order: identity request (0xA0) to learn the
                    // device type, selection of the file's images for that type, each image sent
                    // in chunks (0xA2) and checked by MD5 (0xA3), then restart (0xA1). Any failure
                    // reports through onFail and abandons the rest of the write.
                    if (writeFlashFlag == true)
                    {
                        int len;
                        // The flag is cleared at once, so the request runs only once even if it
                        // fails part way.
                        writeFlashFlag = false;
                        error = false;
                        // The identity request is the command byte plus its checksum, 2 bytes in
                        // all. The reply must be exactly 12 bytes, with its checksum in the last
                        // byte.
                        buffer[0] = 0xA0;
                        crc       = calculateCRC(buffer, 0, 1);
                        buffer[1] = crc;
                        uart.Write(buffer, 0, 2);
                        waitSerialBytesTimeout(uart, 10);
                        len = uart.Read(buffer, 0, buffer.Length);
                        if (len != 12)
                        {
                            // The message includes the source line number from StackFrame, which
                            // is 0 when no debug symbols are present. continue moves to the next
                            // pass, abandoning the write.
                            bgWorker.ReportProgress(REPORT_FAIL, "Erro(" + new StackFrame(0, true).GetFileLineNumber() + ") Tamanho da resposta Invalida");
                            error = true;
                            continue;
                        }
                        crc = calculateCRC(buffer, 0, 11);
                        if (crc != buffer[11])
                        {
                            bgWorker.ReportProgress(REPORT_FAIL, "Erro(" + new StackFrame(0, true).GetFileLineNumber() + ") crc de resposta Invalido");
                            error = true;
                            continue;
                        }

                        // Reply layout: byte 2 is the mode, bytes 3-4 the type, 5-6 the version
                        // and 7-10 the chip id. Bytes 0 and 1 are not examined.
                        readData.devMode  = buffer[2];
                        readData.devType  = ClassUtilsCopy.bytesToUint16(buffer, 3);
                        readData.devVer   = ClassUtilsCopy.bytesToUint16(buffer, 5);
                        readData.chipId   = ClassUtilsCopy.bytesToUint32(buffer, 7);

                        // The devType from the reply is passed along so getBinaries can match the
                        // file against this device. Each of the three error kinds checked here
                        // abandons the write with its own message.
                        ClassUtilsBinary.FileResult fileBinaries = ClassUtilsBinary.getBinaries(binaryFile, readData.devType);
                        if (fileBinaries.fileError == ClassUtilsBinary.FileError.INVALID_FILE)
                        {
                            bgWorker.ReportProgress(REPORT_FAIL, "Erro: Arquivo binario invalido");
                            error = true;
                            continue;
                        }
                        if (fileBinaries.fileError == ClassUtilsBinary.FileError.INVALID_TYPE)
                        {
                            bgWorker.ReportProgress(REPORT_FAIL, "Erro: Esse binario nao pode ser gravado nesse dispositivo");
                            error = true;
                            continue;
                        }
                        if (fileBinaries.fileError == ClassUtilsBinary.FileError.OPEN_FILE)
                        {
                            bgWorker.ReportProgress(REPORT_FAIL, "Erro: Não foi possivel abrir o arquivo binario");
                            error = true;
                            continue;
                        }
                        // First status report: the image count, with no image started yet.
                        statusData.binariesNum = fileBinaries.binaryData.Count;
                        statusData.percent     = 0;
                        statusData.binaryAddr  = 0;
                        statusData.writingNum  = 0;
                        bgWorker.ReportProgress(REPORT_STATUS, statusData.copy());

                        for (int i = 0; i < fileBinaries.binaryData.Count; i++)
                        {
                            // binaryAddr, binaryLen and binaryIdx are working copies that advance
                            // with each chunk, while the status fields keep the image's original
                            // address and size.
                            uint   binaryAddr = fileBinaries.binaryData[i].address;
                            byte[] binaryData = fileBinaries.binaryData[i].binary;
                            uint   binaryLen  = (uint)binaryData.Length;
                            uint   binaryIdx  = 0;
                            statusData.percent     = 0;
                            statusData.binaryAddr  = fileBinaries.binaryData[i].address;
                            statusData.binaryLen   = (uint)fileBinaries.binaryData[i].binary.Length;
                            statusData.writingNum  = i + 1;
                            bgWorker.ReportProgress(REPORT_STATUS, statusData.copy());

                            while (binaryLen > 0)
                            {
                                // Chunks hold at most 256 bytes; a 600-byte image goes out as 256,
                                // 256 and 88.
                                uint chunkLen = (256 < binaryLen) ? 256 : binaryLen;

                                // Chunk frame: 0xA2, 4-byte target address, 4-byte length, data,
                                // then a checksum over all earlier bytes. The total is chunkLen
                                // + 10 bytes.
                                buffer[0] = 0xA2;
                                ClassUtilsCopy.uint32ToBytes(buffer, 1, binaryAddr);
                                ClassUtilsCopy.uint32ToBytes(buffer, 5, chunkLen);
                                ClassUtilsCopy.bytesToBytes(buffer, 9, binaryData, (int)binaryIdx, (int)chunkLen);
                                // The checksum covers indexes 0 to chunkLen + 8 and is stored at
                                // chunkLen + 9; a full chunk makes a 266-byte frame.
                                crc = calculateCRC(buffer, 0, (int)chunkLen + 9);
                                buffer[chunkLen + 9] = crc;
                                uart.Write(buffer, 0, (int)(chunkLen + 10));
                                waitSerialBytesTimeout(uart, 10);
                                len = uart.Read(buffer, 0, buffer.Length);
                                // The chunk reply is 3 bytes: byte 1 is the device's status, where
                                // 0 means written, and byte 2 is the checksum of bytes 0 and 1. A
                                // nonzero status is shown in the failure message.
                                if (len != 3)
                                {
                                    bgWorker.ReportProgress(REPORT_FAIL, "Erro(" + new StackFrame(0, true).GetFileLineNumber() + ") Tamanho da resposta Invalida");
                                    error = true;
                                    // break leaves only the chunk loop; the error check after it
                                    // then leaves the image loop as well.
                                    break;
                                }
                                crc = calculateCRC(buffer, 0, 2);
                                if (crc != buffer[2])
                                {
                                    bgWorker.ReportProgress(REPORT_FAIL, "Erro(" + new StackFrame(0, true).GetFileLineNumber() + ") crc de resposta Invalido");
                                    error = true;
                                    break;
                                }
                                if (buffer[1] != 0)
                                {
                                    bgWorker.ReportProgress(REPORT_FAIL, "Erro(" + new StackFrame(0, true).GetFileLineNumber() + ") Gravacao[" + buffer[1] + "]");
                                    error = true;
                                    break;
                                }

                                // Address, remaining length and file offset advance together.
                                // After the last chunk binaryLen reaches 0 and the loop ends.
                                binaryAddr += chunkLen;
                                binaryLen  -= chunkLen;
                                binaryIdx  += chunkLen;
                                ulong accLen = binaryAddr - fileBinaries.binaryData[i].address;
                                ulong binLen = (ulong)fileBinaries.binaryData[i].binary.Length;
                                // Percent is measured in integers from the distance covered since
                                // the image's start address, so the last chunk gives exactly 100.
                                // For 600 bytes after the second chunk: 512 * 100 / 600 = 85.
                                statusData.percent = (int)(accLen * 100 / binLen);
                                bgWorker.ReportProgress(REPORT_STATUS, statusData.copy());
                            }
                            // A failed chunk skips this image's check and every later image.
                            if (error == true)
                            {
                                break;
                            }

                            // The check frame is 26 bytes: 0xA3, the image's start address, its
                            // full length, the 16-byte MD5 of the whole image, and a checksum over
                            // the first 25 bytes. The device answers with the same 3-byte reply as
                            // a chunk, where status 0 means the check passed.
                            ClassUtilsCrypto crypto = new ClassUtilsCrypto();
                            byte[] md5 = crypto.MD5Hash(binaryData);
                            buffer[0] = 0xA3;
                            ClassUtilsCopy.uint32ToBytes(buffer, 1, fileBinaries.binaryData[i].address);
                            ClassUtilsCopy.uint32ToBytes(buffer, 5, (uint)binaryData.Length);
                            ClassUtilsCopy.bytesToBytes(buffer, 9, md5, 0, 16);
                            crc = calculateCRC(buffer, 0, 25);
                            buffer[25] = crc;
                            uart.Write(buffer, 0, 26);
                            waitSerialBytesTimeout(uart, 10);
                            len = uart.Read(buffer, 0, buffer.Length);
                            if (len != 3)
                            {
                                bgWorker.ReportProgress(REPORT_FAIL, "Erro(" + new StackFrame(0, true).GetFileLineNumber() + ") Tamanho da resposta Invalida");
                                error = true;
                                break;
                            }
                            crc = calculateCRC(buffer, 0, 2);
                            if (crc != buffer[2])
                            {
                                bgWorker.ReportProgress(REPORT_FAIL, "Erro(" + new StackFrame(0, true).GetFileLineNumber() + ") crc de resposta Invalido");
                                error = true;
                                break;
                            }
                            if (buffer[1] != 0)
                            {
                                bgWorker.ReportProgress(REPORT_FAIL, "Erro(" + new StackFrame(0, true).GetFileLineNumber() + ") Check[" + buffer[1] + "]");
                                error = true;
                                break;
                            }
                        }

                        // error is cleared so the next write starts clean. continue skips the
                        // restart and the success report, and also the status and restart checks
                        // on this pass.
                        if (error == true)
                        {
                            error = false;
                            continue;
                        }

                        // Once every image has passed its check, a restart command is sent without
                        // waiting for a reply. The 100 ms pause gives the device time to take it
                        // before success is reported.
                        buffer[0] = 0xA1;
                        crc       = calculateCRC(buffer, 0, 1);
                        buffer[1] = crc;
                        uart.Write(buffer, 0, 2);

                        System.Threading.Thread.Sleep(100);

                        // REPORT_SUCCESS carries no data; workerProgress turns it into a call to
                        // onSuccess.
                        bgWorker.ReportProgress(REPORT_SUCCESS);
                    }
                    // A status read is two exchanges: the identity request (0xA0), then the system
                    // request (0xB0). If either fails, continue abandons the read and onRead is
                    // not called.
                    if (readStatusFlag == true)
                    {
                        readStatusFlag = false;
                        buffer[0] = 0xA0;
                        crc = calculateCRC(buffer, 0, 1);
                        buffer[1] = crc;
                        uart.Write(buffer, 0, 2);
                        waitSerialBytesTimeout(uart, 10);
                        int len = uart.Read(buffer, 0, buffer.Length);
                        if (len != 12)
                        {
                            bgWorker.ReportProgress(REPORT_FAIL, "Erro(" + new StackFrame(0, true).GetFileLineNumber() + ") Tamanho da resposta Invalida");
                            continue;
                        }
                        crc = calculateCRC(buffer, 0, 11);
                        if (crc != buffer[11])
                        {
                            bgWorker.ReportProgress(REPORT_FAIL, "Erro(" + new StackFrame(0, true).GetFileLineNumber() + ") crc de resposta Invalido");
                            continue;
                        }

                        readData.devMode  = buffer[2];
                        readData.devType  = ClassUtilsCopy.bytesToUint16(buffer, 3);
                        readData.devVer   = ClassUtilsCopy.bytesToUint16(buffer, 5);
                        readData.chipId   = ClassUtilsCopy.bytesToUint32(buffer, 7);

                        buffer[0] = 0xB0;
                        crc = calculateCRC(buffer, 0, 1);
                        buffer[1] = crc;
                        uart.Write(buffer, 0, 2);
                        waitSerialBytesTimeout(uart, 10);
                        len = uart.Read(buffer, 0, buffer.Length);
                        // The system reply must be exactly 19 bytes, with its checksum in byte 18.
                        if (len != 19)
                        {
                            bgWorker.ReportProgress(REPORT_FAIL, "Erro(" + new StackFrame(0, true).GetFileLineNumber() + ") Tamanho da resposta Invalida");
                            continue;
                        }
                        crc = calculateCRC(buffer, 0, 18);
                        if (crc != buffer[18])
                        {
                            bgWorker.ReportProgress(REPORT_FAIL, "Erro(" + new StackFrame(0, true).GetFileLineNumber() + ") crc de resposta Invalido");
                            continue;
                        }

                        // Byte 2 packs two 4-bit values: the low nibble is the mode and the high
                        // nibble the reset reason. Example: 0x35 gives mode 5 and reason 3. Bytes
                        // 3 to 8 are one-byte reset counters.
                        readData.sysDevMode           = (ushort)((buffer[2] >> 0) & 0x0f);
                        readData.sysResetReason       = (ushort)((buffer[2] >> 4) & 0x0f);
                        readData.sysSoftwareRstCnt    = buffer[3];
                        readData.sysWWatchdogRstCnt   = buffer[4];
                        readData.sysIWatchdogRstCnt   = buffer[5];
                        readData.sysPORPDRRstCnt      = buffer[6];
                        readData.sysLowPowerRstCnt    = buffer[7];
                        readData.sysOptionByteRstCnt  = buffer[8];
                        // Byte 9 is a signed 8-bit exception number. When its top bit is set, OR
                        // with 0xFF00 sign-extends it, so 0xF3 becomes 0xFFF3, which as a short is
                        // -13.
                        if((buffer[9]&0x80)==0)
                        {
                            readData.sysExceptionNumber   = buffer[9];
                        }
                        else
                        {
                            readData.sysExceptionNumber   = (short)(buffer[9] | 0xff00);
                        }
                        // Bytes 10-13 and 14-17 hold two 32-bit addresses.
                        readData.sysStackPointerAddr  = ClassUtilsCopy.bytesToUint32(buffer, 10);
                        readData.sysExecutionAddr     = ClassUtilsCopy.bytesToUint32(buffer, 14);

                        // The shared readData object itself is passed, not a copy as is done with
                        // statusData.
                        bgWorker.ReportProgress(REPORT_READ, readData);
                    }
                    // Restart sends 0xA1 and its checksum, reads no reply, waits 100 ms and then
                    // reports REPORT_RESTART.
                    if (restartFlag == true)
                    {
                        restartFlag = false;
                        buffer[0] = 0xA1;
                        crc = calculateCRC(buffer, 0, 1);
                        buffer[1] = crc;
                        uart.Write(buffer, 0, 2);

                        System.Threading.Thread.Sleep(100);

                        bgWorker.ReportProgress(REPORT_RESTART);
                    }
                }
                catch (Exception ex)
                {
                    // An exception from any request, such as the TimeoutException Read throws when
                    // no reply came, reports its message, and the loop carries on with the next
                    // pass.
                    error = false;
                    bgWorker.ReportProgress(REPORT_FAIL, ex.Message);
                }
            }

            try
            {
                // Close and Dispose run after the loop ends. Each is wrapped separately, so a
                // failure in one neither skips the other nor leaves the worker.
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
            // ProgressPercentage holds the REPORT_ code and UserState its payload. The payload is
            // cast back with as, which yields null when the type does not match.
            switch (e.ProgressPercentage)
            {
                case REPORT_SUCCESS:
                    onSuccess();
                    break;
                case REPORT_STATUS:
                    onStatus(e.UserState as StatusData);
                    break;
                case REPORT_READ:
                    onRead(e.UserState as ReadData);
                    break;
                case REPORT_RESTART:
                    onRestart();
                    break;
                case REPORT_FAIL:
                    onFail(e.UserState as string);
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
