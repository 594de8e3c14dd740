/*
 * Extension methods over view-model sequences for a computer and monitor grid. They find monitors
 * whose model and serial pair is missing from a second list, filter rows by keywords read through
 * reflection, sort rows by a named column, and mark rows as selected. Almost every result is a
 * deferred LINQ query. Filtering, reflection lookups and the IsSelected changes therefore run only
 * when the caller enumerates the result, and they run again on each enumeration. The two Specified
 * methods yield whatever CombinedDataViewModel.CloneAndSelect returns, while
 * SelectOrReleaseAllComputers writes to the objects it receives.
 */
using ScreenInStyleServer.Models;
using System.Collections.Generic;
using System.Linq;

namespace ScreenInStyleServer.Extensions
{
    public static class ListExtensionMethod
    {
        /// <summary>
        /// Keeps each monitor whose Model and Serial pair equals no entry in vmMonitors, and both
        /// fields must match for a monitor to be removed. Example: monitors (M1,S1) and (M1,S2)
        /// with vmMonitors holding (M1,S1) yield only (M1,S2). An empty vmMonitors returns every
        /// monitor, and duplicate monitors in the input stay duplicated.
        /// </summary>
        public static IEnumerable<Monitor> DisconnectedMonitorList(this IEnumerable<Monitor> monitors, IEnumerable<MonitorViewModel> vmMonitors)
        {
            // The identity Select gives a plain IEnumerable that the loop can keep wrapping in
            // Where. It does not snapshot monitors, so changes made to that source before
            // enumeration still show up.
            var DisconnectedMonitorList = monitors.Select(m => m);

            // vmMonitors is walked now, at call time, adding one nested filter per entry.
            // Enumerating the result then makes up to one comparison per vmMonitors entry for each
            // monitor.
            foreach (var monitor in vmMonitors)
            {
                // Since C# 5 a foreach variable is a fresh variable each pass, so every lambda
                // captures its own monitor instead of the last one. A row survives this filter if
                // either field differs.
                DisconnectedMonitorList = DisconnectedMonitorList.Where(m => m.Model != monitor.Model || m.Serial != monitor.Serial);
            }

            // Returned unevaluated; the caller's enumeration applies all the chained filters.
            return DisconnectedMonitorList;
        }

        /// <summary>
        /// Keeps rows that pass every keyword, so the keywords combine with AND. For each keyword,
        /// the property named by ColumnName must be non-null and its ToString must contain Word.
        /// Example: {User, "ab"} keeps User "xabc" but drops "XAB" and null, because
        /// string.Contains(string) is an ordinal, case-sensitive match. An empty keywords sequence
        /// returns all rows.
        /// </summary>
        public static IEnumerable<CombinedDataViewModel> SearchList(this IEnumerable<CombinedDataViewModel> combinedList, IEnumerable<KeywordViewModel> keywords)
        {
            // Identity Select so that SearchList can be reassigned with further Where filters.
            // Like the other queries here, nothing is read from combinedList until the result is
            // enumerated.
            var SearchList = combinedList.Select(c => c);

            foreach (var keyword in keywords)
            {
                // A null or empty Word adds no filter at all. A blank search field therefore does
                // not drop rows whose column value is null.
                if (string.IsNullOrEmpty(keyword.Word)) continue;
                // GetProperty looks the name up on the runtime type of each row. ColumnName must
                // name a public instance property: when the lookup returns null, the following
                // GetValue call throws NullReferenceException during enumeration, not here. The
                // value is read twice per row, once for the null test and once for the text test,
                // and a null value excludes the row.
                SearchList = SearchList.Where(c => ((c.GetType().GetProperty(keyword.ColumnName).GetValue(c)) != null) ? c.GetType().GetProperty(keyword.ColumnName).GetValue(c).ToString().Contains(keyword.Word) : false);
            }
            return SearchList;
        }

