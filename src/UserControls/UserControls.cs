/*
 * Declares two user control classes with no members of their own.
 */
using System.Web.UI;

public class UserControls_PopupHeader : UserControl
{
}

public class VKUC : UserControl
{
}
