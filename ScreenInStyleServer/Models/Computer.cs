/*
 * Entity for one managed computer: its identity, group and folder membership, hardware and network
 * details, power and lock settings, current command state and detection timestamps. Navigation
 * properties link it to its Folder, its Group and two separate Monitor sets. The nested Metadata
 * class is attached through MetadataType, so its Display attributes give Name, CommandCompleted
 * and CommandStatus localized labels without touching the entity itself.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel.DataAnnotations;
using ScreenInStyleServer.Models;

namespace ScreenInStyleServer.Models
{
    [MetadataType(typeof(Metadata))]
    public class Computer
    {
        /// <summary>
        /// Both monitor collections start as empty HashSets, so code can add to them or enumerate
        /// them on a new instance without a null check.
        /// </summary>
        public Computer()
        {
            this.Monitors = new HashSet<Monitor>();
            this.Monitors1 = new HashSet<Monitor>();
        }
    
        public int Id { get; set; }
        public int GroupId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Nullable, so a computer may belong to no folder. GroupId, by contrast, is a plain int
        /// and reads 0 when unset.
        /// </summary>
        public Nullable<int> FolderId { get; set; }
        public string OperatingSystem { get; set; }
        public string Architecture { get; set; }
        public Nullable<bool> PartOfDomain { get; set; }
        public string Domain { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string Serial { get; set; }
        public string IpAddress { get; set; }
        public string Ipv6Address { get; set; }
        public string MacAddress { get; set; }
        public Nullable<int> ComputerStatus { get; set; }
        public Nullable<bool> MonitorPowerStatus { get; set; }
        public string AppVersion { get; set; }
        public string AppConfig { get; set; }
        public string User { get; set; }
        public string Department { get; set; }
        public Nullable<int> TimeZone { get; set; }
        public string Language { get; set; }
        public Nullable<bool> HibernationSleep { get; set; }
        public Nullable<bool> ScreenSaver { get; set; }
        public Nullable<bool> ScreenSaverPassword { get; set; }
        public Nullable<bool> SleepPassword { get; set; }
        public Nullable<int> MonitorOffTimer { get; set; }
        public Nullable<int> LockTimer { get; set; }
        public Nullable<int> SleepTimer { get; set; }
        public Nullable<System.DateTime> CommandIssued { get; set; }
        public string CommandCode { get; set; }
        public Nullable<System.DateTime> CommandCompleted { get; set; }
        public Nullable<int> CommandStatus { get; set; }
        public string CommandParameter { get; set; }
        public Nullable<System.DateTime> CommandMasterUpdated { get; set; }
        public string CommandErrorDetails { get; set; }
        public Nullable<int> CommandErrorCount { get; set; }
        public Nullable<bool> Protected { get; set; }
        public Nullable<System.DateTime> LastDetected { get; set; }
        public Nullable<System.DateTime> Created { get; set; }
        public Nullable<System.DateTime> Updated { get; set; }
        public string Asset1 { get; set; }
        public string Asset2 { get; set; }
        public string Asset3 { get; set; }
        public Nullable<int> NotificationCode { get; set; }
        public Nullable<System.DateTime> LockDetected { get; set; }
    
        public virtual Folder Folder { get; set; }
        public virtual Group Group { get; set; }
        /// <summary>
        /// Monitors and Monitors1 are independent collections, so code must pick the one for the
        /// relation it means.
        /// </summary>
        public virtual ICollection<Monitor> Monitors { get; set; }
        public virtual ICollection<Monitor> Monitors1 { get; set; }

        /// <summary>
        /// Read only for its attributes. The private constructor keeps it from being instantiated,
        /// and each attribute applies to the Computer property with the same name.
        /// </summary>
        internal sealed class Metadata
        {
            private Metadata()
            {
            }

            /// <summary>
            /// These resource keys are also column Names in ColumnViewModel, so form labels and
            /// grid headers come from the same strings.
            /// </summary>
            [Display(Name = nameof(Resources.CombinedDataViewModelMessage.ComputerName), ResourceType = typeof(Resources.CombinedDataViewModelMessage))]
            public string Name { get; set; }
            
            [Display(Name = nameof(Resources.CombinedDataViewModelMessage.CommandCompletedString), ResourceType = typeof(Resources.CombinedDataViewModelMessage))]
            public Nullable<System.DateTime> CommandCompleted { get; set; }
            
            [Display(Name = nameof(Resources.CombinedDataViewModelMessage.CommandStatusString), ResourceType = typeof(Resources.CombinedDataViewModelMessage))]
            public Nullable<int> CommandStatus { get; set; }
        }
    }
}
