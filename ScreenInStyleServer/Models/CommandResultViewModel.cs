/*
 * Carries one client reply to a command: the code and type it answers, whether it succeeded, and
 * any error and info strings.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ScreenInStyleServer.Models
{
    public class CommandResultViewModel
    {
        [Required]
        public string CommandCode { get; set; }

        [Required]
        [Range(0, 255)]
        public int CommandType { get; set; }
        public string CommandTypeName { get; set; }

        [Required]
        public bool Result { get; set; }

        public virtual List<string> Errors { get; set; }
        public virtual List<string> Info { get; set; }

    }
}
