/*
 * Pairs a MirivexDeviceType with its RadioType and a text Description, as returned by
 * GetDeviceAttributes.
 */
using TeldeDor.BL.Contracts.Interfaces;
using System;

namespace TeldeDor.BL.Contracts.POCOs
{
    public class MirivexDeviceAttributesBLO
    {
        public MirivexDeviceType Type { get; set; }
        public RadioType RadioType { get; set; }
        public string Description { get; set; }

    }
}
