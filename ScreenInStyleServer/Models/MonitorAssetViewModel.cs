/*
 * Extends the Monitor entity with three per-asset flags and builds a parameterized UPDATE that
 * writes only the asset columns whose flag is set. BuildQueryAndParameters picks the row either by
 * Id or by Model plus Serial, always limits it to GroupId and always sets Updated. The nested
 * Metadata class supplies display names and 100-character limits for the Asset1–Asset3 properties
 * inherited from Monitor.
 */
using ScreenInStyleServer.Extensions;
using ScreenInStyleServer.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;

namespace ScreenInStyleServer.Models
{
    /// <summary>
    /// MetadataType applies the attributes declared on the nested Metadata class to the same-named
    /// properties inherited from Monitor, so those properties get validation without being
    /// redeclared here.
    /// </summary>
    [MetadataType(typeof(Metadata))]
    public class MonitorAssetViewModel : Monitor
    {
        /// <summary>
        /// Each flag defaults to true, so a caller that never sets them updates all three asset
        /// columns.
        /// </summary>
        [Display(Name = "MonitorAsset1", ResourceType = typeof(CombinedDataViewModelMessage))]
        public bool Asset1Enabled { get; set; } = true;

        [Display(Name = "MonitorAsset2", ResourceType = typeof(CombinedDataViewModelMessage))]
        public bool Asset2Enabled { get; set; } = true;

        [Display(Name = "MonitorAsset3", ResourceType = typeof(CombinedDataViewModelMessage))]
        public bool Asset3Enabled { get; set; } = true;

        /// <summary>
        /// Returns an UPDATE whose {0} placeholder is replaced by the enabled asset assignments,
        /// along with its parameters. Id takes precedence: when Id is positive, Model and Serial
        /// are ignored even if set. It throws before returning any SQL when GroupId is 0, or when
        /// Id is 0 or less and Model or Serial is null.
        /// </summary>
        public static void BuildQueryAndParameters(MonitorAssetViewModel vm, out string sql, out List<System.Data.SqlClient.SqlParameter> sqlParams)
        {
            sql = null;
            sqlParams = new List<System.Data.SqlClient.SqlParameter>();
            if (vm.GroupId == 0)
            {
                throw new ArgumentNullException("GroupId is required.");
            }
            if (vm.Id > 0)
            {
                sql = "UPDATE Monitors SET {0}Updated = @Updated WHERE Id = @Id AND GroupId = @GroupId";
                sqlParams.Add(new System.Data.SqlClient.SqlParameter("Id", vm.Id));
            }
            else if (vm.Model != null && vm.Serial != null)
            {
                sql = "UPDATE Monitors SET {0}Updated = @Updated WHERE Model = @Model AND Serial = @Serial AND GroupId = @GroupId";
                sqlParams.Add(new System.Data.SqlClient.SqlParameter("Model", vm.Model));
                sqlParams.Add(new System.Data.SqlClient.SqlParameter("Serial", vm.Serial));
            }
            else
            {
                throw new ArgumentNullException("Model and Serial are required.");
            }
            sqlParams.Add(new System.Data.SqlClient.SqlParameter("Updated", DateTime.Now));
            sqlParams.Add(new System.Data.SqlClient.SqlParameter("GroupId", vm.GroupId));
            // Each enabled column appends "AssetN = @AssetN, " and the trailing comma is consumed
            // by the "Updated = @Updated" after the placeholder. With only Asset2Enabled, the SET
            // clause becomes "Asset2 = @Asset2, Updated = @Updated"; with none enabled it is just
            // "Updated = @Updated".
            string columns = "";
            if (vm.Asset1Enabled)
            {
                columns += "Asset1 = @Asset1, ";
                // The value is trimmed before binding, and a null asset stays null through the ?.
                // operator.
                sqlParams.Add(Extensions.DBUtil.CreateStringSqlParameter("Asset1", vm.Asset1?.Trim()));
            }
            if (vm.Asset2Enabled)
            {
                columns += "Asset2 = @Asset2, ";
                sqlParams.Add(Extensions.DBUtil.CreateStringSqlParameter("Asset2", vm.Asset2?.Trim()));
            }
            if (vm.Asset3Enabled)
            {
                columns += "Asset3 = @Asset3, ";
                sqlParams.Add(Extensions.DBUtil.CreateStringSqlParameter("Asset3", vm.Asset3?.Trim()));
            }
            sql = sql.Replace("{0}", columns);
        }

        /// <summary>
        /// Holds only attributes for the MetadataType lookup; the private constructor keeps it from
        /// being instantiated.
        /// </summary>
        internal sealed class Metadata
        {
            private Metadata()
            {
            }

            /// <summary>
            /// The 100-character limit is checked by model validation of the view model, not by
            /// BuildQueryAndParameters.
            /// </summary>
            [Display(Name = "MonitorAsset1", ResourceType = typeof(CombinedDataViewModelMessage))]
            [MaxLength(100, ErrorMessageResourceName = "MaxLength", ErrorMessageResourceType = typeof(ModelMessage))]
            public string Asset1 { get; set; }

            [Display(Name = "MonitorAsset2", ResourceType = typeof(CombinedDataViewModelMessage))]
            [MaxLength(100, ErrorMessageResourceName = "MaxLength", ErrorMessageResourceType = typeof(ModelMessage))]
            public string Asset2 { get; set; }

            [Display(Name = "MonitorAsset3", ResourceType = typeof(CombinedDataViewModelMessage))]
            [MaxLength(100, ErrorMessageResourceName = "MaxLength", ErrorMessageResourceType = typeof(ModelMessage))]
            public string Asset3 { get; set; }
        }
    }
}
