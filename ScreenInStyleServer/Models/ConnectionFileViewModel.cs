/*
 * Holds a nullable server-connection toggle and a server address that MaxLength validation caps at
 * 200 characters.
 */
using ScreenInStyleServer.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ScreenInStyleServer.Models
{
    public class ConnectionFileViewModel
    {
        public Boolean? ServerConnectionEnabled { get; set; }

        [MaxLength(200)]
        public String ServerAddress { get; set; }
    }

}
