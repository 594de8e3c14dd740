/*
 * Describes a command for a client: its type number and name, a code, an optional interval and
 * optional app or monitor configuration payloads. The three factories return instances with only
 * the type fields filled in from AppConst; the caller sets the rest. SetCommandFromFolder issues a
 * folder's app configuration as a pending command by writing it onto a Computer entity. It does
 * nothing if the folder's config is disabled or missing or the computer is protected. It can also
 * skip the computer based on the state of its previous command, unless the change was made by a
 * user.
 */
using Newtonsoft.Json;
using ScreenInStyleServer.Extensions;
using System;
using System.ComponentModel.DataAnnotations;

namespace ScreenInStyleServer.Models
{
    public class CommandViewModel
    {
        #region Model

        [Required]
        [Range(0, 255)]
        public int CommandType { get; set; }
        public string CommandTypeName { get; set; }

        [Required]
        public string CommandCode { get; set; } // yyyyMMdd-HHmmss-0-NNNNN-NNNNNNNNNN

        public int? Interval { get; set; }
        public AppConfigViewModel AppConfig { get; set; }
        public MonitorConfigViewModel MonitorConfig { get; set; }
        #endregion

        #region Static Accessor

        /// <summary>
        /// Leaves CommandCode, Interval and the payloads unset for the caller to fill in.
        /// </summary>
        public static CommandViewModel GetIntervalCommandInstance()
        {
            return new CommandViewModel
            {
                CommandType = AppConst.Command.TypeInterval,
                CommandTypeName = AppConst.Command.TypeNameInterval,
            };
        }

        public static CommandViewModel GetAppConfigCommandInstance()
        {
            return new CommandViewModel
            {
                CommandType = AppConst.Command.TypeAppConfig,
                CommandTypeName = AppConst.Command.TypeNameAppConfig,
            };
        }

        public static CommandViewModel GetMonitorConfigCommandInstance()
        {
            return new CommandViewModel
            {
                CommandType = AppConst.Command.TypeMonitorConfig,
                CommandTypeName = AppConst.Command.TypeNameMonitorConfig,
            };
        }

        public static void SetCommandFromFolder(Folder folder, Computer to, Boolean isUserChanged)
        {
            if (folder.AppConfigEnabled && folder.AppConfig != null)
            {
                if (to.Protected != null && (bool)to.Protected)
                {
                    return;
                }


                var now = DateTime.Now;
                // A user-made change skips the timing checks below and always replaces the pending
                // command.
                if (!isUserChanged)
                {
                    if (to.CommandCompleted != null)
                    {
                        TimeSpan elapsed = now - (DateTime)to.CommandCompleted;

                        // A command that finished more than AppConst.CommandInterval ago may be
                        // replaced; within that window the computer is skipped only if it has a
                        // status, so a completion time with a null status still falls through and
                        // issues.
                        if (elapsed > AppConst.CommandInterval)
                        {
                            // 全体設定のコマンドと入れ替え（配信してよい）
                        }
                        else if (to.CommandStatus != null)
                        {
                            // 配信対象外
                            return;
                        }
                    }
                    else if (to.CommandStatus != null)
                    {
                        // 配信対象外
                        return;
                    }
                }
                string yyyyMMdd_HHmmss = now.ToString("yyyyMMdd-HHmmss");
                // CommandParameter receives the folder's stored config text, and
                // CommandMasterUpdated records which folder update that text came from.
                to.CommandMasterUpdated = folder.AppConfigUpdated;
                to.CommandParameter = folder.AppConfig;
                Random rand = new Random();

                to.CommandIssued = now;
                // The random part comes from rand.Next(99999), so it ranges from 0 to 99998 and is
                // padded to five digits (42 becomes "00042"); the computer Id is padded to ten (17
                // becomes "0000000017").
                to.CommandCode = String.Format("{0}-0-{1:00000}-{2:0000000000}", yyyyMMdd_HHmmss, rand.Next(99999), to.Id);
                // The new command is not sent yet; the completion and error fields are cleared so
                // earlier results are not carried over to this code.
                to.CommandStatus = AppConst.CommandStatus.NotSent;
                to.CommandCompleted = null;
                to.CommandErrorDetails = null;
                to.CommandErrorCount = null;
            }
        }
        #endregion
    }
}
