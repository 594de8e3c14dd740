/*
 * Edit model for a group's interval. Validation keeps the interval between 10 and 3600, and a
 * fixed list supplies the drop-down choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace ScreenInStyleServer.Models
{
    public class GroupViewModel
    {
        public int Id { get; set; }

        [Range(10, 3600)]
        [Display(Name = "Interval", ResourceType = typeof(Resources.GroupViewModelMessage))]
        public short Interval { get; set; }

        /// <summary>
        /// Each Value is its Text multiplied by 60; for example, Text "45" gives Value "2700". All
        /// ten Values lie inside the Range above, and the largest, 3600, is exactly its upper
        /// bound.
        /// </summary>
        public static List<SelectListItem> getIntervalList()
        {
            return new List<SelectListItem>()
            {
                new SelectListItem() { Text = "1", Value = "60" },
                new SelectListItem() { Text = "2", Value = "120" },
                new SelectListItem() { Text = "3", Value = "180" },
                new SelectListItem() { Text = "5", Value = "300" },
                new SelectListItem() { Text = "10", Value = "600" },
                new SelectListItem() { Text = "15", Value = "900" },
                new SelectListItem() { Text = "20", Value = "1200" },
                new SelectListItem() { Text = "30", Value = "1800" },
                new SelectListItem() { Text = "45", Value = "2700" },
                new SelectListItem() { Text = "60", Value = "3600" },
            };
        }
    }
}
