using BradeRia.Models;
using static BradeRia.Helpers.ScannerHelper;

namespace BradeRia.Helpers.ScannerSettings
{
    /// <summary>
    /// 说明
    /// 
    /// 条码扫描器设置工具类暂时仅支持windows电脑
    /// 条码扫描器设置工具类内部获取到的SDK 连接状态是指与条码扫描器的连接中无法获知与具体接口连接状态
    /// 将返回与具体条码扫描器的连接而非与具体USB接口 可以确保只要有一个条码扫描器连接成功则该工具类中的方法均可使用
    /// 条码扫描器设置工具类提供的方法仅针对 DALNERIX 条码扫描器
    /// 
    /// </summary>
    public class ScannerSetting
    {
        //扫描器
        nint Scanner = 0;
        /// <summary>
        /// This stays null when the OS is neither Linux nor Windows, which is why every call below
        /// uses ?. with a -1 fallback.
        /// </summary>
        IScannerSetting scannerSetting;

        /// <summary>
        /// 构造函数
        /// 将条码扫描器设置工具类实例化返回
        /// 通过实例化的ScannerSetting类的实例可以访问扫描器设置工具类所提供的方法
        /// </summary>
        /// <param name="scannerSettingWin"></param>
        /// <param name="scannerSettingLinux"></param>
        public ScannerSetting(ScannerSettingWin scannerSettingWin, ScannerSettingLinux scannerSettingLinux)
        {
            // Linux is tested first, and at most one of the two drivers is kept. The one not
            // chosen is ignored.
            if (OperatingSystem.IsLinux())
            {
                scannerSetting = scannerSettingLinux;
            }
            else if (OperatingSystem.IsWindows())
            {
                scannerSetting = scannerSettingWin;
            }
            // This is the only place a handle is created, so the class instance is tied to one
            // handle. On any OS other than Linux or Windows, scannerSetting stays null, Scanner
            // stays zero, and every guarded method returns -1.
            Scanner = scannerSetting?.CreateScanner() ?? IntPtr.Zero;
        }

        #region 默认设置
        /// <summary>
        /// 释放SDK占用的资源并引用计数-1
        /// </summary>
        /// <returns></returns>
        public int DestoryScanner()
        {
            // There is no zero-handle guard here, so a second call passes a zero handle to the
            // driver instead of returning -1 early.
            var result = scannerSetting?.DestoryScanner(Scanner) ?? -1;
            // The handle is cleared whatever the driver returned. From then on, every guarded
            // method returns -1, because nothing in this class creates a new handle.
            Scanner = IntPtr.Zero;
            return result;
        }

        /// <summary>
        /// 链接条码扫描器
        /// 在使用和链接条码扫描器之间的接口之前需要使用该方法与条码扫描器建立连接
        /// 结束使用某个条码扫描器可以使用CloseScanner 与条码扫描器断开连接
        /// </summary>
        /// <param name="devicename"></param>
        /// <returns></returns>
        public int OpenScanner(string devicename)
        {
            // This guard runs before the driver is reached, so a destroyed or never-created handle
            // gives -1 without calling the driver.
            if (Scanner == IntPtr.Zero) return -1;
            // The device name is forwarded unchanged, with no null or empty check at this level.
            return scannerSetting?.OpenScanner(Scanner, devicename) ?? -1;
        }

        /// <summary>
        /// 结束使用条码扫描器后可以使用该方法与条码扫描器断开连接
        /// 非长时间占用的应用可以在每次使用SDK时都通过OpenScanner和CloseScanner两个方法实现每一个的开始和结束设置条码扫描器
        /// </summary>
        /// <returns></returns>
        public int CloseScanner()
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.CloseScanner(Scanner) ?? -1;
        }
        #endregion

