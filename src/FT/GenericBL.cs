/*
 * Reads application settings once into static fields. Also builds a stylesheet link tag, checks
 * the ASP.NET cache for a key and returns a page's client address.
 */
using System.Web;
using System.Web.Configuration;

namespace FT.GenericBL
{
	public class ConfigManager
	{
		public static string XPLAZA_ACTIVE_STATUS = WebConfigurationManager.AppSettings["XPLAZA_ACTIVE_STATUS"];
		/// <summary>
		/// int.Parse throws when the setting is missing or not a whole number, so the type's static
		/// initialization fails.
		/// </summary>
		public static int PASSWORD_LENGTH = int.Parse(WebConfigurationManager.AppSettings["PASSWORD_LENGTH"]);
		public static int MIN_PASSWORD_LENGTH = int.Parse(WebConfigurationManager.AppSettings["MIN_PASSWORD_LENGTH"]);
		public static string PWD_STRENGTH = WebConfigurationManager.AppSettings["PWD_STRENGTH"];
		public static string SHOW_PASSWORD_FLAG = WebConfigurationManager.AppSettings["SHOW_PASSWORD_FLAG"];
		/// <summary>
		/// Expected as host:port, because User splits this value on the colon.
		/// </summary>
		public static string TRADING_SERVER = WebConfigurationManager.AppSettings["TRADING_SERVER"];
	}

	public class Utility
	{
		public static string IncludeCSS(string strName)
		{
			// IncludeCSS("main") gives <link rel="stylesheet" href="CSS/main.css" />.
			return "<link rel=\"stylesheet\" href=\"CSS/" + strName + ".css\" />";
		}
	}

	public class CommonMethods
	{
		public static bool CacheCheck(string strCacheName)
		{
			return HttpContext.Current.Cache[strCacheName] != null;
		}

		public static string GetClientIpAddress(System.Web.UI.Page objPage)
		{
			return objPage.Request.UserHostAddress;
		}
	}
}
