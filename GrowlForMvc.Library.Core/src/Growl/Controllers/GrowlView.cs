/*
 * Code-behind type for the growl view, typed to an IGrowlRecorder model.
 */
using System.Web.Mvc;

namespace GrowlForMvc.Library.Core.Growl.Controllers
{
    public class GrowlView : ViewUserControl< IGrowlRecorder >
    {
        
    }
}
