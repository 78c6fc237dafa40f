/*
 * Loads a parameter template file, reads and writes the listed parameters on a selected device
 * over a UDS client, and shows them in an editor view. UI events drive everything: selecting a
 * device loads the remembered template and reads the device; explicit buttons load another file,
 * read again or write changes. Each device exchange first reads the firmware version, which
 * decides which template entries apply and whether security access is used. Read values are copied
 * into the loaded template, mapped to view items, decrypted and formatted. Writes go the reverse
 * way and send only values that differ from the template.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DiagnoseTemplate.Contracts.Interfaces;
using DiagnoseTemplate.Contracts.POCOs;
using DiagnoseTemplate.UI.Contracts.Interfaces;
using DiagnoseTemplate.UI.Contracts.POCOs;
using FormatterService.Contracts.Interfaces;
using Notify.Contracts;
using Velnovo.TAS.Logger.Contracts;
using UDS.BL.Contracts.Interfaces;
using Velnovo.TAS.Language;
using Crypting.Contracts.Interfaces;
using System.Globalization;
using Utils.BL.Contracts;

namespace DiagnoseTemplate.UI
{
    /// <summary>
    /// Event handlers share two pieces of state: the loaded template, whose item values track what
    /// was last read or written, and the selected device endpoint; every handler disables the
    /// view's buttons while it runs.
    /// </summary>
    public class DiagnoseTemplateController
    {
        private readonly IDiagnoseTemplateUI _uiDiagnoseTemplate;
        private readonly IDiagnoseTemplateService _serviceDT;
        private readonly IUdsClient _udsClient;
        private readonly IHexEncodingService _blHexEncoding;
        private readonly IFormatterServiceTT _serviceFormatter;
        private readonly ILogger _logger;
        private readonly IEncryptionService _blEncryption;
        /// <summary>
        /// Replaced on every template load (possibly with null); read, write and security-level
        /// lookups all depend on it.
        /// </summary>
        private RWTemplateBLO _rwTemplate = null;
        /// <summary>
        /// Set only by the device-selection event, so read and write report an error until a device
        /// has been chosen.
        /// </summary>
        private TPortUIO _TPort = null;

        public DiagnoseTemplateController(IDiagnoseTemplateUI uiDiagnoseTemplate, IDiagnoseTemplateService serviceDT, IUdsClient udsClient,
            IHexEncodingService blHexEncoding, IFormatterServiceTT serviceFormatter, IEncryptionService blEncryption, ILogger logger)
        {
            _uiDiagnoseTemplate = uiDiagnoseTemplate;
            _serviceDT = serviceDT;
            _udsClient = udsClient;
            _blHexEncoding = blHexEncoding;
            _serviceFormatter = serviceFormatter;
            _blEncryption = blEncryption;
            _logger = logger;

            // Handlers are attached once here, so the view must already exist when the controller
            // is built.
            initEvents();
        }

        public XtraUserControl GetUserControl()
        {
            // The cast requires the injected view to be an XtraUserControl; otherwise an
            // InvalidCastException is thrown.
            return (XtraUserControl)_uiDiagnoseTemplate;
        }

        /// <summary>
        /// The handlers are never detached, so the view keeps this controller alive for as long as
        /// the view lives.
        /// </summary>
        private void initEvents()
        {
            _uiDiagnoseTemplate.LoadDiagnoseTemplateEvent += _uiDiagnoseTemplate_LoadDiagnoseTemplateEvent;
            _uiDiagnoseTemplate.ReadParametersEvent += _uiDiagnoseTemplate_ReadParametersEventAsync;
            _uiDiagnoseTemplate.WriteParametersEvent += _uiDiagnoseTemplate_WriteParametersEvent;
            _uiDiagnoseTemplate.LoadUIEvent += _uiDiagnoseTemplate_LoadUIEvent;
            _uiDiagnoseTemplate.SALevelSelectEvent += _uiDiagnoseTemplate_SALevelSelectEvent;
        }

        /// <summary>
        /// Decides what the key field shows when a security level is picked in the view.
        /// </summary>
        private void _uiDiagnoseTemplate_SALevelSelectEvent(object sender, LookUpItemUIO luiSA)
        {
            // Matches by display name against the template's security settings; with no template
            // loaded the result is null.
            SecurityAccessItemBLO sa = _rwTemplate?.SASettings.Find(x => x.Name.Equals(luiSA.Name));
            // Only a stored key of exactly 16 bytes counts as present; it is then masked in the
            // view instead of being shown.
            if(sa != null && sa.Key != null && sa.Key.Length == 16)
            {
                _uiDiagnoseTemplate.ShowSAKeyAsHidden();
            }
            else
            {
                _uiDiagnoseTemplate.ClearSAKey();
            }
        }

        /// <summary>
        /// Select a tttemp-file and start loading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void _uiDiagnoseTemplate_LoadDiagnoseTemplateEvent(object sender, EventArgs e)
        {
            // All failures, including a missing file or a failed parse, end in a log entry and an
            // error notification; the finally block re-enables the buttons in every case.
            try
            {
                _uiDiagnoseTemplate.ButtonsEnable(false);
                string path = openFileDialoge();
                if (!string.IsNullOrEmpty(path))
                {
                    _uiDiagnoseTemplate.ShowTTTempPath(path);
                    // The path is saved before loading, so it is remembered even when the load
                    // fails.
                    saveTTTempPath(path);
                    await loadTemplate(path);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                _uiDiagnoseTemplate.Notify(ex.Message, Application.ProductName, NotifyLevel.Error);
            }
            finally
            {
                _uiDiagnoseTemplate.ButtonsEnable(true);
            }
        }

        /// <summary>
        /// Write parameters to device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void _uiDiagnoseTemplate_WriteParametersEvent(object sender, EventArgs e)
        {
            byte[] key = null;
            try
            {
                _uiDiagnoseTemplate.ButtonsEnable(false);
                // Unlike the read handler, writing also needs a non-empty IP address.
                if (_TPort != null && !string.IsNullOrEmpty(_TPort.IpAddress))
                {
                    SecurityAccessUIO sa = _uiDiagnoseTemplate.GetSecurityAccess();
                    if(sa != null)
                    {
                        // The masked placeholder means the key was not typed in; the key stored in
                        // the template for the level with that name is used instead of parsing the
                        // field.
                        if (sa.Key.Equals("****************"))
                        {
                            key = _rwTemplate.SASettings.Find(x => x.Name.Equals(sa.Name)).Key;
                        }
                        else
                        {
                            // A typed key is colon-separated hex text, such as "0A:1B:…".
                            key = getUdsKeyAsByteArray(sa.Key);
                        }
                    }
                    if (_rwTemplate != null)
                    {
                        // Without a security selection the level is 0, which means no unlock.
                        await writeTemplate(_TPort.IpAddress, _TPort.Port, _TPort.UseIPv6, sa != null ? sa.Level : (byte)0, key);
                        // After a successful write the view's change markers are cleared so the
                        // next edit starts from a clean state.
                        _uiDiagnoseTemplate.GetTemplateItems().ForEach(x => x.IsValueChanged = false);
                        _uiDiagnoseTemplate.ReloadParameterTable();
                        _uiDiagnoseTemplate.Notify(Resources.GetString("S00562", "Parameter erfolgreich übernommen"), Application.ProductName, NotifyLevel.Info);
                    }
                    else
                    {
                        _uiDiagnoseTemplate.Notify(Resources.GetString("S00563", "Bitte laden Sie eine .tttemp-Datei"), Application.ProductName, NotifyLevel.Error);
                    }
                }
                else
                {
                    _uiDiagnoseTemplate.Notify(Resources.GetString("S00564", "Bitte wählen Sie ein TPort"), Application.ProductName, NotifyLevel.Error);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                _uiDiagnoseTemplate.Notify(ex.Message, Application.ProductName, NotifyLevel.Error);
            }
            finally
            {
                _uiDiagnoseTemplate.ButtonsEnable(true);
            }
        }

        /// <summary>
        /// Read parameters from device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void _uiDiagnoseTemplate_ReadParametersEventAsync(object sender, EventArgs e)
        {
            byte[] key = null;
            try
            {
                _uiDiagnoseTemplate.ButtonsEnable(false);
                // Only the endpoint object is checked here; an empty IP or a zero port makes the
                // read do nothing, without any message.
                if (_TPort != null)
                {
                    SecurityAccessUIO sa = _uiDiagnoseTemplate.GetSecurityAccess();
                    if (sa != null)
                    {
                        if (sa.Key.Equals("****************"))
                        {
                            key = _rwTemplate.SASettings.Find(x => x.Name.Equals(sa.Name)).Key;
                        }
                        else
                        {
                            key = getUdsKeyAsByteArray(sa.Key);
                        }
                    }
                    if (_rwTemplate != null)
                    {
                        await readTemplate(_TPort.IpAddress, _TPort.Port, _TPort.UseIPv6, sa != null ? sa.Level : (byte)0, key);
                    }
                    else
                    {
                        _uiDiagnoseTemplate.Notify(Resources.GetString("S00563", "Bitte laden Sie eine .tttemp-Datei"), Application.ProductName, NotifyLevel.Error);
                    }
                }
                else
                {
                    _uiDiagnoseTemplate.Notify(Resources.GetString("S00564", "Bitte wählen Sie ein TPort"), Application.ProductName, NotifyLevel.Error);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                _uiDiagnoseTemplate.Notify(ex.Message, Application.ProductName, NotifyLevel.Error);
            }
            finally
            {
                _uiDiagnoseTemplate.ButtonsEnable(true);
            }
        }

        /// <summary>
        /// get informations of selected TPort
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void _uiDiagnoseTemplate_LoadUIEvent(object sender, TPortUIO TPort)
        {
            byte[] key = null;
            try
            {
                _uiDiagnoseTemplate.ButtonsEnable(false);
                // The endpoint is stored first so that every later read and write uses this
                // device.
                _TPort = TPort;
                // Resets the level list to the single "NONE" entry; loadTemplate adds the
                // template's levels back when it has any.
                _uiDiagnoseTemplate.LoadSALevels(initSALevels());
                string path = getTTTempPath();
                if (!string.IsNullOrEmpty(path))
                {
                    _uiDiagnoseTemplate.ShowTTTempPath(path);
                    // The device is read only after the template loads, because the read filters
                    // by the template's items.
                    bool success = await loadTemplate(path);
                    if (success)
                    {
                        if (_rwTemplate != null)
                        {
                            // The key is resolved in the same way as in the read and write
                            // handlers, after loadTemplate has selected a level.
                            SecurityAccessUIO sa = _uiDiagnoseTemplate.GetSecurityAccess();
                            if (sa != null)
                            {
                                if (sa.Key.Equals("****************"))
                                {
                                    key = _rwTemplate.SASettings.Find(x => x.Name.Equals(sa.Name)).Key;
                                }
                                else
                                {
                                    key = getUdsKeyAsByteArray(sa.Key);
                                }
                            }
                            await readTemplate(_TPort.IpAddress, _TPort.Port, _TPort.UseIPv6, sa != null ? sa.Level : (byte)0, key);
                        }
                        else
                        {
                            _uiDiagnoseTemplate.Notify(Resources.GetString("S00563", "Bitte laden Sie eine .tttemp-Datei"), Application.ProductName, NotifyLevel.Error);
                        }
                    }
                }
                else
                {
                    _uiDiagnoseTemplate.Notify(Resources.GetString("S00565", "Es konnte kein Template gefunden werden. Bitte laden Sie ein gültiges Template"), Application.ProductName, NotifyLevel.Warning);
                }
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
                _uiDiagnoseTemplate.Notify(ex.Message, Application.ProductName, NotifyLevel.Error);
            }
            finally
            {
                _uiDiagnoseTemplate.ButtonsEnable(true);
            }            
        }

        /// <summary>
        /// load tttemp file
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private Task<bool> loadTemplate(string path)
        {
            // Runs on a thread-pool task; the result is false when the path is empty or the
            // service returns no template.
            return Task.Factory.StartNew(() =>
            {
                bool success = false;
                  
                if (!string.IsNullOrEmpty(path))
                {
                    // The previous template is discarded even when this returns null.
                    _rwTemplate = _serviceDT.ReadTemplate(path);
                    if(_rwTemplate != null)
                    {
                        TemplateInfosUIO infos = new TemplateInfosUIO();
                        infos.ProjectName = _rwTemplate.ProjectName;
                        infos.ProjectNumber = _rwTemplate.ProjectNumber.ToString();
                        infos.ProjectDescription = _rwTemplate.ProjectDescription;

                        // Values from the file are shown unformatted, because FormattedValue is
                        // set only after a device read.
                        List<TemplateItemUIO> items = _rwTemplate.RWItems.Select(x => mappeRWTemplate(x)).ToList();
                        _uiDiagnoseTemplate.ShowTemplateItems(items);

                        if(_rwTemplate.SASettings != null && _rwTemplate.SASettings.Count > 0)
                        {
                            // The list always starts with the "NONE" entry (value 0) and then adds
                            // the template's levels in file order.
                            List<LookUpItemUIO> SALevel = initSALevels();
                            foreach (SecurityAccessItemBLO sa in _rwTemplate.SASettings)
                            {
                                SALevel.Add(new LookUpItemUIO() { Name = sa.Name, Value = sa.Level });
                            }                            
                            _uiDiagnoseTemplate.LoadSALevels(SALevel);
                            // Selects the last level in that list, which is the template's last
                            // security entry.
                            _uiDiagnoseTemplate.ShowSALevel(SALevel[SALevel.Count - 1].Name);
                        }                        
                        success = true;
                    }
                }
                return success;
            });
        }

        /// <summary>
        /// read parameters from device
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="port"></param>
        /// <param name="useIPv6"></param>
        private Task readTemplate(string ipAddr, int port, bool useIPv6, byte saLevel, byte[] saKey)
        {
            // Reads the device and refreshes the whole item table; nothing happens when the IP is
            // empty or the port is 0.
            return Task.Factory.StartNew(() =>
            {
                List<TemplateItemUIO> items = null;
                if (!string.IsNullOrEmpty(ipAddr) && port != 0)
                {
                    // Opens and closes its own session; an unreadable version gives 0.
                    double fwv = getDeviceFirmwareVersion(ipAddr,port,useIPv6);
                    // Firmware below 3.03 never uses security access, so no unlock is attempted
                    // and no secured items are read.
                    if(fwv < 3.03)
                    {
                        saLevel = 0;
                    }
                    // Only the items that apply to this firmware and can be read are requested
                    // from the device.
                    List<RWItemBLO> RWItems = itemRWRFilter(_rwTemplate.RWItems, fwv, saLevel);
                    // The filter returns the template's own item objects, so reading already
                    // stores the values on them.
                    RWItems = readDeviceParameters(ipAddr, port, useIPv6, RWItems, saLevel, saKey);
                    // Copies each read value to the first template item with the same Id.
                    updateRWItemsValues(_rwTemplate.RWItems, RWItems);
                    // Recomputes which template entries the view marks active for this firmware
                    // and security level.
                    activateRWItems(_rwTemplate.RWItems, fwv, saLevel);                     
                    // All template entries are mapped, inactive ones included, so the view always
                    // lists the full template.
                    items = _rwTemplate.RWItems.Select(x => mappeRWTemplate(x)).ToList();
                    // The saKey passed in is also the AES key for decrypting encrypted security
                    // items.
                    items = formatDeviceParameters(items,saKey);
                    _uiDiagnoseTemplate.ShowTemplateItems(items);
                }
            });
        }

        /// <summary>
        /// write parameters to device
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="port"></param>
        /// <param name="useIPv6"></param>
        private Task writeTemplate(string ipAddr, int port, bool useIPv6, byte saLevel, byte[] saKey)
        {
            // Mirrors readTemplate: check the firmware, filter, convert, then write only the
            // differences.
            return Task.Factory.StartNew(() =>
            {
                if (!string.IsNullOrEmpty(ipAddr) && port != 0)
                {
                    double fwv = getDeviceFirmwareVersion(ipAddr, port, useIPv6);
                    if (fwv < 3.03)
                    {
                        saLevel = 0;
                    }
                    // Takes the values as edited in the view, not the template's copies.
                    List<TemplateItemUIO> items = _uiDiagnoseTemplate.GetTemplateItems();
                    if (items != null)
                    {
                        // Keeps writable items that apply to this firmware and have a non-empty
                        // formatted value.
                        items = itemRWWFilter(items, fwv, saLevel);
                        // Converts the displayed text back to raw bytes and encrypts them where
                        // required.
                        items = unformatDeviceParameters(items,saKey);
                        // Compares against the template values, which hold what was last read or
                        // written.
                        List<RWItemBLO> changedParam = getChangedParameter(_rwTemplate.RWItems, items.Select(x => mappeRWTemplate(x)).ToList());
                        if (changedParam != null && changedParam.Count > 0)
                        {
                            // Runs in one session; any exception propagates and the template
                            // values stay unchanged.
                            writeDeviceParameters(ipAddr, port, useIPv6, changedParam, saLevel, saKey);
                            // The written values are now the device's, so the next write compares with them.
                            updateRWItemsValues(_rwTemplate.RWItems, changedParam);
                        }
                    }
                }
            });            
        }

        /// <summary>
        /// read parameters from device
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="port"></param>
        /// <param name="useIPv6"></param>
        /// <param name="Items"></param>
        /// <returns></returns>
        private List<RWItemBLO> readDeviceParameters(string ipAddr, int port, bool useIPv6, List<RWItemBLO> Items,byte saLevel,byte[] saKey)
        {
            // Opens a single session for all reads; the finally block closes it even when a read
            // throws, and the exception reaches the event handler.
            List<RWItemBLO> readItems = new List<RWItemBLO>();
            try
            {
                _udsClient.StartCommunication(ipAddr, port, useIPv6);
                // Level 0 means no unlock; any other level is unlocked once with the given key
                // before reading.
                if (saLevel != 0)
                {
                    _udsClient.SecurityAccess(saLevel, saKey);
                }
                
                foreach (RWItemBLO item in Items)
                {
                    // The value is written onto the passed-in object, so callers holding the same
                    // instances see it at once.
                    item.Value = _udsClient.ReadDataByIdentifier(item.Id);                    
                    if(saLevel != 0)
                    {
                        // With an unlocked level a tester-present request follows every read, so
                        // the session stays active across a long item list.
                        _udsClient.TesterPresent();
                    }
                    readItems.Add(item);
                }
            }
            finally
            {
                _udsClient.StopCommunication();
            }
            // Same objects and order as the input; on an exception nothing is returned.
            return readItems;
        }

        /// <summary>
        /// write parameters to device
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="port"></param>
        /// <param name="useIPv6"></param>
        /// <param name="Items"></param>
        private void writeDeviceParameters(string ipAddr, int port, bool useIPv6, List<RWItemBLO> Items, byte saLevel, byte[] saKey)
        {
            try
            {
                _udsClient.StartCommunication(ipAddr, port, useIPv6);
                if (saLevel != 0)
                {
                    _udsClient.SecurityAccess(saLevel, saKey);
                }

                foreach (RWItemBLO item in Items)
                {
                    _udsClient.WriteDataByIdentifier(item.Id, item.Value);                    
                    if(saLevel != 0)
                    {
                        _udsClient.TesterPresent();
                    }
                }
                // The reset is sent only after all writes succeed.
                _udsClient.ECUReset(1);
            }
            finally
            {
                _udsClient.StopCommunication();
            }
        }

        /// <summary>
        /// get firmware version of device
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="port"></param>
        /// <param name="useIPv6"></param>
        /// <returns></returns>
        private double getDeviceFirmwareVersion(string ipAddr, int port, bool useIPv6)
        {
            // Opens and closes its own short session just for the version identifier.
            byte[] rawSWV = null;
            string formattedSWV = null;
            double SWV = 0;
            try
            {                
                _udsClient.StartCommunication(ipAddr, port, useIPv6);
                // Needs a loaded template, because the identifier comes from it.
                rawSWV = _udsClient.ReadDataByIdentifier(this._rwTemplate.SWVIdentifier);
                // Formats the raw bytes with the standard format, size 4, no expression and byte
                // order 0, expecting a decimal such as "3.05".
                formattedSWV = _serviceFormatter.FormatTo(FormatType.STANDARD, rawSWV, 4, "", 0);
                if (!string.IsNullOrEmpty(formattedSWV))
                {
                    // The invariant culture keeps "3.05" valid under locales that use a comma;
                    // text that is not a number throws a FormatException.
                    SWV = double.Parse(formattedSWV, CultureInfo.InvariantCulture);
                }
            }
            finally
            {
                _udsClient.StopCommunication();
            }
            // Stays 0 when the formatted text is empty, which makes every later check treat the
            // device as firmware below 3.03.
            return SWV;
        }

        /// <summary>
        /// format the parameters
        /// </summary>
        /// <param name="Items"></param>
        /// <returns></returns>
        private List<TemplateItemUIO> formatDeviceParameters(List<TemplateItemUIO> Items, byte[] saKey)
        {
            // Modifies the items in place; items without a raw value keep a null formatted value.
            foreach (TemplateItemUIO item in Items)
            {
                if (item.RawValue != null)
                {
                    // Encrypted values are decrypted before formatting, so the formatter always
                    // sees plain bytes.
                    if (item.SecurityAccess && item.Encryption)
                    {
                        item.RawValue = decryptParameter(item.RawValue, saKey); 
                    }
                    item.FormattedValue = _serviceFormatter.FormatTo(item.Format, item.RawValue, item.Size, item.Expression, item.ByteOrder);                    
                }
            }
            return Items;
        }

        /// <summary>
        /// Reverses formatDeviceParameters in the opposite order: it unformats with the inverse
        /// expression and then encrypts.
        /// </summary>
        private List<TemplateItemUIO> unformatDeviceParameters(List<TemplateItemUIO> Items, byte[] saKey)
        {
            foreach (TemplateItemUIO item in Items)
            {
                if (item.FormattedValue != null)
                {
                    item.RawValue = _serviceFormatter.UnformatTo(item.Format, item.FormattedValue, item.InvExpression, item.Size,item.ByteOrder);
                    // The encrypted, padded bytes become the value sent to the device and compared
                    // in getChangedParameter.
                    if (item.SecurityAccess && item.Encryption)
                    {
                        item.RawValue = encryptParameter(item.RawValue, saKey); 
                    }                    
                }
            }
            return Items;
        }

        /// <summary>
        /// Decrypts the input in separate 16-byte blocks, each with the same key.
        /// </summary>
        private byte[] decryptParameter(byte[] param, byte[] saKey)
        {
            byte[] cipher = null;
            byte[] decipher = new byte[16];
            List<byte> returnValue = new List<byte>();

            // Only complete blocks are processed: 32 bytes give two blocks, while 20 bytes give
            // one block and a 16-byte result.
            for (int i =0; i < param.Length / 16;i++)
            {
                if(i == 0)
                {
                    cipher = param.Take(16).ToArray();                    
                }
                else
                {
                    cipher = param.Skip(i * 16).Take(16).ToArray();
                }
                // The output buffer is reused for every block; AddRange copies its contents before
                // the next block overwrites it.
                _blEncryption.Aes128Decryption(cipher, decipher, saKey);
                returnValue.AddRange(decipher);
            }
            return returnValue.ToArray();
        }

        /// <summary>
        /// Zero-pads the input to a multiple of 16 bytes and encrypts each 16-byte block with the
        /// same key.
        /// </summary>
        private byte[] encryptParameter(byte[] param, byte[] saKey)
        {
            int numCiper = 0;
            int numRest = 0;
            int numReturnArray = 0;
            byte[] decipher = null;
            byte[] cipher = new byte[16];
            List<byte> concatParam = new List<byte>();
            List<byte> returnValue = new List<byte>();

            // Block count rounds up: 20 bytes give 1 block plus a rest of 4, so 2 blocks and 32
            // bytes of output; 16 bytes give exactly 1 block; an empty input gives an empty
            // result.
            numCiper = param.Length / 16;
            numRest = param.Length % 16;
            if (numRest > 0)
                numCiper++;

            numReturnArray = numCiper * 16;
            concatParam.AddRange(param);
            // Appends zero bytes up to the block boundary; the 20-byte example gets 12 zeros.
            for(int i =param.Length; i < numReturnArray; i++)
            {
                concatParam.Add(0);
            }

            // As in decryption, the output buffer is reused and copied into the result after each
            // block.
            for (int i = 0; i < numCiper; i++)
            {
                if (i == 0)
                {
                    decipher = concatParam.Take(16).ToArray();
                }
                else
                {
                    decipher = concatParam.Skip(i * 16).Take(16).ToArray();
                }
                _blEncryption.Aes128Encryption(decipher, cipher, saKey);
                returnValue.AddRange(cipher);
            }
            return returnValue.ToArray();
        }

        /// <summary>
        /// Marks as active, for each Id, only the template entry with the highest software version
        /// that does not exceed the firmware version.
        /// </summary>
        private void activateRWItems(List<RWItemBLO> rwItems, double fwv,byte saLevel)
        {
            List<RWItemBLO> tmp = new List<RWItemBLO>();
            // Example: Id 0x0010 listed for versions 2.0 and 3.1 with firmware 3.05; 3.1 is
            // excluded here and 2.0 is kept.
            foreach(RWItemBLO entry in rwItems.Where(x => x.SoftwareVersion <= fwv))
            {
                if (!tmp.Exists(x => x.Id == entry.Id))
                {
                    tmp.Add(entry);
                }
                else 
                {
                    // A later entry replaces the kept one only when its version is strictly
                    // higher, so on equal versions the first entry in the list wins.
                    if (tmp.First(x => x.Id == entry.Id).SoftwareVersion < entry.SoftwareVersion)
                    {
                        tmp.RemoveAll(x => x.Id == entry.Id);
                        tmp.Add(entry);
                    }
                }
            }
            // Every entry is deactivated first, so entries for newer firmware or filtered out by
            // security stay inactive.
            rwItems.ForEach(x => x.IsActive = false);
            if(saLevel == 0)
            {
                // Without an unlocked level, secured items are never marked active.
                tmp = tmp.Where(x => x.SecurityAccess == false).ToList();
            }
            foreach (RWItemBLO entry in tmp)
            {
                // Both Id and version are matched, because the same Id can appear once per
                // version.
                RWItemBLO item = rwItems.First(x => x.Id == entry.Id && x.SoftwareVersion == entry.SoftwareVersion);
                if(item != null)
                    item.IsActive = true;
            }
            return;
        }

        /// <summary>
        /// Copies values by Id; when the template lists one Id several times, only the first such
        /// entry in list order is updated.
        /// </summary>
        private void updateRWItemsValues(List<RWItemBLO> rwItems, List<RWItemBLO> items)
        {
            foreach (RWItemBLO item in items)
            {
                RWItemBLO entry = rwItems.Find(x => x.Id == item.Id);
                entry.Value = item.Value;
            }
        }

        /// <summary>
        /// Returns the items from writeItems whose value differs from the matching Id in readItems;
        /// items without a match are skipped.
        /// </summary>
        private List<RWItemBLO> getChangedParameter(List<RWItemBLO> readItems, List<RWItemBLO> writeItems)
        {
            List<RWItemBLO> checkedItems = new List<RWItemBLO>();
            bool writeParam = false;
            foreach(RWItemBLO item in writeItems)
            {
                RWItemBLO readItem = readItems.Find(x => x.Id == item.Id);
                if (readItem != null)
                {
                    writeParam = false;
                    // A difference is a length mismatch or any unequal byte, or a new value where
                    // none was stored. Example: {01,02} against {01,03} is written; a null new
                    // value is never written.
                    if (item.Value != null && readItem.Value != null)
                    {
                        if (item.Value.Length == readItem.Value.Length)
                        {
                            for (int i = 0; i < item.Value.Length; i++)
                            {
                                if (item.Value[i] != readItem.Value[i])
                                {
                                    writeParam = true;
                                }
                            }
                        }
                        else
                        {
                            writeParam = true;
                        }
                    }
                    else if (item.Value != null && readItem.Value == null)
                    {
                        writeParam = true;
                    }
                    if (writeParam)
                    {
                        checkedItems.Add(item);
                    }
                }
            }
            return checkedItems;
        }

        /// <summary>
        /// Returns an empty string when the dialog is cancelled, which the load handler treats as
        /// "nothing selected".
        /// </summary>
        private string openFileDialoge()
        {
            string returnPath = string.Empty;

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // The template extension is the default filter, and all files remain selectable.
                openFileDialog.Filter = "tttemp files (*.tttemp)|*.tttemp|All files (*.*)|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    returnPath = openFileDialog.FileName;
                }
            }
            return returnPath;
        }

        /// <summary>
        /// Removes the colon separators before hex decoding, so "0A:1B" is passed on as "0A1B".
        /// </summary>
        private byte[] getUdsKeyAsByteArray(string str)
        {
            string[] strArr = str.Split(':');
            return _blHexEncoding.GetHexValues(string.Join("", strArr)).ToArray();
        }

        /// <summary>
        /// Builds the level list that always starts with "NONE" at value 0, the value the handlers
        /// treat as no security access.
        /// </summary>
        private List<LookUpItemUIO> initSALevels()
        {
            List<LookUpItemUIO> SALevel = new List<LookUpItemUIO>();
            SALevel.Add(new LookUpItemUIO() { Name = "NONE", Value = (byte)0x00 });
            return SALevel;
        }

        /// <summary>
        /// map RWItemBLO to TemplateItemUIO
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private TemplateItemUIO mappeRWTemplate(RWItemBLO item)
        {
            // The numeric Id is shown as four upper-case hex digits, for example 0x1234 as "1234";
            // the reverse mapping parses it back as hex.
            return new TemplateItemUIO()
            {
                Id = item.Id.ToString("X4"),
                Name = item.Name,                
                RawValue = item.Value,
                UnformattedValue = mappeRawValue(item.Value),
                FormattedValue = null,
                Format = item.Format,
                Expression = item.Expression,
                IsActive = item.IsActive,
                SoftwareVersion = item.SoftwareVersion,
                Access = mappeAccess(item.Access),
                Size = item.Size,
                SecurityAccess = item.SecurityAccess,
                Encryption = item.Encryption,
                ByteOrder = item.ByteOrder,
                InvExpression = item.InvExpression,
            };
        }

        /// <summary>
        /// Reverses the mapping above; the raw bytes become the value, while the formatted and
        /// unformatted display strings are dropped.
        /// </summary>
        private RWItemBLO mappeRWTemplate(TemplateItemUIO item)
        {
            return new RWItemBLO()
            {
                Id = int.Parse(item.Id, NumberStyles.HexNumber),
                Name = item.Name,
                Access = mappeAccess(item.Access),                
                ByteOrder = item.ByteOrder,
                Expression = item.Expression,
                Format = item.Format,
                IsActive = item.IsActive,
                SecurityAccess = item.SecurityAccess,
                Encryption = item.Encryption,
                Size = item.Size,
                SoftwareVersion = item.SoftwareVersion,
                Value = item.RawValue,
                InvExpression = item.InvExpression
            };
        }

        /// <summary>
        /// Turns the bytes into colon-separated pairs of the encoder's text; for example "12AB3C"
        /// becomes "12:AB:3C". Null gives an empty string.
        /// </summary>
        private string mappeRawValue(byte[] value)
        {
            string returnValue = string.Empty;
            string hexString = string.Empty;
            if (value != null)
            {
                hexString = _blHexEncoding.GetAsciiString(value.ToList());
                // The colon is added after every second character except the last, so no trailing
                // separator appears.
                for (int i = 1; i <= hexString.Length; i++)
                {
                    returnValue += hexString[i-1];
                    if (i % 2 == 0 && i != hexString.Length)
                    {
                        returnValue += ":";
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 0 maps to "R/W", 1 to "R", and every other value to "W".
        /// </summary>
        private string mappeAccess(int access)
        {
            string returnValue = string.Empty;
            if (access == 0)
            {
                returnValue = "R/W";
            }
            else if (access == 1)
            {
                returnValue = "R";
            }
            else
            {
                returnValue = "W";
            }
            return returnValue;
        }

        /// <summary>
        /// Inverse of the mapping above; any text other than "R" or "R/W" gives 2, so only codes 0
        /// and 1 survive a round trip unchanged.
        /// </summary>
        private int mappeAccess(string access)
        {
            int returnValue = 0;
            if (access.Equals("R"))
            {
                returnValue = 1;
            }
            else if (access.Equals("R/W"))
            {
                returnValue = 0;
            }
            else
            {
                returnValue = 2;
            }
            return returnValue;
        }

        /// <summary>
        /// Overwrites the remembered template path in a config file placed in the parent folder of
        /// the common application data path.
        /// </summary>
        private void saveTTTempPath(string path)
        {
            string configPath = Path.GetDirectoryName(Application.CommonAppDataPath) + @"\TTTempPath.config";
            File.WriteAllText(configPath, path);
        }

        /// <summary>
        /// Returns the remembered template path only when that file still exists; otherwise it
        /// returns an empty string, which makes the caller show a warning.
        /// </summary>
        private string getTTTempPath()
        {
            string temppath = string.Empty;
            string configPath = Path.GetDirectoryName(Application.CommonAppDataPath) + @"\TTTempPath.config";
            string tttemppath = Path.GetDirectoryName(Application.CommonAppDataPath) + @"\MIRIVEX_default.tttemp";
            // An existing config is trusted as written; its whole text is used as the path.
            if (File.Exists(configPath))
            {
                tttemppath = File.ReadAllText(configPath);
                if (File.Exists(tttemppath))
                {
                    temppath = tttemppath;
                }
            }
            else
            {
                // On first use the default template path beside the config is written, so later
                // runs read it back from the config.
                File.WriteAllText(configPath, tttemppath);
                if (File.Exists(tttemppath))
                {
                    temppath = tttemppath;
                }
            }
            return temppath;
        }

        /// <summary>
        /// Selects the items to read from the device: for each Id, the newest version not above the
        /// firmware, without secured items when not unlocked, and only readable ones.
        /// </summary>
        private List<RWItemBLO> itemRWRFilter(List<RWItemBLO> items, double swv, byte saLevel)
        {
            List<RWItemBLO> tmp = new List<RWItemBLO>();
            IEnumerable<RWItemBLO> returnValue = null;
            foreach (RWItemBLO entry in items.Where(x => x.SoftwareVersion <= swv))
            {
                if (!tmp.Exists(x => x.Id == entry.Id))
                {
                    tmp.Add(entry);
                }
                else
                {
                    if (tmp.First(x => x.Id == entry.Id).SoftwareVersion < entry.SoftwareVersion)
                    {
                        tmp.RemoveAll(x => x.Id == entry.Id);
                        tmp.Add(entry);
                    }
                }
            }
            returnValue = tmp;
            // Repeats the caller's firmware rule, so the filter also holds when called with a
            // nonzero level for old firmware.
            if (swv < 3.03)
            {
                saLevel = 0;
            }
            if (saLevel == 0)
            {
                returnValue = returnValue.Where(x => x.SecurityAccess == false);
            }
            // Access codes 0 ("R/W") and 1 ("R") are readable; 2 is write-only and is excluded.
            returnValue = returnValue.Where(x => x.Access < 2);
            return returnValue.ToList();
        }

        /// <summary>
        /// Works like itemRWRFilter on view items, but keeps writable entries instead of readable
        /// ones.
        /// </summary>
        private List<TemplateItemUIO> itemRWWFilter(List<TemplateItemUIO> items, double swv, byte saLevel)
        {
            List<TemplateItemUIO> tmp = new List<TemplateItemUIO>();
            IEnumerable<TemplateItemUIO> returnValue = null;
            foreach (TemplateItemUIO entry in items.Where(x => x.SoftwareVersion <= swv))
            {
                if (!tmp.Exists(x => x.Id == entry.Id))
                {
                    tmp.Add(entry);
                }
                else
                {
                    if (tmp.First(x => x.Id == entry.Id).SoftwareVersion < entry.SoftwareVersion)
                    {
                        tmp.RemoveAll(x => x.Id == entry.Id);
                        tmp.Add(entry);
                    }
                }
            }
            returnValue = tmp;
            if (swv < 3.03)
            {
                saLevel = 0;
            }
            if (saLevel == 0)
            {
                returnValue = returnValue.Where(x => x.SecurityAccess == false);
            }
            
            // Access is compared as view text here; only "R/W" and "W" can be written.
            returnValue = returnValue.Where(x => (x.Access.Equals("R/W") || x.Access.Equals("W")));
            // An empty field is never written, which also keeps unread items out of the write.
            returnValue = returnValue.Where(x => (!string.IsNullOrEmpty(x.FormattedValue)));
            return returnValue.ToList();
        }
    }
}
