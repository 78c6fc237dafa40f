namespace DiagnoseTemplate.UI.Contracts.POCOs
{
	/// <summary>
	/// Carries the selected security access level and the entered key from the screen to the logic.
	/// </summary>
	public class SecurityAccessUIO
	{
		/// <summary>
		/// Name displayed in UI
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// Level in TD file for example "Level 2"
		/// </summary>
		public byte Level { get; set; }
		/// <summary>
		/// Key for level in TD file 
		/// </summary>
		public string Key { get; set; }
    }
}
