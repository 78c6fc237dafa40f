/*
 * One template parameter with its raw bytes, text forms, expressions and flags. Lists of it go out
 * through ShowTemplateItems and come back through GetTemplateItems.
 */
namespace DiagnoseTemplate.UI.Contracts.POCOs
{
	public class TemplateItemUIO
    {
        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Size and ByteOrder are separate integers, and nothing here checks them against this
        /// array's length.
        /// </summary>
        public byte[] RawValue { get; set; }
        public string FormattedValue { get; set; }
        public string UnformattedValue { get; set; }
        public int Format { get; set; }
        public string Expression { get; set; }
        public string InvExpression { get; set; }
        public bool IsActive { get; set; }
        public double SoftwareVersion { get; set; }
        public string Access { get; set; }
        public int Size { get; set; }
        public int ByteOrder { get; set; }
        public bool SecurityAccess { get; set; }
        public bool Encryption { get; set; }
        public bool IsValueChanged { get; set; }

    }
}
