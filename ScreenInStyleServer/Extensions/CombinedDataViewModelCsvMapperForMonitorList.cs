/*
 * Defines the column layout for exporting CombinedDataViewModel rows as a monitor list CSV, with
 * columns in Map call order. The computer's identity and status columns come first, then the
 * monitor's identity, command, power, eco and picture settings, and then its last detection, last
 * computer and asset values. The row ends with the computer columns from Domain to ComputerAsset3,
 * the same ones the computer list map writes. Headers come from CombinedDataViewModelMessage.
 * Names, serials, times, gamma and asset values get an apostrophe prefix through
 * AddSingleQuatationTypeConverter.
 */
using ScreenInStyleServer.Models;
using ScreenInStyleServer.Resources;
using System;
using System.Web;

namespace ScreenInStyleServer.Extensions
{
    public class CombinedDataViewModelCsvMapperForMonitorList : CsvHelper.Configuration.ClassMap<CombinedDataViewModel>
    {
        public CombinedDataViewModelCsvMapperForMonitorList()
        {
            // These first columns match the start of the computer list map, except that
            // MonitorCount and UsbConnectedMonitorCount are left out.
            Map(c => c.NotificationCodeString)
                .Name(CombinedDataViewModelMessage.NotificationCodeString);
            Map(c => c.ComputerName)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.ComputerName);
            Map(c => c.ComputerStatusString)
                .Name(CombinedDataViewModelMessage.ComputerStatusString);
            Map(c => c.PolicyStatusString)
                .Name(CombinedDataViewModelMessage.PolicyStatusString);
            Map(c => c.CommandStatusString)
                .Name(CombinedDataViewModelMessage.CommandStatusString);
            Map(c => c.CommandCompletedString)
                .Name(CombinedDataViewModelMessage.CommandCompletedString);
            // The monitor columns start here; model and serial are prefixed, e.g. a serial 12345
            // is written as '12345.
            Map(c => c.MonitorModel)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.MonitorModel);
            Map(c => c.MonitorSerial)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.MonitorSerial);
            // These are distinct properties from CommandStatusString and CommandCompletedString
            // above, so each row carries both pairs of columns.
            Map(c => c.MonitorCommandStatusString)
                .Name(CombinedDataViewModelMessage.MonitorCommandStatusString);
            Map(c => c.MonitorCommandCompletedString)
                .Name(CombinedDataViewModelMessage.MonitorCommandCompletedString);
            // PrimaryString, MonitorPowerString and UsbConnectedString are written by the default
            // converter without a prefix.
            Map(c => c.PrimaryString)
                .Name(CombinedDataViewModelMessage.PrimaryString);
            Map(c => c.MonitorPowerString)
                .Name(CombinedDataViewModelMessage.MonitorPowerString);
            Map(c => c.UsbConnectedString)
                .Name(CombinedDataViewModelMessage.UsbConnectedString);
            // Usage time is prefixed. Among the eco view columns that follow, only
            // EcoViewSenseTimeString is prefixed as well.
            Map(c => c.UsageTimeString)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.UsageTimeString);
            // The AutoEcoView point columns come from their ...String properties and are written
            // unprefixed.
            Map(c => c.AutoEcoViewString)
                .Name(CombinedDataViewModelMessage.AutoEcoViewString);
            Map(c => c.AutoEcoViewMaxPointString)
                .Name(CombinedDataViewModelMessage.AutoEcoViewMaxPointString);
            Map(c => c.AutoEcoViewMinPointString)
                .Name(CombinedDataViewModelMessage.AutoEcoViewMinPointString);
            Map(c => c.EcoViewOptimizerString)
                .Name(CombinedDataViewModelMessage.EcoViewOptimizerString);
            Map(c => c.EcoViewSenseString)
                .Name(CombinedDataViewModelMessage.EcoViewSenseString);
            Map(c => c.EcoViewSenseTimeString)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.EcoViewSenseTimeString);
            Map(c => c.EcoViewSenseSensitivityString)
                .Name(CombinedDataViewModelMessage.EcoViewSenseSensitivityString);
            // The key lock, color mode and temperature columns also use the ...String properties.
            Map(c => c.KeyLockString)
                .Name(CombinedDataViewModelMessage.KeyLockString);
            Map(c => c.ColorModeString)
                .Name(CombinedDataViewModelMessage.ColorModeString);
            // Brightness and Contrast are mapped from their raw properties rather than string
            // ones, and written with the default conversion.
            Map(c => c.Brightness)
                .Name(CombinedDataViewModelMessage.Brightness);
            Map(c => c.Contrast)
                .Name(CombinedDataViewModelMessage.Contrast);
            Map(c => c.TemperatureString)
                .Name(CombinedDataViewModelMessage.TemperatureString);
            // Gamma is prefixed, so a value such as 2.2 is written as '2.2 rather than as a bare
            // number.
            Map(c => c.GammaString)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.GammaString);
            // The detection and moved columns are plain strings with no prefix.
            Map(c => c.MonitorLastDetectedString)
                .Name(CombinedDataViewModelMessage.MonitorLastDetectedString);
            Map(c => c.MonitorMovedString)
                .Name(CombinedDataViewModelMessage.MonitorMovedString);
            // LastComputerName is prefixed in the same way as ComputerName at the start of the
            // row.
            Map(c => c.LastComputerName)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.LastComputerName);
            // All three monitor asset columns are prefixed.
            Map(c => c.MonitorAsset1)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.MonitorAsset1);
            Map(c => c.MonitorAsset2)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.MonitorAsset2);
            Map(c => c.MonitorAsset3)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.MonitorAsset3);
            // From here to the end, the columns repeat the computer list map from Domain to
            // ComputerAsset3, in the same order and with the same converters. A change made to one
            // map is not carried over to the other.
            Map(c => c.Domain)
                .Name(CombinedDataViewModelMessage.Domain);
            Map(c => c.Department)
                .Name(CombinedDataViewModelMessage.Department);
            Map(c => c.User)
                .Name(CombinedDataViewModelMessage.User);
            Map(c => c.AppVersion)
                .Name(CombinedDataViewModelMessage.AppVersion);
            // All three timer columns are prefixed, as they are in the computer list.
            Map(c => c.MonitorOffTimerString)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.MonitorOffTimerString);
            Map(c => c.LockTimerString)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.LockTimerString);
            Map(c => c.SleepTimerString)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.SleepTimerString);
            Map(c => c.OperatingSystem)
                .Name(CombinedDataViewModelMessage.OperatingSystem);
            Map(c => c.Architecture)
                .Name(CombinedDataViewModelMessage.Architecture);
            Map(c => c.ComputerManufacturer)
                .Name(CombinedDataViewModelMessage.ComputerManufacturer);
            // The computer's model and serial are prefixed like the monitor's.
            Map(c => c.ComputerModel)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.ComputerModel);
            Map(c => c.ComputerSerial)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.ComputerSerial);
            // The address and detection columns are written unprefixed.
            Map(c => c.IpAddress)
                .Name(CombinedDataViewModelMessage.IpAddress);
            Map(c => c.Ipv6Address)
                .Name(CombinedDataViewModelMessage.Ipv6Address);
            Map(c => c.MacAddress)
                .Name(CombinedDataViewModelMessage.MacAddress);
            Map(c => c.ComputerLastDetectedString)
                .Name(CombinedDataViewModelMessage.ComputerLastDetectedString);
            Map(c => c.LockDetectedString)
                .Name(CombinedDataViewModelMessage.LockDetectedString);
            // The computer asset columns close the row, and each one is prefixed.
            Map(c => c.ComputerAsset1)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.ComputerAsset1);
            Map(c => c.ComputerAsset2)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.ComputerAsset2);
            Map(c => c.ComputerAsset3)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.ComputerAsset3);
        }
    }
}
