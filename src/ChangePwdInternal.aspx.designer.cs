using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using FTWebControl;

	public partial class ChangePwdInternal
	{
		protected HtmlHead Head1;
		protected HtmlInputHidden hidEncryptPwd;
		protected UserControls_PopupHeader PopupHeader1;
		protected FTWebLiteral memberid;
		protected FTWebLiteral lblGroupId;
		protected FTWebLiteral FTWebLiteral5;
		protected FTWebLiteral lblUserId;
		protected FTWebLiteral FTWebLiteral6;
		protected HtmlInputPassword txtPassword;
		protected FTWebLiteral FTWebLiteral7;
		protected HtmlInputPassword txtNewPwd;
		protected FTWebLiteral FTWebLiteral8;
		protected HtmlInputPassword txtConfirmPwd;
		protected HtmlInputCheckBox chkshowpwd;
		protected FTWebLiteral FTWebLiteral102;
		protected FTWebButton btnSubmit;
		protected FTWebButton btnBack;
		protected HtmlGenericControl divPwdSubmit;
		protected HtmlGenericControl changePwd;
		protected HtmlInputCheckBox chkUseVK;
		protected FTWebLiteral vkcap;
		protected VKUC VKUC2;
		protected FTWebLabel lblMsg;
		protected FTWebLabel lblLogonMsg;
		protected ValidationSummary chgpwdValidationSummary;
		protected FTWebRequiredFieldValidator rfvPassword;
		protected FTWebRequiredFieldValidator rfvNewPassword;
		protected FTWebRequiredFieldValidator rfvConfirmPwd;
		protected FTWebRegularExpressionValidator rPassword;
		protected FTWebRegularExpressionValidator rNewPassword;
		protected FTWebRegularExpressionValidator rConfirmPassword;
		protected CustomValidator cvCompareChangePassword;
		protected CustomValidator cvDefaultPwd;
		protected CompareValidator CompareOldNewPassword;
		protected CompareValidator CompareNewConfirmPassword;
		protected HtmlGenericControl divPwdPolicy;
		protected HtmlForm frmChangePwd;
	}
