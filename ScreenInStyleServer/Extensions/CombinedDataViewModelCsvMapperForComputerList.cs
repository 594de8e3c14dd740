/*
 * Defines the column layout for exporting CombinedDataViewModel rows as a computer list CSV. Each
 * Map call adds one column in call order, and its header text comes from the matching
 * CombinedDataViewModelMessage resource string. Names, timers, model, serial and asset values go
 * through AddSingleQuatationTypeConverter and get an apostrophe prefix. The other columns use
 * CsvHelper's default conversion. No monitor-level properties are mapped here. The monitor list
 * map repeats the columns from Domain to ComputerAsset3.
 */
using ScreenInStyleServer.Models;
using ScreenInStyleServer.Resources;
using System;
using System.Web;

namespace ScreenInStyleServer.Extensions
{
    public class CombinedDataViewModelCsvMapperForComputerList : CsvHelper.Configuration.ClassMap<CombinedDataViewModel>
    {
        public CombinedDataViewModelCsvMapperForComputerList()
        {
            // Column order in the output follows the order of these Map calls, so moving a call
            // moves its column, and each header stays paired with its own property.
            Map(c => c.NotificationCodeString)
                .Name(CombinedDataViewModelMessage.NotificationCodeString);
            // Prefixed, so a name such as 0042 is written as '0042; a null name gives an empty
            // cell.
            Map(c => c.ComputerName)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.ComputerName);
            Map(c => c.ComputerStatusString)
                .Name(CombinedDataViewModelMessage.ComputerStatusString);
            // Both monitor counts use the default converter and are written as plain numbers with
            // no apostrophe.
            Map(c => c.MonitorCount)
                .Name(CombinedDataViewModelMessage.MonitorCount);
            Map(c => c.UsbConnectedMonitorCount)
                .Name(CombinedDataViewModelMessage.UsbConnectedMonitorCount);
            // The policy and command status columns are already strings and are written
            // unprefixed.
            Map(c => c.PolicyStatusString)
                .Name(CombinedDataViewModelMessage.PolicyStatusString);
            Map(c => c.CommandStatusString)
                .Name(CombinedDataViewModelMessage.CommandStatusString);
            Map(c => c.CommandCompletedString)
                .Name(CombinedDataViewModelMessage.CommandCompletedString);
            Map(c => c.Domain)
                .Name(CombinedDataViewModelMessage.Domain);
            Map(c => c.Department)
                .Name(CombinedDataViewModelMessage.Department);
            Map(c => c.User)
                .Name(CombinedDataViewModelMessage.User);
            Map(c => c.AppVersion)
                .Name(CombinedDataViewModelMessage.AppVersion);
            // All three timer strings are prefixed, e.g. a value of 15 is written as '15.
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
            // Model and serial are both prefixed, e.g. a serial 000987 is written as '000987
            // rather than as a bare number.
            Map(c => c.ComputerModel)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.ComputerModel);
            Map(c => c.ComputerSerial)
                .TypeConverter<AddSingleQuatationTypeConverter>()
                .Name(CombinedDataViewModelMessage.ComputerSerial);
            // The address columns use the default converter and are written unprefixed.
            Map(c => c.IpAddress)
                .Name(CombinedDataViewModelMessage.IpAddress);
            Map(c => c.Ipv6Address)
                .Name(CombinedDataViewModelMessage.Ipv6Address);
            Map(c => c.MacAddress)
                .Name(CombinedDataViewModelMessage.MacAddress);
            // The detection columns are the ...String properties, written as they are with no
            // prefix.
            Map(c => c.ComputerLastDetectedString)
                .Name(CombinedDataViewModelMessage.ComputerLastDetectedString);
            Map(c => c.LockDetectedString)
                .Name(CombinedDataViewModelMessage.LockDetectedString);
            // The three asset columns end the row, and all of them are prefixed the same way.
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
