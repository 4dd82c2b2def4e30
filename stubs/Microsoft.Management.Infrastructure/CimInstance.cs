// Stand-in for the data classes of Microsoft.Management.Infrastructure, the CIM (WMI) client
// library. The served package can't run here (for net48 it only calls Windows' native MI library),
// so these classes hold instances, properties and method results as plain data; the management
// provider stand-in (stubs/IntelNetWMIQuery) fills them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Management.Infrastructure
{
    public class CimInstance : IDisposable
    {
        public CimInstance(string className)
        {
            CimSystemProperties = new CimSystemProperties(className);
        }

        /// <summary>
        /// A copy whose properties can change without touching the original's.
        /// </summary>
        public CimInstance(CimInstance cimInstanceToClone) : this(cimInstanceToClone.CimSystemProperties.ClassName)
        {
            foreach(var property in cimInstanceToClone.CimInstanceProperties)
                CimInstanceProperties.Add(CimProperty.Create(property.Name, property.Value is Array array ? array.Clone() : property.Value, property.Flags));
        }

        public CimKeyedCollection<CimProperty> CimInstanceProperties { get; } = new CimKeyedCollection<CimProperty>();

        public CimSystemProperties CimSystemProperties { get; }

        public void Dispose() { }

        public override string ToString() => CimSystemProperties.ClassName;
    }

    public class CimSystemProperties
    {
        internal CimSystemProperties(string className)
        {
            ClassName = className;
        }

        public string ClassName { get; }
    }

    [Flags]
    public enum CimFlags : long { None = 0, Key = 0x10, ReadOnly = 0x200000 }

    public class CimProperty
    {
        private CimProperty() { }

        public string Name { get; private set; }

        public object Value { get; set; }

        public CimFlags Flags { get; private set; }

        public static CimProperty Create(string name, object value, CimFlags flags) =>
            new CimProperty { Name = name, Value = value, Flags = flags };
    }

    public class CimMethodParameter
    {
        private CimMethodParameter() { }

        public string Name { get; private set; }

        public object Value { get; set; }

        public static CimMethodParameter Create(string name, object value, CimFlags flags) =>
            new CimMethodParameter { Name = name, Value = value };
    }

    /// <summary>
    /// Items by their case-insensitive name; a name that is not there gives null.
    /// </summary>
    public class CimKeyedCollection<T> : IEnumerable<T>
    {
        private readonly List<T> items = new List<T>();

        public int Count => items.Count;

        public T this[string itemName] => items.FirstOrDefault(item => string.Equals(NameOf(item), itemName, StringComparison.OrdinalIgnoreCase));

        public void Add(T item) => items.Add(item);

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private static string NameOf(T item) => item is CimProperty property ? property.Name : (item as CimMethodParameter)?.Name;
    }

    public class CimMethodResult
    {
        public CimMethodResult(object returnValue)
        {
            ReturnValue = CimMethodParameter.Create("ReturnValue", returnValue, CimFlags.None);
        }

        public CimMethodParameter ReturnValue { get; }

        public CimKeyedCollection<CimMethodParameter> OutParameters { get; } = new CimKeyedCollection<CimMethodParameter>();
    }

    /// <summary>
    /// A CIM operation that failed.
    /// </summary>
    public class CimException : Exception
    {
        public CimException(string message) : base(message) { }
    }
}
