/*
 * Keeps the signed-in User in session state under one key, beside empty page and application
 * classes.
 */
using System.Web;

namespace FT
{
	public class BasePage : System.Web.UI.Page
	{
	}

	public class SessionManager
	{
		public static TradingBL.User GetLoggedinUser
		{
			// Casting null gives null, so this reads null until a user is stored.
			get { return (TradingBL.User)HttpContext.Current.Session["LoggedinUser"]; }
			set { HttpContext.Current.Session["LoggedinUser"] = value; }
		}
	}
}

namespace ASP
{
	public class global_asax : System.Web.HttpApplication
	{
	}
}
