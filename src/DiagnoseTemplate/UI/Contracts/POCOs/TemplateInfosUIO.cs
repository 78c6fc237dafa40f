/*
 * Project name, number and description, passed together to ShowTemplateInfos for display.
 */
namespace DiagnoseTemplate.UI.Contracts.POCOs
{
	public class TemplateInfosUIO
    {
        public string ProjectName { get; set; }
        public string ProjectNumber { get; set; }
        public string ProjectDescription { get; set; }
    }
}
