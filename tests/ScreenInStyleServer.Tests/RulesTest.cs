/*
 * Exercises, without the server, the helpers behind the list page. These cover the choice of
 * folder, list type, sort key, page size and page, then search, sorting and selection over a
 * three-row sample. They also cover message formatting and the checks on application and monitor
 * settings. Each assertion pins one input combination to its result, so the examples read as a
 * table of the rules.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using ScreenInStyleServer.Extensions;
using ScreenInStyleServer.Models;
using Xunit;

namespace ScreenInStyleServer.Tests
{
    // The list page's rules that need no server.
    public class RulesTest
    {
        private static readonly List<Folder> Folders = new List<Folder> { new Folder { Id = 1 }, new Folder { Id = 7 } };

        [Fact]
        public void FolderChoiceFallsBackToThePreviousThenTheDefault()
        {
            Assert.Equal(7, HomeControllerUtil.DetermineSelectedFolderId(7, 1, Folders, 1));
            // The missing 99 yields the default 1, not the previous 7; the previous id is used
            // only when nothing is requested.
            Assert.Equal(1, HomeControllerUtil.DetermineSelectedFolderId(99, 7, Folders, 1));
            Assert.Equal(7, HomeControllerUtil.DetermineSelectedFolderId(null, 7, Folders, 1));
            Assert.Equal(1, HomeControllerUtil.DetermineSelectedFolderId(null, 99, Folders, 1));
        }

        [Fact]
        public void ListTypeIsKeptAndStartsAsTheComputerList()
        {
            // A given first value wins over the second; with both null the list starts as the
            // computer list.
            Assert.False(HomeControllerUtil.DetermineIsComputerList(false, true));
            Assert.False(HomeControllerUtil.DetermineIsComputerList(null, false));
            Assert.True(HomeControllerUtil.DetermineIsComputerList(null, null));
        }

        [Fact]
        public void SortKeyTogglesOnTheSameColumnAndFallsBackToComputerName()
        {
            var columns = ColumnViewModel.getDefaultColumnList();
            string key;
            bool ascending;
            // The same column while ascending flips to descending, and another column starts
            // ascending. A null key keeps the previous key and order, and an unknown column falls
            // back to ComputerName ascending.
            HomeControllerUtil.DetermineSortKeyAndOrder("ComputerName", columns, "ComputerName", true, out key, out ascending);
            Assert.Equal(("ComputerName", false), (key, ascending));
            HomeControllerUtil.DetermineSortKeyAndOrder("ComputerName", columns, "Domain", false, out key, out ascending);
            Assert.Equal(("ComputerName", true), (key, ascending));
            HomeControllerUtil.DetermineSortKeyAndOrder(null, columns, "ComputerName", false, out key, out ascending);
            Assert.Equal(("ComputerName", false), (key, ascending));
            HomeControllerUtil.DetermineSortKeyAndOrder("NoSuchColumn", columns, "ComputerName", false, out key, out ascending);
            Assert.Equal(("ComputerName", true), (key, ascending));
            // A null key together with a null previous order is expected to throw rather than pick
            // a default.
            Assert.Throws<System.ArgumentNullException>(() =>
                HomeControllerUtil.DetermineSortKeyAndOrder(null, columns, "ComputerName", null, out key, out ascending));
        }

        [Fact]
        public void NumberPerPageAndPageRules()
        {
            Assert.Equal(100, HomeControllerUtil.DetermineNumberPerPage(100, 25));
            // 33 comes back as 50, while null takes the second argument, 25.
            Assert.Equal(50, HomeControllerUtil.DetermineNumberPerPage(33, 25));
            Assert.Equal(25, HomeControllerUtil.DetermineNumberPerPage(null, 25));
            // Page 0 becomes 1; with no page, true gives the third argument, 3, and false gives 1.
            Assert.Equal(1, HomeControllerUtil.DeterminePage(0, null, 3));
            Assert.Equal(3, HomeControllerUtil.DeterminePage(null, true, 3));
            Assert.Equal(1, HomeControllerUtil.DeterminePage(null, false, 3));
        }

        /// <summary>
        /// Computer 2 has two monitors, 21 and 22, and lowercase beta against capitalised Alpha
        /// tests case-insensitive ordering.
        /// </summary>
        private static List<CombinedDataViewModel> Rows()
        {
            return new List<CombinedDataViewModel>
            {
                new CombinedDataViewModel { ComputerId = 1, MonitorId = 11, ComputerName = "beta", Domain = "lab" },
                new CombinedDataViewModel { ComputerId = 2, MonitorId = 21, ComputerName = "Alpha", Domain = "office" },
                new CombinedDataViewModel { ComputerId = 2, MonitorId = 22, ComputerName = "Alpha", Domain = "lab" },
            };
        }

        [Fact]
        public void SearchAndsKeywordsAndIgnoresEmptyOnes()
        {
            // Domain lab matches 11 and 22, and ComputerName Alp matches 21 and 22. The empty User
            // word adds no condition, so only 22 meets all of them.
            var found = Rows().SearchList(new[]
            {
                new KeywordViewModel { ColumnName = "Domain", Word = "lab" },
                new KeywordViewModel { ColumnName = "ComputerName", Word = "Alp" },
                new KeywordViewModel { ColumnName = "User", Word = "" },
            }).ToList();
            Assert.Equal(22, found.Single().MonitorId);
        }

        [Fact]
        public void SortOrdersByColumnThenComputerNameIgnoringCase()
        {
            Assert.Equal(new int?[] { 21, 22, 11 }, Rows().SortList("ComputerName", true).Select(r => r.MonitorId));
            // Domain descending puts office's 21 first, then the two lab rows follow by computer
            // name ascending, Alpha's 22 before beta's 11. The tie-break does not follow the
            // descending order.
            Assert.Equal(new int?[] { 21, 22, 11 }, Rows().SortList("Domain", false).Select(r => r.MonitorId));
        }

        [Fact]
        public void SelectionMarksComputersOnceAndMonitorsByTheirId()
        {
            var selected = new[]
            {
                new SelectedRowViewModel { ComputerId = 2, MonitorId = 21, IsSelected = true },
                new SelectedRowViewModel { ComputerId = 2, MonitorId = 22, IsSelected = true },
                new SelectedRowViewModel { ComputerId = 1, MonitorId = 11, IsSelected = false },
            };
            // Computers 2 and 1 count once each, although computer 2 appears twice.
            Assert.Equal(2, selected.DistinctComputer().Count());
            var computers = Rows().Take(2).SelectSpecifiedComputers(selected).ToList();
            // Computer 1's entry is not selected, so only computer 2 is marked.
            Assert.Equal(new[] { false, true }, computers.Select(c => c.IsSelected));
            var monitors = Rows().SelectSpecifiedMonitors(selected.Take(1)).ToList();
            // Only monitor 21 is passed, so 22 on the same computer stays unselected.
            Assert.Equal(new[] { false, true, false }, monitors.Select(c => c.IsSelected));
            Assert.All(Rows().SelectOrReleaseAllComputers(true), c => Assert.True(c.IsSelected));
        }

        [Fact]
        public void MessagesFormatTimersDatesAndColorModes()
        {
            Assert.Equal("Off", MessageUtil.FormatTimer(0));
            // Whole minutes print as the bare count, 120 as 2, while 90 keeps its seconds; zero
            // reads Off and null is empty.
            Assert.Equal("2", MessageUtil.FormatTimer(120));
            Assert.Equal("90 sec", MessageUtil.FormatTimer(90));
            Assert.Equal(string.Empty, MessageUtil.FormatTimer(null));
            Assert.Equal("12/31/2020 23:59:58", MessageUtil.FormatDateTime(new System.DateTime(2020, 12, 31, 23, 59, 58)));
            Assert.Equal("sRGB", MessageUtil.ColorModeString(4));
            // A code with no name comes back as its digits.
            Assert.Equal("99", MessageUtil.ColorModeString(99));
        }

        [Fact]
        public void AppConfigChecksRefuseBadCombinations()
        {
            // Brightness sync together with auto EcoView sync is refused; brightness sync alone
            // passes.
            Assert.False(AppConfigViewModel.ValidateBrightnessAndAutoEcoView(new AppConfigViewModel { MultiMonitorSyncBrightness = true, AutoEcoViewSync = true }));
            Assert.True(AppConfigViewModel.ValidateBrightnessAndAutoEcoView(new AppConfigViewModel { MultiMonitorSyncBrightness = true }));
            // Lock after monitor off is refused when power button, desktop shortcut and EcoView
            // Sense sync are all off.
            Assert.False(AppConfigViewModel.ValidateLockWindowsAndRelatedItems(new AppConfigViewModel
            { PowerButtonSync = false, MonitorOffDesktopShortcut = false, EcoViewSenseSync = false, LockAfterMonitorOff = true }));
            // Equal sleep and monitor-off timers of 300 are refused and a sleep timer of 0 passes;
            // a lock timer of 600 beyond a sleep timer of 300 is refused.
            Assert.False(AppConfigViewModel.ValidateSleepTimerAndMonitorOffTimer(new AppConfigViewModel { MonitorOffTimer = 300, SleepTimer = 300 }));
            Assert.True(AppConfigViewModel.ValidateSleepTimerAndMonitorOffTimer(new AppConfigViewModel { MonitorOffTimer = 300, SleepTimer = 0 }));
            Assert.False(AppConfigViewModel.ValidateSleepTimerAndLockTimer(new AppConfigViewModel { LockTimer = 600, SleepTimer = 300 }));
        }

        [Fact]
        public void MonitorConfigRangesAreCheckedWithTheirMessage()
        {
            var results = new List<ValidationResult>();
            var config = new MonitorConfigViewModel { Brightness = 101, Contrast = 50 };
            // With all properties validated, only Brightness 101 breaks its range and Contrast 50
            // passes, so Single finds exactly one message.
            Assert.False(Validator.TryValidateObject(config, new ValidationContext(config), results, true));
            Assert.Equal("Brightness must be between 0 and 100.", results.Single().ErrorMessage);
        }
    }
}
