/*
 * A TypeConverter base for Guid properties that reference another catalogue. A subclass supplies
 * the rows through GetList. ConvertTo turns an ID into the row's text, ConvertFrom maps the text
 * back to the ID, and the standard-values members give an editor the list of IDs as a closed
 * drop-down. GetList is called anew in every conversion, with no caching here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using TVAMS.BusinessServices.BusinessRuleServices;
using TVAMS.DataTranslationServices.DataTranslationObjects;

namespace TVAMS.PresentationServices.ViewObjects
{
    /// <summary>
    /// Shows the ID of another catalogue's row as its "code - name" text and offers that
    /// catalogue's rows to choose from.
    /// </summary>
    public abstract class LookupConverter : TypeConverter
    {
        protected abstract IList<ObjectDTO> GetList();

        /// <summary>
        /// Every list item must have public string properties named Code and Name. If one is
        /// missing, GetProperty returns null and the call throws; if it is not a string, the cast
        /// throws.
        /// </summary>
        private static string ToText(ObjectDTO dto)
        {
            Type type = dto.GetType();
            return ObjectModel.ToCode((string)type.GetProperty("Code").GetValue(dto, null), (string)type.GetProperty("Name").GetValue(dto, null));
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive means an editor offers only the listed values and no free text.
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The standard values are IDs, not text. A property grid shows each one through
            // ConvertTo, so the drop-down lists the code and name of each row.
            return new StandardValuesCollection(GetList().Select(dto => dto.ID).ToList());
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // The text must equal a row's ToText result exactly. Anything else, such as a partial
            // code or different spacing, gives Guid.Empty instead of throwing.
            ObjectDTO dto = GetList().FirstOrDefault(d => ToText(d) == (string)value);
            return dto == null ? Guid.Empty : dto.ID;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only Guid to string is handled here; every other pair goes to TypeConverter's
            // default behaviour.
            if (destinationType != typeof(string) || !(value is Guid))
                return base.ConvertTo(context, culture, value, destinationType);
            ObjectDTO dto = GetList().FirstOrDefault(d => d.ID == (Guid)value);
            // An ID not in the current list, including Guid.Empty after a failed ConvertFrom, is
            // shown as an empty string.
            return dto == null ? "" : ToText(dto);
        }
    }

    /// <summary>
    /// Each subclass only names its source list. A Guid property uses it through
    /// [TypeConverter(typeof(PriceLookup))] or similar.
    /// </summary>
    public class PriceLookup : LookupConverter
    {
        protected override IList<ObjectDTO> GetList()
        {
            return Price.GetPriceList();
        }
    }

    public class BlockGroupLookup : LookupConverter
    {
        protected override IList<ObjectDTO> GetList()
        {
            return BlockGroup.GetBlockGroupList();
        }
    }

    public class ContractLookup : LookupConverter
    {
        protected override IList<ObjectDTO> GetList()
        {
            return Contract.GetContractList();
        }
    }
}
