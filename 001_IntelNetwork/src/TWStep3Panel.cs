using System;
using System.Drawing;
using System.Windows.Forms;

namespace Intel.Network
{
    /// <summary>
    /// The team wizard's third step: the new team's primary and secondary adapters.
    /// </summary>
    public class TWStep3Panel : UserControl
    {
        public ComboBox PrimaryAdapterCombobox;

        public ComboBox SecondaryAdapterCombobox;

        private PROSet m_PROSet;

        private TeamWizard m_TeamWizard;

        public TWStep3Panel()
        {
            InitializeComponent();
        }

        public void SetTeamWizard(TeamWizard teamWizard)
        {
            m_TeamWizard = teamWizard;
        }

        public void SetPROSet(PROSet proset)
        {
            m_PROSet = proset;
        }

        public bool CheckApplyTeamPriorities() => throw new NotImplementedException();

        public void CreateTeam() => throw new NotImplementedException();

        public void ApplyTeamPriorities() => throw new NotImplementedException();

        private void InitializeComponent()
        {
            PrimaryAdapterCombobox = new ComboBox();
            SecondaryAdapterCombobox = new ComboBox();
            SuspendLayout();
            PrimaryAdapterCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            PrimaryAdapterCombobox.Location = new Point(20, 60);
            PrimaryAdapterCombobox.Name = "PrimaryAdapterCombobox";
            PrimaryAdapterCombobox.Size = new Size(400, 24);
            SecondaryAdapterCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            SecondaryAdapterCombobox.Location = new Point(20, 130);
            SecondaryAdapterCombobox.Name = "SecondaryAdapterCombobox";
            SecondaryAdapterCombobox.Size = new Size(400, 24);
            Controls.Add(PrimaryAdapterCombobox);
            Controls.Add(SecondaryAdapterCombobox);
            Name = "TWStep3Panel";
            Size = new Size(597, 491);
            ResumeLayout(false);
        }
    }
}
