using System;
using System.Collections.Generic;
using System.Linq;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.Forms;

namespace TVAMS.BusinessServices.UCController
{
    /// <summary>
    /// The operations of a manage-info screen on one catalogue; each catalogue maps them onto its
    /// business rules. A failed Add, Update or Delete leaves its reasons in ValidationErrors.
    /// </summary>
    public abstract class UCManageInfoCtrl
    {
        protected IList<string> _validationErrors = new List<string>();

        public IList<string> ValidationErrors
        {
            get { return _validationErrors; }
        }

        public abstract bool Update(ObjectDTO obj);
        public abstract bool Add(ObjectDTO obj);
        public abstract bool Delete(Guid SelectedID);
        public abstract IList<ObjectDTO> GetDTOList();
        public abstract ObjectDTO GetByID(Guid objID);
        public abstract Type GetDTOType();
        public abstract ObjectDTO GetByCode(string objCode);

        /// <summary>
        /// The rows whose fields contain the filters' texts, case aside; a catalogue with a search
        /// of its own asks the database instead.
        /// </summary>
        public virtual IList<ObjectDTO> Search(IList<SearchFilter> filters)
        {
            return GetDTOList().Where(dto => filters.Where(f => !string.IsNullOrEmpty(f.Value)).All(f =>
            {
                object value = GetDTOType().GetProperty(f.FieldName).GetValue(dto, null);
                return value != null && value.ToString().IndexOf(f.Value, StringComparison.OrdinalIgnoreCase) >= 0;
            })).ToList();
        }

        /// <summary>
        /// The "code - name" text of the row that the text names, or an empty string.
        /// </summary>
        public virtual string GetFullCode(string txt)
        {
            return "";
        }
    }
}
