/*
 * Calls the Linux build of a native scanner SDK shared library through P/Invoke and exposes each
 * export as an instance method of IScannerSetting. Each public method passes its arguments on
 * unchanged and returns the native int status as it comes back. The class keeps no fields beyond
 * two compile-time constants, so all device state lives behind the opaque IntPtr handle that
 * CreateScanner returns and that most later calls take as their first argument. The wrapper checks
 * no handle, argument or return value and enforces no call order. A few exports need no handle:
 * the command-building calls, image retrieval and the two firmware-update families, each with its
 * own start, poll or stop calls.
 */
using System.Runtime.InteropServices;
using static BradeRia.Helpers.ScannerHelper;

namespace BradeRia.Helpers.ScannerSettings
{
    /// <summary>
    /// Has no instance fields, only constants and static extern bindings, so every instance behaves
    /// identically and can be shared. The attributes fix the library and calling convention for
    /// every call, and nothing selects them at run time. Any rules about concurrent use belong to
    /// the native library and its handle, because nothing here locks or serialises calls.
    /// </summary>
    public class ScannerSettingLinux : IScannerSetting
    {
        //DLL动态链接库名字
        private const string ImportSO = "Lib/Linux/libOPOSScannerSDK.so";
        /// <summary>
        /// Declared const because attribute arguments must be compile-time constants. Ansi makes
        /// the marshaller copy each C# string into a temporary null-terminated char* for the length
        /// of the call, and .NET on Linux encodes that copy as UTF-8. The native side must not keep
        /// the pointer after it returns.
        /// </summary>
        private const CharSet charSet = CharSet.Ansi;

