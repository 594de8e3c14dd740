/*
 * Holds one monitor's ambient-light and brightness capability data as plain properties, with no
 * logic or validation.
 */
using System.Collections.Generic;

namespace ScreenInStyleServer.Extensions
{
    /// <summary>
    /// モニター機能情報クラス
    /// </summary>
    public class MonitorCapability
    {
        // 明るさの設定上限を超えた時の、周辺光センサー値と明るさの関係。
        public Dictionary<int, int> AutoEcoViewMinPointAmbientLight
        {
            get;
            set;
        }

        // 周辺光センサー値、明るさの最大値
        public Dictionary<int, int> AutoEcoViewMaxPointAmbientLight { get; set; }

        /// <summary>
        /// The inflection values are plain ints and stay 0 when they are not set.
        /// </summary>
        public int AutoEcoViewInflectionPointAmbientLight { get; set; }

        public int AutoEcoViewInflectionPointBrightness { get; set; }
    }
}
