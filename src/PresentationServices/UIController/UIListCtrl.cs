using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TVAMS.BusinessServices.UCController;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.PresentationServices.UIController
{
    /// <summary>
    /// Drives a list screen: the rows of a catalogue as models of ObjType, and the searchable
    /// fields that the search XML file beside the program names.
    /// </summary>
    public class UIListCtrl
    {
        protected UCManageInfoCtrl _uCCtrl;
        protected string _searchConfigFile;

        public Type ObjType { get; set; }

        public UIListCtrl()
        {
        }

        public UIListCtrl(UCManageInfoCtrl uCCtrl, Type objType, string searchConfigFile)
        {
            _uCCtrl = uCCtrl;
            ObjType = objType;
            _searchConfigFile = searchConfigFile;
        }

        public UCManageInfoCtrl UCCtrl
        {
            get { return _uCCtrl; }
        }

        /// <summary>
        /// The rows that the filters keep, or all rows when filters is null, as a list of ObjType.
        /// </summary>
        public IList GetList(IList<SearchFilter> filters)
        {
            IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(ObjType));
            foreach (ObjectDTO dto in filters == null ? _uCCtrl.GetDTOList() : _uCCtrl.Search(filters))
                list.Add(DataMapper.Mapper.FromDTO(dto));
            return list;
        }

        /// <summary>
        /// The fields of the search XML: &lt;Search&gt;&lt;Field Name="Code" Caption="Mã" /&gt;...
        /// </summary>
        public IList<SearchFilter> GetSearchFilters()
        {
            XDocument doc = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _searchConfigFile));
            return doc.Root.Elements("Field").Select(e => new SearchFilter { FieldName = (string)e.Attribute("Name"), Caption = (string)e.Attribute("Caption"), Value = "" }).ToList();
        }
    }
}
