/*
 * Turns named scanner settings into calls on one shared ScannerSettings.ScannerSetting wrapper. It
 * also reads a connected scanner's current settings back into the same name/value form, lists
 * connected serial-port scanners by matching their serial numbers against an XML catalogue, and
 * builds the raw bytes for a printed setting barcode. ScannerInvoke and GetBarcodeData both parse
 * CommandItem.Name into CommandItemType, then read Value as an integer, a bool or pipe-separated
 * parts. GetAllScannerSetting fixes the call order: open by description string, mute code sound,
 * query item by item, unmute, close. Every method logs through the LogHelper that the constructor
 * initialises.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using BradeRia.Models;
using static BradeRia.Helpers.ScannerSettings.ScannerSetting;
using SkiaSharp;

namespace BradeRia.Helpers
{
    /// <summary>
    /// 扫描器设置相关
    /// </summary>
    public class ScannerHelper
    {
        #region 委托定义
        /// <summary>
        /// These three signatures are the only callback shapes MyCallbacks uses: one flag, one
        /// integer code, or two integers. Changing a signature here changes what every field of
        /// that type receives from native code.
        /// </summary>
        public delegate void CallbackDelegateBool(bool result);
        public delegate void CallbackDelegateInt(int result);
        public delegate void CallbackDelegateIntInt(int result1, int result2);
        #endregion
        /// <summary>
        /// What a setter answers; ScannerInvoke's default also counts as ACK.
        /// </summary>
        public enum ScannerResult
        {
            /// <summary>
            /// ScannerInvoke returns this same value, 1, for command types that have no case. A
            /// result of 1 on its own therefore does not show that any setter ran.
            /// </summary>
            ACK = 1
        }
        #region 结构体MyCallbacks
        /// <summary>
        /// Sequential layout keeps the fields in declared order, and that is the order a native
        /// reader of this struct sees, so reordering or inserting a field shifts every later
        /// pointer. Delegates marshalled as function pointers are not kept alive by the marshaller.
        /// The managed delegate objects must stay referenced for as long as native code may call
        /// them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct MyCallbacks
        {
            /// <summary>
            /// Each field crosses as an unmanaged function pointer. Ten fields take two ints,
            /// EnableStartCallback and LightOnOffCallback take a bool, and ShowErrCodeMsgCallback
            /// takes a single int.
            /// </summary>
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public CallbackDelegateIntInt BurnProcessCallback;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public CallbackDelegateIntInt BurnErrorCallback;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public CallbackDelegateIntInt BurnOverCallback;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public CallbackDelegateIntInt UpdateTipInfoCallback;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public CallbackDelegateIntInt MessageBoxCallback;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public CallbackDelegateIntInt UpdateDeviceInfoCallback;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public CallbackDelegateBool EnableStartCallback;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public CallbackDelegateBool LightOnOffCallback;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public CallbackDelegateIntInt FesInCallback;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public CallbackDelegateIntInt FelInCallback;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public CallbackDelegateIntInt UpdateResultInfoCallback;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public CallbackDelegateIntInt CleanResultInfoCallback;
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public CallbackDelegateInt ShowErrCodeMsgCallback;
        }
        #endregion
        /// <summary>
        /// 扫描器设置
        /// </summary>
        private readonly ScannerSettings.ScannerSetting ScannerSetting;
        /// <summary>
        /// Exposed publicly. The constructor calls Init on it before any method can run, so every
        /// WriteDebug call in this class writes under the folder, name and extension chosen there.
        /// </summary>
        public readonly LogHelper _logHelper;
        /// <summary>
        /// Used only by GetOnlineDevice, which deserialises the device catalogue through it on
        /// every call.
        /// </summary>
        readonly XmlDataService XmlDataService;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="scanner"></param>
        /// <param name="xmlDataService"></param>
        /// <param name="logHelper"></param>
        public ScannerHelper(ScannerSettings.ScannerSetting scanner, XmlDataService xmlDataService, LogHelper logHelper)
        {
            _logHelper = logHelper;
            ScannerSetting = scanner;
            XmlDataService = xmlDataService;

            // Path.Combine with an empty first part returns the second part unchanged. The log
            // folder is therefore the relative path Logs\Scanner, resolved against the process's
            // current directory, with a literal Windows backslash as separator.
            _logHelper.Init(Path.Combine("", "Logs\\Scanner"), "ScannerHelper", ".log");
        }

        /// <summary>
        /// 扫描器设置调用
        /// </summary>
        /// <param name="Command"></param>
        /// <returns></returns>
        public int ScannerInvoke(DeviceSettingDto.CommandItem Command)
        {
            // Name must be a CommandItemType member name, matched case-sensitively, or a numeric
            // string. Any other text makes Enum.Parse throw ArgumentException, and a null Name
            // throws ArgumentNullException. Each case below parses Value inside the log message
            // first and then parses it again for the setter, so a malformed Value throws during
            // logging and no setter is reached.
            if (Enum.Parse(typeof(DeviceSettingDto.CommandItemType), Command.Name) is DeviceSettingDto.CommandItemType commandItemType)
            {
                switch (commandItemType)
                {
                    // _INTERF packs two kinds of request into one value. The exact strings "6",
                    // "7" and "8" switch a specific mode on with true, and any other value is a
                    // host-mode number. For example "6" calls SetHIDStorageMode(true) and "2"
                    // calls SetHostMode(2). "abc" throws FormatException from int.Parse inside the
                    // log message before SetHostMode runs.
                    case DeviceSettingDto.CommandItemType._INTERF:
                        // These are exact string comparisons, so " 6" or "06" skip all three
                        // branches. They reach the last branch, where int.Parse accepts leading
                        // whitespace and leading zeros, and end up as SetHostMode(6) rather than
                        // SetHIDStorageMode(true).
                        if (Command.Value == "6")
                        {
                            _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n SetHIDStorageMode(true)");
                            return ScannerSetting.SetHIDStorageMode(true);
                        }
                        else if (Command.Value == "7")
                        {
                            _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n SetHIDAutoStorageMode(true)");
                            return ScannerSetting.SetHIDAutoStorageMode(true);
                        }
                        else if (Command.Value == "8")
                        {
                            _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n SetGATTMode(true)");
                            return ScannerSetting.SetGATTMode(true);
                        }
                        else
                        {
                            _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetHostMode({int.Parse(Command.Value)})");
                            return ScannerSetting.SetHostMode(int.Parse(Command.Value));
                        }
                    // From here on, each case sends Value through int.Parse or bool.Parse to one
                    // setter and returns that setter's int result unchanged. int.Parse rejects
                    // empty text, null and decimals like "1.5". bool.Parse accepts only "True" or
                    // "False", in any letter case and with surrounding whitespace. A bool setting
                    // stored as "1" or "0" therefore throws FormatException.
                    case DeviceSettingDto.CommandItemType._232BAD:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetRS232BaudRate({int.Parse(Command.Value)})");
                        return ScannerSetting.SetRS232BaudRate(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._232PAR:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetVirtualSerialChecksum({int.Parse(Command.Value)})");
                        return ScannerSetting.SetVirtualSerialChecksum(int.Parse(Command.Value));
                    // The baud-rate setters receive the integer exactly as written, for example
                    // "115200" becomes 115200. No range or table check happens here, so whether a
                    // value is accepted is decided by the setter.
                    case DeviceSettingDto.CommandItemType._BBAD:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetBluetoothBaudRate({int.Parse(Command.Value)})");
                        return ScannerSetting.SetBluetoothBaudRate(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._KBWCTY:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetNationalKeyboardLayout({int.Parse(Command.Value)})");
                        return ScannerSetting.SetNationalKeyboardLayout(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._KBWFKM:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetControlCharacterOutput({int.Parse(Command.Value)})");
                        return ScannerSetting.SetControlCharacterOutput(int.Parse(Command.Value));
                    // The keyboard delay and the other numeric settings below are forwarded
                    // without bounds checks. An out-of-range number reaches the setter, and its
                    // int result is the only feedback the caller gets.
                    case DeviceSettingDto.CommandItemType._KBWDLY:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetOutputCharacterDelayTime({int.Parse(Command.Value)})");
                        return ScannerSetting.SetOutputCharacterDelayTime(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._KBWCAS:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetToggleCaseFunction({int.Parse(Command.Value)})");
                        return ScannerSetting.SetToggleCaseFunction(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._SCNMOD:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetTriggerMode({int.Parse(Command.Value)})");
                        return ScannerSetting.SetTriggerMode(int.Parse(Command.Value));
                    // _ORTSET and _RRDDUR pass the integer on as stored. Values produced by
                    // GetAllScannerSetting carry two appended zeros, so a reported 30 arrives here
                    // as 3000 and is handed to the setter as 3000.
                    case DeviceSettingDto.CommandItemType._ORTSET:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetDecodeTimeOut({int.Parse(Command.Value)})");
                        return ScannerSetting.SetDecodeTimeOut(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._RRDDUR:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetMultiTimeOut({int.Parse(Command.Value)})");
                        return ScannerSetting.SetMultiTimeOut(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._SENLVL:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetReactionSensitivity({int.Parse(Command.Value)})");
                        return ScannerSetting.SetReactionSensitivity(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._NOMR:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetScanMulti({int.Parse(Command.Value)})");
                        return ScannerSetting.SetScanMulti(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._MSFRAR:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetMultiSensitivity({int.Parse(Command.Value)})");
                        return ScannerSetting.SetMultiSensitivity(int.Parse(Command.Value));
                    // _CENTERAIM is the first bool-valued case. Here "true" and "TRUE" both parse
                    // as true, whereas GetBarcodeData compares Value with "True" and "False"
                    // exactly, so only the capitalised form works in both places.
                    case DeviceSettingDto.CommandItemType._CENTERAIM:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetAimAtPrasing({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetAimAtPrasing(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._SCREENSCAN:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetScreenScanning({int.Parse(Command.Value)})");
                        return ScannerSetting.SetScreenScanning(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._BSSSWV:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetBluetoothAutomSense({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetBluetoothAutomSense(bool.Parse(Command.Value));
                    // _PWBENA and _GRBENA share one case and one setter, SetBuzzerEnable, with an
                    // integer value. The setter is not told which of the two types arrived.
                    case DeviceSettingDto.CommandItemType._PWBENA:
                    case DeviceSettingDto.CommandItemType._GRBENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetBuzzerEnable({int.Parse(Command.Value)})");
                        return ScannerSetting.SetBuzzerEnable(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._GRBVOL:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetBuzzerVolume({int.Parse(Command.Value)})");
                        return ScannerSetting.SetBuzzerVolume(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._GRBVLL:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetBuzzerTone({int.Parse(Command.Value)})");
                        return ScannerSetting.SetBuzzerTone(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._FILLLIGHT:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetLEDLevel({int.Parse(Command.Value)})");
                        return ScannerSetting.SetLEDLevel(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._FILLLIGHTCOLOR:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetLEDColor({int.Parse(Command.Value)})");
                        return ScannerSetting.SetLEDColor(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._AMLENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetSighting({int.Parse(Command.Value)})");
                        return ScannerSetting.SetSighting(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._GRVENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetVibrator({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetVibrator(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._HANGTIME:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetDeviceHangupTime({int.Parse(Command.Value)})");
                        return ScannerSetting.SetDeviceHangupTime(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._ALLENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetReadAllBarcodes({bool.Parse(Command.Value)})");
                        ScannerSetting.SetReadAllBarcodes(bool.Parse(Command.Value));
                        return ScannerSetting.SetReadAllBarcodes(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._ALLINV:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetOneDimensionalInverseCode({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetOneDimensionalInverseCode(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._ALL1DC:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetBarcode({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetBarcode(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._ALL2DC:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetQRcode({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetQRcode(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._UPAENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUPC_A({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUPC_A(bool.Parse(Command.Value));
                    // Every ...CHK case (UPC-A, UPC-E, Code 11, Code 39, MSI, Interleaved and
                    // Matrix 2 of 5) takes an integer mode through int.Parse, while the ...ENA
                    // enable cases next to them take a bool.
                    case DeviceSettingDto.CommandItemType._UPACHK:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUPC_ACheckBit({int.Parse(Command.Value)})");
                        return ScannerSetting.SetUPC_ACheckBit(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._UPAAD2:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUPC_ATowExtensionCodes({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUPC_ATowExtensionCodes(bool.Parse(Command.Value));
                    // Each _MH...AD2OF5 type maps to the matching ...2_5DigitsRequired setter and
                    // takes a bool. The plain ...AD2 and ...AD5 types are separate bool switches
                    // handled by their own cases.
                    case DeviceSettingDto.CommandItemType._MHUPAAD2OF5:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUPC_A2_5DigitsRequired({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUPC_A2_5DigitsRequired(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._UPAAD5:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUPC_AFiveExtensionCodes({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUPC_AFiveExtensionCodes(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._UPAPRE:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUPC_APreamble({int.Parse(Command.Value)})");
                        return ScannerSetting.SetUPC_APreamble(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._UPEENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUPC_E({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUPC_E(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._UPECHK:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUPC_ECheckBit({int.Parse(Command.Value)})");
                        return ScannerSetting.SetUPC_ECheckBit(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._UPEAD2:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUPC_ETowExtensionCodes({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUPC_ETowExtensionCodes(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._MHUPEAD2OF5:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUPC_E2_5DigitsRequired({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUPC_E2_5DigitsRequired(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._UPEAD5:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUPC_EFiveExtensionCodes({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUPC_EFiveExtensionCodes(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._UPEPRE:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUPC_EPreamble({int.Parse(Command.Value)})");
                        return ScannerSetting.SetUPC_EPreamble(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._UPETOUPCA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetConvertUPC_ETo_A({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetConvertUPC_ETo_A(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._E13ENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetEAN_13({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetEAN_13(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._E13AD2:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetEAN_13TowExtensionCodes({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetEAN_13TowExtensionCodes(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._MHE13AD2OF5:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetEAN_13DigitsRequired2_5({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetEAN_13DigitsRequired2_5(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._E13AD5:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetEAN_13FiveExtensionCodes({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetEAN_13FiveExtensionCodes(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._EA8ENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetEAN_8({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetEAN_8(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._EA8AD2:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetEAN_8TowExtensionCodes({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetEAN_8TowExtensionCodes(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._MHEA8AD2OF5:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetEAN_8DigitsRequired2_5({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetEAN_8DigitsRequired2_5(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._EA8AD5:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetEAN_8FiveExtensionCodes({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetEAN_8FiveExtensionCodes(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._EA8EXP:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetConvertEAN_8ToEAN_13({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetConvertEAN_8ToEAN_13(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._ISBENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetISBN({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetISBN(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._ISBT10:
                        // _ISBT10 is read as an integer format selector rather than a bool, even
                        // though its neighbours _ISBENA and _ISSENA are bool switches.
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetISBNFormat({int.Parse(Command.Value)})");
                        return ScannerSetting.SetISBNFormat(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._ISSENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetISSN({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetISSN(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._C11ENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCode11({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetCode11(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._C11CHK:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCode11CheckBit({int.Parse(Command.Value)})");
                        return ScannerSetting.SetCode11CheckBit(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._C11TCK:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCode11TransmitCheckBit({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetCode11TransmitCheckBit(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._128ENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCode128({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetCode128(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._128FNC4:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCode128FNC4({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetCode128FNC4(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._128FNC1:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCode128FNC1({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetCode128FNC1(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._C39ENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCode39({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetCode39(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._C39CHK:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCode39CheckBit({int.Parse(Command.Value)})");
                        return ScannerSetting.SetCode39CheckBit(int.Parse(Command.Value));
                    // Transmit-check settings are not uniform. _C39PBT, _I25TPB and _M25TPB take
                    // an integer, while _C11TCK and _MSITCK take a bool, so the stored Value must
                    // be a number or "True"/"False" to match each type.
                    case DeviceSettingDto.CommandItemType._C39PBT:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCode39TransmitCheckBit({int.Parse(Command.Value)})");
                        return ScannerSetting.SetCode39TransmitCheckBit(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._C39ASC:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCode39FullASCIIConversion({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetCode39FullASCIIConversion(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._C39E32:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCode39ToCode32({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetCode39ToCode32(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._C39S32:
                        // This log line writes Value as received instead of a parsed bool. An
                        // invalid Value is therefore caught by bool.Parse in the setter call
                        // rather than while building the log text.
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCode32Prefix({Command.Value})");
                        return ScannerSetting.SetCode32Prefix(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._C93ENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCode93({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetCode93(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._IBTENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetISBT128({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetISBT128(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._GS1ENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetGS1_128({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetGS1_128(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._GS1UCCEAN:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUCC_EANImitateGS1_128({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUCC_EANImitateGS1_128(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._CBAENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCodabar({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetCodabar(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._CBACLS:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCodabarCLSIEditing({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetCodabarCLSIEditing(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._CBANOTIS:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCodabarNOTISEditing({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetCodabarNOTISEditing(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._MSIENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetMSI({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetMSI(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._MSICHK:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetMSICheckBit({int.Parse(Command.Value)})");
                        return ScannerSetting.SetMSICheckBit(int.Parse(Command.Value));
                    // _MSICDA selects an MSI check-digit algorithm by integer and is separate from
                    // _MSICHK. Both go through int.Parse, and GetAllScannerSetting reads both with
                    // GetIntCommandItem.
                    case DeviceSettingDto.CommandItemType._MSICDA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetMSICheckBitAlgorithm({int.Parse(Command.Value)})");
                        return ScannerSetting.SetMSICheckBitAlgorithm(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._MSITCK:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetMSITransmitCheckBit({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetMSITransmitCheckBit(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._I25ENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetInterleaved2Of5({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetInterleaved2Of5(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._I25CHK:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetInterleaved2Of5CheckBit({int.Parse(Command.Value)})");
                        return ScannerSetting.SetInterleaved2Of5CheckBit(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._I25TPB:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetInterleaved2Of5TransmitCheckBit({int.Parse(Command.Value)})");
                        return ScannerSetting.SetInterleaved2Of5TransmitCheckBit(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._M25ENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetMatrix2Of5({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetMatrix2Of5(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._M25CHK:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetMatrix2Of5CheckBit({int.Parse(Command.Value)})");
                        return ScannerSetting.SetMatrix2Of5CheckBit(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._M25TPB:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetMatrix2Of5TransmitCheckBit({int.Parse(Command.Value)})");
                        return ScannerSetting.SetMatrix2Of5TransmitCheckBit(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._L25ENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetIndustrial2Of5({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetIndustrial2Of5(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._S25ENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetStandard2Of5({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetStandard2Of5(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._RSSENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetGS1Databar({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetGS1Databar(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._RSSTAI:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetConvertGS1DataBarToUPC_EAN({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetConvertGS1DataBarToUPC_EAN(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._RSSE14:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetGS1DataBarLimitedExpanded({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetGS1DataBarLimitedExpanded(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._RSSENE:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetGS1Expandend({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetGS1Expandend(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._PDFENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetPDF417({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetPDF417(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._MPDENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetMicroPDF417({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetMicroPDF417(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._QRCENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetQRCode({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetQRCode(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._QRCINV:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetQRCodeInverse({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetQRCodeInverse(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._QRCMINV:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetMicroQRCodeInverse({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetMicroQRCodeInverse(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._QRCMCR:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetMicroQRCode({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetMicroQRCode(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._DMCENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetDataMatrix({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetDataMatrix(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._DMCDOU:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetDataMatrixMirrorImages({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetDataMatrixMirrorImages(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._DMCINV:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetDataMatrixInverse({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetDataMatrixInverse(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._AZTENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetAztecCode({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetAztecCode(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._AZTINV:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetAztecCodeInverse({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetAztecCodeInverse(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._HXENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetHanXin({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetHanXin(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._HXINV:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetHanXinInverse({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetHanXinInverse(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._MXCENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetMaxiCode({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetMaxiCode(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._GMCENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetGMCode({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetGMCode(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._PASENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetOCRPassport({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetOCRPassport(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._PASINV:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetOCRPassportInverse({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetOCRPassportInverse(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._PASANA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetOCRPassportTranslate({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetOCRPassportTranslate(bool.Parse(Command.Value));
                    // _PASANAINV here, and _RPFINV, _RMEINV and _RISBNINV below, all call
                    // SetOCRPassportInverse, the same setter as _PASINV. The setter receives only
                    // the bool, so through this method these types reach the device in the same
                    // way.
                    case DeviceSettingDto.CommandItemType._PASANAINV:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetOCRPassportInverse({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetOCRPassportInverse(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._RPFENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetPriceField({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetPriceField(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._RPFINV:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetOCRPassportInverse({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetOCRPassportInverse(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._RMEENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetMICR_E_13B({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetMICR_E_13B(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._RMEINV:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetOCRPassportInverse({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetOCRPassportInverse(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._RISBNENA:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetOCRISBN({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetOCRISBN(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._RISBNINV:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetOCRPassportInverse({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetOCRPassportInverse(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._USPOSTNET:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUSPostnet({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUSPostnet(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._USPLANET:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUSPlanet({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUSPlanet(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._UKPOSTAL:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUKPostal({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUKPostal(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._JAPANPOSTAL:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetJapanPostal({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetJapanPostal(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._AUSTRALIAPOSTAL:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetAustraliaPost({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetAustraliaPost(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._NKCPOSTAL:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetNetherlandsKIXCode({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetNetherlandsKIXCode(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._USPSPOSTAL:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUSPS4CB({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUSPS4CB(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._UPUPOSTAL:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUPUFICSPostal({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUPUFICSPostal(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._CHINAPOSTAL:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetChinaPost({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetChinaPost(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._KOREANPOSTAL:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetKoreanPost({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetKoreanPost(bool.Parse(Command.Value));
                    // _RCPC is a plain bool switch here. Its two-byte sub-code appears only when
                    // GetBarcodeData builds a barcode package.
                    case DeviceSettingDto.CommandItemType._RCPC:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCompositeCode({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetCompositeCode(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._ITFCB:
                        // _ITFCB accepts an empty or null Value and sends 1 in that case. Any
                        // other text must be an integer. The same expression is evaluated once for
                        // the log and once for the setter.
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetITFCropBits({(!string.IsNullOrEmpty(Command.Value) ? int.Parse(Command.Value) : 1)})");
                        return ScannerSetting.SetITFCropBits(!string.IsNullOrEmpty(Command.Value) ? int.Parse(Command.Value) : 1);
                    case DeviceSettingDto.CommandItemType._DMTOENTER:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetDMCodeHorizontalBarToEnter({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetDMCodeHorizontalBarToEnter(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._GTSC:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCodeGroupSignToBlank({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetCodeGroupSignToBlank(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._ST29F:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCodeGroupSignTo29F({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetCodeGroupSignTo29F(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._TOTAB:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetTowSignToTab({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetTowSignToTab(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._HIDLCCF:
                        // _HIDLCCF expects "type|hex". The text before the first pipe is an int
                        // type. Unless Value ends with a pipe, the second part is read by
                        // Convert.ToByte with base 16, which accepts an optional 0x prefix.
                        // "2|0x0D" and "2|0D" both give (2, 0x0D), and "2|" gives (2, 0x00). A
                        // value with no pipe throws because the second part is indexed, and an
                        // empty value throws at Value[^1].
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetHIDLeadingControlCharacterForm({int.Parse(Command.Value.Split("|")[0])},{(Command.Value[^1] != '|' ? Convert.ToByte(Command.Value.Split("|")[1], 16) : (byte)0x00)})");
                        return ScannerSetting.SetHIDLeadingControlCharacterForm(int.Parse(Command.Value.Split("|")[0]), Command.Value[^1] != '|' ? Convert.ToByte(Command.Value.Split("|")[1], 16) : (byte)0x00);
                    case DeviceSettingDto.CommandItemType._HIDPLCCF:
                        // _HIDPLCCF follows the same "type|hex" rules as _HIDLCCF, including the
                        // 0x00 data byte for a trailing pipe. It differs only in the setter it
                        // calls.
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetHIDPostControlCharacterForm({int.Parse(Command.Value.Split("|")[0])},{(Command.Value[^1] != '|' ? Convert.ToByte(Command.Value.Split("|")[1], 16) : (byte)0x00)})");
                        return ScannerSetting.SetHIDPostControlCharacterForm(int.Parse(Command.Value.Split("|")[0]), Command.Value[^1] != '|' ? Convert.ToByte(Command.Value.Split("|")[1], 16) : (byte)0x00);
                    case DeviceSettingDto.CommandItemType._GBDFASR:
                        // _GBDFASR expects "start|end", and a blank side becomes 0. "|" gives (0,
                        // 0), "3|" gives (3, 0), "|5" gives (0, 5) and "3|5" gives (3, 5). Value
                        // must contain a pipe whenever its last character is not one, or indexing
                        // the second part throws.
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetGetSpecifiedRangeBarcodeData({(Command.Value[0] != '|' ? int.Parse(Command.Value.Split("|")[0]) : 0)},{(Command.Value[^1] != '|' ? int.Parse(Command.Value.Split("|")[1]) : 0)})");
                        return ScannerSetting.SetGetSpecifiedRangeBarcodeData(Command.Value[0] != '|' ? int.Parse(Command.Value.Split("|")[0]) : 0, Command.Value[^1] != '|' ? int.Parse(Command.Value.Split("|")[1]) : 0);
                    case DeviceSettingDto.CommandItemType._BBRF:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetBrazilianBarcodeRuleFill({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetBrazilianBarcodeRuleFill(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._RODB:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetReadOnlyNumericBarcodes({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetReadOnlyNumericBarcodes(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._EAN13CTLB:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetEAN_13_Trim_Last_Position({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetEAN_13_Trim_Last_Position(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._EAN8CTLB:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetEAN_8_Trim_Last_Position({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetEAN_8_Trim_Last_Position(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._CCAOIVCF:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetControlCharacterVisibleOutput({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetControlCharacterVisibleOutput(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._BDACS:
                        // _BDACS expects two "hex|hex" pairs joined by a comma, giving four bytes
                        // in order. Any blank side becomes 0xff. For example "0x41|0x42,|" gives
                        // 0x41, 0x42, 0xff, 0xff, and "|,|" gives four 0xff bytes. Each half must
                        // be non-empty and the comma must be present, or an index throws.
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetAnyCharacterReplacement({(Command.Value.Split(',')[0][0] != '|' ? Convert.ToByte(Command.Value.Split(',')[0].Split('|')[0], 16) : (byte)0xff)},{(Command.Value.Split(',')[0][Command.Value.Split(',')[0].Length - 1] != '|' ? Convert.ToByte(Command.Value.Split(',')[0].Split('|')[1], 16) : (byte)0xff)},{(Command.Value.Split(',')[1][0] != '|' ? Convert.ToByte(Command.Value.Split(',')[1].Split('|')[0], 16) : (byte)0xff)},{(Command.Value.Split(',')[1][Command.Value.Split(',')[1].Length - 1] != '|' ? Convert.ToByte(Command.Value.Split(',')[1].Split('|')[1], 16) : (byte)0xff)})");
                        return ScannerSetting.SetAnyCharacterReplacement(Command.Value.Split(',')[0][0] != '|' ? Convert.ToByte(Command.Value.Split(',')[0].Split('|')[0], 16) : (byte)0xff, Command.Value.Split(',')[0][Command.Value.Split(',')[0].Length - 1] != '|' ? Convert.ToByte(Command.Value.Split(',')[0].Split('|')[1], 16) : (byte)0xff, Command.Value.Split(',')[1][0] != '|' ? Convert.ToByte(Command.Value.Split(',')[1].Split('|')[0], 16) : (byte)0xff, Command.Value.Split(',')[1][Command.Value.Split(',')[1].Length - 1] != '|' ? Convert.ToByte(Command.Value.Split(',')[1].Split('|')[1], 16) : (byte)0xff);
                    case DeviceSettingDto.CommandItemType._RZDATBOTB:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetRemoveBarcodeZeroData({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetRemoveBarcodeZeroData(bool.Parse(Command.Value));
                    // _RARSC sends an integer mode through SetRemoveOrReduceSpaces.
                    // GetAllScannerSetting reads it with GetIntCommandItem, so the read-back value
                    // is already a decimal string that int.Parse accepts.
                    case DeviceSettingDto.CommandItemType._RARSC:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetRemoveOrReduceSpaces({int.Parse(Command.Value)})");
                        return ScannerSetting.SetRemoveOrReduceSpaces(int.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._NOCBSB:
                        // _NOCBSB and _SNOCAB below accept an empty or null Value and send 0. Any
                        // other text must be an integer count.
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetSkipBarcodeHeadData({(!string.IsNullOrEmpty(Command.Value) ? int.Parse(Command.Value) : 0)})");
                        return ScannerSetting.SetSkipBarcodeHeadData(!string.IsNullOrEmpty(Command.Value) ? int.Parse(Command.Value) : 0);
                    case DeviceSettingDto.CommandItemType._SNOCAB:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetSkipBarcodeTailData({(!string.IsNullOrEmpty(Command.Value) ? int.Parse(Command.Value) : 0)})");
                        return ScannerSetting.SetSkipBarcodeTailData(!string.IsNullOrEmpty(Command.Value) ? int.Parse(Command.Value) : 0);
                    case DeviceSettingDto.CommandItemType._ICD:
                        // _ICD expects "hex|int". A blank hex side sends 0x00, and the integer
                        // part after the pipe is required. "0x01|1" gives (0x01, 1) and "|4" gives
                        // (0x00, 4). A value without a pipe throws at the second index.
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetInsertCharacter({(Command.Value[0] != '|' ? Convert.ToByte(Command.Value.Split("|")[0], 16) : (byte)0x00)},{int.Parse(Command.Value.Split("|")[1])})");
                        return ScannerSetting.SetInsertCharacter(Command.Value[0] != '|' ? Convert.ToByte(Command.Value.Split("|")[0], 16) : (byte)0x00, int.Parse(Command.Value.Split("|")[1]));
                    case DeviceSettingDto.CommandItemType._IUDID:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetInterceptUDIData({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetInterceptUDIData(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._UDIFO:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUDIDataFormat({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUDIDataFormat(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._UDICO:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetInterceptAndOutputUDI({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetInterceptAndOutputUDI(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._UDIFDO:
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetUDIFullDataOutput({bool.Parse(Command.Value)})");
                        return ScannerSetting.SetUDIFullDataOutput(bool.Parse(Command.Value));
                    case DeviceSettingDto.CommandItemType._CPRENA:
                        // _CPRENA expects "hex|hex", and a blank side becomes 0x00. "0x0D|" gives
                        // (0x0D, 0x00) and "|0x0A" gives (0x00, 0x0A). With a null Value the
                        // null-conditional comparisons are false and Convert.ToByte(null, 16)
                        // returns 0, so the result is (0x00, 0x00). An empty string throws when
                        // its first character is indexed.
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCodeDataPrefix({(Command.Value?[0] == '|' ? (byte)0x00 : Convert.ToByte(Command.Value?.Split("|")[0], 16))},{(Command.Value?[^1] == '|' ? (byte)0x00 : Convert.ToByte(Command.Value?.Split("|")[1], 16))})");
                        return ScannerSetting.SetCodeDataPrefix(Command.Value?[0] == '|' ? (byte)0x00 : Convert.ToByte(Command.Value?.Split("|")[0], 16), Command.Value?[^1] == '|' ? (byte)0x00 : Convert.ToByte(Command.Value?.Split("|")[1], 16));
                    case DeviceSettingDto.CommandItemType._CSUENA:
                        // _CSUENA follows the _CPRENA rules, including the (0x00, 0x00) result for
                        // a null Value, and calls the suffix setter instead of the prefix setter.
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCodeDataSuffix({(Command.Value?[0] == '|' ? (byte)0x00 : Convert.ToByte(Command.Value?.Split("|")[0], 16))},{(Command.Value?[^1] == '|' ? (byte)0x00 : Convert.ToByte(Command.Value?.Split("|")[1], 16))})");
                        return ScannerSetting.SetCodeDataSuffix(Command.Value?[0] == '|' ? (byte)0x00 : Convert.ToByte(Command.Value?.Split("|")[0], 16), Command.Value?[^1] == '|' ? (byte)0x00 : Convert.ToByte(Command.Value?.Split("|")[1], 16));
                    case DeviceSettingDto.CommandItemType._TSUENA:
                        // _TSUENA is a single integer choice. GetAllScannerSetting reads it with
                        // GetIntCommandItem, so the stored form is a decimal string.
                        _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n 设置SetCodeDataEndSuffix({int.Parse(Command.Value)})");
                        return ScannerSetting.SetCodeDataEndSuffix(int.Parse(Command.Value));
                    // Any type without a case here returns ACK and nothing is sent.
                    default: return (int)ScannerResult.ACK;
                }
            }
            else
            {
                return (int)ScannerResult.ACK;
            }
        }

        /// <summary>
        /// 获取所有扫描器设置
        /// </summary>
        /// <param name="name"></param>
        /// <param name="com"></param>
        /// <returns></returns>
        public async Task<DeviceSettingDto.CommandSetting> GetAllScannerSetting(string name, string com)
        {
            // The returned object is built fresh on each call. Its Items list is created further
            // down, just before the reads, and nothing from an earlier call is reused.
            DeviceSettingDto.CommandSetting CommandSetting = new();
            // Skip(3) drops the first three characters of the port name, so "COM12" becomes "12".
            // With name "X" the description reads protocol=virtual serial
            // port,model=X,serialport=12,baudrate=9600. The baud rate is fixed in this string and
            // does not depend on the _232BAD value read later.
            string desc = $"protocol=virtual serial port,model={name},serialport={new string(com.Skip(3).ToArray())},baudrate=9600";
            // Each step is followed by a fixed 500 ms pause through Task.Delay(500).Wait(). These
            // steps run before the first await, so the pauses block the thread that called the
            // method.
            ScannerSetting.OpenScanner(desc);
            Task.Delay(500).Wait();
            // Code sound is switched off before the reads and back on near the end of the method.
            // Keep the two calls paired when adding steps, and keep any new reads between them.
            ScannerSetting.SetCodeSound(false);
            Task.Delay(500).Wait();
            //开始读取当前扫描器所有设置
            CommandSetting.DeviceType = name;
            // Items is filled only inside the Task.Run below and read only after that task has
            // been awaited. The order of entries therefore matches the order of the calls.
            CommandSetting.Items = [];
            //使用线程池，获取读取
            await Task.Run(() =>
            {
                // The whole read sequence is one thread-pool work item, so the items are queried
                // strictly one after another in the listed order. Each Get...CommandItem call
                // issues one synchronous QueryCommandSetting on the shared wrapper.
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._INTERF));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._232BAD));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._232PAR));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._BBAD));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._KBWCTY));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._KBWFKM));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._KBWCAS));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._KBWDLY));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._SCNMOD));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._NOMR));
                // Both values are stored with two zeros appended, so a reported 30 becomes "3000".
                // When the barcode data is built, _ORTSET and _RRDDUR divide their value by 100, so
                // "3000" goes back to the byte 30.
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._MSFRAR));
                // The helper chosen per type fixes the stored string form. GetBoolCommandItem
                // yields "True" or "False", and GetIntCommandItem yields a decimal string or null.
                // That string later feeds ScannerInvoke and GetBarcodeData, so switching helpers
                // for a type changes which of their parsers succeeds.
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._CENTERAIM));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._SCREENSCAN));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._BSSSWV));
                // If the int read returned no bytes, Value is null, and concatenating null with
                // "00" gives just "00". That item then reaches SetDecodeTimeOut, or
                // SetMultiTimeOut for _RRDDUR, as 0.
                var ortsetItem = GetIntCommandItem(DeviceSettingDto.CommandItemType._ORTSET); ortsetItem.Value += "00"; CommandSetting.Items.Add(ortsetItem);
                var rrddurItem = GetIntCommandItem(DeviceSettingDto.CommandItemType._RRDDUR); rrddurItem.Value += "00"; CommandSetting.Items.Add(rrddurItem);
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._SENLVL));
                // _PWBENA and _GRBENA are read as bools. GetBoolCommandItem maps the answers 2 and
                // 3 differently for these two types before turning the byte into "True" or
                // "False".
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._PWBENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._GRBENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._GRVENA));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._GRBVOL));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._GRBVLL));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._FILLLIGHT));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._FILLLIGHTCOLOR));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._AMLENA));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._HANGTIME));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._ALLENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._ALLINV));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._ALL1DC));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._ALL2DC));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._C11ENA));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._C11CHK));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._C11TCK));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._128ENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._128FNC1));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._128FNC4));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._C39ENA));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._C39CHK));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._C39PBT));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._C39ASC));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._C39E32));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._C39S32));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._C93ENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._IBTENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._GS1ENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._GS1UCCEAN));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._CBAENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._CBACLS));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._CBANOTIS));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._UPAENA));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._UPACHK));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._UPAAD2));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._MHUPAAD2OF5));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._UPAAD5));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._UPAPRE));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._UPEENA));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._UPECHK));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._UPEAD2));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._MHUPEAD2OF5));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._UPEAD5));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._UPEPRE));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._UPETOUPCA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._E13ENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._E13AD2));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._MHE13AD2OF5));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._E13AD5));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._EA8ENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._EA8AD2));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._MHEA8AD2OF5));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._EA8AD5));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._EA8EXP));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._ISBENA));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._ISBT10));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._ISSENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._I25ENA));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._I25CHK));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._I25TPB));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._M25ENA));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._M25CHK));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._M25TPB));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._L25ENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._S25ENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._MSIENA));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._MSICHK));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._MSICDA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._MSITCK));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._RSSENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._RSSTAI));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._RSSE14));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._RSSENE));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._PDFENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._MPDENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._QRCENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._QRCINV));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._QRCMINV));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._QRCMCR));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._DMCENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._DMCDOU));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._DMCINV));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._AZTENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._AZTINV));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._HXENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._HXINV));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._MXCENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._GMCENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._RISBNINV));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._RMEINV));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._RPFINV));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._PASANAINV));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._PASINV));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._RISBNENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._RMEENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._RPFENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._PASANA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._PASENA));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._USPOSTNET));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._USPLANET));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._UKPOSTAL));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._JAPANPOSTAL));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._AUSTRALIAPOSTAL));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._NKCPOSTAL));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._USPSPOSTAL));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._UPUPOSTAL));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._CHINAPOSTAL));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._KOREANPOSTAL));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._RCPC));
                // _CPRENA is not queried. It gets a fixed default "0x00|0x00", which ScannerInvoke
                // reads as prefix bytes (0x00, 0x00) because Convert.ToByte with base 16 accepts
                // the 0x prefix.
                CommandSetting.Items.Add(new() { Name = DeviceSettingDto.CommandItemType._CPRENA.ToString(), Value = "0x00|0x00" });
                // _ITFCB is read as an int. If no bytes come back its Value is null, and
                // ScannerInvoke's _ITFCB case turns a null or empty value into 1.
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._ITFCB));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._DMTOENTER));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._GTSC));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._ST29F));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._TOTAB));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._BBRF));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._RODB));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._EAN13CTLB));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._EAN8CTLB));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._CCAOIVCF));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._RZDATBOTB));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._NOCBSB));
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._SNOCAB));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._IUDID));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._UDIFO));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._UDICO));
                CommandSetting.Items.Add(GetBoolCommandItem(DeviceSettingDto.CommandItemType._UDIFDO));
                // _ICD gets a fixed default rather than a device read. ScannerInvoke parses
                // "0x01|1" as character byte 0x01 and integer 1.
                CommandSetting.Items.Add(new() { Name = DeviceSettingDto.CommandItemType._ICD.ToString(), Value = "0x01|1" });
                // _GBDFASR defaults to a lone pipe, which ScannerInvoke reads as range (0, 0)
                // because both its first and last characters are pipes.
                CommandSetting.Items.Add(new() { Name = DeviceSettingDto.CommandItemType._GBDFASR.ToString(), Value = "|" });
                // _CSUENA gets the same fixed "0x00|0x00" default as _CPRENA, parsed as suffix
                // bytes (0x00, 0x00).
                CommandSetting.Items.Add(new() { Name = DeviceSettingDto.CommandItemType._CSUENA.ToString(), Value = "0x00|0x00" });
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._TSUENA));
                // "0|" gives type 0 and, because the value ends with a pipe, data byte 0x00 in
                // ScannerInvoke. GetBarcodeData turns the same text into sub-code 0x01, then 0x01
                // and type 0, and adds no data byte.
                CommandSetting.Items.Add(new() { Name = DeviceSettingDto.CommandItemType._HIDLCCF.ToString(), Value = "0|" });
                CommandSetting.Items.Add(new() { Name = DeviceSettingDto.CommandItemType._HIDPLCCF.ToString(), Value = "0|" });
                CommandSetting.Items.Add(GetIntCommandItem(DeviceSettingDto.CommandItemType._RARSC));
                // "|,|" splits into two lone-pipe halves, so ScannerInvoke sends 0xff for all four
                // replacement bytes.
                CommandSetting.Items.Add(new() { Name = DeviceSettingDto.CommandItemType._BDACS.ToString(), Value = "|,|" });
            });
            // The same 500 ms pauses surround the restore steps. After the await these waits block
            // whichever thread continues the method. CloseScanner comes last, after code sound is
            // back on.
            Task.Delay(500).Wait();
            ScannerSetting.SetCodeSound(true);
            Task.Delay(500).Wait();
            ScannerSetting.CloseScanner();
            return CommandSetting;
        }

        /// <summary>
        /// 获取int类型选项
        /// </summary>
        /// <param name="commandItemType"></param>
        /// <returns></returns>
        public DeviceSettingDto.CommandItem GetIntCommandItem(DeviceSettingDto.CommandItemType commandItemType)
        {
            // Reads one setting into a fresh 16-byte buffer. OutParamDataCount reports how many
            // leading bytes the device filled, and only those bytes are used.
            int OutParamDataCount = 0;
            int length = 16;
            byte[] buffer = new byte[length];
            int query = ScannerSetting.QueryCommandSetting((int)commandItemType, length, buffer, ref OutParamDataCount);
            // Value stays null when the device reports zero bytes. Callers such as
            // GetAllScannerSetting pass that null on unchanged, apart from the two timeout items
            // that append "00".
            string? result = null;
            if (OutParamDataCount >= 1)
                result = $"{buffer.Take(OutParamDataCount).Aggregate(0, (v, b) => v << 8 | b)}";
            // The query's return code is only written to the log. The value is built from the byte
            // count alone, whatever that code was.
            _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n {commandItemType} 查询响应:{query} 接收到:{result} ");
            return new() { Name = commandItemType.ToString(), Value = result };
        }

        /// <summary>
        /// 获取bool类型参数
        /// </summary>
        /// <param name="commandItemType"></param>
        /// <returns></returns>
        public DeviceSettingDto.CommandItem GetBoolCommandItem(DeviceSettingDto.CommandItemType commandItemType)
        {
            int OutParamDataCount = 0;
            int length = 16;
            byte[] buffer = new byte[length];
            // A nonzero return code maps straight to "False". A failed read therefore looks the
            // same to callers as a setting that is switched off.
            int query = ScannerSetting.QueryCommandSetting((int)commandItemType, length, buffer, ref OutParamDataCount);
            if (query != 0)
            {
                return new() { Name = commandItemType.ToString(), Value = "False" };
            }
            // After a successful query the last returned byte decides the result, so a reply needs
            // at least one byte. A count of zero would index position -1 and throw.
            if (buffer[OutParamDataCount - 1] == 0)
            {
                // For the answers 0 and 1 the two buzzer types keep the byte as it is. The
                // branches below re-map only 2 and 3 for these types.
                if (commandItemType == DeviceSettingDto.CommandItemType._PWBENA)
                {
                    buffer[OutParamDataCount - 1] = 0;
                }
                else if (commandItemType == DeviceSettingDto.CommandItemType._GRBENA)
                {
                    buffer[OutParamDataCount - 1] = 0;
                }
            }
            else if (buffer[OutParamDataCount - 1] == 1)
            {
                if (commandItemType == DeviceSettingDto.CommandItemType._PWBENA)
                {
                    buffer[OutParamDataCount - 1] = 1;
                }
                else if (commandItemType == DeviceSettingDto.CommandItemType._GRBENA)
                {
                    buffer[OutParamDataCount - 1] = 1;
                }
            }
            else if (buffer[OutParamDataCount - 1] == 2)
            {
                // For _PWBENA and _GRBENA an answer of 2 is split between the two types: _PWBENA
                // becomes 0 ("False") and _GRBENA becomes 1 ("True"). Other types keep 2, which
                // later reads as "True".
                if (commandItemType == DeviceSettingDto.CommandItemType._PWBENA)
                {
                    buffer[OutParamDataCount - 1] = 0;
                }
                else if (commandItemType == DeviceSettingDto.CommandItemType._GRBENA)
                {
                    buffer[OutParamDataCount - 1] = 1;
                }
            }
            else if (buffer[OutParamDataCount - 1] == 3)
            {
                // An answer of 3 is split the other way: _PWBENA becomes 1 ("True") and _GRBENA
                // becomes 0 ("False"). Answers above 3 are left unchanged for every type.
                if (commandItemType == DeviceSettingDto.CommandItemType._PWBENA)
                {
                    buffer[OutParamDataCount - 1] = 1;
                }
                else if (commandItemType == DeviceSettingDto.CommandItemType._GRBENA)
                {
                    buffer[OutParamDataCount - 1] = 0;
                }
            }
            // The log shows the first buffer byte, while the returned value comes from the last
            // returned byte after the re-mapping above. For multi-byte answers the two can differ.
            _logHelper.WriteDebug("ScannerHelper", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n {commandItemType} 查询响应:{query} 接收到:{buffer[0]} ");
            // Any nonzero final byte reads as "True". An answer of 5 for an ordinary bool setting
            // becomes "True", and 2 or 3 for a type other than the two buzzer types does too.
            return new() { Name = commandItemType.ToString(), Value = buffer[OutParamDataCount - 1] == 0 ? "False" : "True" };
        }

        /// <summary>
        /// 获取在线设备
        /// </summary>
        /// <returns></returns>
        public List<DeviceDetails> GetOnlineDevice()
        {
            List<DeviceDetails> onlinedevice = [];
            // Up to 1024 bytes of port listing are accepted. OutParamDataCount says how many of
            // them the wrapper filled.
            int OutDataLen = 1024;
            byte[] OutData = new byte[OutDataLen];
            int OutParamDataCount = 0;
            ScannerSetting.GetSerialPortDevice(OutDataLen, OutData, ref OutParamDataCount);//获取已连接设备
            // With no bytes reported the method returns null rather than an empty list, so callers
            // must handle both null and an empty result.
            if (OutParamDataCount == 0)
                return null;
            // The reply bytes are turned into hex text by BufferHelper and the spaces are removed.
            // Each two-character pair is then parsed back into a byte, so the later steps depend
            // on that helper emitting plain hex-digit pairs.
            string hexString = BufferHelper.ByteToHEXString(OutData.Take(OutParamDataCount).ToArray()).Replace(" ", "");//获取16进制字符串
            byte[] bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            // Encoding.Default is the platform default encoding, which on .NET Core and later is
            // UTF-8.
            string asciiString = Encoding.Default.GetString(bytes);//转换成ASCII码 
            // Device records are separated by a double pipe. Empty entries, such as one after a
            // trailing separator, are skipped in the loop below.
            string[] devices = asciiString.Split("||");//拆分设备信息 
            // The catalogue is deserialised from an Avalonia resource URI (avares scheme) on every
            // call, so each port scan reads the XML again.
            DeviceRoot deviceInfos = XmlDataService.Deserialize<DeviceRoot>(new Uri("avares://DALNERIX Scan Product Software/Assets/Datas/devicesinfo.xml"));

            foreach (var item in devices)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    DeviceDetails deviceDetails = null;
                    // Each record is split on commas: the first field is taken as the port name,
                    // the second holds the serial number after a three-character prefix, and the
                    // third holds the version after a four-character prefix. For a record
                    // "COM3,abc20123456,wxyz1.0" the fields become "COM3", "20123456" and "1.0". A
                    // record with fewer than three fields throws when indexed.
                    string com = item.Split(',')[0];
                    string serialNumber = new(item.Split(',')[1].Skip(3).ToArray());
                    // By default the catalogue key is the first six characters of the serial
                    // number, for example "ABCDEF123" gives "ABCDEF". A shorter serial yields a
                    // shorter key.
                    var deviceKey = new string(serialNumber.Take(6).ToArray());
                    // The default key is replaced by a fixed catalogue key in three cases: an
                    // eight-character serial starting with '2', or a fourteen-character serial
                    // whose first eight characters match one of two fixed strings. For example
                    // "20123456" takes the first override.
                    if (serialNumber.Length == 8 && serialNumber[0] == '2')
                    {
                        deviceKey = "BR5200";
                    }
                    else if (serialNumber.Length == 14 && new string(serialNumber.Take(8).ToArray()) == "00000099")//XX通用型特殊处理
                    {
                        deviceKey = "BR5200";
                    }
                    else if (serialNumber.Length == 14 && new string(serialNumber.Take(8).ToArray()) == "00000098")
                    {
                        deviceKey = "EL3000";
                    }
                    var version = item.Split(',')[2].Skip(4).ToArray();
                    var newversion = new string(version);
                    // Every top-level catalogue entry is searched. Inside an entry the first child
                    // with a matching Key is used, and if several entries contain a match each one
                    // overwrites deviceDetails, so the last matching entry wins.
                    foreach (DeviceDetails child in deviceInfos.Devices)
                    {
                        DeviceDetails childInfo = child.ChildDevices.Where(t => t.Key == deviceKey).FirstOrDefault();
                        if (childInfo == null)
                            continue;
                        // The catalogue entry supplies the descriptive fields, while Version, SN
                        // and COM come from the live record. Two scanners of the same model
                        // therefore produce two separate entries.
                        deviceDetails = new DeviceDetails
                        {
                            Name = childInfo.Name,
                            Version = newversion,
                            SN = serialNumber,
                            COM = com,
                            Set = childInfo.Set,
                            Barcode = childInfo.Barcode,
                            Link = childInfo.Link,
                            FileName = childInfo.FileName,
                            Icon = childInfo.Icon,
                            Key = childInfo.Key,
                            LangId = childInfo.LangId,
                            Type = childInfo.Type,
                            Lua = childInfo.Lua,
                            FactoryDefault = childInfo.FactoryDefault
                        };
                    }

                    // A record whose key has no catalogue match produces no entry, so unknown
                    // devices are left out of the result silently.
                    if (deviceDetails != null)
                        onlinedevice.Add(deviceDetails);
                }
            }
            return onlinedevice;
        }

        /// <summary>
        /// 获取用于打实体条码的原始数据
        /// </summary>
        /// <param name="commandItem"></param>
        /// <returns></returns>
        public byte[] GetBarcodeData(DeviceSettingDto.CommandItem commandItem)
        {
            // Name must be a CommandItemType member name or Enum.Parse throws. The enum's numeric
            // value is what the wrapper receives as the command identifier.
            int commandItemType = (int)Enum.Parse(typeof(DeviceSettingDto.CommandItemType), commandItem.Name);

            #region 获取设备标识
            int OutDataLen = 1024;
            byte[] OutData = new byte[OutDataLen];
            int OutParamDataCount = 0;
            // The single-byte parameter array is the same for every type. Only the second reply
            // byte is kept. If the call writes fewer than two bytes, that byte is 0, since a new
            // byte array starts zeroed.
            ScannerSetting.GetBarCodeCmd(commandItemType, [0x30], OutDataLen, OutData, ref OutParamDataCount);
            // This byte becomes the sixth byte of the package, right after the five fixed prefix
            // bytes.
            var barcodeCommandType = OutData[1];
            #endregion

            #region 增加指令对应的type
            List<byte> data = [];
            // Types listed here add one or two fixed sub-code bytes before the value. Types absent
            // from the switch, such as _SENLVL or _ORTSET, add none, so their package holds only
            // the prefix, the command type and the value byte.
            switch ((DeviceSettingDto.CommandItemType)commandItemType)
            {
                case DeviceSettingDto.CommandItemType._BSSSWV:
                    data.Add(0x02);
                    break;
                case DeviceSettingDto.CommandItemType._FILLLIGHTCOLOR:
                    data.Add(0x05);
                    break;
                case DeviceSettingDto.CommandItemType._C11ENA:
                    data.Add(0x0E);
                    break;
                case DeviceSettingDto.CommandItemType._128ENA:
                    data.Add(0x08);
                    break;
                case DeviceSettingDto.CommandItemType._C39ENA:
                    data.Add(0x0B);
                    break;
                case DeviceSettingDto.CommandItemType._C39E32:
                    data.Add(0x31);
                    break;
                case DeviceSettingDto.CommandItemType._C93ENA:
                    data.Add(0x0D);
                    break;
                case DeviceSettingDto.CommandItemType._IBTENA:
                    data.Add(0x0A);
                    break;
                case DeviceSettingDto.CommandItemType._GS1ENA:
                    data.Add(0x09);
                    break;
                case DeviceSettingDto.CommandItemType._CBAENA:
                    data.Add(0x14);
                    break;
                case DeviceSettingDto.CommandItemType._UPAENA:
                    data.Add(0x01);
                    break;
                case DeviceSettingDto.CommandItemType._UPEENA:
                    data.Add(0x02);
                    break;
                case DeviceSettingDto.CommandItemType._UPETOUPCA:
                    data.Add(0x2C);
                    break;
                case DeviceSettingDto.CommandItemType._E13ENA:
                    data.Add(0x05);
                    break;
                case DeviceSettingDto.CommandItemType._EA8ENA:
                    data.Add(0x04);
                    break;
                case DeviceSettingDto.CommandItemType._EA8EXP:
                    data.Add(0x2E);
                    break;
                case DeviceSettingDto.CommandItemType._ISBENA:
                    data.Add(0x06);
                    break;
                case DeviceSettingDto.CommandItemType._ISSENA:
                    data.Add(0x07);
                    break;
                case DeviceSettingDto.CommandItemType._I25ENA:
                    data.Add(0x0F);
                    break;
                case DeviceSettingDto.CommandItemType._M25ENA:
                    data.Add(0x13);
                    break;
                case DeviceSettingDto.CommandItemType._L25ENA:
                    data.Add(0x41);
                    break;
                case DeviceSettingDto.CommandItemType._S25ENA:
                    data.Add(0x10);
                    break;
                case DeviceSettingDto.CommandItemType._MSIENA:
                    data.Add(0x15);
                    break;
                case DeviceSettingDto.CommandItemType._RSSENA:
                    data.Add(0x1E);
                    break;
                case DeviceSettingDto.CommandItemType._RSSTAI:
                    data.Add(0x33);
                    break;
                case DeviceSettingDto.CommandItemType._RSSE14:
                    data.Add(0x1F);
                    break;
                case DeviceSettingDto.CommandItemType._RSSENE:
                    data.Add(0x20);
                    break;
                case DeviceSettingDto.CommandItemType._PDFENA:
                    data.Add(0x24);
                    break;
                case DeviceSettingDto.CommandItemType._MPDENA:
                    data.Add(0x25);
                    break;
                case DeviceSettingDto.CommandItemType._QRCENA:
                    data.Add(0x28);
                    break;
                case DeviceSettingDto.CommandItemType._DMCENA:
                    data.Add(0x26);
                    break;
                case DeviceSettingDto.CommandItemType._AZTENA:
                    data.Add(0x2A);
                    break;
                case DeviceSettingDto.CommandItemType._HXENA:
                    data.Add(0x2B);
                    break;
                case DeviceSettingDto.CommandItemType._MXCENA:
                    data.Add(0x27);
                    break;
                case DeviceSettingDto.CommandItemType._GMCENA:
                    data.Add(0x42);
                    break;
                case DeviceSettingDto.CommandItemType._USPOSTNET:
                    data.Add(0x16);
                    break;
                case DeviceSettingDto.CommandItemType._USPLANET:
                    data.Add(0x17);
                    break;
                case DeviceSettingDto.CommandItemType._UKPOSTAL:
                    data.Add(0x18);
                    break;
                case DeviceSettingDto.CommandItemType._JAPANPOSTAL:
                    data.Add(0x19);
                    break;
                case DeviceSettingDto.CommandItemType._AUSTRALIAPOSTAL:
                    data.Add(0x1A);
                    break;
                case DeviceSettingDto.CommandItemType._NKCPOSTAL:
                    data.Add(0x1B);
                    break;
                case DeviceSettingDto.CommandItemType._USPSPOSTAL:
                    data.Add(0x1C);
                    break;
                case DeviceSettingDto.CommandItemType._UPUPOSTAL:
                    data.Add(0x1D);
                    break;
                case DeviceSettingDto.CommandItemType._CHINAPOSTAL:
                    data.Add(0x11);
                    break;
                case DeviceSettingDto.CommandItemType._KOREANPOSTAL:
                    data.Add(0x12);
                    break;
                case DeviceSettingDto.CommandItemType._DMTOENTER:
                    data.Add(0x01);
                    break;
                case DeviceSettingDto.CommandItemType._ST29F:
                    data.Add(0x06);
                    break;
                case DeviceSettingDto.CommandItemType._TOTAB:
                    data.Add(0x0A);
                    break;
                case DeviceSettingDto.CommandItemType._BBRF:
                    data.Add(0x03);
                    break;
                case DeviceSettingDto.CommandItemType._EAN13CTLB:
                    data.Add(0x01);
                    break;
                case DeviceSettingDto.CommandItemType._EAN8CTLB:
                    data.Add(0x02);
                    break;
                case DeviceSettingDto.CommandItemType._CCAOIVCF:
                    data.Add(0x05);
                    break;
                case DeviceSettingDto.CommandItemType._HIDLCCF:
                    data.Add(0x01);
                    break;
                case DeviceSettingDto.CommandItemType._HIDPLCCF:
                    data.Add(0x02);
                    break;
                case DeviceSettingDto.CommandItemType._CODESOUND:
                    data.Add(0x3B);
                    break;
                case DeviceSettingDto.CommandItemType._BDACS:
                    data.Add(0x0B);
                    break;
                case DeviceSettingDto.CommandItemType._BDACSREP:
                    data.Add(0x0C);
                    break;
                case DeviceSettingDto.CommandItemType._BDACS2SEL:
                    data.Add(0x0D);
                    break;
                case DeviceSettingDto.CommandItemType._BDACS2REP:
                    data.Add(0x0E);
                    break;
                // From here on most cases add a pair of bytes. For those types the value byte
                // lands at zero-based index 8 of the package instead of 7.
                case DeviceSettingDto.CommandItemType._RCPC:
                    data.Add(0x21);
                    data.Add(0x03);
                    break;
                case DeviceSettingDto.CommandItemType._GTSC:
                    data.Add(0x01);
                    data.Add(0x00);
                    break;
                case DeviceSettingDto.CommandItemType._RARSC:
                    data.Add(0x01);
                    data.Add(0x00);
                    break;
                case DeviceSettingDto.CommandItemType._QRCMCR:
                    data.Add(0x29);
                    break;
                case DeviceSettingDto.CommandItemType._ALLINV:
                    data.Add(0x04);
                    data.Add(0x4A);
                    break;
                case DeviceSettingDto.CommandItemType._C11CHK:
                    data.Add(0x00);
                    data.Add(0x34);
                    break;
                case DeviceSettingDto.CommandItemType._C11TCK:
                    data.Add(0x00);
                    data.Add(0x2F);
                    break;
                case DeviceSettingDto.CommandItemType._128FNC1:
                    data.Add(0x08);
                    data.Add(0x7C);
                    break;
                case DeviceSettingDto.CommandItemType._128FNC4:
                    data.Add(0x09);
                    data.Add(0x66);
                    break;
                case DeviceSettingDto.CommandItemType._C39CHK:
                    data.Add(0x00);
                    data.Add(0x30);
                    break;
                case DeviceSettingDto.CommandItemType._C39PBT:
                    data.Add(0x00);
                    data.Add(0x2B);
                    break;
                case DeviceSettingDto.CommandItemType._C39ASC:
                    data.Add(0x00);
                    data.Add(0x11);
                    break;
                case DeviceSettingDto.CommandItemType._C39S32:
                    data.Add(0x01);
                    data.Add(0x67);
                    break;
                case DeviceSettingDto.CommandItemType._GS1UCCEAN:
                    data.Add(0x03);
                    data.Add(0x2B);
                    break;
                case DeviceSettingDto.CommandItemType._CBACLS:
                    data.Add(0x00);
                    data.Add(0x36);
                    break;
                case DeviceSettingDto.CommandItemType._CBANOTIS:
                    data.Add(0x00);
                    data.Add(0x37);
                    break;
                case DeviceSettingDto.CommandItemType._UPACHK:
                    data.Add(0x00);
                    data.Add(0x28);
                    break;
                case DeviceSettingDto.CommandItemType._UPAAD2:
                    data.Add(0x10);
                    data.Add(0x01);
                    break;
                case DeviceSettingDto.CommandItemType._UPAAD5:
                    data.Add(0x10);
                    data.Add(0x02);
                    break;
                case DeviceSettingDto.CommandItemType._UPAPRE:
                    data.Add(0x00);
                    data.Add(0x22);
                    break;
                case DeviceSettingDto.CommandItemType._UPECHK:
                    data.Add(0x00);
                    data.Add(0x29);
                    break;
                case DeviceSettingDto.CommandItemType._UPEAD2:
                    data.Add(0x10);
                    data.Add(0x04);
                    break;
                case DeviceSettingDto.CommandItemType._UPEAD5:
                    data.Add(0x10);
                    data.Add(0x05);
                    break;
                case DeviceSettingDto.CommandItemType._UPEPRE:
                    data.Add(0x00);
                    data.Add(0x23);
                    break;
                case DeviceSettingDto.CommandItemType._E13AD2:
                    data.Add(0x10);
                    data.Add(0x07);
                    break;
                case DeviceSettingDto.CommandItemType._E13AD5:
                    data.Add(0x10);
                    data.Add(0x08);
                    break;
                case DeviceSettingDto.CommandItemType._EA8AD2:
                    data.Add(0x10);
                    data.Add(0x0A);
                    break;
                case DeviceSettingDto.CommandItemType._EA8AD5:
                    data.Add(0x10);
                    data.Add(0x0B);
                    break;
                case DeviceSettingDto.CommandItemType._ISBT10:
                    data.Add(0x04);
                    data.Add(0x40);
                    break;
                case DeviceSettingDto.CommandItemType._I25CHK:
                    data.Add(0x00);
                    data.Add(0x31);
                    break;
                case DeviceSettingDto.CommandItemType._I25TPB:
                    data.Add(0x00);
                    data.Add(0x2C);
                    break;
                case DeviceSettingDto.CommandItemType._M25CHK:
                    data.Add(0x04);
                    data.Add(0x6E);
                    break;
                case DeviceSettingDto.CommandItemType._M25TPB:
                    data.Add(0x04);
                    data.Add(0x6F);
                    break;
                case DeviceSettingDto.CommandItemType._MSICHK:
                    data.Add(0x00);
                    data.Add(0x32);
                    break;
                case DeviceSettingDto.CommandItemType._MSITCK:
                    data.Add(0x00);
                    data.Add(0x2E);
                    break;
                case DeviceSettingDto.CommandItemType._MSICDA:
                    data.Add(0x00);
                    data.Add(0x33);
                    break;
                case DeviceSettingDto.CommandItemType._QRCINV:
                    data.Add(0x04);
                    data.Add(0x4B);
                    break;
                case DeviceSettingDto.CommandItemType._DMCDOU:
                    data.Add(0x04);
                    data.Add(0x19);
                    break;
                case DeviceSettingDto.CommandItemType._DMCINV:
                    data.Add(0x04);
                    data.Add(0x4C);
                    break;
                case DeviceSettingDto.CommandItemType._AZTINV:
                    data.Add(0x04);
                    data.Add(0x4D);
                    break;
                case DeviceSettingDto.CommandItemType._HXINV:
                    data.Add(0x09);
                    data.Add(0x10);
                    break;
                case DeviceSettingDto.CommandItemType._RISBNENA:
                    data.Add(0x05);
                    data.Add(0x2A);
                    break;
                case DeviceSettingDto.CommandItemType._RMEENA:
                    data.Add(0x05);
                    data.Add(0x2C);
                    break;
                case DeviceSettingDto.CommandItemType._RPFENA:
                    data.Add(0x05);
                    data.Add(0x2B);
                    break;
                case DeviceSettingDto.CommandItemType._PASENA:
                    data.Add(0x05);
                    data.Add(0x29);
                    break;
                case DeviceSettingDto.CommandItemType._PASANA:
                    data.Add(0x0A);
                    data.Add(0x75);
                    break;
                case DeviceSettingDto.CommandItemType._RODB:
                    data.Add(0x0A);
                    data.Add(0x75);
                    break;
                case DeviceSettingDto.CommandItemType._UDIFDO:
                    data.Add(0x07);
                    data.Add(0x20);
                    break;
                case DeviceSettingDto.CommandItemType._MHUPAAD2OF5:
                    data.Add(0x10);
                    data.Add(0x03);
                    break;
                case DeviceSettingDto.CommandItemType._MHUPEAD2OF5:
                    data.Add(0x10);
                    data.Add(0x06);
                    break;
                case DeviceSettingDto.CommandItemType._MHE13AD2OF5:
                    data.Add(0x10);
                    data.Add(0x09);
                    break;
                case DeviceSettingDto.CommandItemType._MHEA8AD2OF5:
                    data.Add(0x10);
                    data.Add(0x0C);
                    break;
                case DeviceSettingDto.CommandItemType._BBAD:
                    data.Add(0x0F);
                    data.Add(0x20);
                    break;
                case DeviceSettingDto.CommandItemType._RISBNINV:
                    data.Add(0x06);
                    data.Add(0x58);
                    break;
                case DeviceSettingDto.CommandItemType._RMEINV:
                    data.Add(0x06);
                    data.Add(0x58);
                    break;
                case DeviceSettingDto.CommandItemType._RPFINV:
                    data.Add(0x06);
                    data.Add(0x58);
                    break;
                case DeviceSettingDto.CommandItemType._PASANAINV:
                    data.Add(0x06);
                    data.Add(0x58);
                    break;
                case DeviceSettingDto.CommandItemType._PASINV:
                    data.Add(0x06);
                    data.Add(0x58);
                    break;
                default: break;
            }
            #endregion

            #region 是否包含 的判断并增加指令值
            // Value must not be null here, since Contains is called on it directly. Values with a
            // pipe skip this branch and go to the pipe-format branch below.
            if (!commandItem.Value.Contains('|'))//判断值类型
            {
                // A one-character value, or one of the listed types, is stored as one byte.
                // The cast keeps only the low 8 bits, so "300" becomes 44, and a non-numeric value
                // adds nothing.
                if (commandItem.Value.Length == 1 || commandItemType == (int)DeviceSettingDto.CommandItemType._SENLVL || commandItemType == (int)DeviceSettingDto.CommandItemType._NOCBSB || commandItemType == (int)DeviceSettingDto.CommandItemType._SNOCAB || commandItemType == (int)DeviceSettingDto.CommandItemType._ITFCB)//long类型或双bytem
                {
                    if (int.TryParse(commandItem.Value, out int number))
                    {
                        data.Add((byte)number);
                    }
                }
                else if (commandItem.Value == "True")
                {
                    data.Add(0x01);
                }
                else if (commandItem.Value == "False")
                {
                    data.Add(0x00);
                }
                else if (commandItemType == (int)DeviceSettingDto.CommandItemType._ORTSET || commandItemType == (int)DeviceSettingDto.CommandItemType._RRDDUR)
                {
                    if (int.TryParse(commandItem.Value, out int timeout))
                    {
                        timeout /= 100;
                        data.Add((byte)timeout);
                    }
                }
            }
            else if (commandItem.Value.Contains('|'))//如果是类似5|1或5|0x11的格式
            {
                switch ((DeviceSettingDto.CommandItemType)commandItemType)
                {
                    case DeviceSettingDto.CommandItemType._HIDLCCF:
                        // Together with the 0x01 already added for _HIDLCCF in the sub-code
                        // switch, data starts 0x01, 0x01 before the type byte.
                        var hidlccfParts = commandItem.Value.Split('|');
                        data.Add(0x01);//HIDLCCF CommandID 格式：CtrlCmd +’HIDLCCF’+ SP + TYPE + SP + DATA + CR。
                        // The type must fit in a byte. "300|0x0D" fails byte.TryParse, so the type
                        // byte is omitted while the data byte may still follow.
                        if (byte.TryParse(hidlccfParts[0], out byte hidlccfType))
                        {
                            data.Add(hidlccfType);
                        }
                        // Unlike ScannerInvoke, the data part needs an explicit 0x or 0X prefix.
                        // "2|0x0D" adds 0x0D, while "2|0D" and "2|" add no data byte.
                        if (hidlccfParts[1].StartsWith("0X", StringComparison.OrdinalIgnoreCase) && byte.TryParse(hidlccfParts[1].Substring(2), System.Globalization.NumberStyles.HexNumber, null, out byte hidlccfData))
                        {
                            data.Add(hidlccfData);
                        }
                        break;
                    case DeviceSettingDto.CommandItemType._HIDPLCCF:
                        // _HIDPLCCF applies the same rules, so its data starts with its 0x02
                        // sub-code followed by the 0x02 added below, then the type and the
                        // prefixed hex data.
                        var hidplccfParts = commandItem.Value.Split('|');
                        data.Add(0x02);//HIDPLCCF CommandID 格式：CtrlCmd + ’HIDPLCCF’ + SP + TYPE + SP + DATA + CR。
                        if (byte.TryParse(hidplccfParts[0], out byte hidplccfType))
                        {
                            data.Add(hidplccfType);
                        }
                        // As for the leading form, a data part without the 0x prefix or with more
                        // than two hex digits adds nothing.
                        if (hidplccfParts[1].StartsWith("0X", StringComparison.OrdinalIgnoreCase) && byte.TryParse(hidplccfParts[1].Substring(2), System.Globalization.NumberStyles.HexNumber, null, out byte hidplccfData))
                        {
                            data.Add(hidplccfData);
                        }
                        break;
                    default:
                        break;
                }
            }
            #endregion

            #region 组合一个完整的指令 +N+S-
            List<byte> rawPackage = [];
            // The package is five fixed prefix bytes, which spell "+N+S-" in ASCII, then the
            // command type byte, then data. For _UPAENA with Value "True" and command byte t the
            // result is 2B 4E 2B 53 2D t 01 01: the sub-code 0x01 followed by the value byte 0x01.
            rawPackage.Add(0x2B);//固定前缀 +
            rawPackage.Add(0x4E);//固定前缀 N
            rawPackage.Add(0x2B);//固定前缀 +
            rawPackage.Add(0x53);//固定前缀 S
            rawPackage.Add(0x2D);//固定前缀 -
            rawPackage.Add(barcodeCommandType);//OutData[1]扫描器条码指令类型
            // The data bytes are appended in the order they were added: sub-code bytes first, then
            // the value or pipe-format bytes.
            foreach (var item in data)
                rawPackage.Add(item);
            #endregion

            // A fresh array is returned on each call, and no length byte or terminator is added
            // after the data.
            return rawPackage.ToArray();
        }
    }
}
