<%@ Page Language="C#" Inherits="ChangePwdInternal" %>
<%@ Register TagPrefix="uc" TagName="PopupHeader" Src="UserControls/PopupHeader.ascx" %>
<%@ Register TagPrefix="uc" TagName="VKUC" Src="UserControls/VKUC.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
	<title>Change Password</title>
	<%= strCSS %>
</head>
<body>
<form id="frmChangePwd" runat="server">
	<input type="hidden" id="hidEncryptPwd" runat="server" />
	<uc:PopupHeader ID="PopupHeader1" runat="server" />
	<div id="changePwd" runat="server">
		<FT:FTWebLiteral ID="memberid" runat="server" Text="Group Id:" /> <FT:FTWebLiteral ID="lblGroupId" runat="server" /><br />
		<FT:FTWebLiteral ID="FTWebLiteral5" runat="server" Text="User Id:" /> <FT:FTWebLiteral ID="lblUserId" runat="server" /><br />
		<FT:FTWebLiteral ID="FTWebLiteral6" runat="server" Text="Old Password:" /> <input type="password" id="txtPassword" runat="server" /><br />
		<FT:FTWebLiteral ID="FTWebLiteral7" runat="server" Text="New Password:" /> <input type="password" id="txtNewPwd" runat="server" /><br />
		<FT:FTWebLiteral ID="FTWebLiteral8" runat="server" Text="Confirm Password:" /> <input type="password" id="txtConfirmPwd" runat="server" /><br />
		<% if (strShowPasswordFlag == "Y") { %>
		<input type="checkbox" id="chkshowpwd" runat="server" onclick="for (var strId of ['txtPassword', 'txtNewPwd', 'txtConfirmPwd']) document.getElementById(strId).type = this.checked ? 'text' : 'password';" />
		<FT:FTWebLiteral ID="FTWebLiteral102" runat="server" Text="Show Password" /><br />
		<% } %>
		<div id="divPwdSubmit" runat="server">
			<FT:FTWebButton ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
			<FT:FTWebButton ID="btnBack" runat="server" Text="Reset" OnClick="btnBack_Click" CausesValidation="false" />
		</div>
		<input type="checkbox" id="chkUseVK" runat="server" /> <FT:FTWebLiteral ID="vkcap" runat="server" Text="Use Virtual Keyboard" />
		<uc:VKUC ID="VKUC2" runat="server" />
	</div>
	<FT:FTWebLabel ID="lblMsg" runat="server" />
	<FT:FTWebLabel ID="lblLogonMsg" runat="server" />
	<asp:ValidationSummary ID="chgpwdValidationSummary" runat="server" />
	<FT:FTWebRequiredFieldValidator ID="rfvPassword" runat="server" ControlToValidate="txtPassword" Display="None" ErrorMessage="Please enter Old Password" />
	<FT:FTWebRequiredFieldValidator ID="rfvNewPassword" runat="server" ControlToValidate="txtNewPwd" Display="None" ErrorMessage="Please enter New Password" />
	<FT:FTWebRequiredFieldValidator ID="rfvConfirmPwd" runat="server" ControlToValidate="txtConfirmPwd" Display="None" ErrorMessage="Please enter Confirm Password" />
	<FT:FTWebRegularExpressionValidator ID="rPassword" runat="server" ControlToValidate="txtPassword" Display="None" ErrorMessage="Old Password does not match policy" />
	<FT:FTWebRegularExpressionValidator ID="rNewPassword" runat="server" ControlToValidate="txtNewPwd" Display="None" ErrorMessage="New Password does not match policy" />
	<FT:FTWebRegularExpressionValidator ID="rConfirmPassword" runat="server" ControlToValidate="txtConfirmPwd" Display="None" ErrorMessage="Confirm Password does not match policy" />
	<asp:CompareValidator ID="CompareOldNewPassword" runat="server" ControlToValidate="txtNewPwd" ControlToCompare="txtPassword" Operator="NotEqual" Display="None" ErrorMessage="New Password can not be same as Old Password" />
	<asp:CompareValidator ID="CompareNewConfirmPassword" runat="server" ControlToValidate="txtConfirmPwd" ControlToCompare="txtNewPwd" Display="None" ErrorMessage="Confirm Password does not match New Password" />
	<asp:CustomValidator ID="cvDefaultPwd" runat="server" ControlToValidate="txtNewPwd" OnServerValidate="ValidateDefaultPwd" Display="None" ErrorMessage="New Password can not be same as default password" />
	<asp:CustomValidator ID="cvCompareChangePassword" runat="server" ControlToValidate="txtNewPwd" OnServerValidate="ValidateChangePassword" Display="None" />
	<div id="divPwdPolicy" runat="server"></div>
</form>
</body>
</html>
