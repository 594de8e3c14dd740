/*
 * Carries one monitor's display settings between MVC views and the server, and supplies the fixed
 * option lists that fill the dropdowns for them. Every setting is nullable, so an unset field
 * stays null instead of taking a default. GetInstance makes a copy of the settings only, leaving
 * Model and Serial unset, and getGammaList is the one list that varies by monitor model. Each list
 * builder returns a new List on every call, pairing a localized or formatted Text with the string
 * Value that model binding writes back into the matching int property.
 */
using ScreenInStyleServer.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;

namespace ScreenInStyleServer.Models
{
    public class MonitorConfigViewModel
    {
        /// <summary>
        /// Model and Serial identify the monitor; GetInstance does not copy them, and getGammaList
        /// takes a model string to decide its options.
        /// </summary>
        public string Model { get; set; }

        public string Serial { get; set; }

        /// <summary>
        /// Holds the Value of the chosen getColorModeList item; no Range attribute applies, so
        /// validation does not restrict it to the listed codes.
        /// </summary>
        [Display(Name = "ColorModeString", ResourceType = typeof(CombinedDataViewModelMessage))]
        public int? ColorMode { get; set; }

        /// <summary>
        /// Model validation enforces the 0–100 range with the localized Range message; a null value
        /// passes, because RangeAttribute treats null as valid.
        /// </summary>
        [Display(Name = "Brightness", ResourceType = typeof(CombinedDataViewModelMessage))]
        [Range(0, 100, ErrorMessageResourceName = "Range", ErrorMessageResourceType = typeof(ModelMessage))]
        public int? Brightness { get; set; }

        [Display(Name = "Contrast", ResourceType = typeof(CombinedDataViewModelMessage))]
        [Range(0, 100, ErrorMessageResourceName = "Range", ErrorMessageResourceType = typeof(ModelMessage))]
        public int? Contrast { get; set; }

        /// <summary>
        /// Holds a Kelvin value from getTemperatureList, for example 6500.
        /// </summary>
        [Display(Name = "TemperatureString", ResourceType = typeof(CombinedDataViewModelMessage))]
        public int? Temperature { get; set; }

        /// <summary>
        /// Holds the gamma times 100 from getGammaList, so 2.2 is stored as 220, or -1 for the
        /// extra option that list adds for one model.
        /// </summary>
        [Display(Name = "GammaString", ResourceType = typeof(CombinedDataViewModelMessage))]
        public int? Gamma { get; set; }

        [Display(Name = "AutoEcoViewString", ResourceType = typeof(CombinedDataViewModelMessage))]
        public bool? AutoEcoView { get; set; }

        /// <summary>
        /// Each min or max point pairs a brightness percentage, limited to 0–100 by Range, with an
        /// ambient level index from getAutoEcoViewAmbientLightList.
        /// </summary>
        [Display(Name = "AutoEcoViewMaxPointBrightness", ResourceType = typeof(CombinedDataViewModelMessage))]
        [Range(0, 100, ErrorMessageResourceName = "Range", ErrorMessageResourceType = typeof(ModelMessage))]
        public int? AutoEcoViewMaxPointBrightness { get; set; }

        /// <summary>
        /// Holds index 0, 1 or 2 from getAutoEcoViewAmbientLightList; no Range attribute limits it.
        /// </summary>
        [Display(Name = "AutoEcoViewMaxPointAmbientLightLevel", ResourceType = typeof(CombinedDataViewModelMessage))]
        public int? AutoEcoViewMaxPointAmbientLightLevel { get; set; }

        [Display(Name = "AutoEcoViewMinPointBrightness", ResourceType = typeof(CombinedDataViewModelMessage))]
        [Range(0, 100, ErrorMessageResourceName = "Range", ErrorMessageResourceType = typeof(ModelMessage))]
        public int? AutoEcoViewMinPointBrightness { get; set; }

        [Display(Name = "AutoEcoViewMinPointAmbientLightLevel", ResourceType = typeof(CombinedDataViewModelMessage))]
        public int? AutoEcoViewMinPointAmbientLightLevel { get; set; }

        /// <summary>
        /// These inflection-point values have no Display or Range attribute, so annotations neither
        /// label nor validate them.
        /// </summary>
        public int? AutoEcoViewInflectionPointBrightness { get; set; }

        public int? AutoEcoViewInflectionPointAmbientLight { get; set; }

        [Display(Name = "EcoViewSenseString", ResourceType = typeof(CombinedDataViewModelMessage))]
        public bool? EcoViewSense { get; set; }

        /// <summary>
        /// Holds an index from 0 to 9 from getEcoViewSenseTimeList, not a duration; 4 means five
        /// minutes.
        /// </summary>
        [Display(Name = "EcoViewSenseTime", ResourceType = typeof(CombinedDataViewModelMessage))]
        public int? EcoViewSenseTime { get; set; }

