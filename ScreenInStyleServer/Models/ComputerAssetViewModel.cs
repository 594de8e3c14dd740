/*
 * Carries asset-field edits for one computer and turns them into a parameterized UPDATE statement.
 * It extends Computer with three flags that choose which asset fields to write, and its Metadata
 * adds 100-character limits to those fields. BuildQueryAndParameters picks the target row by Id or
 * Name within a group and adds one SET fragment per enabled field. It returns the SQL and its
 * parameter list for the caller to run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using ScreenInStyleServer.Extensions;

namespace ScreenInStyleServer.Models
{
    [MetadataType(typeof(Metadata))]
    public class ComputerAssetViewModel : Computer
    {
        /// <summary>
        /// The flags default to true, so an instance that never sets them writes all three asset
        /// fields.
        /// </summary>
        [Display(Name = nameof(Resources.CombinedDataViewModelMessage.ComputerAsset1),
            ResourceType = typeof(Resources.CombinedDataViewModelMessage))]
        public bool Asset1Enabled { get; set; } = true;

        [Display(Name = nameof(Resources.CombinedDataViewModelMessage.ComputerAsset2),
            ResourceType = typeof(Resources.CombinedDataViewModelMessage))]
        public bool Asset2Enabled { get; set; } = true;

        [Display(Name = nameof(Resources.CombinedDataViewModelMessage.ComputerAsset3),
            ResourceType = typeof(Resources.CombinedDataViewModelMessage))]
        public bool Asset3Enabled { get; set; } = true;

        internal sealed class Metadata
        {
            private Metadata()
            {
            }

            /// <summary>
            /// MaxLength(100) validates Asset1 to Asset3, which are inherited from Computer. The
            /// error text comes from the ModelMessage resources.
            /// </summary>
            [MaxLength(100, ErrorMessageResourceName = nameof(Resources.ModelMessage.MaxLength), ErrorMessageResourceType = typeof(Resources.ModelMessage))]
            [Display(Name = nameof(Resources.CombinedDataViewModelMessage.ComputerAsset1), ResourceType = typeof(Resources.CombinedDataViewModelMessage))]
            public string Asset1 { get; set; }

            [MaxLength(100, ErrorMessageResourceName = nameof(Resources.ModelMessage.MaxLength), ErrorMessageResourceType = typeof(Resources.ModelMessage))]
            [Display(Name = nameof(Resources.CombinedDataViewModelMessage.ComputerAsset2), ResourceType = typeof(Resources.CombinedDataViewModelMessage))]
            public string Asset2 { get; set; }

            [MaxLength(100, ErrorMessageResourceName = nameof(Resources.ModelMessage.MaxLength), ErrorMessageResourceType = typeof(Resources.ModelMessage))]
            [Display(Name = nameof(Resources.CombinedDataViewModelMessage.ComputerAsset3), ResourceType = typeof(Resources.CombinedDataViewModelMessage))]
            public string Asset3 { get; set; }
        }

        public static void BuildQueryAndParameters(ComputerAssetViewModel vm, out string sql, out List<SqlParameter> sqlParams)
        {
            sql = null;
            sqlParams = new List<SqlParameter>();

            if (vm.GroupId == 0)
            {
                throw new ArgumentNullException("GroupId is required.");
            }

            if (vm.Id > 0)
            {
                sql = "UPDATE Computers SET {0}Updated = @Updated WHERE Id = @Id AND GroupId = @GroupId";
                sqlParams.Add(new SqlParameter("Id", vm.Id));
            }
            else if (vm.Name != null)
            {
                sql = "UPDATE Computers SET {0}Updated = @Updated WHERE Name = @Name AND GroupId = @GroupId";
                sqlParams.Add(new SqlParameter("Name", vm.Name));
            }
            else
            {
                throw new ArgumentNullException("Either Computer Id or Name is required.");
            }

            // Updated is always set, which is why {0} sits just before it. Each fragment ends in
            // ", " and Updated closes the SET list, so no trailing comma is left even when no
            // field is enabled.
            sqlParams.Add(new SqlParameter("Updated", DateTime.Now));
            sqlParams.Add(new SqlParameter("GroupId", vm.GroupId));

            // Column
            var columnSql = "";
            if (vm.Asset1Enabled)
            {
                columnSql += "Asset1 = @Asset1, ";
                // Trims surrounding whitespace before storing. The null-conditional passes a null
                // asset through as null instead of throwing.
                sqlParams.Add(DBUtil.CreateStringSqlParameter("Asset1", vm.Asset1?.Trim()));
            }
            if (vm.Asset2Enabled)
            {
                columnSql += "Asset2 = @Asset2, ";
                sqlParams.Add(DBUtil.CreateStringSqlParameter("Asset2", vm.Asset2?.Trim()));
            }
            if (vm.Asset3Enabled)
            {
                columnSql += "Asset3 = @Asset3, ";
                sqlParams.Add(DBUtil.CreateStringSqlParameter("Asset3", vm.Asset3?.Trim()));
            }
            // FolderId is written only when it has a value, so this query can move a computer to
            // another folder but never clears its folder.
            if (vm.FolderId.HasValue)
            {
                columnSql += "FolderId = @FolderId, ";
                sqlParams.Add(new SqlParameter("FolderId", vm.FolderId));
            }
            sql = sql.Replace("{0}", columnSql);
        }
    }
}
