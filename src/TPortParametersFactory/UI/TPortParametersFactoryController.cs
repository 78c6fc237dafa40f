/*
 * Picks the first settings screen whose IsImplementationValid accepts the TPort's software version
 * and lets that screen load from the device. It then hosts the screen's control in a modal
 * XFTPortParameters dialog, which is disposed once closed. createEntries builds the screens and
 * their controllers anew on every call, so no state carries over from one dialog to the next.
 */
using System.Collections.Generic;
using System.Linq;
using Crypting;
using DiagnoseTemplate;
using DiagnoseTemplate.UI;
using FormatterService;
using TcpClientService;
using TPortParametersFactory.UI.Contracts.Exceptions;
using TPortParametersFactory.UI.Contracts.Interfaces;
using TPortRecords.BL;
using TPortRecords.UI;
using UDS.BL;
using Utils.BL;
using Velnovo.TAS.Logger.Contracts;

namespace TPortParametersFactory.UI
{
    /// <summary>
    /// Shows the settings screen that fits the TPort's software version (the records below 3, the
    /// diagnose template from 3 on) in a dialog.
    /// </summary>
    public class TPortParametersFactoryController : ITPortParametersFactoryController
    {
        private readonly ILogger _logger;

        public TPortParametersFactoryController(ILogger logger)
        {
            _logger = logger;
        }

        public void LoadTPortParametersUI(string IpAddress, int Port, bool UseIPv6, double SoftwareVersion)
        {
            // List order breaks ties: if both screens accepted a version, the records screen would
            // win because it comes first.
            ITPortParametersFactoryEntry entry = createEntries().FirstOrDefault(x => x.IsImplementationValid(SoftwareVersion));
            if (entry == null)
            {
                throw new NoTPortParamUIException();
            }
            // LoadUI runs before the dialog exists, so an exception from it reaches the caller and
            // no dialog is shown.
            entry.LoadUI(IpAddress, Port, UseIPv6);
            using (XFTPortParameters uiFactory = new XFTPortParameters())
            {
                uiFactory.LoadControl(entry.GetUserControl());
                uiFactory.ShowView();
            }
        }

        /// <summary>
        /// The screens with their controllers, new for each dialog.
        /// </summary>
        private List<ITPortParametersFactoryEntry> createEntries()
        {
            // The formatter, hex encoder and encryption service are shared by both screens, while
            // each screen gets its own TcpClientTT.
            FormatterServiceTT serviceFormatter = new FormatterServiceTT();
            HexEncodingService blHexEncoding = new HexEncodingService();
            EncryptionService blEncryption = new EncryptionService(new AesService(), new TDesService());

            XUCTPortRecords uiTPortRecords = new XUCTPortRecords(serviceFormatter);
            // The controller is not kept in a variable; its constructor subscribes to the view's
            // events, so the view holds a reference to it and keeps it alive.
            new TPortRecordsController(uiTPortRecords, new TPortRecordsBL(new TcpClientTT()), serviceFormatter, _logger);

            XUCDiagnoseTemplate uiDiagnoseTemplate = new XUCDiagnoseTemplate(serviceFormatter);
            new DiagnoseTemplateController(uiDiagnoseTemplate, new DiagnoseTemplateService(blHexEncoding),
                new UdsClientTCP(new TcpClientTT(), new SecurityAccessService(blEncryption), new ReadDataByIdentifierService(),
                    new WriteDataByIdentifierService(), new TesterPresentService(), new ECUResetService()),
                blHexEncoding, serviceFormatter, blEncryption, _logger);

            return new List<ITPortParametersFactoryEntry> { uiTPortRecords, uiDiagnoseTemplate };
        }
    }
}