        /// <summary>
        /// Holds an index from 0 to 4 from getEcoViewSenseSensitivityList, which is one less than
        /// the level shown.
        /// </summary>
        [Display(Name = "EcoViewSenseSensitivity", ResourceType = typeof(CombinedDataViewModelMessage))]
        public int? EcoViewSenseSensitivity { get; set; }

        [Display(Name = "EcoViewOptimizerString", ResourceType = typeof(CombinedDataViewModelMessage))]
        public bool? EcoViewOptimizer { get; set; }

        /// <summary>
        /// Holds index 0, 1 or 2 from getKeyLockList.
        /// </summary>
        [Display(Name = "KeyLock", ResourceType = typeof(CombinedDataViewModelMessage))]
        public int? KeyLock { get; set; }

        /// <summary>
        /// Copies every setting property from src into a new instance but leaves Model and Serial
        /// null, so the result carries settings without any monitor identity. A null src throws
        /// NullReferenceException on the first property read.
        /// </summary>
        public static MonitorConfigViewModel GetInstance(MonitorConfigViewModel src)
        {
            return new MonitorConfigViewModel()
            {
                ColorMode = src.ColorMode,
                Brightness = src.Brightness,
                Contrast = src.Contrast,
                Temperature = src.Temperature,
                Gamma = src.Gamma,
                AutoEcoView = src.AutoEcoView,
                AutoEcoViewMaxPointBrightness = src.AutoEcoViewMaxPointBrightness,
                AutoEcoViewMaxPointAmbientLightLevel = src.AutoEcoViewMaxPointAmbientLightLevel,
                AutoEcoViewMinPointBrightness = src.AutoEcoViewMinPointBrightness,
                AutoEcoViewMinPointAmbientLightLevel = src.AutoEcoViewMinPointAmbientLightLevel,
                AutoEcoViewInflectionPointBrightness = src.AutoEcoViewInflectionPointBrightness,
                AutoEcoViewInflectionPointAmbientLight = src.AutoEcoViewInflectionPointAmbientLight,
                EcoViewSense = src.EcoViewSense,
                EcoViewSenseTime = src.EcoViewSenseTime,
                EcoViewSenseSensitivity = src.EcoViewSenseSensitivity,
                EcoViewOptimizer = src.EcoViewOptimizer,
                KeyLock = src.KeyLock
            };
        }

        /// <summary>
        /// The Values are the codes stored in ColorMode; the item order sets the dropdown order,
        /// and it is not sorted by code.
        /// </summary>
        public static List<SelectListItem> getColorModeList()
        {
            return new List<SelectListItem>()
            {
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_ColorMode_User1, Value = "22" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_ColorMode_User2, Value = "23" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_ColorMode_Eco, Value = "36" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_ColorMode_sRGB, Value = "4" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_ColorMode_Paper, Value = "34" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_ColorMode_Movie, Value = "2" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_ColorMode_BT709, Value = "18" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_ColorMode_DCIP3, Value = "21" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_ColorMode_DisplayP3, Value = "52" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_ColorMode_DICOM, Value = "8" }
            };
        }

        /// <summary>
        /// Lists fourteen steps from 4000 to 10000 K, each 500 apart except 9300, which sits
        /// between 9000 and 9500. Each number is both the stored Value and the argument formatted
        /// into the localized Kelvin text.
        /// </summary>
        public static List<SelectListItem> getTemperatureList()
        {
            return new List<SelectListItem>()
            {
                new SelectListItem(){ Text = string.Format(CombinedDataViewModelMessage.Value_Kelvin, "4000"), Value = "4000"},
                new SelectListItem(){ Text = string.Format(CombinedDataViewModelMessage.Value_Kelvin, "4500"), Value = "4500"},
                new SelectListItem(){ Text = string.Format(CombinedDataViewModelMessage.Value_Kelvin, "5000"), Value = "5000"},
                new SelectListItem(){ Text = string.Format(CombinedDataViewModelMessage.Value_Kelvin, "5500"), Value = "5500"},
                new SelectListItem(){ Text = string.Format(CombinedDataViewModelMessage.Value_Kelvin, "6000"), Value = "6000"},
                new SelectListItem(){ Text = string.Format(CombinedDataViewModelMessage.Value_Kelvin, "6500"), Value = "6500"},
                new SelectListItem(){ Text = string.Format(CombinedDataViewModelMessage.Value_Kelvin, "7000"), Value = "7000"},
                new SelectListItem(){ Text = string.Format(CombinedDataViewModelMessage.Value_Kelvin, "7500"), Value = "7500"},
                new SelectListItem(){ Text = string.Format(CombinedDataViewModelMessage.Value_Kelvin, "8000"), Value = "8000"},
                new SelectListItem(){ Text = string.Format(CombinedDataViewModelMessage.Value_Kelvin, "8500"), Value = "8500"},
                new SelectListItem(){ Text = string.Format(CombinedDataViewModelMessage.Value_Kelvin, "9000"), Value = "9000"},
                new SelectListItem(){ Text = string.Format(CombinedDataViewModelMessage.Value_Kelvin, "9300"), Value = "9300"},
                new SelectListItem(){ Text = string.Format(CombinedDataViewModelMessage.Value_Kelvin, "9500"), Value = "9500"},
                new SelectListItem(){ Text = string.Format(CombinedDataViewModelMessage.Value_Kelvin, "10000"), Value = "10000"}
            };
        }

