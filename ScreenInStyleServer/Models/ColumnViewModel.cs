/*
 * Describes the columns a data grid can show and builds the two fixed column lists. Each entry
 * carries a Name that is also a key into the CombinedDataViewModelMessage resources, a flag
 * marking per-monitor columns and a visibility flag. getDefaultColumnList returns 31 entries, all
 * visible, and getAllColumnList returns 55 entries, all hidden. Every default name also appears in
 * the full list. ColumnComparer matches entries by Name alone, so the two lists can be merged or
 * subtracted with LINQ set operations whatever their flags are.
 */
using Newtonsoft.Json;
using ScreenInStyleServer.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ScreenInStyleServer.Models
{
    public class ColumnViewModel
    {
        /// <summary>
        /// Column key. It is both the lookup key for DisplayName and the only identity
        /// ColumnComparer uses, so two entries with the same Name count as one column.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// True for columns whose value comes from a monitor rather than the computer. Each list
        /// sets it explicitly, and otherwise it stays false.
        /// </summary>
        public bool IsMonitorColumn { get; set; }
        /// <summary>
        /// Set to true in every default entry and left false in every entry of the full list.
        /// </summary>
        public bool IsShown { get; set; }

        /// <summary>
        /// JsonIgnore keeps the localized label out of serialized output, so only Name and the two
        /// flags round-trip. The label is looked up again from Name on each read.
        /// </summary>
        [JsonIgnore]
        public string DisplayName
        {
            get
            {
                // GetString looks up Name under the current UI culture and returns null when no
                // resource has that key, so a misspelled Name gives a null label rather than an
                // exception. A null Name makes it throw ArgumentNullException.
                return CombinedDataViewModelMessage.ResourceManager.GetString(Name);
            }
        }

        /// <summary>
        /// Builds a fresh list on each call, so callers may change IsShown or reorder it without
        /// affecting later calls. The order is 8 computer columns, then 18 monitor columns, then 5
        /// more computer columns. Because monitor columns are not grouped at the end, code must use
        /// IsMonitorColumn rather than position to tell them apart.
        /// </summary>
        public static List<ColumnViewModel> getDefaultColumnList()
        {
            return new List<ColumnViewModel>()
            {
                new ColumnViewModel(){Name="NotificationCodeString", IsShown = true},
                new ColumnViewModel(){Name="ComputerName", IsShown = true},
                new ColumnViewModel(){Name="ComputerStatusString", IsShown = true},
                new ColumnViewModel(){Name="MonitorCount", IsShown = true},
                new ColumnViewModel(){Name="UsbConnectedMonitorCount", IsShown = true},
                new ColumnViewModel(){Name="PolicyStatusString", IsShown = true},
                new ColumnViewModel(){Name="CommandStatusString", IsShown = true},
                new ColumnViewModel(){Name="CommandCompletedString", IsShown = true},

                new ColumnViewModel(){Name="MonitorModel", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="MonitorSerial", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="MonitorCommandStatusString", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="MonitorCommandCompletedString", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="MonitorPowerString", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="UsbConnectedString", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="UsageTimeString", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="AutoEcoViewString", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="AutoEcoViewMaxPointString", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="AutoEcoViewMinPointString", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="EcoViewOptimizerString", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="EcoViewSenseString", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="EcoViewSenseTimeString", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="EcoViewSenseSensitivityString", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="KeyLockString", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="ColorModeString", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="Brightness", IsMonitorColumn = true, IsShown = true},
                new ColumnViewModel(){Name="MonitorLastDetectedString", IsMonitorColumn = true, IsShown = true},

                new ColumnViewModel(){Name="Department", IsShown = true},
                new ColumnViewModel(){Name="User", IsShown = true},
                new ColumnViewModel(){Name="MonitorOffTimerString", IsShown = true},
                new ColumnViewModel(){Name="LockTimerString", IsShown = true},

                new ColumnViewModel(){Name="ComputerLastDetectedString", IsShown = true},
            };
        }

        /// <summary>
        /// Returns every selectable column: 28 computer columns followed by 27 monitor columns,
        /// with IsShown false throughout. It adds columns such as Domain, PrimaryString and the
        /// asset fields, which the default list leaves out. A new list is built on each call.
        /// </summary>
        public static List<ColumnViewModel> getAllColumnList()
        {
            return new List<ColumnViewModel>()
            {
                new ColumnViewModel(){Name="NotificationCodeString"},
                new ColumnViewModel(){Name="ComputerName"},
                new ColumnViewModel(){Name="ComputerStatusString"},
                new ColumnViewModel(){Name="MonitorCount"},
                new ColumnViewModel(){Name="UsbConnectedMonitorCount"},
                new ColumnViewModel(){Name="PolicyStatusString"},
                new ColumnViewModel(){Name="CommandStatusString"},
                new ColumnViewModel(){Name="CommandCompletedString"},
                new ColumnViewModel(){Name="Domain"},
                new ColumnViewModel(){Name="Department"},
                new ColumnViewModel(){Name="User"},
                new ColumnViewModel(){Name="AppVersion"},
                new ColumnViewModel(){Name="MonitorOffTimerString"},
                new ColumnViewModel(){Name="LockTimerString"},
                new ColumnViewModel(){Name="SleepTimerString"},
                new ColumnViewModel(){Name="OperatingSystem"},
                new ColumnViewModel(){Name="Architecture"},
                new ColumnViewModel(){Name="ComputerManufacturer"},
                new ColumnViewModel(){Name="ComputerModel"},
                new ColumnViewModel(){Name="ComputerSerial"},
                new ColumnViewModel(){Name="IpAddress"},
                new ColumnViewModel(){Name="Ipv6Address"},
                new ColumnViewModel(){Name="MacAddress"},
                new ColumnViewModel(){Name="ComputerLastDetectedString"},
                new ColumnViewModel(){Name="LockDetectedString"},
                new ColumnViewModel(){Name="ComputerAsset1"},
                new ColumnViewModel(){Name="ComputerAsset2"},
                new ColumnViewModel(){Name="ComputerAsset3"},

                new ColumnViewModel(){Name="MonitorModel", IsMonitorColumn = true},
                new ColumnViewModel(){Name="MonitorSerial", IsMonitorColumn = true},
                new ColumnViewModel(){Name="MonitorCommandStatusString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="MonitorCommandCompletedString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="PrimaryString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="MonitorPowerString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="UsbConnectedString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="UsageTimeString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="AutoEcoViewString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="AutoEcoViewMaxPointString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="AutoEcoViewMinPointString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="EcoViewOptimizerString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="EcoViewSenseString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="EcoViewSenseTimeString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="EcoViewSenseSensitivityString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="KeyLockString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="ColorModeString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="Brightness", IsMonitorColumn = true},
                new ColumnViewModel(){Name="Contrast", IsMonitorColumn = true},
                new ColumnViewModel(){Name="TemperatureString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="GammaString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="MonitorLastDetectedString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="MonitorMovedString", IsMonitorColumn = true},
                new ColumnViewModel(){Name="LastComputerName", IsMonitorColumn = true},
                new ColumnViewModel(){Name="MonitorAsset1", IsMonitorColumn = true},
                new ColumnViewModel(){Name="MonitorAsset2", IsMonitorColumn = true},
                new ColumnViewModel(){Name="MonitorAsset3", IsMonitorColumn = true},
            };
        }
    }

    /// <summary>
    /// Keyed only on Name, ignoring IsShown and IsMonitorColumn. For example, a hidden
    /// "ComputerName" from getAllColumnList and a shown one from getDefaultColumnList compare
    /// equal.
    /// </summary>
    public class ColumnComparer : IEqualityComparer<ColumnViewModel>
    {
        public bool Equals(ColumnViewModel x, ColumnViewModel y)
        {
            // Both arguments must be non-null because Name is read from each. Two entries whose
            // Names are both null compare equal.
            return x.Name == y.Name;
        }

        public int GetHashCode(ColumnViewModel obj)
        {
            // Stays consistent with Equals, since equal Names give equal hash codes. A null Name
            // throws NullReferenceException here.
            return obj.Name.GetHashCode();
        }
    }
}
