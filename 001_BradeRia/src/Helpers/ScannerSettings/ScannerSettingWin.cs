/*
 * Exposes the scanner SDK's C exports to managed callers. Each public method reads the static
 * Is64Bit flag on every call and forwards its arguments unchanged to a P/Invoke declaration of the
 * same export in either the x64 or the x86 library, then returns the native result as is. The
 * class keeps no device handle: callers hold the IntPtr from CreateScanner, pass it to each device
 * method and hand it back through DestoryScanner. Only OpenScanner catches exceptions; it logs
 * them through the injected LogHelper and returns -1. Firmware update, image, code sound and
 * HN3508 methods call native code only on x86, and their 64-bit branch returns a fixed value.
 */
using BradeRia.Models;
using System.Runtime.InteropServices;

namespace BradeRia.Helpers.ScannerSettings
{
    /// <summary>
    /// Implements IScannerSetting purely by delegation. Its only instance state is the log helper.
    /// The library choice lives in the static Is64Bit, so every instance in the process follows the
    /// same flag, and changing it affects all of them at once.
    /// </summary>
    public class ScannerSettingWin : IScannerSetting
    {
        /// <summary>
        /// Public and readonly, so only the constructor assigns it. Apart from the constructor's
        /// Init call, OpenScanner's catch block is its only user, and the static terminal helper at
        /// the end cannot reach it.
        /// </summary>
        public readonly LogHelper _logHelper;

        /// <summary>
        /// There is no null check: a null logHelper throws NullReferenceException at the Init call,
        /// so no instance is produced. Init runs on the very object passed in, so if that LogHelper
        /// is shared with other code, this call applies to the shared object.
        /// </summary>
        public ScannerSettingWin(LogHelper logHelper)
        {
            _logHelper = logHelper;
            // 初始化日志,设置日志的路径和文件名
            // The path is relative, so the log folder is resolved against the process's current
            // working directory, not against the executable's folder.
            _logHelper.Init("Logs\\ScannerSettingWin", "ScannerSettingWin", ".log");
        }

        #region Private Variables
        #region ImportDLL
        /// <summary>
        /// Attribute arguments must be compile-time constants, which is why the library paths are
        /// const strings. The library is chosen at run time by declaring one extern per bitness and
        /// branching on Is64Bit, not by changing a path, so adding a third library means adding a
        /// third set of declarations.
        /// </summary>
        private const string ImportDllx86 = @"Lib\Win\x86\ScannerSDK.dll";
        /// <summary>
        /// This path names the same exports as the x86 file, built for 64-bit. The runtime loads a
        /// P/Invoke library on the first call into it, so this file is needed only when a 64-bit
        /// branch actually runs.
        /// </summary>
        private const string ImportDllx64 = @"Lib\Win\x64\ScannerSDK.dll";
        /// <summary>
        /// A second x86-only library used solely by the HN3508 methods. No x64 path is declared for
        /// it, which is why those methods return a fixed value on the 64-bit branch instead of
        /// calling anything.
        /// </summary>
        private const string ImportDllJZx86 = @"Lib\Win\x86\JZ_HT3508_SDKd.dll";
        /// <summary>
        /// Shared by every declaration below. Ansi marshals string parameters such as devicename,
        /// cmdData, dec, des, imgPath and Path as null-terminated strings in the system ANSI code
        /// page. Characters outside that code page may therefore not reach native code intact.
        /// </summary>
        private const CharSet charSet = CharSet.Ansi;
        #endregion
        #endregion
        #region Interface

        #region Is64Bit
        /// <summary>
        /// Read on every call rather than cached, so it has to match the bitness of the running
        /// process. Loading a 64-bit DLL into a 32-bit process, or the reverse, fails at the first
        /// call with BadImageFormatException. It defaults to false, which selects the x86 library.
        /// Because it is static, all instances share it. A change after CreateScanner sends later
        /// calls that carry the same handle to the other library.
        /// </summary>
        public static bool Is64Bit = false;
        #endregion

        #region Create and Destory

