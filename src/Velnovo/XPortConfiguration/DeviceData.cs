using System;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;





namespace Velnovo.XPortConfiguration
{
    /// <summary>
    /// Shared holder for the data read back from a cylinder. Every nested struct is sequential with
    /// Pack = 1, so fields map byte-for-byte onto the reply with no padding.
    /// </summary>
    public class DeviceDaten
    {

        // Antwort Aufbau eines Relay- oder Hersteller-Transponders.
        // ---------------------------------------------------------
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ZylinderID
        {                    // Datentyp     Bytes   Inhalt

            /// <summary>
            /// SizeConst fixes how many bytes each array takes when marshalled. An array left null
            /// or with another length does not match that size, so fill each field with exactly
            /// SizeConst bytes before marshalling.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] RdWrAccess;     //    (1)(x0)(4 Bit)    Read/Write-Access
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] ZyId;           //    (3)(x1..x3)(24Bit)    Zylinder/Geräte-Id
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] SerNo;          //    (4)(x4..x7)(32Bit)    Seriennummer des lesenden Transponders
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] SwVersion;      //    (2)(x8..x9)(16Bit)    Software-Version des Zylinders (HEX-Darstellung)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] Device;         //    (1)(x10)           ID des lesenden Gerätes (Reader=2, Device=3)
            /// <summary>
            /// Reserved bytes. Keep them so that AesSignatur stays at offset 16 and the record
            /// stays 18 bytes long.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] unused1;        //    (5)(x11..x15)      ---
            /// <summary>
            /// The signature covers the preceding 16 bytes, so changing any earlier field
            /// invalidates it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] AesSignatur;    //    (2)(x16..x17)(16Bit)  Signatur der Daten x0..x15 mit Gerätekey (siehe 3.3.8)

        }

        /// <summary>
        /// Marshalled size is 15 bytes (1+4+1+2+2+1+2+2). Datum packs year in bits 10..14, month in
        /// bits 6..9 and day in bits 1..5. For example, year 5, month 3, day 14 gives 5&lt;&lt;10 +
        /// 3&lt;&lt;6 + 14&lt;&lt;1 = 5340. Zeit stores seconds halved: 13:30:20 gives 13&lt;&lt;10
        /// + 30&lt;&lt;5 + 10&lt;&lt;1 = 14292.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LogDaten
        {                       // Datentyp     Bytes   Inhalt

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] Option;         //    (1)(x0)(4 Bit)     Immer 0.
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] KeyID;          //    (4)(x1..x4)(32Bit)    KeyID Nummer des letzten Zutrittberechtigten Keys.
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] TagTyp;         //    (1)(x5)            Tagtyp des letzten Zutrittberechtigten Keys, bzw.›Unbekanntes Logevent‹.
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Datum;          //    (2)(x6..x7)(16Bit)    Datum des letzten Logeventsmit  (15..15)(1) unbenutzt                       
            //                                                             (10..14)(5) Jahr 0-31d
            //                                                             ( 6.. 9)(4) Monat 1-12d
            //                                                             ( 1.. 5)(5) Tag 0-31d
            //                                                             ( 0.. 0)(1) unbenutzt
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Zeit;          //  (2)(x8..x9)(16Bit)    Zeit des letztenLogeventsmit  (15..15)(1) unbenutzt
            //                                                             (10..14)(5) Stunde 0-23d mit DST)
            //                                                             ( 5.. 9)(5)Minuten 0-59d
            //                                                             ( 1.. 4)(4) Sekunde/2 0-29d
            //                                                             ( 0.. 0)(1) unbenutzt
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] EventNr;        //    (1)(3x10)(3 Bit)        LogeventID des letzten Logeventsmit  x10=0 Schließen,Drehknauf,Knopf
            //                                                                  x10=1 Öffnen,Drehknauf,Knopf
            //                                                                  x10=2 Schließen,Drehknauf,Transponder
            //                                                                  x10=3 Öffnen,Drehknauf,Transponder
            //                                                                  x10=4 Öffnen,Schlüssel,Transponder
            //                                                                  x10=5 Reset am Zylinder ausgeführt
            //                                                                  x10=6 Low-Batterie (7.3V bei Knopf/Drehknauf)
            //                                                                  x10=7 Unbekanntes Event
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Zy_Index;        //    (2)(x11..x12)(12 Bit) Zylinder_Index des Events (immer 1).
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] AesSignatur;     //    (2)(x110..x17)(16Bit)  Signatur der Daten x0..x15 mit Geräte-Key (siehe 3.3.8)

        }
        /// <summary>
        /// Layout is ZylAntwort (18 bytes) followed directly by LogDatenAntwort (15 bytes), 33
        /// bytes in all. Reordering the fields shifts every offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DeviceData
        {
            public ZylinderID ZylAntwort;
            public LogDaten LogDatenAntwort;
        }

        private static DeviceData mDeviceData;
        /// <summary>
        /// DeviceData is a struct, so the getter returns a copy. Assigning a field through the
        /// property does not compile, so read the value, change it, then set it back. The byte
        /// arrays inside are references, so writing to their elements changes the shared data
        /// directly.
        /// </summary>
        public static DeviceData MDeviceData { get => mDeviceData; set => mDeviceData = value; }
    }

}
