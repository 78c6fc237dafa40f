using System;

namespace DiagnoseTemplate.UI.Contracts.Exceptions
{
	/// <summary>
	/// Language independent Exception Class to transport SecurKey related information to UI
	/// </summary>
	public class SecurityAccessKeyExceptionUI: Exception
	{
	}
}
