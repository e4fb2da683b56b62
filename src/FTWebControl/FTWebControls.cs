/*
 * Declares subclasses of the standard Web Forms literal, label, button and validator controls,
 * adding no members.
 */
using System.Web.UI.WebControls;

namespace FTWebControl
{
	public class FTWebLiteral : Literal
	{
	}

	public class FTWebLabel : Label
	{
	}

	public class FTWebButton : Button
	{
	}

	public class FTWebRequiredFieldValidator : RequiredFieldValidator
	{
	}

	public class FTWebRegularExpressionValidator : RegularExpressionValidator
	{
	}
}
