/*
 * Writes an alert script straight into the current request's response.
 */
using System.Web;
using System.Web.UI;

namespace WebConvert
{
    public class JScript
    {
        public static void JsAlert(string arg)
        {
            // Escaping keeps quotes in arg from ending the script string.
            string jscript = @"<Script language='JavaScript'>
                    alert('" + HttpUtility.JavaScriptStringEncode(arg) + "');</Script>";
            HttpContext.Current.Response.Write(jscript);
        }
    }
}
