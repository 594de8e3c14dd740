/*
 * Entity for a group, which owns folders, computers and monitors. It also holds the group's name,
 * code, default flag and interval.
 */
using System;
using System.Collections.Generic;

namespace ScreenInStyleServer.Models
{
    public class Group
    {
        /// <summary>
        /// All three collections start empty, so a new group can be filled in before saving.
        /// </summary>
        public Group()
        {
            this.Folders = new HashSet<Folder>();
            this.Computers = new HashSet<Computer>();
            this.Monitors = new HashSet<Monitor>();
        }
    
        public int Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public bool DefaultGroup { get; set; }
        public short Interval { get; set; }
        public Nullable<System.DateTime> Created { get; set; }
        public Nullable<System.DateTime> Updated { get; set; }
    
        public virtual ICollection<Folder> Folders { get; set; }
        public virtual ICollection<Computer> Computers { get; set; }
        public virtual ICollection<Monitor> Monitors { get; set; }
    }
}
