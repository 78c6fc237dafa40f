/*
 * Empty exception type for security access level errors, adding no members.
 */
using System;

namespace DiagnoseTemplate.UI.Contracts.Exceptions
{
	public class SecurityAccessLevelExceptionUI: Exception
	{
	}
}
