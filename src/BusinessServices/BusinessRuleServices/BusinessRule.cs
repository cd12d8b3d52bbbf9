/*
 * Holds the write path shared by the catalogue rule classes. A subclass hands one DTO and its
 * table name to the constructor; Save or Update first runs Validate, then writes through ObjectDT
 * and records an audit row for the write. Validation messages and PostgreSQL errors both collect
 * in ValidationErrors, which callers read after a false result. The static helpers build WHERE and
 * ORDER BY clauses with @p-numbered parameters for ObjectDT.Select, and Delete reports its failure
 * through a ref message instead of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Npgsql;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.DataTranslationServices.DT;
using TVAMS.PresentationServices.Forms;
using TVAMS.UTIL;

namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Rules shared by the catalogues: a row is saved, updated or deleted with an audit row,
    /// its code must be filled and unique, and database errors come back as messages.
    /// </summary>
    public abstract class BusinessRule
    {
        protected ObjectDTO _obj;
        protected string _table;
        /// <summary>
        /// Save, Update and Validate only ever add to this list. It lives as long as the instance,
        /// and the controllers build a new rule object for each operation.
        /// </summary>
        protected IList<string> _validationErrors = new List<string>();

        public IList<string> ValidationErrors
        {
            get { return _validationErrors; }
        }

        protected BusinessRule(ObjectDTO obj, string table)
        {
            _obj = obj;
            _table = table;
        }

        public bool Save()
        {
            // Because of the &&, a failed Validate writes nothing. The audit row, with action 0
            // and an empty description, is written only after the insert returns.
            return Validate() && Write(0, "", () => ObjectDT.Insert(_table, _obj));
        }

        public bool Update()
        {
            // The stored row is read first, both to confirm it still exists and to give
            // Util.DiffUpdate the old values to compare with _obj for the audit description.
            ObjectDTO old = Select(_obj.GetType(), _table, "WHERE ID = @p0", _obj.ID).FirstOrDefault();
            // The row is gone since it was loaded, so validation and the write are both skipped.
            if (old == null)
            {
                _validationErrors.Add("Dữ liệu không còn trong hệ thống");
                return false;
            }
            // Updates are audited with action 1.
            return Validate() && Write(1, Util.DiffUpdate(old, _obj), () => ObjectDT.Update(_table, _obj));
        }

        /// <summary>
        /// The code, where the row has one, must not be empty nor belong to another row.
        /// </summary>
        protected virtual bool Validate()
        {
            // Reflection lets one check serve every DTO. A DTO with no Code property passes
            // without any query.
            PropertyInfo code = _obj.GetType().GetProperty("Code");
            if (code != null)
            {
                // A null code counts as empty. Surrounding spaces are trimmed only for the check;
                // _obj keeps its code as given.
                string value = ((string)code.GetValue(_obj, null) ?? "").Trim();
                if (value == "")
                {
                    _validationErrors.Add("Mã không được để trống");
                }
                else if (Select(_obj.GetType(), _table, "WHERE upper(Code) = upper(@p0) AND ID <> @p1", value, _obj.ID).Count > 0)
                {
                    // The query excludes this row's own ID, so an update that keeps its code is
                    // not flagged. Example: saving " ab" while another row holds "AB" trims to
                    // "ab", matches because upper("AB") = upper("ab"), and is rejected.
                    _validationErrors.Add(string.Format("Mã [{0}] đã tồn tại trong hệ thống", value));
                }
            }
            // This is also false when errors from an earlier call on the same instance are still
            // in the list.
            return _validationErrors.Count == 0;
        }

        private bool Write(int action, string description, Action write)
        {
            try
            {
                // The audit is written only after the write returns, inside the same try. A
                // PostgresException from either call becomes a message and false; other exception
                // types propagate.
                write();
                Audit.Write(_table, _obj.ID, action, description);
                return true;
            }
            catch (PostgresException ex)
            {
                _validationErrors.Add(ToMessage(ex));
                return false;
            }
        }

        protected static bool Delete(string table, Guid id, ref string msg)
        {
            try
            {
                // The audit row, with action 2, is written only if the delete did not throw.
                ObjectDT.Delete(table, id);
                Audit.Write(table, id, 2, "");
                return true;
            }
            catch (PostgresException ex)
            {
                // On delete, a foreign-key violation means other rows still refer to this one, so
                // it gets its own message. ToMessage's foreign-key text is meant for an insert or
                // update that names a missing row.
                msg = ex.SqlState == PostgresErrorCodes.ForeignKeyViolation ? "Không thể xóa vì dữ liệu đang được sử dụng" : ToMessage(ex);
                return false;
            }
        }

        private static string ToMessage(PostgresException ex)
        {
            // Maps the SQLSTATE to a user message. Any other state falls back to a generic prefix
            // followed by the server's message text.
            switch (ex.SqlState)
            {
                case PostgresErrorCodes.UniqueViolation:
                    return "Dữ liệu đã tồn tại trong hệ thống";
                case PostgresErrorCodes.ForeignKeyViolation:
                    return "Dữ liệu liên quan không tồn tại trong hệ thống";
                default:
                    return "Lỗi dữ liệu: " + ex.MessageText;
            }
        }

        protected static IList<ObjectDTO> Select(Type dtoType, string table, string clause, params object[] args)
        {
            // The clause's placeholders @p0, @p1 and so on take args in order.
            return ObjectDT.Select(dtoType, table, clause, args);
        }

        protected static IList<ObjectDTO> GetList<T>(string table) where T : ObjectDTO
        {
            // Without a Code property no ORDER BY is added, so rows come back in whatever order
            // the database returns.
            return Select(typeof(T), table, typeof(T).GetProperty("Code") != null ? "ORDER BY Code" : "");
        }

        protected static T GetByID<T>(string table, Guid id) where T : ObjectDTO
        {
            return (T)Select(typeof(T), table, "WHERE ID = @p0", id).FirstOrDefault();
        }

        protected static T GetByCode<T>(string table, string code) where T : ObjectDTO
        {
            // Uses the same case-insensitive match as the uniqueness check in Validate. A null
            // code is searched as an empty string.
            return (T)Select(typeof(T), table, "WHERE upper(Code) = upper(@p0)", code ?? "").FirstOrDefault();
        }

        /// <summary>
        /// The row whose code or name is the text, case aside.
        /// </summary>
        protected static T Find<T>(string table, string txt) where T : ObjectDTO
        {
            // @p0 appears twice but binds the single argument. When several rows match by code or
            // name, the one with the lowest Code wins.
            return (T)Select(typeof(T), table, "WHERE upper(Code) = upper(@p0) OR upper(Name) = upper(@p0) ORDER BY Code LIMIT 1", txt ?? "").FirstOrDefault();
        }

        /// <summary>
        /// The rows whose fields contain the filters' texts, case aside; a filter with no text or
        /// naming no field of the DTO is left out.
        /// </summary>
        protected static IList<ObjectDTO> Search<T>(string table, IList<SearchFilter> filters) where T : ObjectDTO
        {
            List<string> where = new List<string>();
            List<object> args = new List<object>();
            // Filters whose Value is null or empty are dropped before any field lookup.
            foreach (SearchFilter f in filters.Where(f => !string.IsNullOrEmpty(f.Value)))
            {
                // Field names match DTO properties regardless of case. Only the matched property's
                // own name enters the SQL text, while the filter value travels as a parameter.
                PropertyInfo p = typeof(T).GetProperty(f.FieldName ?? "", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                // The placeholder number is args.Count read before the value is added, so each @pN
                // lines up with its argument.
                if (p != null)
                {
                    where.Add(string.Format("CAST({0} AS text) ILIKE @p{1}", p.Name, args.Count));
                    // Wrapping the value in % lets ILIKE match it anywhere in the column, ignoring
                    // case. The CAST to text lets non-text columns be searched too.
                    args.Add("%" + f.Value + "%");
                }
            }
            // Example, for a DTO with Code and Name: filters Code="ab", Name="x" and Foo="y" give
            // "WHERE CAST(Code AS text) ILIKE @p0 AND CAST(Name AS text) ILIKE @p1 ORDER BY Code"
            // with "%ab%" and "%x%". With no usable filter, every row is returned.
            return Select(typeof(T), table, (where.Count > 0 ? "WHERE " + string.Join(" AND ", where) : "")
                + (typeof(T).GetProperty("Code") != null ? " ORDER BY Code" : ""), args.ToArray());
        }
    }
}
