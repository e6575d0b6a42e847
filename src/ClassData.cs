/*
 * Holds the definitions the rest of the program shares: the connection kind, the meter's Modbus
 * register addresses and a static store of the current serial settings. frmXMain fills MainData
 * from its controls through copyMainData before it starts its interface task or opens
 * frmConfiguration, and later readers see whatever that last copy left there.
 */
using System;
using System.IO.Ports;

namespace RS08Application
{
    /*---------------------------------------------------------------------------------------*/
    /*                                                                                       */
    /* ClassData()                                                                           */
    /*                                                                                       */
    /*---------------------------------------------------------------------------------------*/
    public class ClassData
    {
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* Definitions                                                                           */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public enum CommType
        {
            COMM_TYPE_SERIAL,
            COMM_TYPE_TCPIP
        };

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* Definitions                                                                           */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        /// <summary>
        /// Modbus register addresses of the meter. ClassTaskModbus reads 0 to 99 and 100 to 139.
        /// Baud, parity, stop bit and id are consecutive, and so are the TC ratio and the three
        /// phase flags, because frmConfiguration writes each group in one four-register write.
        /// </summary>
        public enum RegisterMap
        {
            /// <summary>
            /// Measurements alternate by phase, so phase n (0 for A) has REG_TENSAO at 1 + 2n and
            /// REG_CORRENTE at 2 + 2n; for phase C that gives 5 and 6.
            /// </summary>
            REG_FREQUENCIA          = 0,
            REG_TENSAO_A            = 1,
            REG_CORRENTE_A          = 2,
            REG_TENSAO_B            = 3,
            REG_CORRENTE_B          = 4,
            REG_TENSAO_C            = 5,
            REG_CORRENTE_C          = 6,

            /// <summary>
            /// The offsets repeat the same phase order at 10 to 15, still inside the 0 to 99 read.
            /// </summary>
            REG_OFFSET_VA           = 10,
            REG_OFFSET_IA           = 11,
            REG_OFFSET_VB           = 12,
            REG_OFFSET_IB           = 13,
            REG_OFFSET_VC           = 14,
            REG_OFFSET_IC           = 15,

            REG_AJUSTE_FQ           = 100,
            REG_GANHO_TENSAO_A      = 101,
            REG_GANHO_CORRENTE_A    = 102,
            REG_GANHO_TENSAO_B      = 103,
            REG_GANHO_CORRENTE_B    = 104,
            REG_GANHO_TENSAO_C      = 105,
            REG_GANHO_CORRENTE_C    = 106,

            /// <summary>
            /// A four-register write starting at REG_RELACAO_TC_AMT covers 110 to 113, so inserting
            /// an address inside this group would push a flag out of that write.
            /// </summary>
            REG_RELACAO_TC_AMT      = 110,
            REG_INVERTE_FASE_TC_A   = 111,
            REG_INVERTE_FASE_TC_B   = 112,
            REG_INVERTE_FASE_TC_C   = 113,

            /// <summary>
            /// The four-register write from REG_BAUDRATE covers 120 to 123 and ends at REG_DEV_ID;
            /// REG_INIT_SERIAL at 124 lies just past it but inside the 100 to 139 read.
            /// </summary>
            REG_BAUDRATE            = 120,
            REG_PARITY              = 121,
            REG_STOPBIT             = 122,
            REG_DEV_ID              = 123,
            REG_INIT_SERIAL         = 124
        };

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* MainData                                                                              */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        /// <summary>
        /// Connection settings shared by the tasks. The main window sets them before it starts a
        /// task or opens the configuration window.
        /// </summary>
        public static class MainData
        {
            /// <summary>
            /// Set to COMM_TYPE_SERIAL by every copyMainData call.
            /// </summary>
            public static CommType commType;
            /// <summary>
            /// Taken from the port combo's text, so it is empty when no port was found.
            /// </summary>
            public static string   serialPort;
            public static int      serialBaudRate;
            /// <summary>
            /// Before the first copy these hold the enum value zero; copyMainData then maps the
            /// combo index, so stop-bit index 1 becomes StopBits.Two.
            /// </summary>
            public static Parity   serialParity;
            public static StopBits serialStopBits;
            /// <summary>
            /// byte.Parse limits the id to 0 to 255; a failed parse leaves the old id while the
            /// fields above are already overwritten.
            /// </summary>
            public static byte     modbusDeviceID;
        }
    }
}
