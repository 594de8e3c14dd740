/*
 * Pairs a column name with a search word.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ScreenInStyleServer.Models
{
    public class KeywordViewModel
    {
        public String ColumnName { get; set; }
        public String Word { get; set; }
    }
}
