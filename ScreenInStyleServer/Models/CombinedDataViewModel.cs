/*
 * Holds one row of a combined computer and monitor listing. It keeps raw nullable fields plus
 * read-only string properties that turn those fields into display text from the
 * CombinedDataViewModelMessage resources, with an empty string when data is missing.
 * ConvertComputer fills the computer half from a Computer entity and stamps one clock reading and
 * a disconnection threshold, which the computer status properties later read. ConvertMonitor fills
 * the monitor half from a Monitor entity and leaves the computer fields at their defaults.
 * CloneAndSelect copies an existing row with a new selection flag, and display strings are
 * recomputed on every read.
 */
using ScreenInStyleServer.Extensions;
using ScreenInStyleServer.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace ScreenInStyleServer.Models
{
    /// <summary>
    /// ビューモデル
    /// </summary>
    public class CombinedDataViewModel
    {
        /// <summary>
        /// コンピュータID
        /// </summary>
        public int ComputerId { get; set; }

        /// <summary>
        /// コンピュータ名
        /// </summary>
        [Display(Name = "ComputerName", ResourceType = typeof(CombinedDataViewModelMessage))]
        [Required]
        [MaxLength(100)]
        public string ComputerName { get; set; }

        /// <summary>
        /// オペレーティングシステム
        /// </summary>
        [MaxLength(200)]
        public string OperatingSystem { get; set; }

        /// <summary>
        /// アーキテクチャ
        /// </summary>
        [MaxLength(50)]
        public string Architecture { get; set; }

        /// <summary>
        /// ドメイン
        /// </summary>
        [MaxLength(200)]
        public string Domain { get; set; }

        /// <summary>
        /// メーカ名
        /// </summary>
        [MaxLength(100)]
        public string ComputerManufacturer { get; set; }

        /// <summary>
        /// モデル名
        /// </summary>
        [MaxLength(100)]
        public string ComputerModel { get; set; }

        /// <summary>
        /// シリアル
        /// </summary>
        [MaxLength(100)]
        public string ComputerSerial { get; set; }

        /// <summary>
        /// IPアドレス
        /// </summary>
        [MaxLength(100)]
        public string IpAddress { get; set; }

        /// <summary>
        /// IPv6アドレス
        /// </summary>
        [MaxLength(100)]
        public string Ipv6Address { get; set; }

        /// <summary>
        /// MACアドレス
        /// </summary>
        [MaxLength(100)]
        public string MacAddress { get; set; }

        /// <summary>
        /// コンピュータ状態
        /// </summary>
        [Range(0, 255)]
        public int? ComputerStatus { get; set; }

        /// <summary>
        /// UI用ソート順序キー
        /// </summary>
        public int? ComputerStatusOrderKey
        {
            // Sort key for the status column: 0 for a connected computer whose ComputerStatus
            // equals AppConst.ComputerStatus_Locked, 1 for any other connected computer, 2 when
            // ComputerConnected is false or null, and null when ComputerLastDetected or
            // ThresholdCurrentTime is missing. The branches follow ComputerStatusString, so rows
            // sort into the same groups the status text shows. A row built only by ConvertMonitor
            // has neither time set, so it gets null unless those times are assigned later.
            get
            {
                if (ComputerLastDetected.HasValue)
                {
                    if (ThresholdCurrentTime.HasValue)
                    {
                        if (ComputerConnected.HasValue)
                        {
                            // Only a true connection flag reaches the lock check; false falls out
                            // of both ifs to the value 2, the same result as a null flag.
                            if (ComputerConnected.Value)
                            {
                                if (ComputerStatus.HasValue && ComputerStatus.Value == AppConst.ComputerStatus_Locked)
                                {
                                    return 0;
                                }
                                return 1;
                            }
                        }
                        // Reached for a disconnected or unknown connection state, which
                        // ComputerStatusString shows as the time elapsed since the last detection.
                        return 2;
                    }
                }
                // Without a last-detection time or a reference time there is nothing to rank, so
                // the row carries no key.
                return null;
            }
        }

        /// <summary>
        /// UI用コンピュータ状態表示文字
        /// </summary>
        public string ComputerStatusString
        {
            // Text is chosen in the same order as ComputerStatusOrderKey: locked text, then
            // connected text, then for any other connection state a disconnected message with the
            // time since the last detection. It is empty when either reference time is missing.
            get
            {
                if (ComputerLastDetected.HasValue)
                {
                    if (ThresholdCurrentTime.HasValue)
                    {
                        // 現在時刻と最終検出日時の差分が短いか、切断検出候補時刻以降の場合は有効。
                        if (ComputerConnected.HasValue && ComputerConnected.Value)
                        {
                            // The lock check applies only to connected computers; a computer whose
                            // status is locked but which is not connected is reported as
                            // disconnected.
                            if (ComputerStatus.HasValue && ComputerStatus.Value == AppConst.ComputerStatus_Locked)
                            {
                                return CombinedDataViewModelMessage.ComputerStatus_Locked;
                            }
                            return CombinedDataViewModelMessage.ComputerStatus_Conntected;
                        }
                        else
                        {
                            // Elapsed time is measured against ThresholdCurrentTime, the instant
                            // stamped by ConvertComputer, not the clock at render time. Every row
                            // converted in one pass is therefore measured from the same moment,
                            // and the text does not drift while a page stays open.
                            var timeSpan = ThresholdCurrentTime.Value - ComputerLastDetected.Value;

                            // The unit is picked by size and the number is always rounded down:
                            // 95.7 minutes shows 95 in minutes; 200 minutes is 3.33 hours and
                            // shows 3 in hours; 30 hours is 1.25 days and shows 1 in days. The
                            // minute branch goes up to 179, so the hour branch starts at 3.
                            if (timeSpan.TotalMinutes < 180)
                            {
                                // 3時間未満の場合は分で丸め。
                                return string.Format(CombinedDataViewModelMessage.ComputerStatus_Disconnected, Math.Floor(timeSpan.TotalMinutes));
                            }
                            else if (timeSpan.TotalHours < 24)
                            {
                                // 24時間未満の場合は時間で丸め。
                                return string.Format(CombinedDataViewModelMessage.ComputerStatus_DisconnectedHours, Math.Floor(timeSpan.TotalHours));
                            }
                            else
                            {
                                // それ以上。日で丸め。
                                return string.Format(CombinedDataViewModelMessage.ComputerStatus_DisconnectedDays, Math.Floor(timeSpan.TotalDays));
                            }
                        }
                    }
                }
                // Empty when no last-detection time or no reference time exists, matching the null
                // sort key.
                return string.Empty; ;
            }
        }

        /// <summary>
        /// モニタ電源オフタイマ
        /// </summary>
        [Range(0, int.MaxValue)]
        public int? MonitorOffTimer { get; set; }

        /// <summary>
        /// UI用モニタ電源オフタイマ表示文字
        /// </summary>
        public string MonitorOffTimerString { get { return FormatTimer(MonitorOffTimer); } }

        /// <summary>
        /// ロックタイマ(秒)
        /// </summary>
        [Range(0, int.MaxValue)]
        public int? LockTimer { get; set; }

        /// <summary>
        /// UI用ロックタイマ表示文字
        /// </summary>
        public string LockTimerString { get { return FormatTimer(LockTimer); } }

        /// <summary>
        /// スリープタイマ
        /// </summary>
        [Range(0, int.MaxValue)]
        public int? SleepTimer { get; set; }

        /// <summary>
        /// UI用スリープタイマ表示文字
        /// </summary>
        public string SleepTimerString { get { return FormatTimer(SleepTimer); } }

        /// <summary>
        /// コマンド状態
        /// </summary>
        public int? CommandStatus { get; set; }

        /// <summary>
        /// UI用コマンド状態表示文字
        /// </summary>
        [Display(Name = "CommandStatusString", ResourceType = typeof(CombinedDataViewModelMessage))]
        public string CommandStatusString
        {
            // Maps the three AppConst.CommandStatus values NotSent, Succeeded and Failed to their
            // resource text. A null status or any other number gives an empty string. Unlike
            // MonitorCommandStatusString, success is not split by failure details.
            get
            {
                if (CommandStatus.HasValue)
                {
                    if (CommandStatus.Value == AppConst.CommandStatus.NotSent)
                    {
                        return CombinedDataViewModelMessage.Value_CommandStatus_NotSent;
                    }
                    else if (CommandStatus.Value == AppConst.CommandStatus.Succeeded)
                    {
                        return CombinedDataViewModelMessage.Value_CommandStatus_Succeeded;
                    }
                    else if (CommandStatus.Value == AppConst.CommandStatus.Failed)
                    {
                        return CombinedDataViewModelMessage.Value_CommandStatus_Falied;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// コマンド完了日時
        /// </summary>
        public DateTime? CommandCompleted { get; set; }

        /// <summary>
        /// UI用コマンド完了日時表示文字
        /// </summary>
        [Display(Name = "CommandCompletedString", ResourceType = typeof(CombinedDataViewModelMessage))]
        public string CommandCompletedString { get { return FormatDateTime(CommandCompleted); } }

        /// <summary>
        /// ポリシー最終反映日時
        /// </summary>
        public DateTime? CommandMasterUpdated { get; set; }

        /// <summary>
        /// 切断判定日時
        /// </summary>
        public DateTime? ThresholdComputerDisconnectedTime { get; set; }

        /// <summary>
        /// 現在時刻
        /// </summary>
        public DateTime? ThresholdCurrentTime { get; set; }

        /// <summary>
        /// 最終検出日時
        /// </summary>
        public DateTime? ComputerLastDetected { get; set; }

        /// <summary>
        /// UI用最終検出日時
        /// </summary>
        public string ComputerLastDetectedString { get { return FormatDateTime(ComputerLastDetected); } }

        /// <summary>
        /// コンピュータ接続状態
        /// </summary>
        public bool? ComputerConnected { get; set; }

        /// <summary>
        /// モニタ電源状態
        /// </summary>
        public bool? MonitorPowerStatus { get; set; }

        /// <summary>
        /// クライアントアプリケーションバージョン
        /// </summary>
        [Display(Name = "AppVersion", ResourceType = typeof(CombinedDataViewModelMessage))]
        [MaxLength(50)]
        public string AppVersion { get; set; }

        /// <summary>
        /// ユーザ名
        /// </summary>
        [MaxLength(100)]
        public string User { get; set; }

        /// <summary>
        /// ユーザの所属
        /// </summary>
        [MaxLength(100)]
        public string Department { get; set; }

        /// <summary>
        /// 言語
        /// </summary>
        [MaxLength(50)]
        public string Language { get; set; }

        /// <summary>
        /// 保護状態
        /// </summary>
        public bool? Protected { get; set; }

        /// <summary>
        /// スクリーンセーバにパスワードを要求する
        /// </summary>
        public bool? ScreenSaverPassword { get; set; }

        /// <summary>
        /// UI用ポリシー状態表示文字
        /// </summary>
        [Display(Name = "PolicyStatusString", ResourceType = typeof(CombinedDataViewModelMessage))]
        public string PolicyStatusString
        {
            // Protected being true wins over everything else and shows the excluded text even when
            // a command has succeeded; false or null falls through to the applied check below.
            get
            {
                if (Protected.HasValue)
                {
                    if (Protected.Value)
                    {
                        return CombinedDataViewModelMessage.Value_PolicyStatus_Excluded;
                    }
                }
                // Applied only when a policy update time exists and the last command succeeded.
                // Every other case is blank.
                if (CommandMasterUpdated.HasValue)
                {
                    if (CommandStatus.HasValue)
                    {
                        if (CommandStatus.Value == AppConst.CommandStatus.Succeeded)
                        {
                            return CombinedDataViewModelMessage.Value_PolicyStatus_Applied;
                        }
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// コンピュータ資産情報1
        /// </summary>
        public string ComputerAsset1 { get; set; }

        /// <summary>
        /// コンピュータ資産情報2
        /// </summary>
        public string ComputerAsset2 { get; set; }

        /// <summary>
        /// コンピュータ資産情報3
        /// </summary>
        public string ComputerAsset3 { get; set; }

        /// <summary>
        /// 通知コード
        /// </summary>
        public int? NotificationCode { get; set; }

        /// <summary>
        /// モニタ台数
        /// </summary>
        public int? MonitorCount { get; set; }

        /// <summary>
        /// USB接続されているモニタ台数
        /// </summary>
        public int? UsbConnectedMonitorCount { get; set; }

        /// <summary>
        /// ロック発生日時
        /// </summary>
        public DateTime? LockDetected { get; set; }

        /// <summary>
        /// UI用ロック発生日時表示文字
        /// </summary>
        public string LockDetectedString { get { return FormatDateTime(LockDetected); } }

        /// <summary>
        /// モニタID
        /// </summary>
        public int? MonitorId { get; set; }

        /// <summary>
        /// モデル名
        /// </summary>
        [Required]
        [MaxLength(50)]
        public string MonitorModel { get; set; }

        /// <summary>
        /// シリアル値
        /// </summary>
        [Required]
        [MaxLength(50)]
        public string MonitorSerial { get; set; }

        /// <summary>
        /// メーカ名
        /// </summary>
        [MaxLength(100)]
        public string MonitorManufacturer { get; set; }

        /// <summary>
        /// 操作可否フラグ
        /// true: 可
        /// false: 不可
        /// null: 未定義
        /// </summary>
        public bool? Supported { get; set; }

        /// <summary>
        /// メインモニタ
        /// </summary>
        public bool? Primary { get; set; }

        /// <summary>
        /// SignAl Receive
        /// </summary>
        public bool? SignalReceived { get; set; }

        /// <summary>
        /// DP Int or Mini DP Int
        /// </summary>
        public bool? UsbConnected { get; set; }

        /// <summary>
        /// 稼働時間
        /// </summary>
        [Range(0, int.MaxValue)]
        public int? UsageTime { get; set; }

        /// <summary>
        /// UI用稼働時間表示文字
        /// </summary>
        public string UsageTimeString
        {
            // Shown only for a positive UsageTime. The value is divided by 60 with integer
            // division before it goes into the Value_Hours format, so 150 shows 2 and any value
            // from 1 to 59 shows 0. Zero, negative or null gives an empty string.
            get
            {
                if (UsageTime.HasValue)
                {
                    if (UsageTime.Value > 0)
                    {
                        return string.Format(CombinedDataViewModelMessage.Value_Hours, UsageTime.Value / 60);
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 自動節電状態
        /// </summary>
        public bool? AutoEcoView { get; set; }

        /// <summary>
        /// 人感センサ有状態
        /// </summary>
        public bool? EcoViewSense { get; set; }

        /// <summary>
        /// カラーモード
        /// </summary>
        [Range(0, 255)]
        public int? ColorMode { get; set; }

        /// <summary>
        /// 輝度
        /// </summary>
        [Range(0, 255)]
        public int? Brightness { get; set; }

        /// <summary>
        /// コントラスト
        /// </summary>
        [Range(0, 255)]
        public int? Contrast { get; set; }

        /// <summary>
        /// 色温度
        /// </summary>
        [Range(0, 255)]
        public int? Temperature { get; set; }

        /// <summary>
        /// ガンマ
        /// </summary>
        [Range(0, 255)]
        public int? Gamma { get; set; }

        /// <summary>
        /// 周辺光
        /// </summary>
        [Range(0, int.MaxValue)]
        public int? AmbientLight { get; set; }

        /// <summary>
        /// モニタ最終検出日時
        /// </summary>
        public DateTime? MonitorLastDetected { get; set; }

        /// <summary>
        /// 資産情報1
        /// </summary>
        public string MonitorAsset1 { get; set; }

        /// <summary>
        /// 資産情報2
        /// </summary>
        public string MonitorAsset2 { get; set; }

        /// <summary>
        /// 資産情報3
        /// </summary>
        public string MonitorAsset3 { get; set; }

        /// <summary>
        /// 選択状態
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// モニタ移動日時
        /// </summary>
        public DateTime? MonitorMoved { get; set; }

        /// <summary>
        /// 最終接続コンピュータID
        /// </summary>
        public int? LastComputerId { get; set; }

        /// <summary>
        /// 最終接続コンピュータ名
        /// </summary>
        public string LastComputerName { get; set; }

        /// <summary>
        /// コマンド状態
        /// </summary>
        public int? MonitorCommandStatus { get; set; }

        /// <summary>
        /// コマンド完了日時
        /// </summary>
        public DateTime? MonitorCommandCompleted { get; set; }

        /// <summary>
        /// コマンド実行失敗情報
        /// </summary>
        public string MonitorCommandInfoDetails { get; set; }

        /// <summary>
        /// 自動節電モード 最大点輝度
        /// </summary>
        public int? AutoEcoViewMaxPointBrightness { get; set; }

        /// <summary>
        /// 自動節電モード 最大点周辺光レベル
        /// </summary>
        public int? AutoEcoViewMaxPointAmbientLightLevel { get; set; }

        /// <summary>
        /// 自動節電モード 最小点輝度
        /// </summary>
        public int? AutoEcoViewMinPointBrightness { get; set; }

        /// <summary>
        /// 自動節電モード 最小点周辺光レベル
        /// </summary>
        public int? AutoEcoViewMinPointAmbientLightLevel { get; set; }

        /// <summary>
        /// 人感センサ 感度
        /// </summary>
        public int? EcoViewSenseSensitivity { get; set; }

        /// <summary>
        /// 人感センサ 離席判定時間
        /// </summary>
        public int? EcoViewSenseTime { get; set; }

        /// <summary>
        /// エコビューオプティマイザ
        /// </summary>
        public bool? EcoViewOptimizer { get; set; }

        /// <summary>
        /// キーロック状態
        /// </summary>
        public int? KeyLock { get; set; }

        /// <summary>
        /// UI用モニタ電源状態表示文字
        /// </summary>
        public string MonitorPowerString
        {
            // For a supported monitor reported as USB-connected, power is inferred from whether
            // Brightness was read: any brightness value, including 0, means on, and no value means
            // off. MonitorPowerStatus is ignored in that case. All other monitors fall back to
            // MonitorPowerStatus, and when that is null too the text is empty. ConvertMonitor does
            // not set MonitorPowerStatus, so for its rows a non-empty value comes only from the
            // USB branch.
            get
            {
                if (Supported.HasValue && Supported.Value)
                {
                    if (UsbConnected.HasValue && UsbConnected.Value)
                    {
                        if (Brightness.HasValue)
                        {
                            return CombinedDataViewModelMessage.Value_On;
                        }
                        else
                        {
                            return CombinedDataViewModelMessage.Value_Off;
                        }
                    }
                }
                if (MonitorPowerStatus.HasValue)
                {
                    if (MonitorPowerStatus.Value)
                    {
                        return CombinedDataViewModelMessage.Value_On;
                    }
                    return CombinedDataViewModelMessage.Value_Off;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// UI用メインモニタ状態表示文字
        /// </summary>
        public string PrimaryString
        {
            // Main-monitor text appears only while SignalReceived is true. Without a signal, or
            // with Primary null, the cell is empty rather than showing the No text.
            get
            {
                if (SignalReceived.HasValue && SignalReceived.Value)
                {
                    if (Primary.HasValue && Primary.Value)
                    {
                        return CombinedDataViewModelMessage.Value_Yes;
                    }
                    if (Primary.HasValue && !Primary.Value)
                    {
                        return CombinedDataViewModelMessage.Value_No;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// UI用USB接続状態表示文字
        /// </summary>
        public string UsbConnectedString
        {
            // Connection text is shown only for monitors whose Supported flag is true. Unsupported
            // or undefined monitors get an empty string even when UsbConnected has a value.
            get
            {
                if (Supported.HasValue && Supported.Value)
                {
                    if (UsbConnected.HasValue)
                    {
                        if (UsbConnected.Value)
                        {
                            return CombinedDataViewModelMessage.UsbConnected_Connected;
                        }
                        return CombinedDataViewModelMessage.UsbConnected_Disconnected;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// UI用自動節電状態表示文字
        /// </summary>
        public string AutoEcoViewString { get { return formatBool(AutoEcoView); } }

        /// <summary>
        /// UI用人感センサ表示文字
        /// </summary>
        public string EcoViewSenseString { get { return formatBool(EcoViewSense); } }

        /// <summary>
        /// UI用カラーモード表示文字
        /// </summary>
        public string ColorModeString
        {
            // Known ColorMode codes map to named resource strings. Any other code, such as 99, is
            // shown as its plain decimal number, and null gives an empty string. GammaString
            // reuses some of these resource names for its negative codes.
            get
            {
                if (ColorMode.HasValue)
                {
                    switch (ColorMode.Value)
                    {
                        case 22:
                            return CombinedDataViewModelMessage.Value_ColorMode_User1;
                        case 23:
                            return CombinedDataViewModelMessage.Value_ColorMode_User2;
                        case 36:
                            return CombinedDataViewModelMessage.Value_ColorMode_Eco;
                        case 4:
                            return CombinedDataViewModelMessage.Value_ColorMode_sRGB;
                        case 34:
                            return CombinedDataViewModelMessage.Value_ColorMode_Paper;
                        case 2:
                            return CombinedDataViewModelMessage.Value_ColorMode_Movie;
                        case 18:
                            return CombinedDataViewModelMessage.Value_ColorMode_BT709;
                        case 21:
                            return CombinedDataViewModelMessage.Value_ColorMode_DCIP3;
                        case 52:
                            return CombinedDataViewModelMessage.Value_ColorMode_DisplayP3;
                        case 8:
                            return CombinedDataViewModelMessage.Value_ColorMode_DICOM;
                        default:
                            return ColorMode.Value.ToString();
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// UI用色温度表示文字
        /// </summary>
        public string TemperatureString
        {
            // 0 shows the off text, and a non-zero multiple of 100 is passed unchanged into the
            // Value_Kelvin format. Any other value, such as 7, is shown as a bare number, and null
            // gives an empty string.
            get
            {
                if (Temperature.HasValue)
                {
                    if (Temperature.Value == 0)
                    {
                        return CombinedDataViewModelMessage.Value_Off;
                    }
                    if (Temperature.Value % 100 == 0)
                    {
                        return string.Format(CombinedDataViewModelMessage.Value_Kelvin, Temperature.Value);
                    }
                    return Temperature.Value.ToString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// UI用ガンマ表示文字
        /// </summary>
        public string GammaString
        {
            // The negative codes -1, -3 and -4 reuse colour mode names. Other multiples of 10 are
            // divided by 100 and printed with one decimal: 220 gives 2.2, 180 gives 1.8, and 0
            // gives 0.0. Anything else, such as 225 or -2, is shown as the raw integer.
            get
            {
                if (Gamma.HasValue)
                {
                    switch (Gamma.Value)
                    {
                        case -1:
                            return CombinedDataViewModelMessage.Value_ColorMode_Paper;
                        case -3:
                            return CombinedDataViewModelMessage.Value_ColorMode_DICOM;
                        case -4:
                            return CombinedDataViewModelMessage.Value_ColorMode_sRGB;
                        default:
                            if (Gamma.Value % 10 == 0)
                            {
                                // The invariant culture keeps the decimal separator a dot whatever
                                // the current culture is, so 220 prints 2.2 and never 2,2.
                                return string.Format(CultureInfo.InvariantCulture, "{0:0.0}", (double)Gamma.Value / 100);
                            }
                            return Gamma.Value.ToString();
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// UI用モニタ最終検出日時
        /// </summary>
        public string MonitorLastDetectedString { get { return FormatDateTime(MonitorLastDetected); } }

        /// <summary>
        /// UI用警告状態表示文字
        /// </summary>
        public string NotificationCodeString
        {
            // Only codes strictly greater than AppConst.NotificationCode_InitialValue count as a
            // warning. A code equal to that initial value, a lower code, or null shows nothing.
            get
            {
                if (NotificationCode.HasValue)
                {
                    if (NotificationCode.Value > AppConst.NotificationCode_InitialValue)
                    {
                        return CombinedDataViewModelMessage.Value_NotificationWarning;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// UI用モニタ移動日時表示文字
        /// </summary>
        public string MonitorMovedString { get { return FormatDateTime(MonitorMoved); } }

        /// <summary>
        /// UI用モニタコマンド状態表示文字
        /// </summary>
        public string MonitorCommandStatusString
        {
            // Same mapping as CommandStatusString, except that a successful monitor command with
            // any non-null MonitorCommandInfoDetails, even an empty string, shows the
            // succeeded-with-warning text. The failed text does not include the details.
            get
            {
                if (MonitorCommandStatus.HasValue)
                {
                    if (MonitorCommandStatus.Value == AppConst.CommandStatus.NotSent)
                    {
                        return CombinedDataViewModelMessage.Value_CommandStatus_NotSent;
                    }
                    else if (MonitorCommandStatus.Value == AppConst.CommandStatus.Succeeded)
                    {
                        if (MonitorCommandInfoDetails == null)
                        {
                            return CombinedDataViewModelMessage.Value_CommandStatus_Succeeded;
                        }
                        // 部分成功
                        return CombinedDataViewModelMessage.Value_CommandStatus_SucceededWithWarning;
                    }
                    else if (MonitorCommandStatus.Value == AppConst.CommandStatus.Failed)
                    {
                        return CombinedDataViewModelMessage.Value_CommandStatus_Falied;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// UI用モニタコマンド完了日時表示文字
        /// </summary>
        public string MonitorCommandCompletedString { get { return FormatDateTime(MonitorCommandCompleted); } }

        /// <summary>
        /// UI用自動節電モード 最大点 輝度／周辺光レベル表示文字
        /// </summary>
        public string AutoEcoViewMaxPointString
        {
            // Shows half the stored brightness, truncated by integer division, followed by " / "
            // and the ambient light label for level 0, 1 or 2. For example, brightness 101 with
            // level 1 gives "50 / " followed by the standard label. Any other level, or a missing
            // brightness or level, gives an empty string.
            get
            {
                if (AutoEcoViewMaxPointBrightness.HasValue)
                {
                    if (AutoEcoViewMaxPointAmbientLightLevel.HasValue)
                    {
                        switch (AutoEcoViewMaxPointAmbientLightLevel.Value)
                        {
                            case 0:
                                return AutoEcoViewMaxPointBrightness.Value / 2 + " / " + CombinedDataViewModelMessage.Value_AutoEcoViewAmbientLightLevel_Dark;
                            case 1:
                                return AutoEcoViewMaxPointBrightness.Value / 2 + " / " + CombinedDataViewModelMessage.Value_AutoEcoViewAmbientLightLevel_Standard;
                            case 2:
                                return AutoEcoViewMaxPointBrightness.Value / 2 + " / " + CombinedDataViewModelMessage.Value_AutoEcoViewAmbientLightLevel_Bright;
                        }
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// UI用自動節電モード 最小点 輝度／周辺光レベル表示文字
        /// </summary>
        public string AutoEcoViewMinPointString
        {
            // Same rule as AutoEcoViewMaxPointString, applied to the minimum point values; for
            // example, brightness 20 with level 0 gives "10 / " followed by the dark label.
            get
            {
                if (AutoEcoViewMinPointBrightness.HasValue)
                {
                    if (AutoEcoViewMinPointAmbientLightLevel.HasValue)
                    {
                        switch (AutoEcoViewMinPointAmbientLightLevel.Value)
                        {
                            case 0:
                                return AutoEcoViewMinPointBrightness.Value / 2 + " / " + CombinedDataViewModelMessage.Value_AutoEcoViewAmbientLightLevel_Dark;
                            case 1:
                                return AutoEcoViewMinPointBrightness.Value / 2 + " / " + CombinedDataViewModelMessage.Value_AutoEcoViewAmbientLightLevel_Standard;
                            case 2:
                                return AutoEcoViewMinPointBrightness.Value / 2 + " / " + CombinedDataViewModelMessage.Value_AutoEcoViewAmbientLightLevel_Bright;
                        }
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// UI用人感センサ感度表示文字
        /// </summary>
        public string EcoViewSenseSensitivityString
        {
            // Sensitivity index 0 to 4 maps to Level1 to Level5, one higher than the stored value.
            // Any other index, or null, gives an empty string.
            get
            {
                if (EcoViewSenseSensitivity.HasValue)
                {
                    switch (EcoViewSenseSensitivity.Value)
                    {
                        case 0:
                            return CombinedDataViewModelMessage.Value_EcoViewSenseSensitivity_Level1;
                        case 1:
                            return CombinedDataViewModelMessage.Value_EcoViewSenseSensitivity_Level2;
                        case 2:
                            return CombinedDataViewModelMessage.Value_EcoViewSenseSensitivity_Level3;
                        case 3:
                            return CombinedDataViewModelMessage.Value_EcoViewSenseSensitivity_Level4;
                        case 4:
                            return CombinedDataViewModelMessage.Value_EcoViewSenseSensitivity_Level5;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// UI用人感センサ離席判定時間表示文字
        /// </summary>
        public string EcoViewSenseTimeString
        {
            // The stored value is an index into a fixed list of durations, not a time itself. 0
            // and 1 give 5 and 30 seconds, and 2 to 9 give 1, 3, 5, 10, 15, 30, 45 and 60 minutes.
            // The last entry stays in minutes rather than becoming an hour. Indexes outside 0 to
            // 9, and null, give an empty string.
            get
            {
                if (EcoViewSenseTime.HasValue)
                {
                    switch (EcoViewSenseTime.Value)
                    {
                        case 0:
                            return string.Format(CombinedDataViewModelMessage.Value_Seconds, 5);
                        case 1:
                            return string.Format(CombinedDataViewModelMessage.Value_Seconds, 30);
                        case 2:
                            return string.Format(CombinedDataViewModelMessage.Value_Minutes, 1);
                        case 3:
                            return string.Format(CombinedDataViewModelMessage.Value_Minutes, 3);
                        case 4:
                            return string.Format(CombinedDataViewModelMessage.Value_Minutes, 5);
                        case 5:
                            return string.Format(CombinedDataViewModelMessage.Value_Minutes, 10);
                        case 6:
                            return string.Format(CombinedDataViewModelMessage.Value_Minutes, 15);
                        case 7:
                            return string.Format(CombinedDataViewModelMessage.Value_Minutes, 30);
                        case 8:
                            return string.Format(CombinedDataViewModelMessage.Value_Minutes, 45);
                        case 9:
                            return string.Format(CombinedDataViewModelMessage.Value_Minutes, 60);
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// UI用エコビューオプティマイザ状態表示文字
        /// </summary>
        public string EcoViewOptimizerString
        {
            // Follows the same on, off or empty rule as formatBool.
            get
            {
                if (EcoViewOptimizer.HasValue)
                {
                    if (EcoViewOptimizer.Value)
                    {
                        return CombinedDataViewModelMessage.Value_On;
                    }
                    return CombinedDataViewModelMessage.Value_Off;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// UI用キーロック状態表示文字
        /// </summary>
        public string KeyLockString
        {
            // Only the codes 0, 1, 2, 3 and 10 have text. The codes 4 to 9, any other value, and
            // null all give an empty string.
            get
            {

                if (KeyLock.HasValue)
                {
                    switch (KeyLock.Value)
                    {
                        case 0:
                            return CombinedDataViewModelMessage.Value_KeyLock_Off;
                        case 1:
                            return CombinedDataViewModelMessage.Value_KeyLock_Menu;
                        case 2:
                            return CombinedDataViewModelMessage.Value_KeyLock_All;
                        case 3:
                            return CombinedDataViewModelMessage.Value_KeyLock_Custom;
                        case 10:
                            return CombinedDataViewModelMessage.Value_KeyLock_AllIncludingPower;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Formats the Integer with unit.
        /// </summary>
        /// <param name="timer">The timer.</param>
        /// <returns></returns>
        private static string FormatTimer(int? timer)
        {
            // Timer values are treated as seconds. 0 shows the off text, a whole number of minutes
            // is shown in minutes (300 gives 5), and anything else is shown in seconds (90 gives
            // 90). Null gives an empty string. ConvertComputer forces an inactive LockTimer to 0,
            // so that timer shows off rather than blank.
            if (timer.HasValue)
            {
                if (timer.Value == 0)
                {
                    return CombinedDataViewModelMessage.Value_Off;
                }
                if (timer.Value % 60 == 0)
                {
                    return string.Format(CombinedDataViewModelMessage.Value_Minutes, timer.Value / 60);
                }
                // The nullable itself is passed; since HasValue is true here, string.Format prints
                // its integer value.
                return string.Format(CombinedDataViewModelMessage.Value_Seconds, timer);
            }
            return string.Empty;
        }

        /// <summary>
        /// Formats the date time.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <returns></returns>
        public static string FormatDateTime(DateTime? d)
        {
            // Uses the date pattern from the resources, so the layout can differ per language, and
            // DateTime.ToString applies the current culture for names and separators. Null gives
            // an empty string. Unlike the other helpers, this one is public.
            if (d.HasValue)
            {
                return d.Value.ToString(CombinedDataViewModelMessage.Value_DateFormat);
            }
            return string.Empty;
        }

        /// <summary>
        /// bool値をUI用のオン／オフ表示文字に変換する
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string formatBool(bool? value)
        {
            // Tri-state: true gives the on text, false gives the off text, and null gives an empty
            // string, so an unknown value is never shown as off.
            if (value.HasValue)
            {
                if (value.Value)
                {
                    return CombinedDataViewModelMessage.Value_On;
                }
                return CombinedDataViewModelMessage.Value_Off;
            }
            return string.Empty;
        }

        /// <summary>
        /// UIで操作していないCombinedDataViewModelの値を別のCombinedDataViewModelに設定する
        /// </summary>
        /// <param name="c"></param>
        /// <param name="isSelected"></param>
        /// <returns></returns>
        public static CombinedDataViewModel CloneAndSelect(CombinedDataViewModel c, bool isSelected)
        {
            // MemberwiseClone makes a shallow copy. Every property of this class is a value type,
            // a nullable value type or a string, so the copy holds no mutable reference shared
            // with the source, and its derived strings read the same as on the source. Afterwards
            // only IsSelected differs. A null argument throws NullReferenceException here.
            CombinedDataViewModel clone = (CombinedDataViewModel)c.MemberwiseClone();

            clone.IsSelected = isSelected;

            return clone;
        }

        /// <summary>
        /// Computerクラスを静的メソッドで変換する
        /// </summary>
        /// <param name="c"></param>
        /// <param name="groupInterval"></param>
        /// <returns></returns>
        public static CombinedDataViewModel ConvertComputer(Computer c, short groupInterval)
        {
            // Builds a row holding only computer data, with the monitor fields left null. The
            // connection flag and both threshold times are fixed here from one clock reading, and
            // the status properties read them later.
            var m = new CombinedDataViewModel();

            // The constructor is TimeSpan(hours, minutes, seconds), so the disconnection window is
            // AppConst.ComputerDisconnectionMinutes minutes plus groupInterval seconds. For
            // example, with 5 minutes and a groupInterval of 30, the window is 5 minutes 30
            // seconds. A negative groupInterval shortens the window.
            var computerDisconnectionTime = new TimeSpan(0, AppConst.ComputerDisconnectionMinutes, groupInterval);

            // One local-clock reading serves both as the reference time stored on the row and as
            // the base of the threshold, so the connected flag and the elapsed-time text agree.
            var thresholdCurrentTime = DateTime.Now;
            var thresholdComputerDisconnectedTime = thresholdCurrentTime - computerDisconnectionTime;

            m.ComputerId = c.Id;

            // Computer
            m.ComputerName = c.Name;
            m.OperatingSystem = c.OperatingSystem;
            m.Architecture = c.Architecture;
            m.Domain = c.Domain;
            m.ComputerManufacturer = c.Manufacturer;
            m.ComputerModel = c.Model;
            m.ComputerSerial = c.Serial;
            m.IpAddress = c.IpAddress;
            m.Ipv6Address = c.Ipv6Address;
            m.MacAddress = c.MacAddress;
            m.ComputerStatus = c.ComputerStatus;
            // Connected when the last detection is at or after the threshold, the bound included.
            // With now at 10:00:00 and a 5:30 window, the threshold is 9:54:30, so 9:55:00 counts
            // as connected and 9:54:00 does not. A missing LastDetected gives false, so rows from
            // here never carry a null connection flag.
            m.ComputerConnected = c.LastDetected != null && c.LastDetected.Value.CompareTo(thresholdComputerDisconnectedTime) >= 0 ? true : false;

            // Command fields are copied unchanged; CommandStatusString and PolicyStatusString read
            // them.
            m.CommandStatus = c.CommandStatus;
            m.CommandCompleted = c.CommandCompleted;
            m.CommandMasterUpdated = c.CommandMasterUpdated;

            // This value comes from the computer record; MonitorPowerString falls back to it for
            // monitors outside its USB branch.
            m.MonitorPowerStatus = c.MonitorPowerStatus;

            m.AppVersion = c.AppVersion;
            m.User = c.User;
            m.Department = c.Department;

            // ScreenSaverPassword is copied and is also used in the lock timer rule below.
            m.ScreenSaverPassword = c.ScreenSaverPassword;
            m.MonitorOffTimer = c.MonitorOffTimer;
            // The lock timer is kept only when the screen saver requires a password and the timer
            // is positive. Every other case, including null inputs, stores 0, which
            // LockTimerString shows as off.
            m.LockTimer = c.ScreenSaverPassword.HasValue && c.LockTimer.HasValue && c.ScreenSaverPassword.Value && c.LockTimer.Value > 0 ? c.LockTimer.Value : 0;
            // When HibernationSleep is true, the sleep timer is cleared to null, so
            // SleepTimerString is empty rather than showing a time or the off text. Otherwise the
            // entity's value, which may be null, is copied.
            m.SleepTimer = c.HibernationSleep.HasValue && c.HibernationSleep.Value ? null : c.SleepTimer;

            m.ThresholdComputerDisconnectedTime = thresholdComputerDisconnectedTime;
            // Stored so ComputerStatusString and ComputerStatusOrderKey measure from this
            // conversion time rather than from the moment they are read.
            m.ThresholdCurrentTime = thresholdCurrentTime;

            // The raw last-detection time is kept alongside the computed flag; both status
            // properties need it to be non-null.
            m.ComputerLastDetected = c.LastDetected;

            m.Protected = c.Protected;
            m.ComputerAsset1 = c.Asset1;
            m.ComputerAsset2 = c.Asset2;
            m.ComputerAsset3 = c.Asset3;

            m.NotificationCode = c.NotificationCode;

            m.LockDetected = c.LockDetected;

            return m;
        }

        /// <summary>
        /// Monitorクラスを静的メソッドで変換する
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public static CombinedDataViewModel ConvertMonitor(Monitor m)
        {
            // Builds a row holding only monitor data. Computer fields, including
            // ThresholdCurrentTime and ComputerLastDetected, stay null, so the computer status
            // text is empty and its sort key is null. LastComputerId, the monitor command fields,
            // the auto eco view point settings, the sensor sensitivity and time, EcoViewOptimizer,
            // KeyLock and AmbientLight are not set here, so their display strings are empty.
            // LastComputerName is null when the entity has no Computer1.
            return new CombinedDataViewModel
            {
                MonitorId = m.Id,

                MonitorModel = m.Model,
                MonitorSerial = m.Serial,
                MonitorManufacturer = m.Manufacturer,

                Supported = m.Supported,
                Primary = m.Primary,
                SignalReceived = m.SignalReceived,
                UsbConnected = m.UsbConnected,

                AutoEcoView = m.AutoEcoView,
                EcoViewSense = m.EcoViewSense,
                UsageTime = m.UsageTime,
                ColorMode = m.ColorMode,
                Brightness = m.Brightness,
                Contrast = m.Contrast,
                Temperature = m.Temperature,
                Gamma = m.Gamma,

                MonitorLastDetected = m.LastDetected,

                MonitorMoved = m.Moved,
                LastComputerName = m.Computer1?.Name,

                MonitorAsset1 = m.Asset1,
                MonitorAsset2 = m.Asset2,
                MonitorAsset3 = m.Asset3,
            };
        }
    }
}
