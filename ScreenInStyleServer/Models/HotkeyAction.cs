/*
 * Extends Hotkey with what the key does: the target monitor by model and serial, the action type
 * and the input port settings for that action. InputPortSwitch is the only action, and as enum
 * value 0 it is what a new instance holds before actionType is set. Port numbers are nullable and
 * serialized, while their text labels carry JsonIgnore and exist only in memory.
 */
using Newtonsoft.Json;
using ScreenInStyleServer.Resources;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ScreenInStyleServer.Models
{
    public class HotkeyAction : Hotkey
    {
        public enum ActionType
        {
            InputPortSwitch = 0,
        }

        private string _model;
        private string _serial;
        private HotkeyAction.ActionType _actionType;
        private uint? _inputPort;
        private string _inputPortText;
        private uint? _inputPortScreen;
        private string _inputPortScreenText;

        public string model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
            }
        }

        public string serial
        {
            get
            {
                return _serial;
            }
            set
            {
                _serial = value;
            }
        }

        public HotkeyAction.ActionType actionType
        {
            get
            {
                return _actionType;
            }
            set
            {
                _actionType = value;
            }
        }

        /// <summary>
        /// Nullable, so an action can leave the port unset. It is serialized alongside the
        /// inherited key codes.
        /// </summary>
        public uint? inputPort
        {
            get
            {
                return _inputPort;
            }
            set
            {
                _inputPort = value;
            }
        }
        /// <summary>
        /// Excluded from JSON, so after deserialization this label is null until code fills it in.
        /// </summary>
        [JsonIgnore]
        public string inputPortText
        {
            get
            {
                return _inputPortText;
            }
            set
            {
                _inputPortText = value;
            }
        }

        public uint? inputPortScreen
        {
            get
            {
                return _inputPortScreen;
            }
            set
            {
                _inputPortScreen = value;
            }
        }
        [JsonIgnore]
        public string inputPortScreenText
        {
            get
            {
                return _inputPortScreenText;
            }
            set
            {
                _inputPortScreenText = value;
            }
        }
    }
}
