/*
 * Describes a key combination as display text plus numeric modifier and key codes. Its comparer
 * treats two hotkeys as duplicates when their codes match.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace ScreenInStyleServer.Models
{
    public class Hotkey
    {
        private string _hotkeyText;
        private uint _modifierKey;
        private uint _keyCode;

        public string hotkeyText
        {
            get
            {
                return _hotkeyText;
            }
            set
            {
                _hotkeyText = value;
            }
        }
        public uint modifierKey
        {
            get
            {
                return _modifierKey;
            }
            set
            {
                _modifierKey = value;
            }
        }
        public uint keyCode
        {
            get
            {
                return _keyCode;
            }
            set
            {
                _keyCode = value;
            }
        }

        public class DistinctHotkeyComparer : IEqualityComparer<Hotkey>
        {
            /// <summary>
            /// hotkeyText is ignored, so entries with different labels but the same codes count as
            /// one. Both arguments must be non-null.
            /// </summary>
            public bool Equals(Hotkey x, Hotkey y)
            {
                return x.modifierKey == y.modifierKey && x.keyCode == y.keyCode;
            }

            public int GetHashCode(Hotkey obj)
            {
                // Equal hotkeys always get equal sums. Swapped codes, such as modifier 2 with key
                // 65, share a hash, but Equals still tells them apart.
                return obj.modifierKey.GetHashCode() + obj.keyCode.GetHashCode();
            }
        }
    }
}