        /// <summary>
        /// Binding is lazy. The runtime loads the library from ImportSO and resolves this symbol on
        /// the first call, not when the class is constructed. A library that cannot be loaded
        /// raises DllNotFoundException at that call, and an absent symbol raises
        /// EntryPointNotFoundException. The IntPtr that comes back is never dereferenced in managed
        /// code; it is only carried into later calls.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "createScanner")]
        private static extern IntPtr createScanner_Linux();
        /// <summary>
        /// The handle goes by value, so the caller's variable keeps the same address after this
        /// call. Resetting it to IntPtr.Zero, or stopping further use of it, is left entirely to
        /// the caller.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "destoryScanner")]
        private static extern int destoryScanner_Linux(IntPtr scanner);
        /// <summary>
        /// devicename is marshalled as a temporary char* that exists only for this call. A null
        /// string reaches native code as a null pointer, and an empty string as a pointer to a lone
        /// terminator.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "openScanner")]
        private static extern int openScanner_Linux(IntPtr scanner, string devicename);
        /// <summary>
        /// No open or closed flag is kept on the managed side. Calling this twice, or on a handle
        /// that was never opened, still reaches the library, and its int result is the only report
        /// of what happened.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "closeScanner")]
        private static extern int closeScanner_Linux(IntPtr scanner);
        /// <summary>
        /// Integer modes such as this one cross as a plain 32-bit C int with no range check in this
        /// wrapper. Only the native library decides which values are accepted, and out-of-range
        /// values show up only in its returned status.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setHostMode")]
        private static extern int setHostMode_Linux(IntPtr scanner, int model);
        /// <summary>
        /// The rate is forwarded exactly as given; for example 9600 arrives as 9600. This class
        /// holds no table of allowed rates.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setRS232BaudRate")]
        private static extern int setRS232BaudRate_Linux(IntPtr scanner, int baudRate);
        /// <summary>
        /// checkModel is a bare int selector. Its meaning and valid range are defined only by the
        /// native export, and no enum guards it on this side.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setVirtualSerialChecksum")]
        private static extern int setVirtualSerialChecksum_Linux(IntPtr scanner, int checkModel);
        /// <summary>
        /// Separate from the RS232 rate export, so setting one never changes the other from here.
        /// Each needs its own call.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setBluetoothBaudRate")]
        private static extern int setBluetoothBaudRate_Linux(IntPtr scanner, int baudRate);
        /// <summary>
        /// layoutModel is forwarded as an int. Values are not translated from any culture or
        /// keyboard enum in managed code.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setNationalKeyboardLayout")]
        private static extern int setNationalKeyboardLayout_Linux(IntPtr scanner, int layoutModel);
        /// <summary>
        /// outputModel is another raw int mode. The related visible-output toggle further down is a
        /// separate bool export and is not set by this call.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setControlCharacterOutput")]
        private static extern int setControlCharacterOutput_Linux(IntPtr scanner, int outputModel);
        /// <summary>
        /// time is forwarded in whatever unit the native side defines. Nothing here converts units
        /// or clamps, so a negative or very large value reaches the library as is.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setOutputCharacterDelayTime")]
        private static extern int setOutputCharacterDelayTime_Linux(IntPtr scanner, int time);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setToggleCaseFunction")]
        private static extern int setToggleCaseFunction_Linux(IntPtr scanner, int model);
        /// <summary>
        /// model is an int selector. Switching trigger modes is a single native call with no state
        /// mirrored in managed code, so the only way to read the current mode back is a native
        /// query such as QueryCommandSetting.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setTriggerMode")]
        private static extern int setTriggerMode_Linux(IntPtr scanner, int model);
        /// <summary>
        /// Same shape as the multi-read timeout below: a handle plus an int time. The two are
        /// independent exports and neither call sets the other.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setDecodeTimeOut")]
        private static extern int setDecodeTimeOut_Linux(IntPtr scanner, int time);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setMultiTimeOut")]
        private static extern int setMultiTimeOut_Linux(IntPtr scanner, int time);
        /// <summary>
        /// value is an int level passed unchanged. Any upper or lower limit is enforced, if at all,
        /// by the library.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setReactionSensitivity")]
        private static extern int setReactionSensitivity_Linux(IntPtr scanner, int value);
        /// <summary>
        /// value is an int here, not a bool, so the library may accept more than two states.
        /// Callers pass the integer it expects directly.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setScanMulti")]
        private static extern int setScanMulti_Linux(IntPtr scanner, int value);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setMultiSensitivity")]
        private static extern int setMultiSensitivity_Linux(IntPtr scanner, int value);
        /// <summary>
        /// Every bool parameter in this class uses the default P/Invoke bool marshalling, because
        /// none carries a MarshalAs attribute. That default is a 4-byte integer with false sent as
        /// 0 and true as 1; for example SetAimAtPrasing(h, true) puts the 32-bit value 1 in the
        /// second argument slot.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setAimAtPrasing")]
        private static extern int setAimAtPrasing_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// An int mode, unlike the many on/off bool exports around it. Callers therefore pass a
        /// selector value rather than true or false.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setScreenScanning")]
        private static extern int setScreenScanning_Linux(IntPtr scanner, int model);
        /// <summary>
        /// Uses the 4-byte bool marshalling described for the aiming export above.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setBluetoothAutomSense")]
        private static extern int setBluetoothAutomSense_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// This switch takes an int state, while the vibrator and most other toggles take bool. Any
        /// int passes through, for example 2 arrives as 2, and no bool-to-0/1 conversion happens.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setBuzzerEnable")]
        private static extern int setBuzzerEnable_Linux(IntPtr scanner, int state);
        /// <summary>
        /// level is an int. Volume and tone are separate exports, so changing one leaves the other
        /// as the device last had it.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setBuzzerVolume")]
        private static extern int setBuzzerVolume_Linux(IntPtr scanner, int level);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setBuzzerTone")]
        private static extern int setBuzzerTone_Linux(IntPtr scanner, int level);
        /// <summary>
        /// LED brightness and LED colour are two calls. Each takes an int and neither is derived
        /// from the other here.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setLEDLevel")]
        private static extern int setLEDLevel_Linux(IntPtr scanner, int level);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setLEDColor")]
        private static extern int setLEDColor_Linux(IntPtr scanner, int color);
        /// <summary>
        /// model is an int selector for this export; no enum constrains it in this file.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setSighting")]
        private static extern int setSighting_Linux(IntPtr scanner, int model);
        /// <summary>
        /// A bool export, sent as a 4-byte 0 or 1 like the other toggles.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setVibrator")]
        private static extern int setVibrator_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// time is an int forwarded unchanged. Its unit and any zero or negative meaning are
        /// defined only by the native side.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setDeviceHangupTime")]
        private static extern int setDeviceHangupTime_Linux(IntPtr scanner, int time);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setReadAllBarcodes")]
        private static extern int setReadAllBarcodes_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// Applies to inverse one-dimensional codes as a group. The two-dimensional inverse toggles
        /// later in the file are separate exports and are not touched by this call.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setOneDimensionalInverseCode")]
        private static extern int setOneDimensionalInverseCode_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// setBarcode and setQRcode are broad toggles. The per-symbology exports below are separate
        /// native calls, and calling one kind does not call the other from this side.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setBarcode")]
        private static extern int setBarcode_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// Binds the export spelled setQRcode with a lower-case c. setQRCode further down is a
        /// different symbol, because Linux symbol lookup is case-sensitive, so each C# method
        /// reaches its own export.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setQRcode")]
        private static extern int setQRcode_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// From here through the postal codes, most symbologies have a bool on/off export plus
        /// optional companions: an int model for check-digit handling or a bool for extensions.
        /// Each is its own native call, so turning a symbology off does not reset its companion
        /// settings from this side.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUPC_A")]
        private static extern int setUPC_A_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// Check-bit handling takes an int model rather than a bool, so it can select among more
        /// than two behaviours defined by the library.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUPC_ACheckBit")]
        private static extern int setUPC_ACheckBit_Linux(IntPtr scanner, int model);
        /// <summary>
        /// The two-digit and five-digit extension toggles are independent calls. The
        /// digits-required toggle after them is a third call and is not implied by enabling either
        /// one.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUPC_ATowExtensionCodes")]
        private static extern int setUPC_ATowExtensionCodes_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUPC_AFiveExtensionCodes")]
        private static extern int setUPC_AFiveExtensionCodes_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUPC_A2_5DigitsRequired")]
        private static extern int setUPC_A2_5DigitsRequired_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// An int model for the UPC-A preamble. The UPC-E preamble has its own export and is not
        /// set by this one.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUPC_APreamble")]
        private static extern int setUPC_APreamble_Linux(IntPtr scanner, int model);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUPC_E")]
        private static extern int setUPC_E_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUPC_ECheckBit")]
        private static extern int setUPC_ECheckBit_Linux(IntPtr scanner, int model);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUPC_ETowExtensionCodes")]
        private static extern int setUPC_ETowExtensionCodes_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUPC_EFiveExtensionCodes")]
        private static extern int setUPC_EFiveExtensionCodes_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUPC_E2_5DigitsRequired")]
        private static extern int setUPC_E2_5DigitsRequired_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUPC_EPreamble")]
        private static extern int setUPC_EPreamble_Linux(IntPtr scanner, int model);
        /// <summary>
        /// A conversion toggle. It is separate from the UPC-E enable toggle and does not enable
        /// UPC-E itself.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setConvertUPC_ETo_A")]
        private static extern int setConvertUPC_ETo_A_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setEAN_13")]
        private static extern int setEAN_13_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setEAN_13TowExtensionCodes")]
        private static extern int setEAN_13TowExtensionCodes_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setEAN_13FiveExtensionCodes")]
        private static extern int setEAN_13FiveExtensionCodes_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// The entry string orders its words differently from the UPC form, DigitsRequired2_5
        /// against 2_5DigitsRequired. Each entry point string must stay exactly as exported, since
        /// it alone picks the symbol.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setEAN_13DigitsRequired2_5")]
        private static extern int setEAN_13DigitsRequired2_5_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setEAN_8")]
        private static extern int setEAN_8_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setEAN_8TowExtensionCodes")]
        private static extern int setEAN_8TowExtensionCodes_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setEAN_8FiveExtensionCodes")]
        private static extern int setEAN_8FiveExtensionCodes_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setEAN_8DigitsRequired2_5")]
        private static extern int setEAN_8DigitsRequired2_5_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// Conversion toggle for EAN-8 output; separate from the EAN-8 enable call above.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setConvertEAN_8ToEAN_13")]
        private static extern int setConvertEAN_8ToEAN_13_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setISBN")]
        private static extern int setISBN_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// An int format selector, unlike the bool ISBN enable before it. Both calls are needed to
        /// enable ISBN and pick its format.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setISBNFormat")]
        private static extern int setISBNFormat_Linux(IntPtr scanner, int model);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setISSN")]
        private static extern int setISSN_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCode11")]
        private static extern int setCode11_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCode11CheckBit")]
        private static extern int setCode11CheckBit_Linux(IntPtr scanner, int model);
        /// <summary>
        /// Code 11 takes a bool for transmitting its check bit, while the Code 39, Interleaved 2 of
        /// 5 and Matrix 2 of 5 transmit exports take an int model. Callers cannot assume one
        /// parameter type across symbologies.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCode11TransmitCheckBit")]
        private static extern int setCode11TransmitCheckBit_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCode128")]
        private static extern int setCode128_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// FNC1 and FNC4 handling are two separate bool exports under Code 128.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCode128FNC1")]
        private static extern int setCode128FNC1_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCode128FNC4")]
        private static extern int setCode128FNC4_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCode39")]
        private static extern int setCode39_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCode39CheckBit")]
        private static extern int setCode39CheckBit_Linux(IntPtr scanner, int model);
        /// <summary>
        /// Takes an int model although its name matches the bool transmit export of Code 11. The
        /// value passes through unchanged as a 32-bit int.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCode39TransmitCheckBit")]
        private static extern int setCode39TransmitCheckBit_Linux(IntPtr scanner, int model);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCode39FullASCIIConversion")]
        private static extern int setCode39FullASCIIConversion_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCode39ToCode32")]
        private static extern int setCode39ToCode32_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// The parameter is named prefix but is a bool, marshalled as a 4-byte 0 or 1 like every
        /// other bool here.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCode32Prefix")]
        private static extern int setCode32Prefix_Linux(IntPtr scanner, bool prefix);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCode93")]
        private static extern int setCode93_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setISBT128")]
        private static extern int setISBT128_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setGS1_128")]
        private static extern int setGS1_128_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// A bool toggle beside the GS1-128 enable; the two are independent calls.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUCC_EANImitateGS1_128")]
        private static extern int setUCC_EANImitateGS1_128_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCodabar")]
        private static extern int setCodabar_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// The CLSI and NOTIS editing toggles are separate exports and can be set independently of
        /// the Codabar enable.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCodabarCLSIEditing")]
        private static extern int setCodabarCLSIEditing_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCodabarNOTISEditing")]
        private static extern int setCodabarNOTISEditing_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setMSI")]
        private static extern int setMSI_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setMSICheckBit")]
        private static extern int setMSICheckBit_Linux(IntPtr scanner, int model);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setMSITransmitCheckBit")]
        private static extern int setMSITransmitCheckBit_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// MSI has three companions: an int check-bit model, a bool transmit flag and an int
        /// algorithm selector. Each needs its own call.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setMSICheckBitAlgorithm")]
        private static extern int setMSICheckBitAlgorithm_Linux(IntPtr scanner, int model);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setInterleaved2Of5")]
        private static extern int setInterleaved2Of5_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// Both companions of Interleaved 2 of 5 take int models, the transmit one included. The
        /// same holds for Matrix 2 of 5 below.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setInterleaved2Of5CheckBit")]
        private static extern int setInterleaved2Of5CheckBit_Linux(IntPtr scanner, int model);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setInterleaved2Of5TransmitCheckBit")]
        private static extern int setInterleaved2Of5TransmitCheckBit_Linux(IntPtr scanner, int model);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setMatrix2Of5")]
        private static extern int setMatrix2Of5_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setMatrix2Of5CheckBit")]
        private static extern int setMatrix2Of5CheckBit_Linux(IntPtr scanner, int model);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setMatrix2Of5TransmitCheckBit")]
        private static extern int setMatrix2Of5TransmitCheckBit_Linux(IntPtr scanner, int model);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setIndustrial2Of5")]
        private static extern int setIndustrial2Of5_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setStandard2Of5")]
        private static extern int setStandard2Of5_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setGS1Databar")]
        private static extern int setGS1Databar_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setGS1DataBarLimitedExpanded")]
        private static extern int setGS1DataBarLimitedExpanded_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setConvertGS1DataBarToUPC_EAN")]
        private static extern int setConvertGS1DataBarToUPC_EAN_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// The EntryPoint string, not the C# method name, decides which symbol binds. Renaming the
        /// C# side is harmless, but editing this string breaks the binding at the first call.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setGS1Expandend")]
        private static extern int setGS1Expandend_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setPDF417")]
        private static extern int setPDF417_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setMicroPDF417")]
        private static extern int setMicroPDF417_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// Binds setQRCode with a capital C, a different symbol from setQRcode above. The QR
        /// inverse and Micro QR exports that follow are further separate calls.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setQRCode")]
        private static extern int setQRCode_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setQRCodeInverse")]
        private static extern int setQRCodeInverse_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setMicroQRCode")]
        private static extern int setMicroQRCode_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setMicroQRCodeInverse")]
        private static extern int setMicroQRCodeInverse_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setDataMatrix")]
        private static extern int setDataMatrix_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// Mirror-image and inverse handling for Data Matrix are two bool exports, both separate
        /// from the Data Matrix enable.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setDataMatrixMirrorImages")]
        private static extern int setDataMatrixMirrorImages_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setDataMatrixInverse")]
        private static extern int setDataMatrixInverse_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setAztecCode")]
        private static extern int setAztecCode_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setAztecCodeInverse")]
        private static extern int setAztecCodeInverse_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setHanXin")]
        private static extern int setHanXin_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setHanXinInverse")]
        private static extern int setHanXinInverse_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setMaxiCode")]
        private static extern int setMaxiCode_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setGMCode")]
        private static extern int setGMCode_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// The OCR passport entries come as four bool exports: normal, inverse, translate and
        /// translate-inverse. Each is set on its own.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setOCRPassport")]
        private static extern int setOCRPassport_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setOCRPassportInverse")]
        private static extern int setOCRPassportInverse_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setOCRPassportTranslate")]
        private static extern int setOCRPassportTranslate_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setOCRPassportTranslateInverse")]
        private static extern int setOCRPassportTranslateInverse_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setPriceField")]
        private static extern int setPriceField_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setMICR_E_13B")]
        private static extern int setMICR_E_13B_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setOCRISBN")]
        private static extern int setOCRISBN_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// Each postal symbology from here to the Korean one has its own bool export. There is no
        /// grouped call, so enabling several takes one call each.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUSPostnet")]
        private static extern int setUSPostnet_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUSPlanet")]
        private static extern int setUSPlanet_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUKPostal")]
        private static extern int setUKPostal_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setJapanPostal")]
        private static extern int setJapanPostal_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setAustraliaPost")]
        private static extern int setAustraliaPost_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setNetherlandsKIXCode")]
        private static extern int setNetherlandsKIXCode_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUSPS4CB")]
        private static extern int setUSPS4CB_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUPUFICSPostal")]
        private static extern int setUPUFICSPostal_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setChinaPost")]
        private static extern int setChinaPost_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setKoreanPost")]
        private static extern int setKoreanPost_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCompositeCode")]
        private static extern int setCompositeCode_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// cropBits is an int forwarded unchanged. No check on this side ties it to any barcode
        /// length.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setITFCropBits")]
        private static extern int setITFCropBits_Linux(IntPtr scanner, int cropBits);
        /// <summary>
        /// This and the next three exports are bool toggles for substituting characters in output.
        /// Each is a separate call with no ordering enforced between them.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setDMCodeHorizontalBarToEnter")]
        private static extern int setDMCodeHorizontalBarToEnter_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCodeGroupSignToBlank")]
        private static extern int setCodeGroupSignToBlank_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCodeGroupSignTo29F")]
        private static extern int setCodeGroupSignTo29F_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setTowSignToTab")]
        private static extern int setTowSignToTab_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setHIDLeadingControlCharacterForm")]
        private static extern int setHIDLeadingControlCharacterForm_Linux(IntPtr scanner, int model, byte data);
        /// <summary>
        /// Same int-plus-byte shape as the leading form above. Leading and post settings are stored
        /// by separate exports.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setHIDPostControlCharacterForm")]
        private static extern int setHIDPostControlCharacterForm_Linux(IntPtr scanner, int model, byte data);
        /// <summary>
        /// rangeStart and rangeEnd go as two ints in that order. Nothing here checks that start is
        /// at most end or that either is non-negative.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setGetSpecifiedRangeBarcodeData")]
        private static extern int setGetSpecifiedRangeBarcodeData_Linux(IntPtr scanner, int rangeStart, int rangeEnd);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setBrazilianBarcodeRuleFill")]
        private static extern int setBrazilianBarcodeRuleFill_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// Restricts output to numeric barcodes; a bool toggle like the trim exports that follow.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setReadOnlyNumericBarcodes")]
        private static extern int setReadOnlyNumericBarcodes_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// The EAN-13 and EAN-8 trim toggles are separate exports; setting one does not set the
        /// other.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setEAN_13_Trim_Last_Position")]
        private static extern int setEAN_13_Trim_Last_Position_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setEAN_8_Trim_Last_Position")]
        private static extern int setEAN_8_Trim_Last_Position_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setControlCharacterVisibleOutput")]
        private static extern int setControlCharacterVisibleOutput_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// Four bytes passed positionally as two select and substitute pairs, in the exact order
        /// declared. Swapping arguments at a call site compiles without complaint because all four
        /// share the byte type.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setAnyCharacterReplacement")]
        private static extern int setAnyCharacterReplacement_Linux(IntPtr scanner, byte selectChar1, byte substituteChar1, byte selectChar2, byte substituteChar2);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setRemoveBarcodeZeroData")]
        private static extern int setRemoveBarcodeZeroData_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// An int model, so the library can distinguish several space-handling behaviours rather
        /// than just on and off.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setRemoveOrReduceSpaces")]
        private static extern int setRemoveOrReduceSpaces_Linux(IntPtr scanner, int model);
        /// <summary>
        /// Head and tail skipping take an int named state, not a bool. The integer the caller
        /// passes reaches the library unchanged.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setSkipBarcodeHeadData")]
        private static extern int setSkipBarcodeHeadData_Linux(IntPtr scanner, int state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setSkipBarcodeTailData")]
        private static extern int setSkipBarcodeTailData_Linux(IntPtr scanner, int state);
        /// <summary>
        /// A byte character plus an int position. The byte is sent as is, and the position is not
        /// validated against any barcode length here.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setInsertCharacter")]
        private static extern int setInsertCharacter_Linux(IntPtr scanner, byte character, int position);
        /// <summary>
        /// The UDI group from here to the full-output export is five bool toggles, each a separate
        /// native call with no ordering enforced in managed code.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setReadUDI")]
        private static extern int setReadUDI_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setInterceptUDIData")]
        private static extern int setInterceptUDIData_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUDIDataFormat")]
        private static extern int setUDIDataFormat_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setInterceptAndOutputUDI")]
        private static extern int setInterceptAndOutputUDI_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setUDIFullDataOutput")]
        private static extern int setUDIFullDataOutput_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// Two single bytes, data0 then data1. The suffix export below has the same shape, and the
        /// end-suffix export after it takes an int model instead.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCodeDataPrefix")]
        private static extern int setCodeDataPrefix_Linux(IntPtr scanner, byte data0, byte data1);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCodeDataSuffix")]
        private static extern int setCodeDataSuffix_Linux(IntPtr scanner, byte data0, byte data1);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCodeDataEndSuffix")]
        private static extern int setCodeDataEndSuffix_Linux(IntPtr scanner, int model);
        /// <summary>
        /// HID storage and HID auto-storage are separate bool exports, and the GATT toggle after
        /// them is a third.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setHIDStorageMode")]
        private static extern int setHIDStorageMode_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setHIDAutoStorageMode")]
        private static extern int setHIDAutoStorageMode_Linux(IntPtr scanner, bool state);
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setGATTMode")]
        private static extern int setGATTMode_Linux(IntPtr scanner, bool state);
        /// <summary>
        /// The export is CommandInteraction with a capital C, while the C# name starts lower-case.
        /// EntryPoint is what binds, so the managed spelling can differ freely. cmdData goes as a
        /// temporary char*, and a null string arrives as a null pointer.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CommandInteraction")]
        private static extern int commandInteraction_Linux(IntPtr scanner, string cmdData);
        /// <summary>
        /// Two strings, dec and cmdData, are each copied into their own temporary char*. Both
        /// copies exist only for the length of the call.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "PortCommandInteraction")]
        private static extern int portCommandInteraction_Linux(IntPtr scanner, string dec, string cmdData);
        /// <summary>
        /// Needs no handle. Both byte arrays are pinned and passed as pointers to their first
        /// element, so their lengths never cross the boundary, and native writes into returnCmdbuff
        /// are visible to the caller afterwards. ref int passes the address of the caller's
        /// variable: the native side can read its incoming value and overwrite it with the count
        /// written.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "getBarCodeCmd")]
        private static extern int getBarCodeCmd_Linux(int setType, byte[] data, int buffLenth, byte[] returnCmdbuff, ref int returnCmdLenth);
        /// <summary>
        /// Same buffer shape as getBarCodeCmd without the setType selector. It also needs no
        /// scanner handle.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "getQRBarCodeCmd")]
        private static extern int getQRBarCodeCmd_Linux(byte[] data, int buffLenth, byte[] returnCmdbuff, ref int returnCmdLenth);
        /// <summary>
        /// checkType chooses what is queried. The reply lands in returnDataBuff and its length in
        /// returnLenth. buffLenth is the only size the native side sees, so it must not exceed
        /// returnDataBuff.Length.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "QueryCommandSetting")]
        private static extern int queryCommandSetting_Linux(IntPtr scanner, int checkType, int buffLenth, byte[] returnDataBuff, ref int returnLenth);
        /// <summary>
        /// Fills returnDataBuff with native bytes and reports their count in returnLenth. Decoding
        /// those bytes into text is left to the caller.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "getSerialPortDevice")]
        private static extern int getSerialPortDevice_Linux(IntPtr scanner, int buffLenth, byte[] returnDataBuff, ref int returnLenth);
        /// <summary>
        /// Takes no scanner handle, only the des string and an output buffer. So it does not use a
        /// device opened through OpenScanner unless des refers to one.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "getImage")]
        private static extern int getImage_Linux(string des, int buffLenth, byte[] returnDataBuff, ref int returnLenth);
        /// <summary>
        /// A bool toggle at the end of the import list, used by SetCodeSound far below.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setCodeSound")]
        private static extern int setCodeSound_Linux(IntPtr scanner, bool state);

        /// <summary>
        /// Returns whatever pointer the native side produced, with no comparison against
        /// IntPtr.Zero. Detecting a failed creation is left to the caller before the handle goes to
        /// OpenScanner.
        /// </summary>
        public IntPtr CreateScanner()
        {
            return createScanner_Linux();
        }

        /// <summary>
        /// Passes the handle and returns the native int. The caller's IntPtr is not cleared,
        /// because it was passed by value.
        /// </summary>
        public int DestoryScanner(IntPtr scanner)
        {
            return destoryScanner_Linux(scanner);
        }

        /// <summary>
        /// The returned int is the library's status code unchanged. Which values mean success is
        /// defined only natively, and this wrapper neither throws nor logs on any value.
        /// </summary>
        public int OpenScanner(IntPtr scanner, string devicename)
        {
            return openScanner_Linux(scanner, devicename);
        }

        /// <summary>
        /// No managed state changes here, so a later OpenScanner on the same handle goes straight
        /// to the library.
        /// </summary>
        public int CloseScanner(IntPtr scanner)
        {
            return closeScanner_Linux(scanner);
        }

        /// <summary>
        /// A new setting needs an import above and a matching public method here. If
        /// IScannerSetting declares the method, its signature must match exactly or the class no
        /// longer compiles.
        /// </summary>
        public int SetHostMode(IntPtr scanner, int model)
        {
            return setHostMode_Linux(scanner, model);
        }

        /// <summary>
        /// A one-line forward to the RS232 import. It adds nothing between the caller and the
        /// library.
        /// </summary>
        public int SetRS232BaudRate(IntPtr scanner, int baudRate)
        {
            return setRS232BaudRate_Linux(scanner, baudRate);
        }

        public int SetVirtualSerialChecksum(IntPtr scanner, int checkModel)
        {
            return setVirtualSerialChecksum_Linux(scanner, checkModel);
        }

        public int SetBluetoothBaudRate(IntPtr scanner, int baudRate)
        {
            return setBluetoothBaudRate_Linux(scanner, baudRate);
        }

        /// <summary>
        /// The blank line before the closing brace has no effect. This method forwards like its
        /// neighbours.
        /// </summary>
        public int SetNationalKeyboardLayout(IntPtr scanner, int layoutModel)
        {
            return setNationalKeyboardLayout_Linux(scanner, layoutModel);

        }

        public int SetControlCharacterOutput(IntPtr scanner, int outputModel)
        {
            return setControlCharacterOutput_Linux(scanner, outputModel);
        }

        /// <summary>
        /// No unit conversion happens in this forward. A caller passing milliseconds when the
        /// library expects another unit gets no warning.
        /// </summary>
        public int SetOutputCharacterDelayTime(IntPtr scanner, int time)
        {
            return setOutputCharacterDelayTime_Linux(scanner, time);
        }

        public int SetToggleCaseFunction(IntPtr scanner, int model)
        {
            return setToggleCaseFunction_Linux(scanner, model);
        }

        /// <summary>
        /// Forwards the trigger mode. The managed side keeps no cached copy to compare against
        /// later.
        /// </summary>
        public int SetTriggerMode(IntPtr scanner, int model)
        {
            return setTriggerMode_Linux(scanner, model);
        }

        public int SetDecodeTimeOut(IntPtr scanner, int time)
        {
            return setDecodeTimeOut_Linux(scanner, time);
        }

        public int SetMultiTimeOut(IntPtr scanner, int time)
        {
            return setMultiTimeOut_Linux(scanner, time);
        }

        public int SetReactionSensitivity(IntPtr scanner, int value)
        {
            return setReactionSensitivity_Linux(scanner, value);
        }

        public int SetScanMulti(IntPtr scanner, int value)
        {
            return setScanMulti_Linux(scanner, value);
        }

        public int SetMultiSensitivity(IntPtr scanner, int value)
        {
            return setMultiSensitivity_Linux(scanner, value);
        }

        /// <summary>
        /// The bool is forwarded directly. The 4-byte marshalling happens in the import, not in
        /// this method.
        /// </summary>
        public int SetAimAtPrasing(IntPtr scanner, bool state)
        {
            return setAimAtPrasing_Linux(scanner, state);
        }

        public int SetScreenScanning(IntPtr scanner, int model)
        {
            return setScreenScanning_Linux(scanner, model);
        }

        public int SetBluetoothAutomSense(IntPtr scanner, bool state)
        {
            return setBluetoothAutomSense_Linux(scanner, state);
        }

        /// <summary>
        /// Keeps the int of its import, so SetBuzzerEnable(h, 2) is legal C# and reaches the
        /// library as 2.
        /// </summary>
        public int SetBuzzerEnable(IntPtr scanner, int state)
        {
            return setBuzzerEnable_Linux(scanner, state);
        }

        public int SetBuzzerVolume(IntPtr scanner, int level)
        {
            return setBuzzerVolume_Linux(scanner, level);
        }

        public int SetBuzzerTone(IntPtr scanner, int level)
        {
            return setBuzzerTone_Linux(scanner, level);
        }

        public int SetLEDLevel(IntPtr scanner, int level)
        {
            return setLEDLevel_Linux(scanner, level);
        }

        public int SetLEDColor(IntPtr scanner, int color)
        {
            return setLEDColor_Linux(scanner, color);
        }

        public int SetSighting(IntPtr scanner, int model)
        {
            return setSighting_Linux(scanner, model);
        }

        public int SetVibrator(IntPtr scanner, bool state)
        {
            return setVibrator_Linux(scanner, state);
        }

        public int SetDeviceHangupTime(IntPtr scanner, int time)
        {
            return setDeviceHangupTime_Linux(scanner, time);
        }

        public int SetReadAllBarcodes(IntPtr scanner, bool state)
        {
            return setReadAllBarcodes_Linux(scanner, state);
        }

        public int SetOneDimensionalInverseCode(IntPtr scanner, bool state)
        {
            return setOneDimensionalInverseCode_Linux(scanner, state);
        }

        /// <summary>
        /// One of the two broad toggles. Its partner SetQRcode follows, and neither calls the
        /// other.
        /// </summary>
        public int SetBarcode(IntPtr scanner, bool state)
        {
            return setBarcode_Linux(scanner, state);
        }

        /// <summary>
        /// Reaches setQRcode, lower-case c. SetQRCode further down reaches the other export.
        /// </summary>
        public int SetQRcode(IntPtr scanner, bool state)
        {
            return setQRcode_Linux(scanner, state);
        }

        public int SetUPC_A(IntPtr scanner, bool state)
        {
            return setUPC_A_Linux(scanner, state);
        }

        /// <summary>
        /// model travels as an int. Passing an enum value needs an explicit cast at the call site.
        /// </summary>
        public int SetUPC_ACheckBit(IntPtr scanner, int model)
        {
            return setUPC_ACheckBit_Linux(scanner, model);
        }

        public int SetUPC_ATowExtensionCodes(IntPtr scanner, bool state)
        {
            return setUPC_ATowExtensionCodes_Linux(scanner, state);
        }

        public int SetUPC_AFiveExtensionCodes(IntPtr scanner, bool state)
        {
            return setUPC_AFiveExtensionCodes_Linux(scanner, state);
        }

        public int SetUPC_A2_5DigitsRequired(IntPtr scanner, bool state)
        {
            return setUPC_A2_5DigitsRequired_Linux(scanner, state);
        }

        public int SetUPC_APreamble(IntPtr scanner, int model)
        {
            return setUPC_APreamble_Linux(scanner, model);
        }

        public int SetUPC_E(IntPtr scanner, bool state)
        {
            return setUPC_E_Linux(scanner, state);
        }

        public int SetUPC_ECheckBit(IntPtr scanner, int model)
        {
            return setUPC_ECheckBit_Linux(scanner, model);
        }

        public int SetUPC_ETowExtensionCodes(IntPtr scanner, bool state)
        {
            return setUPC_ETowExtensionCodes_Linux(scanner, state);
        }

        public int SetUPC_EFiveExtensionCodes(IntPtr scanner, bool state)
        {
            return setUPC_EFiveExtensionCodes_Linux(scanner, state);
        }

        public int SetUPC_E2_5DigitsRequired(IntPtr scanner, bool state)
        {
            return setUPC_E2_5DigitsRequired_Linux(scanner, state);
        }

        public int SetUPC_EPreamble(IntPtr scanner, int model)
        {
            return setUPC_EPreamble_Linux(scanner, model);
        }

        public int SetConvertUPC_ETo_A(IntPtr scanner, bool state)
        {
            return setConvertUPC_ETo_A_Linux(scanner, state);
        }

        public int SetEAN_13(IntPtr scanner, bool state)
        {
            return setEAN_13_Linux(scanner, state);
        }

        public int SetEAN_13TowExtensionCodes(IntPtr scanner, bool state)
        {
            return setEAN_13TowExtensionCodes_Linux(scanner, state);
        }

        public int SetEAN_13FiveExtensionCodes(IntPtr scanner, bool state)
        {
            return setEAN_13FiveExtensionCodes_Linux(scanner, state);
        }

        public int SetEAN_13DigitsRequired2_5(IntPtr scanner, bool state)
        {
            return setEAN_13DigitsRequired2_5_Linux(scanner, state);
        }

        public int SetEAN_8(IntPtr scanner, bool state)
        {
            return setEAN_8_Linux(scanner, state);
        }

        public int SetEAN_8TowExtensionCodes(IntPtr scanner, bool state)
        {
            return setEAN_8TowExtensionCodes_Linux(scanner, state);
        }

        public int SetEAN_8FiveExtensionCodes(IntPtr scanner, bool state)
        {
            return setEAN_8FiveExtensionCodes_Linux(scanner, state);
        }

        public int SetEAN_8DigitsRequired2_5(IntPtr scanner, bool state)
        {
            return setEAN_8DigitsRequired2_5_Linux(scanner, state);
        }

        public int SetConvertEAN_8ToEAN_13(IntPtr scanner, bool state)
        {
            return setConvertEAN_8ToEAN_13_Linux(scanner, state);
        }

        public int SetISBN(IntPtr scanner, bool state)
        {
            return setISBN_Linux(scanner, state);
        }

        public int SetISBNFormat(IntPtr scanner, int model)
        {
            return setISBNFormat_Linux(scanner, model);
        }

        public int SetISSN(IntPtr scanner, bool state)
        {
            return setISSN_Linux(scanner, state);
        }

        public int SetCode11(IntPtr scanner, bool state)
        {
            return setCode11_Linux(scanner, state);
        }

        public int SetCode11CheckBit(IntPtr scanner, int model)
        {
            return setCode11CheckBit_Linux(scanner, model);
        }

        public int SetCode11TransmitCheckBit(IntPtr scanner, bool state)
        {
            return setCode11TransmitCheckBit_Linux(scanner, state);
        }

        public int SetCode128(IntPtr scanner, bool state)
        {
            return setCode128_Linux(scanner, state);
        }

        public int SetCode128FNC1(IntPtr scanner, bool state)
        {
            return setCode128FNC1_Linux(scanner, state);
        }

        public int SetCode128FNC4(IntPtr scanner, bool state)
        {
            return setCode128FNC4_Linux(scanner, state);
        }

        public int SetCode39(IntPtr scanner, bool state)
        {
            return setCode39_Linux(scanner, state);
        }

        public int SetCode39CheckBit(IntPtr scanner, int model)
        {
            return setCode39CheckBit_Linux(scanner, model);
        }

        /// <summary>
        /// Unlike SetCode11TransmitCheckBit this takes an int. A caller holding a bool must convert
        /// it before the call.
        /// </summary>
        public int SetCode39TransmitCheckBit(IntPtr scanner, int model)
        {
            return setCode39TransmitCheckBit_Linux(scanner, model);
        }

        public int SetCode39FullASCIIConversion(IntPtr scanner, bool state)
        {
            return setCode39FullASCIIConversion_Linux(scanner, state);
        }

        public int SetCode39ToCode32(IntPtr scanner, bool state)
        {
            return setCode39ToCode32_Linux(scanner, state);
        }

        /// <summary>
        /// The argument is a bool despite its name. true arrives natively as a 4-byte 1.
        /// </summary>
        public int SetCode32Prefix(IntPtr scanner, bool prefix)
        {
            return setCode32Prefix_Linux(scanner, prefix);
        }

        public int SetCode93(IntPtr scanner, bool state)
        {
            return setCode93_Linux(scanner, state);
        }

        public int SetISBT128(IntPtr scanner, bool state)
        {
            return setISBT128_Linux(scanner, state);
        }

        public int SetGS1_128(IntPtr scanner, bool state)
        {
            return setGS1_128_Linux(scanner, state);
        }

        public int SetUCC_EANImitateGS1_128(IntPtr scanner, bool state)
        {
            return setUCC_EANImitateGS1_128_Linux(scanner, state);
        }

        public int SetCodabar(IntPtr scanner, bool state)
        {
            return setCodabar_Linux(scanner, state);
        }

        public int SetCodabarCLSIEditing(IntPtr scanner, bool state)
        {
            return setCodabarCLSIEditing_Linux(scanner, state);
        }

        public int SetCodabarNOTISEditing(IntPtr scanner, bool state)
        {
            return setCodabarNOTISEditing_Linux(scanner, state);
        }

        public int SetMSI(IntPtr scanner, bool state)
        {
            return setMSI_Linux(scanner, state);
        }

        public int SetMSICheckBit(IntPtr scanner, int model)
        {
            return setMSICheckBit_Linux(scanner, model);
        }

        public int SetMSITransmitCheckBit(IntPtr scanner, bool state)
        {
            return setMSITransmitCheckBit_Linux(scanner, state);
        }

        public int SetMSICheckBitAlgorithm(IntPtr scanner, int model)
        {
            return setMSICheckBitAlgorithm_Linux(scanner, model);
        }

        public int SetInterleaved2Of5(IntPtr scanner, bool state)
        {
            return setInterleaved2Of5_Linux(scanner, state);
        }

        public int SetInterleaved2Of5CheckBit(IntPtr scanner, int model)
        {
            return setInterleaved2Of5CheckBit_Linux(scanner, model);
        }

        public int SetInterleaved2Of5TransmitCheckBit(IntPtr scanner, int model)
        {
            return setInterleaved2Of5TransmitCheckBit_Linux(scanner, model);
        }

        public int SetMatrix2Of5(IntPtr scanner, bool state)
        {
            return setMatrix2Of5_Linux(scanner, state);
        }

        public int SetMatrix2Of5CheckBit(IntPtr scanner, int model)
        {
            return setMatrix2Of5CheckBit_Linux(scanner, model);
        }

        public int SetMatrix2Of5TransmitCheckBit(IntPtr scanner, int model)
        {
            return setMatrix2Of5TransmitCheckBit_Linux(scanner, model);
        }

        public int SetIndustrial2Of5(IntPtr scanner, bool state)
        {
            return setIndustrial2Of5_Linux(scanner, state);
        }

        public int SetStandard2Of5(IntPtr scanner, bool state)
        {
            return setStandard2Of5_Linux(scanner, state);
        }

        public int SetGS1Databar(IntPtr scanner, bool state)
        {
            return setGS1Databar_Linux(scanner, state);
        }

        public int SetGS1DataBarLimitedExpanded(IntPtr scanner, bool state)
        {
            return setGS1DataBarLimitedExpanded_Linux(scanner, state);
        }

        public int SetConvertGS1DataBarToUPC_EAN(IntPtr scanner, bool state)
        {
            return setConvertGS1DataBarToUPC_EAN_Linux(scanner, state);
        }

        /// <summary>
        /// The method name repeats the entry point spelling. Renaming this public method would also
        /// mean changing the interface if IScannerSetting declares it.
        /// </summary>
        public int SetGS1Expandend(IntPtr scanner, bool state)
        {
            return setGS1Expandend_Linux(scanner, state);
        }

        public int SetPDF417(IntPtr scanner, bool state)
        {
            return setPDF417_Linux(scanner, state);
        }

        public int SetMicroPDF417(IntPtr scanner, bool state)
        {
            return setMicroPDF417_Linux(scanner, state);
        }

        /// <summary>
        /// Reaches the capital-C export, a different native function from the one SetQRcode calls.
        /// </summary>
        public int SetQRCode(IntPtr scanner, bool state)
        {
            return setQRCode_Linux(scanner, state);
        }

        public int SetQRCodeInverse(IntPtr scanner, bool state)
        {
            return setQRCodeInverse_Linux(scanner, state);
        }

        public int SetMicroQRCode(IntPtr scanner, bool state)
        {
            return setMicroQRCode_Linux(scanner, state);
        }

        public int SetMicroQRCodeInverse(IntPtr scanner, bool state)
        {
            return setMicroQRCodeInverse_Linux(scanner, state);
        }

        public int SetDataMatrix(IntPtr scanner, bool state)
        {
            return setDataMatrix_Linux(scanner, state);
        }

        public int SetDataMatrixMirrorImages(IntPtr scanner, bool state)
        {
            return setDataMatrixMirrorImages_Linux(scanner, state);
        }

        public int SetDataMatrixInverse(IntPtr scanner, bool state)
        {
            return setDataMatrixInverse_Linux(scanner, state);
        }

        public int SetAztecCode(IntPtr scanner, bool state)
        {
            return setAztecCode_Linux(scanner, state);
        }

        public int SetAztecCodeInverse(IntPtr scanner, bool state)
        {
            return setAztecCodeInverse_Linux(scanner, state);
        }

        public int SetHanXin(IntPtr scanner, bool state)
        {
            return setHanXin_Linux(scanner, state);
        }

        public int SetHanXinInverse(IntPtr scanner, bool state)
        {
            return setHanXinInverse_Linux(scanner, state);
        }

        public int SetMaxiCode(IntPtr scanner, bool state)
        {
            return setMaxiCode_Linux(scanner, state);
        }

        public int SetGMCode(IntPtr scanner, bool state)
        {
            return setGMCode_Linux(scanner, state);
        }

        public int SetOCRPassport(IntPtr scanner, bool state)
        {
            return setOCRPassport_Linux(scanner, state);
        }

        public int SetOCRPassportInverse(IntPtr scanner, bool state)
        {
            return setOCRPassportInverse_Linux(scanner, state);
        }

        public int SetOCRPassportTranslate(IntPtr scanner, bool state)
        {
            return setOCRPassportTranslate_Linux(scanner, state);
        }

        public int SetOCRPassportTranslateInverse(IntPtr scanner, bool state)
        {
            return setOCRPassportTranslateInverse_Linux(scanner, state);
        }

        public int SetPriceField(IntPtr scanner, bool state)
        {
            return setPriceField_Linux(scanner, state);
        }

        public int SetMICR_E_13B(IntPtr scanner, bool state)
        {
            return setMICR_E_13B_Linux(scanner, state);
        }

        public int SetOCRISBN(IntPtr scanner, bool state)
        {
            return setOCRISBN_Linux(scanner, state);
        }

        public int SetUSPostnet(IntPtr scanner, bool state)
        {
            return setUSPostnet_Linux(scanner, state);
        }

        public int SetUSPlanet(IntPtr scanner, bool state)
        {
            return setUSPlanet_Linux(scanner, state);
        }

        public int SetUKPostal(IntPtr scanner, bool state)
        {
            return setUKPostal_Linux(scanner, state);
        }

        public int SetJapanPostal(IntPtr scanner, bool state)
        {
            return setJapanPostal_Linux(scanner, state);
        }

        public int SetAustraliaPost(IntPtr scanner, bool state)
        {
            return setAustraliaPost_Linux(scanner, state);
        }

        public int SetNetherlandsKIXCode(IntPtr scanner, bool state)
        {
            return setNetherlandsKIXCode_Linux(scanner, state);
        }

        public int SetUSPS4CB(IntPtr scanner, bool state)
        {
            return setUSPS4CB_Linux(scanner, state);
        }

        public int SetUPUFICSPostal(IntPtr scanner, bool state)
        {
            return setUPUFICSPostal_Linux(scanner, state);
        }

        public int SetChinaPost(IntPtr scanner, bool state)
        {
            return setChinaPost_Linux(scanner, state);
        }

        public int SetKoreanPost(IntPtr scanner, bool state)
        {
            return setKoreanPost_Linux(scanner, state);
        }

        public int SetCompositeCode(IntPtr scanner, bool state)
        {
            return setCompositeCode_Linux(scanner, state);
        }

        /// <summary>
        /// cropBits is forwarded unchecked, so zero and negative values reach the library.
        /// </summary>
        public int SetITFCropBits(IntPtr scanner, int cropBits)
        {
            return setITFCropBits_Linux(scanner, cropBits);
        }

        public int SetDMCodeHorizontalBarToEnter(IntPtr scanner, bool state)
        {
            return setDMCodeHorizontalBarToEnter_Linux(scanner, state);
        }

        public int SetCodeGroupSignToBlank(IntPtr scanner, bool state)
        {
            return setCodeGroupSignToBlank_Linux(scanner, state);
        }

        public int SetCodeGroupSignTo29F(IntPtr scanner, bool state)
        {
            return setCodeGroupSignTo29F_Linux(scanner, state);
        }

        public int SetTowSignToTab(IntPtr scanner, bool state)
        {
            return setTowSignToTab_Linux(scanner, state);
        }

        /// <summary>
        /// Takes a model and one byte. For example model 1 with data 0x0D crosses as a 32-bit 1
        /// followed by the single byte 0x0D.
        /// </summary>
        public int SetHIDLeadingControlCharacterForm(IntPtr scanner, int model, byte data)
        {
            return setHIDLeadingControlCharacterForm_Linux(scanner, model, data);
        }

        public int SetHIDPostControlCharacterForm(IntPtr scanner, int model, byte data)
        {
            return setHIDPostControlCharacterForm_Linux(scanner, model, data);
        }

        /// <summary>
        /// Arguments are forwarded in the same order. Swapping rangeStart and rangeEnd at a call
        /// site is not detected here.
        /// </summary>
        public int SetGetSpecifiedRangeBarcodeData(IntPtr scanner, int rangeStart, int rangeEnd)
        {
            return setGetSpecifiedRangeBarcodeData_Linux(scanner, rangeStart, rangeEnd);
        }

        public int SetBrazilianBarcodeRuleFill(IntPtr scanner, bool state)
        {
            return setBrazilianBarcodeRuleFill_Linux(scanner, state);
        }

        public int SetReadOnlyNumericBarcodes(IntPtr scanner, bool state)
        {
            return setReadOnlyNumericBarcodes_Linux(scanner, state);
        }

        public int SetEAN_13_Trim_Last_Position(IntPtr scanner, bool state)
        {
            return setEAN_13_Trim_Last_Position_Linux(scanner, state);
        }

        public int SetEAN_8_Trim_Last_Position(IntPtr scanner, bool state)
        {
            return setEAN_8_Trim_Last_Position_Linux(scanner, state);
        }

        public int SetControlCharacterVisibleOutput(IntPtr scanner, bool state)
        {
            return setControlCharacterVisibleOutput_Linux(scanner, state);
        }

        /// <summary>
        /// The four bytes keep their order through to the import. For example (0x2C, 0x2E, 0x3B,
        /// 0x3A) sends the pairs 0x2C→0x2E and 0x3B→0x3A as positioned.
        /// </summary>
        public int SetAnyCharacterReplacement(IntPtr scanner, byte selectChar1, byte substituteChar1, byte selectChar2, byte substituteChar2)
        {
            return setAnyCharacterReplacement_Linux(scanner, selectChar1, substituteChar1, selectChar2, substituteChar2);
        }

        public int SetRemoveBarcodeZeroData(IntPtr scanner, bool state)
        {
            return setRemoveBarcodeZeroData_Linux(scanner, state);
        }

        public int SetRemoveOrReduceSpaces(IntPtr scanner, int model)
        {
            return setRemoveOrReduceSpaces_Linux(scanner, model);
        }

        /// <summary>
        /// state is an int, forwarded unchanged like the tail counterpart below.
        /// </summary>
        public int SetSkipBarcodeHeadData(IntPtr scanner, int state)
        {
            return setSkipBarcodeHeadData_Linux(scanner, state);
        }

        public int SetSkipBarcodeTailData(IntPtr scanner, int state)
        {
            return setSkipBarcodeTailData_Linux(scanner, state);
        }

        /// <summary>
        /// The byte and the position pass through untouched, and the position is not bounded on
        /// this side.
        /// </summary>
        public int SetInsertCharacter(IntPtr scanner, byte character, int position)
        {
            return setInsertCharacter_Linux(scanner, character, position);
        }

        public int SetReadUDI(IntPtr scanner, bool state)
        {
            return setReadUDI_Linux(scanner, state);
        }

        public int SetInterceptUDIData(IntPtr scanner, bool state)
        {
            return setInterceptUDIData_Linux(scanner, state);
        }

        public int SetUDIDataFormat(IntPtr scanner, bool state)
        {
            return setUDIDataFormat_Linux(scanner, state);
        }

        public int SetInterceptAndOutputUDI(IntPtr scanner, bool state)
        {
            return setInterceptAndOutputUDI_Linux(scanner, state);
        }

        public int SetUDIFullDataOutput(IntPtr scanner, bool state)
        {
            return setUDIFullDataOutput_Linux(scanner, state);
        }

        /// <summary>
        /// data0 and data1 keep their order. The suffix method below has the same shape.
        /// </summary>
        public int SetCodeDataPrefix(IntPtr scanner, byte data0, byte data1)
        {
            return setCodeDataPrefix_Linux(scanner, data0, data1);
        }

        public int SetCodeDataSuffix(IntPtr scanner, byte data0, byte data1)
        {
            return setCodeDataSuffix_Linux(scanner, data0, data1);
        }

        public int SetCodeDataEndSuffix(IntPtr scanner, int model)
        {
            return setCodeDataEndSuffix_Linux(scanner, model);
        }

        public int SetHIDStorageMode(IntPtr scanner, bool state)
        {
            return setHIDStorageMode_Linux(scanner, state);
        }

        public int SetHIDAutoStorageMode(IntPtr scanner, bool state)
        {
            return setHIDAutoStorageMode_Linux(scanner, state);
        }

        public int SetGATTMode(IntPtr scanner, bool state)
        {
            return setGATTMode_Linux(scanner, state);
        }

        /// <summary>
        /// Returns only the native status. Any reply data, if the library produces one, is not
        /// surfaced through this method.
        /// </summary>
        public int CommandInteraction(IntPtr scanner, string cmdData)
        {
            return commandInteraction_Linux(scanner, cmdData);
        }

        /// <summary>
        /// Both strings are copied for the call and released afterwards. Native code holding on to
        /// either pointer after returning would read freed memory.
        /// </summary>
        public int PortCommandInteraction(IntPtr scanner, string dec, string cmdData)
        {
            return portCommandInteraction_Linux(scanner, dec, cmdData);
        }

        /// <summary>
        /// Allocate returnCmdbuff before calling and pass a buffLenth no larger than its length.
        /// For example, with a 256-byte array, buffLenth 256 and returnCmdLenth 0, a native report
        /// of 40 means bytes 0 through 39 hold the result.
        /// </summary>
        public int GetBarCodeCmd(int setType, byte[] data, int buffLenth, byte[] returnCmdbuff, ref int returnCmdLenth)
        {
            return getBarCodeCmd_Linux(setType, data, buffLenth, returnCmdbuff, ref returnCmdLenth);
        }

        /// <summary>
        /// Same contract as GetBarCodeCmd without setType. The arrays stay pinned only for the
        /// duration of the call.
        /// </summary>
        public int GetQRBarCodeCmd(byte[] data, int buffLenth, byte[] returnCmdbuff, ref int returnCmdLenth)
        {
            return getQRBarCodeCmd_Linux(data, buffLenth, returnCmdbuff, ref returnCmdLenth);
        }

        /// <summary>
        /// Pre-size returnDataBuff and pass its size as buffLenth. After the call, read only the
        /// first returnLenth bytes, since bytes past that count keep whatever the array held
        /// before.
        /// </summary>
        public int QueryCommandSetting(IntPtr scanner, int checkType, int buffLenth, byte[] returnDataBuff, ref int returnLenth)
        {
            return queryCommandSetting_Linux(scanner, checkType, buffLenth, returnDataBuff, ref returnLenth);
        }

        /// <summary>
        /// Needs an open or created handle, unlike GetImage. The output follows the same buffer and
        /// length contract as QueryCommandSetting.
        /// </summary>
        public int GetSerialPortDevice(IntPtr scanner, int buffLenth, byte[] returnDataBuff, ref int returnLenth)
        {
            return getSerialPortDevice_Linux(scanner, buffLenth, returnDataBuff, ref returnLenth);
        }

        /// <summary>
        /// ref MyCallbacks passes the address of the caller's struct, which comes in through the
        /// using static of ScannerHelper. The five bools after imgPath each cross as 4-byte
        /// integers in declared order.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "qzFirmwareUpdate")]
        private static extern int qzFirmwareUpdate_Linux(ref MyCallbacks callbacks, string imgPath, bool reboot, bool fullErase, bool secondaryUpgrade, bool eraseInfo, bool eraseNum);
        /// <summary>
        /// Takes no argument at all, so whatever it stops is not chosen by the caller. It works
        /// without any scanner handle.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "qzFirmwareUpdateStopThread")]
        private static extern int qzFirmwareUpdateStopThread_Linux();

        /// <summary>
        /// The native side copies the callback table and calls it from its own thread after this
        /// returns, so the delegates in it must stay referenced until the burn is over.
        /// </summary>
        public int QzFirmwareUpdate(ref MyCallbacks callbacks, string imgPath, bool reboot, bool fullErase, bool secondaryUpgrade, bool eraseInfo, bool eraseNum)
        {
            // Returns as soon as the native call returns. Since the callbacks run afterwards on
            // the native thread, this int cannot report how the burn ends.
            return qzFirmwareUpdate_Linux(ref callbacks, imgPath, reboot, fullErase, secondaryUpgrade, eraseInfo, eraseNum);
        }

        /// <summary>
        /// Forwards with no arguments. Nothing on the managed side records whether an update was
        /// running.
        /// </summary>
        public int QzFirmwareUpdateStopThread()
        {
            return qzFirmwareUpdateStopThread_Linux();
        }

        /// <summary>
        /// Output follows the buffer and length contract described for the query methods: a
        /// pre-sized array, its capacity in buffLenth and the written count in returnLenth.
        /// </summary>
        public int GetImage(string des, int buffLenth, byte[] returnDataBuff, ref int returnLenth)
        {
            return getImage_Linux(des, buffLenth, returnDataBuff, ref returnLenth);
        }

        /// <summary>
        /// The last of the bool setting forwards; it reaches setCodeSound.
        /// </summary>
        public int SetCodeSound(IntPtr scanner, bool state)
        {
            return setCodeSound_Linux(scanner, state);
        }

        /// <summary>
        /// Path is copied into a temporary char* for this call only. This init takes no handle, so
        /// its effect is not tied to any scanner created through CreateScanner.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "HN3508_SDKInit")]
        private static extern int HN3508_SDKInit_Linux(string Path);
        // The export is spelled with a capital W, as in the Windows library.
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "HN3508_SDKUpdateFirmWare")]
        private static extern int HN3508_SDKUpdateFirmware_Linux(ref IntPtr scanner);
        /// <summary>
        /// Takes the handle by value, so polling never changes the caller's variable, unlike the
        /// update call that takes it by ref.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "HN3508_GetProcess")]
        private static extern int HN3508_GetProcess_Linux(IntPtr scanner);
        /// <summary>
        /// Takes the handle by value. Clearing the caller's variable after unloading is left to the
        /// caller.
        /// </summary>
        [DllImport(ImportSO, CharSet = charSet, CallingConvention = CallingConvention.Cdecl, EntryPoint = "HN3508_SDKUnload")]
        private static extern int HN3508_SDKUnload_Linux(IntPtr scanner);

