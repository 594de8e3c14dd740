/*
 * Entity for a folder within a group. It holds computers and can carry its own app configuration,
 * with an enable flag and an update time.
 */
using System;
using System.Collections.Generic;

namespace ScreenInStyleServer.Models
{
    public class Folder
    {
        /// <summary>
        /// Computers starts as an empty set, so a new folder can be filled without a null check.
        /// </summary>
        public Folder()
        {
            this.Computers = new HashSet<Computer>();
        }
    
        public int Id { get; set; }
        public int GroupId { get; set; }
        public string Name { get; set; }
        public bool DefaultFolder { get; set; }
        public bool AppConfigEnabled { get; set; }
        public Nullable<System.DateTime> AppConfigUpdated { get; set; }
        public string AppConfig { get; set; }
        public Nullable<System.DateTime> Created { get; set; }
        public Nullable<System.DateTime> Updated { get; set; }
    
        public virtual Group Group { get; set; }
        public virtual ICollection<Computer> Computers { get; set; }
    }
}
