/*
 * Contract for a diagnose template view. Its events can only be raised by the implementing class,
 * so user actions flow out through them. Callers push template info, parameter items, security
 * access levels and button state back in through the void methods, and read edits through
 * GetTemplateItems and GetSecurityAccess.
 */
using Notify.Contracts;
using System;
using System.Collections.Generic;
using DiagnoseTemplate.UI.Contracts.POCOs;

namespace DiagnoseTemplate.UI.Contracts.Interfaces
{
    public interface IDiagnoseTemplateUI : INotify
    {
        event EventHandler LoadDiagnoseTemplateEvent;
        event EventHandler ReadParametersEvent;
        event EventHandler WriteParametersEvent;
        /// <summary>
        /// Carries the IP address, port and IPv6 flag held in a TPortUIO.
        /// </summary>
        event EventHandler<TPortUIO> LoadUIEvent;
        void ShowTemplateInfos(TemplateInfosUIO TpInfos);
        void ShowTemplateItems(List<TemplateItemUIO> TpItems);
        void ButtonsEnable(bool Enable);

        List<TemplateItemUIO> GetTemplateItems();
        void ReloadParameterTable();
        void ShowTTTempPath(string TTTempPath);
        void LoadSALevels(List<LookUpItemUIO> list);
        /// <summary>
        /// Passes the chosen entry, of the kind supplied through LoadSALevels.
        /// </summary>
        event EventHandler<LookUpItemUIO> SALevelSelectEvent;
        void ShowSALevel(string SAName);
        void ShowSAKeyAsHidden();
        void ClearSAKey();
        SecurityAccessUIO GetSecurityAccess();
    }
}
