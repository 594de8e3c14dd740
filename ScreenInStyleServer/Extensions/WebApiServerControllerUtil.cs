/*
 * Works out three values from a computer's report: the number of monitors, the number of supported
 * USB-connected monitors, and a bit-flag notification code. The counts are taken whenever the
 * monitor list exists. The notification checks run only when the computer has an app config and at
 * least one supported, USB-connected monitor reports brightness. For each of the two sync settings
 * that is on, a flag is raised when either zero or two or more supported monitors have that
 * feature enabled.
 */
using ScreenInStyleServer.Models;
using System.Collections.Generic;
using System.Linq;

namespace ScreenInStyleServer.Extensions
{
    public class WebApiServerControllerUtil
    {
        public static void GetInfoAboutReceivedComputer(
          ComputerViewModel vmComputer,
          out int notificationCode,
          out int monitorCount,
          out int usbConnectedMonitorCount)
        {
            // 戻り値をデフォルトで初期化する。
            monitorCount = 0;
            usbConnectedMonitorCount = 0;
            // The outputs start at their defaults so that every early return leaves them defined.
            notificationCode = AppConst.NotificationCode_InitialValue;

            AppConfigViewModel appConfig = vmComputer.AppConfig;
            ICollection<MonitorViewModel> monitors = vmComputer.Monitors;

            // モニター台数、USB接続されている台数を確認する。
            if (monitors != null)
            {
                // Every monitor is counted, but only those with Supported and UsbConnected both
                // true add to the USB count. A null in either field does not count.
                foreach (MonitorViewModel monitor in monitors)
                {
                    monitorCount++;
                    if (monitor.Supported.HasValue)
                    {
                        if (monitor.UsbConnected.HasValue)
                        {
                            if ((bool)monitor.Supported)
                            {
                                if ((bool)monitor.UsbConnected)
                                {
                                    usbConnectedMonitorCount++;
                                }
                            }
                        }
                    }
                }
            }

            // 以下、PCからのデータの検証
            // PCにAppConfigの情報があり、少なくとも1台の対応モニターに接続されている場合、通知コードの設定をスキップしない
            if (appConfig == null ||
                monitors == null ||
                monitors.Where(m => 
                    m.Supported == true &&
                    m.UsbConnected == true &&
                    m.Brightness.HasValue).Count() < 1)
            {
                // Returning here keeps the counts just computed and leaves the notification code
                // at its initial value.
                return;
            }

            // 環境光センシングを弊社推奨に設定されているか確認する。
            if (appConfig.AutoEcoViewSync.HasValue)
            {
                if ((bool)appConfig.AutoEcoViewSync)
                {
                    // Counts supported monitors that have AutoEcoView on, whether or not they are
                    // USB-connected.
                    int autoEcoViewSyncing_MonitorCount = monitors.Where(m => 
                      m.Supported.HasValue && 
                      (m.Supported.Value && m.AutoEcoView.HasValue) && 
                      m.AutoEcoView.Value).Count();

                    if (autoEcoViewSyncing_MonitorCount == 0)
                    {
                        // With no such monitor, bit 1 is set. Exactly one monitor sets nothing,
                        // and three monitors set bit 2.
                        notificationCode |= AppConst.NotificationCode_UnpreparedForAutoEcoView_0;
                    }
                    else if (autoEcoViewSyncing_MonitorCount >= 2)
                    {
                        notificationCode |= AppConst.NotificationCode_UnpreparedForAutoEcoView_2;
                    }
                }
            }

            // 人感センシングを弊社推奨に設定されているか確認する。
            if (appConfig.EcoViewSenseSync.HasValue)
            {
                if ((bool)appConfig.EcoViewSenseSync)
                {
                    int ecoViewSenseSyncing_MonitorCount = monitors.Where(m =>
                        m.Supported.HasValue && 
                        (m.Supported.Value && m.EcoViewSense.HasValue) && 
                        m.EcoViewSense.Value).Count();

                    if (ecoViewSenseSyncing_MonitorCount == 0)
                    {
                        // The EcoViewSense flags use bits 4 and 8, so they combine with the
                        // AutoEcoView flags. For example, no AutoEcoView monitor plus two
                        // EcoViewSense monitors gives 1 | 8 = 9.
                        notificationCode |= AppConst.NotificationCode_UnpreparedForEcoViewSenseSync_0;
                    }
                    else if (ecoViewSenseSyncing_MonitorCount >= 2)
                    {
                        notificationCode |= AppConst.NotificationCode_UnpreparedForEcoViewSenseSync_2;
                    }
                }
            }
        }
    }
}
