/*
 * Describes one monitor as a client reports it: identity, connection flags, Auto EcoView curve
 * points, EcoView Sense settings, key lock and picture values such as color mode, brightness,
 * temperature and gamma. SetModelProperties copies every value onto a Monitor entity, trimming the
 * three identity strings, so a null value in the report clears the stored one. MonitorComparer
 * treats two reports as the same monitor when their trimmed model and serial are equal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ScreenInStyleServer.Models
{
    public class MonitorViewModel
    {
        #region Model

        /// <summary>
        /// Model and Serial are required, and MonitorComparer trims them without null checks, so
        /// both must be non-null before any comparison.
        /// </summary>
        [Required]
        [MaxLength(50)]
        public string Model { get; set; }
        [Required]
        [MaxLength(50)]
        public string Serial { get; set; }
        [MaxLength(100)]
        public string Manufacturer { get; set; }
        public bool? Supported { get; set; }
        public bool? Primary { get; set; }
        public bool? SignalReceived { get; set; }
        public bool? UsbConnected { get; set; }

        [Range(0, Int32.MaxValue)]
        public int? UsageTime { get; set; }
        public bool? AutoEcoView { get; set; }
        public int? AutoEcoViewMaxPointBrightness { get; set; }
        public int? AutoEcoViewMaxPointAmbientLightLevel { get; set; }
        public int? AutoEcoViewMinPointBrightness { get; set; }
        public int? AutoEcoViewMinPointAmbientLightLevel { get; set; }
        public int? AutoEcoViewInflectionPointBrightness { get; set; }
        public int? AutoEcoViewInflectionPointAmbientLight { get; set; }
        public bool? EcoViewSense { get; set; }
        public int? EcoViewSenseSensitivity { get; set; }
        public int? EcoViewSenseTime { get; set; }
        public bool? EcoViewOptimizer { get; set; }
        public int? keyLock { get; set; }
        [Range(0, 255)]
        public int? ColorMode { get; set; }
        [Range(0, 255)]
        public int? Brightness { get; set; }
        [Range(0, 255)]
        public int? Contrast { get; set; }
        /// <summary>
        /// Temperature uses the same range as the circadian temperatures in AppConfigViewModel.
        /// </summary>
        [Range(-1000, 20000)]
        public int? Temperature { get; set; }
        [Range(-1000, 1000)]
        public int? Gamma { get; set; }
        [Range(0, Int32.MaxValue)]
        public int? AmbientLight { get; set; }
        /// <summary>
        /// USB power delivery accepts negative values, down to -255.
        /// </summary>
        [Range(-255, 255)]
        public int? UsbPowerDelivery { get; set; }
        #endregion

        public static void SetModelProperties(MonitorViewModel from, Monitor to)
        {
            to.Model = from.Model?.Trim();
            to.Serial = from.Serial?.Trim();
            to.Manufacturer = from.Manufacturer?.Trim();
            to.Supported = from.Supported;
            to.Primary = from.Primary;
            to.SignalReceived = from.SignalReceived;
            to.UsbConnected = from.UsbConnected;
            to.UsageTime = from.UsageTime;
            to.AutoEcoView = from.AutoEcoView;
            to.AutoEcoViewMaxPointBrightness = from.AutoEcoViewMaxPointBrightness;
            to.AutoEcoViewMaxPointAmbientLightLevel = from.AutoEcoViewMaxPointAmbientLightLevel;
            to.AutoEcoViewMinPointBrightness = from.AutoEcoViewMinPointBrightness;
            to.AutoEcoViewMinPointAmbientLightLevel = from.AutoEcoViewMinPointAmbientLightLevel;
            to.AutoEcoViewInflectionPointBrightness = from.AutoEcoViewInflectionPointBrightness;
            to.AutoEcoViewInflectionPointAmbientLight = from.AutoEcoViewInflectionPointAmbientLight;
            to.EcoViewSense = from.EcoViewSense;
            to.EcoViewSenseSensitivity = from.EcoViewSenseSensitivity;
            to.EcoViewSenseTime = from.EcoViewSenseTime;
            to.EcoViewOptimizer = from.EcoViewOptimizer;
            // The lowercase keyLock member of the report maps to KeyLock on the entity.
            to.KeyLock = from.keyLock;
            to.ColorMode = from.ColorMode;
            to.Brightness = from.Brightness;
            to.Contrast = from.Contrast;
            to.Temperature = from.Temperature;
            to.Gamma = from.Gamma;
            to.AmbientLight = from.AmbientLight;
            to.UsbPowerDelivery = from.UsbPowerDelivery;
        }
    }


    /// <summary>
    /// Two monitors are equal when they share the same model and serial, ignoring surrounding
    /// whitespace, so " X1" and "X1" match.
    /// </summary>
    public class MonitorComparer : IEqualityComparer<MonitorViewModel>
    {
        public bool Equals(MonitorViewModel x, MonitorViewModel y)
        {
            return (x.Model.Trim() == y.Model.Trim()) && (x.Serial.Trim() == y.Serial.Trim());
        }

        public int GetHashCode(MonitorViewModel obj)
        {
            // The hash is built from the same trimmed strings as Equals, so monitors that compare
            // equal always get equal hashes.
            return obj.Model.Trim().GetHashCode() | obj.Serial.Trim().GetHashCode();
        }
    }

}
