// Stand-in for the sign-in of the wider site, which is not here.
// SignIn.axd?uid=…&gid=…&pwd=…[&culture=hi-IN] signs in through User and opens ChangePwdInternal.aspx.
using System.Web;
using System.Web.SessionState;
using FT.TradingBL;

namespace FT
{
	public class SignIn : IHttpHandler, IRequiresSessionState
	{
		public bool IsReusable
		{
			get { return true; }
		}

		public void ProcessRequest(HttpContext objContext)
		{
			HttpRequest objRequest = objContext.Request;
			User objUser = new User(objRequest["uid"], objRequest["pwd"], "", objRequest["gid"], objRequest.UserHostAddress, 0, "", false, false, false, "0", false, "", false);
			if (objUser.AuthCode != "10000")
			{
				objContext.Response.Write(HttpUtility.HtmlEncode(objUser.AuthMsg));
				return;
			}
			SessionManager.GetLoggedinUser = objUser;
			objContext.Session["CULTURE"] = objRequest["culture"] ?? "en-GB";
			objContext.Response.Redirect("ChangePwdInternal.aspx");
		}
	}
}