        /// <summary>
        /// Forwards the path unchanged. An empty or null Path reaches the library as an empty
        /// string or a null pointer.
        /// </summary>
        public int HN3508_SDKInit(string Path)
        {
            return HN3508_SDKInit_Linux(Path);
        }
        /// <summary>
        /// ref passes the address of the caller's IntPtr, so the native side can write a different
        /// handle back. After the call, the variable holds whatever it left there, and that value
        /// is what later reaches HN3508_GetProcess and HN3508_SDKUnload.
        /// </summary>
        public int HN3508_SDKUpdateFirmware(ref IntPtr scanner)
        {
            return HN3508_SDKUpdateFirmware_Linux(ref scanner);
        }

        /// <summary>
        /// Progress 0..100, or a negative status (-100..-106) when the update failed.
        /// </summary>
        public int HN3508_GetProcess(IntPtr scanner)
        {
            // A poller can treat 0 through 100 as progress and anything below 0 as failure. For
            // example, a reading of 37 means keep polling, and -101 means stop and report the
            // error.
            return HN3508_GetProcess_Linux(scanner);
        }
        /// <summary>
        /// The last call of the update sequence. Its int is returned unchanged, and nothing here
        /// resets the handle.
        /// </summary>
        public int HN3508_SDKUnload(IntPtr scanner)
        {
            return HN3508_SDKUnload_Linux(scanner);
        }
    }
}