        /// <summary>
        /// Orders rows by the column named in sortKey, then by ComputerName with OrdinalIgnoreCase
        /// to break ties. Text columns compare with OrdinalIgnoreCase. Numeric, date and other keys
        /// use their type's default comparer, which is why "...String" keys such as
        /// "UsageTimeString" sort on the underlying field. A sortKey matching no case, including
        /// "ComputerName" itself, leaves the result ordered by computer name.
        /// </summary>
        public static IEnumerable<CombinedDataViewModel> SortList(this IEnumerable<CombinedDataViewModel> combinedList, string sortKey, bool sortAscending)
        {
            if (sortAscending)
            {
                // This ComputerName ordering is kept only when the switch below hits its default;
                // every named case replaces it with a fresh ordering of combinedList.
                var SortList = combinedList.OrderBy(c => c.ComputerName, System.StringComparer.OrdinalIgnoreCase);
                switch (sortKey)
                {
                    case "NotificationCodeString":
                        SortList = combinedList.OrderBy(c => c.NotificationCodeString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "ComputerStatusString":
                        // Status sorts by the numeric ComputerStatusOrderKey, not the shown text.
                        // Within one status the most recently detected computer comes first, and
                        // that secondary order already serves as the tiebreak, so no ComputerName
                        // ThenBy is added for this key.
                        SortList = combinedList.OrderBy(m => m.ComputerStatusOrderKey).ThenByDescending(m => m.ComputerLastDetected); break;
                    case "MonitorCount":
                        SortList = combinedList.OrderBy(c => c.MonitorCount); break;
                    case "UsbConnectedMonitorCount":
                        SortList = combinedList.OrderBy(c => c.UsbConnectedMonitorCount); break;
                    case "PolicyStatusString":
                        SortList = combinedList.OrderBy(c => c.PolicyStatusString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "CommandStatusString":
                        SortList = combinedList.OrderBy(c => c.CommandStatusString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "CommandCompletedString":
                        SortList = combinedList.OrderBy(c => c.CommandCompleted); break;
                    case "Domain":
                        SortList = combinedList.OrderBy(c => c.Domain, System.StringComparer.OrdinalIgnoreCase); break;
                    case "Department":
                        SortList = combinedList.OrderBy(c => c.Department, System.StringComparer.OrdinalIgnoreCase); break;
                    case "User":
                        SortList = combinedList.OrderBy(c => c.User, System.StringComparer.OrdinalIgnoreCase); break;
                    case "AppVersion":
                        SortList = combinedList.OrderBy(c => c.AppVersion, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorOffTimerString":
                        SortList = combinedList.OrderBy(c => c.MonitorOffTimer); break;
                    case "LockTimerString":
                        SortList = combinedList.OrderBy(c => c.LockTimer); break;
                    case "SleepTimerString":
                        SortList = combinedList.OrderBy(c => c.SleepTimer); break;
                    case "OperatingSystem":
                        SortList = combinedList.OrderBy(c => c.OperatingSystem, System.StringComparer.OrdinalIgnoreCase); break;
                    case "Architecture":
                        SortList = combinedList.OrderBy(c => c.Architecture, System.StringComparer.OrdinalIgnoreCase); break;
                    case "ComputerManufacturer":
                        SortList = combinedList.OrderBy(c => c.ComputerManufacturer, System.StringComparer.OrdinalIgnoreCase); break;
                    case "ComputerModel":
                        SortList = combinedList.OrderBy(c => c.ComputerModel, System.StringComparer.OrdinalIgnoreCase); break;
                    case "ComputerSerial":
                        SortList = combinedList.OrderBy(c => c.ComputerSerial, System.StringComparer.OrdinalIgnoreCase); break;
                    case "IpAddress":
                        SortList = combinedList.OrderBy(c => c.IpAddress, System.StringComparer.OrdinalIgnoreCase); break;
                    case "Ipv6Address":
                        SortList = combinedList.OrderBy(c => c.Ipv6Address, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MacAddress":
                        SortList = combinedList.OrderBy(c => c.MacAddress, System.StringComparer.OrdinalIgnoreCase); break;
                    case "ComputerLastDetectedString":
                        SortList = combinedList.OrderBy(c => c.ComputerLastDetected); break;
                    case "LockDetectedString":
                        SortList = combinedList.OrderBy(c => c.LockDetected); break;
                    case "ComputerAsset1":
                        SortList = combinedList.OrderBy(c => c.ComputerAsset1, System.StringComparer.OrdinalIgnoreCase); break;
                    case "ComputerAsset2":
                        SortList = combinedList.OrderBy(c => c.ComputerAsset2, System.StringComparer.OrdinalIgnoreCase); break;
                    case "ComputerAsset3":
                        SortList = combinedList.OrderBy(c => c.ComputerAsset3, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorModel":
                        SortList = combinedList.OrderBy(c => c.MonitorModel, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorSerial":
                        SortList = combinedList.OrderBy(c => c.MonitorSerial, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorCommandStatusString":
                        SortList = combinedList.OrderBy(c => c.MonitorCommandStatusString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorCommandCompletedString":
                        SortList = combinedList.OrderBy(c => c.MonitorCommandCompleted); break;
                    case "PrimaryString":
                        SortList = combinedList.OrderBy(c => c.PrimaryString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorPowerString":
                        SortList = combinedList.OrderBy(c => c.MonitorPowerString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "UsbConnectedString":
                        SortList = combinedList.OrderBy(c => c.UsbConnectedString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "UsageTimeString":
                        SortList = combinedList.OrderBy(c => c.UsageTime); break;
                    case "AutoEcoViewString":
                        SortList = combinedList.OrderBy(c => c.AutoEcoViewString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "AutoEcoViewMaxPointString":
                        // Orders by brightness at the maximum point, then by ambient light level
                        // from highest to lowest for equal brightness. The condition below skips
                        // the ComputerName tiebreak for this key.
                        SortList = combinedList.OrderBy(c => c.AutoEcoViewMaxPointBrightness).ThenByDescending(c => c.AutoEcoViewMaxPointAmbientLightLevel); break;
                    case "AutoEcoViewMinPointString":
                        // Same two-level scheme as the maximum point, using the minimum-point
                        // brightness and ambient light level.
                        SortList = combinedList.OrderBy(c => c.AutoEcoViewMinPointBrightness).ThenByDescending(c => c.AutoEcoViewMinPointAmbientLightLevel); break;
                    case "EcoViewOptimizerString":
                        SortList = combinedList.OrderBy(c => c.EcoViewOptimizerString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "EcoViewSenseString":
                        SortList = combinedList.OrderBy(c => c.EcoViewSenseString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "EcoViewSenseTimeString":
                        SortList = combinedList.OrderBy(c => c.EcoViewSenseTime); break;
                    case "EcoViewSenseSensitivityString":
                        SortList = combinedList.OrderBy(c => c.EcoViewSenseSensitivity); break;
                    case "KeyLockString":
                        SortList = combinedList.OrderBy(c => c.KeyLock); break;
                    case "ColorModeString":
                        SortList = combinedList.OrderBy(c => c.ColorModeString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "Brightness":
                        SortList = combinedList.OrderBy(c => c.Brightness); break;
                    case "Contrast":
                        SortList = combinedList.OrderBy(c => c.Contrast); break;
                    case "TemperatureString":
                        SortList = combinedList.OrderBy(c => c.Temperature); break;
                    case "GammaString":
                        SortList = combinedList.OrderBy(c => c.Gamma); break;
                    case "MonitorLastDetectedString":
                        SortList = combinedList.OrderBy(c => c.MonitorLastDetected); break;
                    case "MonitorMovedString":
                        SortList = combinedList.OrderBy(c => c.MonitorMoved); break;
                    case "LastComputerName":
                        SortList = combinedList.OrderBy(c => c.LastComputerName, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorAsset1":
                        SortList = combinedList.OrderBy(c => c.MonitorAsset1, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorAsset2":
                        SortList = combinedList.OrderBy(c => c.MonitorAsset2, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorAsset3":
                        SortList = combinedList.OrderBy(c => c.MonitorAsset3, System.StringComparer.OrdinalIgnoreCase); break;
                    // Unknown keys fall through here with the ComputerName ordering from above
                    // still in place.
                    default: break;
                }
                // Adds the ComputerName tiebreak except where ComputerName is the primary key or
                // the case already supplies its own secondary key. For an unknown key, SortList is
                // already by ComputerName, and ordering by it again leaves the order unchanged.
                // Example with key "Domain": rows (b,x), (A,z), (a,y) give (a,y), (A,z), (b,x),
                // because "A" and "a" tie under OrdinalIgnoreCase and the names then decide.
                if (sortKey != "ComputerName" && sortKey != "ComputerStatusString" && sortKey != "AutoEcoViewMaxPointString" && sortKey != "AutoEcoViewMinPointString")
                {
                    // OrderBy is stable, but without this line tied rows would keep whatever order
                    // combinedList arrived in. With it, rows with equal values are listed by
                    // computer name regardless of input order.
                    SortList = SortList.ThenBy(c => c.ComputerName, System.StringComparer.OrdinalIgnoreCase);
                }
                // Deferred: sorting happens on the first enumeration and is redone on each later
                // one.
                return SortList;
            }
            else
            {
                // Descending counterpart of the branch above, with the same case list. When
                // sortKey is unknown or "ComputerName", names run from Z to A here.
                var SortList = combinedList.OrderByDescending(c => c.ComputerName, System.StringComparer.OrdinalIgnoreCase);
                switch (sortKey)
                {
                    case "NotificationCodeString":
                        SortList = combinedList.OrderByDescending(c => c.NotificationCodeString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "ComputerStatusString":
                        // Reverses both levels of the ascending status sort: higher status keys
                        // first, and within a status the oldest ComputerLastDetected first.
                        SortList = combinedList.OrderByDescending(c => c.ComputerStatusOrderKey).ThenBy(c => c.ComputerLastDetected); break;
                    case "MonitorCount":
                        SortList = combinedList.OrderByDescending(c => c.MonitorCount); break;
                    case "UsbConnectedMonitorCount":
                        SortList = combinedList.OrderByDescending(c => c.UsbConnectedMonitorCount); break;
                    case "PolicyStatusString":
                        SortList = combinedList.OrderByDescending(c => c.PolicyStatusString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "CommandStatusString":
                        SortList = combinedList.OrderByDescending(c => c.CommandStatusString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "CommandCompletedString":
                        SortList = combinedList.OrderByDescending(c => c.CommandCompleted); break;
                    case "Domain":
                        SortList = combinedList.OrderByDescending(c => c.Domain, System.StringComparer.OrdinalIgnoreCase); break;
                    case "Department":
                        SortList = combinedList.OrderByDescending(c => c.Department, System.StringComparer.OrdinalIgnoreCase); break;
                    case "User":
                        SortList = combinedList.OrderByDescending(c => c.User, System.StringComparer.OrdinalIgnoreCase); break;
                    case "AppVersion":
                        SortList = combinedList.OrderByDescending(c => c.AppVersion, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorOffTimerString":
                        SortList = combinedList.OrderByDescending(c => c.MonitorOffTimer); break;
                    case "LockTimerString":
                        SortList = combinedList.OrderByDescending(c => c.LockTimer); break;
                    case "SleepTimerString":
                        SortList = combinedList.OrderByDescending(c => c.SleepTimer); break;
                    case "OperatingSystem":
                        SortList = combinedList.OrderByDescending(c => c.OperatingSystem, System.StringComparer.OrdinalIgnoreCase); break;
                    case "Architecture":
                        SortList = combinedList.OrderByDescending(c => c.Architecture, System.StringComparer.OrdinalIgnoreCase); break;
                    case "ComputerManufacturer":
                        SortList = combinedList.OrderByDescending(c => c.ComputerManufacturer, System.StringComparer.OrdinalIgnoreCase); break;
                    case "ComputerModel":
                        SortList = combinedList.OrderByDescending(c => c.ComputerModel, System.StringComparer.OrdinalIgnoreCase); break;
                    case "ComputerSerial":
                        SortList = combinedList.OrderByDescending(c => c.ComputerSerial, System.StringComparer.OrdinalIgnoreCase); break;
                    case "IpAddress":
                        SortList = combinedList.OrderByDescending(c => c.IpAddress, System.StringComparer.OrdinalIgnoreCase); break;
                    case "Ipv6Address":
                        SortList = combinedList.OrderByDescending(c => c.Ipv6Address, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MacAddress":
                        SortList = combinedList.OrderByDescending(c => c.MacAddress, System.StringComparer.OrdinalIgnoreCase); break;
                    case "ComputerLastDetectedString":
                        SortList = combinedList.OrderByDescending(c => c.ComputerLastDetected); break;
                    case "LockDetectedString":
                        SortList = combinedList.OrderByDescending(c => c.LockDetected); break;
                    case "ComputerAsset1":
                        SortList = combinedList.OrderByDescending(c => c.ComputerAsset1, System.StringComparer.OrdinalIgnoreCase); break;
                    case "ComputerAsset2":
                        SortList = combinedList.OrderByDescending(c => c.ComputerAsset2, System.StringComparer.OrdinalIgnoreCase); break;
                    case "ComputerAsset3":
                        SortList = combinedList.OrderByDescending(c => c.ComputerAsset3, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorModel":
                        SortList = combinedList.OrderByDescending(c => c.MonitorModel, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorSerial":
                        SortList = combinedList.OrderByDescending(c => c.MonitorSerial, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorCommandStatusString":
                        SortList = combinedList.OrderByDescending(c => c.MonitorCommandStatusString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorCommandCompletedString":
                        SortList = combinedList.OrderByDescending(c => c.MonitorCommandCompleted); break;
                    case "PrimaryString":
                        SortList = combinedList.OrderByDescending(c => c.PrimaryString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorPowerString":
                        SortList = combinedList.OrderByDescending(c => c.MonitorPowerString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "UsbConnectedString":
                        SortList = combinedList.OrderByDescending(c => c.UsbConnectedString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "UsageTimeString":
                        SortList = combinedList.OrderByDescending(c => c.UsageTime); break;
                    case "AutoEcoViewString":
                        SortList = combinedList.OrderByDescending(c => c.AutoEcoViewString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "AutoEcoViewMaxPointString":
                        // Both levels run descending here: highest brightness first, then the
                        // highest ambient light level among equal brightness.
                        SortList = combinedList.OrderByDescending(c => c.AutoEcoViewMaxPointBrightness).ThenByDescending(c => c.AutoEcoViewMaxPointAmbientLightLevel); break;
                    case "AutoEcoViewMinPointString":
                        // Minimum-point counterpart, with both levels descending.
                        SortList = combinedList.OrderByDescending(c => c.AutoEcoViewMinPointBrightness).ThenByDescending(c => c.AutoEcoViewMinPointAmbientLightLevel); break;
                    case "EcoViewOptimizerString":
                        SortList = combinedList.OrderByDescending(c => c.EcoViewOptimizerString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "EcoViewSenseString":
                        SortList = combinedList.OrderByDescending(c => c.EcoViewSenseString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "EcoViewSenseTimeString":
                        SortList = combinedList.OrderByDescending(c => c.EcoViewSenseTime); break;
                    case "EcoViewSenseSensitivityString":
                        SortList = combinedList.OrderByDescending(c => c.EcoViewSenseSensitivity); break;
                    case "KeyLockString":
                        SortList = combinedList.OrderByDescending(c => c.KeyLock); break;
                    case "ColorModeString":
                        SortList = combinedList.OrderByDescending(c => c.ColorModeString, System.StringComparer.OrdinalIgnoreCase); break;
                    case "Brightness":
                        SortList = combinedList.OrderByDescending(c => c.Brightness); break;
                    case "Contrast":
                        SortList = combinedList.OrderByDescending(c => c.Contrast); break;
                    case "TemperatureString":
                        SortList = combinedList.OrderByDescending(c => c.Temperature); break;
                    case "GammaString":
                        SortList = combinedList.OrderByDescending(c => c.Gamma); break;
                    case "MonitorLastDetectedString":
                        SortList = combinedList.OrderByDescending(c => c.MonitorLastDetected); break;
                    case "MonitorMovedString":
                        SortList = combinedList.OrderByDescending(c => c.MonitorMoved); break;
                    case "LastComputerName":
                        SortList = combinedList.OrderByDescending(c => c.LastComputerName, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorAsset1":
                        SortList = combinedList.OrderByDescending(c => c.MonitorAsset1, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorAsset2":
                        SortList = combinedList.OrderByDescending(c => c.MonitorAsset2, System.StringComparer.OrdinalIgnoreCase); break;
                    case "MonitorAsset3":
                        SortList = combinedList.OrderByDescending(c => c.MonitorAsset3, System.StringComparer.OrdinalIgnoreCase); break;
                    // As in the ascending branch, an unknown key keeps the descending ComputerName
                    // ordering.
                    default: break;
                }
                // Same four keys are excluded from the tiebreak as in the ascending branch.
                if (sortKey != "ComputerName" && sortKey != "ComputerStatusString" && sortKey != "AutoEcoViewMaxPointString" && sortKey != "AutoEcoViewMinPointString")
                {
                    // The tiebreak stays ascending even in this branch. Example with key
                    // "MonitorCount" descending: counts 2 "b", 3 "c", 2 "a" come out as 3 "c", 2
                    // "a", 2 "b".
                    SortList = SortList.ThenBy(c => c.ComputerName, System.StringComparer.OrdinalIgnoreCase);
                }
                return SortList;
            }
        }

        /// <summary>
        /// Sets IsSelected on each input object and yields those same objects, so the flag changes
        /// in the caller's own instances. The assignment sits inside a deferred Select: nothing is
        /// changed until the result is enumerated, and only the elements actually enumerated are
        /// touched.
        /// </summary>
        public static IEnumerable<CombinedDataViewModel> SelectOrReleaseAllComputers(this IEnumerable<CombinedDataViewModel> combinedList, bool isSelected)
        {
            return combinedList.Select(c => { c.IsSelected = isSelected; return c; });
        }

        /// <summary>
        /// Left outer join of the rows against the selected rows on ComputerId. Every row of a
        /// selected computer, for example every monitor row of that computer, is passed to
        /// CloneAndSelect with true, and all other rows with false. The output keeps the order of
        /// combinedList.
        /// </summary>
        public static IEnumerable<CombinedDataViewModel> SelectSpecifiedComputers(this IEnumerable<CombinedDataViewModel> combinedList, IEnumerable<SelectedRowViewModel> selectedRows)
        {
            // After this filter, any selected row that the join finds has IsSelected true. The
            // flag passed below is then simply whether a match exists. DistinctComputer collapses
            // rows the comparer treats as equal. If two remaining selected rows still shared a
            // ComputerId, that row's group would hold both and SelectMany would yield the row
            // twice.
            selectedRows = selectedRows.Where(r => r.IsSelected).DistinctComputer();
            // GroupJoin pairs each row with its matching selected rows; the keys are compared with
            // the key type's default equality.
            return combinedList.GroupJoin(selectedRows,
                                            c => c.ComputerId,
                                            sc => sc.ComputerId,
                                            (c, g) => new { c, g })
                                .SelectMany(
                                            c => c.g.DefaultIfEmpty(),
                                            (c, subc) => CombinedDataViewModel.CloneAndSelect(c.c, subc == null ? false : subc.IsSelected)
                                            );
        }

        /// <summary>
        /// Same outer join as SelectSpecifiedComputers, but keyed on MonitorId, so only the rows of
        /// the selected monitors get true. Example: rows with MonitorId 5 and 7, and selected rows
        /// {5, selected} and {9, not selected}. Row 9 is filtered out first, row 5 gets true and
        /// row 7 gets false.
        /// </summary>
        public static IEnumerable<CombinedDataViewModel> SelectSpecifiedMonitors(this IEnumerable<CombinedDataViewModel> combinedList, IEnumerable<SelectedRowViewModel> selectedRows)
        {
            // No distinct step here, unlike the computer version. Two selected rows with the same
            // MonitorId would put two entries in one group and yield that row twice.
            selectedRows = selectedRows.Where(c => c.IsSelected);
            return combinedList.GroupJoin(selectedRows,
                                            c => c.MonitorId,
                                            sc => sc.MonitorId,
                                            (c, g) => new { c, g })
                                .SelectMany(
                                            c => c.g.DefaultIfEmpty(),
                                            (c, subc) => CombinedDataViewModel.CloneAndSelect(c.c, subc == null ? false : subc.IsSelected)
                                            );
        }

        /// <summary>
        /// Removes selected rows that DistinctComputerComparer treats as equal. Distinct keeps the
        /// first row of each equal set in source order and runs lazily, like the rest of these
        /// queries.
        /// </summary>
        public static IEnumerable<SelectedRowViewModel> DistinctComputer(this IEnumerable<SelectedRowViewModel> selectedRows)
        {
            return selectedRows.Distinct(new DistinctComputerComparer());
        }
    }
}
