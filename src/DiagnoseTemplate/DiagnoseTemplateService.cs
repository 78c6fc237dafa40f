/*
 * Reads a JSON diagnose template from disk and turns it into business objects: ReadTemplate
 * deserializes the file into a DTemplate, and the private mappe helpers copy the project info,
 * every item and every security access entry into their BLO counterparts. Hex text becomes bytes
 * through the injected hex-encoding service, which the id, level and key conversions share.
 * Malformed numbers or too-short hex values surface as exceptions to the caller.
 */
using DiagnoseTemplate.Contracts.Interfaces;
using DiagnoseTemplate.Contracts.POCOs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Utils.BL.Contracts;

namespace DiagnoseTemplate
{
    /// <summary>
    /// Specific D-Template Service Implementation
    /// </summary>
    public class DiagnoseTemplateService : IDiagnoseTemplateService
    {
        /// <summary>
        /// Utilities needed for Write and Read D-Template
        /// </summary>
        private readonly IHexEncodingService _blHexEncoding;

        #region Lifetime
        public DiagnoseTemplateService(IHexEncodingService blHexEncoding)
        {
            _blHexEncoding = blHexEncoding;
        }
        #endregion

        /// <summary>
        /// Read D-Template
        /// </summary>
        public RWTemplateBLO ReadTemplate(string Path)
        {
            DTemplate Template = null;

            string JsonString = string.Empty;

            if (File.Exists(Path))
            {
                JsonString = File.ReadAllText(Path);

                // If the file holds the JSON literal null, deserialization yields null too, so the
                // null check below covers that as well as a missing file.
                Template = JsonConvert.DeserializeObject<DTemplate>(JsonString);
            }

            // A missing file leaves Template null, and the caller gets null for it.
            return Template == null ? null : mappeTemplate(Template);

        }

        #region Private helper methods

        private RWTemplateBLO mappeTemplate(DTemplate template)
        {
            RWTemplateBLO result = new RWTemplateBLO();

            result.ProjectName = template.Info.ProjectName;
            // int.Parse uses the current culture and throws on a non-numeric project number.
            result.ProjectNumber = int.Parse(template.Info.ProjectNumber);
            result.ProjectDescription = template.Info.ProjectDescription;

            result.SWVIdentifier = idConverter(template.Info.SWVIdentifier);

            result.RWItems = template.Items.Select(x => mappeItem(x)).ToList();

            result.SASettings = template.SecurityAccesses.Select(x => mappeSAItem(x)).ToList();

            return result;
        }

        private RWItemBLO mappeItem(DtItem item)
        {
            return new RWItemBLO()
            {
                Name = item.Name,
                Id = idConverter(item.Id),
                SoftwareVersion = swvConverter(item.SoftwareVersion),
                Size = item.Size,

                Format = item.Format,
                Expression = item.Expression,
                InvExpression = item.InvExpression,

                Access = item.Access,
                SecurityAccess = item.SecurityAccess,
                Encryption = item.Encryption,
                ByteOrder = item.ByteOrder
            };
        }

        private SecurityAccessItemBLO mappeSAItem(DtSecurityAccessItem item) 
        {
            return new SecurityAccessItemBLO()
            {
                Name = item.SecurityAccessName,
                Key = getUdsKeyAsByteArray(item.SecurityAccessKey),
                Level = _blHexEncoding.GetHexValues(item.SecurityAccessLevel)[0]
            };
        }

        private int idConverter(string strId)
        {
            List<byte> lstHex = _blHexEncoding.GetHexValues(strId);

            // Packs the first two bytes big-endian: bytes 0x12 and 0xAB give 0x12AB = 4779. Extra
            // bytes are ignored, and fewer than two throw.
            return (lstHex[0] << 8) + lstHex[1];
        }

        private double swvConverter(string strSwv)
        {
            // Invariant culture makes "1.5" parse as 1.5 whatever the machine's decimal separator
            // is.
            return double.Parse(strSwv, CultureInfo.InvariantCulture);
        }

        private byte[] getUdsKeyAsByteArray(string str)
        {
            // Colons are stripped so "0A:1B:2C" becomes "0A1B2C" before the hex conversion.
            string[] strValues = str.Split(':');

            string mixedstringwithoutcolons = string.Join("", strValues);

            return _blHexEncoding.GetHexValues(mixedstringwithoutcolons).ToArray();

        }
        #endregion
    }
}