        #region 通讯模式
        /// <summary>
        /// 设置条码扫描器的扫描数据传输模式
        /// </summary>
        /// <param name="model">0X0 - RS232 1X0- BLE 2X0- 蓝牙虚拟串口 3X0- USB虚拟串口 4X0- HID模拟键盘</param>
        /// <returns></returns>
        public int SetHostMode(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            // The mode value is forwarded without a range check, so any out-of-range value is left
            // to the driver to accept or reject.
            return scannerSetting?.SetHostMode(Scanner,model) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器的成RF232接口时使用的波特率
        /// </summary>
        /// <param name="baudRate">0X00 - 57600 0X01- 115200 0X02- 921600</param>
        /// <returns></returns>
        public int SetRS232BaudRate(int baudRate)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetRS232BaudRate(Scanner,baudRate) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器的成虚拟串口时使用的校验模式
        /// </summary>
        /// <param name="checkModel">0X00 - 无校验位 0X01- 奇校验 0X02- 偶校验</param>
        /// <returns></returns>
        public int SetVirtualSerialChecksum(int checkModel)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetVirtualSerialChecksum(Scanner,checkModel) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器的成经典蓝牙虚拟串口时使用的波特率
        /// </summary>
        /// <param name="baudRate">0X00 - 9600 0X01- 57600 0X02- 115200</param>
        /// <returns></returns>
        public int SetBluetoothBaudRate(int baudRate)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetBluetoothBaudRate(Scanner,baudRate) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器的成经典蓝牙 HID 时使用的国家键盘布局
        /// </summary>
        /// <param name="baudRate">0X00 - US keyboard 0X01 - Germany ... （共计 39 种）</param>
        /// <returns></returns>
        public int SetNationalKeyboardLayout(int layoutModel)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetNationalKeyboardLayout(Scanner,layoutModel) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器在经典蓝牙 HID 通讯时对于一些可见控制字符的输出
        /// </summary>
        /// <param name="outputModel">0X00 - 尽可能按控制字符和 ASCII 字符输出 0X01 - 尽可能按虚拟键值和 ASCII 字符输出</param>
        /// <returns></returns>
        public int SetControlCharacterOutput(int outputModel)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetControlCharacterOutput(Scanner,outputModel) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器在经典蓝牙 HID 和 USB HID 模式下字符输出间隔时间
        /// </summary>
        /// <param name="state">0~65535(ms)</param>
        /// <returns></returns>
        public int SetOutputCharacterDelayTime(int time)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetOutputCharacterDelayTime(Scanner,time) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器在经典蓝牙 HID 和 USB HID 模式下字符大小写的自动转换功能
        /// </summary>
        /// <param name="">0X00 - 正常输出 0X01 - 大小写互换 0X02 - 全部转为大写 0X03 - 全部转为小写</param>
        /// <returns></returns>
        public int SetToggleCaseFunction(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetToggleCaseFunction(Scanner,model) ?? -1;
        }

        #endregion

        #region 触发设置
        /// <summary>
        /// 设置条码扫描器的扫描触发模式
        /// </summary>
        /// <param name="">0 - 线关 1 - 电平</param>
        /// <returns></returns>
        public int SetTriggerMode(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetTriggerMode(Scanner,model) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器的解码时间超时时间
        /// </summary>
        /// <param name="">0 – 不限时,1~9 - 1000ms~9000ms</param>
        /// <returns></returns>
        public int SetDecodeTimeOut(int time)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetDecodeTimeOut(Scanner,time) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器的多个扫描间隔时间
        /// </summary>
        /// <param name="">0~65535ms </param>
        /// <returns></returns>
        public int SetMultiTimeOut(int time)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetMultiTimeOut(Scanner,time) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器触发器反应灵敏度
        /// </summary>
        /// <param name="">0~9</param>
        /// <returns></returns>
        public int SetReactionSensitivity(int value)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetReactionSensitivity(Scanner,value) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器多扫控制模式
        /// </summary>
        /// <param name="model">0 - 禁止多扫（单扫模式）、 1 - 不限制扫描数量（连扫模式）、 2 - 不重复连扫</param>
        /// <returns></returns>
        public int SetScanMulti(int value)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetScanMulti(Scanner,value) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器在不多扫时的灵敏度
        /// </summary>
        /// <param name="">0 - 高灵敏度 1 - 中灵敏度 2- 低灵敏度</param>
        /// <returns></returns>
        public int SetMultiSensitivity(int value)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetMultiSensitivity(Scanner,value) ?? -1;
        }

        #endregion

        #region 扫描器行为设置


        /// <summary>
        /// 设置条码扫描器扫描分析对焦使能
        /// </summary>
        /// <param name="">true - 扫描分析对焦打开 false - 扫描分析对焦关闭</param>
        /// <returns></returns>
        public int SetAimAtPrasing(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetAimAtPrasing(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器扫描 App 屏幕和网页屏幕
        /// </summary>
        /// <param name="state">0 - 不扫描 1 - 只扫描网页 2 - 只扫描 App 3 - 网页和 App 都扫描</param>
        public int SetScreenScanning(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetScreenScanning(Scanner,model) ?? -1;
        }

        #endregion

        #region  反馈设置
        /// <summary>
        /// 设置条码扫描器可回连时扫描蓝牙唤醒功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetBluetoothAutomSense(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetBluetoothAutomSense(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器蜂鸣器使能
        /// </summary>
        /// <param name="state">0 - 关闭 1 - 打开</param>
        public int SetBuzzerEnable(int state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetBuzzerEnable(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器反馈声音的音量级别
        /// </summary>
        /// <param name="state">0 - 大 1 - 中 2 - 小</param>
        public int SetBuzzerVolume(int level)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetBuzzerVolume(Scanner,level) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器反馈声音的音调级别
        /// </summary>
        /// <param name="state">0 - 高 1 - 中 2 - 低 3- 关闭</param>
        public int SetBuzzerTone(int level)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetBuzzerTone(Scanner,level) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器指示灯效果亮灭强度
        /// </summary>
        /// <param name="state">0 - 最小亮度 1 - 亮度 2 - 最大亮度 3 - 闪灯提示 4 - 启动提示灯效果 5 - 连接时闪烁 1 次红灯 6 - 断开时闪烁 1 次 橙色灯效</param>
        public int SetLEDLevel(int level)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetLEDLevel(Scanner,level) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器指示灯效果亮灭颜色
        /// </summary>
        /// <param name="state">0 - 白 1 - 绿 2 - 红 3 - 橙 4 - 蓝 5- 黄 6 - 品红 7 - 浅蓝 8 - 紫 9 - 自定义 以上 9 种颜色</param>
        public int SetLEDColor(int color)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetLEDColor(Scanner,color) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器瞄准方式
        /// </summary>
        /// <param name="state">0 - 无强提醒 1 - 只有红框 2- 红点和红框</param>
        public int SetSighting(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetSighting(Scanner,model) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器震动模块使能
        /// </summary>
        /// <param name="state">false－关闭 true 打开</param>
        public int SetVibrator(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetVibrator(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器挂机休眠模式
        /// </summary>
        /// <param name="state">挂机进入休眠的时间（60 – 9000）单位：10s 寸机则进入低功耗休眠挂机睡眠超过 600 分钟诸自动关机避免对电池造成过分放电损坏</param>
        public int SetDeviceHangupTime(int time)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetDeviceHangupTime(Scanner,time) ?? -1;
        }

        #endregion


        #region 设置条码属性

        /// <summary>
        /// 设置条码扫描器所有条码的读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetReadAllBarcodes(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetReadAllBarcodes(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器（一维条码类型）反色码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetOneDimensionalInverseCode(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetOneDimensionalInverseCode(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 Barcode QRcode 混合读写功能
        /// 此项设置会强行打开 UPC-A、UPC-E、EAN-13、EAN-8、QR Code 和 Data Matrix 条码读写功能关闭所有其它类码读写功能
        /// 此外该项设置与扫描器其余功能设置互斥、不保存退机电重复设置
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetBarcode(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetBarcode(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 Barcode & QRcode混合读写功能
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public int SetQRcode(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetQRcode(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器 UPC-A 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetUPC_A(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUPC_A(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 UPC-A 条码校验位
        /// </summary>
        /// <param name="state">0 - 不传输 1 - 传输</param>
        public int SetUPC_ACheckBit(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUPC_ACheckBit(Scanner,model) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 UPC-A 条码读取2位扩展码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetUPC_ATowExtensionCodes(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUPC_ATowExtensionCodes(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器 UPC-A 条码读取5位扩展码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetUPC_AFiveExtensionCodes(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUPC_AFiveExtensionCodes(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 UPC-A 条码强制加入2.5位辅助码识别
        /// 该项条设置需要看需求操作同时打开2位扩展码和5位扩展码强制共识别到2.5位辅助码
        /// </summary>
        /// <param name="state"> true - 打开 false - 关闭</param>
        public int SetUPC_A2_5DigitsRequired(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUPC_A2_5DigitsRequired(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 UPC-A 条码读取传送前导字符
        /// </summary>
        /// <param name="state">0 - 无 1 - 系统号 2 - 国家代码</param>
        public int SetUPC_APreamble(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUPC_APreamble(Scanner,model) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 UPC-E 条码读写功能
        /// </summary>
        /// <param name="state"> true - 打开 false - 关闭</param>
        public int SetUPC_E(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUPC_E(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器读写 UPC-E 类条码时的传输校验位功能
        /// </summary>
        /// <param name="state">0 - 不传送 1 - 传送</param>
        public int SetUPC_ECheckBit(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUPC_ECheckBit(Scanner,model) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器读 UPC-E 类条码2位扩展码
        /// </summary>
        /// <param name="state">true - 打开 false - 关闭</param>
        public int SetUPC_ETowExtensionCodes(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUPC_ETowExtensionCodes(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器读 UPC-E 类条码5位扩展码
        /// </summary>
        /// <param name="state">true - 打开 false - 关闭</param>
        public int SetUPC_EFiveExtensionCodes(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUPC_EFiveExtensionCodes(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器读取 UPC-E 条码强制加入2.5位辅助码识别
        /// 该项条设置需要看需求操作同时打开2位扩展码和5位扩展码强制共识别到2.5位辅助码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetUPC_E2_5DigitsRequired(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUPC_E2_5DigitsRequired(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器读 UPC-E 条码前导字符
        /// </summary>
        /// <param name="state">0 - 无 1 - 系统号 2 - 国家代码</param>
        public int SetUPC_EPreamble(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUPC_EPreamble(Scanner,model) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器转换 UPC-E 为 UPC-A
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetConvertUPC_ETo_A(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetConvertUPC_ETo_A(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 EAN-13 条码读写功能
        /// 开启后扫描器可识别条码 EAN-13 国际标准格式条码和 ISBN 条码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetEAN_13(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetEAN_13(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 EAN-13 读取2位扩展码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetEAN_13TowExtensionCodes(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetEAN_13TowExtensionCodes(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 EAN-13 读取5位扩展码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetEAN_13FiveExtensionCodes(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetEAN_13FiveExtensionCodes(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器读取 EAN-13 条码强制加入2.5位辅助码识别
        /// 该项条设置需要看需求操作同时打开2位扩展码和5位扩展码强制共识别到2.5位辅助码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetEAN_13DigitsRequired2_5(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetEAN_13DigitsRequired2_5(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 EAN-8 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetEAN_8(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetEAN_8(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 EAN-8 读取2位扩展码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetEAN_8TowExtensionCodes(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetEAN_8TowExtensionCodes(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 EAN-8 读取5位扩展码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetEAN_8FiveExtensionCodes(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetEAN_8FiveExtensionCodes(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器读取 EAN-8 条码强制加入2.5位辅助码识别
        /// 该项条设置需要看需求操作同时打开2位扩展码和5位扩展码强制共识别到2.5位辅助码
        /// </summary>
        /// <param name="state">true - 打开 false - 关闭</param>
        public int SetEAN_8DigitsRequired2_5(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetEAN_8DigitsRequired2_5(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器转换 EAN-8 为 EAN-13
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetConvertEAN_8ToEAN_13(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetConvertEAN_8ToEAN_13(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 ISBN 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetISBN(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetISBN(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 ISBN 条码中起始字符为”978/979”输出 EAN-13 格式或ISBN-10 格式
        /// </summary>
        /// <param name="state">0 - EAN Format (without hyphen) 1 - ISBN-10 with prefix symbol "ISBN" 2 - ISBN-10 with prefix symbol "isbn:"</param>
        public int SetISBNFormat(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetISBNFormat(Scanner,model) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 ISSN 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetISSN(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetISSN(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 Code 11 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCode11(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCode11(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器 Code 11 条码校验位
        /// </summary>
        /// <param name="model">0 - 两个校验位 1 - 一个校验位</param>
        public int SetCode11CheckBit(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCode11CheckBit(Scanner,model) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器读写 Code 11 条码校验位
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCode11TransmitCheckBit(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCode11TransmitCheckBit(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器 Code 128 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCode128(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCode128(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器读 Code 128 条码内 FNC1 标志
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCode128FNC1(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCode128FNC1(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器读 UCCEAN 128、AIAG 128/179 条码内FNC4 元素替换字符
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCode128FNC4(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCode128FNC4(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器Code 39 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCode39(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCode39(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 Code 39 条码校验位
        /// </summary>
        /// <param name="model">0 禁止校验 1 - 按 MOD43 校验 2 - 按 MOD10 校验</param>
        public int SetCode39CheckBit(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCode39CheckBit(Scanner,model) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器在读取 Code 39 条码后是否输出校验位
        /// </summary>
        /// <param name="model">0 - 不传输 1 - 传输</param>
        public int SetCode39TransmitCheckBit(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCode39TransmitCheckBit(Scanner,model) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 Code 39 条码解码时对 2 字符组合码的转换功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCode39FullASCIIConversion(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCode39FullASCIIConversion(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器读 Code 39 条码并转换为 Code 32 条码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCode39ToCode32(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCode39ToCode32(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器读 Code 39 条码转换为 Code 32 条码时前导插入 A 字符使能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCode32Prefix(bool prefix)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCode32Prefix(Scanner,prefix) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 Code 93 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCode93(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCode93(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 ISBT 128 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetISBT128(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetISBT128(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 EAN-128 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetGS1_128(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetGS1_128(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器仿效解码为 GS1-128（EAN-128）码
        /// 该项设置开启后：扫描器能将 UCCEAN(EAN)-128 条码估计为 GS1-128（EAN-128）码扫描器能将带 FNC1 标志的 Data Matrix 码解码为 GS1 格式码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetUCC_EANImitateGS1_128(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUCC_EANImitateGS1_128(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 Codabar 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCodabar(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCodabar(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 Codabar 条码读取转换为 CLSI 格式条码使能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCodabarCLSIEditing(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCodabarCLSIEditing(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 CodaBar 条码读取转换为 NOTIS 格式条码使能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCodabarNOTISEditing(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCodabarNOTISEditing(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 MSI 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetMSI(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetMSI(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 MSI 条码校验位
        /// </summary>
        /// <param name="model">0 - 两个校验位 1- 2 个独立的校验位</param>
        public int SetMSICheckBit(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetMSICheckBit(Scanner,model) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器读 MSI 条码校验位
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetMSITransmitCheckBit(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetMSITransmitCheckBit(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器 MSI 校验传输方式
        /// </summary>
        /// <param name="model">0 - MOD11、MOD10 1- MOD10 or MOD10</param>
        public int SetMSICheckBitAlgorithm(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetMSICheckBitAlgorithm(Scanner,model) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 Interleaved 2 of 5 条码读写功能
        /// 开启该设置后要求一条 Interleaved 2 of 5 条码的最小码个数为 8 个
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetInterleaved2Of5(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetInterleaved2Of5(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 Interleaved 2 of 5 条码校验位
        /// </summary>
        /// <param name="model">0 - 禁止校验 1- 按 MOD10 校验</param>
        public int SetInterleaved2Of5CheckBit(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetInterleaved2Of5CheckBit(Scanner,model) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器在读取 Interleaved 2 of 5 条码时是否传送校验位功能
        /// 如读取的条码开启了校验位功能时则扫描器可按该设置去传送校验位结果否则扫描器将输出原始条码数据而不输出校验位
        /// </summary>
        /// <param name="model">0 - 不传 1 - 进行校验</param>
        public int SetInterleaved2Of5TransmitCheckBit(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetInterleaved2Of5TransmitCheckBit(Scanner,model) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对Matrix 2 of 5 条码读写功能
        /// 开启该设置后要求一条 Matrix 2 of 5 条码的最小码个数为 3 个
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetMatrix2Of5(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetMatrix2Of5(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器 Matrix 2 of 5 条码校验位
        /// </summary>
        /// <param name="model">0 - 禁止校验 1- 按 MOD10 校验</param>
        public int SetMatrix2Of5CheckBit(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetMatrix2Of5CheckBit(Scanner,model) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器在读取 Matrix 2 of 5 条码时是否传送校验位功能
        /// 如读取的条码开启了校验位功能时则扫描器可按该设置去传送校验位结果否则扫描器将输出原始条码数据而不输出校验位
        /// </summary>
        /// <param name="model">0 - 不传 1 - 进行校验</param>
        public int SetMatrix2Of5TransmitCheckBit(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetMatrix2Of5TransmitCheckBit(Scanner,model) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 Industrial 2 of 5 条码读写功能
        /// </summary>
        /// <param name="model">true - 开启 false - 关闭</param>
        public int SetIndustrial2Of5(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetIndustrial2Of5(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 Standard 2 of 5 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetStandard2Of5(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetStandard2Of5(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 GS1 Databar 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetGS1Databar(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetGS1Databar(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 GS1 DataBar Limited 和GS1 DataBarExpanded 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetGS1DataBarLimitedExpanded(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetGS1DataBarLimitedExpanded(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器转换 GS1 DataBar 条码为UPC_EAN 格式
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetConvertGS1DataBarToUPC_EAN(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetConvertGS1DataBarToUPC_EAN(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器仿效解码 GS1 DataBar 为 GS1-128 码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetGS1Expandend(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetGS1Expandend(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 PDF417 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetPDF417(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetPDF417(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 Micro PDF417 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetMicroPDF417(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetMicroPDF417(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 QR Code 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetQRCode(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetQRCode(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器读 QR Code 反色
        /// 此功能用于设置扫描器对白底黑码的 QR Code 条码的解码操作
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetQRCodeInverse(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetQRCodeInverse(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器读取 Micro QR Code 条码使能
        /// 此功能用于设置扫描器具有读取 Micro QR Code 条码的能力
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetMicroQRCode(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetMicroQRCode(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器读 Micro QR Code 反色
        /// 此功能用于设置扫描器能对白底黑码的 Micro QR Code 条码具有解码功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetMicroQRCodeInverse(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetMicroQRCodeInverse(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 Data Matrix 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetDataMatrix(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetDataMatrix(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器读 Data Matrix 镜像
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetDataMatrixMirrorImages(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetDataMatrixMirrorImages(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器读 Data Matrix 反色
        /// 此功能用于设置扫描器对白底黑码的 Data Matrix 条码的解码操作
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetDataMatrixInverse(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetDataMatrixInverse(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 Aztec Code条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetAztecCode(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetAztecCode(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器读 Aztec Code 条码反色
        /// 此功能用于设置扫描器对白底黑码的 Aztec Code 条码的解码操作
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetAztecCodeInverse(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetAztecCodeInverse(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 Han Xin 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetHanXin(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetHanXin(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器读 Han Xin 条码反色使能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetHanXinInverse(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetHanXinInverse(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 MaxiCode 条码读写使能
        /// 此功能用于设置扫描器使能 MaxiCode 条码的解码操作
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetMaxiCode(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetMaxiCode(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 GM Code 条码读写使能
        /// 此功能用于设置扫描器使能 GM Code 条码的解码操作
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetGMCode(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetGMCode(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 OCR Passport、OCR ISBN 及 OCR A 条码读写使能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetOCRPassport(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetOCRPassport(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器读 OCR Passport 条码反色
        /// 此功能用于设置扫描器对白底黑码的 OCR Passport 条码的解码操作
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetOCRPassportInverse(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetOCRPassportInverse(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器解码 OCR Passport 时同时返回扫描的数据及 OCR 数据使能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetOCRPassportTranslate(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetOCRPassportTranslate(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器解码 OCR Passport 反色时同时返回扫描的数据及 OCR 数据使能
        /// 此功能用于设置扫描器对白底黑码的 OCR Passport 条码输出扫描条码原始数据和 OCR 转码数据使能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetOCRPassportTranslateInverse(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetOCRPassportTranslateInverse(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 OCR Price Field 光学字符识别价格字段解码功能
        /// 此功能可实现产品编码和价格的自动识别，需与其他条码识别设置项互相配合，实现特定的功能
        /// 打开该设置扫描器可将以下的后三种格式转换为前两种格式的 OCR 数据 ① YA 12345678901 = 88888 ② Y-A!B/X(C^D=234567890ABCDEF ③ B543/89768=20 ④ B:543*88888 | B541/33333 = 21 | B543^77777 |B544!54321 | B545=9876 | B546#8765 
        /// 其中：价格码为 Y 表示价格数值前有类标符字符串起始符为 B/D/I 时价格数值前有小数点的定位功能价格数值前小数点的位置存在于价格码“=”后的前两位码 XX 中小数点位置计算方法为数值 × 0.1 价格数值后的字符通过调整另一组设置后可确定起净值原值折扣点和等于点后的取际的后国拉尔值不灌导抽给值不已点在国接教生列确定的信息格式包含 GS 字符 0X1D 横科电表符被 0X05 到字符
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetPriceField(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetPriceField(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 OCR E-13B(MICR)条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetMICR_E_13B(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetMICR_E_13B(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 OCR ISBN 条码读写功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetOCRISBN(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetOCRISBN(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 US Postnet 条码读写功能
        /// 此功能为美国邮政编码属于特殊应用类别由于业内没有标准化的应用定义 Postnet 条码在此指单列的数据条码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetUSPostnet(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUSPostnet(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 US Planet 条码读写功能
        /// 此功能为美国邮政编码属于特殊应用类别由于业内没有标准化的应用定义 Planet 条码在此指单列的数据条码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetUSPlanet(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUSPlanet(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 UK Postal 条码读写功能
        /// 此功能为扫描器对英国邮政编码的应用属于特殊应用类别
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetUKPostal(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUKPostal(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 Japan Postal 条码读写功能
        /// 此功能为扫描器对日本邮政编码的应用属于特殊应用类别
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetJapanPostal(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetJapanPostal(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对 Australia Post 条码读写功能
        /// 此功能为扫描器对澳大利亚邮政编码的应用属于特殊应用类别
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetAustraliaPost(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetAustraliaPost(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 Netherlands KIX Code 条码读写功能
        /// 此功能为扫描器对荷兰 KIX 条码及部分以色列邮政编码的应用属于特殊应用类别
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetNetherlandsKIXCode(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetNetherlandsKIXCode(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 USPS 4CB 条码读写功能
        /// 此功能为扫描器对美国邮政编码的应用属于特殊应用类别
        /// 由于美国大多数邮政编码均为二维码此类条码只作为应用实例其他类美国邮政编码类的一维码暂可在其他设定类设置景号中操作
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetUSPS4CB(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUSPS4CB(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 UPU FICS Postal 条码读写功能
        /// 此功能为扫描器对国际邮政编码的应用属于特殊应用类别
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetUPUFICSPostal(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUPUFICSPostal(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 China Post 条码读写功能
        /// 此功能为扫描器对中国邮政编码的应用属于特殊应用类别该类码属于特殊的一维码 扫描器无法仿效解码为 CODE 19 码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetChinaPost(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetChinaPost(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 Korean Post 条码读写功能
        /// 此功能为扫描器对韩国邮政编码的应用属于特殊应用类别
        /// 此类码属于特殊的一维码扫 扫描器无法仿效解码为 CODE39 码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetKoreanPost(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetKoreanPost(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器对 Composite Code 条码读写功能
        /// 此功能为扫描器对美国某项目应用的特殊条码 Composite Code 类条码具体规范可参考 InVue_Composite_Code_Specification 这是一个 Linked 码其二维码和一维码为一体其中二维码为美国邮政码不属于行业通用类二维码如 PDF417 QR Code 等扫描器读这类码时可通过 04CH 命令或搭配使用码标符设置从该码中只读取二维码或只读取一维码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCompositeCode(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCompositeCode(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器读 ITF14 码去除附加裁剪位
        /// 此设置在客户原厂装机程序内搭三菱程序使用扫描器在工业传输线上解码 ITF14 物流吗时应用扫描器默认的扫描区域能将出货方箱体上的文字一块条码解出因此需要将该功能打开扫此命令以去除不需要的条码
        /// ITF 条码中每条条码包含两个不同的数字码对且分别被每个条码首字符标志为奇偶此设置只能去除奇或仅仅偶条码对的数据
        /// 一般 ITF14 可去除前面的 1 位因此此设置输入的数符填入 1由于此设置为辅助系通故其他类型 IT 码根据实际下装后只要是 ITF 类码均可通过同样操作清除
        /// </summary>
        /// <param name="cropBits"></param>
        /// <returns></returns>
        public int SetITFCropBits(int cropBits)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetITFCropBits(Scanner,cropBits) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器读 Data Matrix 码不传输横杆符输出使能
        /// 此设置设计应用于客户自己装机程序解码指定的 Data Matrix 码后传所扫条码数据时不希望数据开头存在通信的横杆电若客户的装机程序或者其他通讯软件为不规范软件使用仅通过判断条码内是否具体存在某类数据来执行操作而非通过严谨的通讯应答软件时可以使号扫描不输出该符
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetDMCodeHorizontalBarToEnter(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetDMCodeHorizontalBarToEnter(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器转换 ASCII 码 29H 为空格
        /// 该设置功能方便客户仿效解析 UCC(EAN)-128 码时 GS1 格式化数据 后随客户自行下装的程序需要用到 GS 符的细节开至数开启该设置
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCodeGroupSignToBlank(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCodeGroupSignToBlank(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器仿效解码 UCC(EAN)-128 码时转换 GS 符为对应 ASCII 码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetCodeGroupSignTo29F(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCodeGroupSignTo29F(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器将 ASCIU 码 20H、 21H制码 OFFH (两个相连的空格） 替换为 ASCII 码 09H（HT 制表符 )
        /// 利用此功能可以在一些行业的程序数据解析过程中 快速方便的识别条码中空格字符与单个空格
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        public int SetTowSignToTab(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetTowSignToTab(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器在经典蓝牙 HID 和 USB HID 通讯模式下的前导控制字符设置
        /// </summary>
        /// <param name="model">0x09 - 主动调整 1 - 自定义</param>
        /// <param name="data">model 领 1 时有效 带清 0x04 控制字符</param>
        /// <returns></returns>
        public int SetHIDLeadingControlCharacterForm(int model,byte data)
        {
            if (Scanner == IntPtr.Zero) return -1;
            // The model and data byte are both forwarded unchanged. This method does not ignore
            // the data byte in any mode.
            return scannerSetting?.SetHIDLeadingControlCharacterForm(Scanner,model,data) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器在经典蓝牙 HID 和 USB HID 通讯模式下的尾部控制字符设置
        /// </summary>
        /// <param name="model">0x00 - 主动调整 1 - 自定义</param>
        /// <param name="data">model 领 1 时有效 带清 0x04 控制字符</param>
        /// <returns></returns>
        public int SetHIDPostControlCharacterForm(int model,byte data)
        {
            if (Scanner == IntPtr.Zero) return -1;
            // This follows the same pattern as the leading-character setter: the model and data
            // byte are forwarded unchecked.
            return scannerSetting?.SetHIDPostControlCharacterForm(Scanner,model,data) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器过滤所需的范围条形码数据
        /// </summary>
        /// <param name="rangeStart">范围 0 - 99 区间起点</param>
        /// <param name="rangeEnd">范围 0 - 99 区间终点</param>
        /// <returns></returns>
        public int SetGetSpecifiedRangeBarcodeData(int rangeStart,int rangeEnd)
        {
            if (Scanner == IntPtr.Zero) return -1;
            // Both ends of the range are forwarded without checking them against 0–99 or checking
            // that the start is not after the end.
            return scannerSetting?.SetGetSpecifiedRangeBarcodeData(Scanner,rangeStart,rangeEnd) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器在扫描巴西条码后以条码数据的长度执行扩充操作而不是返回 NULL 的条码数据
        /// 如条码数据的长度仪为 5 个字符则扫描器通过该设置产生的数据仅为一个 String 型的数据天条折叠数据
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetBrazilianBarcodeRuleFill(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetBrazilianBarcodeRuleFill(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器仅读纯数字条码使能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetReadOnlyNumericBarcodes(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetReadOnlyNumericBarcodes(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器读轴 EAN-13 条码时共计 15 位长度数据的最后一位优先去除
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetEAN_13_Trim_Last_Position(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetEAN_13_Trim_Last_Position(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器读取 EAN-8 条码时共计 11 位长度数据的最后一位优先去除
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetEAN_8_Trim_Last_Position(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetEAN_8_Trim_Last_Position(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器对控制符的输出功能
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetControlCharacterVisibleOutput(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetControlCharacterVisibleOutput(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器仿效解码指定任何的字符 altemate 转换成的 altemate
        /// </summary>
        /// <param name="selectChar1"> 需要变化的原字符 1 ASCII 编码</param>
        /// <param name="substituteChar1">变换后的替代字符 1 ASCII 编码</param>
        /// <param name="selectChar2">需要变化的原字符 2 ASCII 编码</param>
        /// <param name="substituteChar2">变换后的替代字符 2 ASCII 编码</param>
        /// <returns></returns>
        public int SetAnyCharacterReplacement(byte selectChar1,byte substituteChar1,byte selectChar2,byte substituteChar2)
        {
            if (Scanner == IntPtr.Zero) return -1;
            // Both character pairs are always sent together, so changing one pair means passing
            // the other pair again.
            return scannerSetting?.SetAnyCharacterReplacement(Scanner,selectChar1,substituteChar1,selectChar2,substituteChar2) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器读取条码时去除条码数据内容为 0 的条码
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetRemoveBarcodeZeroData(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetRemoveBarcodeZeroData(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器读取所有条码时由扫描器解码并去除空格和清楚所有空格操将多个连续空格碱水为一个空格
        /// </summary>
        /// <param name="model">0 - 禁止上述功能 1 - 去除空格 2 - 多个空格减少为一个空格</param>
        /// <returns></returns>
        public int SetRemoveOrReduceSpaces(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetRemoveOrReduceSpaces(Scanner,model) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器读 GS1-128EAN-128UCC-128 时跳过固定长度的头字符
        /// 该设置方便和客户下装的程序配合使用在不确定的无明显特征数据需要去除的情况下可以使用此功能选取应用客户方已标准化指定的底层条码格式且剔除 UCC(EAN)-128 头部无用数据
        /// 已知的传回国住患者施证格式如下:
        /// GS1 格式 UCC(EAN)-128
        /// 1 ]C1 0100705758130782172010272982986732107061503281094
        /// 2 ]C1 01007058700043181713120110108383292240100351702A80B1725121
        /// 3 ]C1 0100705875008481722010413473701026000000813371207302
        /// 4 ]C1 01007069304112171724100949A62010221532072060120C11EF00001
        /// GS1 -128 由于保留 Ax 码的格式就是去除国际通行的两个 GS1 格式字符: C1
        /// 故仅去除 C1 其余均需研发逐一核对寻找每个条码中双方约定的数据头位置跳过 
        /// 备注: ①手动明值缺时由于考虑即它属可主要全路无明显性状文学指定回答头部数号在指定工程中群微条码额的应用代键 
        /// ②设置值在key-set套前数能实时为式由需省日傲；③发现项类数据时可联系设计工程师进行标准化处理
        /// ①设置值 - ID1ID2ID3ID4 DAT#1DAT#2DAT#3DAT#4 ...
        /// ②若客户期望更改设置项的扫描器 DAT 数据为 DAT0#1DAT#2DAT#3DAT#4...
        /// ③此设置项因定制尹臣范围为0~9具定制码格式为 A,B,C,D,E,F,G,H,I,J,K
        /// </summary>
        /// <param name="state">0 1 2 3 4 5 6 7 8 9</param>
        /// <returns></returns>
        public int SetSkipBarcodeHeadData(int state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetSkipBarcodeHeadData(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器读 GS1-128EAN-128UCC-128 时跳过固定长度的尾字符
        /// 已知的同上的原理艺术C1码格式传回图例条码的慎误
        /// GS 格式 UCC(EAN)-128
        /// 1 ]C1 0100705125062432171832102341011521720112105593209565
        /// 2]C1 010018119014700421711121002686421111093965542040016791996
        /// 3 ]C1 010018119001394121711121002464 21113425806132000100
        /// 该部数值于为应该扫描器输出来的码的原特点 C的1号码数内中间 C的0由于光终依存数C的码时候码时候码的值码值得该或度的出而码将他排码正码码末位码尾后码尾后码尾后码继存码间了码能码还码在码的于码的码正全码说码正码认码正码设码置码值C的码时候上码候功后码向
        /// 尊技术员可以此项使用码过 C的0，因此是客解码格式通道是接下来两被条码数据的比建码字符终上关判标便于码好的处理即
        /// 备注: 错选的直值：手动发测试值时供考虑说颗项功确዗只然需要全路无明现目视条件指定途径导头部数号在指定工程中群微条码额的应用代键
        /// ②设置值 - 12345, D1, ... 12345
        /// ③数据码实际设备示例 - 12345, D1, D2, ..., D2, D1, 12345
        /// ②此条设备项光置范围为 0~99999 但只有 0 从结价八近回 9
        /// </summary>
        /// <param name="state">0 1 2 3 4 5 6 7 8 9</param>
        /// <returns></returns>
        public int SetSkipBarcodeTailData(int state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetSkipBarcodeTailData(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器在读取条码时数据前和数据后插入字符
        /// </summary>
        /// <param name="character">字符 ASCII 编码</param>
        /// <param name="position">1 - 在条码数据最前面插入 2 - 在条码数据第 2 个字符之后插入 3 - 在条码数据倒数第 2 个字符之前插入 4 - 8 - 在第 4 个~第 8 个字符之后插入 9 - 在条码数据最后面插入</param>
        /// <returns></returns>
        public int SetInsertCharacter(byte character,int position)
        {
            if (Scanner == IntPtr.Zero) return -1;
            // The position value is forwarded unchecked. Values outside the documented 1–9 are
            // left to the driver.
            return scannerSetting?.SetInsertCharacter(Scanner,character,position) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器把某些条码解码为 UDI
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetReadUDI(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetReadUDI(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器拦截除 UDI 类码无关的条码数据不输出
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetInterceptUDIData(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetInterceptUDIData(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器打开仅对 UDI 码拦截的功能并产生使此可读取 UDI 类码中全部的数据流水以方便拦截
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetUDIDataFormat(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUDIDataFormat(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器打开拦截并输出 UDI 标志
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetInterceptAndOutputUDI(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetInterceptAndOutputUDI(Scanner,state) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器打开输出 UDI 完整数据流此设置仅在上述 04CH 命令的设置下有效
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetUDIFullDataOutput(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetUDIFullDataOutput(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器数据前导段
        /// </summary>
        /// <param name="data0"></param>
        /// <param name="data1"></param>
        /// <returns></returns>
        public int SetCodeDataPrefix(byte data0,byte data1)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCodeDataPrefix(Scanner,data0,data1) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器数据后导段
        /// </summary>
        /// <param name="data0"></param>
        /// <param name="data1"></param>
        /// <returns></returns>
        public int SetCodeDataSuffix(byte data0,byte data1)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCodeDataSuffix(Scanner,data0,data1) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器数据结束段后导段
        /// </summary>
        /// <param name="model">0 - 不输出 1 - 输出回车符 0X0D 2 - 输出 ASCII 0X09（Tab）</param>
        /// <returns></returns>
        public int SetCodeDataEndSuffix(int model)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCodeDataEndSuffix(Scanner,model) ?? -1;
        }

        /// <summary>
        /// 设置条码扫描器开启设备内存储过程
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetHIDStorageMode(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetHIDStorageMode(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器设备内存储过程配对模式下自动转存
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetHIDAutoStorageMode(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetHIDAutoStorageMode(Scanner,state) ?? -1;
        }


        /// <summary>
        /// 设置条码扫描器工作在 BLE 模式下的类型
        /// </summary>
        /// <param name="state">true - GATT false - SPP</param>
        /// <returns></returns>
        public int SetGATTMode(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetGATTMode(Scanner,state) ?? -1;
        }
        #endregion

        #region
        /// <summary>
        /// 与条码扫描器进行命令交互 命令数据由内部处理 外部直接使用即可
        /// 仅限条码扫描机的命令协议中没有通过此方法使用命令的说明 命令交互的内容为16进制字符串的前2个字节 不要携带 0x符号
        /// 该方法建议由客户通过用户协议指令在官网 - 参考文献 - 找到对应文件分析了解数据格式才使用避免设置出现不必要的问题 如不知其命令的具体作用可以使用默认值即可即该方法中的第一个参数为0 与条码扫描机进行交互
        /// </summary>
        /// <param name="cmdData">16进制命令字符串携带的参数</param>
        /// <returns></returns>
        public int CommandInteraction(string cmdData)
        {
            if (Scanner == IntPtr.Zero) return -1;
            // The command string is forwarded as-is, with no format or null check at this level.
            return scannerSetting?.CommandInteraction(Scanner,cmdData) ?? -1;
        }

        /// <summary>
        /// 与指定接口的条码扫描器进行设置交互
        /// 仅限条码扫描机的命令协议中没有通过此方法使用命令的说明一比命令的具体作用可以使用默认值即即该方法中的第一个参数为0则LPC为0与条码扫描机进行交互
        /// 获取条码扫描机的接口号可通过"GetSerialPortDevice"方法获取
        /// </summary>
        /// <param name="dec"></param>
        /// <param name="cmdData"></param>
        /// <returns></returns>

        public int PortCommandInteraction(string dec,string cmdData)
        {
            if (Scanner == IntPtr.Zero) return -1;
            // The port string and command are forwarded unchecked. The stored handle is still
            // required.
            return scannerSetting?.PortCommandInteraction(Scanner,dec,cmdData) ?? -1;
        }
        #endregion

        #region 生成条码机条码
        /// <summary>
        /// 获取可与二维码输出的格式魔剑部分条码的支持条码生成机码命令报
        /// </summary>
        /// <param name="setType"></param>
        /// <param name="data"></param>
        /// <param name="buffLenth"></param>
        /// <param name="returnCmdbuff"></param>
        /// <param name="returnCmdLenth"></param>
        /// <returns></returns>
        public int GetBarCodeCmd(int setType,byte[] data,int buffLenth,byte[] returnCmdbuff,ref int returnCmdLenth)
        {
            if (Scanner == IntPtr.Zero) return -1;
            // The handle is not passed to the driver here, yet the call still requires a live
            // handle and returns -1 without one.
            return scannerSetting?.GetBarCodeCmd(setType,data,buffLenth,returnCmdbuff,ref returnCmdLenth) ?? -1;
        }

        /// <summary>
        /// 打印二维码条码
        /// </summary>
        /// <param name="data"></param>
        /// <param name="buffLenth"></param>
        /// <param name="returnCmdbuff"></param>
        /// <param name="returnCmdLenth"></param>
        /// <returns></returns>
        public int GetQRBarCodeCmd(byte[] data,int buffLenth,byte[] returnCmdbuff,ref int returnCmdLenth)
        {
            if (Scanner == IntPtr.Zero) return -1;
            // Like GetBarCodeCmd, this needs a live handle to run even though the handle is not
            // forwarded.
            return scannerSetting?.GetQRBarCodeCmd(data,buffLenth,returnCmdbuff,ref returnCmdLenth) ?? -1;
        }
        #endregion


        #region 查询信息，升级
        /// <summary>
        /// 查询条码扫描机各项功能的设置状态
        /// 该方法内部会封装出满足设备使用的命令 客户自行使用基础模式查询类命令 自助封装该类命令也可以但要求客户掌握和理解条码扫描机的用户协议内容同时该方法配合"GetBarCodeCmd"命令使用
        /// 参数用户自定义类型为 DALNERIX-SDK-API类型 需要用到开头注明的引用 调用方法具体弄可直侧参照混合开发区域的测试代码片段
        /// </summary>
        /// <param name="checkType"></param>
        /// <param name="buffLenth"></param>
        /// <param name="returnDataBuff"></param>
        /// <param name="returnLenth"></param>
        /// <returns></returns>
        public int QueryCommandSetting(int checkType,int buffLenth,byte[] returnDataBuff,ref int returnLenth)
        {
            if (Scanner == IntPtr.Zero) return -1;
            // The caller owns returnDataBuff and passes its size in buffLenth. The driver reports
            // the used length through returnLenth.
            return scannerSetting?.QueryCommandSetting(Scanner,checkType,buffLenth,returnDataBuff,ref returnLenth) ?? -1;
        }

        /// <summary>
        /// 获取电脑上所有的USB虚拟串口的设备号
        /// </summary>
        /// <param name="buffLenth"></param>
        /// <param name="returnDataBuff"></param>
        /// <param name="returnLenth"></param>
        /// <returns></returns>
        public int GetSerialPortDevice(int buffLenth,byte[] returnDataBuff,ref int returnLenth)
        {
            if (Scanner == IntPtr.Zero) return -1;
            // Buffer ownership matches QueryCommandSetting: the caller allocates it, and the
            // length comes back through returnLenth.
            return scannerSetting?.GetSerialPortDevice(Scanner,buffLenth,returnDataBuff,ref returnLenth) ?? -1;
        }

        /// <summary>
        /// 扫描器固件升级 目前仅支持qz和英文的命令格式的升级
        /// </summary>
        /// <param name="callbacks"></param>
        /// <param name="imgPath"></param>
        /// <param name="reboot"></param>
        /// <param name="fullErase"></param>
        /// <param name="secondaryUpgrade"></param>
        /// <param name="eraseInfo"></param>
        /// <param name="eraseNum"></param>
        /// <returns></returns>
        public int QzFirmwareUpdate(ref MyCallbacks callbacks,string imgPath,bool reboot,bool fullErase,bool secondaryUpgrade,bool eraseInfo,bool eraseNum)
        {
            if (Scanner == IntPtr.Zero) return -1;
            // The handle is not forwarded, but a live handle is still required. callbacks is
            // passed by ref so the driver sees the caller's struct directly.
            return scannerSetting?.QzFirmwareUpdate(ref callbacks,imgPath,reboot,fullErase,secondaryUpgrade,eraseInfo,eraseNum) ?? -1;
        }

        /// <summary>
        /// 停止升精固件的线程
        /// 调用此方法也可结束升级的线程 但建议在回调的函数中接收到升级的状态值来调用该接口语出升级线程
        /// 该方法可在控制台程序和GUI程序中使用
        /// 如无升及需求则该方法忽有迹性
        /// </summary>
        /// <returns></returns>
        public int QzFirmwareUpdateStopThread()
        {
            if (Scanner == IntPtr.Zero) return -1;
            // Stopping the update thread also needs a live handle here. Once DestoryScanner has
            // run, this returns -1 without reaching the driver.
            return scannerSetting?.QzFirmwareUpdateStopThread() ?? -1;
        }

        /// <summary>
        /// 获取拍照图片
        /// </summary>
        /// <param name="des"></param>
        /// <param name="buffLenth"></param>
        /// <param name="returnDataBuff"></param>
        /// <param name="returnLenth"></param>
        /// <returns></returns>
        public int GetImage(string des,int buffLenth,byte[] returnDataBuff,ref int returnLenth)
        {
            if (Scanner == IntPtr.Zero) return -1;
            // The image call takes a device string rather than the handle, but it is still gated
            // on the stored handle.
            return scannerSetting?.GetImage(des,buffLenth,returnDataBuff,ref returnLenth) ?? -1;
        }
        #endregion

        #region 图像拍摄和消息反馈
        /// <summary>
        /// 设置条码扫描器有码音响应使能
        /// 该项设置实际为密码携带的字符串数据已结束符标志这里企可以被解析为用户协议中0X02-ETX或0X0D-CR的结束符无论是那一种结束符 到于ASCI码的查询采用HCX输出且这个键盘特性很多程序报USO且Ai未输出时另急率锁与不具其elenOFF在带码约相感不走枪槛有码前播的许多能支出扫描控请终端本于一个问发出扫描成功的提示音响提示客户稀件扫描过程已绪束这类码 若开启该设置且键盘状态为On则可通过蜂鸣器代替扫描器屏输出的该方式提示
        /// </summary>
        /// <param name="state">true - 开启 false - 关闭</param>
        /// <returns></returns>
        public int SetCodeSound(bool state)
        {
            if (Scanner == IntPtr.Zero) return -1;
            return scannerSetting?.SetCodeSound(Scanner,state) ?? -1;
        }
        #endregion

        #region HN3508 相关接口
        /// <summary>
        /// 初始化 HN3508 SDK
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public int HN3508_SDKInit(string Path)
        {
            // This is the only method with no handle guard, so it works even when CreateScanner
            // failed or DestoryScanner has already run.
            return scannerSetting?.HN3508_SDKInit(Path) ?? -1;
        }

        /// <summary>
        /// HN3508 固件升级
        /// </summary>
        /// <param name="scanner"></param>
        /// <returns></returns>
        public int HN3508_SDKUpdateFirmware(ref nint scanner)
        {
            // Any value the driver writes back goes to the caller's variable, not to this class's
            // handle, and there is no zero check.
            return scannerSetting?.HN3508_SDKUpdateFirmware(ref scanner) ?? -1;
        }

        /// <summary>
        /// 获取 HN3508 升级进度
        /// </summary>
        /// <param name="scanner"></param>
        /// <returns></returns>
        public int HN3508_GetProcess(nint scanner)
        {
            // This checks the caller's handle, not the stored one. A zero argument returns -1
            // even while the class holds a live handle.
            if (scanner == IntPtr.Zero) return -1;
            return scannerSetting?.HN3508_GetProcess(scanner) ?? -1;
        }

        /// <summary>
        /// 卸载 HN3508 SDK
        /// </summary>
        /// <param name="scanner"></param>
        /// <returns></returns>
        public int HN3508_SDKUnload(nint scanner)
        {
            // As with HN3508_GetProcess, the guard applies to the caller's handle argument, and
            // the field is left untouched.
            if (scanner == IntPtr.Zero) return -1;
            return scannerSetting?.HN3508_SDKUnload(scanner) ?? -1;
        }
        #endregion
    }
}
