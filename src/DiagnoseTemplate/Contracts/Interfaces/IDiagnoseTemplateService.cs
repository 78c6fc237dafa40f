/*
 * Declares a service that returns an RWTemplateBLO for a given path.
 */
using DiagnoseTemplate.Contracts.POCOs;

namespace DiagnoseTemplate.Contracts.Interfaces
{
    public interface IDiagnoseTemplateService
    {
        RWTemplateBLO ReadTemplate(string Path);
    }
}