        #region CreateScanner
        /// <summary>
        /// Both declarations name the same export and differ only in library file. The C# names
        /// carry _x86 and _x64 suffixes because two externs in one class cannot share a name and
        /// signature.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "createScanner", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr createScanner_x86();
        /// <summary>
        /// Same export name as the declaration above, loaded from the x64 file. Declaring both lets
        /// one compiled assembly reach either library, with the choice made per call.
        /// </summary>
        [DllImport(ImportDllx64, EntryPoint = "createScanner", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr createScanner_x64();

        /// <summary>
        /// Returns the handle that every other device method takes. The class does not store it, so
        /// the caller owns it and passes it to OpenScanner, the setters, CloseScanner and
        /// DestoryScanner. Whatever the native call returns, including IntPtr.Zero, is returned
        /// unchanged.
        /// </summary>
        public IntPtr CreateScanner()
        {
            // Checked at this moment rather than at construction, so which library produced the
            // handle depends on the flag's value when CreateScanner runs.
            if (Is64Bit)
            {
                return createScanner_x64();
            }
            else
            {
                return createScanner_x86();
            }
        }
        #endregion
        #region DestoryScanner
        /// <summary>
        /// The export keeps the spelling destoryScanner. The loader looks up the EntryPoint string,
        /// not the C# method name, so the C# names can be renamed freely but the EntryPoint text
        /// must stay exactly as the library exports it.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "destoryScanner", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int destoryScanner_x86(IntPtr scanner);
        [DllImport(ImportDllx64, EntryPoint = "destoryScanner", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int destoryScanner_x64(IntPtr scanner);
        /// <summary>
        /// Passes the handle back to the library selected by the current Is64Bit. No exception is
        /// caught here, unlike in OpenScanner, so a missing DLL or export surfaces to the caller.
        /// IntPtr.Zero is forwarded as is.
        /// </summary>
        public int DestoryScanner(IntPtr scanner)
        {
            if (Is64Bit)
            {
                return destoryScanner_x64(scanner);
            }
            else
            {
                return destoryScanner_x86(scanner);
            }
        }
        #endregion

        #region OpenScanner
        /// <summary>
        /// devicename crosses as an ANSI string. For the call the marshaller allocates a temporary
        /// native copy and frees it afterwards, so a pointer kept by native code after the call
        /// returns would no longer point to valid data.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "openScanner", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int openScanner_x86(IntPtr scanner, string devicename);
        [DllImport(ImportDllx64, EntryPoint = "openScanner", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int openScanner_x64(IntPtr scanner, string devicename);
        /// <summary>
        /// The only wrapper with a try/catch. Any managed exception is logged and turned into -1;
        /// this includes DllNotFoundException, EntryPointNotFoundException or
        /// BadImageFormatException raised while binding the library, and any marshalling failure.
        /// </summary>
        public int OpenScanner(IntPtr scanner, string devicename)
        {
            try
            {
                // This check sits inside the try, so a failure to bind either library is caught as
                // well. The x86 call after this block runs only when Is64Bit is false, because the
                // branch above returns.
                if (Is64Bit)
                {
                    return openScanner_x64(scanner, devicename);
                }
                return openScanner_x86(scanner, devicename);
            }
            catch (Exception ex)
            {
                // Logs under the name ScannerHelper with a local timestamp in yyyy-MM-dd HH:mm:ss
                // form, then a CRLF and the exception message. The stack trace and the exception
                // type are not written.
                _logHelper.WriteDebug(nameof(ScannerHelper), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n发生错误{ex.Message}");
                // After logging, the caller receives -1 in place of the exception. The method does
                // not retry and does not try the other library.
                return -1;
            }
        }
        #endregion
        #region CloseScanner
        [DllImport(ImportDllx86, EntryPoint = "closeScanner", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int closeScanner_x86(IntPtr scanner);
        [DllImport(ImportDllx64, EntryPoint = "closeScanner", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int closeScanner_x64(IntPtr scanner);
        /// <summary>
        /// Forwards only the handle. Nothing here clears or tracks it, so as far as this class is
        /// concerned the same IntPtr can still be passed to DestoryScanner afterwards.
        /// </summary>
        public int CloseScanner(IntPtr scanner)
        {
            if (Is64Bit)
            {
                return closeScanner_x64(scanner);
            }
            else
            {
                return closeScanner_x86(scanner);
            }
        }
        #endregion

        #endregion

        #region Communication protocol

        #region SetHostMode
        /// <summary>
        /// From here on, every setting is two externs plus a wrapper of identical shape: the handle
        /// first, then one value passed by value, with an int result returned.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setHostMode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setHostMode_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setHostMode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setHostMode_x64(IntPtr scanner, int model);
        /// <summary>
        /// model goes across as a 32-bit int exactly as given. This wrapper does no range check, so
        /// any validation of the value happens inside the native library and shows only in the
        /// returned int.
        /// </summary>
        public int SetHostMode(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setHostMode_x64(scanner, model);
            }
            else
            {
                return setHostMode_x86(scanner, model);
            }
        }
        #endregion

        #region SetRS232BaudRate
        /// <summary>
        /// Parameter names in these declarations are for readability only. P/Invoke matches
        /// arguments by position and type, so the native side sees just a handle pointer followed
        /// by a 32-bit int.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setRS232BaudRate", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setRS232BaudRate_x86(IntPtr scanner, int baudRate);
        [DllImport(ImportDllx64, EntryPoint = "setRS232BaudRate", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setRS232BaudRate_x64(IntPtr scanner, int baudRate);
        /// <summary>
        /// baudRate is passed through without conversion. This method applies no mapping or limit,
        /// so the number the caller supplies is exactly the number the export receives.
        /// </summary>
        public int SetRS232BaudRate(IntPtr scanner, int baudRate)
        {
            if (Is64Bit)
            {
                return setRS232BaudRate_x64(scanner, baudRate);
            }
            else
            {
                return setRS232BaudRate_x86(scanner, baudRate);
            }
        }
        #endregion

        #region SetVirtualSerialChecksum
        [DllImport(ImportDllx86, EntryPoint = "setVirtualSerialChecksum", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setVirtualSerialChecksum_x86(IntPtr scanner, int checkModel);
        [DllImport(ImportDllx64, EntryPoint = "setVirtualSerialChecksum", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setVirtualSerialChecksum_x64(IntPtr scanner, int checkModel);
        /// <summary>
        /// checkModel is forwarded unchanged. Like most setters here, it catches nothing, so a call
        /// made when the selected DLL cannot be loaded raises DllNotFoundException to the caller.
        /// </summary>
        public int SetVirtualSerialChecksum(IntPtr scanner, int checkModel)
        {
            if (Is64Bit)
            {
                return setVirtualSerialChecksum_x64(scanner, checkModel);
            }
            else
            {
                return setVirtualSerialChecksum_x86(scanner, checkModel);
            }
        }
        #endregion

        #region SetBluetoothBaudRate
        /// <summary>
        /// A separate export from setRS232BaudRate, although both take a handle and an int; the two
        /// wrappers share a shape but not a target.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setBluetoothBaudRate", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setBluetoothBaudRate_x86(IntPtr scanner, int baudRate);
        [DllImport(ImportDllx64, EntryPoint = "setBluetoothBaudRate", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setBluetoothBaudRate_x64(IntPtr scanner, int baudRate);
        /// <summary>
        /// The value goes only to setBluetoothBaudRate. This class does not call the RS232 export
        /// on the caller's behalf, and the int result comes back as is.
        /// </summary>
        public int SetBluetoothBaudRate(IntPtr scanner, int baudRate)
        {
            if (Is64Bit)
            {
                return setBluetoothBaudRate_x64(scanner, baudRate);
            }
            else
            {
                return setBluetoothBaudRate_x86(scanner, baudRate);
            }
        }
        #endregion

        #endregion

        #region Keyboard layout

        #region SetNationalKeyboardLayout
        [DllImport(ImportDllx86, EntryPoint = "setNationalKeyboardLayout", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setNationalKeyboardLayout_x86(IntPtr scanner, int layoutModel);
        [DllImport(ImportDllx64, EntryPoint = "setNationalKeyboardLayout", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setNationalKeyboardLayout_x64(IntPtr scanner, int layoutModel);
        /// <summary>
        /// layoutModel is an int code, not a culture name or a string, so the CharSet.Ansi on its
        /// declarations has nothing to convert in this call.
        /// </summary>
        public int SetNationalKeyboardLayout(IntPtr scanner, int layoutModel)
        {
            if (Is64Bit)
            {
                return setNationalKeyboardLayout_x64(scanner, layoutModel);
            }
            else
            {
                return setNationalKeyboardLayout_x86(scanner, layoutModel);
            }
        }
        #endregion

        #region SetControlCharacterOutput
        [DllImport(ImportDllx86, EntryPoint = "setControlCharacterOutput", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setControlCharacterOutput_x86(IntPtr scanner, int outputModel);
        [DllImport(ImportDllx64, EntryPoint = "setControlCharacterOutput", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setControlCharacterOutput_x64(IntPtr scanner, int outputModel);
        /// <summary>
        /// outputModel is forwarded unchanged. setControlCharacterVisibleOutput in the extended
        /// section is a separate export taking a bool, and calling either wrapper does not call the
        /// other.
        /// </summary>
        public int SetControlCharacterOutput(IntPtr scanner, int outputModel)
        {
            if (Is64Bit)
            {
                return setControlCharacterOutput_x64(scanner, outputModel);
            }
            else
            {
                return setControlCharacterOutput_x86(scanner, outputModel);
            }
        }
        #endregion

        #region SetOutputCharacterDelayTime
        [DllImport(ImportDllx86, EntryPoint = "setOutputCharacterDelayTime", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setOutputCharacterDelayTime_x86(IntPtr scanner, int time);
        [DllImport(ImportDllx64, EntryPoint = "setOutputCharacterDelayTime", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setOutputCharacterDelayTime_x64(IntPtr scanner, int time);
        /// <summary>
        /// time is a bare int with no unit attached in this code. It is passed without scaling, so
        /// 10 arrives at the export as 10.
        /// </summary>
        public int SetOutputCharacterDelayTime(IntPtr scanner, int time)
        {
            if (Is64Bit)
            {
                return setOutputCharacterDelayTime_x64(scanner, time);
            }
            else
            {
                return setOutputCharacterDelayTime_x86(scanner, time);
            }
        }
        #endregion

        #region SetToggleCaseFunction
        [DllImport(ImportDllx86, EntryPoint = "setToggleCaseFunction", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setToggleCaseFunction_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setToggleCaseFunction", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setToggleCaseFunction_x64(IntPtr scanner, int model);
        /// <summary>
        /// model is an int rather than a bool, so more than two modes can be expressed. The wrapper
        /// forwards it without narrowing.
        /// </summary>
        public int SetToggleCaseFunction(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setToggleCaseFunction_x64(scanner, model);
            }
            else
            {
                return setToggleCaseFunction_x86(scanner, model);
            }
        }
        #endregion

        #endregion

        #region Reader settings

        #region SetTriggerMode
        /// <summary>
        /// The reader settings group starts here. These exports take the same IntPtr handle type as
        /// every earlier setter.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setTriggerMode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setTriggerMode_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setTriggerMode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setTriggerMode_x64(IntPtr scanner, int model);
        /// <summary>
        /// model is forwarded unchanged. The 64-bit and 32-bit branches differ only in which
        /// declaration they call, never in the arguments.
        /// </summary>
        public int SetTriggerMode(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setTriggerMode_x64(scanner, model);
            }
            else
            {
                return setTriggerMode_x86(scanner, model);
            }
        }
        #endregion

        #region SetDecodeTimeOut
        [DllImport(ImportDllx86, EntryPoint = "setDecodeTimeOut", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setDecodeTimeOut_x86(IntPtr scanner, int time);
        [DllImport(ImportDllx64, EntryPoint = "setDecodeTimeOut", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setDecodeTimeOut_x64(IntPtr scanner, int time);
        /// <summary>
        /// time is forwarded without unit conversion or clamping, so a zero or negative value
        /// reaches the native export just as given.
        /// </summary>
        public int SetDecodeTimeOut(IntPtr scanner, int time)
        {
            if (Is64Bit)
            {
                return setDecodeTimeOut_x64(scanner, time);
            }
            else
            {
                return setDecodeTimeOut_x86(scanner, time);
            }
        }
        #endregion

        #region SetMultiTimeOut
        [DllImport(ImportDllx86, EntryPoint = "setMultiTimeOut", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMultiTimeOut_x86(IntPtr scanner, int time);
        [DllImport(ImportDllx64, EntryPoint = "setMultiTimeOut", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMultiTimeOut_x64(IntPtr scanner, int time);
        /// <summary>
        /// A separate timeout from SetDecodeTimeOut, bound to setMultiTimeOut. Each wrapper sets
        /// only its own export.
        /// </summary>
        public int SetMultiTimeOut(IntPtr scanner, int time)
        {
            if (Is64Bit)
            {
                return setMultiTimeOut_x64(scanner, time);
            }
            else
            {
                return setMultiTimeOut_x86(scanner, time);
            }
        }
        #endregion

        #region SetReactionSensitivity
        [DllImport(ImportDllx86, EntryPoint = "setReactionSensitivity", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setReactionSensitivity_x86(IntPtr scanner, int value);
        [DllImport(ImportDllx64, EntryPoint = "setReactionSensitivity", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setReactionSensitivity_x64(IntPtr scanner, int value);
        /// <summary>
        /// value is a signed 32-bit int, and this class imposes no minimum or maximum on it before
        /// the call.
        /// </summary>
        public int SetReactionSensitivity(IntPtr scanner, int value)
        {
            if (Is64Bit)
            {
                return setReactionSensitivity_x64(scanner, value);
            }
            else
            {
                return setReactionSensitivity_x86(scanner, value);
            }
        }
        #endregion

        #region SetScanMulti
        [DllImport(ImportDllx86, EntryPoint = "setScanMulti", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setScanMulti_x86(IntPtr scanner, int value);
        [DllImport(ImportDllx64, EntryPoint = "setScanMulti", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setScanMulti_x64(IntPtr scanner, int value);
        /// <summary>
        /// Takes an int value, unlike the bool in SetReadAllBarcodes, and forwards it as is. The
        /// result is whatever setScanMulti returns.
        /// </summary>
        public int SetScanMulti(IntPtr scanner, int value)
        {
            if (Is64Bit)
            {
                return setScanMulti_x64(scanner, value);
            }
            else
            {
                return setScanMulti_x86(scanner, value);
            }
        }
        #endregion

        #region SetMultiSensitivity
        [DllImport(ImportDllx86, EntryPoint = "setMultiSensitivity", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMultiSensitivity_x86(IntPtr scanner, int value);
        [DllImport(ImportDllx64, EntryPoint = "setMultiSensitivity", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMultiSensitivity_x64(IntPtr scanner, int value);
        /// <summary>
        /// Bound to setMultiSensitivity, a separate export from setReactionSensitivity. Both take
        /// an int, and neither wrapper touches the other's setting.
        /// </summary>
        public int SetMultiSensitivity(IntPtr scanner, int value)
        {
            if (Is64Bit)
            {
                return setMultiSensitivity_x64(scanner, value);
            }
            else
            {
                return setMultiSensitivity_x86(scanner, value);
            }
        }
        #endregion

        #region SetAimAtPrasing
        /// <summary>
        /// The export name keeps the spelling setAimAtPrasing. Since the loader looks up this exact
        /// string, the spelling has to match the library's export table.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setAimAtPrasing", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setAimAtPrasing_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setAimAtPrasing", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setAimAtPrasing_x64(IntPtr scanner, bool state);
        /// <summary>
        /// state is a C# bool marshalled as a 4-byte Win32 BOOL, the default when no MarshalAs
        /// attribute is given: true arrives as 1 and false as 0.
        /// </summary>
        public int SetAimAtPrasing(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setAimAtPrasing_x64(scanner, state);
            }
            else
            {
                return setAimAtPrasing_x86(scanner, state);
            }
        }
        #endregion

        #region SetScreenScanning
        [DllImport(ImportDllx86, EntryPoint = "setScreenScanning", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setScreenScanning_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setScreenScanning", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setScreenScanning_x64(IntPtr scanner, int model);
        /// <summary>
        /// Unlike the bool toggles around it, this takes an int model, so the caller picks a
        /// numbered mode that is forwarded unchanged.
        /// </summary>
        public int SetScreenScanning(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setScreenScanning_x64(scanner, model);
            }
            else
            {
                return setScreenScanning_x86(scanner, model);
            }
        }
        #endregion

        #region SetBluetoothAutomSense
        /// <summary>
        /// The export is spelled setBluetoothAutomSense, and the C# names mirror that spelling.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setBluetoothAutomSense", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setBluetoothAutomSense_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setBluetoothAutomSense", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setBluetoothAutomSense_x64(IntPtr scanner, bool state);
        /// <summary>
        /// A bool setting marshalled as a 4-byte BOOL. In this class it is independent of
        /// SetBluetoothBaudRate, and neither wrapper calls the other.
        /// </summary>
        public int SetBluetoothAutomSense(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setBluetoothAutomSense_x64(scanner, state);
            }
            else
            {
                return setBluetoothAutomSense_x86(scanner, state);
            }
        }
        #endregion

        #region SetBuzzerEnable
        /// <summary>
        /// Declared with an int state, not a bool, so the caller chooses the integer sent. A C#
        /// true cannot be passed here without a conversion.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setBuzzerEnable", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setBuzzerEnable_x86(IntPtr scanner, int state);
        [DllImport(ImportDllx64, EntryPoint = "setBuzzerEnable", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setBuzzerEnable_x64(IntPtr scanner, int state);
        /// <summary>
        /// Although named like an on/off switch, it forwards an int, so values other than 0 and 1
        /// pass straight through to the export.
        /// </summary>
        public int SetBuzzerEnable(IntPtr scanner, int state)
        {
            if (Is64Bit)
            {
                return setBuzzerEnable_x64(scanner, state);
            }
            else
            {
                return setBuzzerEnable_x86(scanner, state);
            }
        }
        #endregion

        #region SetBuzzerVolume
        [DllImport(ImportDllx86, EntryPoint = "setBuzzerVolume", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setBuzzerVolume_x86(IntPtr scanner, int level);
        [DllImport(ImportDllx64, EntryPoint = "setBuzzerVolume", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setBuzzerVolume_x64(IntPtr scanner, int level);
        /// <summary>
        /// level is an int forwarded unchanged. Volume, tone and the enable flag are three separate
        /// exports, and each is set only by its own call.
        /// </summary>
        public int SetBuzzerVolume(IntPtr scanner, int level)
        {
            if (Is64Bit)
            {
                return setBuzzerVolume_x64(scanner, level);
            }
            else
            {
                return setBuzzerVolume_x86(scanner, level);
            }
        }
        #endregion

        #region SetBuzzerTone
        [DllImport(ImportDllx86, EntryPoint = "setBuzzerTone", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setBuzzerTone_x86(IntPtr scanner, int level);
        [DllImport(ImportDllx64, EntryPoint = "setBuzzerTone", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setBuzzerTone_x64(IntPtr scanner, int level);
        /// <summary>
        /// Same int-level shape as SetBuzzerVolume, but it targets setBuzzerTone. The two are not
        /// linked here, so setting one leaves the other unsent.
        /// </summary>
        public int SetBuzzerTone(IntPtr scanner, int level)
        {
            if (Is64Bit)
            {
                return setBuzzerTone_x64(scanner, level);
            }
            else
            {
                return setBuzzerTone_x86(scanner, level);
            }
        }
        #endregion

        #region SetLEDLevel
        [DllImport(ImportDllx86, EntryPoint = "setLEDLevel", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setLEDLevel_x86(IntPtr scanner, int level);
        [DllImport(ImportDllx64, EntryPoint = "setLEDLevel", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setLEDLevel_x64(IntPtr scanner, int level);
        /// <summary>
        /// level passes through as an int. LED level and LED colour are separate exports, so
        /// SetLEDColor has to be called on its own.
        /// </summary>
        public int SetLEDLevel(IntPtr scanner, int level)
        {
            if (Is64Bit)
            {
                return setLEDLevel_x64(scanner, level);
            }
            else
            {
                return setLEDLevel_x86(scanner, level);
            }
        }
        #endregion

        #region SetLEDColor
        [DllImport(ImportDllx86, EntryPoint = "setLEDColor", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setLEDColor_x86(IntPtr scanner, int color);
        [DllImport(ImportDllx64, EntryPoint = "setLEDColor", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setLEDColor_x64(IntPtr scanner, int color);
        /// <summary>
        /// color is a single int, not a struct or an RGB triple, so any colour encoding belongs to
        /// the native library. The wrapper passes the number unchanged.
        /// </summary>
        public int SetLEDColor(IntPtr scanner, int color)
        {
            if (Is64Bit)
            {
                return setLEDColor_x64(scanner, color);
            }
            else
            {
                return setLEDColor_x86(scanner, color);
            }
        }
        #endregion

        #region SetSighting
        [DllImport(ImportDllx86, EntryPoint = "setSighting", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setSighting_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setSighting", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setSighting_x64(IntPtr scanner, int model);
        /// <summary>
        /// model is an int mode code forwarded unchanged. SetAimAtPrasing, by contrast, takes a
        /// bool.
        /// </summary>
        public int SetSighting(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setSighting_x64(scanner, model);
            }
            else
            {
                return setSighting_x86(scanner, model);
            }
        }
        #endregion

        #region SetVibrator
        [DllImport(ImportDllx86, EntryPoint = "setVibrator", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setVibrator_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setVibrator", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setVibrator_x64(IntPtr scanner, bool state);
        /// <summary>
        /// A bool toggle marshalled as a 4-byte BOOL. As with every setter, the handle is forwarded
        /// to whichever library the current Is64Bit selects.
        /// </summary>
        public int SetVibrator(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setVibrator_x64(scanner, state);
            }
            else
            {
                return setVibrator_x86(scanner, state);
            }
        }
        #endregion

        #region SetDeviceHangupTime
        [DllImport(ImportDllx86, EntryPoint = "setDeviceHangupTime", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setDeviceHangupTime_x86(IntPtr scanner, int time);
        [DllImport(ImportDllx64, EntryPoint = "setDeviceHangupTime", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setDeviceHangupTime_x64(IntPtr scanner, int time);
        /// <summary>
        /// time is forwarded without conversion. Zero and negative numbers are not intercepted
        /// here.
        /// </summary>
        public int SetDeviceHangupTime(IntPtr scanner, int time)
        {
            if (Is64Bit)
            {
                return setDeviceHangupTime_x64(scanner, time);
            }
            else
            {
                return setDeviceHangupTime_x86(scanner, time);
            }
        }
        #endregion

        #region SetReadAllBarcodes
        [DllImport(ImportDllx86, EntryPoint = "setReadAllBarcodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setReadAllBarcodes_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setReadAllBarcodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setReadAllBarcodes_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool counterpart to the int-valued SetScanMulti. The two call different exports, and
        /// nothing here keeps them consistent with each other.
        /// </summary>
        public int SetReadAllBarcodes(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setReadAllBarcodes_x64(scanner, state);
            }
            else
            {
                return setReadAllBarcodes_x86(scanner, state);
            }
        }
        #endregion

        #region SetOneDimensionalInverseCode
        [DllImport(ImportDllx86, EntryPoint = "setOneDimensionalInverseCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setOneDimensionalInverseCode_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setOneDimensionalInverseCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setOneDimensionalInverseCode_x64(IntPtr scanner, bool state);
        /// <summary>
        /// A single bool flag forwarded as a 4-byte BOOL. The symbology-specific inverse switches
        /// further down are separate exports.
        /// </summary>
        public int SetOneDimensionalInverseCode(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setOneDimensionalInverseCode_x64(scanner, state);
            }
            else
            {
                return setOneDimensionalInverseCode_x86(scanner, state);
            }
        }
        #endregion

        #endregion

        #region Barcode settings

        #region SetBarcode
        /// <summary>
        /// The barcode settings group begins here. Most entries pair an on/off bool export with
        /// optional int-mode or bool sub-settings for the same symbology.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setBarcode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setBarcode_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setBarcode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setBarcode_x64(IntPtr scanner, bool state);
        /// <summary>
        /// Bound to setBarcode, a general bool switch distinct from the per-symbology exports that
        /// follow. Calling it does not call them.
        /// </summary>
        public int SetBarcode(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setBarcode_x64(scanner, state);
            }
            else
            {
                return setBarcode_x86(scanner, state);
            }
        }
        #endregion

        #region SetQRcode
        /// <summary>
        /// Export lookup by name is case-sensitive, so setQRcode here and setQRCode further down
        /// are two different functions, each needing its own entry in the library.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setQRcode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setQRcode_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setQRcode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setQRcode_x64(IntPtr scanner, bool state);
        /// <summary>
        /// Lower-case c, bound to setQRcode, whereas SetQRCode later in the file calls setQRCode.
        /// Both take a bool, but a caller reaches a different export depending on which of the two
        /// it uses.
        /// </summary>
        public int SetQRcode(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setQRcode_x64(scanner, state);
            }
            else
            {
                return setQRcode_x86(scanner, state);
            }
        }
        #endregion

        #region SetUPC_A
        [DllImport(ImportDllx86, EntryPoint = "setUPC_A", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_A_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUPC_A", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_A_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool enable for UPC-A. The check-bit, extension, digits-required and preamble
        /// setters that follow are separate exports, so enabling the symbology sends none of them.
        /// </summary>
        public int SetUPC_A(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUPC_A_x64(scanner, state);
            }
            else
            {
                return setUPC_A_x86(scanner, state);
            }
        }
        #endregion

        #region SetUPC_ACheckBit
        [DllImport(ImportDllx86, EntryPoint = "setUPC_ACheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_ACheckBit_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setUPC_ACheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_ACheckBit_x64(IntPtr scanner, int model);
        /// <summary>
        /// Takes an int model rather than a bool, so more than two check-bit modes can be selected.
        /// The number is forwarded as given.
        /// </summary>
        public int SetUPC_ACheckBit(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setUPC_ACheckBit_x64(scanner, model);
            }
            else
            {
                return setUPC_ACheckBit_x86(scanner, model);
            }
        }
        #endregion

        #region SetUPC_ATowExtensionCodes
        /// <summary>
        /// The export name is setUPC_ATowExtensionCodes, with Tow as written, and the EntryPoint
        /// string has to stay character for character equal to it.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setUPC_ATowExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_ATowExtensionCodes_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUPC_ATowExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_ATowExtensionCodes_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded as a 4-byte BOOL. This and SetUPC_AFiveExtensionCodes target
        /// separate exports and are set independently.
        /// </summary>
        public int SetUPC_ATowExtensionCodes(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUPC_ATowExtensionCodes_x64(scanner, state);
            }
            else
            {
                return setUPC_ATowExtensionCodes_x86(scanner, state);
            }
        }
        #endregion

        #region SetUPC_AFiveExtensionCodes
        [DllImport(ImportDllx86, EntryPoint = "setUPC_AFiveExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_AFiveExtensionCodes_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUPC_AFiveExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_AFiveExtensionCodes_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The companion to the Tow variant, with the same bool shape. The wrapper neither reads
        /// nor changes the other setting.
        /// </summary>
        public int SetUPC_AFiveExtensionCodes(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUPC_AFiveExtensionCodes_x64(scanner, state);
            }
            else
            {
                return setUPC_AFiveExtensionCodes_x86(scanner, state);
            }
        }
        #endregion

        #region SetUPC_A2_5DigitsRequired
        [DllImport(ImportDllx86, EntryPoint = "setUPC_A2_5DigitsRequired", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_A2_5DigitsRequired_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUPC_A2_5DigitsRequired", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_A2_5DigitsRequired_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The underscore in 2_5 is part of both the C# name and the export
        /// setUPC_A2_5DigitsRequired. The bool is forwarded unchanged.
        /// </summary>
        public int SetUPC_A2_5DigitsRequired(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUPC_A2_5DigitsRequired_x64(scanner, state);
            }
            else
            {
                return setUPC_A2_5DigitsRequired_x86(scanner, state);
            }
        }
        #endregion

        #region SetUPC_APreamble
        [DllImport(ImportDllx86, EntryPoint = "setUPC_APreamble", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_APreamble_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setUPC_APreamble", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_APreamble_x64(IntPtr scanner, int model);
        /// <summary>
        /// model is an int forwarded unchanged. The UPC-E preamble has its own export and its own
        /// wrapper below.
        /// </summary>
        public int SetUPC_APreamble(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setUPC_APreamble_x64(scanner, model);
            }
            else
            {
                return setUPC_APreamble_x86(scanner, model);
            }
        }
        #endregion

        #region SetUPC_E
        /// <summary>
        /// From here the UPC-E entries mirror the UPC-A ones export for export, with the same
        /// parameter types in the same order.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setUPC_E", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_E_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUPC_E", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_E_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool enable for UPC-E, independent of SetUPC_A. Each symbology's switch reaches only
        /// its own export.
        /// </summary>
        public int SetUPC_E(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUPC_E_x64(scanner, state);
            }
            else
            {
                return setUPC_E_x86(scanner, state);
            }
        }
        #endregion

        #region SetUPC_ECheckBit
        [DllImport(ImportDllx86, EntryPoint = "setUPC_ECheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_ECheckBit_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setUPC_ECheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_ECheckBit_x64(IntPtr scanner, int model);
        /// <summary>
        /// An int mode like SetUPC_ACheckBit, but sent to setUPC_ECheckBit, so the two check-bit
        /// settings are controlled separately.
        /// </summary>
        public int SetUPC_ECheckBit(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setUPC_ECheckBit_x64(scanner, model);
            }
            else
            {
                return setUPC_ECheckBit_x86(scanner, model);
            }
        }
        #endregion

        #region SetUPC_ETowExtensionCodes
        [DllImport(ImportDllx86, EntryPoint = "setUPC_ETowExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_ETowExtensionCodes_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUPC_ETowExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_ETowExtensionCodes_x64(IntPtr scanner, bool state);
        /// <summary>
        /// Same bool shape and Tow spelling as the UPC-A version, bound to the UPC-E export.
        /// </summary>
        public int SetUPC_ETowExtensionCodes(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUPC_ETowExtensionCodes_x64(scanner, state);
            }
            else
            {
                return setUPC_ETowExtensionCodes_x86(scanner, state);
            }
        }
        #endregion

        #region SetUPC_EFiveExtensionCodes
        [DllImport(ImportDllx86, EntryPoint = "setUPC_EFiveExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_EFiveExtensionCodes_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUPC_EFiveExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_EFiveExtensionCodes_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded as a 4-byte BOOL to setUPC_EFiveExtensionCodes. Exceptions from
        /// loading or binding the library are not caught.
        /// </summary>
        public int SetUPC_EFiveExtensionCodes(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUPC_EFiveExtensionCodes_x64(scanner, state);
            }
            else
            {
                return setUPC_EFiveExtensionCodes_x86(scanner, state);
            }
        }
        #endregion

        #region SetUPC_E2_5DigitsRequired
        [DllImport(ImportDllx86, EntryPoint = "setUPC_E2_5DigitsRequired", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_E2_5DigitsRequired_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUPC_E2_5DigitsRequired", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_E2_5DigitsRequired_x64(IntPtr scanner, bool state);
        /// <summary>
        /// Mirrors SetUPC_A2_5DigitsRequired for UPC-E. The bool goes only to
        /// setUPC_E2_5DigitsRequired.
        /// </summary>
        public int SetUPC_E2_5DigitsRequired(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUPC_E2_5DigitsRequired_x64(scanner, state);
            }
            else
            {
                return setUPC_E2_5DigitsRequired_x86(scanner, state);
            }
        }
        #endregion

        #region SetUPC_EPreamble
        [DllImport(ImportDllx86, EntryPoint = "setUPC_EPreamble", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_EPreamble_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setUPC_EPreamble", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPC_EPreamble_x64(IntPtr scanner, int model);
        /// <summary>
        /// The int model is forwarded unchanged to setUPC_EPreamble. No value is shared with the
        /// UPC-A preamble call.
        /// </summary>
        public int SetUPC_EPreamble(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setUPC_EPreamble_x64(scanner, model);
            }
            else
            {
                return setUPC_EPreamble_x86(scanner, model);
            }
        }
        #endregion

        #region SetConvertUPC_ETo-A
        /// <summary>
        /// The region label uses a hyphen, which C# identifiers cannot contain, so both the method
        /// name and the export name use an underscore: setConvertUPC_ETo_A.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setConvertUPC_ETo_A", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setConvertUPC_ETo_A_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setConvertUPC_ETo_A", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setConvertUPC_ETo_A_x64(IntPtr scanner, bool state);
        /// <summary>
        /// A bool switch forwarded as BOOL. It does not itself call SetUPC_E or SetUPC_A.
        /// </summary>
        public int SetConvertUPC_ETo_A(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setConvertUPC_ETo_A_x64(scanner, state);
            }
            else
            {
                return setConvertUPC_ETo_A_x86(scanner, state);
            }
        }
        #endregion

        #region SetEAN_13
        [DllImport(ImportDllx86, EntryPoint = "setEAN_13", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_13_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setEAN_13", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_13_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool enable for EAN-13, sent only to setEAN_13. Its Tow, Five and DigitsRequired2_5
        /// sub-settings below each need their own calls.
        /// </summary>
        public int SetEAN_13(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setEAN_13_x64(scanner, state);
            }
            else
            {
                return setEAN_13_x86(scanner, state);
            }
        }
        #endregion

        #region SetEAN_13TowExtensionCodes
        [DllImport(ImportDllx86, EntryPoint = "setEAN_13TowExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_13TowExtensionCodes_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setEAN_13TowExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_13TowExtensionCodes_x64(IntPtr scanner, bool state);
        /// <summary>
        /// Forwards the bool to setEAN_13TowExtensionCodes. Apart from the export name, it matches
        /// the UPC-A and UPC-E Tow setters in every respect.
        /// </summary>
        public int SetEAN_13TowExtensionCodes(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setEAN_13TowExtensionCodes_x64(scanner, state);
            }
            else
            {
                return setEAN_13TowExtensionCodes_x86(scanner, state);
            }
        }
        #endregion

        #region SetEAN_13FiveExtensionCodes
        [DllImport(ImportDllx86, EntryPoint = "setEAN_13FiveExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_13FiveExtensionCodes_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setEAN_13FiveExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_13FiveExtensionCodes_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded unchanged. This and the Tow variant are separate exports, set one
        /// call at a time.
        /// </summary>
        public int SetEAN_13FiveExtensionCodes(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setEAN_13FiveExtensionCodes_x64(scanner, state);
            }
            else
            {
                return setEAN_13FiveExtensionCodes_x86(scanner, state);
            }
        }
        #endregion

        #region SetEAN_13DigitsRequired2_5
        /// <summary>
        /// The EntryPoint is setEAN_13DigitsRequired2_5, with the digits after DigitsRequired,
        /// unlike the UPC pattern setUPC_A2_5DigitsRequired. A name copied from one family into the
        /// other would not bind.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setEAN_13DigitsRequired2_5", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_13DigitsRequired2_5_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setEAN_13DigitsRequired2_5", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_13DigitsRequired2_5_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded as a 4-byte BOOL, and the native int comes back with no
        /// interpretation here.
        /// </summary>
        public int SetEAN_13DigitsRequired2_5(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setEAN_13DigitsRequired2_5_x64(scanner, state);
            }
            else
            {
                return setEAN_13DigitsRequired2_5_x86(scanner, state);
            }
        }
        #endregion

        #region SetEAN_8
        [DllImport(ImportDllx86, EntryPoint = "setEAN_8", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_8_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setEAN_8", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_8_x64(IntPtr scanner, bool state);
        /// <summary>
        /// EAN-8's own enable flag, independent of SetEAN_13 in this class.
        /// </summary>
        public int SetEAN_8(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setEAN_8_x64(scanner, state);
            }
            else
            {
                return setEAN_8_x86(scanner, state);
            }
        }
        #endregion

        #region SetEAN_8TowExtensionCodes
        [DllImport(ImportDllx86, EntryPoint = "setEAN_8TowExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_8TowExtensionCodes_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setEAN_8TowExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_8TowExtensionCodes_x64(IntPtr scanner, bool state);
        /// <summary>
        /// Same shape as the EAN-13 Tow setter, bound to the EAN-8 export.
        /// </summary>
        public int SetEAN_8TowExtensionCodes(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setEAN_8TowExtensionCodes_x64(scanner, state);
            }
            else
            {
                return setEAN_8TowExtensionCodes_x86(scanner, state);
            }
        }
        #endregion

        #region SetEAN_8FiveExtensionCodes
        [DllImport(ImportDllx86, EntryPoint = "setEAN_8FiveExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_8FiveExtensionCodes_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setEAN_8FiveExtensionCodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_8FiveExtensionCodes_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setEAN_8FiveExtensionCodes. Like its neighbours, it returns the
        /// native int unchanged.
        /// </summary>
        public int SetEAN_8FiveExtensionCodes(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setEAN_8FiveExtensionCodes_x64(scanner, state);
            }
            else
            {
                return setEAN_8FiveExtensionCodes_x86(scanner, state);
            }
        }
        #endregion

        #region SetEAN_8DigitsRequired2_5
        [DllImport(ImportDllx86, EntryPoint = "setEAN_8DigitsRequired2_5", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_8DigitsRequired2_5_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setEAN_8DigitsRequired2_5", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_8DigitsRequired2_5_x64(IntPtr scanner, bool state);
        /// <summary>
        /// Follows the EAN naming order, with the digits after DigitsRequired. The bool goes across
        /// as a 4-byte BOOL.
        /// </summary>
        public int SetEAN_8DigitsRequired2_5(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setEAN_8DigitsRequired2_5_x64(scanner, state);
            }
            else
            {
                return setEAN_8DigitsRequired2_5_x86(scanner, state);
            }
        }
        #endregion

        #region SetConvertEAN_8ToEAN_13
        [DllImport(ImportDllx86, EntryPoint = "setConvertEAN_8ToEAN_13", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setConvertEAN_8ToEAN_13_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setConvertEAN_8ToEAN_13", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setConvertEAN_8ToEAN_13_x64(IntPtr scanner, bool state);
        /// <summary>
        /// A bool switch that calls only setConvertEAN_8ToEAN_13. It does not enable either
        /// symbology on the caller's behalf.
        /// </summary>
        public int SetConvertEAN_8ToEAN_13(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setConvertEAN_8ToEAN_13_x64(scanner, state);
            }
            else
            {
                return setConvertEAN_8ToEAN_13_x86(scanner, state);
            }
        }
        #endregion

        #region SetISBN
        [DllImport(ImportDllx86, EntryPoint = "setISBN", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setISBN_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setISBN", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setISBN_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool enable bound to setISBN. The format is a separate int setting in SetISBNFormat.
        /// </summary>
        public int SetISBN(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setISBN_x64(scanner, state);
            }
            else
            {
                return setISBN_x86(scanner, state);
            }
        }
        #endregion

        #region SetISBNFormat
        [DllImport(ImportDllx86, EntryPoint = "setISBNFormat", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setISBNFormat_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setISBNFormat", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setISBNFormat_x64(IntPtr scanner, int model);
        /// <summary>
        /// model is an int code forwarded unchanged. Setting it does not call SetISBN, so the two
        /// are sent in whatever order the caller chooses.
        /// </summary>
        public int SetISBNFormat(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setISBNFormat_x64(scanner, model);
            }
            else
            {
                return setISBNFormat_x86(scanner, model);
            }
        }
        #endregion

        #region SetISSN
        [DllImport(ImportDllx86, EntryPoint = "setISSN", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setISSN_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setISSN", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setISSN_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setISSN, independently of the ISBN pair.
        /// </summary>
        public int SetISSN(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setISSN_x64(scanner, state);
            }
            else
            {
                return setISSN_x86(scanner, state);
            }
        }
        #endregion

        #region SetCode11
        [DllImport(ImportDllx86, EntryPoint = "setCode11", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode11_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCode11", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode11_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The enable flag for Code 11, bound to setCode11. Its check-bit and transmit settings
        /// follow as separate exports.
        /// </summary>
        public int SetCode11(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setCode11_x64(scanner, state);
            }
            else
            {
                return setCode11_x86(scanner, state);
            }
        }
        #endregion

        #region SetCode11CheckBit
        [DllImport(ImportDllx86, EntryPoint = "setCode11CheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode11CheckBit_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setCode11CheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode11CheckBit_x64(IntPtr scanner, int model);
        /// <summary>
        /// An int mode for the check-bit setting. Its transmit switch below is a bool, so the two
        /// differ in type.
        /// </summary>
        public int SetCode11CheckBit(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setCode11CheckBit_x64(scanner, model);
            }
            else
            {
                return setCode11CheckBit_x86(scanner, model);
            }
        }
        #endregion

        #region SetCode11TransmitCheckBit
        [DllImport(ImportDllx86, EntryPoint = "setCode11TransmitCheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode11TransmitCheckBit_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCode11TransmitCheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode11TransmitCheckBit_x64(IntPtr scanner, bool state);
        /// <summary>
        /// A bool here, whereas the Code 39, Interleaved 2 of 5 and Matrix 2 of 5 transmit setters
        /// take an int model. The C# compiler rejects a bool passed to an int parameter, so a
        /// mix-up shows up at build time.
        /// </summary>
        public int SetCode11TransmitCheckBit(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setCode11TransmitCheckBit_x64(scanner, state);
            }
            else
            {
                return setCode11TransmitCheckBit_x86(scanner, state);
            }
        }
        #endregion

        #region SetCode128
        [DllImport(ImportDllx86, EntryPoint = "setCode128", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode128_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCode128", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode128_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The enable flag for Code 128, sent to setCode128. The FNC1 and FNC4 switches are
        /// separate exports.
        /// </summary>
        public int SetCode128(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setCode128_x64(scanner, state);
            }
            else
            {
                return setCode128_x86(scanner, state);
            }
        }
        #endregion

        #region SetCode128FNC1
        [DllImport(ImportDllx86, EntryPoint = "setCode128FNC1", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode128FNC1_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCode128FNC1", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode128FNC1_x64(IntPtr scanner, bool state);
        /// <summary>
        /// FNC1 is one of Code 128's function characters. This method only forwards the bool to
        /// setCode128FNC1 and leaves FNC4 untouched.
        /// </summary>
        public int SetCode128FNC1(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setCode128FNC1_x64(scanner, state);
            }
            else
            {
                return setCode128FNC1_x86(scanner, state);
            }
        }
        #endregion

        #region SetCode128FNC4
        [DllImport(ImportDllx86, EntryPoint = "setCode128FNC4", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode128FNC4_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCode128FNC4", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode128FNC4_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setCode128FNC4. Each FNC setting is its own call.
        /// </summary>
        public int SetCode128FNC4(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setCode128FNC4_x64(scanner, state);
            }
            else
            {
                return setCode128FNC4_x86(scanner, state);
            }
        }
        #endregion

        #region SetCode39
        [DllImport(ImportDllx86, EntryPoint = "setCode39", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode39_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCode39", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode39_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The enable flag for Code 39, bound to setCode39. The check-bit, transmit, full-ASCII and
        /// Code 32 settings follow as separate exports.
        /// </summary>
        public int SetCode39(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setCode39_x64(scanner, state);
            }
            else
            {
                return setCode39_x86(scanner, state);
            }
        }
        #endregion

        #region SetCode39CheckBit
        [DllImport(ImportDllx86, EntryPoint = "setCode39CheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode39CheckBit_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setCode39CheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode39CheckBit_x64(IntPtr scanner, int model);
        /// <summary>
        /// The int model is forwarded unchanged to setCode39CheckBit.
        /// </summary>
        public int SetCode39CheckBit(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setCode39CheckBit_x64(scanner, model);
            }
            else
            {
                return setCode39CheckBit_x86(scanner, model);
            }
        }
        #endregion

        #region SetCode39TransmitCheckBit
        /// <summary>
        /// Unlike setCode11TransmitCheckBit and setMSITransmitCheckBit, this export is declared
        /// with an int model, so the caller supplies a number directly instead of true or false.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setCode39TransmitCheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode39TransmitCheckBit_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setCode39TransmitCheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode39TransmitCheckBit_x64(IntPtr scanner, int model);
        /// <summary>
        /// Forwards the int without mapping it to a bool, so any value the caller passes reaches
        /// the export.
        /// </summary>
        public int SetCode39TransmitCheckBit(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setCode39TransmitCheckBit_x64(scanner, model);
            }
            else
            {
                return setCode39TransmitCheckBit_x86(scanner, model);
            }
        }
        #endregion

        #region SetCode39FullASCIIConversion
        [DllImport(ImportDllx86, EntryPoint = "setCode39FullASCIIConversion", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode39FullASCIIConversion_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCode39FullASCIIConversion", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode39FullASCIIConversion_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setCode39FullASCIIConversion, independently of the Code 32
        /// conversion below.
        /// </summary>
        public int SetCode39FullASCIIConversion(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setCode39FullASCIIConversion_x64(scanner, state);
            }
            else
            {
                return setCode39FullASCIIConversion_x86(scanner, state);
            }
        }
        #endregion

        #region SetCode39ToCode32
        [DllImport(ImportDllx86, EntryPoint = "setCode39ToCode32", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode39ToCode32_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCode39ToCode32", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode39ToCode32_x64(IntPtr scanner, bool state);
        /// <summary>
        /// A bool switch for setCode39ToCode32. The prefix option is a separate call to
        /// SetCode32Prefix.
        /// </summary>
        public int SetCode39ToCode32(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setCode39ToCode32_x64(scanner, state);
            }
            else
            {
                return setCode39ToCode32_x86(scanner, state);
            }
        }
        #endregion

        #region SetCode32Prefix
        [DllImport(ImportDllx86, EntryPoint = "setCode32Prefix", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode32Prefix_x86(IntPtr scanner, bool prefix);
        [DllImport(ImportDllx64, EntryPoint = "setCode32Prefix", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode32Prefix_x64(IntPtr scanner, bool prefix);
        /// <summary>
        /// Its bool parameter is named prefix rather than state, but it is marshalled the same way,
        /// as a 4-byte BOOL.
        /// </summary>
        public int SetCode32Prefix(IntPtr scanner, bool prefix)
        {
            if (Is64Bit)
            {
                return setCode32Prefix_x64(scanner, prefix);
            }
            else
            {
                return setCode32Prefix_x86(scanner, prefix);
            }
        }
        #endregion

        #region SetCode93
        [DllImport(ImportDllx86, EntryPoint = "setCode93", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode93_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCode93", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCode93_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The enable flag bound to setCode93, with no sub-settings declared in this class.
        /// </summary>
        public int SetCode93(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setCode93_x64(scanner, state);
            }
            else
            {
                return setCode93_x86(scanner, state);
            }
        }
        #endregion

        #region SetISBT128
        [DllImport(ImportDllx86, EntryPoint = "setISBT128", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setISBT128_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setISBT128", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setISBT128_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setISBT128 with no companion settings here.
        /// </summary>
        public int SetISBT128(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setISBT128_x64(scanner, state);
            }
            else
            {
                return setISBT128_x86(scanner, state);
            }
        }
        #endregion

        #region SetGS1_128
        [DllImport(ImportDllx86, EntryPoint = "setGS1_128", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setGS1_128_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setGS1_128", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setGS1_128_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setGS1_128. SetUCC_EANImitateGS1_128 is a separate export.
        /// </summary>
        public int SetGS1_128(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setGS1_128_x64(scanner, state);
            }
            else
            {
                return setGS1_128_x86(scanner, state);
            }
        }
        #endregion

        #region SetUCC_EANImitateGS1_128
        [DllImport(ImportDllx86, EntryPoint = "setUCC_EANImitateGS1_128", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUCC_EANImitateGS1_128_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUCC_EANImitateGS1_128", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUCC_EANImitateGS1_128_x64(IntPtr scanner, bool state);
        /// <summary>
        /// A bool switch sent only to setUCC_EANImitateGS1_128. It does not call SetGS1_128.
        /// </summary>
        public int SetUCC_EANImitateGS1_128(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUCC_EANImitateGS1_128_x64(scanner, state);
            }
            else
            {
                return setUCC_EANImitateGS1_128_x86(scanner, state);
            }
        }
        #endregion

        #region SetCodabar
        [DllImport(ImportDllx86, EntryPoint = "setCodabar", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodabar_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCodabar", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodabar_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The enable flag for Codabar. The CLSI and NOTIS editing switches are separate exports.
        /// </summary>
        public int SetCodabar(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setCodabar_x64(scanner, state);
            }
            else
            {
                return setCodabar_x86(scanner, state);
            }
        }
        #endregion

        #region SetCodabarCLSIEditing
        [DllImport(ImportDllx86, EntryPoint = "setCodabarCLSIEditing", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodabarCLSIEditing_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCodabarCLSIEditing", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodabarCLSIEditing_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setCodabarCLSIEditing, and the NOTIS switch is left untouched.
        /// </summary>
        public int SetCodabarCLSIEditing(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setCodabarCLSIEditing_x64(scanner, state);
            }
            else
            {
                return setCodabarCLSIEditing_x86(scanner, state);
            }
        }
        #endregion

        #region SetCodabarNOTISEditing
        [DllImport(ImportDllx86, EntryPoint = "setCodabarNOTISEditing", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodabarNOTISEditing_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCodabarNOTISEditing", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodabarNOTISEditing_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setCodabarNOTISEditing. Each editing option needs its own call.
        /// </summary>
        public int SetCodabarNOTISEditing(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setCodabarNOTISEditing_x64(scanner, state);
            }
            else
            {
                return setCodabarNOTISEditing_x86(scanner, state);
            }
        }
        #endregion

        #region SetMSI
        [DllImport(ImportDllx86, EntryPoint = "setMSI", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMSI_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setMSI", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMSI_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The enable flag for MSI. Its check-bit mode, transmit switch and algorithm follow as
        /// separate exports.
        /// </summary>
        public int SetMSI(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setMSI_x64(scanner, state);
            }
            else
            {
                return setMSI_x86(scanner, state);
            }
        }
        #endregion

        #region SetMSICheckBit
        [DllImport(ImportDllx86, EntryPoint = "setMSICheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMSICheckBit_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setMSICheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMSICheckBit_x64(IntPtr scanner, int model);
        /// <summary>
        /// The int model is forwarded to setMSICheckBit.
        /// </summary>
        public int SetMSICheckBit(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setMSICheckBit_x64(scanner, model);
            }
            else
            {
                return setMSICheckBit_x86(scanner, model);
            }
        }
        #endregion

        #region SetMSITransmitCheckBit
        [DllImport(ImportDllx86, EntryPoint = "setMSITransmitCheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMSITransmitCheckBit_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setMSITransmitCheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMSITransmitCheckBit_x64(IntPtr scanner, bool state);
        /// <summary>
        /// A bool here, matching Code 11 rather than Code 39.
        /// </summary>
        public int SetMSITransmitCheckBit(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setMSITransmitCheckBit_x64(scanner, state);
            }
            else
            {
                return setMSITransmitCheckBit_x86(scanner, state);
            }
        }
        #endregion

        #region SetMSICheckBitAlgorithm
        [DllImport(ImportDllx86, EntryPoint = "setMSICheckBitAlgorithm", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMSICheckBitAlgorithm_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setMSICheckBitAlgorithm", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMSICheckBitAlgorithm_x64(IntPtr scanner, int model);
        /// <summary>
        /// A second int setting for MSI check bits, bound to setMSICheckBitAlgorithm. It is sent
        /// independently of SetMSICheckBit.
        /// </summary>
        public int SetMSICheckBitAlgorithm(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setMSICheckBitAlgorithm_x64(scanner, model);
            }
            else
            {
                return setMSICheckBitAlgorithm_x86(scanner, model);
            }
        }
        #endregion

        #region SetInterleaved2Of5
        [DllImport(ImportDllx86, EntryPoint = "setInterleaved2Of5", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setInterleaved2Of5_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setInterleaved2Of5", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setInterleaved2Of5_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The enable flag bound to setInterleaved2Of5. The crop setting in the extended section is
        /// a separate export, setITFCropBits.
        /// </summary>
        public int SetInterleaved2Of5(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setInterleaved2Of5_x64(scanner, state);
            }
            else
            {
                return setInterleaved2Of5_x86(scanner, state);
            }
        }
        #endregion

        #region SetInterleaved2Of5CheckBit
        [DllImport(ImportDllx86, EntryPoint = "setInterleaved2Of5CheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setInterleaved2Of5CheckBit_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setInterleaved2Of5CheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setInterleaved2Of5CheckBit_x64(IntPtr scanner, int model);
        /// <summary>
        /// The int model is forwarded unchanged to setInterleaved2Of5CheckBit.
        /// </summary>
        public int SetInterleaved2Of5CheckBit(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setInterleaved2Of5CheckBit_x64(scanner, model);
            }
            else
            {
                return setInterleaved2Of5CheckBit_x86(scanner, model);
            }
        }
        #endregion

        #region SetInterleaved2Of5TransmitCheckBit
        [DllImport(ImportDllx86, EntryPoint = "setInterleaved2Of5TransmitCheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setInterleaved2Of5TransmitCheckBit_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setInterleaved2Of5TransmitCheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setInterleaved2Of5TransmitCheckBit_x64(IntPtr scanner, int model);
        /// <summary>
        /// Takes an int, like the Code 39 transmit setter, and forwards it without conversion.
        /// </summary>
        public int SetInterleaved2Of5TransmitCheckBit(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setInterleaved2Of5TransmitCheckBit_x64(scanner, model);
            }
            else
            {
                return setInterleaved2Of5TransmitCheckBit_x86(scanner, model);
            }
        }
        #endregion

        #region SetMatrix2Of5
        [DllImport(ImportDllx86, EntryPoint = "setMatrix2Of5", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMatrix2Of5_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setMatrix2Of5", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMatrix2Of5_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The enable flag bound to setMatrix2Of5.
        /// </summary>
        public int SetMatrix2Of5(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setMatrix2Of5_x64(scanner, state);
            }
            else
            {
                return setMatrix2Of5_x86(scanner, state);
            }
        }
        #endregion

        #region SetMatrix2Of5CheckBit
        [DllImport(ImportDllx86, EntryPoint = "setMatrix2Of5CheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMatrix2Of5CheckBit_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setMatrix2Of5CheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMatrix2Of5CheckBit_x64(IntPtr scanner, int model);
        /// <summary>
        /// The int model is forwarded to setMatrix2Of5CheckBit.
        /// </summary>
        public int SetMatrix2Of5CheckBit(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setMatrix2Of5CheckBit_x64(scanner, model);
            }
            else
            {
                return setMatrix2Of5CheckBit_x86(scanner, model);
            }
        }
        #endregion

        #region SetMatrix2Of5TransmitCheckBit
        [DllImport(ImportDllx86, EntryPoint = "setMatrix2Of5TransmitCheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMatrix2Of5TransmitCheckBit_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setMatrix2Of5TransmitCheckBit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMatrix2Of5TransmitCheckBit_x64(IntPtr scanner, int model);
        /// <summary>
        /// An int model, like the Interleaved 2 of 5 transmit setter.
        /// </summary>
        public int SetMatrix2Of5TransmitCheckBit(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setMatrix2Of5TransmitCheckBit_x64(scanner, model);
            }
            else
            {
                return setMatrix2Of5TransmitCheckBit_x86(scanner, model);
            }
        }
        #endregion

        #region SetIndustrial2Of5
        [DllImport(ImportDllx86, EntryPoint = "setIndustrial2Of5", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setIndustrial2Of5_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setIndustrial2Of5", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setIndustrial2Of5_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setIndustrial2Of5. No check-bit settings are declared for this
        /// symbology.
        /// </summary>
        public int SetIndustrial2Of5(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setIndustrial2Of5_x64(scanner, state);
            }
            else
            {
                return setIndustrial2Of5_x86(scanner, state);
            }
        }
        #endregion

        #region SetStandard2Of5
        [DllImport(ImportDllx86, EntryPoint = "setStandard2Of5", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setStandard2Of5_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setStandard2Of5", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setStandard2Of5_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setStandard2Of5. It is independent of the Industrial, Matrix
        /// and Interleaved variants.
        /// </summary>
        public int SetStandard2Of5(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setStandard2Of5_x64(scanner, state);
            }
            else
            {
                return setStandard2Of5_x86(scanner, state);
            }
        }
        #endregion

        #region SetGS1Databar
        /// <summary>
        /// The export is setGS1Databar with a lower-case b, while the next one,
        /// setGS1DataBarLimitedExpanded, uses an upper-case B. Each EntryPoint string keeps its own
        /// casing.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setGS1Databar", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setGS1Databar_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setGS1Databar", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setGS1Databar_x64(IntPtr scanner, bool state);
        /// <summary>
        /// A bool switch sent only to setGS1Databar.
        /// </summary>
        public int SetGS1Databar(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setGS1Databar_x64(scanner, state);
            }
            else
            {
                return setGS1Databar_x86(scanner, state);
            }
        }
        #endregion

        #region SetGS1DataBarLimitedExpanded
        [DllImport(ImportDllx86, EntryPoint = "setGS1DataBarLimitedExpanded", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setGS1DataBarLimitedExpanded_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setGS1DataBarLimitedExpanded", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setGS1DataBarLimitedExpanded_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setGS1DataBarLimitedExpanded, independently of the general GS1
        /// DataBar flag.
        /// </summary>
        public int SetGS1DataBarLimitedExpanded(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setGS1DataBarLimitedExpanded_x64(scanner, state);
            }
            else
            {
                return setGS1DataBarLimitedExpanded_x86(scanner, state);
            }
        }
        #endregion

        #region SetConvertGS1DataBarToUPC_EAN
        [DllImport(ImportDllx86, EntryPoint = "setConvertGS1DataBarToUPC_EAN", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setConvertGS1DataBarToUPC_EAN_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setConvertGS1DataBarToUPC_EAN", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setConvertGS1DataBarToUPC_EAN_x64(IntPtr scanner, bool state);
        /// <summary>
        /// A bool switch for setConvertGS1DataBarToUPC_EAN. Through this class it enables neither
        /// GS1 DataBar nor UPC/EAN.
        /// </summary>
        public int SetConvertGS1DataBarToUPC_EAN(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setConvertGS1DataBarToUPC_EAN_x64(scanner, state);
            }
            else
            {
                return setConvertGS1DataBarToUPC_EAN_x86(scanner, state);
            }
        }
        #endregion

        #region SetGS1Expandend
        /// <summary>
        /// The export is spelled setGS1Expandend and is a separate function from
        /// setGS1DataBarLimitedExpanded.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setGS1Expandend", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setGS1Expandend_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setGS1Expandend", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setGS1Expandend_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded as a 4-byte BOOL, and the int result is returned as is.
        /// </summary>
        public int SetGS1Expandend(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setGS1Expandend_x64(scanner, state);
            }
            else
            {
                return setGS1Expandend_x86(scanner, state);
            }
        }
        #endregion

        #region SetPDF417
        [DllImport(ImportDllx86, EntryPoint = "setPDF417", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setPDF417_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setPDF417", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setPDF417_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The enable flag bound to setPDF417, separate from the Micro PDF417 export.
        /// </summary>
        public int SetPDF417(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setPDF417_x64(scanner, state);
            }
            else
            {
                return setPDF417_x86(scanner, state);
            }
        }
        #endregion

        #region SetMicroPDF417
        [DllImport(ImportDllx86, EntryPoint = "setMicroPDF417", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMicroPDF417_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setMicroPDF417", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMicroPDF417_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setMicroPDF417, independently of SetPDF417.
        /// </summary>
        public int SetMicroPDF417(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setMicroPDF417_x64(scanner, state);
            }
            else
            {
                return setMicroPDF417_x86(scanner, state);
            }
        }
        #endregion

        #region SetQRCode
        [DllImport(ImportDllx86, EntryPoint = "setQRCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setQRCode_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setQRCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setQRCode_x64(IntPtr scanner, bool state);
        /// <summary>
        /// An upper-case C, bound to setQRCode, which is a different export from the setQRcode used
        /// by SetQRcode.
        /// </summary>
        public int SetQRCode(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setQRCode_x64(scanner, state);
            }
            else
            {
                return setQRCode_x86(scanner, state);
            }
        }
        #endregion

        #region SetQRCodeInverse
        [DllImport(ImportDllx86, EntryPoint = "setQRCodeInverse", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setQRCodeInverse_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setQRCodeInverse", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setQRCodeInverse_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setQRCodeInverse. It does not call either QR enable export.
        /// </summary>
        public int SetQRCodeInverse(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setQRCodeInverse_x64(scanner, state);
            }
            else
            {
                return setQRCodeInverse_x86(scanner, state);
            }
        }
        #endregion

        #region SetMicroQRCode
        [DllImport(ImportDllx86, EntryPoint = "setMicroQRCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMicroQRCode_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setMicroQRCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMicroQRCode_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The enable flag bound to setMicroQRCode, separate from both QR Code exports.
        /// </summary>
        public int SetMicroQRCode(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setMicroQRCode_x64(scanner, state);
            }
            else
            {
                return setMicroQRCode_x86(scanner, state);
            }
        }
        #endregion

        #region SetMicroQRCodeInverse
        [DllImport(ImportDllx86, EntryPoint = "setMicroQRCodeInverse", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMicroQRCodeInverse_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setMicroQRCodeInverse", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMicroQRCodeInverse_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setMicroQRCodeInverse.
        /// </summary>
        public int SetMicroQRCodeInverse(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setMicroQRCodeInverse_x64(scanner, state);
            }
            else
            {
                return setMicroQRCodeInverse_x86(scanner, state);
            }
        }
        #endregion

        #region SetDataMatrix
        [DllImport(ImportDllx86, EntryPoint = "setDataMatrix", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setDataMatrix_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setDataMatrix", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setDataMatrix_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The enable flag for Data Matrix. The mirror and inverse options are separate exports.
        /// </summary>
        public int SetDataMatrix(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setDataMatrix_x64(scanner, state);
            }
            else
            {
                return setDataMatrix_x86(scanner, state);
            }
        }
        #endregion

        #region SetDataMatrixMirrorImages
        [DllImport(ImportDllx86, EntryPoint = "setDataMatrixMirrorImages", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setDataMatrixMirrorImages_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setDataMatrixMirrorImages", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setDataMatrixMirrorImages_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setDataMatrixMirrorImages, independently of the inverse option.
        /// </summary>
        public int SetDataMatrixMirrorImages(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setDataMatrixMirrorImages_x64(scanner, state);
            }
            else
            {
                return setDataMatrixMirrorImages_x86(scanner, state);
            }
        }
        #endregion

        #region SetDataMatrixInverse
        [DllImport(ImportDllx86, EntryPoint = "setDataMatrixInverse", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setDataMatrixInverse_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setDataMatrixInverse", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setDataMatrixInverse_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setDataMatrixInverse.
        /// </summary>
        public int SetDataMatrixInverse(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setDataMatrixInverse_x64(scanner, state);
            }
            else
            {
                return setDataMatrixInverse_x86(scanner, state);
            }
        }
        #endregion

        #region SetAztecCode
        [DllImport(ImportDllx86, EntryPoint = "setAztecCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setAztecCode_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setAztecCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setAztecCode_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The enable flag for Aztec Code, bound to setAztecCode.
        /// </summary>
        public int SetAztecCode(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setAztecCode_x64(scanner, state);
            }
            else
            {
                return setAztecCode_x86(scanner, state);
            }
        }
        #endregion

        #region SetAztecCodeInverse
        [DllImport(ImportDllx86, EntryPoint = "setAztecCodeInverse", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setAztecCodeInverse_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setAztecCodeInverse", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setAztecCodeInverse_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setAztecCodeInverse.
        /// </summary>
        public int SetAztecCodeInverse(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setAztecCodeInverse_x64(scanner, state);
            }
            else
            {
                return setAztecCodeInverse_x86(scanner, state);
            }
        }
        #endregion

        #region SetHanXin
        [DllImport(ImportDllx86, EntryPoint = "setHanXin", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setHanXin_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setHanXin", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setHanXin_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The enable flag bound to setHanXin. Its inverse option is a separate export.
        /// </summary>
        public int SetHanXin(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setHanXin_x64(scanner, state);
            }
            else
            {
                return setHanXin_x86(scanner, state);
            }
        }
        #endregion

        #region SetHanXinInverse
        [DllImport(ImportDllx86, EntryPoint = "setHanXinInverse", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setHanXinInverse_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setHanXinInverse", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setHanXinInverse_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setHanXinInverse.
        /// </summary>
        public int SetHanXinInverse(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setHanXinInverse_x64(scanner, state);
            }
            else
            {
                return setHanXinInverse_x86(scanner, state);
            }
        }
        #endregion

        #region SetMaxiCode
        [DllImport(ImportDllx86, EntryPoint = "setMaxiCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMaxiCode_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setMaxiCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMaxiCode_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setMaxiCode. No inverse option is declared for this symbology.
        /// </summary>
        public int SetMaxiCode(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setMaxiCode_x64(scanner, state);
            }
            else
            {
                return setMaxiCode_x86(scanner, state);
            }
        }
        #endregion

        #region SetGMCode
        [DllImport(ImportDllx86, EntryPoint = "setGMCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setGMCode_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setGMCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setGMCode_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setGMCode as a 4-byte BOOL.
        /// </summary>
        public int SetGMCode(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setGMCode_x64(scanner, state);
            }
            else
            {
                return setGMCode_x86(scanner, state);
            }
        }
        #endregion

        #region SetOCRPassport
        [DllImport(ImportDllx86, EntryPoint = "setOCRPassport", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setOCRPassport_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setOCRPassport", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setOCRPassport_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The enable flag bound to setOCRPassport. The inverse and Translate variants are three
        /// further exports.
        /// </summary>
        public int SetOCRPassport(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setOCRPassport_x64(scanner, state);
            }
            else
            {
                return setOCRPassport_x86(scanner, state);
            }
        }
        #endregion

        #region SetOCRPassportInverse
        [DllImport(ImportDllx86, EntryPoint = "setOCRPassportInverse", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setOCRPassportInverse_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setOCRPassportInverse", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setOCRPassportInverse_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setOCRPassportInverse.
        /// </summary>
        public int SetOCRPassportInverse(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setOCRPassportInverse_x64(scanner, state);
            }
            else
            {
                return setOCRPassportInverse_x86(scanner, state);
            }
        }
        #endregion

        #region SetOCRPassportTranslate
        [DllImport(ImportDllx86, EntryPoint = "setOCRPassportTranslate", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setOCRPassportTranslate_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setOCRPassportTranslate", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setOCRPassportTranslate_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setOCRPassportTranslate, independently of the plain passport
        /// flag.
        /// </summary>
        public int SetOCRPassportTranslate(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setOCRPassportTranslate_x64(scanner, state);
            }
            else
            {
                return setOCRPassportTranslate_x86(scanner, state);
            }
        }
        #endregion

        #region SetOCRPassportTranslateInverse
        [DllImport(ImportDllx86, EntryPoint = "setOCRPassportTranslateInverse", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setOCRPassportTranslateInverse_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setOCRPassportTranslateInverse", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setOCRPassportTranslateInverse_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setOCRPassportTranslateInverse. All four passport switches are
        /// sent one at a time.
        /// </summary>
        public int SetOCRPassportTranslateInverse(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setOCRPassportTranslateInverse_x64(scanner, state);
            }
            else
            {
                return setOCRPassportTranslateInverse_x86(scanner, state);
            }
        }
        #endregion

        #region SetPriceField
        [DllImport(ImportDllx86, EntryPoint = "setPriceField", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setPriceField_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setPriceField", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setPriceField_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setPriceField. Like every setter, it returns the native int
        /// untouched.
        /// </summary>
        public int SetPriceField(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setPriceField_x64(scanner, state);
            }
            else
            {
                return setPriceField_x86(scanner, state);
            }
        }
        #endregion

        #region SetMICR_E_13B
        [DllImport(ImportDllx86, EntryPoint = "setMICR_E_13B", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMICR_E_13B_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setMICR_E_13B", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setMICR_E_13B_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The export name uses underscores, setMICR_E_13B, and the C# name copies it.
        /// </summary>
        public int SetMICR_E_13B(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setMICR_E_13B_x64(scanner, state);
            }
            else
            {
                return setMICR_E_13B_x86(scanner, state);
            }
        }
        #endregion

        #region SetOCRISBN
        [DllImport(ImportDllx86, EntryPoint = "setOCRISBN", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setOCRISBN_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setOCRISBN", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setOCRISBN_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setOCRISBN. It is separate from setISBN in the barcode section.
        /// </summary>
        public int SetOCRISBN(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setOCRISBN_x64(scanner, state);
            }
            else
            {
                return setOCRISBN_x86(scanner, state);
            }
        }
        #endregion

        #region SetUSPostnet
        /// <summary>
        /// The postal symbology switches start here. Each is a bool export with no sub-settings in
        /// this class.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setUSPostnet", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUSPostnet_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUSPostnet", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUSPostnet_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setUSPostnet.
        /// </summary>
        public int SetUSPostnet(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUSPostnet_x64(scanner, state);
            }
            else
            {
                return setUSPostnet_x86(scanner, state);
            }
        }
        #endregion

        #region SetUSPlanet
        [DllImport(ImportDllx86, EntryPoint = "setUSPlanet", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUSPlanet_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUSPlanet", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUSPlanet_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setUSPlanet, independently of Postnet.
        /// </summary>
        public int SetUSPlanet(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUSPlanet_x64(scanner, state);
            }
            else
            {
                return setUSPlanet_x86(scanner, state);
            }
        }
        #endregion

        #region SetUKPostal
        [DllImport(ImportDllx86, EntryPoint = "setUKPostal", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUKPostal_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUKPostal", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUKPostal_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setUKPostal.
        /// </summary>
        public int SetUKPostal(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUKPostal_x64(scanner, state);
            }
            else
            {
                return setUKPostal_x86(scanner, state);
            }
        }
        #endregion

        #region SetJapanPostal
        [DllImport(ImportDllx86, EntryPoint = "setJapanPostal", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setJapanPostal_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setJapanPostal", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setJapanPostal_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setJapanPostal.
        /// </summary>
        public int SetJapanPostal(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setJapanPostal_x64(scanner, state);
            }
            else
            {
                return setJapanPostal_x86(scanner, state);
            }
        }
        #endregion

        #region SetAustraliaPost
        [DllImport(ImportDllx86, EntryPoint = "setAustraliaPost", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setAustraliaPost_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setAustraliaPost", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setAustraliaPost_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setAustraliaPost.
        /// </summary>
        public int SetAustraliaPost(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setAustraliaPost_x64(scanner, state);
            }
            else
            {
                return setAustraliaPost_x86(scanner, state);
            }
        }
        #endregion

        #region SetNetherlandsKIXCode
        [DllImport(ImportDllx86, EntryPoint = "setNetherlandsKIXCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setNetherlandsKIXCode_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setNetherlandsKIXCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setNetherlandsKIXCode_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setNetherlandsKIXCode.
        /// </summary>
        public int SetNetherlandsKIXCode(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setNetherlandsKIXCode_x64(scanner, state);
            }
            else
            {
                return setNetherlandsKIXCode_x86(scanner, state);
            }
        }
        #endregion

        #region SetUSPS4CB
        [DllImport(ImportDllx86, EntryPoint = "setUSPS4CB", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUSPS4CB_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUSPS4CB", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUSPS4CB_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setUSPS4CB.
        /// </summary>
        public int SetUSPS4CB(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUSPS4CB_x64(scanner, state);
            }
            else
            {
                return setUSPS4CB_x86(scanner, state);
            }
        }
        #endregion

        #region SetUPUFICSPostal
        [DllImport(ImportDllx86, EntryPoint = "setUPUFICSPostal", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPUFICSPostal_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUPUFICSPostal", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUPUFICSPostal_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setUPUFICSPostal.
        /// </summary>
        public int SetUPUFICSPostal(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUPUFICSPostal_x64(scanner, state);
            }
            else
            {
                return setUPUFICSPostal_x86(scanner, state);
            }
        }
        #endregion

        #region SetChinaPost
        [DllImport(ImportDllx86, EntryPoint = "setChinaPost", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setChinaPost_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setChinaPost", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setChinaPost_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setChinaPost.
        /// </summary>
        public int SetChinaPost(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setChinaPost_x64(scanner, state);
            }
            else
            {
                return setChinaPost_x86(scanner, state);
            }
        }
        #endregion

        #region SetKoreanPost
        [DllImport(ImportDllx86, EntryPoint = "setKoreanPost", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setKoreanPost_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setKoreanPost", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setKoreanPost_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setKoreanPost, the last of the postal switches.
        /// </summary>
        public int SetKoreanPost(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setKoreanPost_x64(scanner, state);
            }
            else
            {
                return setKoreanPost_x86(scanner, state);
            }
        }
        #endregion

        #region SetCompositeCode
        [DllImport(ImportDllx86, EntryPoint = "setCompositeCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCompositeCode_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCompositeCode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCompositeCode_x64(IntPtr scanner, bool state);
        /// <summary>
        /// The bool is forwarded to setCompositeCode.
        /// </summary>
        public int SetCompositeCode(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setCompositeCode_x64(scanner, state);
            }
            else
            {
                return setCompositeCode_x86(scanner, state);
            }
        }
        #endregion

        #region Extended settings
        /// <summary>
        /// MyCallbacks is passed by reference, so native code receives a pointer to the caller's
        /// struct for the duration of the call. Only this x86 declaration exists for the export.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "qzFirmwareUpdate", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        private static extern int qzFirmwareUpdate_x86(ref ScannerHelper.MyCallbacks callbacks, string imgPath, bool reboot, bool fullErase, bool secondaryUpgrade, bool eraseInfo, bool eraseNum);
        /// <summary>
        /// Takes no handle and no arguments. It is the x86-only partner of qzFirmwareUpdate.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "qzFirmwareUpdateStopThread", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        private static extern int qzFirmwareUpdateStopThread_x86();
        /// <summary>
        /// This block declares the x86 side of the extended exports; the x64 block follows it. The
        /// wrappers further down pair them by name.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setITFCropBits", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setITFCropBits_x86(IntPtr scanner, int cropBits);
        [DllImport(ImportDllx86, EntryPoint = "setDMCodeHorizontalBarToEnter", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setDMCodeHorizontalBarToEnter_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx86, EntryPoint = "setCodeGroupSignToBlank", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodeGroupSignToBlank_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx86, EntryPoint = "setCodeGroupSignTo29F", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodeGroupSignTo29F_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx86, EntryPoint = "setTowSignToTab", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setTowSignToTab_x86(IntPtr scanner, bool state);
        /// <summary>
        /// The trailing byte crosses as one unsigned byte, so only 0 to 255 can be sent. model is a
        /// separate 32-bit int before it.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setHIDLeadingControlCharacterForm", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setHIDLeadingControlCharacterForm_x86(IntPtr scanner, int model, byte data);
        [DllImport(ImportDllx86, EntryPoint = "setHIDPostControlCharacterForm", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setHIDPostControlCharacterForm_x86(IntPtr scanner, int model, byte data);
        /// <summary>
        /// Two ints in start, end order. Nothing in the declaration ties them together.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setGetSpecifiedRangeBarcodeData", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setGetSpecifiedRangeBarcodeData_x86(IntPtr scanner, int rangeStart, int rangeEnd);
        [DllImport(ImportDllx86, EntryPoint = "setBrazilianBarcodeRuleFill", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setBrazilianBarcodeRuleFill_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx86, EntryPoint = "setReadOnlyNumericBarcodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setReadOnlyNumericBarcodes_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx86, EntryPoint = "setEAN_13_Trim_Last_Position", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_13_Trim_Last_Position_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx86, EntryPoint = "setEAN_8_Trim_Last_Position", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_8_Trim_Last_Position_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx86, EntryPoint = "setControlCharacterVisibleOutput", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setControlCharacterVisibleOutput_x86(IntPtr scanner, bool state);
        /// <summary>
        /// Four bytes in two select and substitute pairs, passed by position.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setAnyCharacterReplacement", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setAnyCharacterReplacement_x86(IntPtr scanner, byte selectChar1, byte substituteChar1, byte selectChar2, byte substituteChar2);
        [DllImport(ImportDllx86, EntryPoint = "setRemoveBarcodeZeroData", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setRemoveBarcodeZeroData_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx86, EntryPoint = "setRemoveOrReduceSpaces", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setRemoveOrReduceSpaces_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx86, EntryPoint = "setSkipBarcodeHeadData", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setSkipBarcodeHeadData_x86(IntPtr scanner, int state);
        [DllImport(ImportDllx86, EntryPoint = "setSkipBarcodeTailData", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setSkipBarcodeTailData_x86(IntPtr scanner, int state);
        /// <summary>
        /// A byte followed by an int position, so the character is limited to 0 to 255 while the
        /// position is a full int.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setInsertCharacter", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setInsertCharacter_x86(IntPtr scanner, byte character, int position);
        [DllImport(ImportDllx86, EntryPoint = "setReadUDI", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setReadUDI_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx86, EntryPoint = "setInterceptUDIData", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setInterceptUDIData_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx86, EntryPoint = "setUDIDataFormat", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUDIDataFormat_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx86, EntryPoint = "setInterceptAndOutputUDI", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setInterceptAndOutputUDI_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx86, EntryPoint = "setUDIFullDataOutput", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUDIFullDataOutput_x86(IntPtr scanner, bool state);
        /// <summary>
        /// Two single bytes, data0 then data1. The suffix export below has the same shape.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "setCodeDataPrefix", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodeDataPrefix_x86(IntPtr scanner, byte data0, byte data1);
        [DllImport(ImportDllx86, EntryPoint = "setCodeDataSuffix", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodeDataSuffix_x86(IntPtr scanner, byte data0, byte data1);
        [DllImport(ImportDllx86, EntryPoint = "setCodeDataEndSuffix", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodeDataEndSuffix_x86(IntPtr scanner, int model);
        [DllImport(ImportDllx86, EntryPoint = "setHIDStorageMode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setHIDStorageMode_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx86, EntryPoint = "setHIDAutoStorageMode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setHIDAutoStorageMode_x86(IntPtr scanner, bool state);
        [DllImport(ImportDllx86, EntryPoint = "setGATTMode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setGATTMode_x86(IntPtr scanner, bool state);
        /// <summary>
        /// The export is spelled CommandInteraction with a capital C, unlike the set-prefixed
        /// exports. Its EntryPoint string must keep that casing.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "CommandInteraction", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int commandInteraction_x86(IntPtr scanner, string cmdData);
        [DllImport(ImportDllx86, EntryPoint = "PortCommandInteraction", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int portCommandInteraction_x86(IntPtr scanner, string dec, string cmdData);
        /// <summary>
        /// Takes no scanner handle, so it can be called without any device from CreateScanner. data
        /// and returnCmdbuff are byte arrays, and returnCmdLenth is passed as a pointer the native
        /// side can write to.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "getBarCodeCmd", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int getBarCodeCmd_x86(int setType, byte[] data, int buffLenth, byte[] returnCmdbuff, ref int returnCmdLenth);
        [DllImport(ImportDllx86, EntryPoint = "getQRBarCodeCmd", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int getQRBarCodeCmd_x86(byte[] data, int buffLenth, byte[] returnCmdbuff, ref int returnCmdLenth);
        /// <summary>
        /// returnDataBuff is filled by the native side. byte is blittable, so the array is pinned
        /// and passed as a pointer to its first element, and native writes appear in the caller's
        /// array.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "QueryCommandSetting", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int queryCommandSetting_x86(IntPtr scanner, int checkType, int buffLenth, byte[] returnDataBuff, ref int returnLenth);
        [DllImport(ImportDllx86, EntryPoint = "getSerialPortDevice", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int getSerialPortDevice_x86(IntPtr scanner, int buffLenth, byte[] returnDataBuff, ref int returnLenth);
        /// <summary>
        /// Takes a string and buffers but no scanner handle. Only this x86 declaration exists for
        /// getImage.
        /// </summary>
        [DllImport(ImportDllx86, EntryPoint = "getImage", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int getImage_x86(string des, int buffLenth, byte[] returnDataBuff, ref int returnLenth);
        [DllImport(ImportDllx86, EntryPoint = "setCodeSound", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodeSound_x86(IntPtr scanner, bool state);

        /// <summary>
        /// The x64 side of the extended exports, in the same order as the x86 block above except
        /// for the entries that have only x86 declarations.
        /// </summary>
        [DllImport(ImportDllx64, EntryPoint = "setITFCropBits", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setITFCropBits_x64(IntPtr scanner, int cropBits);
        [DllImport(ImportDllx64, EntryPoint = "setDMCodeHorizontalBarToEnter", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setDMCodeHorizontalBarToEnter_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCodeGroupSignToBlank", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodeGroupSignToBlank_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCodeGroupSignTo29F", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodeGroupSignTo29F_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setTowSignToTab", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setTowSignToTab_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setHIDLeadingControlCharacterForm", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setHIDLeadingControlCharacterForm_x64(IntPtr scanner, int model, byte data);
        [DllImport(ImportDllx64, EntryPoint = "setHIDPostControlCharacterForm", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setHIDPostControlCharacterForm_x64(IntPtr scanner, int model, byte data);
        [DllImport(ImportDllx64, EntryPoint = "setGetSpecifiedRangeBarcodeData", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setGetSpecifiedRangeBarcodeData_x64(IntPtr scanner, int rangeStart, int rangeEnd);
        [DllImport(ImportDllx64, EntryPoint = "setBrazilianBarcodeRuleFill", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setBrazilianBarcodeRuleFill_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setReadOnlyNumericBarcodes", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setReadOnlyNumericBarcodes_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setEAN_13_Trim_Last_Position", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_13_Trim_Last_Position_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setEAN_8_Trim_Last_Position", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setEAN_8_Trim_Last_Position_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setControlCharacterVisibleOutput", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setControlCharacterVisibleOutput_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setAnyCharacterReplacement", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setAnyCharacterReplacement_x64(IntPtr scanner, byte selectChar1, byte substituteChar1, byte selectChar2, byte substituteChar2);
        [DllImport(ImportDllx64, EntryPoint = "setRemoveBarcodeZeroData", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setRemoveBarcodeZeroData_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setRemoveOrReduceSpaces", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setRemoveOrReduceSpaces_x64(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setSkipBarcodeHeadData", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setSkipBarcodeHeadData_x64(IntPtr scanner, int state);
        [DllImport(ImportDllx64, EntryPoint = "setSkipBarcodeTailData", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setSkipBarcodeTailData_x64(IntPtr scanner, int state);
        [DllImport(ImportDllx64, EntryPoint = "setInsertCharacter", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setInsertCharacter_x64(IntPtr scanner, byte character, int position);
        [DllImport(ImportDllx64, EntryPoint = "setReadUDI", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setReadUDI_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setInterceptUDIData", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setInterceptUDIData_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUDIDataFormat", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUDIDataFormat_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setInterceptAndOutputUDI", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setInterceptAndOutputUDI_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setUDIFullDataOutput", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setUDIFullDataOutput_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setCodeDataPrefix", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodeDataPrefix_x64(IntPtr scanner, byte data0, byte data1);
        [DllImport(ImportDllx64, EntryPoint = "setCodeDataSuffix", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodeDataSuffix_x64(IntPtr scanner, byte data0, byte data1);
        [DllImport(ImportDllx64, EntryPoint = "setCodeDataEndSuffix", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodeDataEndSuffix_x64(IntPtr scanner, int model);
        [DllImport(ImportDllx64, EntryPoint = "setHIDStorageMode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setHIDStorageMode_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setHIDAutoStorageMode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setHIDAutoStorageMode_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "setGATTMode", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setGATTMode_x64(IntPtr scanner, bool state);
        [DllImport(ImportDllx64, EntryPoint = "CommandInteraction", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int commandInteraction_x64(IntPtr scanner, string cmdData);
        [DllImport(ImportDllx64, EntryPoint = "PortCommandInteraction", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int portCommandInteraction_x64(IntPtr scanner, string dec, string cmdData);
        [DllImport(ImportDllx64, EntryPoint = "getBarCodeCmd", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int getBarCodeCmd_x64(int setType, byte[] data, int buffLenth, byte[] returnCmdbuff, ref int returnCmdLenth);
        [DllImport(ImportDllx64, EntryPoint = "getQRBarCodeCmd", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int getQRBarCodeCmd_x64(byte[] data, int buffLenth, byte[] returnCmdbuff, ref int returnCmdLenth);
        [DllImport(ImportDllx64, EntryPoint = "QueryCommandSetting", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int queryCommandSetting_x64(IntPtr scanner, int checkType, int buffLenth, byte[] returnDataBuff, ref int returnLenth);
        [DllImport(ImportDllx64, EntryPoint = "getSerialPortDevice", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int getSerialPortDevice_x64(IntPtr scanner, int buffLenth, byte[] returnDataBuff, ref int returnLenth);
        [DllImport(ImportDllx64, EntryPoint = "setCodeSound", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int setCodeSound_x64(IntPtr scanner, bool state);

        /// <summary>
        /// cropBits is an int passed unchanged. The two declarations for this export sit in the
        /// separate x86 and x64 blocks above, but the branching works as in the earlier setters.
        /// </summary>
        public int SetITFCropBits(IntPtr scanner, int cropBits)
        {
            if (Is64Bit)
            {
                return setITFCropBits_x64(scanner, cropBits);
            }
            else
            {
                return setITFCropBits_x86(scanner, cropBits);
            }
        }
        /// <summary>
        /// The bool is forwarded as a 4-byte BOOL to setDMCodeHorizontalBarToEnter.
        /// </summary>
        public int SetDMCodeHorizontalBarToEnter(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setDMCodeHorizontalBarToEnter_x64(scanner, state);
            }
            else
            {
                return setDMCodeHorizontalBarToEnter_x86(scanner, state);
            }
        }
        /// <summary>
        /// The bool is forwarded to setCodeGroupSignToBlank. SetCodeGroupSignTo29F is a separate
        /// export, and neither wrapper clears the other.
        /// </summary>
        public int SetCodeGroupSignToBlank(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setCodeGroupSignToBlank_x64(scanner, state);
            }
            else
            {
                return setCodeGroupSignToBlank_x86(scanner, state);
            }
        }
        /// <summary>
        /// The bool is forwarded to setCodeGroupSignTo29F, the other of the two group-sign options.
        /// </summary>
        public int SetCodeGroupSignTo29F(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setCodeGroupSignTo29F_x64(scanner, state);
            }
            else
            {
                return setCodeGroupSignTo29F_x86(scanner, state);
            }
        }
        /// <summary>
        /// The bool is forwarded to setTowSignToTab.
        /// </summary>
        public int SetTowSignToTab(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setTowSignToTab_x64(scanner, state);
            }
            else
            {
                return setTowSignToTab_x86(scanner, state);
            }
        }
        /// <summary>
        /// model is a 32-bit int and data a single byte, sent in that order, so data is limited to
        /// 0 to 255.
        /// </summary>
        public int SetHIDLeadingControlCharacterForm(IntPtr scanner, int model, byte data)
        {
            if (Is64Bit)
            {
                return setHIDLeadingControlCharacterForm_x64(scanner, model, data);
            }
            else
            {
                return setHIDLeadingControlCharacterForm_x86(scanner, model, data);
            }
        }
        /// <summary>
        /// Same int and byte shape as the leading variant, bound to setHIDPostControlCharacterForm.
        /// The two are set independently.
        /// </summary>
        public int SetHIDPostControlCharacterForm(IntPtr scanner, int model, byte data)
        {
            if (Is64Bit)
            {
                return setHIDPostControlCharacterForm_x64(scanner, model, data);
            }
            else
            {
                return setHIDPostControlCharacterForm_x86(scanner, model, data);
            }
        }
        /// <summary>
        /// rangeStart and rangeEnd are forwarded as given. The wrapper checks neither start ≤ end
        /// nor non-negative values, so for example (5, 2) reaches the export unchanged.
        /// </summary>
        public int SetGetSpecifiedRangeBarcodeData(IntPtr scanner, int rangeStart, int rangeEnd)
        {
            if (Is64Bit)
            {
                return setGetSpecifiedRangeBarcodeData_x64(scanner, rangeStart, rangeEnd);
            }
            else
            {
                return setGetSpecifiedRangeBarcodeData_x86(scanner, rangeStart, rangeEnd);
            }
        }
        /// <summary>
        /// The bool is forwarded to setBrazilianBarcodeRuleFill.
        /// </summary>
        public int SetBrazilianBarcodeRuleFill(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setBrazilianBarcodeRuleFill_x64(scanner, state);
            }
            else
            {
                return setBrazilianBarcodeRuleFill_x86(scanner, state);
            }
        }
        /// <summary>
        /// The bool is forwarded to setReadOnlyNumericBarcodes.
        /// </summary>
        public int SetReadOnlyNumericBarcodes(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setReadOnlyNumericBarcodes_x64(scanner, state);
            }
            else
            {
                return setReadOnlyNumericBarcodes_x86(scanner, state);
            }
        }
        /// <summary>
        /// The bool is forwarded to setEAN_13_Trim_Last_Position. This export name uses underscores
        /// between its words, unlike setEAN_13FiveExtensionCodes.
        /// </summary>
        public int SetEAN_13_Trim_Last_Position(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setEAN_13_Trim_Last_Position_x64(scanner, state);
            }
            else
            {
                return setEAN_13_Trim_Last_Position_x86(scanner, state);
            }
        }
        /// <summary>
        /// The EAN-8 counterpart, bound to setEAN_8_Trim_Last_Position and set independently.
        /// </summary>
        public int SetEAN_8_Trim_Last_Position(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setEAN_8_Trim_Last_Position_x64(scanner, state);
            }
            else
            {
                return setEAN_8_Trim_Last_Position_x86(scanner, state);
            }
        }
        /// <summary>
        /// The bool is forwarded to setControlCharacterVisibleOutput. It is distinct from the
        /// int-valued SetControlCharacterOutput.
        /// </summary>
        public int SetControlCharacterVisibleOutput(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setControlCharacterVisibleOutput_x64(scanner, state);
            }
            else
            {
                return setControlCharacterVisibleOutput_x86(scanner, state);
            }
        }
        /// <summary>
        /// All four bytes are forwarded in declaration order. A C# char needs a cast to byte to be
        /// passed, so only values 0 to 255 fit. For example, 0x41 and 0x42 as the first pair arrive
        /// as those two bytes.
        /// </summary>
        public int SetAnyCharacterReplacement(IntPtr scanner, byte selectChar1, byte substituteChar1, byte selectChar2, byte substituteChar2)
        {
            if (Is64Bit)
            {
                return setAnyCharacterReplacement_x64(scanner, selectChar1, substituteChar1, selectChar2, substituteChar2);
            }
            else
            {
                return setAnyCharacterReplacement_x86(scanner, selectChar1, substituteChar1, selectChar2, substituteChar2);
            }
        }
        /// <summary>
        /// The bool is forwarded to setRemoveBarcodeZeroData.
        /// </summary>
        public int SetRemoveBarcodeZeroData(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setRemoveBarcodeZeroData_x64(scanner, state);
            }
            else
            {
                return setRemoveBarcodeZeroData_x86(scanner, state);
            }
        }
        /// <summary>
        /// An int model rather than a bool, since the export covers more than on and off. It is
        /// forwarded unchanged.
        /// </summary>
        public int SetRemoveOrReduceSpaces(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setRemoveOrReduceSpaces_x64(scanner, model);
            }
            else
            {
                return setRemoveOrReduceSpaces_x86(scanner, model);
            }
        }
        /// <summary>
        /// Although the parameter is named state, it is an int and is forwarded as a number, not a
        /// BOOL.
        /// </summary>
        public int SetSkipBarcodeHeadData(IntPtr scanner, int state)
        {
            if (Is64Bit)
            {
                return setSkipBarcodeHeadData_x64(scanner, state);
            }
            else
            {
                return setSkipBarcodeHeadData_x86(scanner, state);
            }
        }
        /// <summary>
        /// Same int shape as the head variant, bound to setSkipBarcodeTailData.
        /// </summary>
        public int SetSkipBarcodeTailData(IntPtr scanner, int state)
        {
            if (Is64Bit)
            {
                return setSkipBarcodeTailData_x64(scanner, state);
            }
            else
            {
                return setSkipBarcodeTailData_x86(scanner, state);
            }
        }
        /// <summary>
        /// character is one byte and position a full int. Neither is range-checked here, so a
        /// negative position reaches the export as given.
        /// </summary>
        public int SetInsertCharacter(IntPtr scanner, byte character, int position)
        {
            if (Is64Bit)
            {
                return setInsertCharacter_x64(scanner, character, position);
            }
            else
            {
                return setInsertCharacter_x86(scanner, character, position);
            }
        }
        /// <summary>
        /// The bool is forwarded to setReadUDI. The four UDI options after it are separate exports.
        /// </summary>
        public int SetReadUDI(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setReadUDI_x64(scanner, state);
            }
            else
            {
                return setReadUDI_x86(scanner, state);
            }
        }
        /// <summary>
        /// The bool is forwarded to setInterceptUDIData.
        /// </summary>
        public int SetInterceptUDIData(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setInterceptUDIData_x64(scanner, state);
            }
            else
            {
                return setInterceptUDIData_x86(scanner, state);
            }
        }
        /// <summary>
        /// The bool is forwarded to setUDIDataFormat.
        /// </summary>
        public int SetUDIDataFormat(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUDIDataFormat_x64(scanner, state);
            }
            else
            {
                return setUDIDataFormat_x86(scanner, state);
            }
        }
        /// <summary>
        /// The bool is forwarded to setInterceptAndOutputUDI, which is separate from
        /// setInterceptUDIData.
        /// </summary>
        public int SetInterceptAndOutputUDI(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setInterceptAndOutputUDI_x64(scanner, state);
            }
            else
            {
                return setInterceptAndOutputUDI_x86(scanner, state);
            }
        }
        /// <summary>
        /// The bool is forwarded to setUDIFullDataOutput.
        /// </summary>
        public int SetUDIFullDataOutput(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setUDIFullDataOutput_x64(scanner, state);
            }
            else
            {
                return setUDIFullDataOutput_x86(scanner, state);
            }
        }
        /// <summary>
        /// Two bytes, data0 then data1, forwarded in that order to setCodeDataPrefix.
        /// </summary>
        public int SetCodeDataPrefix(IntPtr scanner, byte data0, byte data1)
        {
            if (Is64Bit)
            {
                return setCodeDataPrefix_x64(scanner, data0, data1);
            }
            else
            {
                return setCodeDataPrefix_x86(scanner, data0, data1);
            }
        }
        /// <summary>
        /// Same two-byte shape as the prefix, bound to setCodeDataSuffix.
        /// </summary>
        public int SetCodeDataSuffix(IntPtr scanner, byte data0, byte data1)
        {
            if (Is64Bit)
            {
                return setCodeDataSuffix_x64(scanner, data0, data1);
            }
            else
            {
                return setCodeDataSuffix_x86(scanner, data0, data1);
            }
        }
        /// <summary>
        /// An int model forwarded to setCodeDataEndSuffix. It is separate from the two-byte suffix
        /// export.
        /// </summary>
        public int SetCodeDataEndSuffix(IntPtr scanner, int model)
        {
            if (Is64Bit)
            {
                return setCodeDataEndSuffix_x64(scanner, model);
            }
            else
            {
                return setCodeDataEndSuffix_x86(scanner, model);
            }
        }
        /// <summary>
        /// The bool is forwarded to setHIDStorageMode. The automatic variant is a separate export.
        /// </summary>
        public int SetHIDStorageMode(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setHIDStorageMode_x64(scanner, state);
            }
            else
            {
                return setHIDStorageMode_x86(scanner, state);
            }
        }
        /// <summary>
        /// The bool is forwarded to setHIDAutoStorageMode.
        /// </summary>
        public int SetHIDAutoStorageMode(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setHIDAutoStorageMode_x64(scanner, state);
            }
            else
            {
                return setHIDAutoStorageMode_x86(scanner, state);
            }
        }
        /// <summary>
        /// The bool is forwarded to setGATTMode.
        /// </summary>
        public int SetGATTMode(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return setGATTMode_x64(scanner, state);
            }
            else
            {
                return setGATTMode_x86(scanner, state);
            }
        }
        /// <summary>
        /// cmdData is marshalled as an ANSI string and freed after the call. A null cmdData is
        /// passed as a null pointer.
        /// </summary>
        public int CommandInteraction(IntPtr scanner, string cmdData)
        {
            if (Is64Bit)
            {
                return commandInteraction_x64(scanner, cmdData);
            }
            else
            {
                return commandInteraction_x86(scanner, cmdData);
            }
        }
        /// <summary>
        /// Two ANSI strings, dec then cmdData, forwarded in that order with the handle first.
        /// </summary>
        public int PortCommandInteraction(IntPtr scanner, string dec, string cmdData)
        {
            if (Is64Bit)
            {
                return portCommandInteraction_x64(scanner, dec, cmdData);
            }
            else
            {
                return portCommandInteraction_x86(scanner, dec, cmdData);
            }
        }
        /// <summary>
        /// Takes no handle, so it works without a device from CreateScanner. buffLenth is forwarded
        /// as given and is not compared with either array's Length here. The pinned arrays and the
        /// ref int let native code write back into the caller's buffer and count.
        /// </summary>
        public int GetBarCodeCmd(int setType, byte[] data, int buffLenth, byte[] returnCmdbuff, ref int returnCmdLenth)
        {
            if (Is64Bit)
            {
                return getBarCodeCmd_x64(setType, data, buffLenth, returnCmdbuff, ref returnCmdLenth);
            }
            else
            {
                return getBarCodeCmd_x86(setType, data, buffLenth, returnCmdbuff, ref returnCmdLenth);
            }
        }
        /// <summary>
        /// Same buffer contract as GetBarCodeCmd without the setType argument. Native writes to
        /// returnCmdbuff and returnCmdLenth are visible to the caller after the call.
        /// </summary>
        public int GetQRBarCodeCmd(byte[] data, int buffLenth, byte[] returnCmdbuff, ref int returnCmdLenth)
        {
            if (Is64Bit)
            {
                return getQRBarCodeCmd_x64(data, buffLenth, returnCmdbuff, ref returnCmdLenth);
            }
            else
            {
                return getQRBarCodeCmd_x86(data, buffLenth, returnCmdbuff, ref returnCmdLenth);
            }
        }
        /// <summary>
        /// checkType selects what is queried, and the reply goes into returnDataBuff, with
        /// returnLenth written back through the ref. buffLenth is forwarded as given and is not
        /// compared with the array's length.
        /// </summary>
        public int QueryCommandSetting(IntPtr scanner, int checkType, int buffLenth, byte[] returnDataBuff, ref int returnLenth)
        {
            if (Is64Bit)
            {
                return queryCommandSetting_x64(scanner, checkType, buffLenth, returnDataBuff, ref returnLenth);
            }
            else
            {
                return queryCommandSetting_x86(scanner, checkType, buffLenth, returnDataBuff, ref returnLenth);
            }
        }
        /// <summary>
        /// The handle is followed by the same buffer, capacity and ref length pattern as
        /// QueryCommandSetting. A null array is passed as a null pointer.
        /// </summary>
        public int GetSerialPortDevice(IntPtr scanner, int buffLenth, byte[] returnDataBuff, ref int returnLenth)
        {
            if (Is64Bit)
            {
                return getSerialPortDevice_x64(scanner, buffLenth, returnDataBuff, ref returnLenth);
            }
            else
            {
                return getSerialPortDevice_x86(scanner, buffLenth, returnDataBuff, ref returnLenth);
            }
        }
        /// <summary>
        /// Only the x86 library is called. On the 64-bit branch nothing runs and no callback in
        /// MyCallbacks is invoked.
        /// </summary>
        public int QzFirmwareUpdate(ref ScannerHelper.MyCallbacks callbacks, string imgPath, bool reboot, bool fullErase, bool secondaryUpgrade, bool eraseInfo, bool eraseNum)
        {
            if (Is64Bit)
            {
                // 0 is returned without touching the device or the native library.
                return 0;
            }
            else
            {
                return qzFirmwareUpdate_x86(ref callbacks, imgPath, reboot, fullErase, secondaryUpgrade, eraseInfo, eraseNum);
            }
        }
        /// <summary>
        /// The x86-only counterpart used with QzFirmwareUpdate. It takes no handle, so it acts on
        /// whatever state the library keeps.
        /// </summary>
        public int QzFirmwareUpdateStopThread()
        {
            if (Is64Bit)
            {
                // Returns 0 without any native call, matching QzFirmwareUpdate's 64-bit branch.
                return 0;
            }
            else
            {
                return qzFirmwareUpdateStopThread_x86();
            }
        }
        /// <summary>
        /// Takes a string plus an output buffer and a ref length, with no scanner handle. Only the
        /// x86 branch reaches native code.
        /// </summary>
        public int GetImage(string des, int buffLenth, byte[] returnDataBuff, ref int returnLenth)
        {
            if (Is64Bit)
            {
                // 0 comes back here, returnDataBuff is left untouched and returnLenth keeps the
                // value the caller passed in.
                return 0;
            }
            else
            {
                return getImage_x86(des, buffLenth, returnDataBuff, ref returnLenth);
            }
        }
        /// <summary>
        /// Only the x86 branch calls native code. The 64-bit branch returns 0 directly.
        /// </summary>
        public int SetCodeSound(IntPtr scanner, bool state)
        {
            if (Is64Bit)
            {
                return 0;
            }
            else
            {
                return setCodeSound_x86(scanner, state);
            }
        }
        #region HN3508
        /// <summary>
        /// Bound to the separate HN3508 library. Path is marshalled as an ANSI string.
        /// </summary>
        [DllImport(ImportDllJZx86, EntryPoint = "HN3508_SDKInit", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int HN3508_SDKInit_x86(string Path);
        /// <summary>
        /// The C# name HN3508_SDKUpdateFirmware maps to the export HN3508_SDKUpdateFirmWare, with a
        /// capital W. Only the EntryPoint casing matters for lookup.
        /// </summary>
        [DllImport(ImportDllJZx86, EntryPoint = "HN3508_SDKUpdateFirmWare", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int HN3508_SDKUpdateFirmware_x86(ref IntPtr scanner);
        [DllImport(ImportDllJZx86, EntryPoint = "HN3508_GetProcess", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int HN3508_GetProcess_x86(IntPtr scanner);
        [DllImport(ImportDllJZx86, EntryPoint = "HN3508_SDKUnload", CharSet = charSet, CallingConvention = CallingConvention.Cdecl)]
        static extern int HN3508_SDKUnload_x86(IntPtr scanner);

        /// <summary>
        /// Forwards Path to the HN3508 library on x86. On 64-bit it returns 0, while the other
        /// HN3508 methods return -1 there.
        /// </summary>
        public int HN3508_SDKInit(string Path)
        {
            if (Is64Bit)
            {
                return 0;
            }
            else
            {
                return HN3508_SDKInit_x86(Path);
            }
        }
        /// <summary>
        /// The handle is passed by ref, so the native side receives a pointer to the caller's
        /// variable and can write a new IntPtr into it.
        /// </summary>
        public int HN3508_SDKUpdateFirmware(ref IntPtr scanner)
        {
            if (Is64Bit)
            {
                // -1 here, unlike the 0 returned by the QzFirmware methods on 64-bit. scanner is
                // left as the caller passed it.
                return -1;
            }
            else
            {
                return HN3508_SDKUpdateFirmware_x86(ref scanner);
            }
        }
        /// <summary>
        /// Passes the handle by value to HN3508_GetProcess on x86 and returns its int. On 64-bit it
        /// returns -1 without a call.
        /// </summary>
        public int HN3508_GetProcess(IntPtr scanner)
        {
            if (Is64Bit)
            {
                return -1;
            }
            else
            {
                return HN3508_GetProcess_x86(scanner);
            }
        }
        /// <summary>
        /// Forwards the handle to HN3508_SDKUnload on x86. On 64-bit it returns -1 and the library
        /// is never loaded.
        /// </summary>
        public int HN3508_SDKUnload(IntPtr scanner)
        {
            if (Is64Bit)
            {
                return -1;
            }
            else
            {
                return HN3508_SDKUnload_x86(scanner);
            }
        }
        #endregion
        #endregion

        #endregion

        #endregion

        /// <summary>
        /// 打开命令行
        /// </summary>
        /// <param name="command"></param>
        public static void OpenTerminalAndRunCommand(string command)
        {
            // command is appended verbatim after /k, so cmd.exe itself parses any quotes,
            // ampersands or pipes it contains. With /k, the cmd session stays open after the
            // command finishes.
            try
            {
                // 创建新的进程启动信息
                var startInfo = new System.Diagnostics.ProcessStartInfo
                {
                    FileName = "cmd.exe",        // 设置执行命令行的程序为 cmd.exe
                    Arguments = "/k " + command,  // 添加要执行的命令（/k 表示执行命令后保留命令行窗口）
                    UseShellExecute = false,     // 不使用系统 shell 执行命令
                    CreateNoWindow = false       // 创建一个可见的窗口
                };

                // Disposing the Process object only releases this process's handle to the child.
                // The cmd process keeps running, and the method returns without waiting for it.
                using (var process = new System.Diagnostics.Process())
                {
                    process.StartInfo = startInfo;  // 设置进程的启动信息
                    process.Start();               // 启动进程
                }
            }
            catch (Exception ex)
            {
                // Failures, such as cmd.exe failing to start, are written to the console rather
                // than to the LogHelper, because a static method has no instance field to reach.
                // The caller receives no return value or exception.
                Console.WriteLine("发生异常: " + ex.Message);  // 捕获并输出异常信息
            }
        }
    }
}
