/*
 * Flat display row for a monitor that has moved, combining its identity and asset tags with the
 * destination computer, that computer's folder, department and user. The two string properties
 * format the nullable timestamps through CombinedDataViewModel.FormatDateTime on each read.
 */
using System;
using System.Web;

namespace ScreenInStyleServer.Models
{
    public class MovedMonitorViewModel
    {
        public int MonitorId { get; set; }

        public string MonitorModel { get; set; }

        public string MonitorSerial { get; set; }

        public string MonitorAsset1 { get; set; }

        public string MonitorAsset2 { get; set; }

        public string MonitorAsset3 { get; set; }
        public DateTime? MonitorMoved { get; set; }

        public DateTime? MonitorLastDetected { get; set; }

        /// <summary>
        /// Destination and folder ids are nullable, so a row can have no destination computer or
        /// folder.
        /// </summary>
        public int? DestinationComputerId { get; set; }
        public string DestinationComputerName { get; set; }

        public int? FolderId { get; set; }
        public string FolderName { get; set; }

        public string Department { get; set; }

        public string User { get; set; }

        public string MonitorMovedString
        {
            get { return CombinedDataViewModel.FormatDateTime(MonitorMoved); }
        }

        public string MonitorLastDetectedString
        {
            get { return CombinedDataViewModel.FormatDateTime(MonitorLastDetected); }
        }
    }
}
