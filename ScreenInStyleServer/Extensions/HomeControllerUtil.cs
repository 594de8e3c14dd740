/*
 * Static helpers that settle a list view's state: folder, list mode, sort column and direction,
 * rows per page and page number. Each Determine method prefers the value sent with the current
 * request, falls back to the previous value when the request omits it, and ends at a fixed
 * default. An explicit but invalid request value usually goes straight to the default rather than
 * to the previous value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ScreenInStyleServer.Models;

namespace ScreenInStyleServer.Extensions
{
    public class HomeControllerUtil
    {
        /// <summary>
        /// True only when folderId has a value and exactly one folder carries that Id; if two
        /// folders share the Id, SingleOrDefault throws InvalidOperationException.
        /// </summary>
        public static bool VerifyFolderId(int? folderId, List<Folder> folders)
        {
            if (folderId != null && folders.Where(f => f.Id == folderId.Value).SingleOrDefault() != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// An explicit id that fails verification returns defaultFolderId, not previousFolderId:
        /// with folderId 7 absent from folders and previousFolderId 3 present, the result is
        /// defaultFolderId.
        /// </summary>
        public static int DetermineSelectedFolderId(int? folderId, int? previousFolderId, List<Folder> folders, int defaultFolderId)
        {
            if (folderId != null)
            {
                if (VerifyFolderId(folderId.Value, folders))
                {
                    return folderId.Value;
                }
                else
                {
                    return defaultFolderId;
                }
            }
            else if (previousFolderId != null && VerifyFolderId(previousFolderId.Value, folders))
            {
                return previousFolderId.Value;
            }
            else
            {
                return defaultFolderId;
            }
        }

        public static bool DetermineIsComputerList(bool? isComputerList, bool? previousIsComputerList)
        {
            if (isComputerList != null)
            {
                return isComputerList.Value;
            }
            else
            {
                // With neither value supplied, the computer list is shown.
                return previousIsComputerList == null ? true : (bool)previousIsComputerList;
            }
        }

        /// <summary>
        /// Resolves the sort column and direction; an explicit click is checked against the column
        /// names, and any unresolvable case resets to ComputerName ascending, which is not itself
        /// checked against columns.
        /// </summary>
        public static void DetermineSortKeyAndOrder(
            string clickedSortKey,
            List<ColumnViewModel> columns,
            string previousSortKey, bool? previousSortAscending,
            out string sortKey, out bool sortAscending)
        {
            // Precondition: the previous key and direction must be both null or both set; a mixed
            // pair throws before any output is assigned.
            if ((previousSortKey == null && previousSortAscending != null) ||
                (previousSortKey != null && previousSortAscending == null))
            {
                throw new ArgumentNullException("Both previousSortKey and previousSortAscending must be null or not null.");
            }

            if (clickedSortKey != null)
            {
                if (columns.Where(col => col.Name == clickedSortKey).SingleOrDefault() != null)
                {
                    if (previousSortKey != null && previousSortKey == clickedSortKey)
                    {
                        sortKey = clickedSortKey;
                        // Clicking the column already sorted toggles direction: previous "Name"
                        // ascending plus a click on "Name" gives "Name" descending. The cast is
                        // safe because the precondition guarantees a direction whenever
                        // previousSortKey is set.
                        sortAscending = !(bool)previousSortAscending;
                    }
                    else
                    {
                        sortKey = clickedSortKey;
                        // A different valid column always starts ascending.
                        sortAscending = true;
                    }
                }
                else
                {
                    sortKey = "ComputerName";
                    sortAscending = true;
                }
            }
            else
            {
                // Without a click, the previous sort is kept only while its column still exists in
                // columns.
                if (previousSortKey != null && columns.Where(col => col.Name == previousSortKey).SingleOrDefault() != null)
                {
                    sortKey = previousSortKey;
                    sortAscending = (bool)previousSortAscending;
                }
                else
                {
                    sortKey = "ComputerName";
                    sortAscending = true;
                }
            }
        }

        /// <summary>
        /// An explicit value must appear in AppConst.getNumberPerPageList(), else 50 is used; a
        /// previous value is returned without that list check.
        /// </summary>
        public static int DetermineNumberPerPage(int? numberPerPage, int? previousNumberPerPage)
        {
            if (numberPerPage != null)
            {
                if (AppConst.getNumberPerPageList().Contains(numberPerPage.Value))
                {
                    return numberPerPage.Value;
                }
                else
                {
                    return 50;
                }
            }
            else if (previousNumberPerPage != null)
            {
                return previousNumberPerPage.Value;
            }
            else
            {
                return 50;
            }
        }

        /// <summary>
        /// An explicit page below 1 becomes 1 (0 or -3 give 1); there is no upper bound check.
        /// </summary>
        public static int DeterminePage(int? page, bool? selectedRowsEnabled, int? previousPage)
        {
            if (page != null)
            {
                if (page > 0)
                {
                    return page.Value;
                }
                else
                {
                    return 1;
                }
            }
            else if (selectedRowsEnabled != null && (bool)selectedRowsEnabled == true && previousPage != null)
            {
                return previousPage.Value;
            }
            else
            {
                return 1;
            }
        }


    }

}
