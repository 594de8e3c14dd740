/*
 * Entity for one monitor: its identity within a group, references to computers, reported display
 * settings such as brightness and eco modes, current command state, and asset and detection
 * fields. Most settings are nullable, so code reading them must handle null. The nested Metadata
 * class, attached through MetadataType, supplies localized labels for Model, Serial and the
 * command fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ScreenInStyleServer.Models
{
    [MetadataType(typeof(Metadata))]
    public class Monitor
    {
        public int Id { get; set; }
        public int GroupId { get; set; }
        public string Model { get; set; }
        public string Serial { get; set; }
        /// <summary>
        /// ComputerId and LastComputerId are separate nullable ids, so a monitor may have neither,
        /// one or both set.
        /// </summary>
        public Nullable<int> ComputerId { get; set; }
        public string Manufacturer { get; set; }
        public Nullable<bool> Supported { get; set; }
        public Nullable<bool> Primary { get; set; }
        public Nullable<bool> SignalReceived { get; set; }
        public Nullable<bool> UsbConnected { get; set; }
        public Nullable<int> UsageTime { get; set; }
        public Nullable<bool> AutoEcoView { get; set; }
        public Nullable<bool> EcoViewSense { get; set; }
        public Nullable<int> ColorMode { get; set; }
        public Nullable<int> Brightness { get; set; }
        public Nullable<int> Contrast { get; set; }
        public Nullable<int> Temperature { get; set; }
        public Nullable<int> Gamma { get; set; }
        public Nullable<int> AmbientLight { get; set; }
        public Nullable<int> UsbPowerDelivery { get; set; }
        public Nullable<int> LastComputerId { get; set; }
        public Nullable<System.DateTime> LastDetected { get; set; }
        public Nullable<System.DateTime> Created { get; set; }
        public Nullable<System.DateTime> Updated { get; set; }
        public string Asset1 { get; set; }
        public string Asset2 { get; set; }
        public string Asset3 { get; set; }
        public Nullable<System.DateTime> Moved { get; set; }
        public Nullable<System.DateTime> CommandIssued { get; set; }
        public string CommandCode { get; set; }
        public Nullable<System.DateTime> CommandCompleted { get; set; }
        public Nullable<int> CommandStatus { get; set; }
        public string CommandParameter { get; set; }
        public string CommandErrorDetails { get; set; }
        /// <summary>
        /// AutoEcoView settings are stored as max, min and inflection points, each pairing a
        /// brightness value with an ambient-light value. Every part is nullable on its own.
        /// </summary>
        public Nullable<int> AutoEcoViewMaxPointBrightness { get; set; }
        public Nullable<int> AutoEcoViewMaxPointAmbientLightLevel { get; set; }
        public Nullable<int> AutoEcoViewMinPointBrightness { get; set; }
        public Nullable<int> AutoEcoViewMinPointAmbientLightLevel { get; set; }
        public Nullable<int> AutoEcoViewInflectionPointBrightness { get; set; }
        public Nullable<int> AutoEcoViewInflectionPointAmbientLight { get; set; }
        public Nullable<int> EcoViewSenseSensitivity { get; set; }
        public Nullable<int> EcoViewSenseTime { get; set; }
        public Nullable<bool> EcoViewOptimizer { get; set; }
        public Nullable<int> KeyLock { get; set; }
        public string CommandInfoDetails { get; set; }

        /// <summary>
        /// Computer and Computer1 are two separate references to Computer, so code must choose the
        /// one for the relation it needs.
        /// </summary>
        public virtual Computer Computer { get; set; }
        public virtual Computer Computer1 { get; set; }
        public virtual Group Group { get; set; }

        /// <summary>
        /// Read only for its attributes. The private constructor prevents instances, and each
        /// attribute applies to the Monitor property with the same name.
        /// </summary>
        internal sealed class Metadata
        {
            private Metadata()
            {
            }

            [Display(Name = nameof(Resources.CombinedDataViewModelMessage.MonitorModel), ResourceType = typeof(Resources.CombinedDataViewModelMessage))]
            public string Model { get; set; }

            [Display(Name = nameof(Resources.CombinedDataViewModelMessage.MonitorSerial), ResourceType = typeof(Resources.CombinedDataViewModelMessage))]
            public string Serial { get; set; }

            /// <summary>
            /// The Monitor-prefixed keys give the monitor's command fields labels distinct from the
            /// computer's CommandCompleted and CommandStatus. They also match column Names in
            /// ColumnViewModel.
            /// </summary>
            [Display(Name = nameof(Resources.CombinedDataViewModelMessage.MonitorCommandCompletedString), ResourceType = typeof(Resources.CombinedDataViewModelMessage))]
            public Nullable<System.DateTime> CommandCompleted { get; set; }
            
            [Display(Name = nameof(Resources.CombinedDataViewModelMessage.MonitorCommandStatusString), ResourceType = typeof(Resources.CombinedDataViewModelMessage))]
            public Nullable<int> CommandStatus { get; set; }

        }
    }
}
