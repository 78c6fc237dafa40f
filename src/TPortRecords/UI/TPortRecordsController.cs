/*
 * Connects a records view to the TPort records service: the view's load, read and write events
 * drive the handlers, which turn the device's raw record bytes into editable rows and back. Rows
 * are built by reflection, one per TPortRecordNumber value, and each value's name must match a
 * byte[] property of TPortRecordsBLO. The load handler stores the TPort that the read and write
 * handlers later use, so it has to run first. Load reads on the calling thread, while read and
 * write run on a worker task with the view's buttons disabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using FormatterService.Contracts.Interfaces;
using Notify.Contracts;
using TPortRecords.BL.Contracts.Interfaces;
using TPortRecords.BL.Contracts.POCOs;
using TPortRecords.UI.Contracts.Interfaces;
using TPortRecords.UI.Contracts.POCOs;
using Velnovo.TAS.Language;
using Velnovo.TAS.Logger.Contracts;

namespace TPortRecords.UI
{
    public class TPortRecordsController
    {
        private readonly ITPortRecordsUI _uiTPortRecords;
        private readonly ITPortRecordsBL _blTPortRecords;
        private readonly IFormatterServiceTT _serviceFormatter;
        private readonly ILogger _logger;
        /// <summary>
        /// Stays null until the load event; readRecords and writeRecords dereference it.
        /// </summary>
        private TPortUIO _TPort = null;

        public TPortRecordsController(ITPortRecordsUI uiTPortRecords, ITPortRecordsBL blTPortRecords, IFormatterServiceTT serviceFormatter, ILogger logger)
        {
            _uiTPortRecords = uiTPortRecords;
            _blTPortRecords = blTPortRecords;
            _serviceFormatter = serviceFormatter;
            _logger = logger;

            initEvents();
        }

        private void initEvents()
        {
            _uiTPortRecords.LoadEvent += _uiTPortRecords_LoadEvent;
            _uiTPortRecords.ReadRecordsEvent += _uiTPortRecords_ReadRecordsEvent;
            _uiTPortRecords.WriteRecordsEvent += _uiTPortRecords_WriteRecordsEvent;
        }

        /// <summary>
        /// Read the records of the selected TPort; a failed login or read goes to the caller, which
        /// then shows no screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="TPort"></param>
        private void _uiTPortRecords_LoadEvent(object sender, TPortUIO TPort)
        {
            _TPort = TPort;
            // Unlike the button handlers, this reads synchronously and catches nothing.
            _uiTPortRecords.ShowTPortRecordsList(readRecords());
        }

        /// <summary>
        /// Read records from device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void _uiTPortRecords_ReadRecordsEvent(object sender, EventArgs e)
        {
            try
            {
                _uiTPortRecords.ButtonsEnable(false);
                // readRecords runs on a pool thread; the await resumes on the UI thread, so the
                // list is shown from there.
                _uiTPortRecords.ShowTPortRecordsList(await Task.Factory.StartNew(() => readRecords()));
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                _uiTPortRecords.Notify(ex.Message, Application.ProductName, NotifyLevel.Error);
            }
            finally
            {
                // Runs on success and on failure, so the buttons never stay disabled.
                _uiTPortRecords.ButtonsEnable(true);
            }
        }

        /// <summary>
        /// Write records to device: the changed values, the others as read
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void _uiTPortRecords_WriteRecordsEvent(object sender, EventArgs e)
        {
            try
            {
                _uiTPortRecords.ButtonsEnable(false);
                // The rows are taken on the UI thread before the worker starts, and writeRecords
                // edits them in place.
                List<TPortRecordsUIO> records = _uiTPortRecords.GetTPortRecordsList();
                await Task.Factory.StartNew(() => writeRecords(records));
                // writeRecords has already replaced the raw bytes of changed rows, so clearing the
                // flags lets the next write send those bytes without parsing the text again. If
                // the write throws, this is skipped and the flags stay set.
                records.ForEach(x => x.IsValueChanged = false);
                _uiTPortRecords.ReloadRecordsList();
                _uiTPortRecords.Notify(Resources.GetString("S00562", "Parameter erfolgreich übernommen"), Application.ProductName, NotifyLevel.Info);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                _uiTPortRecords.Notify(ex.Message, Application.ProductName, NotifyLevel.Error);
            }
            finally
            {
                _uiTPortRecords.ButtonsEnable(true);
            }
        }

        private List<TPortRecordsUIO> readRecords()
        {
            TPortRecordsBLO records = _blTPortRecords.ReadRecords(_TPort.IpAddress, _TPort.Port);
            // Each record number names the property that holds its bytes.
            return Enum.GetValues(typeof(TPortRecordNumber)).Cast<TPortRecordNumber>().Select(x => mappeRecord(x, (byte[])recordProperty(x).GetValue(records))).ToList();
        }

        private void writeRecords(List<TPortRecordsUIO> Records)
        {
            // Every row is copied into one fresh TPortRecordsBLO, so the object passed to
            // WriteRecords holds every row; a row without bytes sets its property to null.
            TPortRecordsBLO records = new TPortRecordsBLO();
            foreach (TPortRecordsUIO record in Records)
            {
                if (record.IsValueChanged)
                {
                    // A parse error here (for example "256" for a one-byte record, or bad address
                    // text) throws before StartCommunication, so nothing is sent. Rows converted
                    // earlier keep their new bytes and their changed flag.
                    record.RawValue = unformatRecord(record);
                }
                recordProperty(record.RecordNumber).SetValue(records, record.RawValue);
            }
            try
            {
                _blTPortRecords.StartCommunication(_TPort.IpAddress, _TPort.Port, _TPort.UseIPv6);
                _blTPortRecords.WriteRecords(records);
            }
            finally
            {
                // Runs even when StartCommunication or WriteRecords throws, so a StopCommunication
                // follows every start attempt.
                _blTPortRecords.StopCommunication();
            }
        }

        private PropertyInfo recordProperty(TPortRecordNumber number)
        {
            // Relies on the enum member name equalling the property name; otherwise GetProperty
            // returns null and the following GetValue or SetValue throws.
            return typeof(TPortRecordsBLO).GetProperty(number.ToString());
        }

        /// <summary>
        /// map a record's bytes to TPortRecordsUIO; a record the firmware does not have (null)
        /// is inactive
        /// </summary>
        private TPortRecordsUIO mappeRecord(TPortRecordNumber number, byte[] value)
        {
            TPortRecordsUIO record = new TPortRecordsUIO()
            {
                RecordNumber = number,
                Name = number.ToString(),
                RawValue = value,
                Format = (int)mappeFormat(number),
                IsActive = value != null,
                Access = "R/W",
                Size = value != null ? value.Length : 0,
                // Numbers travel high byte first.
                ByteOrder = 1,
                Visibility = true,
            };
            // Absent records keep FormattedValue unset and Size 0.
            if (value != null)
            {
                record.FormattedValue = formatRecord(record);
            }
            return record;
        }

        private FormatType mappeFormat(TPortRecordNumber number)
        {
            // The six address records are shown dotted, start character, end character and Telnet
            // password use STANDARD, and any other value falls to WORD.
            switch (number)
            {
                case TPortRecordNumber.IPAddress:
                case TPortRecordNumber.SubnetMask:
                case TPortRecordNumber.GatewayAddress:
                case TPortRecordNumber.RemoteIPAddressA:
                case TPortRecordNumber.RemoteIPAddressB:
                case TPortRecordNumber.RemoteIPAddressC:
                    return FormatType.IPAddress;
                case TPortRecordNumber.StartCharacter:
                case TPortRecordNumber.EndCharacter:
                case TPortRecordNumber.TelnetPassword:
                    return FormatType.STANDARD;
                default:
                    return FormatType.WORD;
            }
        }

        /// <summary>
        /// Addresses are 4 bytes shown dotted and one-byte records a number; the formatter takes
        /// the rest.
        /// </summary>
        private string formatRecord(TPortRecordsUIO record)
        {
            if (record.Format == (int)FormatType.IPAddress)
            {
                return new IPAddress(record.RawValue).ToString();
            }
            if (record.Size == 1)
            {
                // A single byte 0x1E is shown as "30".
                return record.RawValue[0].ToString();
            }
            // Only WORD and STANDARD rows of more than one byte reach the formatter, with
            // ByteOrder 1 from mappeRecord.
            return _serviceFormatter.FormatTo(record.Format, record.RawValue, record.Size, record.Expression, record.ByteOrder);
        }

        private byte[] unformatRecord(TPortRecordsUIO record)
        {
            if (record.Format == (int)FormatType.IPAddress)
            {
                return IPAddress.Parse(record.FormattedValue).GetAddressBytes();
            }
            if (record.Size == 1)
            {
                // byte.Parse takes 0 to 255; "256" throws an OverflowException and non-digits
                // throw a FormatException.
                return new byte[] { byte.Parse(record.FormattedValue) };
            }
            // UnformatTo takes InvExpression before Size, the reverse of FormatTo's
            // Size-then-Expression order.
            return _serviceFormatter.UnformatTo(record.Format, record.FormattedValue, record.InvExpression, record.Size, record.ByteOrder);
        }
    }
}
