/*
 * Holds the wizard's last page, with two drop-down lists of adapter names for the new team's
 * primary and secondary adapters. The wizard passes itself and the PROSet object in through the
 * two setters before any other method runs. CheckApplyTeamPriorities decides whether to go on.
 * CreateTeam builds the team from the earlier pages' data, and ApplyTeamPriorities must come after
 * it because it works on the team that CreateTeam stores. Names chosen here are matched back to
 * step 1's member adapters by their OriginalDisplayName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Intel.PROSet.CommonInterface;
using Microsoft.Management.Infrastructure;

namespace Intel.Network
{
    /// <summary>
    /// The team wizard's third step: the new team's primary and secondary adapters. Finish creates
    /// the team from step 1's members and step 2's name and mode, then sets the adapters chosen
    /// here.
    /// </summary>
    public class TWStep3Panel : UserControl
    {
        /// <summary>
        /// Its Text is either an adapter display name or the none-selected text, and
        /// CheckApplyTeamPriorities and ApplyTeamPriorities both read it.
        /// </summary>
        public ComboBox PrimaryAdapterCombobox;

        public ComboBox SecondaryAdapterCombobox;

        private PROSet m_PROSet;

        private TeamWizard m_TeamWizard;

        /// <summary>
        /// Stays null until CreateTeam runs; ApplyTeamPriorities validates and sets the primaries
        /// on this instance.
        /// </summary>
        private CimInstance m_NewTeam;

        public TWStep3Panel()
        {
            InitializeComponent();
            PROSet.ModifyControlLabel(DescriptionLabel, OutputMessages.ACUTWStep3Desc);
            PROSet.ModifyControlLabel(PrimaryLabel, OutputMessages.ACUPrimaryAdapterLabel);
            PROSet.ModifyControlLabel(SecondaryLabel, OutputMessages.ACUSecondaryAdapterLabel);
        }

        public void SetTeamWizard(TeamWizard teamWizard)
        {
            m_TeamWizard = teamWizard;
        }

        public void SetPROSet(PROSet proset)
        {
            m_PROSet = proset;
        }

        /// <summary>
        /// A secondary adapter needs a primary one, and the two must differ; otherwise the wizard
        /// stays on this step.
        /// </summary>
        public bool CheckApplyTeamPriorities()
        {
            string primary = PrimaryAdapterCombobox.Text;
            string secondary = SecondaryAdapterCombobox.Text;
            // Traced cases: primary "A" with secondary "A" fails, and primary none with secondary
            // "B" fails. Secondary none passes whatever the primary is.
            if (!secondary.Equals(OutputMessages.ACUNoneSelectedText) && (primary.Equals(OutputMessages.ACUNoneSelectedText) || primary.Equals(secondary)))
            {
                MessageBox.Show(this, OutputMessages.ACUTeamPrimarySetError, OutputMessages.ACUNewTeamWizard, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Turns the wizard back on before returning false, so the user can change the
                // selection.
                PROSet.SetControlEnabled(m_TeamWizard, true);
                return false;
            }
            return true;
        }

        public void CreateTeam()
        {
            // Step 1's member list is passed as an array. The mode's alternate string and the name
            // come from step 2.
            m_NewTeam = m_PROSet.m_IntelNetQueryObject.CreateTeam(m_TeamWizard.WizardStep1Panel.m_MemberAdapterList.ToArray(),
                m_TeamWizard.WizardStep2Panel.m_TeamModeAltString, m_TeamWizard.WizardStep2Panel.m_TeamName);
        }

        /// <summary>
        /// Sets the chosen adapters on the new team, after the provider has checked them; nothing is
        /// done when none is chosen.
        /// </summary>
        public void ApplyTeamPriorities()
        {
            // Find returns null when no member's OriginalDisplayName equals the text, so a
            // selection that matches no member becomes null.
            CimInstance primary = m_TeamWizard.WizardStep1Panel.m_MemberAdapterList.Find(x => x.CimInstanceProperties["OriginalDisplayName"].Value.ToString().Equals(PrimaryAdapterCombobox.Text));
            CimInstance secondary = m_TeamWizard.WizardStep1Panel.m_MemberAdapterList.Find(x => x.CimInstanceProperties["OriginalDisplayName"].Value.ToString().Equals(SecondaryAdapterCombobox.Text));
            // Returns only when both are null. If just one is null, that null is passed on to
            // validation and setting.
            if (primary == null && secondary == null)
            {
                return;
            }
            try
            {
                CimMethodResult result = m_PROSet.m_IntelNetQueryObject.ValidateTeamPrimaries(m_NewTeam, primary, secondary);
                // The provider's result decides bContinue; when it is false, nothing is set.
                m_PROSet.ProcessErrorMessages(result, OutputMessages.ACUNewTeamWizard, out bool bContinue, out bool bRebootRequired);
                if (bContinue)
                {
                    m_PROSet.m_IntelNetQueryObject.SetTeamPrimaries(m_NewTeam, primary, secondary);
                    // Uses OR so that a reboot need recorded earlier by the wizard is kept.
                    m_TeamWizard.m_bRebootRequired |= bRebootRequired;
                }
            }
            catch
            {
                // Any exception from validating or setting ends up here; it is logged and the same
                // error message as the check is shown.
                new TraceObj().Error("Error occured setting the new team's primary and secondary adapters");
                MessageBox.Show(this, OutputMessages.ACUTeamPrimarySetError, OutputMessages.ACUNewTeamWizard, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs whether or not an exception occurred, but not after the early return above,
                // which happens before the try.
                m_PROSet.m_IntelNetQueryObject.CleanUp();
            }
        }

        private void AdapterCombobox_DropDown(object sender, EventArgs e)
        {
            // Both combo boxes share this handler, and sender tells which one to widen.
            m_PROSet.ResetComboboxDropDownWidth(sender);
        }

        /// <summary>
        /// With DropDownList style, the combo boxes' Text can only be one of the listed items.
        /// </summary>
        private void InitializeComponent()
        {
            Step3Panel = new Panel();
            DescriptionLabel = new Label();
            PrimaryLabel = new Label();
            SecondaryLabel = new Label();
            PrimaryAdapterCombobox = new ComboBox();
            SecondaryAdapterCombobox = new ComboBox();
            Step3Panel.SuspendLayout();
            SuspendLayout();
            Step3Panel.BackColor = Color.White;
            Step3Panel.Controls.Add(DescriptionLabel);
            Step3Panel.Controls.Add(PrimaryLabel);
            Step3Panel.Controls.Add(PrimaryAdapterCombobox);
            Step3Panel.Controls.Add(SecondaryLabel);
            Step3Panel.Controls.Add(SecondaryAdapterCombobox);
            Step3Panel.Dock = DockStyle.Left;
            Step3Panel.Font = new Font("Intel Clear", 8.249999F);
            Step3Panel.Name = "Step3Panel";
            Step3Panel.Size = new Size(600, 341);
            DescriptionLabel.AutoSize = true;
            DescriptionLabel.Font = new Font("Intel Clear", 12F, FontStyle.Bold);
            DescriptionLabel.ForeColor = SystemColors.ControlDarkDark;
            DescriptionLabel.Location = new Point(12, 20);
            DescriptionLabel.Name = "DescriptionLabel";
            PrimaryLabel.AutoSize = true;
            PrimaryLabel.Font = new Font("Intel Clear", 11.25F);
            PrimaryLabel.Location = new Point(22, 60);
            PrimaryLabel.Name = "PrimaryLabel";
            PrimaryAdapterCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            PrimaryAdapterCombobox.Font = new Font("Intel Clear", 11.25F);
            PrimaryAdapterCombobox.Location = new Point(26, 88);
            PrimaryAdapterCombobox.Name = "PrimaryAdapterCombobox";
            PrimaryAdapterCombobox.Size = new Size(420, 29);
            PrimaryAdapterCombobox.DropDown += AdapterCombobox_DropDown;
            SecondaryLabel.AutoSize = true;
            SecondaryLabel.Font = new Font("Intel Clear", 11.25F);
            SecondaryLabel.Location = new Point(22, 135);
            SecondaryLabel.Name = "SecondaryLabel";
            SecondaryAdapterCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            SecondaryAdapterCombobox.Font = new Font("Intel Clear", 11.25F);
            SecondaryAdapterCombobox.Location = new Point(26, 163);
            SecondaryAdapterCombobox.Name = "SecondaryAdapterCombobox";
            SecondaryAdapterCombobox.Size = new Size(420, 29);
            SecondaryAdapterCombobox.DropDown += AdapterCombobox_DropDown;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(Step3Panel);
            Name = "TWStep3Panel";
            Size = new Size(600, 341);
            Step3Panel.ResumeLayout(false);
            Step3Panel.PerformLayout();
            ResumeLayout(false);
        }

        private Panel Step3Panel;
        private Label DescriptionLabel;
        private Label PrimaryLabel;
        private Label SecondaryLabel;
    }
}
