namespace DiagnoseTemplate.UI.Contracts.POCOs
{
	/// <summary>
	/// Container to transfer LookUp Data to UserInterface
	/// </summary>
	public class LookUpItemUIO
	{
		/// <summary>
		/// can be formatted as DisplayName that can be shown in UI
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// can be the value of a primitive enum, declared as object so that the caller
		/// can cast it back
		/// </summary>
		public object Value { get; set; }
	}
}
