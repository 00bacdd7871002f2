// Stand-in for the maker's framework Fenlalio.CommonLibrary (served by no registry): entities and their
// persistence, kept in memory with one table per connection string.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;

using Fenlalio.CommonLibrary.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Fenlalio.CommonLibrary.EntitiesBase
{
    public abstract class BaseEntity
    {
        public long Id { get; set; }

        /// <summary>
        /// Writes the entity as an element named after its type, holding one element for each property that has a value.
        /// </summary>
        public void SerializeToXml(XmlWriter writer)
        {
            writer.WriteStartElement(GetType().Name);
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = property.GetValue(this);
                if (value != null)
                {
                    writer.WriteElementString(property.Name, Convert.ToString(value, CultureInfo.InvariantCulture));
                }
            }
            writer.WriteEndElement();
        }
    }

    public class Repository<T> where T : BaseEntity
    {
        private readonly Dictionary<string, List<T>> tables = new Dictionary<string, List<T>>();

        public Database Database { get; set; } = new SqlDatabase(string.Empty);

        /// <summary>
        /// The rows of the table of the current database.
        /// </summary>
        public IEnumerable<T> Items
        {
            get { return Table; }
        }

        private List<T> Table
        {
            get
            {
                if (!tables.TryGetValue(Database.ConnectionString, out List<T> table))
                {
                    table = new List<T>();
                    tables[Database.ConnectionString] = table;
                }
                return table;
            }
        }

        /// <summary>
        /// Stores each entity, replacing the row with its id; an entity without an id gets the next one.
        /// </summary>
        public void Save(IEnumerable<T> entities)
        {
            List<T> table = Table;
            foreach (T entity in entities)
            {
                if (entity.Id == 0)
                {
                    entity.Id = table.Count == 0 ? 1 : table.Max(row => row.Id) + 1;
                }
                table.RemoveAll(row => row.Id == entity.Id);
                table.Add(entity);
            }
        }

        public T GetById(long id)
        {
            return Table.FirstOrDefault(row => row.Id == id);
        }

        /// <summary>
        /// The rows from startIdx to endIdx (1-based, inclusive) in the given order.
        /// </summary>
        public CustomList<T> Search(Func<T, object> orderBy, int startIdx, int endIdx)
        {
            List<T> rows = Table.OrderBy(orderBy).ToList();
            CustomList<T> page = new CustomList<T>();
            page.AddRange(rows.Skip(startIdx - 1).Take(endIdx - startIdx + 1));
            page.HasMoreEntities = rows.Count > endIdx;
            return page;
        }

        /// <summary>
        /// Runs the work on the database of another connection string, then puts the current one back.
        /// </summary>
        public void RunOn(string connectionString, Action work)
        {
            Database current = Database;
            Database = new SqlDatabase(connectionString);
            try
            {
                work();
            }
            finally
            {
                Database = current;
            }
        }
    }

    /// <summary>
    /// Copies the properties that two types share, as the service adapters do between entities and data contracts.
    /// </summary>
    internal static class EntityMapper
    {
        public static TTarget Map<TTarget>(object source) where TTarget : new()
        {
            if (source == null)
            {
                return default(TTarget);
            }
            TTarget target = new TTarget();
            foreach (PropertyInfo property in typeof(TTarget).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                PropertyInfo sourceProperty = source.GetType().GetProperty(property.Name);
                if (sourceProperty != null && property.CanWrite)
                {
                    property.SetValue(target, sourceProperty.GetValue(source));
                }
            }
            return target;
        }

        public static CustomList<TTarget> MapAll<TTarget>(IEnumerable source, bool hasMoreEntities) where TTarget : new()
        {
            CustomList<TTarget> list = new CustomList<TTarget>();
            foreach (object item in source)
            {
                list.Add(Map<TTarget>(item));
            }
            list.HasMoreEntities = hasMoreEntities;
            return list;
        }
    }
}

namespace Fenlalio.CommonLibrary.EntitiesBase.Helpers
{
    /// <summary>
    /// Billing: a plain stand-in that accepts the call and queues no credit.
    /// </summary>
    public static class EventCreditManagementHelper
    {
        public static void CreditEventAction(object creditParameterization, string companyCode, string userCode, string eventName, string btName, string detail)
        {
        }
    }
}
