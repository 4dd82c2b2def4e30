// Stand-in for IntelNetWMIQuery, the client of the network adapters' management provider
// (WMI namespace root\intelncs2), and so for the adapters and their driver, which can't run here.
// The machine it simulates lives in the XML file that the INTELNET_SIMULATION_FILE environment
// variable names (a sample is stubs/network.xml). Each element is a CIM instance of the class it is
// named after, each attribute a property: "u16:", "u32:", "u64:", "i64:" and "bool:" give the
// value's type, a "[]" after it an array separated by '|', and no prefix a string. Elements inside
// an adapter or team belong to it (its settings, diagnostic tests, VLANs and, for a team, its
// members). Every query reads the file and every change writes it back, so an edit to the file is
// a change made outside the program.
using Microsoft.Management.Infrastructure;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Intel.PROSet.CommonInterface
{
    public partial class IntelNetWMIQuery
    {
        public const string SimulationFileVariable = "INTELNET_SIMULATION_FILE";

        private const string AdapterClass = "IANet_PhysicalEthernetAdapter";

        private const string TeamClass = "IANet_TeamOfAdapters";

        private const string MemberClass = "IANet_TeamMember";

        private const string MemberReferenceClass = "IANet_TeamedMemberAdapter";

        private const string TeamMemberWarning = "u64:4096";

        private static readonly object FileLock = new object();

        /// <summary>
        /// The warnings each filter group of GetAdapterWarnings reports.
        /// </summary>
        private static readonly Dictionary<ulong, ulong> WarningGroups = new Dictionary<ulong, ulong>
        {
            { 0x1, 0x1 | 0x2 | 0x4 | 0x10 },
            { 0x2, 0x200 },
            { 0x4, 0x20 },
            { 0x8, 0x100 },
            { 0x10, 0x400 },
            { 0x20, 0x800 | 0x1000 | 0x8000 },
            { 0x80, 0x10000 | 0x20000 }
        };

        public IntelNetWMIQuery(string wmiNamespace)
        {
            Namespace = wmiNamespace;
        }

        public string Namespace { get; }

        /// <summary>
        /// Nothing stays open between calls, so there is nothing to release.
        /// </summary>
        public void CleanUp() { }

        public List<CimInstance> GetAdapterObjects(bool bRefresh, List<object> filter) =>
            Read(machine => machine.Root.Elements(AdapterClass).Select(ToInstance).ToList());

        public List<CimInstance> GetTeamObjects(bool bRefresh, List<object> filter) =>
            Read(machine => machine.Root.Elements(TeamClass).Select(ToInstance).ToList());

        public CimInstance GetUpdatedObject(CimInstance instance) =>
            Read(machine => ToInstance(Find(machine, instance)));

        /// <summary>
        /// The team-membership links of a team, or of the adapter that is a member.
        /// </summary>
        public CimInstance[] ReferencesQuery(CimInstance instance, string className) => Read(machine =>
        {
            var element = Find(machine, instance);
            var members = element.Name.LocalName == TeamClass
                ? element.Elements(MemberClass)
                : machine.Root.Elements(TeamClass).Elements(MemberClass).Where(member => (string)member.Attribute("DeviceID") == (string)element.Attribute("DeviceID"));
            return members.Select(member =>
            {
                var adapter = AdapterOf(member);
                var (status, text) = adapter == null ? (5u, "Hardware missing")
                    : (uint)Parse((string)adapter.Attribute("ConfigManagerErrorCode") ?? "u32:0") == 22 ? (2u, "Disabled")
                    : (ulong)Parse((string)adapter.Attribute("Speed") ?? "u64:0") == 0 ? (3u, "Link down")
                    : (1u, "Active");
                var reference = new CimInstance(MemberReferenceClass);
                Add(reference, "GroupComponent", $"{TeamClass}.DeviceID=\"{member.Parent.Attribute("DeviceID")?.Value}\"");
                Add(reference, "PartComponent", $"{AdapterClass}.DeviceID=\"{member.Attribute("DeviceID")?.Value}\"");
                Add(reference, "AdapterStatus", status);
                Add(reference, "AdapterStatusString", text);
                return reference;
            }).ToArray();
        });

        /// <summary>
        /// A team's member adapters, or the team an adapter is a member of.
        /// </summary>
        public CimInstance[] AssociationQuery(CimInstance instance, string className) => Read(machine =>
        {
            var element = Find(machine, instance);
            var associated = element.Name.LocalName == TeamClass
                ? element.Elements(MemberClass).Select(AdapterOf).Where(adapter => adapter != null)
                : TeamsOf(element);
            return associated.Where(other => string.Equals(other.Name.LocalName, className, StringComparison.OrdinalIgnoreCase)).Select(ToInstance).ToArray();
        });

        /// <summary>
        /// The settings of the adapter; its status values (IANet_AdapterSettingStatus) are read by
        /// WQLSelectQuery only.
        /// </summary>
        public CimInstance[] GetAdapterSettings(CimInstance adapter) =>
            Children(adapter, "IANet_AdapterSetting").Where(setting => setting.CimSystemProperties.ClassName != "IANet_AdapterSettingStatus").ToArray();

        public CimInstance[] GetTeamSettings(CimInstance team, object filter, object options) => Children(team, "IANet_TeamSetting").ToArray();

        public List<CimInstance> GetDiagnosticTests(CimInstance adapter, int testTypes) => Children(adapter, "IANet_DiagTest").ToList();

        public List<CimInstance> GetVlans(List<CimInstance> owners, object filter = null) =>
            owners.SelectMany(owner => Children(owner, "IANet_Vlan")).ToList();

        /// <summary>
        /// The adapter's warnings in the asked filter groups; being in a team is one of them.
        /// </summary>
        public ulong GetAdapterWarnings(CimInstance adapter, ulong filter) => Read(machine =>
        {
            var element = Find(machine, adapter);
            ulong warnings = (ulong)(Parse((string)element.Attribute("Warnings") ?? "u64:0"))
                | (ulong)(TeamsOf(element).Any() ? Parse(TeamMemberWarning) : 0UL);
            ulong shown = WarningGroups.Where(group => (filter & group.Key) != 0).Aggregate(0UL, (mask, group) => mask | group.Value);
            return warnings & shown;
        });

        /// <summary>
        /// A test's result follows the adapter: the cable test its CableStatus, the connection test
        /// its link (Speed), the hardware test its HardwareStatus.
        /// </summary>
        public IEnumerable<CimInstance> RunDiagnosticTest(CimInstance adapter, CimInstance test) => Read(machine =>
        {
            var element = Find(machine, adapter);
            string category = test.CimInstanceProperties["TestCategoryId"].Value.ToString();
            string problem = category switch
            {
                "2" => (string)element.Attribute("CableStatus") is string cable && cable != "ok" ? "Cable fault: " + cable : null,
                "4" => (ulong)Parse((string)element.Attribute("Speed") ?? "u64:0") == 0 ? "No link" : null,
                _ => (string)element.Attribute("HardwareStatus") is string hardware && hardware != "ok" ? "Hardware fault: " + hardware : null
            };
            var result = new CimInstance("IANet_DiagResult");
            Add(result, "TestName", test.CimInstanceProperties["TestName"].Value);
            Add(result, "ResultType", (ushort)(problem == null ? 1 : 2));
            Add(result, "Result", problem == null ? "Passed" : "Failed");
            Add(result, "ExtendedResult", problem ?? "No problem found");
            return new[] { result };
        });

        /// <summary>
        /// Keeps the adapter's LED blinking for the given seconds; 0 stops it.
        /// </summary>
        public void BlinkLED(CimInstance adapter, int seconds) => Write(machine =>
            Find(machine, adapter).SetAttributeValue("BlinkingUntil", seconds == 0 ? null : DateTime.UtcNow.AddSeconds(seconds).ToString("o")));

        public string WQLWhereFormat(string[] properties, string[] values, string[] operators, string[] joins) =>
            string.Concat(properties.Select((property, i) => (i == 0 ? "" : $" {joins[i - 1]} ") + $"{property} {operators[i]} '{values[i].Replace("'", "\\'")}'"));

        /// <summary>
        /// Instances of the class or of a class named after it, whose properties meet every
        /// "Property = 'value'" of the where clause.
        /// </summary>
        public IEnumerable<CimInstance> WQLSelectQuery(string className, string where, int count)
        {
            var conditions = Regex.Matches(where ?? "", @"(\w+)\s*=\s*'((?:[^'\\]|\\.)*)'").Cast<Match>()
                .Select(match => (Name: match.Groups[1].Value, Value: match.Groups[2].Value.Replace("\\'", "'"))).ToArray();
            return Read(machine => machine.Root.Descendants()
                .Where(element => element.Name.LocalName.StartsWith(className, StringComparison.OrdinalIgnoreCase))
                .Select(ToInstance)
                .Where(instance => conditions.All(condition => instance.CimInstanceProperties[condition.Name]?.Value?.ToString() == condition.Value))
                .ToList());
        }

        /// <summary>
        /// Writes back every property the instance holds that the machine keeps.
        /// </summary>
        public void SetObject(CimInstance instance) => Write(machine =>
        {
            var element = Find(machine, instance);
            foreach(var property in instance.CimInstanceProperties)
            {
                var attribute = element.Attribute(property.Name);
                if(attribute != null && property.Name != "Name" && property.Name != "ExtendedStatus")
                    attribute.Value = Format(Convert(property.Value, Parse(attribute.Value)));
            }
            if(element.Attribute("RegistryValue") != null)
                Applied(element);
            // A VLAN's ID is its number.
            if(element.Name.LocalName == "IANet_Vlan")
                element.SetAttributeValue("VLANID", Parse(element.Attribute("VLANNumber").Value).ToString());
            // The driver runs DCB as soon as it is turned on.
            if((string)element.Attribute("RegistryKeyword") == "DCB" && element.Parent.Elements().FirstOrDefault(setting => (string)setting.Attribute("RegistryKeyword") == "DCB_Status") is XElement status)
            {
                status.SetAttributeValue("RegistryValue", (long)Parse(element.Attribute("RegistryValue").Value) == 0 ? "i64:0" : "i64:1");
                Applied(status);
            }
        });

        /// <summary>
        /// A written setting is in force at once: its current value and the text shown for it
        /// follow.
        /// </summary>
        private static void Applied(XElement setting)
        {
            object value = Parse(setting.Attribute("RegistryValue").Value);
            if(value is Array)
                return;
            int index = Parse((string)setting.Attribute("PossibleValues") ?? "i64[]:") is long[] choices ? Array.IndexOf(choices, value) : -1;
            setting.SetAttributeValue("DisplayValue", index < 0 ? value.ToString() : ((string[])Parse(setting.Attribute("DescriptionMap").Value))[index]);
            if(setting.Attribute("CurrentValue") != null)
                setting.SetAttributeValue("CurrentValue", setting.Attribute("RegistryValue").Value);
        }

        public void RemoveObject(CimInstance instance) => Write(machine => Find(machine, instance).Remove());

        private static CimInstance ToInstance(XElement element)
        {
            var instance = new CimInstance(element.Name.LocalName);
            Add(instance, "InstanceID", KeyOf(element));
            foreach(var attribute in element.Attributes())
                Add(instance, attribute.Name.LocalName, Parse(attribute.Value));
            if(element.Name.LocalName == TeamClass)
            {
                // A team is known by its name; its mode's number follows its mode.
                Add(instance, "Team", (string)element.Attribute("Caption"));
                Add(instance, "TeamingMode", TeamModes.FirstOrDefault(mode => mode.AltString == (string)element.Attribute("TeamMode")).Number);
                Add(instance, "TeamMembers", element.Elements(MemberClass).Select(member => (string)AdapterOf(member)?.Attribute("OriginalDisplayName") ?? "").ToArray());
                Add(instance, "AdapterCount", element.Elements(MemberClass).Count().ToString());
            }
            if(element.Name.LocalName == AdapterClass)
            {
                // A team member is named after its team and carries the teamed bit.
                var team = TeamsOf(element).FirstOrDefault();
                instance.CimInstanceProperties["ExtendedStatus"].Value = (ulong)instance.CimInstanceProperties["ExtendedStatus"].Value & ~1UL | (team == null ? 0UL : 1UL);
                if(team != null)
                    instance.CimInstanceProperties["Name"].Value = $"TEAM: {team.Attribute("Caption")?.Value} - {element.Attribute("OriginalDisplayName")?.Value}";
                AddStatusTexts(instance);
            }
            if(element.Parent?.Attribute("DeviceID") != null && element.Attribute("ParentId") == null)
                Add(instance, "ParentId", element.Parent.Attribute("DeviceID").Value);
            return instance;
        }

        /// <summary>
        /// The texts the driver gives for an adapter's link speed, temperature and Energy
        /// Efficient Ethernet state, where the machine does not set them.
        /// </summary>
        private static void AddStatusTexts(CimInstance adapter)
        {
            ulong speed = (ulong)(adapter.CimInstanceProperties["Speed"]?.Value ?? 0UL);
            string speedText = speed == 0 ? "Not connected" : speed >= 1000000000 ? $"{speed / 1000000000} Gbps" : $"{speed / 1000000} Mbps";
            uint temperature = (uint)(adapter.CimInstanceProperties["Temperature"]?.Value ?? 0u);
            ushort eee = (ushort)(adapter.CimInstanceProperties["EEE"]?.Value ?? (ushort)0);
            foreach(var (name, text) in new[]
            {
                ("SpeedString", speedText),
                ("NegotiatedLinkSpeedString", speedText),
                ("TemperatureString", temperature == 2 ? "Normal" : temperature == 0 ? "Not supported" : temperature == 1 ? "Unavailable" : "Alarm"),
                ("EEEString", eee == 0 ? "Not supported" : eee == 1 ? "Active" : "Inactive")
            })
            {
                if(adapter.CimInstanceProperties[name] == null)
                    Add(adapter, name, text);
            }
        }

        private static void Add(CimInstance instance, string name, object value) =>
            instance.CimInstanceProperties.Add(CimProperty.Create(name, value, CimFlags.None));

        /// <summary>
        /// A device's key is its DeviceID; what belongs to one is keyed under it.
        /// </summary>
        private static string KeyOf(XElement element) =>
            (string)element.Attribute("DeviceID")
            ?? KeyOf(element.Parent) + "/" + element.Name.LocalName + "/"
               + ((string)element.Attribute("RegistryKeyword") ?? (string)element.Attribute("TestName") ?? (string)element.Attribute("VLANID") ?? element.ElementsBeforeSelf().Count().ToString());

        private static XElement Find(XDocument machine, CimInstance instance) =>
            OnMachine(machine, instance) ?? throw new CimException($"{instance} {instance.CimInstanceProperties["InstanceID"]?.Value} is no longer on the machine.");

        private static XElement OnMachine(XDocument machine, CimInstance instance)
        {
            string key = (string)instance?.CimInstanceProperties["InstanceID"]?.Value;
            return machine.Root.Descendants().FirstOrDefault(element => KeyOf(element) == key);
        }

        private IEnumerable<CimInstance> Children(CimInstance owner, string classPrefix) =>
            Read(machine => Find(machine, owner).Elements()
                .Where(element => element.Name.LocalName.StartsWith(classPrefix, StringComparison.OrdinalIgnoreCase))
                .Select(ToInstance).ToList());

        private static XElement AdapterOf(XElement member) =>
            member.Document.Root.Elements(AdapterClass).FirstOrDefault(adapter => (string)adapter.Attribute("DeviceID") == (string)member.Attribute("DeviceID"));

        private static IEnumerable<XElement> TeamsOf(XElement adapter) =>
            adapter.Document.Root.Elements(TeamClass).Where(team => team.Elements(MemberClass).Any(member => (string)member.Attribute("DeviceID") == (string)adapter.Attribute("DeviceID")));

        private static T Read<T>(Func<XDocument, T> query)
        {
            lock(FileLock)
                return query(Load());
        }

        private static void Write(Action<XDocument> change)
        {
            lock(FileLock)
            {
                var machine = Load();
                change(machine);
                machine.Save(FilePath);
            }
        }

        /// <summary>
        /// A file that can't be read, such as one an editor is writing, fails as the provider does.
        /// </summary>
        private static XDocument Load()
        {
            try
            {
                return XDocument.Load(FilePath);
            }
            catch(Exception e) when(!(e is CimException))
            {
                throw new CimException("The management provider can't read the machine: " + e.Message);
            }
        }

        private static string FilePath => Environment.GetEnvironmentVariable(SimulationFileVariable)
            ?? throw new CimException("The management provider is not available.");

        private static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>
        {
            { "u16", typeof(ushort) }, { "u32", typeof(uint) }, { "u64", typeof(ulong) }, { "i64", typeof(long) }, { "bool", typeof(bool) }, { "str", typeof(string) }
        };

        private static object Parse(string text)
        {
            var match = Regex.Match(text, @"^(u16|u32|u64|i64|bool|str)(\[\])?:(.*)$", RegexOptions.Singleline);
            if(!match.Success)
                return text;
            var type = Types[match.Groups[1].Value];
            if(match.Groups[2].Success)
            {
                return TypedArray(type, match.Groups[3].Value.Length == 0 ? new string[0] : match.Groups[3].Value.Split('|'));
            }
            return System.Convert.ChangeType(match.Groups[3].Value, type, CultureInfo.InvariantCulture);
        }

        private static Array TypedArray(Type type, object[] items)
        {
            var array = Array.CreateInstance(type, items.Length);
            for(int i = 0; i < items.Length; i++)
                array.SetValue(System.Convert.ChangeType(items[i], type, CultureInfo.InvariantCulture), i);
            return array;
        }

        private static string Format(object value)
        {
            string prefix = Types.FirstOrDefault(type => type.Value == (value is Array a ? a.GetType().GetElementType() : value?.GetType())).Key;
            if(value is Array array)
                return prefix + "[]:" + string.Join("|", array.Cast<object>().Select(item => System.Convert.ToString(item, CultureInfo.InvariantCulture)));
            string text = System.Convert.ToString(value, CultureInfo.InvariantCulture);
            return prefix == null || prefix == "str" ? text : prefix + ":" + text;
        }

        /// <summary>
        /// A written value takes the type the machine keeps the property in.
        /// </summary>
        private static object Convert(object value, object stored)
        {
            if(value == null || stored == null || value.GetType() == stored.GetType())
                return value;
            if(stored is Array storedArray)
                return TypedArray(storedArray.GetType().GetElementType(), ((Array)value).Cast<object>().ToArray());
            return System.Convert.ChangeType(value, stored.GetType(), CultureInfo.InvariantCulture);
        }
    }
}
