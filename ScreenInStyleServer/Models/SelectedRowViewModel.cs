using System.Web;

namespace ScreenInStyleServer.Models
{
    /// <summary>
    /// One row ticked or unticked in the overview; a group folder row carries only ComputerId with
    /// MonitorId null.
    /// </summary>
    public class SelectedRowViewModel
    {
        /// <summary>
        /// 選択行が属するコンピュータID
        /// </summary>
        public int? ComputerId { get; set; }
        /// <summary>
        /// 選択行に対応するモニタID（グループフォルダをチェックした時はnull）
        /// </summary>
        public int? MonitorId { get; set; }
        /// <summary>
        /// 選択状態か否か
        /// </summary>
        public bool IsSelected { get; set; } = false;
    }
}
