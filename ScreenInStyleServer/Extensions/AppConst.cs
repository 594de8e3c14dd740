/*
 * Holds the constants and settings used across the app, and reads some of them from appSettings
 * once, when the type first initializes. The nested Command and CommandStatus classes hold numeric
 * and string codes for command types and send states.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace ScreenInStyleServer.Extensions
{
  /// <summary>
  /// アプリで共通して使う定数
  /// </summary>
  public class AppConst
  {
    #region インタバルの命令送信間隔
    /// <summary>
    /// The setting fills the minutes part of TimeSpan(hours, minutes, seconds). The default is 1440
    /// minutes, which is 24 hours, and a value that is not an integer makes int.Parse throw during
    /// type initialization.
    /// </summary>
    public static TimeSpan CommandInterval = new TimeSpan(
      0,
      ConfigurationManager.AppSettings["CommandIntervalMinutes"] != null ?
      int.Parse(ConfigurationManager.AppSettings["CommandIntervalMinutes"]) : 1440,
      0);
    #endregion

    // 切断状態判定時間（分指定）
    public static int ComputerDisconnectionMinutes =
      ConfigurationManager.AppSettings["ComputerDisconnectionMinutes"] != null ?
      int.Parse(ConfigurationManager.AppSettings["ComputerDisconnectionMinutes"]) : 5;

    // ユーザー名初期値
    public const string DefaultUserName = "admin";

    // パスワード初期値 
    public const string DefaultUserPassword = "password";

    // 汎用文字列Max Length
    public static int ItemMaxLength = 100;

    // コンピューター名のMax Length
    public static int ComputerMaxLength = 100;

    public const int DefaultGroupId = 1;

    public const int DefaultFolderIdOfDefaultGroup = 1;

    public static int NotificationCode_InitialValue = 0;

    /// <summary>
    /// The notification codes are powers of two so they can be OR-ed into one value, for example 1
    /// | 4 = 5.
    /// </summary>
    public static int NotificationCode_UnpreparedForAutoEcoView_0 = 1;

    public static int NotificationCode_UnpreparedForAutoEcoView_2 = 2;

    public static int NotificationCode_UnpreparedForEcoViewSenseSync_0 = 4;

    public static int NotificationCode_UnpreparedForEcoViewSenseSync_2 = 8;

    public static int ComputerStatus_Locked = 1;

    //機能情報クラスのDictionaryリスト
    public static Dictionary<string, MonitorCapability> MonitorCapabilities = null;

    // ページ数の指定候補リスト
    public static int[] getNumberPerPageList()
    {
      // A new array is built on each call, so a caller that changes it does not affect other
      // callers.
      return new int[] { 15, 25, 50, 100, 200, 500, 1000 };
    }

    public static string[] getAssetItemList()
    {
      // Like the page-size list, this returns a fresh array on each call.
      return new String[] { "ComputerAsset1", "ComputerAsset2", "ComputerAsset3", "MonitorAsset1", "MonitorAsset2", "MonitorAsset3" };
    }

    /// <summary>
    /// 命令種別に対するコード。
    /// <see cref="ScreenInStyleServer.Models.CommandViewModel.CommandType"/>
    /// </summary>
    public class Command
    {
      /// <summary>
      /// インターバル。
      /// </summary>
      public const int TypeInterval = 1;

      /// <summary>
      /// アプリケーションの設定。
      /// </summary>
      public const int TypeAppConfig = 2;

      /// <summary>
      /// モニターの設定。
      /// </summary>
      public const int TypeMonitorConfig = 3;


      /// <summary>
      /// These string names pair with the numeric Type constants above.
      /// </summary>
      public const string TypeNameInterval = "Interval";

      public const string TypeNameAppConfig = "AppConfig";

      public const string TypeNameMonitorConfig = "MonitorConfig";
    }

    /// <summary>
    /// コマンドステータス。<see cref="ScreenInStyleServer.Models.Computer.CommandStatus"/>を参照の事。
    /// </summary>
    public class CommandStatus
    {
      /// <summary>
      /// 送信していない状態。
      /// </summary>
      public const int NotSent = 0;

      /// <summary>
      /// 送信成功。
      /// </summary>
      public const int Succeeded = 1;

      /// <summary>
      /// 送信失敗。
      /// </summary>
      public const int Failed = 2;
    }
  }
}
