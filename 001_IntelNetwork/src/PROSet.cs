/*
 * Runs the main window of a network-adapter configuration tool: a tree of adapters and teams on
 * the left and, on the right, panels for whichever node is selected, all filled from CIM instances
 * fetched through m_IntelNetQueryObject. The constructor builds the controls, hands this form to
 * each child panel and starts PopulateAdapterList on a worker thread. Selecting a tree node runs
 * AdapterTreeView_AfterSelect, which starts TeamSelection or AdapterNamesBoxSelection on another
 * worker, and a System.Timers timer then refreshes the selected adapter's status every four
 * seconds. Because so much runs off the UI thread, control changes mostly go through the Set*,
 * Clear* and TreeView* helpers, which re-invoke themselves on the control's own thread. The
 * threads share m_SelectedMiniport, the name fields m_strSelectedMiniport and
 * m_strParentSelectedAdapter, the cached m_AdapterObjects and m_TeamList, and a customTag stored
 * in each tree node's Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Intel.PROSet.CommonInterface;
using Intel.Network.Properties;
using Microsoft.Management.Infrastructure;
using Microsoft.Win32;
using IdentifyAdapter = Intel.Network.IdentifyAdapter;
using Timer = System.Timers.Timer;

namespace Intel.Network
{
	/// <summary>
	/// Per-node flags kept boxed in TreeNode.Tag. A struct is copied when unboxed, so the SetNode_*
	/// helpers below read the copy, change one field and store the whole value back; changing the
	/// unboxed copy alone would leave the node untouched.
	/// </summary>
	public struct customTag
	{
		/// <summary>
		/// Set true for team nodes by TreeViewAddNodes; GetMiniportState uses it to look the node
		/// up in m_TeamList instead of m_AdapterObjects.
		/// </summary>
		public bool bTeam;
		/// <summary>
		/// True for nodes placed under a team by TreeViewAddChildNodes. When such a node's name
		/// matches no cached adapter, GetMiniportState reports it as PHANTOM.
		/// </summary>
		public bool bTeamMember;
		/// <summary>
		/// The single state that TreeViewUpdateNodeStatus or DisableSelectedAdapter last wrote for
		/// the node; TeamSelection tests it with a bitwise AND against DISABLED.
		/// </summary>
		public MINIPORT_STATE mState;
	};

	/// <summary>
	/// Holds the controls, the cached CIM instances and the selection state that the child panels
	/// reach through the reference each one receives in SetPROSet.
	/// </summary>
	public class PROSet : Form
	{
		/// <summary>
		/// Each delegate below has the signature of one marshalling helper further down, so that
		/// helper can pass itself to Control.Invoke with the same arguments when it is called from
		/// a worker thread.
		/// </summary>
		public delegate void AddToTableLayoutPanelDelegate(TableLayoutPanel tableLayoutPanel, Control ControlToAdd, int column, int row);

		public delegate void CheckListViewAddItemsDelegate(ListView listview, ListViewItem value);

		public delegate void ClearCheckListviewDelegate(ListView listview);

		public delegate void ClearComboboxDelegate(ComboBox combobox);

		public delegate void ClearLabelTextDelegate(Label label);

		public delegate void ClearListboxDelegate(ListBox listbox);

		public delegate void ClearRichTextboxDelegate(RichTextBox textbox);

		public delegate void ClearTableLayoutPanelDelegate(TableLayoutPanel tableLayoutPanel);

		public delegate void ClearTextboxDelegate(TextBox textbox);

		public delegate void ClearTreeViewDelegate(TreeView treeview);

		/// <summary>
		/// Returns int so the index that ComboBox.Items.Add gives back can travel through Invoke to
		/// a worker-thread caller.
		/// </summary>
		public delegate int ComboBoxAddItemsDelegate(ComboBox combobox, object item);

		public delegate void ComboboxSelectedIndexDelegate(ComboBox combobox, int index);

		public delegate void ControlBackColorDelegate(Control control, Color backcolor);

		public delegate void ControlFontDelegate(Control control, Font font);

		public delegate void ControlForeColorDelegate(Control control, Color forecolor);

		public delegate void ControlHeightDelegate(Control control, int height);

		public delegate void ControlTopDelegate(Control control, int top);

		public delegate void ControlWidthDelegate(Control control, int width);

		public delegate void ListBoxAddItemsDelegate(ListBox listbox, object item);

		public delegate void ListBoxSelectedIndexDelegate(ListBox listbox, int index);

		public delegate void ListBoxSelectedItemDelegate(ListBox listbox, string item);

		public delegate void ListViewSubItemsDelgate(ListView listview, string text, int i);

		public delegate void ModifyControlLabelDelegate(Label label, string strLabelText);

		public delegate void ProgressBarMaxDelegate(ProgressBar progressbar, int value);

		public delegate void ProgressBarPerformStepDelegate(ProgressBar progressbar);

		public delegate void ProgressBarStepDelegate(ProgressBar progressbar, int step);

		public delegate void ProgressBarValueDelegate(ProgressBar progressbar, int value);

		public delegate void RichTextBoxForeColorDelegate(RichTextBox textbox, Color forecolor);

		public delegate void SetControlEnableDelegate(Control control, bool isEnabled);

		public delegate void SetControlTextDelegate(Control control, string NewString);

		public delegate void SetControlVisibleDelegate(Control control, bool isVisible);

		public delegate void SetNumericUpDownIncrementDelegate(NumericUpDown numUpDown, decimal value);

		public delegate void SetNumericUpDownMaxDelegate(NumericUpDown numUpDown, decimal value);

		public delegate void SetNumericUpDownMinDelegate(NumericUpDown numUpDown, decimal value);

		public delegate void SetNumericUpDownReadOnlyDelegate(NumericUpDown numUpDown, bool isReadOnly);

		public delegate void SetNumericUpDownValueDelegate(NumericUpDown numUpDown, decimal value);

		public delegate void SetRowCountTableLayoutPanelDelegate(TableLayoutPanel tableLayoutPanel, int NumberOfRows);

		public delegate void SpeedTempIconDelegate(PictureBox picbox, Image image);

		public delegate void TextBoxAddTextDelegate(TextBox textbox, string text);

		public delegate void TextBoxAppendTextDelegate(TextBox textbox, string text);

		public delegate void TreeViewAddChildNodesDelegate(TreeView treeview, string strName, string ParentKey);

		public delegate void TreeViewAddNodesDelegate(TreeView treeview, string strName, bool bTeam = false);

		public delegate void TreeViewRemoveChildNodeByKeyDelegate(TreeView treeview, string strName);

		public delegate void TreeViewRemoveNodeByKeyDelegate(TreeView treeview, string name);

		public delegate void TreeViewSortDelegate(TreeView treeview);

		public delegate void TreeviewNodeRenameDelegate(TreeView treeview, string text);

		public delegate void TreeviewSelectedChildNodeKeyDelegate(TreeView treeview, string ParentIndex, string ChildIndex);

		public delegate void TreeviewSelectedNodeIndexDelegate(TreeView treeview, int index);

		public delegate void TreeviewSelectedNodeKeyDelegate(TreeView treeview, string key);

		public delegate void TreeviewSelectedNodeToNullDelegate(TreeView treeview);

		/// <summary>
		/// Static, so shared by every instance of the form. UpdateAdapter holds it only around its
		/// Remove and Add on m_AdapterObjects, letting the parallel refresh threads of
		/// UpdateAdapterList run their queries at the same time while the list edits happen one at
		/// a time.
		/// </summary>
		private static Mutex m_UpdatedAdaptersMutex = new Mutex();

		/// <summary>
		/// Settings of the selected adapter from the last query. Both settings loaders set it to
		/// null before querying, so after a failed query it stays null and the DCB lookup that
		/// searches it fails too.
		/// </summary>
		public CimInstance[] m_AdapterSettingObjects;

		/// <summary>
		/// CIM instance of the selected adapter or team. The loaders and the status timer swap it
		/// for refreshed copies from GetUpdatedObject, so later readers see the copy fetched last.
		/// </summary>
		public CimInstance m_SelectedMiniport;

		/// <summary>
		/// Set by a refresh click so that AdapterTreeView_AfterSelect reloads the panels even when
		/// the rebuilt tree selects a node with the same name as before; cleared once that load
		/// starts.
		/// </summary>
		private bool m_RefreshClick;

		/// <summary>
		/// Name of the selected node. It doubles as the tree key used to reselect the node after
		/// the tree is rebuilt, and AdapterStateCheck compares adapter names against it to decide
		/// whether to switch the panels to an error view. While it is null, PopulateAdapterList
		/// picks a default node.
		/// </summary>
		public string m_strSelectedMiniport;

		/// <summary>
		/// True between ProgressBarStart and ProgressBarFinished; PROSet_Resize reads it to keep
		/// the close button disabled while work runs.
		/// </summary>
		private bool m_bProgressBarRunning;

		/// <summary>
		/// Guards PopulateAdapterList against running twice at once, and makes status ticks skip
		/// their refresh while the adapter lists are being rebuilt.
		/// </summary>
		private bool m_bPopulatingAdapterList;

		/// <summary>
		/// True once teaming and VLAN data for the current selection have been loaded. ANSTab_Click
		/// starts AdapterANSSelection only while it is false, ApplyChangesClickFunction applies the
		/// teaming configuration only while it is true, and AdapterNamesBoxSelection sets it back
		/// to false after loading a new adapter.
		/// </summary>
		private bool m_bANSTabLoaded;

		/// <summary>
		/// The threads the last Apply, Discard, Remove From Team and Remove Team clicks started; a
		/// click while its button's thread still runs does nothing.
		/// </summary>
		private Thread m_ApplyThread, m_DiscardThread, m_RemoveFromTeamThread, m_RemoveTeamThread;

		/// <summary>
		/// Changed only through Interlocked by StatusUpdateEventHandler; zero means no status tick
		/// is in progress.
		/// </summary>
		public int TimerThreadCount;

		/// <summary>
		/// When set, the next AfterSelect event clears it and returns without loading anything, so
		/// a selection change made in code can skip the reload once.
		/// </summary>
		public bool m_bDontSelect;

		/// <summary>
		/// Name of the team whose child node is selected, or null for a top-level selection.
		/// TreeNodeCollection's string indexer searches only one level, so reselecting a team
		/// member needs this parent key first.
		/// </summary>
		public string m_strParentSelectedAdapter;

		/// <summary>
		/// The icon indexes 0 to 3 match the order in which InitializeComponent adds the four
		/// images to ilMiniportIcons; changing one order means changing the other.
		/// </summary>
		public const int NO_ICON = -1;

		public const int GREEN_ADAPTER_ICON = 0;

		public const int GREEN_DOWN_ADAPTER_ICON = 1;

		public const int GREY_ADAPTER_ICON = 2;

		public const int YELLOW_BANG_ICON = 3;

		/// <summary>
		/// One query object shared by the UI thread, every loader thread and the timer; after most
		/// groups of queries the code calls CleanUp on it, usually in a finally block.
		/// </summary>
		public IntelNetWMIQuery m_IntelNetQueryObject = new IntelNetWMIQuery("root\\intelncs2");

		/// <summary>
		/// Cached adapter instances. Tree nodes are built from their "Name" property, while later
		/// lookups match "OriginalDisplayName" against the node text.
		/// </summary>
		public List<CimInstance> m_AdapterObjects = new List<CimInstance>();

		/// <summary>
		/// Cached team instances, matched against node text through their "Team" property.
		/// </summary>
		public List<CimInstance> m_TeamList = new List<CimInstance>();

		/// <summary>
		/// The three diagnostic lists are filled by AdapterNamesBoxSelection from one query, split
		/// by TestCategoryId; an empty list disables its test button.
		/// </summary>
		public List<CimInstance> m_HWDiag = new List<CimInstance>();

		public List<CimInstance> m_ConnectionDiag = new List<CimInstance>();

		public List<CimInstance> m_CableDiag = new List<CimInstance>();

		public List<CimInstance> m_TeamMembers = new List<CimInstance>();

		/// <summary>
		/// DeviceID values already warned about rollback mode. AdapterStateCheck runs on every
		/// status tick, and this list keeps the warning box to once per device for the life of the
		/// form.
		/// </summary>
		public List<string> m_RollbackAdapters = new List<string>();

		/// <summary>
		/// A System.Timers timer, so Elapsed runs on a thread-pool thread rather than the UI
		/// thread. It stays disabled until StartTimer is called after an adapter has loaded.
		/// </summary>
		public Timer m_StatusUpdateTimer = new Timer(4000.0);

		/// <summary>
		/// Disabled state seen on the previous status tick; a change in either direction calls
		/// DisableSelectedAdapter or EnableSelectedAdapter once instead of on every tick.
		/// </summary>
		private bool m_bIsAdapterPreviouslyEnabled = true;

		public bool m_bRichTextboxCleared = true;

		/// <summary>
		/// Set false when AfterSelect puts back the previous selection after the user keeps pending
		/// changes; while false, reselecting the node that is already current returns early instead
		/// of reloading it. A completed selection sets it true again.
		/// </summary>
		private bool m_bContinue = true;

		/// <summary>
		/// Whether the last adapter load found settings and diagnostics; AdapterTab_Click shows
		/// those panels again only when they were found.
		/// </summary>
		private bool m_bAdapterSettingsFound = true;

		private bool m_bAdapterDiagsFound = true;

		/// <summary>
		/// The three message texts are picked in AfterSelect by whether the new node is a team or
		/// an adapter, and used later by the discard, refresh and disabled-device paths.
		/// </summary>
		private string m_strDiscardChangesMsg = "";

		public string m_strConfigurationChangesLostMsg = "";

		private string m_strDeviceDisabledMsg = "";

		/// <summary>
		/// Set when the selected adapter has a "DCB" setting; it makes status ticks refresh the DCB
		/// panel, makes discards reset DCB changes and lets the adapter tab show the DCB panel
		/// again. Reset at the start of each adapter load.
		/// </summary>
		private bool m_bDCBSettingFound;

		private IContainer components;

		/// <summary>
		/// The child panels below are created in InitializeComponent and hosted in
		/// flowLayoutPanel1; the constructor gives each one a reference to this form.
		/// </summary>
		public Adapter AdapterInformation;

		private FlowLayoutPanel flowLayoutPanel1;

		public Release_Manager.IntelButton ApplyChanges;

		public Panel ApplyDiscardButtonsPanel;

		public Panel ButtonsPanel;

		public Release_Manager.IntelButton DiscardChanges;

		private ImageList ilMiniportIcons;

		public Release_Manager.IntelButton IdentifyAdapterButton;

		public Panel IdentifyAdapterButtonPanel;

		private Label TestSystemLabel;

		public Release_Manager.IntelButton RemoveFromTeamButton;

		public Panel RemoveFromTeamButtonPanel;

		public Release_Manager.IntelButton RemoveTeamButton;

		public Panel RemoveTeamButtonPanel;

		public AdapterSettings adapterSettings;

		public Label AdapterTab;

		private Panel AdapterNames;

		private Panel AdapterNamesHeader;

		public Panel BorderPanelBtwnHelpAndButtons;

		private Panel BottomHorizontalPanelBorder;

		private Panel BottomPanel;

		private Panel ContentAreaPanel;

		public Diags diags;

		public ErrorAdapter ErrorAdapter;

		private Panel HelpBorderPanelBottom;

		private Panel HelpBorderPanelTop;

		public Panel HelpPanel;

		private Panel LeftVerticalPanelBorder;

		private Panel MiddleVerticalPanelBorder;

		public Label MiniportNameLabel;

		private Panel panBanner;

		public Label ProgressUpdateLabel;

		private Panel panSideBar;

		private Panel RightVerticalPanelBorder;

		public Label ANSTab;

		private Panel TabsBorder;

		public Panel TabsPanel;

		public TreeView MiniportTreeView;

		private PictureBox AdapterRefresh;

		public WebBrowser HelpWebBrowser;

		private PictureBox HelpUpDownArrow;

		private PictureBox picLogo;

		private PictureBox picSideBarToggle;

		public TeamInformation TeamInfo;

		public Teaming teaming;

		public TeamMembers teamMembers;

		public TeamSettings teamSettings;

		public VLAN VLANs;

		private ProgressBar progressBar;

		public LinkLabel UserGuideLinkLabel;

		public DCB dcb;

		public Label PROSetVersionLabel;

		/// <summary>
		/// Returns false for a null node. Otherwise the node's Tag must hold a customTag, as every
		/// node made by TreeViewAddNodes and TreeViewAddChildNodes does.
		/// </summary>
		public static bool GetNode_bTeam(TreeNode node)
		{
			if (node == null)
			{
				return false;
			}
			return ((customTag)node.Tag).bTeam;
		}

		public static bool GetNode_bTeamMember(TreeNode node)
		{
			if (node == null)
			{
				return false;
			}
			return ((customTag)node.Tag).bTeamMember;
		}

		/// <summary>
		/// A missing node reads as NORMAL, the same state TreeViewUpdateNodeStatus stores for a
		/// node with no flags.
		/// </summary>
		public static MINIPORT_STATE GetNode_mState(TreeNode node)
		{
			if (node == null)
			{
				return MINIPORT_STATE.NORMAL;
			}
			return ((customTag)node.Tag).mState;
		}

		/// <summary>
		/// A node without a Tag gets a new customTag whose other fields keep their defaults;
		/// otherwise the other two fields are kept and only bTeam changes. The two setters after
		/// this one follow the same pattern.
		/// </summary>
		public static void SetNode_bTeam(TreeNode node, bool bTeam)
		{
			if (node.Tag == null)
			{
				var tag = default(customTag);
				tag.bTeam = bTeam;
				node.Tag = tag;
			}
			else
			{
				var tag = (customTag)node.Tag;
				tag.bTeam = bTeam;
				node.Tag = tag;
			}
		}

		public static void SetNode_bTeamMember(TreeNode node, bool bTeamMember)
		{
			if (node.Tag == null)
			{
				var tag = default(customTag);
				tag.bTeamMember = bTeamMember;
				node.Tag = tag;
			}
			else
			{
				var tag = (customTag)node.Tag;
				tag.bTeamMember = bTeamMember;
				node.Tag = tag;
			}
		}

		public static void SetNode_mState(TreeNode node, MINIPORT_STATE mState)
		{
			if (node.Tag == null)
			{
				var tag = default(customTag);
				tag.mState = mState;
				node.Tag = tag;
			}
			else
			{
				var tag = (customTag)node.Tag;
				tag.mState = mState;
				node.Tag = tag;
			}
		}

		/// <summary>
		/// Order matters here: InitializeComponent creates the controls, CreateWindows gives them
		/// window handles before any worker thread can touch them, the localized texts are set, and
		/// only then are widths measured against those texts. Everything that needs data stays
		/// disabled until PopulateAdapterList, started last, has filled the tree.
		/// </summary>
		public PROSet()
		{
			InitializeComponent();
			CreateWindows(this);
			SetControlText(AdapterTab, OutputMessages.ACUAdapterTab);
			SetControlText(ANSTab, OutputMessages.ACUTeamingVLANsTab);
			SetControlText(ApplyChanges, OutputMessages.ACUApplyChanges);
			SetControlText(DiscardChanges, OutputMessages.ACUDiscardChanges);
			SetControlText(IdentifyAdapterButton, OutputMessages.ACUIDTitle);
			SetControlText(RemoveFromTeamButton, OutputMessages.ACURemoveFromTeam);
			SetControlText(RemoveTeamButton, OutputMessages.ACURemoveTeam);
			SetControlText(UserGuideLinkLabel, OutputMessages.ACUUserGuide);
			GetPROSetVersion();
			// A tab label is widened when its text, measured at 15.75 points, is at least as wide
			// as the label; the new width is the text plus 5 pixels. For example, text measuring
			// 160 pixels in the 154-pixel Adapter tab makes the tab 165 pixels wide.
			Font drawFont = new Font("Intel Clear", 15.75f);
			Size size = TextRenderer.MeasureText(AdapterTab.Text, drawFont);
			if (size.Width >= AdapterTab.Width)
			{
				SetControlWidth(AdapterTab, size.Width + 5);
			}
			size = TextRenderer.MeasureText(ANSTab.Text, drawFont);
			if (size.Width >= ANSTab.Width)
			{
				SetControlWidth(ANSTab, size.Width + 5);
			}
			// ANSTab is placed one pixel left of AdapterTab's right edge, so the two tabs share a
			// border and the second tab follows a widened first one.
			ANSTab.Location = new Point(AdapterTab.Right - 1, 37);
			// Buttons use 10-point text and are widened to the text plus 10 once the text plus 5
			// reaches the button width. A 140-pixel text in a 145-pixel button gives 145 >= 145,
			// so the button becomes 150 wide.
			drawFont = new Font("Intel Clear", 10f);
			size = TextRenderer.MeasureText(DiscardChanges.Text, drawFont);
			if (size.Width + 5 >= DiscardChanges.Width)
			{
				SetControlWidth(DiscardChanges, size.Width + 10);
			}
			size = TextRenderer.MeasureText(ApplyChanges.Text, drawFont);
			if (size.Width + 5 >= ApplyChanges.Width)
			{
				SetControlWidth(ApplyChanges, size.Width + 10);
			}
			// Of the widened buttons only DiscardChanges is moved, to 6 pixels right of
			// ApplyChanges, since the two share one panel.
			DiscardChanges.Location = new Point(ApplyChanges.Right + 6, ApplyChanges.Top);
			size = TextRenderer.MeasureText(IdentifyAdapterButton.Text, drawFont);
			if (size.Width + 5 >= IdentifyAdapterButton.Width)
			{
				SetControlWidth(IdentifyAdapterButton, size.Width + 10);
			}
			size = TextRenderer.MeasureText(RemoveFromTeamButton.Text, drawFont);
			if (size.Width + 5 >= RemoveFromTeamButton.Width)
			{
				SetControlWidth(RemoveFromTeamButton, size.Width + 10);
			}
			size = TextRenderer.MeasureText(RemoveTeamButton.Text, drawFont);
			if (size.Width + 5 >= RemoveTeamButton.Width)
			{
				SetControlWidth(RemoveTeamButton, size.Width + 10);
			}
			// When the version label plus 5 pixels reaches the user guide link, the link moves to
			// 5 pixels past the label's right edge.
			if (PROSetVersionLabel.Width + 5 >= UserGuideLinkLabel.Location.X)
			{
				UserGuideLinkLabel.Location = new Point(PROSetVersionLabel.Right + 5, UserGuideLinkLabel.Location.Y);
			}
			// The panels receive this form after InitializeComponent has created them and before
			// the worker thread below starts, so their calls back into this form have a target.
			Help.InitializeHelp();
			adapterSettings.SetPROSet(this);
			diags.SetPROSet(this);
			VLANs.SetPROSet(this);
			TeamInfo.SetPROSet(this);
			teaming.SetPROSet(this);
			teamMembers.SetPROSet(this);
			teamSettings.SetPROSet(this);
			Help.SetPROSet(this);
			AdapterInformation.SetPROSet(this);
			dcb.SetPROSet(this);
			// The content area, buttons, refresh icon, tree and tabs stay hidden or disabled until
			// the first adapter load has run.
			SetControlVisible(flowLayoutPanel1, false);
			SetControlVisible(ButtonsPanel, false);
			SetControlEnabled(AdapterRefresh, false);
			SetControlEnabled(MiniportTreeView, false);
			SetControlEnabled(TabsPanel, false);
			SetControlEnabled(ApplyChanges, false);
			SetControlEnabled(DiscardChanges, false);
			// Subscribed once here; the timer only starts ticking when StartTimer enables it.
			m_StatusUpdateTimer.Elapsed += StatusUpdateEventHandler;
			m_StatusUpdateTimer.Enabled = false;
			TestSystemLabel.Text = Environment.MachineName;
			MiniportTreeView.ShowNodeToolTips = true;
			MiniportTreeView.ImageList = ilMiniportIcons;
			// CIM queries run on this worker thread so the constructor returns without waiting for
			// them; the thread reaches the controls through the Invoke helpers, which need the
			// window handles created above.
			Thread thread = new Thread(PopulateAdapterList);
			thread.Start();
		}

		/// <summary>
		/// Creates the windows of every control on this thread. Under Mono a control without a
		/// window reports no InvokeRequired, so the Set* helpers would show it from a worker
		/// thread, which would then own its window and never paint it.
		/// </summary>
		private static void CreateWindows(Control control)
		{
			_ = control.Handle;
			foreach (Control child in control.Controls)
			{
				CreateWindows(child);
			}
		}

		/// <summary>
		/// Runs on the finalizer thread when the form is collected: releases the query object's
		/// resources, stops the status timer and disposes the mutex shared by all instances.
		/// </summary>
		~PROSet()
		{
			m_IntelNetQueryObject.CleanUp();
			StopTimer();
			m_UpdatedAdaptersMutex.Dispose();
		}
		/// <summary>
		/// Rebuilds the tree from fresh queries: teams first when CommonCode.ANSInstallCheck
		/// passes, then adapters, then one node per team with its members as children. It then
		/// picks a node to select, which raises AfterSelect and loads that node's panels. Any
		/// exception, or a result with no nodes, ends in the no-adapters message.
		/// </summary>
		private void PopulateAdapterList()
		{
            TraceObj trace = new TraceObj();
            bool bAdaptersFound = true;
			// The teaming tab's visibility is set before the reentry guard, so even a call that
			// returns early updates it.
			if (!CommonCode.ANSInstallCheck())
			{
				SetControlVisible(ANSTab, false);
			}
			else
			{
				SetControlVisible(ANSTab, true);
			}
			// Keeps a second load from starting while one is underway; the flag is cleared at the
			// very end of this method.
			if (m_bPopulatingAdapterList)
			{
				return;
			}
			m_bPopulatingAdapterList = true;
			try
			{
				UseWaitCursor = true;
				ProgressUpdate(OutputMessages.ACULoading);
				if (CommonCode.ANSInstallCheck())
				{
					m_TeamList = m_IntelNetQueryObject.GetTeamObjects(true, new List<object>());
					// A remembered parent team that no longer exists is forgotten, so the
					// reselection below falls back to a top-level key.
					if (m_strParentSelectedAdapter != null && (m_TeamList.Find((CimInstance x) => x.CimInstanceProperties["Team"].Value.ToString().Equals(m_strParentSelectedAdapter)) == null))
					{
						m_strParentSelectedAdapter = null;
					}
				}
				m_AdapterObjects = m_IntelNetQueryObject.GetAdapterObjects(false, new List<object>());
				if (m_AdapterObjects.Count == 0)
				{
					bAdaptersFound = false;
				}
				else
				{
					TreeViewSort(MiniportTreeView);
					for (var i = 0; i < m_AdapterObjects.Count(); i++)
					{
						// Adapters whose ExtendedStatus has the teamed bit get no top-level node;
						// they appear only under their team.
						if (IsAdapterInState(m_AdapterObjects[i], Constants.NCS_WMI_STATUS_TEAMED, "ExtendedStatus"))
						{
							continue;
						}
						TreeViewAddNodes(MiniportTreeView, m_AdapterObjects[i].CimInstanceProperties["Name"].Value.ToString());
					}
					for (var i = 0; i < m_TeamList.Count(); i++)
					{
						var bTeam = true;
						TreeViewAddNodes(MiniportTreeView, m_TeamList[i].CimInstanceProperties["Team"].Value.ToString(), bTeam);
						// An empty member name stands for a member whose hardware is missing. Its
						// node is named through the team's member references: the one whose
						// AdapterStatus equals TEAM_MEMBER_STATUS_PHANTOM supplies an instance
						// key, and the registry maps that key to the adapter's original name.
						foreach (var strTeamMember in (string[])m_TeamList[i].CimInstanceProperties["TeamMembers"].Value)
						{
							if (string.IsNullOrEmpty(strTeamMember))
							{
								var hwMissingInstance = Array.Find(m_IntelNetQueryObject.ReferencesQuery(m_TeamList[i], "IANet_TeamedMemberAdapter"), 
									x => x.CimInstanceProperties["AdapterStatus"].Value.ToString().Equals(Constants.TEAM_MEMBER_STATUS_PHANTOM));

								string strAdapterKey = GetTeamMemberAdapterKey(hwMissingInstance);
								string strAdapterName = GetAdapterNameViaRegistryKey(strAdapterKey);
								TreeViewAddChildNodes(MiniportTreeView, strAdapterName, m_TeamList[i].CimInstanceProperties["Team"].Value.ToString());
							}
							else
							{
								TreeViewAddChildNodes(MiniportTreeView, strTeamMember, m_TeamList[i].CimInstanceProperties["Team"].Value.ToString());
							}
						}
					}
					// All nodes are expanded before selection so team members are visible in the
					// tree.
					MiniportTreeView.ExpandAll();
					// With no remembered selection, the first top-level node in tree order that is
					// a team, or an adapter with the extended capability, becomes the selection;
					// once m_strSelectedMiniport is set the loop stops.
					foreach (TreeNode node in MiniportTreeView.Nodes)
					{
						if (m_strSelectedMiniport != null)
						{
							break;
						}
						var tempAdapter = m_AdapterObjects.Find(x => x.CimInstanceProperties["Name"].Value.ToString().Equals(node.Text));
						var tempTeam = m_TeamList.Find(x => x.CimInstanceProperties["Team"].Value.ToString().Equals(node.Text));
						if (tempAdapter != null)
						{
							if (CommonCode.IsCapabilityPresent(tempAdapter, Constants.NCS_ADAPTER_CAP_EXTENDED_DMIX_SUPPORT))
							{
								m_strSelectedMiniport = node.Text;
							}
						}
						if (tempTeam != null)
						{
							m_strSelectedMiniport = node.Text;
						}
					}
					// Selection goes by key, through the parent team when one is remembered. If no
					// name was chosen or the key matched nothing, the first node is selected, so
					// the panels load even when the old selection is gone.
					if (MiniportTreeView.Nodes.Count > 0)
					{
						if (m_strParentSelectedAdapter != null)
						{
							TreeViewSelectedChildNodeKey(MiniportTreeView, m_strParentSelectedAdapter, m_strSelectedMiniport);
						}
						else
						{
							TreeViewSelectedNodeKey(MiniportTreeView, m_strSelectedMiniport);
						}
						if ((m_strSelectedMiniport == null) || (MiniportTreeView.SelectedNode == null))
						{
							TreeViewSelectedNodeIndex(MiniportTreeView, 0);
						}
					}
					else
					{
						bAdaptersFound = false;
					}
					UseWaitCursor = false;
				}
			}
			catch
			{
				// Any failure in the queries or the tree building counts as finding no adapters;
				// CleanUp still runs in the finally block.
				trace.Error("No adapters were found");
				bAdaptersFound = false;
			}
			finally
			{
				m_IntelNetQueryObject.CleanUp();
			}
			// With no adapters the form hides the content panels and progress display, enables the
			// refresh icon and close button so the user can retry, then shows the error box.
			if (!bAdaptersFound)
			{
				SetControlVisible(flowLayoutPanel1, false);
				SetControlVisible(TabsPanel, false);
				SetControlVisible(ButtonsPanel, false);
				SetControlVisible(progressBar, false);
				SetControlVisible(ProgressUpdateLabel, false);
				SetControlVisible(progressBar, false);
				SetControlEnabled(AdapterRefresh, true);
				UseWaitCursor = false;
				PROSetCloseButton.Enabled(this, true);
				SetControlVisible(HelpPanel, false);
				SetControlVisible(BorderPanelBtwnHelpAndButtons, false);
				MessageBox.Show(this, OutputMessages.ACUNoSupportedAdapters, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// Cleared only after the message box closes, so a refresh started while the box is
			// open returns at the guard.
			m_bPopulatingAdapterList = false;
		}

		private void picSideBarToggle_Click(object sender, EventArgs e)
		{
			panSideBar.Visible = !panSideBar.Visible;
			if (panSideBar.Visible)
			{
				picSideBarToggle.Image = Resources._080_left_previous;
				return;
			}
			picSideBarToggle.Image = Resources._082_right_next_copy;
		}
		/// <summary>
		/// Runs on the UI thread for each selection change, including ones made in code. It first
		/// guards pending edits, then resets the panels, waits for a running status tick, and hands
		/// the loading to TeamSelection or AdapterNamesBoxSelection on a worker thread.
		/// </summary>
		private void AdapterTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
            TraceObj trace = new TraceObj();
            // An enabled Apply button is taken as the sign of unsaved edits. The warning text
            // matches the node being left, which is looked up at any depth by its key.
            if (ApplyChanges.Enabled && (MiniportTreeView.SelectedNode.Text != m_strSelectedMiniport))
			{
				if (GetNode_bTeam(MiniportTreeView.Nodes.Find(m_strSelectedMiniport, true)[0]))
				{
					m_strConfigurationChangesLostMsg = OutputMessages.ACUChangesLostTeamWarning;
				}
				else
				{
					m_strConfigurationChangesLostMsg = OutputMessages.ACUChangesLostAdapterWarning;
				}
				if (MessageBox.Show(m_strConfigurationChangesLostMsg, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{
					// After No the old node is put back with m_bContinue false; the AfterSelect
					// that this reselection raises returns early at the same-node check, and so
					// does this outer call after it.
					SetControlEnabled(MiniportTreeView, true);
					if (m_strParentSelectedAdapter != null)
					{
						m_bContinue = false;
						TreeViewSelectedChildNodeKey(MiniportTreeView, m_strParentSelectedAdapter, m_strSelectedMiniport);
					}
					else
					{
						m_bContinue = false;
						TreeViewSelectedNodeKey(MiniportTreeView, m_strSelectedMiniport);
					}
				}
				else
				{
					// After Yes the pending adapter edits are dropped before the new node loads.
					adapterSettings.m_ModifiedSettingList.Clear();
				}
			}
			if (GetNode_bTeam(MiniportTreeView.SelectedNode))
			{
				m_strDiscardChangesMsg = OutputMessages.ACUDiscardTeamChangesWarning;
				m_strConfigurationChangesLostMsg = OutputMessages.ACUChangesLostTeamWarning;
				m_strDeviceDisabledMsg = OutputMessages.ACUDeviceTeamDisabled;
			}
			else
			{
				m_strDiscardChangesMsg = OutputMessages.ACUDiscardAdapterChangesWarning;
				m_strConfigurationChangesLostMsg = OutputMessages.ACUChangesLostAdapterWarning;
				m_strDeviceDisabledMsg = OutputMessages.ACUDeviceAdapterDisabled;
			}
			if (MiniportTreeView.SelectedNode == null)
			{
				return;
			}
			// m_bDontSelect is used up by the first selection that sees it.
			if (m_bDontSelect)
			{
				m_bDontSelect = false;
				return;
			}
			// Reselecting the node that is already current is skipped only when neither a refresh
			// click nor m_bContinue asks for a reload.
			if (m_strSelectedMiniport != null && m_strSelectedMiniport.Equals(MiniportTreeView.SelectedNode.Text) && (!m_RefreshClick && !m_bContinue))
			{
				return;
			}
			// The instance is cleared before the lookup, so a name that matches no adapter leaves
			// it null, which sends the flow to PhantomTeamMemberHandling at the end.
			m_SelectedMiniport = null;
			m_strSelectedMiniport = MiniportTreeView.SelectedNode.Text;
			if (MiniportTreeView.SelectedNode.Parent != null)
			{
				m_strParentSelectedAdapter = MiniportTreeView.SelectedNode.Parent.Text;
			}
			else
			{
				m_strParentSelectedAdapter = null;
			}
			ActivateAdapterTab();
			m_bContinue = true;
			m_RefreshClick = false;
			// Diagnostic results, setting lists, adapter information and DCB fields from the
			// previous node are cleared before anything new loads.
			ClearRichTextbox(diags.DiagResultTextBox);
			RichTextBoxForeColor(diags.DiagResultTextBox, SystemColors.ScrollBar);
			diags.RichTextBoxAppendText(diags.DiagResultTextBox, OutputMessages.ACUDiagNoTestsRan);
			ClearListbox(adapterSettings.ASList);
			ClearCombobox(adapterSettings.AScomboBox);
			StopTimer();
			// Waits up to 100 × 100 ms = 10 s for an in-flight status tick to end, running the
			// label updates the tick hands to this thread meanwhile. After that it proceeds anyway.
			for (int i = 0; i < 100; i++)
			{
				if (TimerThreadCount == 0)
				{
					break;
				}
				Application.DoEvents();
				Thread.Sleep(100);
			}
			AdapterInformation.ClearAdapterInformation();
			ClearTextbox(dcb.DCBExtendedInfoTextbox);
			ClearCombobox(dcb.DCBCombobox);
			ClearLabelText(dcb.DCBStatusValueLabel);
            ProgressUpdate(OutputMessages.ACULoading);
			// Team nodes load on their own thread; the adapter lookup below is skipped.
			if (GetNode_bTeam(MiniportTreeView.SelectedNode))
			{
				StopTimer();
				Thread thread = new Thread(TeamSelection);
				thread.Start();
				return;
			}
			
            // Matches OriginalDisplayName against the node text; only the first match starts a
            // loader thread.
            for (int i = 0; i < m_AdapterObjects.Count; i++)
			{
				if (m_AdapterObjects[i].CimInstanceProperties["OriginalDisplayName"].Value.ToString().Equals(m_strSelectedMiniport))
				{
					m_SelectedMiniport = m_AdapterObjects[i];
                    Thread thread2 = new Thread(AdapterNamesBoxSelection);
                    thread2.Start();
					break;
				}
			}
			if (m_SelectedMiniport == null)
			{
				PhantomTeamMemberHandling();
			}
		}

		/// <summary>
		/// Loads a team node on a worker thread: refreshes the team's instance, then shows either
		/// the disabled-team view or four panels filled by parallel threads that are all joined
		/// before the layout is finished.
		/// </summary>
		public void TeamSelection()
		{
			SetControlVisible(flowLayoutPanel1, true);
			m_bANSTabLoaded = true;
			ProgressBarStart(2);
			ProgressUpdate(OutputMessages.ACULoading);
			ModifyControlLabel(MiniportNameLabel, m_strSelectedMiniport);
			try
			{
				// The refreshed instance replaces the old one in m_TeamList, and the node's icon
				// and tooltip are recomputed from it.
				foreach (var teamObject in m_TeamList)
				{
					if (teamObject.CimInstanceProperties["Team"].Value.ToString().Equals(m_strSelectedMiniport))
					{
						m_SelectedMiniport = teamObject;
						// The list is changed inside the foreach; the break right after keeps the
						// enumerator from moving on, which would throw on a changed list.
						m_TeamList.Remove(teamObject);
						m_SelectedMiniport =
							m_IntelNetQueryObject.GetUpdatedObject(m_SelectedMiniport);
						m_TeamList.Add(m_SelectedMiniport);
						TreeViewUpdateNodeStatus(MiniportTreeView.SelectedNode);
						break;
					}
				}
			}
			catch (Exception exception)
			{
				// A failed refresh is reported as a change made outside the tool, which
				// repopulates the whole tree.
				LogException(exception);
				DetectedChangeOutsideACU();
				return;
			}
			finally
			{
				m_IntelNetQueryObject.CleanUp();
			}
			// The node's stored state holds a single flag, and for a team only DISABLED is ever
			// derived, so this AND test picks the disabled-team view.
			if ((GetNode_mState(MiniportTreeView.SelectedNode) & MINIPORT_STATE.DISABLED) == MINIPORT_STATE.DISABLED)
			{
				SetControlEnabled(ApplyChanges, false);
				SetControlVisible(AdapterInformation, false);
				SetControlVisible(adapterSettings, false);
				SetControlVisible(ApplyDiscardButtonsPanel, false);
				SetControlVisible(ButtonsPanel, true);
				SetControlVisible(diags, false);
				SetControlVisible(dcb, false);
				SetControlVisible(IdentifyAdapterButtonPanel, false);
				SetControlVisible(progressBar, false);
				SetControlVisible(ProgressUpdateLabel, false);
				SetControlVisible(RemoveFromTeamButtonPanel, false);
				SetControlVisible(TabsPanel, false);
				SetControlVisible(teamMembers, false);
				SetControlVisible(teamSettings, false);
				SetControlVisible(teaming, false);
				SetControlVisible(TeamInfo, false);
				SetControlVisible(VLANs, false);
				SetControlEnabled(flowLayoutPanel1, true);
				SetControlEnabled(MiniportTreeView, true);
				SetControlVisible(RemoveTeamButtonPanel, true);
				PROSetCloseButton.Enabled(this, true);
				ModifyControlLabel(ErrorAdapter.ErrorAdapterLabel, OutputMessages.ACUTeamDisabled);
				ModifyControlLabel(ErrorAdapter.ErrorAdapterLabelText, m_strDeviceDisabledMsg);
				SetControlVisible(ErrorAdapter, true);
				SetControlEnabled(AdapterRefresh, true);
				Cursor = Cursors.Default;
			}
			else
			{
				// The four loaders run at once and are each joined, so the BoundToHyperV check and
				// help text below run only after all panels are filled.
				var thread = new Thread(TeamInfo.TeamInformationPopulation);
				thread.Start();
				var thread2 = new Thread(teamMembers.PopulateTeamMembers);
				thread2.Start();
				teamSettings.m_ModifiedSettingList.Clear();
				var thread3 = new Thread(teamSettings.GetTeamSettings);
				thread3.Start();
				var thread4 = new Thread(VLANs.VLANInformationPopulation);
				thread4.Start();
				thread.Join();
				thread2.Join();
				thread3.Join();
				thread4.Join();
				// When the team's BoundToHyperV property is true, the VLAN body stays visible but
				// disabled.
				if ((bool)m_SelectedMiniport.CimInstanceProperties["BoundToHyperV"].Value)
				{
					SetControlEnabled(VLANs.VLANBodyPanel, false);
				}
				Help.PrintHelpURLText("TeamANSTabHelp");
			}
			// The minimum size uses one number for width and height: tree panel width plus middle
			// border width plus the right edge of the Remove Team button panel plus 15. With
			// widths 364 and 33 and a panel ending at 605, both become 1017.
			var minimumWidth = AdapterNames.Width + MiddleVerticalPanelBorder.Width + RemoveTeamButtonPanel.Right + 10 + 5;
			MinimumSize = new Size(minimumWidth, minimumWidth);
			ProgressBarFinished();
		}

		/// <summary>
		/// Runs on a thread-pool thread every 4 seconds. TimerThreadCount is raised on entry and
		/// lowered in finally, on every exit path, because AdapterTreeView_AfterSelect polls it to
		/// wait for a running tick to finish before switching adapters.
		/// </summary>
		private void StatusUpdateEventHandler(object eventObject, ElapsedEventArgs eventArgs)
		{
			Interlocked.Increment(ref TimerThreadCount);
			try
			{
				// Elapsed can still be raised after the timer is stopped, because its events are
				// queued to the thread pool; checking Enabled drops such late ticks.
				if (m_StatusUpdateTimer.Enabled)
				{
					// AdapterStateCheck also switches the panels to the recovery or safe-mode view
					// when the adapter is the selected one, so the tick just stops there. It is
					// called twice, and each call queries the state again.
					if ((AdapterStateCheck(m_SelectedMiniport) & Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT) == Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT)
					{
						return;
					}
					if ((AdapterStateCheck(m_SelectedMiniport) & Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT) == Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT)
					{
						return;
					}
					// Ticks skip the refresh while the tree is being rebuilt.
					if (!m_bPopulatingAdapterList)
					{
						try
						{
							m_SelectedMiniport = m_IntelNetQueryObject.GetUpdatedObject(m_SelectedMiniport);
							var bDisabled = CommonCode.IsDisabled(m_SelectedMiniport);
							// Disabling switches to the disabled view and ends the tick; enabling
							// reselects the node so a full reload follows, and the tick goes on to
							// update the labels.
							if (bDisabled && m_bIsAdapterPreviouslyEnabled)
							{
								m_bIsAdapterPreviouslyEnabled = false;
								DisableSelectedAdapter();
								return;
							}
							if ((!bDisabled) && (!m_bIsAdapterPreviouslyEnabled))
							{
								m_bIsAdapterPreviouslyEnabled = true;
								EnableSelectedAdapter();
							}
							// Refreshes the temperature and speed texts from the instance just
							// fetched.
							ModifyControlLabel(AdapterInformation.TemperatureValue, OutputMessages.ACUAITemperatureName + m_SelectedMiniport.CimInstanceProperties["TemperatureString"].Value);
							ModifyControlLabel(AdapterInformation.SpeedValue, OutputMessages.ACUAISpeedName + m_SelectedMiniport.CimInstanceProperties["SpeedString"].Value);
							// While the temperature label reaches past the panel's right edge, all
							// three labels shrink by 0.75 point together: 8.25 points becomes 7.5,
							// then 6.75, until the label fits.
							while (AdapterInformation.TemperatureValue.Right >= AdapterInformation.Right)
							{
								var value = AdapterInformation.TemperatureValue.Font.Size - 0.75f;
								var font = new Font("Intel Clear", value);
								SetControlFont(AdapterInformation.TemperatureValue, font);
								SetControlFont(AdapterInformation.SpeedValue, font);
								SetControlFont(AdapterInformation.SpeedEEEValue, font);
							}
							// The casts expect Speed boxed as ulong and EEE as ushort. The EEE
							// suffix is shown only with a nonzero speed and an EEE value above 1.
							var speed = (ulong)m_SelectedMiniport.CimInstanceProperties["Speed"].Value;
							var eee = (ushort)m_SelectedMiniport.CimInstanceProperties["EEE"].Value;
							if (speed > 0 && eee > 1)
							{
								var eeeString = (string)m_SelectedMiniport.CimInstanceProperties["EEEString"].Value;
								AdapterInformation.SpeedEEEValue.Location = new Point(AdapterInformation.SpeedValue.Right, AdapterInformation.SpeedValue.Top);
								ModifyControlLabel(AdapterInformation.SpeedEEEValue, "(EEE: " + eeeString + ")");
								// If the suffix had to shrink the fonts, the three labels are
								// realigned beside their icons at the smaller size.
								bool move = false;
								while (AdapterInformation.SpeedEEEValue.Right >= AdapterInformation.Right)
								{
									var value = AdapterInformation.SpeedEEEValue.Font.Size - 0.75f;
									var font = new Font("Intel Clear", value);
									SetControlFont(AdapterInformation.SpeedValue, font);
									SetControlFont(AdapterInformation.SpeedEEEValue, font);
									SetControlFont(AdapterInformation.TemperatureValue, font);
									move = true;
								}
								if (move)
								{
									AdapterInformation.SpeedValue.Location = new Point(AdapterInformation.SpeedPicture.Right, AdapterInformation.SpeedPicture.Top - 4);
									AdapterInformation.SpeedEEEValue.Location = new Point(AdapterInformation.SpeedValue.Right, AdapterInformation.SpeedPicture.Top - 4);
									AdapterInformation.TemperatureValue.Location = new Point(AdapterInformation.TempPicture.Right, AdapterInformation.TempPicture.Top - 2);
								}
							}
							UpdateSpeedTempIcons(m_SelectedMiniport);
							// A DCB refresh failure is logged and swallowed, so it neither stops
							// the timer nor triggers the outside-change refresh that other
							// failures cause.
							if (m_bDCBSettingFound)
							{
								try
								{
									dcb.DisplayUpdatedDCBExtInfo(true);
								}
								catch(Exception ex)
								{
									LogException(ex);
								}
							}
						}

						catch (Exception exception)
						{
							// Any other failure stops the timer, then tells the user and
							// repopulates the tree through DetectedChangeOutsideACU.
							LogException(exception);
							StopTimer();
							DetectedChangeOutsideACU();
						}
					}
				}
			}
			finally
			{
				Interlocked.Decrement(ref TimerThreadCount);
			}
		}

		/// <summary>
		/// Resets the form and rebuilds the tree on a worker thread. The selection names are kept,
		/// so PopulateAdapterList reselects the same node by name when it still exists. Pending
		/// adapter edits are dropped.
		/// </summary>
		public void RefreshAdapterList(bool bUseCurrentSelection = false)
		{
            TraceObj trace = new TraceObj();
            ProgressBarStart(0);
			ProgressUpdate(OutputMessages.ACULoading);
			StopTimer();
			UseWaitCursor = true;
			// ClearTreeView empties the selection before clearing, so no node is loaded on the
			// way.
			ClearTreeView(MiniportTreeView);
			ClearListbox(adapterSettings.ASList);
			ClearCombobox(adapterSettings.AScomboBox);
			SetControlVisible(flowLayoutPanel1, false);
			SetControlVisible(ButtonsPanel, false);
			SetControlEnabled(flowLayoutPanel1, false);
			SetControlEnabled(ButtonsPanel, false);
			SetControlEnabled(TabsPanel, false);
			adapterSettings.m_ModifiedSettingList.Clear();
			if (GetNode_bTeam(MiniportTreeView.SelectedNode))
			{
				Help.PrintHelpURLText("TeamANSTabHelp");
			}
			else
			{
				Help.PrintHelpURLText("AdapterTabHelp");
			}
            Thread thread = new Thread(PopulateAdapterList);
			thread.Start();
		}

		/// <summary>
		/// Loads an adapter node on a worker thread. Unsupported adapters, third-party adapters,
		/// recovery or safe mode and disabled adapters each end in their own view; otherwise the
		/// settings, DCB and diagnostics panels are filled, test buttons and teaming panels are
		/// enabled by the results, and the status timer starts.
		/// </summary>
		public void AdapterNamesBoxSelection()
		{
            TraceObj trace = new TraceObj();
			// Interaction is locked while loading. The VLAN and teaming bodies are re-enabled here
			// because warnings for the previous adapter may have disabled them further down.
			SetControlVisible(flowLayoutPanel1, true);
			SetControlEnabled(flowLayoutPanel1, false);
			SetControlEnabled(MiniportTreeView, false);
			SetControlEnabled(ApplyChanges, false);
			SetControlEnabled(DiscardChanges, false);
			SetControlEnabled(IdentifyAdapterButton, false);
			SetControlEnabled(AdapterRefresh, false);
			SetControlEnabled(TabsPanel, false);
			SetControlEnabled(VLANs.VLANBodyPanel, true);
			SetControlEnabled(teaming.TeamingBodyPanel, true);
			Cursor = Cursors.WaitCursor;
			SetControlVisible(ErrorAdapter, false);
			SetControlVisible(VLANs, false);
			SetControlVisible(TeamInfo, false);
			SetControlVisible(teamMembers, false);
			SetControlVisible(teamSettings, false);
			SetControlVisible(teaming, false);
			SetControlVisible(RemoveTeamButtonPanel, false);
			SetControlVisible(RemoveFromTeamButtonPanel, false);
			var diagnosticTests = new List<CimInstance>();
			// DCB is treated as absent until this adapter's settings show a DCB entry.
			m_bDCBSettingFound = false;
			m_strSelectedMiniport = m_SelectedMiniport.CimInstanceProperties["OriginalDisplayName"].Value.ToString();
			ModifyControlLabel(MiniportNameLabel, m_strSelectedMiniport);
			// If the tree has no selected node, the child node is reselected and this call ends;
			// that selection change starts a new load.
			if (MiniportTreeView.SelectedNode == null)
			{
				TreeViewSelectedChildNodeKey(MiniportTreeView, m_strParentSelectedAdapter, m_strSelectedMiniport);
				return;
			}
			try
			{
				// Replaces the cached instance with a refreshed one and recomputes the node's icon
				// and tooltip; a failure is handled as an outside change.
				m_AdapterObjects.Remove(m_SelectedMiniport);
				m_SelectedMiniport = m_IntelNetQueryObject.GetUpdatedObject(m_SelectedMiniport);
				m_AdapterObjects.Add(m_SelectedMiniport);
				TreeViewUpdateNodeStatus(MiniportTreeView.SelectedNode);
			}
			catch (Exception exception)
			{
				LogException(exception);
				DetectedChangeOutsideACU();
				return;
			}
			finally
			{
				m_IntelNetQueryObject.CleanUp();
			}
			teaming.SetupRemoveFromTeamButton();
			// The state comes from the node, which was just recomputed from the refreshed
			// instance.
			var miniportState = GetMiniportState(MiniportTreeView.SelectedNode);
			if (m_SelectedMiniport != null)
			{
				// NO_ACU_SUPPORT and THIRDPARTY show the same layout with different texts and
				// return before any settings query.
				if ((miniportState & MINIPORT_STATE.NO_ACU_SUPPORT) == MINIPORT_STATE.NO_ACU_SUPPORT)
				{
					trace.Info("ACU does not support this adapter");
					SetControlVisible(TabsPanel, false);
					SetControlVisible(AdapterInformation, false);
					SetControlVisible(adapterSettings, false);
					SetControlVisible(diags, false);
					SetControlVisible(dcb, false);
					SetControlVisible(progressBar, false);
					SetControlVisible(ProgressUpdateLabel, false);
					SetControlEnabled(flowLayoutPanel1, true);
					SetControlEnabled(MiniportTreeView, true);
					SetControlVisible(ButtonsPanel, true);
					SetControlVisible(ApplyDiscardButtonsPanel, false);
					SetControlVisible(IdentifyAdapterButtonPanel, false);
					PROSetCloseButton.Enabled(this, true);
					SetControlVisible(HelpPanel, false);
					SetControlVisible(BorderPanelBtwnHelpAndButtons, false);
					ModifyControlLabel(ErrorAdapter.ErrorAdapterLabel, OutputMessages.ACUAdapterNotSupported);
					ModifyControlLabel(ErrorAdapter.ErrorAdapterLabelText, OutputMessages.ACUNoGUISupport);
					SetControlVisible(ErrorAdapter, true);
					SetControlEnabled(AdapterRefresh, true);
					Cursor = Cursors.Default;
					return;
				}
				if ((miniportState & MINIPORT_STATE.THIRDPARTY) == MINIPORT_STATE.THIRDPARTY)
				{
					trace.Info("This adapter is not supported by PROSet");
					SetControlVisible(TabsPanel, false);
					SetControlVisible(AdapterInformation, false);
					SetControlVisible(adapterSettings, false);
					SetControlVisible(diags, false);
					SetControlVisible(dcb, false);
					SetControlVisible(progressBar, false);
					SetControlVisible(ProgressUpdateLabel, false);
					SetControlEnabled(flowLayoutPanel1, true);
					SetControlEnabled(MiniportTreeView, true);
					SetControlVisible(ButtonsPanel, true);
					SetControlVisible(ApplyDiscardButtonsPanel, false);
					SetControlVisible(IdentifyAdapterButtonPanel, false);
					PROSetCloseButton.Enabled(this, true);
					SetControlVisible(HelpPanel, false);
					SetControlVisible(BorderPanelBtwnHelpAndButtons, false);
					ModifyControlLabel(ErrorAdapter.ErrorAdapterLabel, OutputMessages.ACUAdapterNotSupported);
					ModifyControlLabel(ErrorAdapter.ErrorAdapterLabelText, OutputMessages.ACUNoPROSetSupport);
					SetControlVisible(ErrorAdapter, true);
					SetControlEnabled(AdapterRefresh, true);
					Cursor = Cursors.Default;
					return;
				}
				else if (((AdapterStateCheck(m_SelectedMiniport) & Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT) != Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT) 
					&& ((AdapterStateCheck(m_SelectedMiniport) & Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT) != Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT))
				{
					// A disabled adapter shows the disabled view; the timer is started so a later
					// tick notices when it comes back and reloads it.
					if ((miniportState & MINIPORT_STATE.DISABLED) == MINIPORT_STATE.DISABLED)
					{
						trace.Info("This adapter is disabled");
						DisableSelectedAdapter();
						StartTimer();
						return;
					}
					else
					{
						SetControlVisible(TabsPanel, true);
						SetControlVisible(AdapterInformation, true);
						SetControlVisible(adapterSettings, true);
						// The DCB panel is first shown by capability; a failed DCB read further
						// down hides it again.
						if (CommonCode.IsCapabilityPresent(m_SelectedMiniport, Constants.SUPPORTS_DCB))
						{
							SetControlVisible(dcb, true);
						}
						else
						{
							SetControlVisible(dcb, false);
						}
						SetControlVisible(diags, true);
						SetControlVisible(ButtonsPanel, true);
						SetControlVisible(progressBar, true);
						SetControlVisible(ProgressUpdateLabel, true);
						SetControlVisible(ApplyDiscardButtonsPanel, true);
						SetControlVisible(HelpPanel, true);
						SetControlVisible(BorderPanelBtwnHelpAndButtons, true);
						// The Identify Adapter panel stays hidden when
						// CommonCode.HideIdentifyAdapterCheck says so.
						if (CommonCode.HideIdentifyAdapterCheck())
						{
							SetControlVisible(IdentifyAdapterButtonPanel, false);
						}
						else
						{
							SetControlVisible(IdentifyAdapterButtonPanel, true);
						}
						// Three steps in all: one after the adapter information, one after
						// settings and DCB, and one after the diagnostics query whether it
						// succeeds or not, so the bar reaches 3 of 3.
						ProgressBarStart(3);
						AdapterInformation.InitializeAdapterInformation();
						ProgressBarRunning();
						m_bAdapterSettingsFound = true;
						m_AdapterSettingObjects = null;
						try
						{
							m_AdapterSettingObjects = m_IntelNetQueryObject.GetAdapterSettings(m_SelectedMiniport);
							adapterSettings.m_ModifiedSettingList.Clear();
							// An empty result counts as no settings; the panel is hidden and an
							// error shown below.
							if (m_AdapterSettingObjects.Length == 0)
							{
								m_bAdapterSettingsFound = false;
							}
							else
							{
								// The PerformanceProfile value goes to the settings panel before
								// the list is filled.
								var forPerformanceProfile = Array.Find(m_AdapterSettingObjects, x => x.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("PerformanceProfile"));
								if (forPerformanceProfile != null)
								{
									var propertyForPerformanceProfile = forPerformanceProfile.CimInstanceProperties["RegistryValue"].Value.ToString();
									adapterSettings.AS_SetPerformanceProfileSettings(propertyForPerformanceProfile);
								}
								ClearListbox(adapterSettings.ASList);
								foreach (var setting in m_AdapterSettingObjects)
								{
									// The "DCB" and "DCB_Status" entries are kept out of the
									// general list; the "DCB" one goes to the DCB panel below.
									if (!setting.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("DCB") 
										&& !setting.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("DCB_Status"))
									{
										ListBoxAddItems(adapterSettings.ASList, setting.CimInstanceProperties["DisplayName"].Value.ToString());
									}
								}
								SetControlEnabled(adapterSettings, true);
								// Selects the first listed setting once all names are added.
								ListBoxSelectedIndex(adapterSettings.ASList, 0);
							}
						}
						catch
						{
							trace.Error("No adapter settings were found");
							m_bAdapterSettingsFound = false;
						}
						if (!m_bAdapterSettingsFound)
						{
							SetControlVisible(adapterSettings, false);
							MessageBox.Show(this, OutputMessages.ACUErrorGettingAdapterSettings, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						try
						{
							// Uses the array from the settings query above. If that query failed,
							// the array is null, Array.Find throws, and the DCB error box is shown.
							var DCBInstance = Array.Find(m_AdapterSettingObjects, x => x.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("DCB"));
							if (DCBInstance != null)
							{
								// Only a found DCB entry marks DCB as present for the timer,
								// discard and adapter-tab paths.
								dcb.GetDCB(DCBInstance);
								m_bDCBSettingFound = true;
							}
						}
						catch
						{
							trace.Error("Failed to get DCB info");
							SetControlVisible(dcb, false);
							MessageBox.Show(this, OutputMessages.ACUErrorGettingDCB, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						ProgressBarRunning();
						Help.PrintHelpURLText("AdapterTabHelp");
						m_bAdapterDiagsFound = true;
						try
						{
							// Any failure or an empty result counts as no diagnostics.
							diagnosticTests = m_IntelNetQueryObject.GetDiagnosticTests(m_SelectedMiniport, 10);
							if (diagnosticTests.Count == 0)
							{
								m_bAdapterDiagsFound = false;
							}
							else
							{
								ProgressBarRunning();
							}
						}
						catch
						{
							trace.Error("No adapter diagnostics found");
							m_bAdapterDiagsFound = false;
						}
						if (!m_bAdapterDiagsFound)
						{
							ProgressBarRunning();
							SetControlVisible(diags, false);
							// The error box appears only if the adapter claims diagnostic support;
							// otherwise the panel is just hidden.
							if (CommonCode.IsCapabilityPresent(m_SelectedMiniport, Constants.NCS_ADAPTER_CAP_DIAGNOSTIC_SUPPORT))
							{
								MessageBox.Show(this, OutputMessages.ACUErrorLoadingDiags, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}
					}
				}
				else
				{
					// Recovery or safe mode: AdapterStateCheck has already shown that view, so the
					// load ends here without starting the timer.
					return;
				}
			}
			// diagnosticTests starts as an empty list, so when the query failed all three
			// categories come out empty and their buttons end disabled.
			m_IntelNetQueryObject.CleanUp();
			// Each test button is enabled first and disabled again if its category is empty.
			SetControlEnabled(diags.CableTestsButton, true);
			m_CableDiag = diagnosticTests.FindAll(x => x.CimInstanceProperties["TestCategoryId"].Value.ToString().Equals(Constants.CableCategory));
			if (m_CableDiag.Count == 0)
			{
				SetControlEnabled(diags.CableTestsButton, false);
			}
			SetControlEnabled(diags.ConnectionTestsButton, true);
			m_ConnectionDiag = diagnosticTests.FindAll(x => x.CimInstanceProperties["TestCategoryId"].Value.ToString().Equals(Constants.ConnectionCategory));
			if (m_ConnectionDiag.Count == 0)
			{
				SetControlEnabled(diags.ConnectionTestsButton, false);
			}
			SetControlEnabled(diags.HWTestButton, true);
			m_HWDiag = diagnosticTests.FindAll(x => x.CimInstanceProperties["TestCategoryId"].Value.ToString().Equals(Constants.HardwareCategory));
			if (m_HWDiag.Count == 0)
			{
				SetControlEnabled(diags.HWTestButton, false);
			}
			try
			{
				// isInState needs every bit of a mask. The BOUND_TO_HYPERV, ISCSI_BOOT_ENABLED and
				// LBFO_MEMBER warnings disable both the VLAN and teaming bodies; DCB_OSCONTROLLED
				// and IS_VIRTUAL_RO_LAA disable teaming only. A failed warnings query leaves both
				// enabled.
				var warnings = m_IntelNetQueryObject.GetAdapterWarnings(m_SelectedMiniport, AdapterWarnings.Warning);
				if ((isInState(warnings, Constants.ADAPTER_WARN_BOUND_TO_HYPERV)) || (isInState(warnings, Constants.ADAPTER_WARN_ISCSI_BOOT_ENABLED)) || (isInState(warnings, Constants.ADAPTER_WARN_LBFO_MEMBER)))
				{
					SetControlEnabled(VLANs.VLANBodyPanel, false);
					SetControlEnabled(teaming.TeamingBodyPanel, false);
				}
				if ((isInState(warnings, Constants.ADAPTER_WARNING_DCB_OSCONTROLLED)) || (isInState(warnings, Constants.ADAPTER_IS_VIRTUAL_RO_LAA)))
				{
					SetControlEnabled(teaming.TeamingBodyPanel, false);
				}
			}
			catch
			{
				trace.Error("Failed to get adapter warnings - GetAdapterWarnings");
			}
			finally
			{
				m_IntelNetQueryObject.CleanUp();
			}
			SetControlEnabled(IdentifyAdapterButton, true);
			UseWaitCursor = false;
			// A teamed adapter shows the Remove From Team panel, so the minimum size is measured
			// to that panel's right edge, otherwise to the Identify Adapter panel's; width and
			// height get the same value.
			var boolStatusExtend = IsAdapterInState(m_SelectedMiniport, Constants.NCS_WMI_STATUS_TEAMED, "ExtendedStatus");
			var minimumWidth = 0;
			if (boolStatusExtend)
			{
				minimumWidth = (AdapterNames.Width + MiddleVerticalPanelBorder.Width) + RemoveFromTeamButtonPanel.Right + 10 + 5;
			}
			else
			{
				minimumWidth = (AdapterNames.Width + MiddleVerticalPanelBorder.Width) + IdentifyAdapterButtonPanel.Right + 10 + 5;
			}
			MinimumSize = new Size(minimumWidth, minimumWidth);
			ProgressBarFinished();
			// Cleared so the first click on the teaming tab loads teaming data for this adapter.
			m_bANSTabLoaded = false;
			// The status timer is started unless IsDebuggingEnabled reports the "ACUTimerDisabled"
			// switch.
			if (!CommonCode.IsDebuggingEnabled("ACUTimerDisabled", 1))
			{
				StartTimer();
			}
		}

		/// <summary>
		/// Re-reads the selected adapter's settings and passes the "DCB" entry to the DCB panel
		/// again. Nothing happens without a selection or in recovery or safe mode; a failed query
		/// is handled as an outside change.
		/// </summary>
		public void GetAdapterSettings()
		{
			if (m_SelectedMiniport != null)
			{
				if ((AdapterStateCheck(m_SelectedMiniport) & Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT) == Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT)
				{
					return;
				}
				if ((AdapterStateCheck(m_SelectedMiniport) & Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT) == Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT)
				{
					return;
				}
				m_AdapterSettingObjects = null;
				try
				{
					m_AdapterSettingObjects = m_IntelNetQueryObject.GetAdapterSettings(m_SelectedMiniport);
					var Setting = Array.Find(m_AdapterSettingObjects, x => x.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("DCB"));
					if (Setting != null)
					{
						dcb.GetDCB(Setting);
					}
					return;
				}
				catch (Exception e)
				{
					LogException(e);
					DetectedChangeOutsideACU();
					return;
				}
				finally
				{
					m_IntelNetQueryObject.CleanUp();
				}
			}
		}

		private void ApplyChanges_Click(object sender, EventArgs e)
		{
			m_ApplyThread = StartUnlessRunning(m_ApplyThread, ApplyChangesClickFunction);
		}

		/// <summary>
		/// Runs on its own thread through StartUnlessRunning. Teams and adapters take separate
		/// paths; each ends by offering a restart when an applied change needs one.
		/// </summary>
		private void ApplyChangesClickFunction()
		{
			SetControlEnabled(ApplyChanges, false);
			SetControlEnabled(DiscardChanges, false);
			if (GetNode_bTeam(MiniportTreeView.SelectedNode))
			{
				// The bar allows 3 steps plus one per changed team setting; two changed settings
				// give a maximum of 5.
				var iTotalTests = 3 + teamSettings.m_ModifiedSettingList.Count();
				ProgressBarStart(iTotalTests);
				TeamInfo.ApplyTeamInformation();
				if (teamSettings.m_ModifiedSettingList.Count() != 0)
				{
					// Team settings are not applied when every member, or every VLAN of the team,
					// is disabled; the team information above is applied either way.
					if (CheckIfAllTeamMembersDisabled()
						|| CheckIfAllTeamVLANsDisabled())
					{
						MessageBox.Show(this, OutputMessages.ACUErrorSettingTeamSettingsDevicesDisabled, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						teamSettings.ApplyTeamSettings();
					}
				}
				TeamInfo.UpdateApplyDiscardState();
				ProgressBarFinished();
				if (TeamInfo.m_bTeamInfoRebootRequired
					|| teamSettings.m_bTeamSettingsRebootRequired)
				{
					CommonCode.RestartMachine();
				}
				return;
			}
			// Adapters in recovery or safe mode apply nothing.
			if ((AdapterStateCheck(m_SelectedMiniport) & Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT) == Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT)
			{
				return;
			}
			if ((AdapterStateCheck(m_SelectedMiniport) & Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT) == Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT)
			{
				return;
			}
			if (adapterSettings.m_ModifiedSettingList.Count() != 0)
			{
				// The status timer is stopped while adapter settings are applied, so no new tick
				// starts meanwhile, and started again after.
				StopTimer();
				adapterSettings.ApplyAdapterSettings();
				StartTimer();
			}
			// Teaming changes are applied only if the teaming tab was loaded for this adapter.
			if (m_bANSTabLoaded)
			{
				teaming.ApplyTeamingConfiguration();
			}
			if (adapterSettings.m_bAdapterSettingsRebootRequired
				|| teaming.m_bTeamingConfigurationRebootRequired)
			{
				CommonCode.RestartMachine();
			}
		}

		private void DiscardChanges_Click(object sender, EventArgs e)
		{
			m_DiscardThread = StartUnlessRunning(m_DiscardThread, DiscardChangesClickFunction);
		}

		/// <summary>
		/// Runs on its own thread. After confirmation, a team discards its information and
		/// settings; an adapter discards its teaming priority and, when adapter edits are pending,
		/// re-reads the settings and resets DCB if the adapter has it.
		/// </summary>
		private void DiscardChangesClickFunction()
		{
			if (MessageBox.Show(m_strDiscardChangesMsg, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				SetControlEnabled(DiscardChanges, false);
				SetControlEnabled(ApplyChanges, false);
				// One step on a bar of maximum 1, so the bar fills once before ProgressBarFinished
				// resets it.
				ProgressBarStart(1);
				ProgressUpdate(OutputMessages.ACUDiscardingChanges);
				if (GetNode_bTeam(MiniportTreeView.SelectedNode))
				{
					TeamInfo.DiscardTeamInformation();
					teamSettings.DiscardTeamSettingChanges();
				}
				else
				{
					teaming.DiscardTeamPriority();
					if (adapterSettings.m_ModifiedSettingList.Count() != 0)
					{
						DiscardAdapterSettingChanges();
						if (m_bDCBSettingFound)
						{
							dcb.DiscardDCBChanges();
						}
					}
				}
				ProgressBarRunning();
				ProgressBarFinished();
			}
		}

		/// <summary>
		/// Re-reads the settings, drops the pending edits and refreshes the setting controls from
		/// the new values, with m_bNoModify raised only during that refresh.
		/// </summary>
		public void DiscardAdapterSettingChanges()
		{
            TraceObj trace = new TraceObj();
            GetAdapterSettings();
			adapterSettings.m_ModifiedSettingList.Clear();
			adapterSettings.m_bNoModify = true;
			adapterSettings.UpdateSettingControlsForSelectedAdapter();
			adapterSettings.m_bNoModify = false;
		}

		/// <summary>
		/// Locks the tree, tabs, buttons, side-bar toggle, refresh icon and close button, and sets
		/// the bar to 0 of iTotalTests with a step of 1; each ProgressBarRunning call then adds one
		/// step.
		/// </summary>
		public void ProgressBarStart(int iTotalTests)
		{
			SetControlEnabled(flowLayoutPanel1, false);
			SetControlEnabled(MiniportTreeView, false);
			SetControlEnabled(TabsPanel, false);
			SetControlEnabled(ButtonsPanel, false);
			SetControlEnabled(picSideBarToggle, false);
			SetControlEnabled(AdapterRefresh, false);
			m_bProgressBarRunning = true;
			PROSetCloseButton.Enabled(this, false);
			Cursor = Cursors.WaitCursor;
			ProgressBarValue(progressBar, 0);
			ProgressBarMax(progressBar, iTotalTests);
			ProgressBarStep(progressBar, 1);
		}

		public void ProgressBarRunning()
		{
			ProgressBarPerformStep(progressBar);
		}

		/// <summary>
		/// Unlocks what ProgressBarStart locked. The 100 ms sleep runs on the calling thread and
		/// keeps the filled bar in view briefly before it resets to 0 and the progress text is
		/// cleared.
		/// </summary>
		public void ProgressBarFinished()
		{
			SetControlEnabled(flowLayoutPanel1, true);
			SetControlEnabled(TabsPanel, true);
			SetControlEnabled(ButtonsPanel, true);
			SetControlEnabled(picSideBarToggle, true);
			SetControlEnabled(AdapterRefresh, true);
			m_bProgressBarRunning = false;
			PROSetCloseButton.Enabled(this, true);
			Thread.Sleep(100);
			ProgressBarValue(progressBar, 0);
			SetControlEnabled(MiniportTreeView, true);
			Cursor = Cursors.Default;
			ClearLabelText(ProgressUpdateLabel);
		}

		/// <summary>
		/// With pending edits the user must confirm losing them; No leaves everything as it is.
		/// Otherwise, or after Yes, m_RefreshClick lets the rebuilt tree reload the node it
		/// reselects even though its name is unchanged.
		/// </summary>
		private void AdapterRefresh_Click(object sender, EventArgs e)
		{
            TraceObj trace = new TraceObj();
			if (ApplyChanges.Enabled)
			{
				if (MessageBox.Show(m_strConfigurationChangesLostMsg, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					SetControlEnabled(AdapterRefresh, false);
					SetControlEnabled(TabsPanel, false);
					ActivateAdapterTab();
					m_RefreshClick = true;
					RefreshAdapterList(true);
					return;
				}
			}
			else
			{
				SetControlEnabled(AdapterRefresh, false);
				SetControlEnabled(TabsPanel, false);
				ActivateAdapterTab();
				m_RefreshClick = true;
				RefreshAdapterList(true);
			}
		}
		private void AdapterRefresh_MouseEnter(object sender, EventArgs e)
		{
			Cursor = Cursors.Hand;
		}

		private void AdapterRefresh_MouseLeave(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
		}

		public void SetSpeedTempIcon(PictureBox picbox, Image image)
		{
			if (picbox.InvokeRequired)
			{
				picbox.Invoke(new SpeedTempIconDelegate(SetSpeedTempIcon), picbox, image);
				return;
			}
			picbox.Image = image;
		}

		/// <summary>
		/// The casts expect Temperature boxed as uint and Speed as ulong. A normal temperature gets
		/// the green icon, an unsupported or unavailable one hides the temperature panel, and any
		/// other value gets the red icon. Speed gets the off icon only when it is not available.
		/// </summary>
		public void UpdateSpeedTempIcons(CimInstance AdapterName)
		{
			if ((uint)AdapterName.CimInstanceProperties["Temperature"].Value == Constants.ADAPTER_TEMPERATURE_NORMAL)
			{
				SetSpeedTempIcon(AdapterInformation.TempPicture, Resources.greenlink);
			}
			else if ((uint)AdapterName.CimInstanceProperties["Temperature"].Value == Constants.ADAPTER_TEMPERATURE_NOT_SUPPORTED
				|| (uint)AdapterName.CimInstanceProperties["Temperature"].Value == Constants.ADAPTER_TEMPERATURE_NOT_AVAILABLE)
			{
				SetControlVisible(AdapterInformation.TempPanel, false);
			}
			else
			{
				SetSpeedTempIcon(AdapterInformation.TempPicture, Resources.red_circle);
			}
			if ((ulong)AdapterName.CimInstanceProperties["Speed"].Value == Constants.ADAPTER_SPEED_NOT_AVAILABLE)
			{
				SetSpeedTempIcon(AdapterInformation.SpeedPicture, Resources.off);
				return;
			}
			SetSpeedTempIcon(AdapterInformation.SpeedPicture, Resources.greenlink);
		}

		/// <summary>
		/// Returns the adapter's state bitmask from CommonCode. Only when the adapter is the
		/// selected one does it also change the view: recovery mode wins over everything else, safe
		/// mode shows its own view, and rollback mode, checked independently of safe mode, gives a
		/// one-time warning per DeviceID.
		/// </summary>
		public long AdapterStateCheck(CimInstance InputAdapter)
		{
            TraceObj trace = new TraceObj();
            var strAdapterName = InputAdapter.CimInstanceProperties["OriginalDisplayName"].Value.ToString();
			var bitmask = CommonCode.GetAdapterStateBitmask(m_IntelNetQueryObject, InputAdapter);
			if (m_strSelectedMiniport.Equals(strAdapterName))
			{
				if ((bitmask & Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT) == Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT)
				{
					// For a teamed adapter the Remove From Team panel replaces Remove Team, so the
					// adapter can still leave its team from this view.
					if (IsAdapterInState(InputAdapter, Constants.NCS_WMI_STATUS_TEAMED, "ExtendedStatus"))
					{
						SetControlVisible(RemoveTeamButtonPanel, false);
						SetControlVisible(RemoveFromTeamButtonPanel, true);
					}
					SetControlVisible(VLANs, false);
					SetControlVisible(teaming, false);
					SetControlVisible(TabsPanel, false);
					SetControlVisible(AdapterInformation, false);
					SetControlVisible(adapterSettings, false);
					SetControlVisible(diags, false);
					SetControlVisible(dcb, false);
					SetControlVisible(progressBar, false);
					SetControlVisible(ProgressUpdateLabel, false);
					SetControlEnabled(flowLayoutPanel1, true);
					SetControlEnabled(MiniportTreeView, true);
					SetControlVisible(ButtonsPanel, true);
					SetControlVisible(ApplyDiscardButtonsPanel, false);
					SetControlVisible(IdentifyAdapterButtonPanel, false);
					PROSetCloseButton.Enabled(this, true);
					ModifyControlLabel(ErrorAdapter.ErrorAdapterLabel, OutputMessages.ACURecoveryModePanelTitle);
					ModifyControlLabel(ErrorAdapter.ErrorAdapterLabelText, OutputMessages.ACURecoveryModeDetected);
					SetControlVisible(ErrorAdapter, true);
					SetControlEnabled(AdapterRefresh, true);
					Cursor = Cursors.Default;
				}
				else
				{
					if ((bitmask & Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT) == Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT)
					{
						if (IsAdapterInState(InputAdapter, Constants.NCS_WMI_STATUS_TEAMED, "ExtendedStatus"))
						{
							SetControlVisible(RemoveTeamButtonPanel, false);
							SetControlVisible(RemoveFromTeamButtonPanel, true);
						}
						SetControlVisible(VLANs, false);
						SetControlVisible(teaming, false);
						SetControlVisible(TabsPanel, false);
						SetControlVisible(AdapterInformation, false);
						SetControlVisible(adapterSettings, false);
						SetControlVisible(diags, false);
						SetControlVisible(dcb, false);
						SetControlVisible(progressBar, false);
						SetControlVisible(ProgressUpdateLabel, false);
						SetControlEnabled(flowLayoutPanel1, true);
						SetControlEnabled(MiniportTreeView, true);
						SetControlVisible(ButtonsPanel, true);
						SetControlVisible(ApplyDiscardButtonsPanel, false);
						SetControlVisible(IdentifyAdapterButtonPanel, false);
						PROSetCloseButton.Enabled(this, true);
						ModifyControlLabel(ErrorAdapter.ErrorAdapterLabel, OutputMessages.ACUSafeModePanelTitle);
						ModifyControlLabel(ErrorAdapter.ErrorAdapterLabelText, OutputMessages.ACUSafeModeDetected);
						SetControlVisible(ErrorAdapter, true);
						SetControlEnabled(AdapterRefresh, true);
						Cursor = Cursors.Default;
					}
					if ((bitmask & Constants.NCS_ADAPTER_STATE_ROLLBACK_MODE_BIT) == Constants.NCS_ADAPTER_STATE_ROLLBACK_MODE_BIT)
					{
						if (!m_RollbackAdapters.Contains((string)InputAdapter.CimInstanceProperties["DeviceID"].Value))
						{
							var caption = "Intel® PROSet Adapter Configuration Utility";
							var message = OutputMessages.ACURollbackModeDetected;
							m_RollbackAdapters.Add((string)InputAdapter.CimInstanceProperties["DeviceID"].Value);
							MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						SetControlEnabled(AdapterRefresh, true);
						Cursor = Cursors.Default;
					}
				}
			}
			return bitmask;
		}

		/// <summary>
		/// CommonCode.CheckForRecoveryMode fills guidList for the one adapter passed in; any entry
		/// means recovery mode. The view changes only when that adapter is the selected one, but
		/// the result is returned either way.
		/// </summary>
		public bool RecoveryModeCheck(CimInstance InputAdapter)
		{
            TraceObj trace = new TraceObj();
            var strAdapterName = InputAdapter.CimInstanceProperties["OriginalDisplayName"].Value.ToString();
			var bRecoveryMode = false;
			var guidList = new List<object>();
			var adapterList = new List<CimInstance>();
			adapterList.Add(InputAdapter);
			CommonCode.CheckForRecoveryMode(m_IntelNetQueryObject, guidList, adapterList);
			if (guidList.Count() > 0)
			{
				if (m_strSelectedMiniport.Equals(strAdapterName))
				{
					if (IsAdapterInState(InputAdapter, Constants.NCS_WMI_STATUS_TEAMED, "ExtendedStatus"))
					{
						SetControlVisible(RemoveTeamButtonPanel, false);
						SetControlVisible(RemoveFromTeamButtonPanel, true);
					}
					SetControlVisible(VLANs, false);
					SetControlVisible(teaming, false);
					SetControlVisible(TabsPanel, false);
					SetControlVisible(AdapterInformation, false);
					SetControlVisible(adapterSettings, false);
					SetControlVisible(diags, false);
					SetControlVisible(dcb, false);
					SetControlVisible(progressBar, false);
					SetControlVisible(ProgressUpdateLabel, false);
					SetControlEnabled(flowLayoutPanel1, true);
					SetControlEnabled(MiniportTreeView, true);
					SetControlVisible(ButtonsPanel, true);
					SetControlVisible(ApplyDiscardButtonsPanel, false);
					SetControlVisible(IdentifyAdapterButtonPanel, false);
					ModifyControlLabel(ErrorAdapter.ErrorAdapterLabel, OutputMessages.ACURecoveryModePanelTitle);
					ModifyControlLabel(ErrorAdapter.ErrorAdapterLabelText, OutputMessages.ACURecoveryModeDetected);
					SetControlVisible(ErrorAdapter, true);
					SetControlEnabled(AdapterRefresh, true);
					Cursor = Cursors.Default;
				}
				bRecoveryMode = true;
			}
			return bRecoveryMode;
		}

		/// <summary>
		/// The identify dialog is modal and disposed once closed; adapters without the capability
		/// get an error box instead.
		/// </summary>
		public void IdentifyAdapterButton_Click(object sender, EventArgs e)
		{
			if (CommonCode.IsCapabilityPresent(m_SelectedMiniport, Constants.SUPPORTS_IDENTIFY_ADAPTER))
			{
				var identifyAdapter = new IdentifyAdapter(this);
				identifyAdapter.ShowDialog();
				identifyAdapter.Dispose();
				return;
			}
			MessageBox.Show(this, OutputMessages.ACUNoIdentifyAdapterSupport, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		private void picSideBarToggle_MouseEnter(object sender, EventArgs e)
		{
			Cursor = Cursors.Hand;
		}

		private void picSideBarToggle_MouseLeave(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Stopping does not wait for a tick already running; AdapterTreeView_AfterSelect polls
		/// TimerThreadCount when it has to wait.
		/// </summary>
		public void StopTimer()
		{

			m_StatusUpdateTimer.Stop();
			m_StatusUpdateTimer.Enabled = false;
		}

		private void StartTimer()
		{
			m_StatusUpdateTimer.Start();
			m_StatusUpdateTimer.Enabled = true;
		}

		/// <summary>
		/// Null or empty text leaves the label as it is; ClearLabelText is the way to empty one. A
		/// spaced ampersand is doubled so the label does not take it as a mnemonic prefix: "Speed
		/// &amp; Duplex" is stored as "Speed &amp;&amp; Duplex" and shows one ampersand. Ampersands
		/// without spaces around them are left alone.
		/// </summary>
		public static void ModifyControlLabel(Label label, string strLabelText)
		{
			if (!string.IsNullOrEmpty(strLabelText))
			{
				if (label.InvokeRequired)
				{
					label.Invoke(new ModifyControlLabelDelegate(ModifyControlLabel), label, strLabelText);
					return;
				}
				strLabelText = strLabelText.Replace(" & ", " && ");
				label.Text = strLabelText;
			}
		}

		public void ProgressUpdate(string UpdateValue)
		{
			ModifyControlLabel(ProgressUpdateLabel, UpdateValue);
		}

		public static void ClearLabelText(Label label)
		{
			if (label.InvokeRequired)
			{
				label.Invoke(new ClearLabelTextDelegate(ClearLabelText), label);
				return;
			}
			label.Text = "";
		}

		/// <summary>
		/// Starts the work of a button on a new thread, unless the thread its last click started
		/// still runs; a second click then does nothing. Returns the thread now doing the work.
		/// </summary>
		public static Thread StartUnlessRunning(Thread lastStarted, ThreadStart work, ApartmentState apartment = ApartmentState.MTA)
		{
			// The check and the start run inside click handlers on the UI thread, one click at a
			// time, so two clicks cannot both start a thread.
			if (lastStarted != null && lastStarted.IsAlive)
			{
				return lastStarted;
			}
			var thread = new Thread(work);
			thread.SetApartmentState(apartment);
			thread.Start();
			return thread;
		}

		/// <summary>
		/// Like every helper below it: off the UI thread InvokeRequired is true and Invoke runs
		/// this same method on the control's thread, blocking the caller until it returns; there
		/// InvokeRequired is false and the property is set directly.
		/// </summary>
		public static void SetControlEnabled(Control control, bool isEnabled)
		{
			if (control.InvokeRequired)
			{
				control.Invoke(new SetControlEnableDelegate(SetControlEnabled), control, isEnabled);
				return;
			}
			control.Enabled = isEnabled;
		}

		public static void SetControlVisible(Control control, bool isVisible)
		{
			if (control.InvokeRequired)
			{
				control.Invoke(new SetControlVisibleDelegate(SetControlVisible), control, isVisible);
				return;
			}
			control.Visible = isVisible;
		}

		public static void SetControlText(Control control, string NewString)
		{
			if (control.InvokeRequired)
			{
				control.Invoke(new SetControlTextDelegate(SetControlText), control, NewString);
				return;
			}
			control.Text = NewString;
		}

		public void SetNumericUpDownReadOnly(NumericUpDown numUpDown, bool isReadOnly)
		{
			if (numUpDown.InvokeRequired)
			{
				numUpDown.Invoke(new SetNumericUpDownReadOnlyDelegate(SetNumericUpDownReadOnly), numUpDown, isReadOnly);
				return;
			}
			numUpDown.ReadOnly = isReadOnly;
		}

		public void SetNumericUpDownMin(NumericUpDown numUpDown, decimal value)
		{
			if (numUpDown.InvokeRequired)
			{
				numUpDown.Invoke(new SetNumericUpDownMinDelegate(SetNumericUpDownMin), numUpDown, value);
				return;
			}
			numUpDown.Minimum = value;
		}

		public void SetNumericUpDownMax(NumericUpDown numUpDown, decimal value)
		{
			if (numUpDown.InvokeRequired)
			{
				numUpDown.Invoke(new SetNumericUpDownMaxDelegate(SetNumericUpDownMax), numUpDown, value);
				return;
			}
			numUpDown.Maximum = value;
		}

		public void SetNumericUpDownValue(NumericUpDown numUpDown, decimal value)
		{
			if (numUpDown.InvokeRequired)
			{
				numUpDown.Invoke(new SetNumericUpDownValueDelegate(SetNumericUpDownValue), numUpDown, value);
				return;
			}
			numUpDown.Value = value;
		}

		public void SetNumericUpDownIncrement(NumericUpDown numUpDown, decimal value)
		{
			if (numUpDown.InvokeRequired)
			{
				numUpDown.Invoke(new SetNumericUpDownIncrementDelegate(SetNumericUpDownIncrement), numUpDown, value);
				return;
			}
			numUpDown.Increment = value;
		}

		public static void ListBoxAddItems(ListBox listbox, object item)
		{
			if (listbox.InvokeRequired)
			{
				listbox.Invoke(new ListBoxAddItemsDelegate(ListBoxAddItems), listbox, item);
				return;
			}
			listbox.Items.Add(item);
		}

		/// <summary>
		/// Name and Text are both the given name, so the node can be found later by key. bTeam is
		/// set before TreeViewUpdateNodeStatus because GetMiniportState reads it to pick the team
		/// or adapter list.
		/// </summary>
		public void TreeViewAddNodes(TreeView treeview, string strName, bool bTeam = false)
		{
			if (treeview.InvokeRequired)
			{
				treeview.Invoke(new TreeViewAddNodesDelegate(TreeViewAddNodes), treeview, strName, bTeam);
				return;
			}
			var treeNode = new TreeNode();
			treeNode.Name = strName;
			treeNode.Text = strName;
			SetNode_bTeam(treeNode, bTeam);
			if (bTeam)
			{
				SetNode_bTeamMember(treeNode, false);
			}
			TreeViewUpdateNodeStatus(treeNode);
			treeview.Nodes.Add(treeNode);
		}

		/// <summary>
		/// The parent must be a top-level node whose key is ParentKey, as team nodes are.
		/// </summary>
		public void TreeViewAddChildNodes(TreeView treeview, string strName, string ParentKey)
		{
			if (treeview.InvokeRequired)
			{
				treeview.Invoke(new TreeViewAddChildNodesDelegate(TreeViewAddChildNodes), treeview, strName, ParentKey);
				return;
			}
			var treeNode = new TreeNode();
			treeNode.Name = strName;
			treeNode.Text = strName;
			SetNode_bTeam(treeNode, false);
			SetNode_bTeamMember(treeNode, true);
			TreeViewUpdateNodeStatus(treeNode);
			treeview.Nodes[ParentKey].Nodes.Add(treeNode);
		}

		public void TreeViewRemoveNodeByKey(TreeView treeview, string name)
		{
			if (treeview.InvokeRequired)
			{
				treeview.Invoke(new TreeViewRemoveNodeByKeyDelegate(TreeViewRemoveNodeByKey), treeview, name);
				return;
			}
			treeview.Nodes.RemoveByKey(name);
		}

		/// <summary>
		/// Removes the first node at any depth whose key matches strName.
		/// </summary>
		public void TreeViewRemoveChildNode(TreeView treeview, string strName)
		{
			if (treeview.InvokeRequired)
			{
				treeview.Invoke(new TreeViewRemoveChildNodeByKeyDelegate(TreeViewRemoveChildNode), treeview, strName);
				return;
			}
			var treeNode = new TreeNode();
			treeNode.Name = strName;
			treeNode.Text = strName;
			var nodes = treeview.Nodes.Find(strName, true);
			nodes[0].Remove();
		}

		public static void TreeViewSort(TreeView treeview)
		{
			if (treeview.InvokeRequired)
			{
				treeview.Invoke(new TreeViewSortDelegate(TreeViewSort), treeview);
				return;
			}
			treeview.Sort();
		}

		public void ProgressBarValue(ProgressBar progressbar, int value)
		{
			if (progressbar.InvokeRequired)
			{
				progressbar.Invoke(new ProgressBarValueDelegate(ProgressBarValue), progressbar, value);
				return;
			}
			progressbar.Value = value;
		}

		public void ProgressBarMax(ProgressBar progressbar, int value)
		{
			if (progressbar.InvokeRequired)
			{
				progressbar.Invoke(new ProgressBarMaxDelegate(ProgressBarMax), progressbar, value);
				return;
			}
			progressbar.Maximum = value;
		}

		public void ProgressBarStep(ProgressBar progressbar, int step)
		{
			if (progressbar.InvokeRequired)
			{
				progressbar.Invoke(new ProgressBarStepDelegate(ProgressBarStep), progressbar, step);
				return;
			}
			progressbar.Step = step;
		}

		public void ProgressBarPerformStep(ProgressBar progressbar)
		{
			if (progressbar.InvokeRequired)
			{
				progressbar.Invoke(new ProgressBarPerformStepDelegate(ProgressBarPerformStep), progressbar);
				return;
			}
			progressbar.PerformStep();
		}

		/// <summary>
		/// The flag is set on the calling thread before marshalling, and again when the call
		/// re-enters on the UI thread.
		/// </summary>
		public void ClearRichTextbox(RichTextBox textbox)
		{
			m_bRichTextboxCleared = true;
			if (textbox.InvokeRequired)
			{
				textbox.Invoke(new ClearRichTextboxDelegate(ClearRichTextbox), textbox);
				return;
			}
			textbox.Clear();
		}

		public static void ClearListbox(ListBox listbox)
		{
			if (listbox.InvokeRequired)
			{
				listbox.Invoke(new ClearListboxDelegate(ClearListbox), listbox);
				return;
			}
			listbox.Items.Clear();
		}

		public void ClearTreeView(TreeView treeview)
		{
			if (treeview.InvokeRequired)
			{
				treeview.Invoke(new ClearTreeViewDelegate(ClearTreeView), treeview);
				return;
			}
			// Mono moves the selection from node to node while clearing, and each move would load
			// that node; with nothing selected, nothing moves.
			TreeviewSelectedNodeToNull(treeview);
			treeview.Nodes.Clear();
		}

		public static void ClearCombobox(ComboBox combobox)
		{
			if (combobox.InvokeRequired)
			{
				combobox.Invoke(new ClearComboboxDelegate(ClearCombobox), combobox);
				return;
			}
			combobox.Items.Clear();
		}

		public static void ListBoxSelectedIndex(ListBox listbox, int index)
		{
			if (listbox.InvokeRequired)
			{
				listbox.Invoke(new ListBoxSelectedIndexDelegate(ListBoxSelectedIndex), listbox, index);
				return;
			}
			listbox.SelectedIndex = index;
		}

		public void ListBoxSelectedItem(ListBox listbox, string item)
		{
			if (listbox.InvokeRequired)
			{
				listbox.Invoke(new ListBoxSelectedItemDelegate(ListBoxSelectedItem), listbox, item);
				return;
			}
			listbox.SelectedItem = item;
		}

		/// <summary>
		/// Looks only at top-level nodes; a key that matches none selects nothing. A changed
		/// selection raises AfterSelect, which loads the node.
		/// </summary>
		public void TreeViewSelectedNodeKey(TreeView treeview, string key)
		{
			if (treeview.InvokeRequired)
			{
				treeview.Invoke(new TreeviewSelectedNodeKeyDelegate(TreeViewSelectedNodeKey), treeview, key);
				return;
			}
			treeview.SelectedNode = treeview.Nodes[key];
		}

		/// <summary>
		/// Selects a child by its team's key and its own; used for team members, which the
		/// top-level lookup cannot reach.
		/// </summary>
		public void TreeViewSelectedChildNodeKey(TreeView treeview, string ParentKey, string ChildKey)
		{
			if (treeview.InvokeRequired)
			{
				treeview.Invoke(new TreeviewSelectedChildNodeKeyDelegate(TreeViewSelectedChildNodeKey), treeview, ParentKey, ChildKey);
				return;
			}
			treeview.SelectedNode = treeview.Nodes[ParentKey].Nodes[ChildKey];
		}

		public void TreeViewSelectedNodeIndex(TreeView treeview, int index)
		{
			if (treeview.InvokeRequired)
			{
				treeview.Invoke(new TreeviewSelectedNodeIndexDelegate(TreeViewSelectedNodeIndex), treeview, index);
				return;
			}
			treeview.SelectedNode = treeview.Nodes[index];
		}

		/// <summary>
		/// Changes only the text; the node's key stays the old name, so key lookups still need that
		/// name.
		/// </summary>
		public void TreeViewNodeRename(TreeView treeview, string text)
		{
			if (treeview.InvokeRequired)
			{
				treeview.Invoke(new TreeviewNodeRenameDelegate(TreeViewNodeRename), treeview, text);
				return;
			}
			treeview.SelectedNode.Text = text;
		}

		public static void TreeviewSelectedNodeToNull(TreeView treeview)
		{
			if (treeview.InvokeRequired)
			{
				treeview.Invoke(new TreeviewSelectedNodeToNullDelegate(TreeviewSelectedNodeToNull), treeview);
				return;
			}
			treeview.SelectedNode = null;
		}

		public void RichTextBoxForeColor(RichTextBox textbox, Color forecolor)
		{
			if (textbox.InvokeRequired)
			{
				textbox.Invoke(new RichTextBoxForeColorDelegate(RichTextBoxForeColor), textbox, forecolor);
				return;
			}
			textbox.ForeColor = forecolor;
		}

		public static void SetControlBackColor(Control control, Color backcolor)
		{
			if (control.InvokeRequired)
			{
				control.Invoke(new ControlBackColorDelegate(SetControlBackColor), control, backcolor);
				return;
			}
			control.BackColor = backcolor;
		}

		public static void SetControlForeColor(Control control, Color forecolor)
		{
			if (control.InvokeRequired)
			{
				control.Invoke(new ControlForeColorDelegate(SetControlForeColor), control, forecolor);
				return;
			}
			control.ForeColor = forecolor;
		}

		public static void SetControlFont(Control control, Font font)
		{
			if (control.InvokeRequired)
			{
				control.Invoke(new ControlFontDelegate(SetControlFont), control, font);
				return;
			}
			control.Font = font;
		}

		public static void SetControlHeight(Control control, int height)
		{
			if (control.InvokeRequired)
			{
				control.Invoke(new ControlHeightDelegate(SetControlHeight), control, height);
				return;
			}
			control.Height = height;
		}

		public static void SetControlWidth(Control control, int width)
		{
			if (control.InvokeRequired)
			{
				control.Invoke(new ControlWidthDelegate(SetControlWidth), control, width);
				return;
			}
			control.Width = width;
		}

		public static void SetControlTop(Control control, int top)
		{
			if (control.InvokeRequired)
			{
				control.Invoke(new ControlTopDelegate(SetControlTop), control, top);
				return;
			}
			control.Top = top;
		}

		/// <summary>
		/// Writes the fifth cell, index 4, of row i; the row must already have that many subitems.
		/// </summary>
		public void ListViewSubItems(ListView listview, string text, int i)
		{
			if (listview.InvokeRequired)
			{
				listview.Invoke(new ListViewSubItemsDelgate(ListViewSubItems), listview, text, i);
				return;
			}
			listview.Items[i].SubItems[4].Text = text;
		}

		public static void CheckListViewAddItems(ListView listview, ListViewItem value)
		{
			if (listview.InvokeRequired)
			{
				listview.Invoke(new CheckListViewAddItemsDelegate(CheckListViewAddItems), listview, value);
				return;
			}
			listview.Items.Add(value);
		}

		public static void ClearCheckListview(ListView listview)
		{
			if (listview.InvokeRequired)
			{
				listview.Invoke(new ClearCheckListviewDelegate(ClearCheckListview), listview);
				return;
			}
			listview.Items.Clear();
		}

		public static void TextBoxAddText(TextBox textbox, string text)
		{
			if (textbox.InvokeRequired)
			{
				textbox.Invoke(new TextBoxAddTextDelegate(TextBoxAddText), textbox, text);
				return;
			}
			textbox.Text = text;
		}

		public static void TextBoxAppendText(TextBox textbox, string text)
		{
			if (textbox.InvokeRequired)
			{
				textbox.Invoke(new TextBoxAppendTextDelegate(TextBoxAppendText), textbox, text);
				return;
			}
			textbox.AppendText(text);
		}

		public static void ClearTextbox(TextBox textbox)
		{
			if (textbox.InvokeRequired)
			{
				textbox.Invoke(new ClearTextboxDelegate(ClearTextbox), textbox);
				return;
			}
			textbox.Clear();
		}

		/// <summary>
		/// Returns the index of the added item; off the UI thread the boxed int returned by Invoke
		/// is unboxed.
		/// </summary>
		public static int ComboBoxAddItems(ComboBox combobox, object item)
		{
			if (combobox.InvokeRequired)
			{
				return (int)combobox.Invoke(new ComboBoxAddItemsDelegate(ComboBoxAddItems), combobox, item);
			}
			return combobox.Items.Add(item);
		}

		public static void ComboboxSelectedIndex(ComboBox combobox, int index)
		{
			if (combobox.InvokeRequired)
			{
				combobox.Invoke(new ComboboxSelectedIndexDelegate(ComboboxSelectedIndex), combobox, index);
				return;
			}
			combobox.SelectedIndex = index;
		}

		public static void AddControlToTableLayoutPanel(TableLayoutPanel tableLayoutPanel, Control ControlToAdd, int column, int row)
		{
			if (tableLayoutPanel.InvokeRequired)
			{
				tableLayoutPanel.Invoke(new AddToTableLayoutPanelDelegate(AddControlToTableLayoutPanel), tableLayoutPanel, ControlToAdd,
					column, row);
				return;
			}
			tableLayoutPanel.Controls.Add(ControlToAdd, column, row);
		}

		public static void SetRowCountTableLayoutPanel(TableLayoutPanel tableLayoutPanel, int NumberOfRows)
		{
			if (tableLayoutPanel.InvokeRequired)
			{
				tableLayoutPanel.Invoke(new SetRowCountTableLayoutPanelDelegate(SetRowCountTableLayoutPanel), tableLayoutPanel, NumberOfRows);
				return;
			}
			tableLayoutPanel.RowCount = NumberOfRows;
		}

		public static void ClearTableLayoutPanelControls(TableLayoutPanel tableLayoutPanel)
		{
			if (tableLayoutPanel.InvokeRequired)
			{
				tableLayoutPanel.Invoke(new ClearTableLayoutPanelDelegate(ClearTableLayoutPanelControls), tableLayoutPanel);
				return;
			}
			tableLayoutPanel.Controls.Clear();
		}

		/// <summary>
		/// The close button is disabled again when the window is restored or maximized while a
		/// progress run is active.
		/// </summary>
		private void PROSet_Resize(object sender, EventArgs e)
		{
			if ((WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Normal)
				&& (m_bProgressBarRunning))
			{
				PROSetCloseButton.Enabled(this, false);
			}
		}

		/// <summary>
		/// Shows the messages a CIM method returned. A stop message is shown alone and ends with
		/// bContinue false. Question messages use Yes/No when the MB_YESNO bits are present,
		/// otherwise OK/Cancel; No or Cancel sets bContinue false and skips the remaining
		/// questions. Informative messages are shown afterwards in every case except a stop.
		/// </summary>
		public void ProcessErrorMessages(CimMethodResult Result, string strName, out bool bContinue, out bool bRebootRequired)
		{
            TraceObj trace = new TraceObj();
            bContinue = true;
			bRebootRequired = false;
			if (Result != null)
			{
				var oMsgStop = CommonCode.GetStopMessage(Result);
				if (oMsgStop != null)
				{
					MessageBox.Show(this, oMsgStop.CimInstanceProperties["MessageText"].Value.ToString(),
						strName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					bContinue = false;
					return;
				}
				foreach (var message in CommonCode.GetQuestionMessages(Result))
				{
					var messageType = (uint)message.CimInstanceProperties["MessageType"].Value;
					var buttons = MessageBoxButtons.OKCancel;
					if ((messageType & Constants.MB_YESNO) == Constants.MB_YESNO)
					{
						buttons = MessageBoxButtons.YesNo;
					}
					var result = MessageBox.Show(this, message.CimInstanceProperties["MessageText"].Value.ToString(), strName, buttons, MessageBoxIcon.Exclamation);
					if (result == DialogResult.Cancel
						|| result == DialogResult.No)
					{
						bContinue = false;
						break;
					}
					// A confirmed question carrying DMIX_MESSAGE_REBOOT_GENERIC or
					// DMIX_MESSAGE_REBOOT_SRIOV marks a reboot; codes are compared as strings.
					// With a Yes on a question with a reboot code and then a No, bRebootRequired
					// ends true and bContinue false.
					var strErrorCode = message.CimInstanceProperties["ErrorCode"].Value.ToString();
					if (strErrorCode.Equals(Constants.DMIX_MESSAGE_REBOOT_GENERIC.ToString()))
					{
						bRebootRequired = true;
					}
					else
					{
						if (strErrorCode.Equals(Constants.DMIX_MESSAGE_REBOOT_SRIOV.ToString()))
						{
							bRebootRequired = true;
						}
					}
				}
				foreach (var message in CommonCode.GetInformativeMessages(Result))
				{
					MessageBox.Show(this, message.CimInstanceProperties["MessageText"].Value.ToString(),
						strName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// Switches to the teaming tab unless it is already the full-height active tab. The teaming
		/// panel is shown only for adapters; its data loads once per selection, on a worker thread.
		/// </summary>
		private void ANSTab_Click(object sender, EventArgs e)
		{
			if (GetNode_bTeam(MiniportTreeView.SelectedNode))
			{
				Help.PrintHelpURLText("TeamANSTabHelp");
			}
			else
			{
				Help.PrintHelpURLText("AdapterANSTabHelp");
			}
			if (ANSTab.Height != Constants.TABS_FULL_HEIGHT)
			{
				SetControlVisible(AdapterInformation, false);
				SetControlVisible(adapterSettings, false);
				SetControlVisible(diags, false);
				SetControlVisible(dcb, false);
				SetControlBackColor(ANSTab, Color.FromArgb(0, 113, 197));
				SetControlBackColor(AdapterTab, Color.FromArgb(187, 187, 187));
				SetControlHeight(ANSTab, Constants.TABS_FULL_HEIGHT);
				SetControlTop(ANSTab, 33);
				SetControlHeight(AdapterTab, 40);
				SetControlTop(AdapterTab, 9);
				AdapterTab.Location = new Point(3, 37);
				SetControlVisible(VLANs, true);
				if (!GetNode_bTeam(MiniportTreeView.SelectedNode))
				{
					SetControlVisible(teaming, true);
				}
				if (!m_bANSTabLoaded)
				{
					m_bANSTabLoaded = true;
					var thread = new Thread(AdapterANSSelection);
					thread.Start();
				}
			}
		}

		/// <summary>
		/// Reloads the team list and, if a team has the selected node's name, makes it the selected
		/// instance; for an adapter no team matches and the selection stays the adapter. The
		/// teaming priority and VLAN loaders run in parallel and are joined before the bar
		/// finishes.
		/// </summary>
		public void AdapterANSSelection()
		{
			ProgressBarStart(2);
			ProgressUpdate(OutputMessages.ACULoading);
			try
			{
				m_TeamList.Clear();
				m_TeamList = m_IntelNetQueryObject.GetTeamObjects(true, new List<object>());
				foreach (var teamObject in m_TeamList)
				{
					if (teamObject.CimInstanceProperties["Team"].Value.ToString().Equals(m_strSelectedMiniport))
					{
						m_SelectedMiniport = teamObject;
						break;
					}
				}
			}
			catch (Exception exception)
			{
				LogException(exception);
				DetectedChangeOutsideACU();
				return;
			}
			var thread = new Thread(teaming.GetTeamPriority);
			thread.Start();
			var thread2 = new Thread(VLANs.VLANInformationPopulation);
			thread2.Start();
			thread.Join();
			thread2.Join();
			ProgressBarFinished();
			// ProgressBarStart disabled the buttons panel; Apply and Discard are enabled here when
			// adapter edits are still pending.
			if (adapterSettings.m_ModifiedSettingList.Count() != 0)
			{
				SetControlEnabled(ApplyChanges, true);
				SetControlEnabled(DiscardChanges, true);
			}
		}

		/// <summary>
		/// Shows the adapter panels again, each only if its data was found when the adapter loaded.
		/// </summary>
		private void AdapterTab_Click(object sender, EventArgs e)
		{
			Help.PrintHelpURLText("AdapterTabHelp");
			if (AdapterTab.Height != Constants.TABS_FULL_HEIGHT)
			{
				SetControlVisible(VLANs, false);
				SetControlVisible(teaming, false);
				ActivateAdapterTab();
				SetControlVisible(AdapterInformation, true);
				if (m_bAdapterSettingsFound)
				{
					SetControlVisible(adapterSettings, true);
				}
				if (m_bDCBSettingFound)
				{
					SetControlVisible(dcb, true);
				}
				if (m_bAdapterDiagsFound)
				{
					SetControlVisible(diags, true);
				}
			}
		}

		/// <summary>
		/// The active tab is the taller one; its height is what the click and hover handlers
		/// compare with TABS_FULL_HEIGHT to know which tab is active.
		/// </summary>
		private void ActivateAdapterTab()
		{
			SetControlVisible(AdapterTab, true);
			SetControlBackColor(AdapterTab, Color.FromArgb(0, 113, 197));
			SetControlBackColor(ANSTab, Color.FromArgb(187, 187, 187));
			SetControlHeight(AdapterTab, Constants.TABS_FULL_HEIGHT);
			SetControlTop(AdapterTab, 33);
			SetControlHeight(ANSTab, 40);
			SetControlTop(ANSTab, 9);
			ANSTab.Location = new Point(AdapterTab.Right - 1, 37);
		}

		/// <summary>
		/// The hover colour is applied only while the other tab is visible.
		/// </summary>
		private void ANSTab_MouseEnter(object sender, EventArgs e)
		{
			if (AdapterTab.Visible)
			{
				Cursor = Cursors.Hand;
				SetControlBackColor(ANSTab, Color.FromArgb(0, 90, 157));
			}
		}

		private void AdapterTab_MouseEnter(object sender, EventArgs e)
		{
			if (ANSTab.Visible)
			{
				Cursor = Cursors.Hand;
				SetControlBackColor(AdapterTab, Color.FromArgb(0, 90, 157));
			}
		}

		/// <summary>
		/// Leaving a tab restores its active or inactive colour, read from its height.
		/// </summary>
		private void AdapterTab_MouseLeave(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
			if (AdapterTab.Height == Constants.TABS_FULL_HEIGHT)
			{
				SetControlBackColor(AdapterTab, Color.FromArgb(0, 113, 197));
				return;
			}
			SetControlBackColor(AdapterTab, Color.FromArgb(187, 187, 187));
		}

		private void ANSTab_MouseLeave(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
			if (ANSTab.Height == Constants.TABS_FULL_HEIGHT)
			{
				SetControlBackColor(ANSTab, Color.FromArgb(0, 113, 197));
				return;
			}
			SetControlBackColor(ANSTab, Color.FromArgb(187, 187, 187));
		}

		private void RemoveFromTeamButton_Click(object sender, EventArgs e)
		{
			m_RemoveFromTeamThread = StartUnlessRunning(m_RemoveFromTeamThread, teaming.RemoveTeamMember);
		}

		private void RemoveTeamButton_Click(object sender, EventArgs e)
		{
			m_RemoveTeamThread = StartUnlessRunning(m_RemoveTeamThread, TeamInfo.RemoveTeam);
		}

		/// <summary>
		/// Removes every warning with the given code from the result's WarningMessages and writes
		/// the rest back, so later message handling no longer sees it; returns whether any was
		/// removed. With no warnings nothing is written and the result is false.
		/// </summary>
		public bool RemoveWarningMessage(CimMethodResult MethodResult, uint WarningMessage)
		{
			var bRemoved = false;
			var value = MethodResult.OutParameters["WarningMessages"].Value;
			if (value != null)
			{
				var objInstanceArray = (CimInstance[])value;
				var keptMessages = new List<CimInstance>();
				foreach (var cimInstance in objInstanceArray)
				{
					if ((uint)cimInstance.CimInstanceProperties["ErrorCode"].Value == WarningMessage)
					{
						bRemoved = true;
						continue;
					}
					keptMessages.Add(cimInstance);
				}
				MethodResult.OutParameters["WarningMessages"].Value = keptMessages.ToArray();
			}
			return bRemoved;
		}

		/// <summary>
		/// Widens the drop-down to the widest item text and never narrows it: items measuring 120
		/// and 210 pixels with a width of 150 give 210.
		/// </summary>
		public void ResetComboboxDropDownWidth(object sender)
		{
			var comboBox = (ComboBox)sender;
			var dropDownWidth = comboBox.DropDownWidth;
			var graphics = comboBox.CreateGraphics();
			var font = comboBox.Font;
			foreach (var item in comboBox.Items.Cast<object>().Select(item => item.ToString()))
			{
				int itemWidth = (int)graphics.MeasureString(item, font).Width;
				if (dropDownWidth < itemWidth)
				{
					dropDownWidth = itemWidth;
				}
			}
			comboBox.DropDownWidth = dropDownWidth;
			graphics.Dispose();
		}

		/// <summary>
		/// Fills a spin box from a setting whose RegistryValue, min, max and step are boxed longs.
		/// A read-only setting pins minimum, maximum and value to the current value, hides the spin
		/// buttons and disables the button.
		/// </summary>
		public void UpdateForSettingInt(CimInstance Setting, NumericUpDown NumUpDown, Button button = null)
		{
			var value = (long)Setting.CimInstanceProperties["RegistryValue"].Value;
			if (!(bool)Setting.CimInstanceProperties["Writable"].Value)
			{
				SetNumericUpDownMin(NumUpDown, value);
				SetNumericUpDownMax(NumUpDown, value);
				SetNumericUpDownValue(NumUpDown, value);
				SetControlVisible(NumUpDown.Controls[0], false);
				SetControlEnabled(button, false);
				return;
			}
			var min = (long)Setting.CimInstanceProperties["min"].Value;
			var max = (long)Setting.CimInstanceProperties["max"].Value;
			var step = (long)Setting.CimInstanceProperties["step"].Value;
			// A step of 0 becomes 1, so the arrows still change the value.
			if (step == 0L)
			{
				step = 1L;
			}
			// The range is widened to take in the current value, and set before the value because
			// a NumericUpDown rejects a value outside its range. With min 64, max 4096 and value
			// 32, the minimum becomes 32.
			if (value < min)
			{
				SetNumericUpDownMin(NumUpDown, value);
			}
			else
			{
				SetNumericUpDownMin(NumUpDown, min);
			}
			if (value > max)
			{
				SetNumericUpDownMax(NumUpDown, value);
			}
			else
			{
				SetNumericUpDownMax(NumUpDown, max);
			}
			SetNumericUpDownValue(NumUpDown, value);
			SetNumericUpDownIncrement(NumUpDown, step);
			SetControlVisible(NumUpDown.Controls[0], true);
			SetNumericUpDownReadOnly(NumUpDown, false);
			// With a step above 1 typing is turned off, so the value changes only through the
			// arrows, in steps of that size.
			if (step > 1L)
			{
				SetNumericUpDownReadOnly(NumUpDown, true);
			}
		}
		/// <summary>
		/// Like RemoveWarningMessage, but returns the text of the removed warning, or null when
		/// none matched; with several matches the last one's text is returned.
		/// </summary>
		public string RemoveAndGetWarningMessage(CimMethodResult MethodResult, uint WarningMessage)
		{
			string strWarningMessage = null;
			var value = MethodResult.OutParameters["WarningMessages"].Value;
			if (value != null)
			{
				var objInstanceArray = (CimInstance[])value;
				var keptMessages = new List<CimInstance>();
				foreach (var cimInstance in objInstanceArray)
				{
					if ((uint)cimInstance.CimInstanceProperties["ErrorCode"].Value == WarningMessage)
					{
						strWarningMessage = cimInstance.CimInstanceProperties["MessageText"].Value.ToString();
						continue;
					}
					keptMessages.Add(cimInstance);
				}
				MethodResult.OutParameters["WarningMessages"].Value = keptMessages.ToArray();
			}
			return strWarningMessage;
		}

		/// <summary>
		/// Only when there is no stop message, the VLAN-move warning is taken out of the result and
		/// asked as a Yes/No question; returns true when the user answers No. Removing it keeps
		/// ProcessErrorMessages from showing it again.
		/// </summary>
		public bool CheckIfVLANsMoveToTeam(CimMethodResult ciMethodResult)
		{
			var bDeclined = false;
			if (CommonCode.GetStopMessage(ciMethodResult) == null)
			{
				var warningMessageMoving = RemoveAndGetWarningMessage(ciMethodResult, Constants.WARNING_MESSAGE_ADAPTER_VLANS_TO_TEAM);
				if (warningMessageMoving != null)
				{
					if (MessageBox.Show(this, warningMessageMoving, OutputMessages.ACUWarningSettingVLANsTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
					{
						bDeclined = true;
					}
				}
			}
			return bDeclined;
		}

		/// <summary>
		/// Removes every VLAN on the given adapters when asked to; a failure is logged and ends the
		/// loop, so VLANs already removed stay removed.
		/// </summary>
		public void RemoveVLANsOnPort(List<CimInstance> AdapterArray, bool bRemoveVLANs)
		{
			if (bRemoveVLANs)
			{
				try
				{
					var vlans = m_IntelNetQueryObject.GetVlans(AdapterArray);
					foreach (var vlan in vlans)
					{
						m_IntelNetQueryObject.RemoveObject(vlan);
					}
					return;
				}
				catch
				{
					var trace = new TraceObj();
					trace.Error("RemoveVLANsOnPort - Failed to remove the VLANs on the port.");
					return;
				}
				finally
				{
					m_IntelNetQueryObject.CleanUp();
				}
			}
		}
		/// <summary>
		/// Refreshes each team member's cached instance and returns true only if none is enabled. A
		/// non-team selection or any exception gives false; a team with no members gives true.
		/// </summary>
		public bool CheckIfAllTeamMembersDisabled()
		{
			var bAllDisabled = true;
			if (GetNode_bTeam(MiniportTreeView.SelectedNode))
			{
				try
				{
					var strTeamMembers = (string[])m_SelectedMiniport.CimInstanceProperties["TeamMembers"].Value;
					for (int i = 0; i < strTeamMembers.Length; i++)
					{
						var str_TeamMember = strTeamMembers[i];
						var cimInstance = m_AdapterObjects.Find(x => x.CimInstanceProperties["OriginalDisplayName"].Value.ToString().Equals(str_TeamMember));
						cimInstance = m_IntelNetQueryObject.GetUpdatedObject(cimInstance);
						if (!CommonCode.IsDisabled(cimInstance))
						{
							bAllDisabled = false;
							break;
						}
					}
				}
				catch
				{
					bAllDisabled = false;
				}
				finally
				{
					m_IntelNetQueryObject.CleanUp();
				}
			}
			else
			{
				bAllDisabled = false;
			}
			return bAllDisabled;
		}

		/// <summary>
		/// True only when the team has VLANs and every one is disabled; no VLANs, a non-team
		/// selection or any exception give false.
		/// </summary>
		public bool CheckIfAllTeamVLANsDisabled()
		{
			var bAllDisabled = true;
			if (GetNode_bTeam(MiniportTreeView.SelectedNode))
			{
				var teams = new List<CimInstance>();
				try
				{
					teams.Add(m_SelectedMiniport);
					var vlans = m_IntelNetQueryObject.GetVlans(teams);
					if (vlans.Any())
					{
						foreach (var cimInstance in vlans)
						{
							if (!CommonCode.IsDisabled(cimInstance))
							{
								bAllDisabled = false;
								break;
							}
						}
					}
					else
					{
						bAllDisabled = false;
					}
				}
				catch
				{
					bAllDisabled = false;
				}
				finally
				{
					m_IntelNetQueryObject.CleanUp();
				}
			}
			else
			{
				bAllDisabled = false;
			}
			return bAllDisabled;
		}
		/// <summary>
		/// Finds the VLAN in the VLAN panel's list by its VLANID text and refreshes it; errors are
		/// swallowed and read as enabled.
		/// </summary>
		public bool CheckIfIndividualVLANDisabled(string strVLANID)
		{
			var bDisabled = false;
			try
			{
				var cimInstance = VLANs.m_VlanList.Find(x => x.CimInstanceProperties["VLANID"].Value.ToString().Equals(strVLANID));
				cimInstance = m_IntelNetQueryObject.GetUpdatedObject(cimInstance);
				if (CommonCode.IsDisabled(cimInstance))
				{
					bDisabled = true;
				}
			}
			catch
			{
			}
			finally
			{
				m_IntelNetQueryObject.CleanUp();
			}
			return bDisabled;
		}

		/// <summary>
		/// Toggles the help panel; the arrow image shows help_down while it is open.
		/// </summary>
		private void HelpUpDownArrow_Click(object sender, EventArgs e)
		{
			HelpPanel.Visible = !HelpPanel.Visible;
			if (HelpPanel.Visible)
			{
				HelpUpDownArrow.Image = Resources.help_down;
				return;
			}
			HelpUpDownArrow.Image = Resources.help_up;
		}
		/// <summary>
		/// Opens the help panel if closed; a null key leaves its text as it is.
		/// </summary>
		public void HelpPanelUp(string htmKey)
		{
			if (!HelpPanel.Visible)
			{
				HelpPanel.Visible = true;
				HelpUpDownArrow.Image = Resources.help_down;
			}
			if (htmKey != null)
			{
				Help.PrintHelpURLText(htmKey);
			}
		}

		private void HelpUpDownArrow_MouseEnter(object sender, EventArgs e)
		{
			Cursor = Cursors.Hand;
		}
		private void HelpUpDownArrow_MouseLeave(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
		}
		/// <summary>
		/// Cuts an instance key out of the reference's PartComponent text: everything before the
		/// first '}', from the first '{' on, plus a closing brace. For a text containing "{1234}"
		/// the result is "{1234}". A null member gives an empty string.
		/// </summary>
		public string GetTeamMemberAdapterKey(CimInstance TeamMember)
		{
			var strKey = "";
			if (TeamMember != null)
			{
				var strComponent = TeamMember.CimInstanceProperties["PartComponent"].Value.ToString();
				if (strComponent != null)
				{
					var strKeyBraceIndex = strComponent.Substring(0, strComponent.IndexOf('}'));
					if (strKeyBraceIndex != null)
					{
						strKey = strKeyBraceIndex.Substring(strKeyBraceIndex.IndexOf('{')) + "}";
					}
				}
			}
			return strKey;
		}

		/// <summary>
		/// Scans each subkey of SYSTEM_KEY under HKEY_LOCAL_MACHINE for a NetCfgInstanceId equal to
		/// the key and returns its OriginalName; the comparison is an exact, case-sensitive string
		/// match. No match gives an empty string.
		/// </summary>
		public string GetAdapterNameViaRegistryKey(string strAdapterKey)
		{
			var strName = "";
			using var adapterClass = Registry.LocalMachine.OpenSubKey(Constants.SYSTEM_KEY);
			if (adapterClass != null)
			{
				foreach (var strSubKey in adapterClass.GetSubKeyNames())
				{
					using var subKey = Registry.LocalMachine.OpenSubKey(Constants.SYSTEM_KEY + "\\" + strSubKey);
					if (subKey != null)
					{
						if ((subKey.GetValue("NetCfgInstanceId") != null) 
							&& subKey.GetValue("NetCfgInstanceId").Equals(strAdapterKey)
							&& (subKey.GetValue("OriginalName") != null))
						{
							strName = subKey.GetValue("OriginalName").ToString();
							break;
						}
					}
				}
			}
			return strName;
		}

		/// <summary>
		/// A missing registry value is passed as null, which string.Format shows as empty.
		/// </summary>
		private void GetPROSetVersion()
		{
			string fullVersionNumber = Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Intel\\Network_Services\\DMIX", "PROSetVersion", null)?.ToString();
			SetControlText(PROSetVersionLabel, string.Format(OutputMessages.ACUPROSetVersion, fullVersionNumber));
		}

		/// <summary>
		/// Runs when a selected node matches no adapter. If the parent team's first phantom member
		/// resolves to the selected name, the hardware-missing view is shown; otherwise the panels
		/// stay as AfterSelect left them. Failures are logged only.
		/// </summary>
		private void PhantomTeamMemberHandling()
		{
			var trace = new TraceObj();
			try
			{
				var team = m_TeamList.Find(x => x.CimInstanceProperties["Team"].Value.ToString().Equals(m_strParentSelectedAdapter));
				if (team != null)
				{
					var refs = m_IntelNetQueryObject.ReferencesQuery(team, "IANet_TeamedMemberAdapter");
					if (refs != null)
					{
						var hwMissingInstance = Array.Find(refs, x => x.CimInstanceProperties["AdapterStatus"].Value.ToString().Equals(Constants.TEAM_MEMBER_STATUS_PHANTOM));
						if (hwMissingInstance != null)
						{
							string strAdapterKey = GetTeamMemberAdapterKey(hwMissingInstance);
							if (strAdapterKey != null)
							{
								var strAdapterName = GetAdapterNameViaRegistryKey(strAdapterKey);
								if (strAdapterName != null && strAdapterName.Equals(m_strSelectedMiniport))
								{
									SetControlVisible(flowLayoutPanel1, true);
									SetControlVisible(ErrorAdapter, false);
									SetControlVisible(VLANs, false);
									SetControlVisible(TeamInfo, false);
									SetControlVisible(teamMembers, false);
									SetControlVisible(teamSettings, false);
									SetControlVisible(teaming, false);
									SetControlVisible(RemoveTeamButtonPanel, false);
									SetControlVisible(RemoveFromTeamButtonPanel, false);
									SetControlVisible(TabsPanel, false);
									SetControlVisible(AdapterInformation, false);
									SetControlVisible(adapterSettings, false);
									SetControlVisible(diags, false);
									SetControlVisible(dcb, false);
									SetControlVisible(progressBar, false);
									SetControlVisible(ProgressUpdateLabel, false);
									SetControlVisible(ButtonsPanel, true);
									SetControlVisible(ApplyDiscardButtonsPanel, false);
									SetControlVisible(IdentifyAdapterButtonPanel, false);
									SetControlEnabled(flowLayoutPanel1, true);
									SetControlEnabled(MiniportTreeView, true);
									SetControlEnabled(picSideBarToggle, true);
									PROSetCloseButton.Enabled(this, true);
									SetControlVisible(HelpPanel, false);
									SetControlVisible(BorderPanelBtwnHelpAndButtons, false);
									ModifyControlLabel(ErrorAdapter.ErrorAdapterLabel, OutputMessages.ACUHwMissingPanelTitle);
									ModifyControlLabel(ErrorAdapter.ErrorAdapterLabelText, OutputMessages.ACUHwMissing);
									SetControlVisible(ErrorAdapter, true);
									SetControlEnabled(AdapterRefresh, true);
								}
							}
						}
					}
				}
				return;
			}
			catch
			{
				trace.Error("PhantomTeamMemberHandling - Failed to get phantom team member.");
				return;
			}
			finally
			{
				m_IntelNetQueryObject.CleanUp();
			}
		}

		/// <summary>
		/// Rebuilds a node's tooltip, icon and stored state from GetMiniportState. Flags are
		/// handled in a fixed order and each match overwrites the icon and stored state, so the
		/// last matching flag wins: ROLLBACK plus DISABLED gives both tooltips, the down icon and a
		/// stored DISABLED. THIRDPARTY is stored as NO_ACU_SUPPORT.
		/// </summary>
		public void TreeViewUpdateNodeStatus(TreeNode node)
		{
			var miniportState = GetMiniportState(node);
			node.ToolTipText = "";
			if (miniportState != 0)
			{
				if ((miniportState & MINIPORT_STATE.ROLLBACK) == MINIPORT_STATE.ROLLBACK)
				{
					TreeNodeAppendTooltip(node, OutputMessages.ACURollbackModeTooltip);
					node.ImageIndex = node.SelectedImageIndex = GREEN_ADAPTER_ICON;
					SetNode_mState(node, MINIPORT_STATE.ROLLBACK);
				}
				if ((miniportState & MINIPORT_STATE.DISABLED) == MINIPORT_STATE.DISABLED)
				{
					TreeNodeAppendTooltip(node, OutputMessages.ACUDisabledTooltip);
					node.ImageIndex = node.SelectedImageIndex = GREEN_DOWN_ADAPTER_ICON;
					SetNode_mState(node, MINIPORT_STATE.DISABLED);
				}
				if (((miniportState & MINIPORT_STATE.NO_ACU_SUPPORT) == MINIPORT_STATE.NO_ACU_SUPPORT)
					|| ((miniportState & MINIPORT_STATE.THIRDPARTY) == MINIPORT_STATE.THIRDPARTY))
				{
					TreeNodeAppendTooltip(node, OutputMessages.ACUNoSupportTooltip);
					SetNode_mState(node, MINIPORT_STATE.NO_ACU_SUPPORT);
				}
				if ((miniportState & MINIPORT_STATE.RECOVERY) == MINIPORT_STATE.RECOVERY)
				{
					TreeNodeAppendTooltip(node, OutputMessages.ACURecoveryModeTooltip);
					node.ImageIndex = node.SelectedImageIndex = YELLOW_BANG_ICON;
					SetNode_mState(node, MINIPORT_STATE.RECOVERY);
				}
				if ((miniportState & MINIPORT_STATE.SAFE) == MINIPORT_STATE.SAFE)
				{
					TreeNodeAppendTooltip(node, OutputMessages.ACUSafeModeTooltip);
					node.ImageIndex = node.SelectedImageIndex = YELLOW_BANG_ICON;
					SetNode_mState(node, MINIPORT_STATE.SAFE);
				}
				if ((miniportState & MINIPORT_STATE.PHANTOM) == MINIPORT_STATE.PHANTOM)
				{
					TreeNodeAppendTooltip(node, OutputMessages.ACUPhantomTooltip);
					node.ImageIndex = node.SelectedImageIndex = GREY_ADAPTER_ICON;
					SetNode_mState(node, MINIPORT_STATE.PHANTOM);
					node.ForeColor = Color.Gray;
				}
			}
			else
			{
				node.ToolTipText = "";
				node.ImageIndex = node.SelectedImageIndex = GREEN_ADAPTER_ICON;
				SetNode_mState(node, MINIPORT_STATE.NORMAL);
			}
		}

		/// <summary>
		/// Adds text to a tooltip, separated by a blank line, unless the tooltip already contains
		/// it.
		/// </summary>
		public void TreeNodeAppendTooltip(TreeNode node, string strAppendage)
		{
			if (node.ToolTipText.Equals(""))
			{
				node.ToolTipText = strAppendage;
				return;
			}
			if (!node.ToolTipText.Contains(strAppendage))
			{
				node.ToolTipText = node.ToolTipText + "\n\n" + strAppendage;
			}
		}

		/// <summary>
		/// A team is disabled when DeviceStatus, boxed as ushort, is 0. For an adapter, neither
		/// basic nor extended capability means THIRDPARTY, basic alone means NO_ACU_SUPPORT and
		/// extended adds nothing; safe, rollback and recovery each query the state bitmask again. A
		/// team member matching no adapter is PHANTOM.
		/// </summary>
		public MINIPORT_STATE GetMiniportState(TreeNode node)
		{
			var state = MINIPORT_STATE.NORMAL;
			if (node != null)
			{
				if (GetNode_bTeam(node))
				{
					var team = m_TeamList.Find(x => x.CimInstanceProperties["Team"].Value.ToString().Equals(node.Name));
					if (team != null)
					{
						if ((ushort)team.CimInstanceProperties["DeviceStatus"].Value == 0)
						{
							state |= MINIPORT_STATE.DISABLED;
						}
					}
				}
				else
				{
					var adapter = m_AdapterObjects.Find(x => x.CimInstanceProperties["OriginalDisplayName"].Value.ToString().Equals(node.Name));
					if (adapter != null)
					{
						if (CommonCode.IsDisabled(adapter))
						{
							state |= MINIPORT_STATE.DISABLED;
						}
						if (!CommonCode.IsCapabilityPresent(adapter, Constants.NCS_ADAPTER_CAP_EXTENDED_DMIX_SUPPORT) && !CommonCode.IsCapabilityPresent(adapter, Constants.NCS_ADAPTER_CAP_BASIC_DMIX_SUPPORT))
						{
							state |= MINIPORT_STATE.THIRDPARTY;
						}
						else if (!CommonCode.IsCapabilityPresent(adapter, Constants.NCS_ADAPTER_CAP_EXTENDED_DMIX_SUPPORT) && CommonCode.IsCapabilityPresent(adapter, Constants.NCS_ADAPTER_CAP_BASIC_DMIX_SUPPORT))
						{
							state |= MINIPORT_STATE.NO_ACU_SUPPORT;
						}
						if (IsAdapterInState(adapter, Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT))
						{
							state |= MINIPORT_STATE.SAFE;
						}
						if (IsAdapterInState(adapter, Constants.NCS_ADAPTER_STATE_ROLLBACK_MODE_BIT))
						{
							state |= MINIPORT_STATE.ROLLBACK;
						}
						if (IsAdapterInState(adapter, Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT))
						{
							state |= MINIPORT_STATE.RECOVERY;
						}
					}
					else if (GetNode_bTeamMember(node))
					{
						state |= MINIPORT_STATE.PHANTOM;
					}
				}
			}
			return state;
		}

		/// <summary>
		/// With no property name the state bitmask is queried and the query object cleaned up; with
		/// one, that property is read and must be boxed as ulong. All bits must match: a value of 6
		/// with bit 2 gives true, with bit 1 gives false.
		/// </summary>
		public bool IsAdapterInState(CimInstance ciAdapter, int iAdapterStateBit, string strProperties = "")
		{
			var boolState = false;
			if (string.IsNullOrEmpty(strProperties))
			{
				if ((CommonCode.GetAdapterStateBitmask(m_IntelNetQueryObject, ciAdapter) & iAdapterStateBit) == iAdapterStateBit)
				{
					boolState = true;
				}
				m_IntelNetQueryObject.CleanUp();
			}
			else if (((ulong)ciAdapter.CimInstanceProperties[strProperties].Value & (ulong)iAdapterStateBit) == (ulong)iAdapterStateBit)
			{
				boolState = true;
			}
			return boolState;
		}

		/// <summary>
		/// True only when every bit of the mask is set: state 0b1010 with mask 0b1000 gives true,
		/// with 0b0101 false. A zero mask always gives true.
		/// </summary>
		public static bool isInState(ulong uiState, ulong uiMask)
		{
			var boolTemp = false;
			if ((uiState & uiMask) == uiMask)
			{
				boolTemp = true;
			}
			return boolTemp;
		}
		/// <summary>
		/// Opens the PDF under the install directory read from the registry; without that value the
		/// path starts with the bare backslash.
		/// </summary>
		private void userGuide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string dirPath = Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Intel\\Network_Services\\DMIX", "InstallDir", null)?.ToString();
			Process.Start(dirPath + "\\DOCS\\Adapter_User_Guide.pdf"); 
		}

		/// <summary>
		/// Shows the outside-change message once even when several threads fail at the same time.
		/// The named mutex is created already owned, and only the call that created it shows the
		/// box, starts the refresh and releases it; a call that finds it existing gets no ownership
		/// and returns.
		/// </summary>
		public void DetectedChangeOutsideACU()
		{
			var boolNew = false;
			using (var mutex = new System.Threading.Mutex(true, "Intel® PROSet Adapter Configuration Utility - Outside Change MessageBox", out boolNew))
			{
				if (boolNew)
				{
					MessageBox.Show(this, OutputMessages.ACUChangeDetectedRefresh, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					RefreshAdapterList();
					mutex.ReleaseMutex();
				}
			}
		}
		/// <summary>
		/// Refreshes one cached adapter; UpdateAdapterList runs it on one thread per adapter. The
		/// shared mutex covers only the two list edits, not the query, so the queries overlap.
		/// </summary>
		public void UpdateAdapter(object oAdapter)
		{
            TraceObj trace = new TraceObj();
            try
			{
				m_UpdatedAdaptersMutex.WaitOne();
				m_AdapterObjects.Remove((CimInstance)oAdapter);
				m_UpdatedAdaptersMutex.ReleaseMutex();
				var updatedAdapter = m_IntelNetQueryObject.GetUpdatedObject((CimInstance)oAdapter);
				m_UpdatedAdaptersMutex.WaitOne();
				m_AdapterObjects.Add(updatedAdapter);
				m_UpdatedAdaptersMutex.ReleaseMutex();
				return;
			}
			catch 
			{
				trace.Error("Failed to GetUpdatedObject");
				return;
			}
			finally
			{
				m_IntelNetQueryObject.CleanUp();
			}
		}

		/// <summary>
		/// Starts one refresh thread per cached adapter, as the list stood before the first one
		/// started, and returns only after all have joined.
		/// </summary>
		public void UpdateAdapterList()
		{
			var listThreads = new List<Thread>();
			var adapters = m_AdapterObjects.ToArray();
			for (int n = 0; n < adapters.Length; n++)
			{
				var tempThread = new Thread(UpdateAdapter);
				listThreads.Add(tempThread);
				tempThread.Start(adapters[n]);
			}
			for (int n = 0; n < listThreads.Count; n++)
			{
				listThreads[n].Join();
			}
		}

		/// <summary>
		/// Shows the disabled view with the text chosen by the last selection, and marks the
		/// selected node down directly so the tree matches without a rebuild.
		/// </summary>
		private void DisableSelectedAdapter()
		{
			SetControlVisible(VLANs, false);
			SetControlVisible(teaming, false);
			SetControlVisible(TabsPanel, false);
			SetControlVisible(AdapterInformation, false);
			SetControlVisible(adapterSettings, false);
			SetControlVisible(diags, false);
			SetControlVisible(dcb, false);
			SetControlVisible(progressBar, false);
			SetControlVisible(ProgressUpdateLabel, false);
			SetControlEnabled(flowLayoutPanel1, true);
			SetControlEnabled(MiniportTreeView, true);
			SetControlVisible(ButtonsPanel, true);
			SetControlVisible(ApplyDiscardButtonsPanel, false);
			SetControlVisible(IdentifyAdapterButtonPanel, false);
			PROSetCloseButton.Enabled(this, true);
			SetControlVisible(HelpPanel, false);
			SetControlVisible(BorderPanelBtwnHelpAndButtons, false);
			ModifyControlLabel(ErrorAdapter.ErrorAdapterLabel, OutputMessages.ACUAdapterDisabled);
			ModifyControlLabel(ErrorAdapter.ErrorAdapterLabelText, m_strDeviceDisabledMsg);
			SetControlVisible(ErrorAdapter, true);
			SetControlEnabled(AdapterRefresh, true);
			Cursor = Cursors.Default;
			TreeNodeAppendTooltip(MiniportTreeView.SelectedNode, OutputMessages.ACUDisabledTooltip);
			MiniportTreeView.SelectedNode.ImageIndex = MiniportTreeView.SelectedNode.SelectedImageIndex = GREEN_DOWN_ADAPTER_ICON;
			SetNode_mState(MiniportTreeView.SelectedNode, MINIPORT_STATE.DISABLED);
		}

		/// <summary>
		/// Clearing the selection first makes the reselect a real change, so AfterSelect runs and
		/// reloads the adapter; selecting the node that is already selected would not raise it.
		/// </summary>
		private void EnableSelectedAdapter()
		{
			TreeviewSelectedNodeToNull(MiniportTreeView);
			TreeViewSelectedNodeKey(MiniportTreeView, m_strSelectedMiniport);
		}

		/// <summary>
		/// Writes the exception's text, message, stack trace and target method as four trace
		/// errors; a missing target method writes an empty value.
		/// </summary>
		private void LogException(Exception e)
		{
            TraceObj trace = new TraceObj();
            trace.Error(e.ToString());
			trace.Error("Message: " + e.Message);
			trace.Error("Stack trace: " + e.StackTrace);
			trace.Error("TargetSite: " + e.TargetSite?.ToString());
		}

		/// <summary>
		/// Disposes the designer components container, which owns ilMiniportIcons, before the base
		/// form's disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout. Docked siblings are laid out from the last added to the
		/// first, so the banner and bottom panel claim the edges, then the side bar and borders,
		/// and ContentAreaPanel, added first with Fill, takes what is left. The images of
		/// ilMiniportIcons are added in the order the icon constants expect.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var componentResourceManager = new ComponentResourceManager(typeof(PROSet));
			panBanner = new Panel();
			picLogo = new PictureBox();
			ContentAreaPanel = new Panel();
			flowLayoutPanel1 = new FlowLayoutPanel();
			AdapterInformation = new Adapter();
			adapterSettings = new AdapterSettings();
			dcb = new DCB();
			diags = new Diags();
			ErrorAdapter = new ErrorAdapter();
			TeamInfo = new TeamInformation();
			teaming = new Teaming();
			teamMembers = new TeamMembers();
			teamSettings = new TeamSettings();
			VLANs = new VLAN();
			ButtonsPanel = new Panel();
			RemoveFromTeamButtonPanel = new Panel();
			RemoveFromTeamButton = new Release_Manager.IntelButton();
			RemoveTeamButtonPanel = new Panel();
			RemoveTeamButton = new Release_Manager.IntelButton();
			IdentifyAdapterButtonPanel = new Panel();
			IdentifyAdapterButton = new Release_Manager.IntelButton();
			ApplyDiscardButtonsPanel = new Panel();
			ApplyChanges = new Release_Manager.IntelButton();
			DiscardChanges = new Release_Manager.IntelButton();
			BorderPanelBtwnHelpAndButtons = new Panel();
			HelpUpDownArrow = new PictureBox();
			HelpBorderPanelTop = new Panel();
			HelpBorderPanelBottom = new Panel();
			HelpPanel = new Panel();
			HelpWebBrowser = new WebBrowser();
			TabsPanel = new Panel();
			MiniportNameLabel = new Label();
			AdapterTab = new Label();
			ANSTab = new Label();
			TabsBorder = new Panel();
			RightVerticalPanelBorder = new Panel();
			MiddleVerticalPanelBorder = new Panel();
			picSideBarToggle = new PictureBox();
			LeftVerticalPanelBorder = new Panel();
			panSideBar = new Panel();
			AdapterNames = new Panel();
			MiniportTreeView = new TreeView();
			AdapterNamesHeader = new Panel();
			AdapterRefresh = new PictureBox();
			TestSystemLabel = new Label();
			BottomPanel = new Panel();
			UserGuideLinkLabel = new LinkLabel();
			BottomHorizontalPanelBorder = new Panel();
			ProgressUpdateLabel = new Label();
			progressBar = new ProgressBar();
			ilMiniportIcons = new ImageList(components);
			PROSetVersionLabel = new Label();
			panBanner.SuspendLayout();
			((ISupportInitialize)picLogo).BeginInit();
			ContentAreaPanel.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			ButtonsPanel.SuspendLayout();
			RemoveFromTeamButtonPanel.SuspendLayout();
			RemoveTeamButtonPanel.SuspendLayout();
			IdentifyAdapterButtonPanel.SuspendLayout();
			ApplyDiscardButtonsPanel.SuspendLayout();
			BorderPanelBtwnHelpAndButtons.SuspendLayout();
			((ISupportInitialize)HelpUpDownArrow).BeginInit();
			HelpPanel.SuspendLayout();
			TabsPanel.SuspendLayout();
			MiddleVerticalPanelBorder.SuspendLayout();
			((ISupportInitialize)picSideBarToggle).BeginInit();
			panSideBar.SuspendLayout();
			AdapterNames.SuspendLayout();
			AdapterNamesHeader.SuspendLayout();
			((ISupportInitialize)AdapterRefresh).BeginInit();
			BottomPanel.SuspendLayout();
			SuspendLayout();
			panBanner.BackColor = Color.FromArgb(0, 113, 197);
			panBanner.Controls.Add(picLogo);
			panBanner.Dock = DockStyle.Top;
			panBanner.Location = new Point(0, 0);
			panBanner.Margin = new Padding(3, 4, 3, 4);
			panBanner.Name = "panBanner";
			panBanner.Size = new Size(1584, 67);
			panBanner.TabIndex = 4;
			picLogo.Anchor = AnchorStyles.Top;
			picLogo.Image = Resources.logo_energyblue_white_3000px;
			picLogo.Location = new Point(768, 13);
			picLogo.Margin = new Padding(3, 4, 3, 4);
			picLogo.Name = "picLogo";
			picLogo.Size = new Size(68, 41);
			picLogo.SizeMode = PictureBoxSizeMode.Zoom;
			picLogo.TabIndex = 0;
			picLogo.TabStop = false;
			ContentAreaPanel.Controls.Add(flowLayoutPanel1);
			ContentAreaPanel.Controls.Add(ButtonsPanel);
			ContentAreaPanel.Controls.Add(BorderPanelBtwnHelpAndButtons);
			ContentAreaPanel.Controls.Add(HelpPanel);
			ContentAreaPanel.Controls.Add(TabsPanel);
			ContentAreaPanel.Dock = DockStyle.Fill;
			ContentAreaPanel.Location = new Point(401, 67);
			ContentAreaPanel.Name = "ContentAreaPanel";
			ContentAreaPanel.Size = new Size(1183, 821);
			ContentAreaPanel.TabIndex = 19;
			flowLayoutPanel1.AutoScroll = true;
			flowLayoutPanel1.Controls.Add(AdapterInformation);
			flowLayoutPanel1.Controls.Add(adapterSettings);
			flowLayoutPanel1.Controls.Add(dcb);
			flowLayoutPanel1.Controls.Add(diags);
			flowLayoutPanel1.Controls.Add(ErrorAdapter);
			flowLayoutPanel1.Controls.Add(TeamInfo);
			flowLayoutPanel1.Controls.Add(teaming);
			flowLayoutPanel1.Controls.Add(teamMembers);
			flowLayoutPanel1.Controls.Add(teamSettings);
			flowLayoutPanel1.Controls.Add(VLANs);
			flowLayoutPanel1.Dock = DockStyle.Fill;
			flowLayoutPanel1.Location = new Point(0, 77);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new Size(1183, 508);
			flowLayoutPanel1.TabIndex = 18;
			AdapterInformation.BackColor = Color.WhiteSmoke;
			AdapterInformation.BorderStyle = BorderStyle.FixedSingle;
			AdapterInformation.Font = new Font("Intel Clear", 8.249999f, FontStyle.Regular, GraphicsUnit.Point, 0);
			AdapterInformation.Location = new Point(3, 4);
			AdapterInformation.Margin = new Padding(3, 4, 3, 4);
			AdapterInformation.Name = "AdapterInformation";
			AdapterInformation.Size = new Size(414, 389);
			AdapterInformation.TabIndex = 0;
			AdapterInformation.Visible = false;
			adapterSettings.BackColor = Color.WhiteSmoke;
			adapterSettings.BorderStyle = BorderStyle.FixedSingle;
			adapterSettings.Font = new Font("Intel Clear", 8.249999f, FontStyle.Regular, GraphicsUnit.Point, 0);
			adapterSettings.Location = new Point(423, 4);
			adapterSettings.Margin = new Padding(3, 4, 3, 4);
			adapterSettings.Name = "adapterSettings";
			adapterSettings.Size = new Size(414, 389);
			adapterSettings.TabIndex = 1;
			adapterSettings.Visible = false;
			dcb.BackColor = Color.WhiteSmoke;
			dcb.BorderStyle = BorderStyle.FixedSingle;
			dcb.Location = new Point(3, 401);
			dcb.Margin = new Padding(3, 4, 3, 4);
			dcb.Name = "dcb";
			dcb.Size = new Size(414, 389);
			dcb.TabIndex = 11;
			dcb.Visible = false;
			diags.BackColor = Color.WhiteSmoke;
			diags.BorderStyle = BorderStyle.FixedSingle;
			diags.Font = new Font("Intel Clear", 8.249999f, FontStyle.Regular, GraphicsUnit.Point, 0);
			diags.Location = new Point(423, 401);
			diags.Margin = new Padding(3, 4, 3, 4);
			diags.Name = "diags";
			diags.Size = new Size(414, 389);
			diags.TabIndex = 2;
			diags.Visible = false;
			ErrorAdapter.AutoSize = true;
			ErrorAdapter.BackColor = Color.WhiteSmoke;
			ErrorAdapter.BorderStyle = BorderStyle.FixedSingle;
			ErrorAdapter.Font = new Font("Intel Clear", 8.249999f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ErrorAdapter.Location = new Point(3, 798);
			ErrorAdapter.Margin = new Padding(3, 4, 3, 4);
			ErrorAdapter.Name = "ErrorAdapter";
			ErrorAdapter.Size = new Size(399, 100);
			ErrorAdapter.TabIndex = 3;
			ErrorAdapter.Visible = false;
			TeamInfo.BackColor = Color.WhiteSmoke;
			TeamInfo.BorderStyle = BorderStyle.FixedSingle;
			TeamInfo.Location = new Point(408, 797);
			TeamInfo.Name = "TeamInfo";
			TeamInfo.Size = new Size(375, 336);
			TeamInfo.TabIndex = 5;
			TeamInfo.Visible = false;
			teaming.BackColor = Color.WhiteSmoke;
			teaming.BorderStyle = BorderStyle.FixedSingle;
			teaming.Location = new Point(789, 797);
			teaming.Name = "teaming";
			teaming.Size = new Size(375, 336);
			teaming.TabIndex = 6;
			teamMembers.BackColor = Color.WhiteSmoke;
			teamMembers.BorderStyle = BorderStyle.FixedSingle;
			teamMembers.Location = new Point(3, 1139);
			teamMembers.Name = "teamMembers";
			teamMembers.Size = new Size(375, 336);
			teamMembers.TabIndex = 7;
			teamSettings.BackColor = Color.WhiteSmoke;
			teamSettings.BorderStyle = BorderStyle.FixedSingle;
			teamSettings.Location = new Point(384, 1139);
			teamSettings.Name = "teamSettings";
			teamSettings.Size = new Size(375, 336);
			teamSettings.TabIndex = 9;
			VLANs.BackColor = Color.WhiteSmoke;
			VLANs.BorderStyle = BorderStyle.FixedSingle;
			VLANs.Location = new Point(765, 1139);
			VLANs.Name = "VLANs";
			VLANs.Size = new Size(375, 336);
			VLANs.TabIndex = 10;
			ButtonsPanel.Controls.Add(RemoveFromTeamButtonPanel);
			ButtonsPanel.Controls.Add(RemoveTeamButtonPanel);
			ButtonsPanel.Controls.Add(IdentifyAdapterButtonPanel);
			ButtonsPanel.Controls.Add(ApplyDiscardButtonsPanel);
			ButtonsPanel.Dock = DockStyle.Bottom;
			ButtonsPanel.Location = new Point(0, 585);
			ButtonsPanel.Name = "ButtonsPanel";
			ButtonsPanel.Size = new Size(1183, 40);
			ButtonsPanel.TabIndex = 19;
			RemoveFromTeamButtonPanel.Controls.Add(RemoveFromTeamButton);
			RemoveFromTeamButtonPanel.Dock = DockStyle.Left;
			RemoveFromTeamButtonPanel.Location = new Point(605, 0);
			RemoveFromTeamButtonPanel.Name = "RemoveFromTeamButtonPanel";
			RemoveFromTeamButtonPanel.Size = new Size(151, 40);
			RemoveFromTeamButtonPanel.TabIndex = 36;
			RemoveFromTeamButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			RemoveFromTeamButton.BackColor = Color.FromArgb(0, 113, 197);
			RemoveFromTeamButton.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			RemoveFromTeamButton.FlatAppearance.BorderSize = 0;
			RemoveFromTeamButton.FlatStyle = FlatStyle.Flat;
			RemoveFromTeamButton.Font = new Font("Intel Clear", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			RemoveFromTeamButton.ForeColor = Color.White;
			RemoveFromTeamButton.Location = new Point(3, 5);
			RemoveFromTeamButton.Name = "RemoveFromTeamButton";
			RemoveFromTeamButton.Size = new Size(145, 30);
			RemoveFromTeamButton.TabIndex = 31;
			RemoveFromTeamButton.Text = "Remove From Team";
			RemoveFromTeamButton.UseVisualStyleBackColor = false;
			RemoveFromTeamButton.Click += RemoveFromTeamButton_Click;
			RemoveTeamButtonPanel.Controls.Add(RemoveTeamButton);
			RemoveTeamButtonPanel.Dock = DockStyle.Left;
			RemoveTeamButtonPanel.Location = new Point(454, 0);
			RemoveTeamButtonPanel.Name = "RemoveTeamButtonPanel";
			RemoveTeamButtonPanel.Size = new Size(151, 40);
			RemoveTeamButtonPanel.TabIndex = 35;
			RemoveTeamButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			RemoveTeamButton.BackColor = Color.FromArgb(0, 113, 197);
			RemoveTeamButton.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			RemoveTeamButton.FlatAppearance.BorderSize = 0;
			RemoveTeamButton.FlatStyle = FlatStyle.Flat;
			RemoveTeamButton.Font = new Font("Intel Clear", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			RemoveTeamButton.ForeColor = Color.White;
			RemoveTeamButton.Location = new Point(3, 5);
			RemoveTeamButton.Name = "RemoveTeamButton";
			RemoveTeamButton.Size = new Size(145, 30);
			RemoveTeamButton.TabIndex = 33;
			RemoveTeamButton.Text = "Remove Team";
			RemoveTeamButton.UseVisualStyleBackColor = false;
			RemoveTeamButton.Click += RemoveTeamButton_Click;
			IdentifyAdapterButtonPanel.Controls.Add(IdentifyAdapterButton);
			IdentifyAdapterButtonPanel.Dock = DockStyle.Left;
			IdentifyAdapterButtonPanel.Location = new Point(303, 0);
			IdentifyAdapterButtonPanel.Name = "IdentifyAdapterButtonPanel";
			IdentifyAdapterButtonPanel.Size = new Size(151, 40);
			IdentifyAdapterButtonPanel.TabIndex = 34;
			IdentifyAdapterButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			IdentifyAdapterButton.BackColor = Color.FromArgb(0, 113, 197);
			IdentifyAdapterButton.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			IdentifyAdapterButton.FlatAppearance.BorderSize = 0;
			IdentifyAdapterButton.FlatStyle = FlatStyle.Flat;
			IdentifyAdapterButton.Font = new Font("Intel Clear", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			IdentifyAdapterButton.ForeColor = Color.White;
			IdentifyAdapterButton.Location = new Point(3, 5);
			IdentifyAdapterButton.Name = "IdentifyAdapterButton";
			IdentifyAdapterButton.Size = new Size(145, 30);
			IdentifyAdapterButton.TabIndex = 30;
			IdentifyAdapterButton.Text = "Identify Adapter";
			IdentifyAdapterButton.UseVisualStyleBackColor = false;
			IdentifyAdapterButton.Click += IdentifyAdapterButton_Click;
			ApplyDiscardButtonsPanel.Controls.Add(ApplyChanges);
			ApplyDiscardButtonsPanel.Controls.Add(DiscardChanges);
			ApplyDiscardButtonsPanel.Dock = DockStyle.Left;
			ApplyDiscardButtonsPanel.Location = new Point(0, 0);
			ApplyDiscardButtonsPanel.Name = "ApplyDiscardButtonsPanel";
			ApplyDiscardButtonsPanel.Size = new Size(303, 40);
			ApplyDiscardButtonsPanel.TabIndex = 32;
			ApplyChanges.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			ApplyChanges.BackColor = Color.FromArgb(0, 113, 197);
			ApplyChanges.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			ApplyChanges.FlatAppearance.BorderSize = 0;
			ApplyChanges.FlatStyle = FlatStyle.Flat;
			ApplyChanges.Font = new Font("Intel Clear", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ApplyChanges.ForeColor = Color.White;
			ApplyChanges.Location = new Point(4, 5);
			ApplyChanges.Name = "ApplyChanges";
			ApplyChanges.Size = new Size(145, 30);
			ApplyChanges.TabIndex = 28;
			ApplyChanges.Text = "Apply Changes";
			ApplyChanges.UseVisualStyleBackColor = false;
			ApplyChanges.Click += ApplyChanges_Click;
			DiscardChanges.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			DiscardChanges.BackColor = Color.FromArgb(0, 113, 197);
			DiscardChanges.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
			DiscardChanges.FlatAppearance.BorderSize = 0;
			DiscardChanges.FlatStyle = FlatStyle.Flat;
			DiscardChanges.Font = new Font("Intel Clear", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			DiscardChanges.ForeColor = Color.White;
			DiscardChanges.Location = new Point(155, 5);
			DiscardChanges.Name = "DiscardChanges";
			DiscardChanges.Size = new Size(145, 30);
			DiscardChanges.TabIndex = 29;
			DiscardChanges.Text = "Discard Changes";
			DiscardChanges.UseVisualStyleBackColor = false;
			DiscardChanges.Click += DiscardChanges_Click;
			BorderPanelBtwnHelpAndButtons.BackColor = Color.WhiteSmoke;
			BorderPanelBtwnHelpAndButtons.Controls.Add(HelpUpDownArrow);
			BorderPanelBtwnHelpAndButtons.Controls.Add(HelpBorderPanelTop);
			BorderPanelBtwnHelpAndButtons.Controls.Add(HelpBorderPanelBottom);
			BorderPanelBtwnHelpAndButtons.Dock = DockStyle.Bottom;
			BorderPanelBtwnHelpAndButtons.Location = new Point(0, 625);
			BorderPanelBtwnHelpAndButtons.Name = "BorderPanelBtwnHelpAndButtons";
			BorderPanelBtwnHelpAndButtons.Size = new Size(1183, 28);
			BorderPanelBtwnHelpAndButtons.TabIndex = 21;
			HelpUpDownArrow.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			HelpUpDownArrow.Image = Resources.help_down;
			HelpUpDownArrow.Location = new Point(1142, 4);
			HelpUpDownArrow.Name = "HelpUpDownArrow";
			HelpUpDownArrow.Size = new Size(38, 20);
			HelpUpDownArrow.SizeMode = PictureBoxSizeMode.StretchImage;
			HelpUpDownArrow.TabIndex = 29;
			HelpUpDownArrow.TabStop = false;
			HelpUpDownArrow.Click += HelpUpDownArrow_Click;
			HelpUpDownArrow.MouseEnter += HelpUpDownArrow_MouseEnter;
			HelpUpDownArrow.MouseLeave += HelpUpDownArrow_MouseLeave;
			HelpBorderPanelTop.BackColor = Color.LightGray;
			HelpBorderPanelTop.Dock = DockStyle.Top;
			HelpBorderPanelTop.Location = new Point(0, 0);
			HelpBorderPanelTop.Name = "HelpBorderPanelTop";
			HelpBorderPanelTop.Size = new Size(1183, 2);
			HelpBorderPanelTop.TabIndex = 28;
			HelpBorderPanelBottom.BackColor = Color.LightGray;
			HelpBorderPanelBottom.Dock = DockStyle.Bottom;
			HelpBorderPanelBottom.Location = new Point(0, 26);
			HelpBorderPanelBottom.Name = "HelpBorderPanelBottom";
			HelpBorderPanelBottom.Size = new Size(1183, 2);
			HelpBorderPanelBottom.TabIndex = 27;
			HelpBorderPanelBottom.Visible = false;
			HelpPanel.BackColor = Color.Cornsilk;
			HelpPanel.Controls.Add(HelpWebBrowser);
			HelpPanel.Dock = DockStyle.Bottom;
			HelpPanel.Location = new Point(0, 653);
			HelpPanel.Name = "HelpPanel";
			HelpPanel.Size = new Size(1183, 168);
			HelpPanel.TabIndex = 20;
			HelpWebBrowser.Dock = DockStyle.Bottom;
			HelpWebBrowser.Location = new Point(0, -1);
			HelpWebBrowser.MinimumSize = new Size(20, 20);
			HelpWebBrowser.Name = "HelpWebBrowser";
			HelpWebBrowser.Size = new Size(1183, 169);
			HelpWebBrowser.TabIndex = 1;
			TabsPanel.BackColor = Color.WhiteSmoke;
			TabsPanel.Controls.Add(MiniportNameLabel);
			TabsPanel.Controls.Add(AdapterTab);
			TabsPanel.Controls.Add(ANSTab);
			TabsPanel.Controls.Add(TabsBorder);
			TabsPanel.Dock = DockStyle.Top;
			TabsPanel.Location = new Point(0, 0);
			TabsPanel.Name = "TabsPanel";
			TabsPanel.Size = new Size(1183, 77);
			TabsPanel.TabIndex = 4;
			MiniportNameLabel.AutoSize = true;
			MiniportNameLabel.Font = new Font("Intel Clear", 12f, FontStyle.Bold);
			MiniportNameLabel.Location = new Point(4, 6);
			MiniportNameLabel.Name = "MiniportNameLabel";
			MiniportNameLabel.Size = new Size(0, 23);
			MiniportNameLabel.TabIndex = 30;
			AdapterTab.BackColor = Color.FromArgb(0, 113, 197);
			AdapterTab.BorderStyle = BorderStyle.FixedSingle;
			AdapterTab.Font = new Font("Intel Clear", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			AdapterTab.ForeColor = Color.White;
			AdapterTab.Location = new Point(3, 32);
			AdapterTab.Name = "AdapterTab";
			AdapterTab.Size = new Size(154, 44);
			AdapterTab.TabIndex = 29;
			AdapterTab.Tag = "";
			AdapterTab.Text = "Adapter";
			AdapterTab.TextAlign = ContentAlignment.MiddleCenter;
			AdapterTab.Click += AdapterTab_Click;
			AdapterTab.MouseEnter += AdapterTab_MouseEnter;
			AdapterTab.MouseLeave += AdapterTab_MouseLeave;
			ANSTab.BackColor = Color.FromArgb(187, 187, 187);
			ANSTab.BorderStyle = BorderStyle.FixedSingle;
			ANSTab.Font = new Font("Intel Clear", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ANSTab.ForeColor = Color.White;
			ANSTab.Location = new Point(156, 37);
			ANSTab.Name = "ANSTab";
			ANSTab.Size = new Size(176, 40);
			ANSTab.TabIndex = 27;
			ANSTab.Tag = "";
			ANSTab.Text = "Teaming/VLANs";
			ANSTab.TextAlign = ContentAlignment.MiddleCenter;
			ANSTab.Click += ANSTab_Click;
			ANSTab.MouseEnter += ANSTab_MouseEnter;
			ANSTab.MouseLeave += ANSTab_MouseLeave;
			TabsBorder.BackColor = Color.LightGray;
			TabsBorder.Dock = DockStyle.Bottom;
			TabsBorder.Location = new Point(0, 75);
			TabsBorder.Name = "TabsBorder";
			TabsBorder.Size = new Size(1183, 2);
			TabsBorder.TabIndex = 5;
			RightVerticalPanelBorder.BackColor = Color.LightGray;
			RightVerticalPanelBorder.Dock = DockStyle.Left;
			RightVerticalPanelBorder.Location = new Point(399, 67);
			RightVerticalPanelBorder.Name = "RightVerticalPanelBorder";
			RightVerticalPanelBorder.Size = new Size(2, 821);
			RightVerticalPanelBorder.TabIndex = 12;
			MiddleVerticalPanelBorder.BackColor = Color.WhiteSmoke;
			MiddleVerticalPanelBorder.Controls.Add(picSideBarToggle);
			MiddleVerticalPanelBorder.Dock = DockStyle.Left;
			MiddleVerticalPanelBorder.Location = new Point(366, 67);
			MiddleVerticalPanelBorder.Name = "MiddleVerticalPanelBorder";
			MiddleVerticalPanelBorder.Size = new Size(33, 821);
			MiddleVerticalPanelBorder.TabIndex = 6;
			picSideBarToggle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			picSideBarToggle.Image = (Image)componentResourceManager.GetObject("picSideBarToggle.Image");
			picSideBarToggle.Location = new Point(10, 6);
			picSideBarToggle.Name = "picSideBarToggle";
			picSideBarToggle.Size = new Size(12, 20);
			picSideBarToggle.SizeMode = PictureBoxSizeMode.StretchImage;
			picSideBarToggle.TabIndex = 7;
			picSideBarToggle.TabStop = false;
			picSideBarToggle.Click += picSideBarToggle_Click;
			picSideBarToggle.MouseEnter += picSideBarToggle_MouseEnter;
			picSideBarToggle.MouseLeave += picSideBarToggle_MouseLeave;
			LeftVerticalPanelBorder.BackColor = Color.LightGray;
			LeftVerticalPanelBorder.Dock = DockStyle.Left;
			LeftVerticalPanelBorder.Location = new Point(364, 67);
			LeftVerticalPanelBorder.Name = "LeftVerticalPanelBorder";
			LeftVerticalPanelBorder.Size = new Size(2, 821);
			LeftVerticalPanelBorder.TabIndex = 11;
			panSideBar.Controls.Add(AdapterNames);
			panSideBar.Dock = DockStyle.Left;
			panSideBar.Location = new Point(0, 67);
			panSideBar.Name = "panSideBar";
			panSideBar.Size = new Size(364, 821);
			panSideBar.TabIndex = 5;
			AdapterNames.AutoScroll = true;
			AdapterNames.AutoSize = true;
			AdapterNames.Controls.Add(MiniportTreeView);
			AdapterNames.Controls.Add(AdapterNamesHeader);
			AdapterNames.Dock = DockStyle.Fill;
			AdapterNames.Location = new Point(0, 0);
			AdapterNames.Margin = new Padding(0);
			AdapterNames.Name = "AdapterNames";
			AdapterNames.Size = new Size(364, 821);
			AdapterNames.TabIndex = 1;
			MiniportTreeView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			MiniportTreeView.BorderStyle = BorderStyle.None;
			MiniportTreeView.HideSelection = false;
			MiniportTreeView.Location = new Point(0, 33);
			MiniportTreeView.Name = "MiniportTreeView";
			MiniportTreeView.Size = new Size(366, 785);
			MiniportTreeView.TabIndex = 1;
			MiniportTreeView.AfterSelect += AdapterTreeView_AfterSelect;
			AdapterNamesHeader.BackColor = Color.WhiteSmoke;
			AdapterNamesHeader.Controls.Add(AdapterRefresh);
			AdapterNamesHeader.Controls.Add(TestSystemLabel);
			AdapterNamesHeader.Dock = DockStyle.Top;
			AdapterNamesHeader.Location = new Point(0, 0);
			AdapterNamesHeader.Margin = new Padding(0);
			AdapterNamesHeader.Name = "AdapterNamesHeader";
			AdapterNamesHeader.Size = new Size(364, 34);
			AdapterNamesHeader.TabIndex = 2;
			AdapterRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			AdapterRefresh.Image = (Image)componentResourceManager.GetObject("AdapterRefresh.Image");
			AdapterRefresh.Location = new Point(338, 6);
			AdapterRefresh.Name = "AdapterRefresh";
			AdapterRefresh.Size = new Size(20, 20);
			AdapterRefresh.SizeMode = PictureBoxSizeMode.StretchImage;
			AdapterRefresh.TabIndex = 2;
			AdapterRefresh.TabStop = false;
			AdapterRefresh.Click += AdapterRefresh_Click;
			AdapterRefresh.MouseEnter += AdapterRefresh_MouseEnter;
			AdapterRefresh.MouseLeave += AdapterRefresh_MouseLeave;
			TestSystemLabel.AutoSize = true;
			TestSystemLabel.Font = new Font("Intel Clear", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			TestSystemLabel.ImageAlign = ContentAlignment.MiddleLeft;
			TestSystemLabel.Location = new Point(3, 6);
			TestSystemLabel.Name = "TestSystemLabel";
			TestSystemLabel.Size = new Size(0, 23);
			TestSystemLabel.TabIndex = 0;
			BottomPanel.BackColor = Color.WhiteSmoke;
			BottomPanel.Controls.Add(PROSetVersionLabel);
			BottomPanel.Controls.Add(UserGuideLinkLabel);
			BottomPanel.Controls.Add(BottomHorizontalPanelBorder);
			BottomPanel.Controls.Add(ProgressUpdateLabel);
			BottomPanel.Controls.Add(progressBar);
			BottomPanel.Dock = DockStyle.Bottom;
			BottomPanel.Location = new Point(0, 888);
			BottomPanel.Name = "BottomPanel";
			BottomPanel.Size = new Size(1584, 33);
			BottomPanel.TabIndex = 6;
			UserGuideLinkLabel.AutoSize = true;
			UserGuideLinkLabel.Location = new Point(144, 9);
			UserGuideLinkLabel.Name = "UserGuideLinkLabel";
			UserGuideLinkLabel.Size = new Size(65, 19);
			UserGuideLinkLabel.TabIndex = 14;
			UserGuideLinkLabel.TabStop = true;
			UserGuideLinkLabel.Text = "User Guide";
			UserGuideLinkLabel.LinkClicked += userGuide_LinkClicked;
			BottomHorizontalPanelBorder.BackColor = Color.LightGray;
			BottomHorizontalPanelBorder.Dock = DockStyle.Top;
			BottomHorizontalPanelBorder.Location = new Point(0, 0);
			BottomHorizontalPanelBorder.Name = "BottomHorizontalPanelBorder";
			BottomHorizontalPanelBorder.Size = new Size(1584, 2);
			BottomHorizontalPanelBorder.TabIndex = 13;
			ProgressUpdateLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			ProgressUpdateLabel.Location = new Point(657, 7);
			ProgressUpdateLabel.Name = "ProgressUpdateLabel";
			ProgressUpdateLabel.Size = new Size(629, 19);
			ProgressUpdateLabel.TabIndex = 2;
			ProgressUpdateLabel.TextAlign = ContentAlignment.MiddleRight;
			progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			progressBar.Location = new Point(1292, 6);
			progressBar.Name = "progressBar";
			progressBar.Size = new Size(289, 22);
			progressBar.TabIndex = 0;
			ilMiniportIcons.Images.AddRange(new[] { "green_adapter", "green_adapter_down", "grey_adapter", "Caution" }.Select(name => (Image)Resources.ResourceManager.GetObject(name)).ToArray());
			ilMiniportIcons.TransparentColor = Color.Transparent;
			ilMiniportIcons.Images.SetKeyName(0, "green-adapter.png");
			ilMiniportIcons.Images.SetKeyName(1, "green-adapter-down.png");
			ilMiniportIcons.Images.SetKeyName(2, "grey-adapter.png");
			ilMiniportIcons.Images.SetKeyName(3, "Caution.bmp");
			PROSetVersionLabel.AutoSize = true;
			PROSetVersionLabel.Font = new Font("Intel Clear", 9.749998f, FontStyle.Regular, GraphicsUnit.Point, 0);
			PROSetVersionLabel.Location = new Point(3, 9);
			PROSetVersionLabel.Name = "PROSetVersionLabel";
			PROSetVersionLabel.Size = new Size(56, 20);
			PROSetVersionLabel.TabIndex = 15;
			PROSetVersionLabel.Text = "Version:";
			AutoScaleDimensions = new SizeF(6f, 19f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(1584, 921);
			Controls.Add(ContentAreaPanel);
			Controls.Add(RightVerticalPanelBorder);
			Controls.Add(MiddleVerticalPanelBorder);
			Controls.Add(LeftVerticalPanelBorder);
			Controls.Add(panSideBar);
			Controls.Add(BottomPanel);
			Controls.Add(panBanner);
			Font = new Font("Intel Clear", 8.249999f, FontStyle.Regular, GraphicsUnit.Point, 0);
			Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			Margin = new Padding(3, 4, 3, 4);
			Name = "PROSet";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Intel® PROSet Adapter Configuration Utility";
			Resize += PROSet_Resize;
			panBanner.ResumeLayout(false);
			((ISupportInitialize)picLogo).EndInit();
			ContentAreaPanel.ResumeLayout(false);
			flowLayoutPanel1.ResumeLayout(false);
			flowLayoutPanel1.PerformLayout();
			ButtonsPanel.ResumeLayout(false);
			ButtonsPanel.PerformLayout();
			RemoveFromTeamButtonPanel.ResumeLayout(false);
			RemoveTeamButtonPanel.ResumeLayout(false);
			IdentifyAdapterButtonPanel.ResumeLayout(false);
			ApplyDiscardButtonsPanel.ResumeLayout(false);
			BorderPanelBtwnHelpAndButtons.ResumeLayout(false);
			((ISupportInitialize)HelpUpDownArrow).EndInit();
			HelpPanel.ResumeLayout(false);
			TabsPanel.ResumeLayout(false);
			TabsPanel.PerformLayout();
			MiddleVerticalPanelBorder.ResumeLayout(false);
			((ISupportInitialize)picSideBarToggle).EndInit();
			panSideBar.ResumeLayout(false);
			panSideBar.PerformLayout();
			AdapterNames.ResumeLayout(false);
			AdapterNamesHeader.ResumeLayout(false);
			AdapterNamesHeader.PerformLayout();
			((ISupportInitialize)AdapterRefresh).EndInit();
			BottomPanel.ResumeLayout(false);
			BottomPanel.PerformLayout();
			ResumeLayout(false);
		}
	}
}