        /// <summary>
        /// Builds the four numeric gammas, storing each as its displayed value times 100 (1.8
        /// becomes 180) so it fits the int Gamma property.
        /// </summary>
        public static List<SelectListItem> getGammaList(string model)
        {
            List<SelectListItem> items = new List<SelectListItem>()
            {
                new SelectListItem{ Text = "1.8", Value = "180" },
                new SelectListItem{ Text = "2.0", Value = "200" },
                new SelectListItem{ Text = "2.2", Value = "220" },
                new SelectListItem{ Text = "2.4", Value = "240" }
            };
            // Only an exact, case-sensitive match on this model string adds the Paper option with
            // Value -1, which does not follow the times-100 rule. Any other model, including null,
            // gets only the four numeric entries.
            if(model == "EV4340X")
            {
                items.Add(new SelectListItem { Text = "Paper", Value = "-1" });
            }
            return items;
        }
        /// <summary>
        /// Maps the dark, standard and bright ambient light levels to 0, 1 and 2; both the
        /// min-point and max-point ambient fields use this list.
        /// </summary>
        public static List<SelectListItem> getAutoEcoViewAmbientLightList()
        {
            return new List<SelectListItem>()
            {
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_AutoEcoViewAmbientLightLevel_Dark, Value = "0" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_AutoEcoViewAmbientLightLevel_Standard, Value = "1" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_AutoEcoViewAmbientLightLevel_Bright, Value = "2" }
            };
        }

        /// <summary>
        /// The Value is zero-based while the localized text shows levels 1 to 5, so level 3 is
        /// stored as 2.
        /// </summary>
        public static List<SelectListItem> getEcoViewSenseSensitivityList()
        {
            return new List<SelectListItem>()
            {
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_EcoViewSenseSensitivity_Level1, Value = "0" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_EcoViewSenseSensitivity_Level2, Value = "1" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_EcoViewSenseSensitivity_Level3, Value = "2" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_EcoViewSenseSensitivity_Level4, Value = "3" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_EcoViewSenseSensitivity_Level5, Value = "4" },
            };
        }

        /// <summary>
        /// Each Value is a position, not a time: the first two entries format their number with
        /// Value_Seconds and the rest with Value_Minutes, so Value 1 means 30 seconds and Value 9
        /// means 60 minutes.
        /// </summary>
        public static List<SelectListItem> getEcoViewSenseTimeList()
        {
            return new List<SelectListItem>()
            {
                new SelectListItem{ Text = string.Format(CombinedDataViewModelMessage.Value_Seconds, 5), Value = "0" },
                new SelectListItem{ Text = string.Format(CombinedDataViewModelMessage.Value_Seconds, 30), Value = "1" },
                new SelectListItem{ Text = string.Format(CombinedDataViewModelMessage.Value_Minutes, 1), Value = "2" },
                new SelectListItem{ Text = string.Format(CombinedDataViewModelMessage.Value_Minutes, 3), Value = "3" },
                new SelectListItem{ Text = string.Format(CombinedDataViewModelMessage.Value_Minutes, 5), Value = "4" },
                new SelectListItem{ Text = string.Format(CombinedDataViewModelMessage.Value_Minutes, 10), Value = "5" },
                new SelectListItem{ Text = string.Format(CombinedDataViewModelMessage.Value_Minutes, 15), Value = "6" },
                new SelectListItem{ Text = string.Format(CombinedDataViewModelMessage.Value_Minutes, 30), Value = "7" },
                new SelectListItem{ Text = string.Format(CombinedDataViewModelMessage.Value_Minutes, 45), Value = "8" },
                new SelectListItem{ Text = string.Format(CombinedDataViewModelMessage.Value_Minutes, 60), Value = "9" },
            };
        }

        /// <summary>
        /// Stores 0 for off, 1 for locking the menu and 2 for locking everything, following the
        /// order of the localized texts.
        /// </summary>
        public static List<SelectListItem> getKeyLockList()
        {
            return new List<SelectListItem>()
            {
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_KeyLock_Off, Value = "0" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_KeyLock_Menu, Value = "1" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_KeyLock_All, Value = "2" },
            };
        }

        /// <summary>
        /// Uses codes 0 for not sent, 1 for succeeded and 2 for failed; no property of this class
        /// holds these codes.
        /// </summary>
        public static List<SelectListItem> getCommandStatusList()
        {
            return new List<SelectListItem>()
            {
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_CommandStatus_NotSent, Value = "0" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_CommandStatus_Succeeded, Value = "1" },
                new SelectListItem{ Text = CombinedDataViewModelMessage.Value_CommandStatus_Falied, Value = "2" }
            };
        }
    }
}
