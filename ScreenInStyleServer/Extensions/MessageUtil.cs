/*
 * Formats nullable values for display, using resource strings for labels and returning an empty
 * string when the value is null.
 */
using ScreenInStyleServer.Resources;
using System;

namespace ScreenInStyleServer.Extensions
{
  public class MessageUtil
  {
    /// <summary>
    /// タイマー関係のデータをもとにして表示用の文字列を生成する。
    /// </summary>
    /// <param name="timer">タイマー値</param>
    /// <returns>生成したタイマー関係の文字列</returns>
    public static string FormatTimer(int? timer)
    {
      // タイマーが有効な場合はタイマー値をフォーマットして返す。
      if (timer.HasValue)
      {
        // A timer of 0 is shown as the "off" text.
        if (timer.Value == 0)
          return CombinedDataViewModelMessage.Value_Off;
        // A whole number of minutes shows as the bare minute count, so 120 becomes "2", while 90
        // goes through the seconds format with 90.
        if (timer.Value % 60 == 0)
          return (timer.Value / 60).ToString();
        return string.Format(CombinedDataViewModelMessage.Value_Seconds, timer.Value);
      }
      // 有効でない場合は空文字列を返す。
      return string.Empty;
    }

    /// <summary>
    /// 日時データを表示用の文字列にフォーマットする。
    /// </summary>
    /// <param name="d">日時データ</param>
    /// <returns>フォーマットされた日付と時刻</returns>
    public static string FormatDateTime(DateTime? d)
    {
      // 日時データがあるならば日時を表示用にフォーマットして返す。
      if (d.HasValue)
        return d.Value.ToString(CombinedDataViewModelMessage.Value_DateFormat);
      // 日時データがないなら空文字列を返す。
      return string.Empty;
    }

    /// <summary>
    /// カラーモードを示す整数値を、カラーモード名の文字列に変換して返す。
    /// </summary>
    /// <param name="colorMode">カラーモードを示す整数値</param>
    /// <returns>カラーモード名の文字列</returns>
    public static string ColorModeString(int? colorMode)
    {
      if (colorMode.HasValue != true)
      {
        return string.Empty;
      }

      // Known codes map to named resource labels.
      switch (colorMode.Value)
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
          // An unknown code is shown as its number, so 99 becomes "99".
          return colorMode.Value.ToString();
      }
    }
  }
}
