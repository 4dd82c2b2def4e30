// Stand-in for IntelNetWMIQuery (see IntelNetWMIQuery.cs): the calls that check and change teams,
// as the teaming driver would. A team holds at most 8 adapters that can be teamed (capability 36)
// and are in no other team; Switch Fault Tolerance takes exactly 2, and the link aggregation modes
// have no primary or secondary adapter. A new team gets the team settings of TeamSettingsTemplate.
using Microsoft.Management.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Intel.PROSet.CommonInterface
{
    public partial class IntelNetWMIQuery
    {
        private const int MaxTeamMembers = 8;

        private const uint Teamable = 36;

        private const uint MessageQuestion = 2;

        private const uint VlansMoveToTeam = 855638173;

        private const uint AlreadyInTeam = 822083601;

        private const string NotSet = "NotSet";

        private const string VlanClass = "IANet_Vlan";

        private const long MaxVlanId = 4094;

        private const int MaxVlans = 64;

        /// <summary>
        /// The team modes: the name shown, the name kept in TeamMode, the number kept in
        /// TeamingMode, and whether the mode uses a primary and secondary adapter.
        /// </summary>
        private static readonly (string Name, string AltString, uint Number, bool Priorities)[] TeamModes =
        {
            ("Adapter Fault Tolerance", "AdapterFaultTolerance", 0, true),
            ("Adaptive Load Balancing", "AdaptiveLoadBalancing", 1, true),
            ("Static Link Aggregation", "StaticLinkAggregation", 2, false),
            ("IEEE 802.3ad Dynamic Link Aggregation", "IEEE802_3adDynamicLinkAggregation", 3, false),
            ("Switch Fault Tolerance", "SwitchFaultTolerance", 4, true)
        };

        private const string TeamSettingsTemplate = @"<settings>
  <IANet_TeamSettingEnum RegistryKeyword=""FailbackEnabled"" DisplayName=""Activation Delay Failback"" RegistryValue=""i64:1"" DefaultValue=""i64:1"" Writable=""bool:true"" DescriptionMap=""str[]:Disabled|Enabled"" PossibleValues=""i64[]:0|1"" />
  <IANet_TeamSettingInt RegistryKeyword=""CheckTime"" DisplayName=""Check Time"" RegistryValue=""i64:1000"" DefaultValue=""i64:1000"" Writable=""bool:true"" min=""i64:100"" max=""i64:10000"" step=""i64:100"" />
  <IANet_TeamSettingString RegistryKeyword=""UserSelectedAddress"" DisplayName=""Locally Administered Address"" RegistryValue="""" DefaultValue="""" Writable=""bool:true"" Pattern=""^([0-9A-Fa-f]{12})?$"" />
  <IANet_TeamSettingEnum RegistryKeyword=""ProbeEnabled"" DisplayName=""Probes"" RegistryValue=""i64:1"" DefaultValue=""i64:1"" Writable=""bool:true"" DescriptionMap=""str[]:Disabled|Enabled"" PossibleValues=""i64[]:0|1"" />
  <IANet_TeamSettingEnum RegistryKeyword=""ProbePacketType"" DisplayName=""Probe Packet Type"" RegistryValue=""i64:0"" DefaultValue=""i64:0"" Writable=""bool:true"" DescriptionMap=""str[]:Broadcast Probes|Multicast Probes"" PossibleValues=""i64[]:0|1"" />
  <IANet_TeamSettingInt RegistryKeyword=""MaxNumProbeRetry"" DisplayName=""Probe Retries"" RegistryValue=""i64:3"" DefaultValue=""i64:3"" Writable=""bool:true"" min=""i64:1"" max=""i64:10"" step=""i64:1"" />
  <IANet_TeamSettingEnum RegistryKeyword=""ConnMonEnabled"" DisplayName=""Connection Monitoring"" RegistryValue=""i64:0"" DefaultValue=""i64:0"" Writable=""bool:true"" DescriptionMap=""str[]:Disabled|Enabled"" PossibleValues=""i64[]:0|1"" />
  <IANet_TeamSettingInt RegistryKeyword=""ConnMonInterval"" DisplayName=""Connection Monitoring Interval"" RegistryValue=""i64:1000"" DefaultValue=""i64:1000"" Writable=""bool:true"" min=""i64:100"" max=""i64:60000"" step=""i64:100"" />
  <IANet_TeamSettingMultiString RegistryKeyword=""ConnMonClients"" DisplayName=""Connection Monitoring Targets"" RegistryValue=""str[]:"" Writable=""bool:true"" />
  <IANet_TeamSettingMultiString RegistryKeyword=""ConnMonClientsDisabled"" DisplayName=""Disabled Connection Monitoring Targets"" RegistryValue=""str[]:"" Writable=""bool:true"" />
</settings>";

        public SortedDictionary<string, TeamMode> GetListOfSupportedTeamModes(CimInstance[] adapters) => new SortedDictionary<string, TeamMode>(
            TeamModes.Where(mode => mode.AltString != "SwitchFaultTolerance" || adapters.Length == 2).ToDictionary(mode => mode.Name, mode => new TeamMode(mode.AltString, mode.Number)));

        public CimMethodResult ValidateNewTeamName(string teamName) => Result(Read(machine =>
            string.IsNullOrWhiteSpace(teamName) ? "Enter a name for the team."
            : machine.Root.Elements(TeamClass).Any(team => string.Equals((string)team.Attribute("Caption"), teamName.Trim(), StringComparison.OrdinalIgnoreCase)) ? $"A team named {teamName} already exists."
            : null));

        public CimMethodResult ValidateNewTeamMode(CimInstance team, string teamModeAltString) =>
            Result(Read(machine => ModeRefusal(Find(machine, team).Elements(MemberClass).Count(), teamModeAltString)));

        public CimMethodResult ValidateMembersOnNewTeam(CimInstance[] adapters) => Result(Read(machine => MembersRefusal(machine, null, adapters, adapters.Length)), Read(machine => HaveVlans(machine, adapters)));

        public CimMethodResult ValidateMembersAndModeOnNewTeam(CimInstance[] adapters, string teamModeAltString) =>
            Result(Read(machine => MembersRefusal(machine, null, adapters, adapters.Length) ?? ModeRefusal(adapters.Length, teamModeAltString)));

        /// <summary>
        /// The adapters the team is to have after the change.
        /// </summary>
        public CimMethodResult ValidateModifyTeamMembers(CimInstance team, CimInstance[] members) => Read(machine =>
        {
            var element = Find(machine, team);
            var added = members.Where(adapter => !element.Elements(MemberClass).Any(member => (string)member.Attribute("DeviceID") == DeviceIdOf(adapter))).ToArray();
            return Result(members.Length == 0 ? "A team needs at least one adapter." : MembersRefusal(machine, element, added, members.Length) ?? ModeRefusal(members.Length, (string)element.Attribute("TeamMode")),
                HaveVlans(machine, added));
        });

        public CimMethodResult ValidateAddTeamMembers(CimInstance team, CimInstance[] adapters) => Read(machine =>
        {
            var element = Find(machine, team);
            // An adapter in a team, this one or another, is warned about; it moves.
            var teamed = adapters.Where(adapter => TeamsOf(Find(machine, adapter)).Any()).ToArray();
            int count = element.Elements(MemberClass).Count() + adapters.Count(adapter => !TeamsOf(Find(machine, adapter)).Contains(element));
            var result = Result(MembersRefusal(machine, element, adapters.Except(teamed).ToArray(), count) ?? ModeRefusal(count, (string)element.Attribute("TeamMode")), HaveVlans(machine, adapters));
            if(teamed.Any())
                AddMessage(result, Message(MessageQuestion, AlreadyInTeam, "The adapter is already in a team."));
            return result;
        });

        public CimMethodResult ValidateTeamPrimaries(CimInstance team, CimInstance primary, CimInstance secondary) => Read(machine =>
        {
            var element = Find(machine, team);
            string primaryName = primary == null ? (string)element.Attribute("PrimaryAdapter") : NameOf(primary);
            return Result(!TeamModes.First(mode => mode.AltString == (string)element.Attribute("TeamMode")).Priorities ? "This team mode has no primary or secondary adapter."
                : new[] { primary, secondary }.Any(adapter => adapter != null && !element.Elements(MemberClass).Any(member => (string)member.Attribute("DeviceID") == DeviceIdOf(adapter))) ? "Only a member of the team can be its primary or secondary adapter."
                : secondary != null && primaryName == NotSet ? "Set a primary adapter before the secondary adapter."
                : secondary != null && NameOf(secondary) == primaryName ? "The primary and the secondary adapter must differ."
                : null);
        });

        /// <summary>
        /// A secondary adapter needs a primary one, so the primary goes only with the secondary.
        /// </summary>
        public CimMethodResult ValidateRemovePriority(CimInstance team, bool primary, bool secondary) => Result(Read(machine =>
            OnMachine(machine, team) is XElement element
                ? (primary && !secondary && (string)element.Attribute("SecondaryAdapter") != NotSet ? "Remove the secondary adapter before the primary adapter." : null)
                : "The team is no longer on this machine."));

        public CimMethodResult ValidateRemoveTeam(CimInstance team) =>
            Result(Read(machine => OnMachine(machine, team) == null ? "The team is no longer on this machine." : null));

        /// <summary>
        /// A new team with the adapters as its members, and the team settings a team starts with.
        /// </summary>
        public CimInstance CreateTeam(CimInstance[] adapters, string teamModeAltString, string teamName)
        {
            string deviceId = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";
            Write(machine =>
            {
                var first = Find(machine, adapters[0]);
                var team = new XElement(TeamClass, new XAttribute("DeviceID", deviceId), new XAttribute("Caption", teamName), new XAttribute("TeamMode", teamModeAltString),
                    new XAttribute("PrimaryAdapter", NotSet), new XAttribute("SecondaryAdapter", NotSet), new XAttribute("BoundToHyperV", "bool:false"), new XAttribute("DeviceStatus", "u16:1"),
                    new XAttribute("DriverVersion", (string)first.Attribute("DriverVersion") ?? ""), new XAttribute("TeamMacAddress", (string)first.Attribute("PermanentAddress") ?? ""),
                    XElement.Parse(TeamSettingsTemplate).Elements());
                machine.Root.Add(team);
                foreach(var adapter in adapters)
                    Join(team, Find(machine, adapter));
            });
            return Read(machine => ToInstance(machine.Root.Elements(TeamClass).First(team => (string)team.Attribute("DeviceID") == deviceId)));
        }

        public void CreateTeamMember(CimInstance team, CimInstance adapter) => Write(machine => Join(Find(machine, team), Find(machine, adapter)));

        /// <summary>
        /// The adapter becomes a member; its VLANs that the team doesn't have move to the team.
        /// </summary>
        private static void Join(XElement team, XElement adapter)
        {
            team.Add(new XElement(MemberClass, new XAttribute("DeviceID", (string)adapter.Attribute("DeviceID"))));
            foreach(var vlan in adapter.Elements("IANet_Vlan").ToList())
            {
                vlan.Remove();
                if(!team.Elements("IANet_Vlan").Any(other => (string)other.Attribute("VLANID") == (string)vlan.Attribute("VLANID")))
                    team.Add(vlan);
            }
        }

        public void RemoveTeamMember(CimInstance adapter) => Write(machine =>
        {
            var element = Find(machine, adapter);
            foreach(var team in TeamsOf(element).ToList())
            {
                ClearPriority(team, NameOf(adapter));
                team.Elements(MemberClass).Where(member => (string)member.Attribute("DeviceID") == DeviceIdOf(adapter)).Remove();
            }
        });

        /// <summary>
        /// Sets the adapters given; an adapter that takes the other role leaves it.
        /// </summary>
        public void SetTeamPrimaries(CimInstance team, CimInstance primary, CimInstance secondary) => Write(machine =>
        {
            var element = Find(machine, team);
            foreach(var (adapter, role, other) in new[] { (primary, "PrimaryAdapter", "SecondaryAdapter"), (secondary, "SecondaryAdapter", "PrimaryAdapter") })
            {
                if(adapter == null)
                    continue;
                if((string)element.Attribute(other) == NameOf(adapter))
                    element.SetAttributeValue(other, NotSet);
                element.SetAttributeValue(role, NameOf(adapter));
            }
        });

        public void RemovePriority(CimInstance adapter) => Write(machine =>
        {
            foreach(var team in TeamsOf(Find(machine, adapter)))
                ClearPriority(team, NameOf(adapter));
        });

        public void RemoveTeam(CimInstance team) => Write(machine => Find(machine, team).Remove());

        /// <summary>
        /// The object that creates VLANs on the adapter or team: it stands for its owner.
        /// </summary>
        public CimInstance GetCreateVLANObject(CimInstance owner)
        {
            var creator = new CimInstance("IANet_VLANService");
            Add(creator, "InstanceID", owner.CimInstanceProperties["InstanceID"].Value);
            return creator;
        }

        /// <summary>
        /// The IDs are one number, a list ("2,5,9") or ranges ("10-20"); 0 alone is the untagged
        /// VLAN, which a list or range can't hold. An adapter or team has at most 64 VLANs.
        /// </summary>
        public CimMethodResult ValidateCreateVLAN(CimInstance vlanCreator, CimInstance owner, string vlanIds, string vlanName) => Read(machine =>
        {
            var taken = Find(machine, owner).Elements(VlanClass).Select(vlan => (long)Parse(vlan.Attribute("VLANNumber").Value)).ToList();
            var ids = VlanIds(vlanIds);
            return Result(ids == null || ids.Count == 0 ? $"\"{vlanIds}\" is not a VLAN ID, a list or a range of them."
                : ids.Where(id => id > MaxVlanId || id == 0 && ids.Count > 1).Select(id => (long?)id).FirstOrDefault() is long outside ? $"VLAN ID {outside} is not between 1 and {MaxVlanId}."
                : taken.Count + ids.Count > MaxVlans ? $"An adapter or team can have at most {MaxVlans} VLANs."
                : ids.Where(taken.Contains).Select(id => (long?)id).FirstOrDefault() is long used ? (used == 0 ? "The adapter already has an untagged VLAN." : $"VLAN {used} already exists.")
                : ids.Count != ids.Distinct().Count() ? "A VLAN ID is given twice."
                : string.IsNullOrWhiteSpace(vlanName) ? "Enter a name for the VLAN."
                : null);
        });

        public IEnumerable<CimInstance> CreateVLANs(CimInstance vlanCreator, string vlanIds, string[] vlanNames) =>
            VlanIds(vlanIds).Select((id, i) => CreateSingleVLAN(vlanCreator, id.ToString(), vlanNames?[i] ?? "VLAN" + id)).ToList();

        public CimInstance CreateSingleVLAN(CimInstance vlanCreator, string vlanId, string vlanName)
        {
            var vlan = new XElement(VlanClass, new XAttribute("DeviceID", "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}"), new XAttribute("VLANID", vlanId),
                new XAttribute("VLANName", vlanName), new XAttribute("VLANNumber", "i64:" + vlanId), new XAttribute("StatusInfoString", "Enabled"), new XAttribute("ConfigManagerErrorCode", "u32:0"));
            Write(machine => Find(machine, vlanCreator).Add(vlan));
            return Read(machine => ToInstance(machine.Root.Descendants(VlanClass).First(other => (string)other.Attribute("DeviceID") == (string)vlan.Attribute("DeviceID"))));
        }

        public CimMethodResult ValidateModifyVLAN(CimInstance vlan, long vlanNumber, string vlanName) => Read(machine =>
        {
            var element = Find(machine, vlan);
            return Result(vlanNumber < 0 || vlanNumber > MaxVlanId ? $"VLAN ID {vlanNumber} is not between 1 and {MaxVlanId}."
                : element.Parent.Elements(VlanClass).Any(other => other != element && (long)Parse(other.Attribute("VLANNumber").Value) == vlanNumber) ? (vlanNumber == 0 ? "The adapter already has an untagged VLAN." : $"VLAN {vlanNumber} already exists.")
                : string.IsNullOrWhiteSpace(vlanName) ? "Enter a name for the VLAN."
                : null);
        });

        /// <summary>
        /// The VLANs, the first of which is given, must all still be on its adapter or team.
        /// </summary>
        public CimMethodResult ValidateRemoveVLANs(CimInstance vlan, string[] vlanIds) => Result(Read(machine =>
        {
            var owner = OnMachine(machine, vlan)?.Parent;
            string gone = vlanIds.FirstOrDefault(id => owner?.Elements(VlanClass).Any(other => (string)other.Attribute("VLANID") == id) != true);
            return gone == null ? null : $"VLAN {gone} is no longer on this machine.";
        }));

        /// <summary>
        /// The IDs of a list of numbers and ranges, or null if it is not one.
        /// </summary>
        private static List<long> VlanIds(string text)
        {
            var ids = new List<long>();
            foreach(var part in (text ?? "").Split(','))
            {
                var bounds = part.Split('-');
                if(bounds.Length > 2 || !bounds.All(bound => long.TryParse(bound.Trim(), out _)))
                    return null;
                long first = long.Parse(bounds[0]), last = long.Parse(bounds[bounds.Length - 1]);
                if(last < first || last - first > MaxVlanId)
                    return null;
                for(long id = first; id <= last; id++)
                    ids.Add(id);
            }
            return ids;
        }

        /// <summary>
        /// Why the adapters can't join the team (null for a new one), which then has count members.
        /// </summary>
        private static string MembersRefusal(XDocument machine, XElement team, CimInstance[] adapters, int count)
        {
            if(count > MaxTeamMembers)
                return $"A team can have at most {MaxTeamMembers} adapters.";
            foreach(var adapter in adapters.Select(adapter => Find(machine, adapter)))
            {
                string name = (string)adapter.Attribute("OriginalDisplayName");
                if(!(Parse((string)adapter.Attribute("Capabilities") ?? "u32[]:") is uint[] capabilities && capabilities.Contains(Teamable)))
                    return $"{name} can't be in a team.";
                if(TeamsOf(adapter).Any(other => other != team))
                    return $"{name} is already in another team.";
            }
            return null;
        }

        private static string ModeRefusal(int count, string teamModeAltString) =>
            !TeamModes.Any(mode => mode.AltString == teamModeAltString) ? $"{teamModeAltString} is not a team mode."
            : teamModeAltString == "SwitchFaultTolerance" && count != 2 ? "A Switch Fault Tolerance team has exactly 2 adapters."
            : null;

        /// <summary>
        /// The question whether the adapters' VLANs move to the team, if any of them has one.
        /// </summary>
        private static CimInstance HaveVlans(XDocument machine, IEnumerable<CimInstance> adapters) =>
            adapters.Any(adapter => Find(machine, adapter).Elements("IANet_Vlan").Any())
                ? Message(MessageYesNoQuestion, VlansMoveToTeam, "The adapters' VLANs can move to the team. Keep them on the team?")
                : null;

        private static void AddMessage(CimMethodResult result, CimInstance message) =>
            result.OutParameters["WarningMessages"].Value = ((CimInstance[])result.OutParameters["WarningMessages"].Value).Concat(new[] { message }).ToArray();

        private static void ClearPriority(XElement team, string adapterName)
        {
            foreach(var role in new[] { "PrimaryAdapter", "SecondaryAdapter" })
                if((string)team.Attribute(role) == adapterName)
                    team.SetAttributeValue(role, NotSet);
        }

        private static string DeviceIdOf(CimInstance adapter) => (string)adapter.CimInstanceProperties["DeviceID"].Value;

        private static string NameOf(CimInstance adapter) => (string)adapter.CimInstanceProperties["OriginalDisplayName"].Value;
    }
}
