/*
 * Declares a view contract that shows itself, hosts a supplied DevExpress user control and raises
 * a close event.
 */
using System;

using DevExpress.XtraEditors;


namespace TPortParametersFactory.UI.Contracts.Interfaces
{
    public interface ITPortParametersFactoryUI
    {
        void ShowView();

        event EventHandler CloseEvent;

        void LoadControl(XtraUserControl Control);
    }
}
