/*
 * Runs a three-step wizard that builds an adapter team: step 1 picks member adapters, step 2 sets
 * the team name and mode, and step 3 sets primary and secondary adapters before the team is
 * created. NextButton_Click and BackButton_Click switch on m_CurrentStep, show one step panel at a
 * time through the Step1Click, Step2Click and Step3Click methods, and restyle the header strip.
 * Values are cached when a step is left, and the next Next compares against them so validation and
 * rebuilding run again only when something changed. SetPROSet must be called before the final
 * Next, since finishing calls through m_PROSet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Intel.Network
{
	public class TeamWizard : Form
	{
		/// <summary>
		/// Set by SetPROSet, which also hands it to all three step panels.
		/// </summary>
		private PROSet m_PROSet;

		private Teaming m_teamingPanel;

		private TWStep1Panel m_twStep2Panel;

		/// <summary>
		/// When true at finish, the machine is restarted after the team and its priorities are
		/// applied.
		/// </summary>
		public bool m_bRebootRequired;

		/// <summary>
		/// Filled by CacheTeamNameAndModeValues. In this class it is compared only after step 3 has
		/// been opened, and the first move to step 3 always caches it, so the comparison never sees
		/// null.
		/// </summary>
		private string m_TeamName;

		/// <summary>
		/// Cached and compared under the same rules as m_TeamName.
		/// </summary>
		public string m_TypeComboboxValue;

		/// <summary>
		/// Cached with m_SecondaryAdapterValue on Back from step 3, so ResetPrimaryAndSecondary can
		/// restore the choices when step 1 rebuilds the step-3 combo boxes.
		/// </summary>
		private string m_PrimaryAdapterValue;

		private string m_SecondaryAdapterValue;

		/// <summary>
		/// Holds 1, 2 or 3 and is set only by the StepNClick methods. Next and Back branch on it.
		/// </summary>
		private int m_CurrentStep = 1;

		public bool m_bFirstTimeOpeningStep1 = true;

		/// <summary>
		/// While true, Next from step 1 always validates the members, and Step2Click disables Next.
		/// </summary>
		public bool m_bFirstTimeOpeningStep2 = true;

		/// <summary>
		/// While true, Next from step 2 validates both mode and name, and the step-3 combo boxes
		/// default to the none-selected entry.
		/// </summary>
		public bool m_bFirstTimeOpeningStep3 = true;

		/// <summary>
		/// Starts true. It is set when step 1 re-caches its members or when Back from step 2 finds
		/// an edited name or mode, which forces step 2 to validate again. It is cleared only after
		/// both step-2 checks pass.
		/// </summary>
		private bool m_bMembersChanged = true;

		/// <summary>
		/// SelectPanel and UnselectPanel apply these font and color pairs. The two subheading fonts
		/// are identical, so a subheading changes only in color.
		/// </summary>
		private Font SelectedHeadingFont = new Font("Intel Clear", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);

		private Font UnselectedHeadingFont = new Font("Intel Clear", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);

		private Font SelectedSubheadingFont = new Font("Intel Clear", 8.999999f, FontStyle.Italic, GraphicsUnit.Point, 0);

		private Font UnselectedSubheadingFont = new Font("Intel Clear", 8.999999f, FontStyle.Italic, GraphicsUnit.Point, 0);

		private Color SelectedFontColor = Color.White;

		private Color UnselectedFontColor = Color.FromArgb(187, 187, 187);

		private Color SelectedPanelBackgroundColor = Color.FromArgb(0, 174, 239);

		private Color UnselectedPanelBackgroundColor = Color.FromArgb(243, 243, 243);

		private IContainer components;

		private Panel Step1Header;

		private Panel BottomHorizontalBorder1;

		private Label Step1Label;

		private Label Step1SubLabel;

		private Panel Step2Header;

		private Label Step2Label;

		private Label Step2SubLabel;

		private Panel Step3Header;

		private Label Step3Label;

		private Label Step3SubLabel;

		private Panel VerticalBorder1;

		private Panel TopHorizontalBorder1;

		private Panel TopHorizontalBorder2;

		private Panel TopHorizontalBorder3;

		public Panel ButtonsPanel;

		private Panel TeamWizardBodyPanel;

		public TWStep2Panel WizardStep2Panel;

		public TWStep1Panel WizardStep1Panel;

		public TWStep3Panel WizardStep3Panel;

		private Panel BottomHorizontalBorder2;

		private Panel VerticalBorder3;

		private Panel BottomHorizontalBorder3;

		private Release_Manager.IntelButton BackButton;

		private Release_Manager.IntelButton TeamWizardCancelButton;

		private Panel VerticalBorder2;

		public Release_Manager.IntelButton NextButton;

		public WebBrowser TeamWzdHelpWebBrowser;

		private Panel BottomHorizontalPanelBorder;

		/// <summary>
		/// Localizes every caption and gives each step panel a reference back to this wizard. The
		/// teaming argument is only stored.
		/// </summary>
		public TeamWizard(Teaming teaming)
		{
			InitializeComponent();
			PROSet.SetControlText(this, OutputMessages.ACUTWTitle);
			PROSet.ModifyControlLabel(Step1Label, OutputMessages.ACUStep1);
			PROSet.ModifyControlLabel(Step1SubLabel, OutputMessages.ACUStep1TabDesc);
			PROSet.ModifyControlLabel(Step2Label, OutputMessages.ACUStep2);
			PROSet.ModifyControlLabel(Step2SubLabel, OutputMessages.ACUStep2TabDesc);
			PROSet.ModifyControlLabel(Step3Label, OutputMessages.ACUStep3);
			PROSet.ModifyControlLabel(Step3SubLabel, OutputMessages.ACUStep3TabDesc);
			PROSet.SetControlText(BackButton, OutputMessages.ACUBack);
			PROSet.SetControlText(NextButton, OutputMessages.ACUNext);
			PROSet.SetControlText(TeamWizardCancelButton, OutputMessages.ACUCancel);
			// Runs after localization, because translated text can wrap and change the label
			// heights.
			AdjustStepSubLabel(Step1SubLabel);
			AdjustStepSubLabel(Step2SubLabel);
			AdjustStepSubLabel(Step3SubLabel);
			WizardStep1Panel.SetTeamWizard(this);
			WizardStep2Panel.SetTeamWizard(this);
			WizardStep3Panel.SetTeamWizard(this);
			m_teamingPanel = teaming;
		}

		/// <summary>
		/// The sub labels auto-size with a maximum width of 185, so long text wraps onto more lines
		/// and the label grows taller than 18. A wrapped label at Y 36 moves up to Y 33.
		/// </summary>
		private void AdjustStepSubLabel(Label StepSubLabel)
		{
			int singleLineHeight = 18;
            if (StepSubLabel.Height > singleLineHeight)
			{
				StepSubLabel.Location = new Point(StepSubLabel.Location.X, StepSubLabel.Location.Y - 3);
			}
		}

		public void SetStep2Panel(TWStep1Panel Step2)
		{
			m_twStep2Panel = Step2;
		}

		public void SetPROSet(PROSet proset)
		{
			m_PROSet = proset;
			WizardStep1Panel.SetPROSet(m_PROSet);
			WizardStep2Panel.SetPROSet(m_PROSet);
			WizardStep3Panel.SetPROSet(m_PROSet);
		}

		/// <summary>
		/// The wizard opens on step 1, which has nothing before it.
		/// </summary>
		private void TeamWizard_Load(object sender, EventArgs e)
		{
			PROSet.SetControlEnabled(BackButton, false);
		}

		/// <summary>
		/// Shows only the step 1 panel, highlights its header and points the help browser at the
		/// step 1 entry in Help.m_Help.
		/// </summary>
		private void Step1Click()
		{
			m_CurrentStep = 1;
			m_bFirstTimeOpeningStep1 = false;
			PROSet.SetControlVisible(WizardStep3Panel, false);
			PROSet.SetControlVisible(WizardStep2Panel, false);
			PROSet.SetControlVisible(WizardStep1Panel, true);
			SelectPanel(Step1Header, Step1Label, Step1SubLabel);
			UnselectPanel(Step2Header, Step2Label, Step2SubLabel);
			UnselectPanel(Step3Header, Step3Label, Step3SubLabel);
			TeamWzdHelpWebBrowser.Url = new Uri(Help.m_Help["TeamWizardStep1"]);
		}

		private void Step2Click()
		{
			m_CurrentStep = 2;
            // Next is disabled on the first visit or whenever the name box is empty. When
            // returning from step 3 with a name present, Next keeps its current state.
            if (m_bFirstTimeOpeningStep2 || (!m_bFirstTimeOpeningStep2 && WizardStep2Panel.TeamNameTextbox.Text.Equals("")))
			{
				PROSet.SetControlEnabled(NextButton, false);
			}
			m_bFirstTimeOpeningStep2 = false;
			PROSet.SetControlEnabled(BackButton, true);
			PROSet.SetControlVisible(WizardStep1Panel, false);
			PROSet.SetControlVisible(WizardStep3Panel, false);
			PROSet.SetControlVisible(WizardStep2Panel, true);
			SelectPanel(Step2Header, Step2Label, Step2SubLabel);
			UnselectPanel(Step1Header, Step1Label, Step1SubLabel);
			UnselectPanel(Step3Header, Step3Label, Step3SubLabel);
			TeamWzdHelpWebBrowser.Url = new Uri(Help.m_Help["TeamWizardStep2"]);
		}

		private void Step3Click()
		{
			m_CurrentStep = 3;
			m_bFirstTimeOpeningStep3 = false;
			// Step 3 turns Next into Finish. Back from step 3 restores the Next caption.
			PROSet.SetControlText(NextButton, OutputMessages.ACUFinish);
			PROSet.SetControlVisible(WizardStep2Panel, false);
			PROSet.SetControlVisible(WizardStep1Panel, false);
			PROSet.SetControlVisible(WizardStep3Panel, true);
			SelectPanel(Step3Header, Step3Label, Step3SubLabel);
			UnselectPanel(Step2Header, Step2Label, Step2SubLabel);
			UnselectPanel(Step1Header, Step1Label, Step1SubLabel);
			TeamWzdHelpWebBrowser.Url = new Uri(Help.m_Help["TeamWizardStep3"]);
		}

		private void SelectPanel(Panel StepPanel, Label StepLabel, Label StepSubLabel)
		{
			PROSet.SetControlBackColor(StepPanel, SelectedPanelBackgroundColor);
			PROSet.SetControlForeColor(StepLabel, SelectedFontColor);
			PROSet.SetControlForeColor(StepSubLabel, SelectedFontColor);
			PROSet.SetControlFont(StepLabel, SelectedHeadingFont);
			PROSet.SetControlFont(StepSubLabel, SelectedSubheadingFont);
		}

		private void UnselectPanel(Panel StepPanel, Label StepLabel, Label StepSubLabel)
		{
			PROSet.SetControlBackColor(StepPanel, UnselectedPanelBackgroundColor);
			PROSet.SetControlForeColor(StepLabel, UnselectedFontColor);
			PROSet.SetControlForeColor(StepSubLabel, UnselectedFontColor);
			PROSet.SetControlFont(StepLabel, UnselectedHeadingFont);
			PROSet.SetControlFont(StepSubLabel, UnselectedSubheadingFont);
		}

		/// <summary>
		/// Steps 1 and 2 run with the form disabled and a wait cursor, and always re-enable the
		/// form afterwards. Any other step is the Finish action.
		/// </summary>
		private void NextButton_Click(object sender, EventArgs e)
		{
			if (m_CurrentStep == 1)
			{
				Cursor = Cursors.WaitCursor;
				PROSet.SetControlEnabled(this, false);
				// This reduces to: on the first visit to step 2, or if the member selection
				// differs from the cache. If validation fails, the wizard stays on step 1.
				if ((!m_bFirstTimeOpeningStep2 && !WizardStep1Panel.SelectedTeamMembersUnchanged()) || m_bFirstTimeOpeningStep2)
				{
					if (WizardStep1Panel.ValidateTeamMembersModeUnknown())
					{
						WizardStep1Panel.CacheSelectedTeamMembers();
						WizardStep2Panel.InitializeTeamModes();
						// Rebuilds the step-3 combo boxes from the new member list. The flag that
						// follows makes step 2 re-validate the mode against the new members.
						UpdatingPrioritiesForStep3();
						m_bMembersChanged = true;
						Step2Click();
					}
				}
				else
				{
					Step2Click();
				}
				PROSet.SetControlEnabled(this, true);
				Cursor = Cursors.Default;
				return;
			}
			if (m_CurrentStep == 2)
			{
				Cursor = Cursors.WaitCursor;
				PROSet.SetControlEnabled(this, false);
				// The validation block runs on the first visit to step 3, or when the members,
				// mode or name changed since the cache. For example, after visiting step 3,
				// returning and editing only the name validates the name and skips the member and
				// mode check.
				if ((!m_bFirstTimeOpeningStep3 && (m_bMembersChanged || !TeamModeValueUnchanged())) || (!m_bFirstTimeOpeningStep3 && !TeamNameValueUnchanged()) || m_bFirstTimeOpeningStep3)
				{
					bool bValid = true;
					if ((!m_bFirstTimeOpeningStep3 && (m_bMembersChanged || !TeamModeValueUnchanged())) || m_bFirstTimeOpeningStep3)
					{
						if (!WizardStep2Panel.ValidateTeamMembersAndMode())
						{
							bValid = false;
						}
					}
					if ((!m_bFirstTimeOpeningStep3 && (m_bMembersChanged || !TeamNameValueUnchanged())) || m_bFirstTimeOpeningStep3)
					{
						if (!WizardStep2Panel.ValidateTeamName())
						{
							bValid = false;
						}
					}
					if (bValid)
					{
						// Caching and clearing the flag happen only when both checks pass. On a
						// failure the wizard stays on step 2 with the flag unchanged, so the next
						// attempt checks again.
						CacheTeamNameAndModeValues();
						m_bMembersChanged = false;
						Step3Click();
					}
				}
				else
				{
					Step3Click();
				}
				PROSet.SetControlEnabled(this, true);
				Cursor = Cursors.Default;
				return;
			}
			// bTeamCreated is set only after the team is created and Close has been called. The finally
			// block then leaves the closed form disabled, while any failure re-enables it so the
			// user can retry.
			bool bTeamCreated = false;
			PROSet.SetControlEnabled(this, false);
			if (WizardStep3Panel.CheckApplyTeamPriorities())
			{
				// The timer is stopped before the adapters are changed.
				m_PROSet.StopTimer();
				Cursor = Cursors.WaitCursor;
				try
				{
					// VLANs are removed from the member ports first, then the team is created, and
					// only then are priorities applied to it.
					m_PROSet.RemoveVLANsOnPort(WizardStep1Panel.m_MemberAdapterList, WizardStep1Panel.m_bRemoveVLANsOnAdapter);
					WizardStep3Panel.CreateTeam();
					WizardStep3Panel.ApplyTeamPriorities();
					if (m_bRebootRequired)
					{
						CommonCode.RestartMachine();
					}
					bTeamCreated = true;
					// Mono closes no disabled dialog.
					PROSet.SetControlEnabled(this, true);
					Close();
					// After the wizard closes, the adapter list refreshes with the new team name
					// as the selected item.
					m_PROSet.ProgressUpdate(OutputMessages.ACULoading);
					m_PROSet.m_strSelectedMiniport = WizardStep2Panel.m_TeamName;
					m_PROSet.RefreshAdapterList(false);
				}
				catch
				{
					// Any exception from the steps above ends up here. The dialog stays open so
					// the user can retry.
					MessageBox.Show(this, OutputMessages.ACUTWCreateError, OutputMessages.ACUNewTeamWizard, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					// CleanUp runs on both success and failure.
					m_PROSet.m_IntelNetQueryObject.CleanUp();
					if (!bTeamCreated)
					{
						PROSet.SetControlEnabled(this, true);
					}
					Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Back from step 1 does nothing, and the Back button is disabled there anyway.
		/// </summary>
		private void BackButton_Click(object sender, EventArgs e)
		{
			if (m_CurrentStep == 2)
			{
				// Step 1 has no blank-name rule, so Next is enabled again.
				PROSet.SetControlEnabled(NextButton, true);
				PROSet.SetControlEnabled(BackButton, false);
				// The name and mode are cached on Back so the later unchanged-checks compare
				// against what the user left. Once step 3 has been opened, a name or mode edited
				// since the last validation is marked first, so step 2 validates it again.
				m_bMembersChanged |= !m_bFirstTimeOpeningStep3 && (!TeamNameValueUnchanged() || !TeamModeValueUnchanged());
				CacheTeamNameAndModeValues();
				Step1Click();
			}
			else if (m_CurrentStep == 3)
			{
				PROSet.SetControlText(NextButton, OutputMessages.ACUNext);
				// Saves the step-3 choices before leaving, so a later rebuild from step 1 can
				// restore them.
				CachePrimarySecondaryAdapterValues();
				Step2Click();
			}
		}

		/// <summary>
		/// Closes the wizard without applying anything.
		/// </summary>
		private void Cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		public void CacheTeamNameAndModeValues()
		{
			m_TeamName = WizardStep2Panel.TeamNameTextbox.Text;
			m_TypeComboboxValue = WizardStep2Panel.TeamTypeCombobox.Text;
		}

		/// <summary>
		/// String.Equals is an ordinal, case-sensitive comparison, so changing "Team" to "team"
		/// counts as a change.
		/// </summary>
		public bool TeamModeValueUnchanged()
		{
			bool result = false;
			if (m_TypeComboboxValue.Equals(WizardStep2Panel.TeamTypeCombobox.Text))
			{
				result = true;
			}
			return result;
		}

		public bool TeamNameValueUnchanged()
		{
			bool result = false;
			if (m_TeamName.Equals(WizardStep2Panel.TeamNameTextbox.Text))
			{
				result = true;
			}
			return result;
		}

		private void CachePrimarySecondaryAdapterValues()
		{
			m_PrimaryAdapterValue = WizardStep3Panel.PrimaryAdapterCombobox.Text;
			m_SecondaryAdapterValue = WizardStep3Panel.SecondaryAdapterCombobox.Text;
		}

		/// <summary>
		/// Restores each previous choice if that adapter is still a member, and otherwise selects
		/// the none entry. This runs only after step 3 has been shown. Reaching step 1 from step 3
		/// passes through Back from step 3, which caches both values.
		/// </summary>
		private void ResetPrimaryAndSecondary()
		{
			if (WizardStep1Panel.m_TeamMembersListStr.Contains(m_PrimaryAdapterValue))
			{
				PROSet.ComboboxSelectedIndex(WizardStep3Panel.PrimaryAdapterCombobox, WizardStep3Panel.PrimaryAdapterCombobox.FindStringExact(m_PrimaryAdapterValue));
			}
			else
			{
				PROSet.ComboboxSelectedIndex(WizardStep3Panel.PrimaryAdapterCombobox, WizardStep3Panel.PrimaryAdapterCombobox.FindStringExact(OutputMessages.ACUNoneSelectedText));
			}
			if (WizardStep1Panel.m_TeamMembersListStr.Contains(m_SecondaryAdapterValue))
			{
				PROSet.ComboboxSelectedIndex(WizardStep3Panel.SecondaryAdapterCombobox, WizardStep3Panel.SecondaryAdapterCombobox.FindStringExact(m_SecondaryAdapterValue));
			}
			else
			{
				PROSet.ComboboxSelectedIndex(WizardStep3Panel.SecondaryAdapterCombobox, WizardStep3Panel.SecondaryAdapterCombobox.FindStringExact(OutputMessages.ACUNoneSelectedText));
			}
		}

		/// <summary>
		/// Clears both combo boxes, adds the none entry first, then adds each member name to both.
		/// </summary>
		private void UpdatingPrioritiesForStep3()
		{
			int count = WizardStep1Panel.MemberAdaptersCheckListView.CheckedItems.Count;
			PROSet.ClearCombobox(WizardStep3Panel.PrimaryAdapterCombobox);
			PROSet.ClearCombobox(WizardStep3Panel.SecondaryAdapterCombobox);
			PROSet.ComboBoxAddItems(WizardStep3Panel.PrimaryAdapterCombobox, OutputMessages.ACUNoneSelectedText);
			PROSet.ComboBoxAddItems(WizardStep3Panel.SecondaryAdapterCombobox, OutputMessages.ACUNoneSelectedText);
			foreach (string item in WizardStep1Panel.m_TeamMembersListStr)
			{
				PROSet.ComboBoxAddItems(WizardStep3Panel.PrimaryAdapterCombobox, item);
				PROSet.ComboBoxAddItems(WizardStep3Panel.SecondaryAdapterCombobox, item);
			}
			if (m_bFirstTimeOpeningStep3)
			{
				PROSet.ComboboxSelectedIndex(WizardStep3Panel.PrimaryAdapterCombobox, WizardStep3Panel.PrimaryAdapterCombobox.FindStringExact(OutputMessages.ACUNoneSelectedText));
				PROSet.ComboboxSelectedIndex(WizardStep3Panel.SecondaryAdapterCombobox, WizardStep3Panel.SecondaryAdapterCombobox.FindStringExact(OutputMessages.ACUNoneSelectedText));
				PROSet.SetControlEnabled(WizardStep3Panel.SecondaryAdapterCombobox, false);
			}
			else
			{
				ResetPrimaryAndSecondary();
			}
			// With one checked member there is no adapter left for secondary, so that box is
			// disabled. Two or more members enable it. The count comes from the checked items in
			// the list view.
			if (count == 1)
			{
				PROSet.SetControlEnabled(WizardStep3Panel.SecondaryAdapterCombobox, false);
			}
			else
			{
				PROSet.SetControlEnabled(WizardStep3Panel.SecondaryAdapterCombobox, true);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. Three 200-pixel step headers sit side by side across the top. All
		/// three step panels sit at Y 67, and only visibility decides which one shows. The help
		/// browser and the button bar are docked to the bottom.
		/// </summary>
		private void InitializeComponent()
		{
			Step1Header = new System.Windows.Forms.Panel();
			TopHorizontalBorder1 = new System.Windows.Forms.Panel();
			BottomHorizontalBorder1 = new System.Windows.Forms.Panel();
			TeamWizardBodyPanel = new System.Windows.Forms.Panel();
			Step1Label = new System.Windows.Forms.Label();
			Step1SubLabel = new System.Windows.Forms.Label();
			Step2Header = new System.Windows.Forms.Panel();
			BottomHorizontalBorder2 = new System.Windows.Forms.Panel();
			TopHorizontalBorder2 = new System.Windows.Forms.Panel();
			VerticalBorder1 = new System.Windows.Forms.Panel();
			Step2Label = new System.Windows.Forms.Label();
			Step2SubLabel = new System.Windows.Forms.Label();
			Step3Header = new System.Windows.Forms.Panel();
			VerticalBorder2 = new System.Windows.Forms.Panel();
			VerticalBorder3 = new System.Windows.Forms.Panel();
			BottomHorizontalBorder3 = new System.Windows.Forms.Panel();
			TopHorizontalBorder3 = new System.Windows.Forms.Panel();
			Step3Label = new System.Windows.Forms.Label();
			Step3SubLabel = new System.Windows.Forms.Label();
			ButtonsPanel = new System.Windows.Forms.Panel();
			NextButton = new Release_Manager.IntelButton();
			BackButton = new Release_Manager.IntelButton();
			TeamWizardCancelButton = new Release_Manager.IntelButton();
			WizardStep2Panel = new Intel.Network.TWStep2Panel();
			WizardStep1Panel = new Intel.Network.TWStep1Panel();
			WizardStep3Panel = new Intel.Network.TWStep3Panel();
			TeamWzdHelpWebBrowser = new System.Windows.Forms.WebBrowser();
			BottomHorizontalPanelBorder = new System.Windows.Forms.Panel();
			Step1Header.SuspendLayout();
			BottomHorizontalBorder1.SuspendLayout();
			Step2Header.SuspendLayout();
			Step3Header.SuspendLayout();
			ButtonsPanel.SuspendLayout();
			base.SuspendLayout();
			Step1Header.BackColor = System.Drawing.Color.FromArgb(0, 174, 239);
			Step1Header.Controls.Add(TopHorizontalBorder1);
			Step1Header.Controls.Add(BottomHorizontalBorder1);
			Step1Header.Controls.Add(Step1Label);
			Step1Header.Controls.Add(Step1SubLabel);
			Step1Header.Location = new System.Drawing.Point(0, 0);
			Step1Header.Name = "Step1Header";
			Step1Header.Size = new System.Drawing.Size(200, 67);
			Step1Header.TabIndex = 40;
			TopHorizontalBorder1.BackColor = System.Drawing.Color.FromArgb(187, 187, 187);
			TopHorizontalBorder1.Dock = System.Windows.Forms.DockStyle.Top;
			TopHorizontalBorder1.Location = new System.Drawing.Point(0, 0);
			TopHorizontalBorder1.Name = "TopHorizontalBorder1";
			TopHorizontalBorder1.Size = new System.Drawing.Size(200, 1);
			TopHorizontalBorder1.TabIndex = 48;
			BottomHorizontalBorder1.BackColor = System.Drawing.Color.FromArgb(187, 187, 187);
			BottomHorizontalBorder1.Controls.Add(TeamWizardBodyPanel);
			BottomHorizontalBorder1.Dock = System.Windows.Forms.DockStyle.Bottom;
			BottomHorizontalBorder1.Location = new System.Drawing.Point(0, 66);
			BottomHorizontalBorder1.Name = "BottomHorizontalBorder1";
			BottomHorizontalBorder1.Size = new System.Drawing.Size(200, 1);
			BottomHorizontalBorder1.TabIndex = 47;
			TeamWizardBodyPanel.Location = new System.Drawing.Point(0, 4);
			TeamWizardBodyPanel.Name = "TeamWizardBodyPanel";
			TeamWizardBodyPanel.Size = new System.Drawing.Size(600, 341);
			TeamWizardBodyPanel.TabIndex = 43;
			Step1Label.AutoSize = true;
			Step1Label.Font = new System.Drawing.Font("Intel Clear", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			Step1Label.ForeColor = System.Drawing.Color.White;
			Step1Label.Location = new System.Drawing.Point(10, 10);
			Step1Label.Name = "Step1Label";
			Step1Label.Size = new System.Drawing.Size(70, 26);
			Step1Label.TabIndex = 21;
			Step1Label.Text = "Step 1";
			Step1SubLabel.AutoSize = true;
			Step1SubLabel.Font = new System.Drawing.Font("Intel Clear", 8.999999f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
			Step1SubLabel.ForeColor = System.Drawing.Color.White;
			Step1SubLabel.Location = new System.Drawing.Point(12, 36);
			Step1SubLabel.MaximumSize = new System.Drawing.Size(185, 0);
			Step1SubLabel.Name = "Step1SubLabel";
			Step1SubLabel.Size = new System.Drawing.Size(137, 18);
			Step1SubLabel.TabIndex = 34;
			Step1SubLabel.Text = "Select Member Adapters";
			Step2Header.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
			Step2Header.Controls.Add(BottomHorizontalBorder2);
			Step2Header.Controls.Add(TopHorizontalBorder2);
			Step2Header.Controls.Add(VerticalBorder1);
			Step2Header.Controls.Add(Step2Label);
			Step2Header.Controls.Add(Step2SubLabel);
			Step2Header.Location = new System.Drawing.Point(200, 0);
			Step2Header.Name = "Step2Header";
			Step2Header.Size = new System.Drawing.Size(200, 67);
			Step2Header.TabIndex = 41;
			BottomHorizontalBorder2.BackColor = System.Drawing.Color.FromArgb(187, 187, 187);
			BottomHorizontalBorder2.Dock = System.Windows.Forms.DockStyle.Bottom;
			BottomHorizontalBorder2.Location = new System.Drawing.Point(1, 66);
			BottomHorizontalBorder2.Name = "BottomHorizontalBorder2";
			BottomHorizontalBorder2.Size = new System.Drawing.Size(199, 1);
			BottomHorizontalBorder2.TabIndex = 50;
			TopHorizontalBorder2.BackColor = System.Drawing.Color.FromArgb(187, 187, 187);
			TopHorizontalBorder2.Dock = System.Windows.Forms.DockStyle.Top;
			TopHorizontalBorder2.Location = new System.Drawing.Point(1, 0);
			TopHorizontalBorder2.Name = "TopHorizontalBorder2";
			TopHorizontalBorder2.Size = new System.Drawing.Size(199, 1);
			TopHorizontalBorder2.TabIndex = 49;
			VerticalBorder1.BackColor = System.Drawing.Color.FromArgb(187, 187, 187);
			VerticalBorder1.Dock = System.Windows.Forms.DockStyle.Left;
			VerticalBorder1.Location = new System.Drawing.Point(0, 0);
			VerticalBorder1.Name = "VerticalBorder1";
			VerticalBorder1.Size = new System.Drawing.Size(1, 67);
			VerticalBorder1.TabIndex = 48;
			Step2Label.AutoSize = true;
			Step2Label.Font = new System.Drawing.Font("Intel Clear", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			Step2Label.ForeColor = System.Drawing.Color.FromArgb(187, 187, 187);
			Step2Label.Location = new System.Drawing.Point(10, 10);
			Step2Label.Name = "Step2Label";
			Step2Label.Size = new System.Drawing.Size(67, 25);
			Step2Label.TabIndex = 35;
			Step2Label.Text = "Step 2";
			Step2SubLabel.AutoSize = true;
			Step2SubLabel.Font = new System.Drawing.Font("Intel Clear", 8.999999f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
			Step2SubLabel.ForeColor = System.Drawing.Color.FromArgb(187, 187, 187);
			Step2SubLabel.Location = new System.Drawing.Point(12, 36);
			Step2SubLabel.MaximumSize = new System.Drawing.Size(185, 0);
			Step2SubLabel.Name = "Step2SubLabel";
			Step2SubLabel.Size = new System.Drawing.Size(146, 18);
			Step2SubLabel.TabIndex = 36;
			Step2SubLabel.Text = "Provide Team Information";
			Step3Header.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
			Step3Header.Controls.Add(VerticalBorder2);
			Step3Header.Controls.Add(VerticalBorder3);
			Step3Header.Controls.Add(BottomHorizontalBorder3);
			Step3Header.Controls.Add(TopHorizontalBorder3);
			Step3Header.Controls.Add(Step3Label);
			Step3Header.Controls.Add(Step3SubLabel);
			Step3Header.Location = new System.Drawing.Point(400, 0);
			Step3Header.Name = "Step3Header";
			Step3Header.Size = new System.Drawing.Size(200, 67);
			Step3Header.TabIndex = 42;
			VerticalBorder2.BackColor = System.Drawing.Color.FromArgb(187, 187, 187);
			VerticalBorder2.Dock = System.Windows.Forms.DockStyle.Left;
			VerticalBorder2.Location = new System.Drawing.Point(0, 1);
			VerticalBorder2.Name = "VerticalBorder2";
			VerticalBorder2.Size = new System.Drawing.Size(1, 65);
			VerticalBorder2.TabIndex = 53;
			VerticalBorder3.BackColor = System.Drawing.Color.FromArgb(187, 187, 187);
			VerticalBorder3.Dock = System.Windows.Forms.DockStyle.Right;
			VerticalBorder3.Location = new System.Drawing.Point(199, 1);
			VerticalBorder3.Name = "VerticalBorder3";
			VerticalBorder3.Size = new System.Drawing.Size(1, 65);
			VerticalBorder3.TabIndex = 52;
			BottomHorizontalBorder3.BackColor = System.Drawing.Color.FromArgb(187, 187, 187);
			BottomHorizontalBorder3.Dock = System.Windows.Forms.DockStyle.Bottom;
			BottomHorizontalBorder3.Location = new System.Drawing.Point(0, 66);
			BottomHorizontalBorder3.Name = "BottomHorizontalBorder3";
			BottomHorizontalBorder3.Size = new System.Drawing.Size(200, 1);
			BottomHorizontalBorder3.TabIndex = 51;
			TopHorizontalBorder3.BackColor = System.Drawing.Color.FromArgb(187, 187, 187);
			TopHorizontalBorder3.Dock = System.Windows.Forms.DockStyle.Top;
			TopHorizontalBorder3.Location = new System.Drawing.Point(0, 0);
			TopHorizontalBorder3.Name = "TopHorizontalBorder3";
			TopHorizontalBorder3.Size = new System.Drawing.Size(200, 1);
			TopHorizontalBorder3.TabIndex = 50;
			Step3Label.AutoSize = true;
			Step3Label.Font = new System.Drawing.Font("Intel Clear", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			Step3Label.ForeColor = System.Drawing.Color.FromArgb(187, 187, 187);
			Step3Label.Location = new System.Drawing.Point(10, 10);
			Step3Label.Name = "Step3Label";
			Step3Label.Size = new System.Drawing.Size(67, 25);
			Step3Label.TabIndex = 37;
			Step3Label.Text = "Step 3";
			Step3SubLabel.AutoSize = true;
			Step3SubLabel.Font = new System.Drawing.Font("Intel Clear", 8.999999f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
			Step3SubLabel.ForeColor = System.Drawing.Color.FromArgb(187, 187, 187);
			Step3SubLabel.Location = new System.Drawing.Point(12, 36);
			Step3SubLabel.MaximumSize = new System.Drawing.Size(185, 0);
			Step3SubLabel.Name = "Step3SubLabel";
			Step3SubLabel.Size = new System.Drawing.Size(158, 18);
			Step3SubLabel.TabIndex = 38;
			Step3SubLabel.Text = "Configure Member Adapters";
			ButtonsPanel.BackColor = System.Drawing.Color.White;
			ButtonsPanel.Controls.Add(NextButton);
			ButtonsPanel.Controls.Add(BackButton);
			ButtonsPanel.Controls.Add(TeamWizardCancelButton);
			ButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			ButtonsPanel.Font = new System.Drawing.Font("Intel Clear", 8.249999f);
			ButtonsPanel.Location = new System.Drawing.Point(0, 558);
			ButtonsPanel.Name = "ButtonsPanel";
			ButtonsPanel.Size = new System.Drawing.Size(599, 45);
			ButtonsPanel.TabIndex = 3;
			NextButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			NextButton.BackColor = System.Drawing.Color.FromArgb(0, 113, 197);
			NextButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
			NextButton.FlatAppearance.BorderSize = 0;
			NextButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			NextButton.Font = new System.Drawing.Font("Intel Clear", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			NextButton.ForeColor = System.Drawing.Color.White;
			NextButton.Location = new System.Drawing.Point(356, 6);
			NextButton.Name = "NextButton";
			NextButton.Size = new System.Drawing.Size(115, 32);
			NextButton.TabIndex = 36;
			NextButton.Text = "Next";
			NextButton.UseVisualStyleBackColor = false;
			NextButton.Click += new System.EventHandler(NextButton_Click);
			BackButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			BackButton.BackColor = System.Drawing.Color.FromArgb(0, 113, 197);
			BackButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
			BackButton.FlatAppearance.BorderSize = 0;
			BackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			BackButton.Font = new System.Drawing.Font("Intel Clear", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			BackButton.ForeColor = System.Drawing.Color.White;
			BackButton.Location = new System.Drawing.Point(235, 6);
			BackButton.Name = "BackButton";
			BackButton.Size = new System.Drawing.Size(115, 32);
			BackButton.TabIndex = 34;
			BackButton.Text = "Back";
			BackButton.UseVisualStyleBackColor = false;
			BackButton.Click += new System.EventHandler(BackButton_Click);
			TeamWizardCancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			TeamWizardCancelButton.BackColor = System.Drawing.Color.FromArgb(0, 113, 197);
			TeamWizardCancelButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
			TeamWizardCancelButton.FlatAppearance.BorderSize = 0;
			TeamWizardCancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			TeamWizardCancelButton.Font = new System.Drawing.Font("Intel Clear", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			TeamWizardCancelButton.ForeColor = System.Drawing.Color.White;
			TeamWizardCancelButton.Location = new System.Drawing.Point(477, 6);
			TeamWizardCancelButton.Name = "TeamWizardCancelButton";
			TeamWizardCancelButton.Size = new System.Drawing.Size(115, 32);
			TeamWizardCancelButton.TabIndex = 35;
			TeamWizardCancelButton.Text = "Cancel";
			TeamWizardCancelButton.UseVisualStyleBackColor = false;
			TeamWizardCancelButton.Click += new System.EventHandler(Cancel_Click);
			WizardStep2Panel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			WizardStep2Panel.BackColor = System.Drawing.Color.White;
			WizardStep2Panel.Location = new System.Drawing.Point(0, 67);
			WizardStep2Panel.Name = "WizardStep2Panel";
			WizardStep2Panel.Size = new System.Drawing.Size(597, 491);
			WizardStep2Panel.TabIndex = 44;
			WizardStep1Panel.BackColor = System.Drawing.Color.White;
			WizardStep1Panel.Location = new System.Drawing.Point(0, 67);
			WizardStep1Panel.Name = "WizardStep1Panel";
			WizardStep1Panel.Size = new System.Drawing.Size(597, 359);
			WizardStep1Panel.TabIndex = 43;
			WizardStep3Panel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			WizardStep3Panel.Location = new System.Drawing.Point(0, 67);
			WizardStep3Panel.Name = "WizardStep3Panel";
			WizardStep3Panel.Size = new System.Drawing.Size(597, 491);
			WizardStep3Panel.TabIndex = 45;
			TeamWzdHelpWebBrowser.Dock = System.Windows.Forms.DockStyle.Bottom;
			TeamWzdHelpWebBrowser.Location = new System.Drawing.Point(0, 413);
            TeamWzdHelpWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			TeamWzdHelpWebBrowser.Name = "TeamWzdHelpWebBrowser";
			TeamWzdHelpWebBrowser.Size = new System.Drawing.Size(599, 145);
			TeamWzdHelpWebBrowser.TabIndex = 46;
			BottomHorizontalPanelBorder.BackColor = System.Drawing.Color.LightGray;
			BottomHorizontalPanelBorder.Dock = System.Windows.Forms.DockStyle.Top;
			BottomHorizontalPanelBorder.Location = new System.Drawing.Point(0, 0);
			BottomHorizontalPanelBorder.Name = "BottomHorizontalPanelBorder";
			BottomHorizontalPanelBorder.Size = new System.Drawing.Size(599, 2);
			BottomHorizontalPanelBorder.TabIndex = 48;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.BackColor = System.Drawing.Color.White;
			base.ClientSize = new System.Drawing.Size(599, 603);
			base.Controls.Add(BottomHorizontalPanelBorder);
			base.Controls.Add(TeamWzdHelpWebBrowser);
			base.Controls.Add(WizardStep1Panel);
			base.Controls.Add(ButtonsPanel);
			base.Controls.Add(Step3Header);
			base.Controls.Add(Step2Header);
			base.Controls.Add(Step1Header);
			base.Controls.Add(WizardStep3Panel);
			base.Controls.Add(WizardStep2Panel);
			base.MaximizeBox = false;
			base.MaximumSize = new System.Drawing.Size(615, 642);
			base.MinimizeBox = false;
			base.Name = "TeamWizard";
			base.ShowIcon = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "New Team Wizard";
			base.Load += new System.EventHandler(TeamWizard_Load);
			Step1Header.ResumeLayout(false);
			Step1Header.PerformLayout();
			BottomHorizontalBorder1.ResumeLayout(false);
			Step2Header.ResumeLayout(false);
			Step2Header.PerformLayout();
			Step3Header.ResumeLayout(false);
			Step3Header.PerformLayout();
			ButtonsPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
