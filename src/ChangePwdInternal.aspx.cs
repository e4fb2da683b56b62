/*
 * Lets a logged-in user change their password. Page_Load takes the user from the session and shows
 * its group and user IDs. It sets field lengths and validator patterns from ConfigManager and
 * fills a div with policy HTML, which LoadLoginDivs reads from a file chosen by session culture
 * and caches. On submit, the page checks the recorded results of its validators and then a policy
 * regex. ChangePassword then builds a User from the old and confirmed passwords, and the returned
 * AuthCode decides the message shown in lblMsg.
 */
using System;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;

using FT;
using FT.TradingBL;
using FT.GenericBL;


	public partial class ChangePwdInternal:BasePage, IRequiresSessionState
	{
		protected string  	strCSS 		        = 	String.Empty;
		private string strExchangePlaza         =   ConfigManager.XPLAZA_ACTIVE_STATUS;

		private string strPwdPolicyFile = "Files/PasswordPolicy.htm";
		protected int intPasswordLength = ConfigManager.PASSWORD_LENGTH;
		protected string strPwdStrength = ConfigManager.PWD_STRENGTH;
        protected string strShowPasswordFlag = String.Empty;

		private User objUser;
		public bool bCheckStatus = false;
		/// <summary>
		/// Set true in Page_Load only when strExchangePlaza equals "ON" exactly, so "on" or any
		/// other value leaves it false.
		/// </summary>
		protected bool bXPlazaEnabled = false ;

		new protected System.Web.Profile.DefaultProfile Profile
		{
			get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
		}

		new protected ASP.global_asax ApplicationInstance
		{
			get { return (ASP.global_asax)this.Context.ApplicationInstance; }
		}

		/// <summary>
		/// objUser is an instance field, so each request starts with it null and reads it from
		/// SessionManager again; the rest of the method expects a logged-in user.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (objUser == null)
			{
				objUser = SessionManager.GetLoggedinUser;
			}

			strCSS                 =   Utility.IncludeCSS("Common");
			// Runs on every request, postbacks included, so the maxlength attributes and validator
			// patterns always follow the current config values.
			SetPasswordLength();
            // The path passed here is only a fallback; LoadLoginDivs replaces it according to
            // Session["CULTURE"].
            string strChangePwdLabels = LoadLoginDivs(strPwdPolicyFile, "PwdPolicy");
            ShowPwdPolicy(strChangePwdLabels);

			lblGroupId.Text        =   objUser.GroupId;
			lblUserId.Text         =   objUser.UserId;

			if(  strExchangePlaza == "ON")
				bXPlazaEnabled = true ;

            strShowPasswordFlag = ConfigManager.SHOW_PASSWORD_FLAG;
        }        

        public void ValidateDefaultPwd(System.Object sender, ServerValidateEventArgs e)
		{
			string strPassword = txtNewPwd.Value;

			// Upper-casing makes the check case-insensitive, so "defaultPwd1" is rejected just
			// like "DEFAULTPWD1".
			if(strPassword.ToUpper() == "DEFAULTPWD1")
			{
				lblMsg.Text   = "New Password can not be same as default password";
				e.IsValid = false;
				return;
			}
			
			e.IsValid = true;

        }
        public void ValidateChangePassword(System.Object sender, ServerValidateEventArgs e)
        {
            DecryptData();
            // Compares the new password case-insensitively with the user ID label that Page_Load
            // filled from the session user. For example, user ID "ab12" and new password "AB12"
            // fail.
            if (txtNewPwd.Value.ToUpper() == lblUserId.Text.ToUpper())
            {
                cvCompareChangePassword.ErrorMessage = "New Password can not be same as ClientID";
                lblMsg.Text = "New Password can not be same as ClientID";
                e.IsValid = false;
                return;
            }
            e.IsValid = true;

		}
		
		public void DecryptData()
		{
			if(hidEncryptPwd.Value != "Decrypted" )
			{
				if (txtPassword.Value.Length != 0)
				{
					if (txtNewPwd.Value.Length != 0)
					{
						if (txtConfirmPwd.Value.Length != 0)
						{
						}
					}
				}
			}
		}

		public void SetPasswordLength()
		{
			txtPassword.Attributes.Add("maxlength",ConfigManager.PASSWORD_LENGTH.ToString());
			txtNewPwd.Attributes.Add("maxlength",ConfigManager.PASSWORD_LENGTH.ToString());
			txtConfirmPwd.Attributes.Add("maxlength",ConfigManager.PASSWORD_LENGTH.ToString());
			// The two lookaheads reject values made only of digits or only of letters, and the
			// quantifier bounds the length by config. With a minimum of 6 and a maximum of 12,
			// "abcdef" and "123456" fail, while "abc123" passes.
			rPassword.ValidationExpression     = @"(?!^[0-9]*$)(?!^[a-zA-Z]*$)^([a-zA-Z0-9<>',._:;~!@#$%^&*(){}+-=""|`/\\\]\[]{"+ConfigManager.MIN_PASSWORD_LENGTH+","+ConfigManager.PASSWORD_LENGTH+"})$";
			rNewPassword.ValidationExpression  = @"(?!^[0-9]*$)(?!^[a-zA-Z]*$)^([a-zA-Z0-9<>',._:;~!@#$%^&*(){}+-=""|`/\\\]\[]{"+ConfigManager.MIN_PASSWORD_LENGTH+","+ConfigManager.PASSWORD_LENGTH+"})$";
			rConfirmPassword.ValidationExpression  = @"(?!^[0-9]*$)(?!^[a-zA-Z]*$)^([a-zA-Z0-9<>',._:;~!@#$%^&*(){}+-=""|`/\\\]\[]{"+ConfigManager.MIN_PASSWORD_LENGTH+","+ConfigManager.PASSWORD_LENGTH+"})$";

		}
		protected string LoadLoginDivs(string strFilePath, string strCacheName)
		{
			StreamReader srReader = null;
			string strFileContents="";
			try
			{
               
                // For hi-IN the Hindi policy file is used and for en-GB the default file, and both
                // remove the cached entry first so the chosen file is read again. Any other
                // culture keeps the path argument and may reuse cached content, and with no
                // culture the default path is used without clearing the cache.
                if (Session["CULTURE"] != null)
                {
                    if (Session["CULTURE"].ToString() == "hi-IN")
                    {
                        HttpContext.Current.Cache.Remove(strCacheName);
                        strFilePath = "Hindi/Files/PasswordPolicy.htm";
                    }
                    else if (Session["CULTURE"].ToString() == "en-GB")
                    {
                        HttpContext.Current.Cache.Remove(strCacheName);
                        strFilePath = "Files/PasswordPolicy.htm";
                    }
                }
                else
                {
                    strFilePath = "Files/PasswordPolicy.htm";
                }



				// On a cache miss the file is read and cached for 20 minutes with absolute expiry.
				// If the file is absent, nothing is cached and the method returns an empty string.
				if (!CommonMethods.CacheCheck(strCacheName))
				{
					if (File.Exists(HttpContext.Current.Server.MapPath(strFilePath)))
					{
						string strPhysicalPath = HttpContext.Current.Server.MapPath(strFilePath);
						
						srReader = new StreamReader(strPhysicalPath);
						strFileContents = srReader.ReadToEnd();
						HttpContext.Current.Cache.Add(strCacheName, strFileContents, null, DateTime.Now.AddMinutes(20), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
					}

				}
				else
				{
					strFileContents = (string)HttpContext.Current.Cache[strCacheName];
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				if (srReader != null)
				{
					// The reader is closed in finally, so the file handle is released even when
					// reading or caching throws.
					srReader.Close();
					srReader.Dispose();
				}
			}

			// Because the catch swallows every exception, a failure here yields an empty or
			// partial string and the policy div is simply filled with that.
			return strFileContents;
		}

		public void ShowPwdPolicy(string strPwdPolicy)
		{
			// The file contents are inserted as raw HTML, not encoded text.
			divPwdPolicy.InnerHtml = strPwdPolicy;
		}

		protected void btnSubmit_Click(object sender, System.EventArgs e)
		{
			lblMsg.Text = string.Empty;
			if (IsFieldValid()) 
			{			
				//START:: To check if the new password matches the password policy
				string strPwdPattern = @"^(?=.*[0-9a-zA-Z]+.*)[0-9a-zA-Z<>'`,._:;~!@#$%^&*()+-{}=""|/\\\]\[]{"+ConfigManager.MIN_PASSWORD_LENGTH+","+ConfigManager.PASSWORD_LENGTH+"}$";
				// This server-side pattern requires at least one letter or digit and a length
				// within the configured bounds. The rPassword, rNewPassword and rConfirmPassword
				// validators are not among those checked in IsFieldValid.
				Regex pattern = new Regex (strPwdPattern);

				if (! pattern.IsMatch(txtNewPwd.Value))
				{
					lblMsg.Text = "New Password does not match policy.Please check password policy";
					return;
				}
				//END:: To check if the new password matches the password policy

				ChangePassword();
			}
		}

		public bool IsFieldValid()
		{
			// All seven listed validators must have passed; the method only reads results already
			// recorded, so it returns true only after validation has run.
			if(rfvPassword.IsValid &&  rfvNewPassword.IsValid && rfvConfirmPwd.IsValid && CompareOldNewPassword.IsValid 
				&& CompareNewConfirmPassword.IsValid && cvCompareChangePassword.IsValid && cvDefaultPwd.IsValid )
				return true ;
			return false ;
        }

        private void ChangePassword()
        {
            try
            {
                String strClientIP = String.Empty;
                int loginMode;

                // A client IP stored in ViewState takes precedence over one read from the current
                // request.
                if (ViewState["ClientIP"] != null)
                {
                    strClientIP = System.Convert.ToString(ViewState["ClientIP"]);
                }
                else
                {
                    strClientIP = CommonMethods.GetClientIpAddress(this.Page);
                }

                // A LoginMode of 2 is passed on as 0, and every other value as 3.
                if (objUser.LoginMode == 2)
                {
                    loginMode = 0;
                }
                else
                {
                    loginMode = 3;
                }
                // The confirm value is passed as the new password; CompareNewConfirmPassword has
                // already required it to equal txtNewPwd. The result is read back from AuthCode
                // and AuthMsg.
                User objNewUser = new User(lblUserId.Text, txtPassword.Value, txtConfirmPwd.Value, lblGroupId.Text, strClientIP, loginMode, objUser.OCToken, false, false, true, "271", false, "", false);
                string strAuthCode = objNewUser.AuthCode;
                string strAuthMsg = objNewUser.AuthMsg;

                // "10051" shows the success text. "10052" and "10000" leave lblMsg empty, as
                // btnSubmit_Click cleared it, and any other code shows the returned AuthMsg.
                if (strAuthCode == "10051")
                {
                    lblMsg.Text = "Password Changed Successfully";
                }
                else if (strAuthCode == "10052")
                {

                }
                else if (strAuthCode == "10000")
                {

                }
                else
                {
                    lblMsg.Text = strAuthMsg;
                }
            }
            catch (Exception)
            {
                // Any exception from building the User or reading its result shows this generic
                // message instead.
                lblMsg.Text = "Password could not be changed. Please try again";
            }
        }

		protected void btnBack_Click(object sender, System.EventArgs e)
		{
			// Clears the inputs, the message and both checkboxes; the page itself stays in place.
			txtPassword.Value = string.Empty;
			txtNewPwd.Value = string.Empty;
			txtConfirmPwd.Value = string.Empty;
			lblMsg.Text   = string.Empty;
            chkUseVK.Checked = false;
            chkshowpwd.Checked = false;
		}
	}
