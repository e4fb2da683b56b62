<%@ Control Inherits="UserControls_PopupHeader" %>
<div><a href="javascript:window.close()">Close</a></div>
