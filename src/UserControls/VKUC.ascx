<%@ Control Inherits="VKUC" %>
<div id="vkKeys"></div>
<script>
	for (var strKey of "1234567890abcdefghijklmnopqrstuvwxyz@#$%&*")
	{
		var objKey = document.createElement("input");
		objKey.type = "button";
		objKey.value = strKey;
		objKey.onmousedown = function(e) { e.preventDefault(); };
		objKey.onclick = function()
		{
			var objField = document.activeElement;
			if (document.getElementById("chkUseVK").checked && /^txt/.test(objField.id))
				objField.value += this.value;
		};
		vkKeys.appendChild(objKey);
	}
</script>
