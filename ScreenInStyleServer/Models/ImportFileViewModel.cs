/*
 * Form model for an uploaded import file. Validation requires the file, and its label and error
 * text come from resource strings.
 */
using ScreenInStyleServer.Resources;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ScreenInStyleServer.Models
{
    public class ImportFileViewModel
    {
        [Required(ErrorMessageResourceName = nameof(ModelMessage.Required),
            ErrorMessageResourceType = typeof(ModelMessage))]
        [Display(Name = nameof(ImportFileViewModelMessage.ImportFile),
            ResourceType = typeof(ImportFileViewModelMessage))]
        public HttpPostedFileBase ImportFile { get; set; }
    }
}
