// Stand-in for IntelNetWMIQuery (see IntelNetWMIQuery.cs): the calls that change teams and VLANs.
using Microsoft.Management.Infrastructure;
using System;
using System.Collections.Generic;

namespace Intel.PROSet.CommonInterface
{
    public partial class IntelNetWMIQuery
    {
        public SortedDictionary<string, TeamMode> GetListOfSupportedTeamModes(CimInstance[] adapters) => throw new NotImplementedException();

        public CimMethodResult ValidateNewTeamName(string teamName) => throw new NotImplementedException();

        public CimMethodResult ValidateNewTeamMode(CimInstance team, string teamModeAltString) => throw new NotImplementedException();

        public CimMethodResult ValidateMembersOnNewTeam(CimInstance[] adapters) => throw new NotImplementedException();

        public CimMethodResult ValidateMembersAndModeOnNewTeam(CimInstance[] adapters, string teamModeAltString) => throw new NotImplementedException();

        public CimMethodResult ValidateModifyTeamMembers(CimInstance team, CimInstance[] members) => throw new NotImplementedException();

        public CimMethodResult ValidateAddTeamMembers(CimInstance team, CimInstance[] adapters) => throw new NotImplementedException();

        public CimMethodResult ValidateTeamPrimaries(CimInstance team, CimInstance primary, CimInstance secondary) => throw new NotImplementedException();

        public CimMethodResult ValidateRemovePriority(CimInstance team, bool primary, bool secondary) => throw new NotImplementedException();

        public CimMethodResult ValidateRemoveTeam(CimInstance team) => throw new NotImplementedException();

        public void CreateTeamMember(CimInstance team, CimInstance adapter) => throw new NotImplementedException();

        public void RemoveTeamMember(CimInstance adapter) => throw new NotImplementedException();

        public void SetTeamPrimaries(CimInstance team, CimInstance primary, CimInstance secondary) => throw new NotImplementedException();

        public void RemovePriority(CimInstance adapter) => throw new NotImplementedException();

        public void RemoveTeam(CimInstance team) => throw new NotImplementedException();

        public CimInstance GetCreateVLANObject(CimInstance owner) => throw new NotImplementedException();

        public CimMethodResult ValidateCreateVLAN(CimInstance vlanCreator, CimInstance owner, string vlanIds, string vlanName) => throw new NotImplementedException();

        public IEnumerable<CimInstance> CreateVLANs(CimInstance vlanCreator, string vlanIds, string[] vlanNames) => throw new NotImplementedException();

        public CimInstance CreateSingleVLAN(CimInstance vlanCreator, string vlanId, string vlanName) => throw new NotImplementedException();

        public CimMethodResult ValidateModifyVLAN(CimInstance vlan, long vlanNumber, string vlanName) => throw new NotImplementedException();

        public CimMethodResult ValidateRemoveVLANs(CimInstance vlan, string[] vlanIds) => throw new NotImplementedException();
    }
}
