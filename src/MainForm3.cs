/*
 * Shows a radio project (RadioDataStore) as a tree on the left of a split container, with an
 * editor panel on the right for whichever node is selected. BuildTree lays out fixed section nodes
 * from NodeSpec tables, then fills the data-bearing branches (alarms, scans, receive group lists,
 * zones with their channels, groups) from Project's lists. Every node's Name is a routing key,
 * optionally followed by a separator and a record id; GetNodeKey cuts it back to the key, and
 * lazily built LookupCache dictionaries map that key to a case. Context menus come from a bit mask
 * in AttachContextMenu, OnContextMenuPopup enables their items through the Can* checks, and
 * OnMenuItemClick hands each click to a Handle* method that changes Project and the tree together.
 * Zone and channel copy/paste passes through ModelCatalog's session state, and unsaved changes are
 * found by comparing a checksum taken at load with one recomputed at closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DM037_V2.Model;
using BFDX_Common;

/// <summary>
/// Handlers cast a node's Tag to a record type chosen by the node's key, so each builder must store
/// a Tag whose type matches the key it writes into Name; SetNodeTag and OnChannelChanged keep the
/// same pairing when they replace a Tag.
/// </summary>
public sealed class MainForm3 : Form
{
	/// <summary>
	/// The tree mirrors lists held here. Every add, delete or paste below updates the Project list
	/// and the tree node in the same call, so the two never drift apart between calls.
	/// </summary>
	public RadioDataStore Project;
	public string GetFilePath()
	{
		return filePath;
	}

	/// <summary>
	/// A non-null path sets the window title to the file name without folder or extension. A null
	/// path uses a fixed caption from StringLookup instead.
	/// </summary>
	public void SetFilePath(string path)
	{
		filePath = path;
		if (filePath != null)
		{
			Text = Path.GetFileNameWithoutExtension(filePath);
		}
		else
		{
			Text = StringLookup.fix(778264313);
		}
	}

	private string filePath = string.Empty;
	/// <summary>
	/// These instances live as long as the form and are shared across handlers. Several handlers
	/// still create their own ZoneManager or ChannelListBuilder locally for a single operation.
	/// </summary>
	private RadioConfigBuilder configBuilder = new RadioConfigBuilder();
	private ModelCatalog modelCatalog = new ModelCatalog();
	private ContactManager contactManager = new ContactManager();
	private ChannelListBuilder channelListBuilder = new ChannelListBuilder();
	private ZoneManager zoneManager = new ZoneManager();

	/// <summary>
	/// InitializeComponent must run first because it creates treeView and splitContainer, which
	/// BuildTree and the selection use. Indexing Nodes[0] needs the root that BuildTree adds only
	/// when Project.GetRadioModel() is non-null. Selecting it raises AfterSelect, which opens the
	/// first panel.
	/// </summary>
	public MainForm3(RadioDataStore store, string path)
	{
		Project = store;
		InitializeComponent();
		SetFilePath(path);
		BuildTree();
		treeView.SelectedNode = treeView.Nodes[0];
	}

	/// <summary>
	/// Takes the baseline checksum once the form has loaded. Every later HasUnsavedChanges call
	/// compares against this value.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs args)
	{
		SaveState();
	}

	/// <summary>
	/// Describes one fixed tree node before it is created. MenuFlags is the bit mask
	/// AttachContextMenu turns into menu items. ImageIndex indexes imageList. Key becomes the
	/// node's Name for FindNode and the LookupCache tables. Caption is the visible text, Tag is
	/// stored as given, and AddSpecNode compares RequiredModel against the current model code.
	/// </summary>
	private struct NodeSpec
	{
		public byte MenuFlags;
		public int ImageIndex;
		public object Tag;
		public string Key;
		public string Caption;
		public string RequiredModel;
		public NodeSpec(byte menuFlags, int imageIndex, object tag, string key, string caption, string requiredModel)
		{
			MenuFlags = menuFlags;
			ImageIndex = imageIndex;
			Tag = tag;
			Key = key;
			Caption = caption;
			RequiredModel = requiredModel;
		}
	}

	/// <summary>
	/// Builds the system section's children in display order. It always has five entries and adds
	/// the GPS-flagged and Bluetooth-flagged entries when asked. For example, (true, false) yields
	/// six specs, with the GPS one last.
	/// </summary>
	private NodeSpec[] BuildSystemSpecs(bool withGps, bool withBluetooth)
	{
		List<NodeSpec> specs = new List<NodeSpec>();
		specs.Add(new NodeSpec(0, 37, 0, StringLookup.fix(778215694), ModelCatalog.LocalizedStrings[StringLookup.fix(778232816)], string.Empty));
		specs.Add(new NodeSpec(0, 42, 0, StringLookup.fix(778216406), ModelCatalog.LocalizedStrings[StringLookup.fix(778263730)], string.Empty));
		specs.Add(new NodeSpec(0, 21, 0, StringLookup.fix(778216375), ModelCatalog.LocalizedStrings[StringLookup.fix(778207306)], string.Empty));
		specs.Add(new NodeSpec(0, 38, 0, StringLookup.fix(778216385), ModelCatalog.LocalizedStrings[StringLookup.fix(778207327)], string.Empty));
		specs.Add(new NodeSpec(0, 37, 0, StringLookup.fix(778215618), StringLookup.fix(778190851), string.Empty));
		if (withGps)
		{
			specs.Add(new NodeSpec(0, 29, 0, StringLookup.fix(778215564), ModelCatalog.LocalizedStrings[StringLookup.fix(778263721)], string.Empty));
		}
		if (withBluetooth)
		{
			specs.Add(new NodeSpec(0, 52, 0, StringLookup.fix(778215640), ModelCatalog.LocalizedStrings[StringLookup.fix(778190919)], string.Empty));
		}
		return specs.ToArray();
	}

	/// <summary>
	/// The common section's list is rebuilt on every call, so its captions follow the current
	/// ModelCatalog.LocalizedStrings.
	/// </summary>
	private NodeSpec[] BuildCommonSpecs(bool isPdt)
	{
		List<NodeSpec> specs = new List<NodeSpec>();
		specs.Add(new NodeSpec(0, 37, 0, StringLookup.fix(778217209), ModelCatalog.LocalizedStrings[StringLookup.fix(778232816)], string.Empty));
		specs.Add(new NodeSpec(0, 42, 0, StringLookup.fix(778263716), ModelCatalog.LocalizedStrings[StringLookup.fix(778263730)], string.Empty));
		specs.Add(new NodeSpec(0, 30, 0, StringLookup.fix(778263700), ModelCatalog.LocalizedStrings[StringLookup.fix(778263672)], string.Empty));
		specs.Add(new NodeSpec(0, 41, 0, StringLookup.fix(778217367), ModelCatalog.LocalizedStrings[StringLookup.fix(778263671)], string.Empty));
		specs.Add(new NodeSpec(0, 17, 0, StringLookup.fix(778263650), ModelCatalog.LocalizedStrings[StringLookup.fix(778263633)], string.Empty));
		specs.Add(new NodeSpec(0, 36, 0, StringLookup.fix(778263628), ModelCatalog.LocalizedStrings[StringLookup.fix(778223167)], string.Empty));
		// The seventh entry's caption is a prefix chosen by isPdt followed by a localized suffix.
		// Only this caption differs between PDT and non-PDT models.
		string caption = StringLookup.fix(778202268);
		if (isPdt)
		{
			caption = StringLookup.fix(778202251);
		}
		caption += ModelCatalog.LocalizedStrings[StringLookup.fix(778263587)];
		specs.Add(new NodeSpec(0, 14, 0, StringLookup.fix(778263602), caption, string.Empty));
		// MenuFlags 97 is 1 + 32 + 64, so this node, whose children AddZoneNodes later fills with
		// zones, gets the add item, the sort submenu and the paste item.
		specs.Add(new NodeSpec(97, 18, 0, StringLookup.fix(778217192), ModelCatalog.LocalizedStrings[StringLookup.fix(778185172)], string.Empty));
		return specs.ToArray();
	}

	/// <summary>
	/// Like every static table below, this one is built once, when the class is first used. Its
	/// captions are therefore read from ModelCatalog.LocalizedStrings at that moment, unlike the
	/// two Build*Specs methods, which read them on each BuildTree call.
	/// </summary>
	private static readonly NodeSpec[] CsSpecs = new NodeSpec[]
	{
		new NodeSpec(0, 42, 0, StringLookup.fix(778263582), ModelCatalog.LocalizedStrings[StringLookup.fix(778263730)], string.Empty),
		new NodeSpec(0, 30, 0, StringLookup.fix(778263566), ModelCatalog.LocalizedStrings[StringLookup.fix(778263672)], string.Empty),
		new NodeSpec(0, 41, 0, StringLookup.fix(778223285), ModelCatalog.LocalizedStrings[StringLookup.fix(778263671)], string.Empty),
		new NodeSpec(0, 17, 0, StringLookup.fix(778264050), ModelCatalog.LocalizedStrings[StringLookup.fix(778263633)], string.Empty),
		new NodeSpec(0, 19, 0, StringLookup.fix(778264033), ModelCatalog.LocalizedStrings[StringLookup.fix(778184005)], string.Empty),
		new NodeSpec(0, 14, 0, StringLookup.fix(778264010), ModelCatalog.LocalizedStrings[StringLookup.fix(778184262)], string.Empty),
		new NodeSpec(0, 18, 0, StringLookup.fix(778263995), ModelCatalog.LocalizedStrings[StringLookup.fix(778184253)], string.Empty),
		new NodeSpec(0, 36, 0, StringLookup.fix(778263976), ModelCatalog.LocalizedStrings[StringLookup.fix(778223167)], string.Empty),
		new NodeSpec(0, 39, 0, StringLookup.fix(778263966), ModelCatalog.LocalizedStrings[StringLookup.fix(778184232)], string.Empty)
	};

	private static readonly NodeSpec[] VoiceSpecs = new NodeSpec[]
	{
		new NodeSpec(0, 24, 0, StringLookup.fix(778217221), ModelCatalog.LocalizedStrings[StringLookup.fix(778236844)], string.Empty)
	};

	private static readonly NodeSpec[] DialSpecs = new NodeSpec[]
	{
		new NodeSpec(0, 30, 0, StringLookup.fix(778217993), ModelCatalog.LocalizedStrings[StringLookup.fix(778191288)], string.Empty),
		new NodeSpec(0, 28, 0, StringLookup.fix(778217323), ModelCatalog.LocalizedStrings[StringLookup.fix(778191199)], string.Empty)
	};

	/// <summary>
	/// Both entries carry MenuFlags 1, giving them only the add item. AddAlarmListNodes then hangs
	/// digital alarms under the first and analog alarms under the second.
	/// </summary>
	private static readonly NodeSpec[] AlarmListSpecs = new NodeSpec[]
	{
		new NodeSpec(1, 16, 0, StringLookup.fix(778263951), ModelCatalog.LocalizedStrings[StringLookup.fix(778263922)], string.Empty),
		new NodeSpec(1, 16, 0, StringLookup.fix(778263913), ModelCatalog.LocalizedStrings[StringLookup.fix(778263903)], string.Empty)
	};

	/// <summary>
	/// The second entry, with MenuFlags 1, is the parent that AddScanNodes fills with one node per
	/// scan.
	/// </summary>
	private static readonly NodeSpec[] ScanSpecs = new NodeSpec[]
	{
		new NodeSpec(0, 37, 0, StringLookup.fix(778217245), ModelCatalog.LocalizedStrings[StringLookup.fix(778223425)], string.Empty),
		new NodeSpec(1, 36, 0, StringLookup.fix(778263882), ModelCatalog.LocalizedStrings[StringLookup.fix(778203741)], string.Empty)
	};

	/// <summary>
	/// The entry with MenuFlags 3 (add plus import) is the node AddFeatureNodes fills with receive
	/// group lists. The image-6 entry receives the encryption children.
	/// </summary>
	private static readonly NodeSpec[] FeatureSpecs = new NodeSpec[]
	{
		new NodeSpec(0, 37, 0, StringLookup.fix(778216572), ModelCatalog.LocalizedStrings[StringLookup.fix(778232816)], string.Empty),
		new NodeSpec(0, 6, 0, StringLookup.fix(778216748), ModelCatalog.LocalizedStrings[StringLookup.fix(778263868)], string.Empty),
		new NodeSpec(0, 14, 0, StringLookup.fix(778216458), ModelCatalog.LocalizedStrings[StringLookup.fix(778184262)], string.Empty),
		new NodeSpec(3, 20, 0, StringLookup.fix(778263851), ModelCatalog.LocalizedStrings[StringLookup.fix(778263826)], string.Empty),
		new NodeSpec(0, 39, 0, StringLookup.fix(778217311), ModelCatalog.LocalizedStrings[StringLookup.fix(778219571)], string.Empty)
	};

	/// <summary>
	/// AddFeatureNodes uses this table instead of FeatureSpecs for PDT models. Its keys match
	/// FeatureSpecs entry for entry, so the FindNode calls that follow work with either table.
	/// </summary>
	private static readonly NodeSpec[] PdtFeatureSpecs = new NodeSpec[]
	{
		new NodeSpec(0, 37, 0, StringLookup.fix(778216572), ModelCatalog.LocalizedStrings[StringLookup.fix(778232816)], string.Empty),
		new NodeSpec(0, 6, 0, StringLookup.fix(778216748), ModelCatalog.LocalizedStrings[StringLookup.fix(778263868)], string.Empty),
		new NodeSpec(0, 14, 0, StringLookup.fix(778216458), ModelCatalog.LocalizedStrings[StringLookup.fix(778184262)], string.Empty),
		new NodeSpec(3, 20, 0, StringLookup.fix(778263851), ModelCatalog.LocalizedStrings[StringLookup.fix(778263826)], string.Empty),
		new NodeSpec(0, 39, 0, StringLookup.fix(778217311), ModelCatalog.LocalizedStrings[StringLookup.fix(778219571)], string.Empty)
	};

	/// <summary>
	/// Three children of the encryption node. OnTreeAfterSelect routes each key to its own panel
	/// class (cases 38 to 40).
	/// </summary>
	private static readonly NodeSpec[] EncryptionSpecs = new NodeSpec[]
	{
		new NodeSpec(0, 6, 0, StringLookup.fix(778216772), ModelCatalog.LocalizedStrings[StringLookup.fix(778205485)], string.Empty),
		new NodeSpec(0, 6, 0, StringLookup.fix(778216823), ModelCatalog.LocalizedStrings[StringLookup.fix(778205821)], string.Empty),
		new NodeSpec(0, 6, 0, StringLookup.fix(778216796), ModelCatalog.LocalizedStrings[StringLookup.fix(778205800)], string.Empty)
	};

	/// <summary>
	/// The section-three voice child. Its key routes to ClusterSecondaryVoicePanel in
	/// OnTreeAfterSelect.
	/// </summary>
	private static readonly NodeSpec[] CsVoiceSpecs = new NodeSpec[]
	{
		new NodeSpec(0, 24, 0, StringLookup.fix(778218176), ModelCatalog.LocalizedStrings[StringLookup.fix(778236844)], string.Empty)
	};

	private static readonly NodeSpec[] ButtonSpecs = new NodeSpec[]
	{
		new NodeSpec(0, 30, 0, StringLookup.fix(778209342), ModelCatalog.LocalizedStrings[StringLookup.fix(778191288)], string.Empty),
		new NodeSpec(0, 28, 0, StringLookup.fix(778223518), ModelCatalog.LocalizedStrings[StringLookup.fix(778191199)], string.Empty)
	};

	/// <summary>
	/// The single entry under the section-three alarm node. Its key opens ClusterAlarmPanel with
	/// Project.GetCsAlarms().
	/// </summary>
	private static readonly NodeSpec[] CsAlarmSpecs = new NodeSpec[]
	{
		new NodeSpec(0, 16, 0, StringLookup.fix(778209661), ModelCatalog.LocalizedStrings[StringLookup.fix(778184231)], string.Empty)
	};

	private static readonly NodeSpec[] CsNetSpecs = new NodeSpec[]
	{
		new NodeSpec(0, 38, 0, StringLookup.fix(778219404), ModelCatalog.LocalizedStrings[StringLookup.fix(778214922)], string.Empty)
	};

	/// <summary>
	/// Scan-related children under the section-three scan node. OnTreeAfterSelect routes them to
	/// the scan settings, fixed-channel and flex-channel panels (cases 58 to 60).
	/// </summary>
	private static readonly NodeSpec[] CsScanSpecs = new NodeSpec[]
	{
		new NodeSpec(0, 36, 0, StringLookup.fix(778219712), ModelCatalog.LocalizedStrings[StringLookup.fix(778223425)], string.Empty),
		new NodeSpec(0, 41, 0, StringLookup.fix(778208426), ModelCatalog.LocalizedStrings[StringLookup.fix(778203805)], string.Empty),
		new NodeSpec(0, 43, 0, StringLookup.fix(778208292), ModelCatalog.LocalizedStrings[StringLookup.fix(778205887)], string.Empty)
	};

	/// <summary>
	/// The third entry's key is what AddCallNodes looks up to attach the EncryptKeySpecs children
	/// beneath it.
	/// </summary>
	private static readonly NodeSpec[] CallSpecs = new NodeSpec[]
	{
		new NodeSpec(0, 37, 0, StringLookup.fix(778210307), ModelCatalog.LocalizedStrings[StringLookup.fix(778232816)], string.Empty),
		new NodeSpec(0, 32, 0, StringLookup.fix(778211510), ModelCatalog.LocalizedStrings[StringLookup.fix(778227079)], string.Empty),
		new NodeSpec(0, 6, 0, StringLookup.fix(778209878), ModelCatalog.LocalizedStrings[StringLookup.fix(778263868)], string.Empty)
	};

	private static readonly NodeSpec[] EncryptKeySpecs = new NodeSpec[]
	{
		new NodeSpec(0, 6, 0, StringLookup.fix(778209902), ModelCatalog.LocalizedStrings[StringLookup.fix(778205485)], string.Empty),
		new NodeSpec(0, 6, 0, StringLookup.fix(778210045), ModelCatalog.LocalizedStrings[StringLookup.fix(778205821)], string.Empty),
		new NodeSpec(0, 6, 0, StringLookup.fix(778209926), ModelCatalog.LocalizedStrings[StringLookup.fix(778205800)], string.Empty)
	};

	/// <summary>
	/// The third entry, with MenuFlags 1, is the group parent. AddContactNodes fills it from
	/// Project.GetCsGroups(), and its add item is gated by CanAddGroup.
	/// </summary>
	private static readonly NodeSpec[] ContactSpecs = new NodeSpec[]
	{
		new NodeSpec(0, 21, 0, StringLookup.fix(778219605), ModelCatalog.LocalizedStrings[StringLookup.fix(778191780)], string.Empty),
		new NodeSpec(0, 20, 0, StringLookup.fix(778208545), ModelCatalog.LocalizedStrings[StringLookup.fix(778191794)], string.Empty),
		new NodeSpec(1, 19, 0, StringLookup.fix(778263817), ModelCatalog.LocalizedStrings[StringLookup.fix(778208527)], string.Empty),
		new NodeSpec(0, 33, 0, StringLookup.fix(778208785), ModelCatalog.LocalizedStrings[StringLookup.fix(778208876)], string.Empty)
	};

	private static readonly NodeSpec[] MessageSpecs = new NodeSpec[]
	{
		new NodeSpec(0, 39, 0, StringLookup.fix(778219566), ModelCatalog.LocalizedStrings[StringLookup.fix(778219571)], string.Empty),
		new NodeSpec(0, 35, 0, StringLookup.fix(778220211), ModelCatalog.LocalizedStrings[StringLookup.fix(778239488)], string.Empty)
	};

	/// <summary>
	/// A spec is skipped entirely when RequiredModel equals the current model's ModelCode. A
	/// skipped node also makes later FindNode lookups for its key return null, so its children are
	/// skipped too. The same image is used for the normal and the selected state so the icon does
	/// not change on selection. A menu is attached even when MenuFlags is 0, which gives an empty
	/// menu.
	/// </summary>
	private void AddSpecNode(TreeNode parent, NodeSpec spec)
	{
		if (spec.RequiredModel == Project.GetRadioModel().ModelCode)
		{
			return;
		}
		TreeNode treeNode = new TreeNode(spec.Caption);
		treeNode.Name = spec.Key;
		treeNode.ImageIndex = spec.ImageIndex;
		treeNode.SelectedImageIndex = spec.ImageIndex;
		treeNode.Tag = spec.Tag;
		parent.Nodes.Add(treeNode);
		AttachContextMenu(treeNode, spec.MenuFlags);
	}

	private void AddVoiceNodes(TreeNode parent)
	{
		for (int i = 0; i < VoiceSpecs.Length; i++)
		{
			NodeSpec spec = VoiceSpecs[i];
			AddSpecNode(parent, spec);
		}
	}

	private void AddDialNodes(TreeNode parent)
	{
		for (int i = 0; i < DialSpecs.Length; i++)
		{
			NodeSpec spec = DialSpecs[i];
			AddSpecNode(parent, spec);
		}
	}

	/// <summary>
	/// The alarm parents must be in the tree before FindNode runs. FindNode searches the whole tree
	/// from the root, so these keys must not appear earlier in depth-first order.
	/// </summary>
	private void AddAlarmListNodes(TreeNode parent)
	{
		for (int i = 0; i < AlarmListSpecs.Length; i++)
		{
			NodeSpec spec = AlarmListSpecs[i];
			AddSpecNode(parent, spec);
		}
		TreeNode treeNode = FindNode(StringLookup.fix(778263951));
		if (treeNode != null)
		{
			AddDigitalAlarmNodes(treeNode);
		}
		treeNode = FindNode(StringLookup.fix(778263913));
		if (treeNode != null)
		{
			AddAnalogAlarmNodes(treeNode);
		}
	}

	/// <summary>
	/// The caption starts empty, and the icon is the parent's. Name is a fixed prefix plus the
	/// alarm id, and GetNodeKey has to reduce it to the key that the LookupCache tables route to
	/// digital-alarm handling. MenuFlags 4 gives only the delete item. The node is returned so
	/// callers can select or edit it.
	/// </summary>
	private TreeNode AddDigitalAlarmNode(TreeNode parent, DBT_DALARM alarm)
	{
		TreeNode treeNode = new TreeNode(string.Empty);
		treeNode.Name = StringLookup.fix(778216903) + alarm.ucDAlarmId.ToString();
		treeNode.ImageIndex = parent.ImageIndex;
		treeNode.SelectedImageIndex = parent.ImageIndex;
		treeNode.Tag = alarm;
		parent.Nodes.Add(treeNode);
		AttachContextMenu(treeNode, 4);
		return treeNode;
	}

	/// <summary>
	/// One node per digital alarm, in Project's list order. An empty list leaves the parent without
	/// children.
	/// </summary>
	private void AddDigitalAlarmNodes(TreeNode parent)
	{
		foreach (DBT_DALARM current in Project.GetDigitalAlarms())
		{
			AddDigitalAlarmNode(parent, current);
		}
	}

	/// <summary>
	/// Same pattern as AddDigitalAlarmNode, but with the analog prefix and ucAAlarmId. The node's
	/// Tag is the DBT_AALARM that HandleAnalogAlarmMenu receives.
	/// </summary>
	private TreeNode AddAnalogAlarmNode(TreeNode parent, DBT_AALARM alarm)
	{
		TreeNode treeNode = new TreeNode(string.Empty);
		treeNode.Name = StringLookup.fix(778218102) + alarm.ucAAlarmId.ToString();
		treeNode.ImageIndex = parent.ImageIndex;
		treeNode.SelectedImageIndex = parent.ImageIndex;
		treeNode.Tag = alarm;
		parent.Nodes.Add(treeNode);
		AttachContextMenu(treeNode, 4);
		return treeNode;
	}

	private void AddAnalogAlarmNodes(TreeNode parent)
	{
		foreach (DBT_AALARM current in Project.GetAnalogAlarms())
		{
			AddAnalogAlarmNode(parent, current);
		}
	}

	/// <summary>
	/// The node's Tag holds the DBT_SCAN record itself, so HandleScanMenu and the scan panel edit
	/// that record rather than a lookup copy.
	/// </summary>
	private TreeNode AddScanNode(TreeNode parent, DBT_SCAN scan)
	{
		TreeNode treeNode = new TreeNode(string.Empty);
		treeNode.Name = StringLookup.fix(778217286) + scan.ucScanId.ToString();
		treeNode.ImageIndex = parent.ImageIndex;
		treeNode.SelectedImageIndex = parent.ImageIndex;
		treeNode.Tag = scan;
		parent.Nodes.Add(treeNode);
		AttachContextMenu(treeNode, 4);
		return treeNode;
	}

	/// <summary>
	/// The scan parent is found by key only after ScanSpecs have been added. If the model check
	/// skipped that spec, no scan nodes are created.
	/// </summary>
	private void AddScanNodes(TreeNode parent)
	{
		for (int i = 0; i < ScanSpecs.Length; i++)
		{
			NodeSpec spec = ScanSpecs[i];
			AddSpecNode(parent, spec);
		}
		TreeNode treeNode = FindNode(StringLookup.fix(778263882));
		if (treeNode != null)
		{
			foreach (DBT_SCAN current in Project.GetScans())
			{
				AddScanNode(treeNode, current);
			}
		}
	}

	private TreeNode AddRxGroupListNode(TreeNode parent, DBT_RX_GROUP_LIST groupList)
	{
		// Unlike the other list nodes, the caption is the list's name passed through
		// modelCatalog.StripInvalidChars, so the shown text can differ from strName.
		TreeNode treeNode = new TreeNode(modelCatalog.StripInvalidChars(groupList.strName));
		treeNode.Name = StringLookup.fix(778216950) + groupList.ucRglId.ToString();
		treeNode.ImageIndex = parent.ImageIndex;
		treeNode.SelectedImageIndex = parent.ImageIndex;
		treeNode.Tag = groupList;
		parent.Nodes.Add(treeNode);
		AttachContextMenu(treeNode, 4);
		return treeNode;
	}

	private void AddRxGroupListNodes(TreeNode parent)
	{
		foreach (DBT_RX_GROUP_LIST current in Project.GetRxGroupLists())
		{
			AddRxGroupListNode(parent, current);
		}
	}

	private void AddEncryptionNodes(TreeNode parent)
	{
		for (int i = 0; i < EncryptionSpecs.Length; i++)
		{
			NodeSpec spec = EncryptionSpecs[i];
			AddSpecNode(parent, spec);
		}
	}

	/// <summary>
	/// Whichever table is used, the encryption and receive-group parents are looked up afterwards
	/// by the same keys.
	/// </summary>
	private void AddFeatureNodes(TreeNode parent, bool isPdt)
	{
		if (isPdt)
		{
			for (int i = 0; i < PdtFeatureSpecs.Length; i++)
			{
				NodeSpec spec = PdtFeatureSpecs[i];
				AddSpecNode(parent, spec);
			}
		}
		else
		{
			for (int i = 0; i < FeatureSpecs.Length; i++)
			{
				NodeSpec spec = FeatureSpecs[i];
				AddSpecNode(parent, spec);
			}
		}
		TreeNode treeNode = FindNode(StringLookup.fix(778216748));
		if (treeNode != null)
		{
			AddEncryptionNodes(treeNode);
		}
		treeNode = FindNode(StringLookup.fix(778263851));
		if (treeNode != null)
		{
			AddRxGroupListNodes(treeNode);
		}
	}

	/// <summary>
	/// The Name prefix depends on ucChType: 0, 1 and 2 each get their own key, and any other type
	/// leaves the prefix empty. For example, type 1 with id 7 gives prefix + separator + "7", and
	/// GetNodeKey returns the type-1 prefix, which OnTreeAfterSelect sends to case 50. With an
	/// empty prefix, the key becomes the empty string, which maps to the status banner (case 0).
	/// </summary>
	private void AddChannelNode(TreeNode parent, DBT_CHANNEL channel)
	{
		string text = string.Empty;
		if (channel.ucChType == 0)
		{
			text = StringLookup.fix(778218354);
		}
		else
		{
			if (channel.ucChType == 1)
			{
				text = StringLookup.fix(778218125);
			}
			else
			{
				if (channel.ucChType == 2)
				{
					text = StringLookup.fix(778218413);
				}
			}
		}
		TreeNode treeNode = new TreeNode(channel.strChName);
		treeNode.Name = text + StringLookup.fix(778198394) + channel.usChId;
		// Channels always use image 22 rather than the parent's icon.
		treeNode.ImageIndex = 22;
		treeNode.SelectedImageIndex = 22;
		treeNode.Tag = channel;
		parent.Nodes.Add(treeNode);
		// MenuFlags 28 is 4 + 8 + 16, giving delete, copy and rename.
		AttachContextMenu(treeNode, 28);
	}

	private TreeNode AddZoneNode(TreeNode parent, DBT_ZONE zone)
	{
		TreeNode treeNode = new TreeNode(zone.strZoneName);
		treeNode.Name = StringLookup.fix(778264311) + zone.ucZoneId;
		treeNode.ImageIndex = parent.ImageIndex;
		treeNode.SelectedImageIndex = parent.ImageIndex;
		treeNode.Tag = zone;
		parent.Nodes.Add(treeNode);
		// MenuFlags 127 sets all seven bits, so zone nodes carry every item, including the sort
		// submenu that UpdateSortChecks later finds by its Tag.
		AttachContextMenu(treeNode, 127);
		return treeNode;
	}

	/// <summary>
	/// Zone nodes follow Project.GetZones() order and channel nodes follow each zone's LstChannel
	/// order. The sort commands reorder these lists and then call this method again to rebuild the
	/// nodes.
	/// </summary>
	private void AddZoneNodes(TreeNode parent)
	{
		foreach (DBT_ZONE current in Project.GetZones())
		{
			TreeNode zoneNode = AddZoneNode(parent, current);
			foreach (DBT_CHANNEL channel in current.LstChannel)
			{
				AddChannelNode(zoneNode, channel);
			}
		}
	}

	/// <summary>
	/// Each channel is added to both the tree and zone.LstChannel. Project.GetChannels() is not
	/// touched here. HandleZoneMenu calls UpdateZone afterwards.
	/// </summary>
	private void AddImportedChannels(TreeNode parent, IList<DBT_CHANNEL> channels, DBT_ZONE zone)
	{
		for (int i = 0; i < channels.Count; i++)
		{
			DBT_CHANNEL channel = channels[i];
			AddChannelNode(parent, channel);
			zone.LstChannel.Add(channel);
		}
		parent.ExpandAll();
	}

	/// <summary>
	/// Creates nodes only. The records are not added to Project.GetRxGroupLists() in this method.
	/// </summary>
	private void AddImportedRxGroupLists(TreeNode parent, IList<DBT_RX_GROUP_LIST> groupLists)
	{
		for (int i = 0; i < groupLists.Count; i++)
		{
			DBT_RX_GROUP_LIST groupList = groupLists[i];
			AddRxGroupListNode(parent, groupList);
		}
		parent.ExpandAll();
	}

	private void AddCsVoiceNodes(TreeNode parent)
	{
		for (int i = 0; i < CsVoiceSpecs.Length; i++)
		{
			NodeSpec spec = CsVoiceSpecs[i];
			AddSpecNode(parent, spec);
		}
	}

	private void AddButtonNodes(TreeNode parent)
	{
		for (int i = 0; i < ButtonSpecs.Length; i++)
		{
			NodeSpec spec = ButtonSpecs[i];
			AddSpecNode(parent, spec);
		}
	}

	private void AddCsAlarmNodes(TreeNode parent)
	{
		for (int i = 0; i < CsAlarmSpecs.Length; i++)
		{
			NodeSpec spec = CsAlarmSpecs[i];
			AddSpecNode(parent, spec);
		}
	}

	private void AddCsNetNodes(TreeNode parent)
	{
		for (int i = 0; i < CsNetSpecs.Length; i++)
		{
			NodeSpec spec = CsNetSpecs[i];
			AddSpecNode(parent, spec);
		}
	}

	private void AddCsScanNodes(TreeNode parent)
	{
		for (int i = 0; i < CsScanSpecs.Length; i++)
		{
			NodeSpec spec = CsScanSpecs[i];
			AddSpecNode(parent, spec);
		}
	}

	private void AddEncryptKeyNodes(TreeNode parent)
	{
		for (int i = 0; i < EncryptKeySpecs.Length; i++)
		{
			NodeSpec spec = EncryptKeySpecs[i];
			AddSpecNode(parent, spec);
		}
	}

	private void AddCallNodes(TreeNode parent)
	{
		for (int i = 0; i < CallSpecs.Length; i++)
		{
			NodeSpec spec = CallSpecs[i];
			AddSpecNode(parent, spec);
		}
		TreeNode treeNode = FindNode(StringLookup.fix(778209878));
		if (treeNode != null)
		{
			AddEncryptKeyNodes(treeNode);
		}
	}

	/// <summary>
	/// The caption is strGroupName taken as is, and MenuFlags 4 gives only delete.
	/// </summary>
	private TreeNode AddGroupNode(TreeNode parent, CS_DBT_GROUP group)
	{
		TreeNode treeNode = new TreeNode(group.strGroupName);
		treeNode.Name = StringLookup.fix(778209004) + group.ucGroupID.ToString();
		treeNode.ImageIndex = parent.ImageIndex;
		treeNode.SelectedImageIndex = parent.ImageIndex;
		treeNode.Tag = group;
		parent.Nodes.Add(treeNode);
		AttachContextMenu(treeNode, 4);
		return treeNode;
	}

	private void AddGroupNodes(TreeNode parent)
	{
		foreach (CS_DBT_GROUP current in Project.GetCsGroups())
		{
			AddGroupNode(parent, current);
		}
	}

	private void AddContactNodes(TreeNode parent)
	{
		for (int i = 0; i < ContactSpecs.Length; i++)
		{
			NodeSpec spec = ContactSpecs[i];
			AddSpecNode(parent, spec);
		}
		TreeNode treeNode = FindNode(StringLookup.fix(778263817));
		if (treeNode != null)
		{
			AddGroupNodes(treeNode);
		}
	}

	private void AddMessageNodes(TreeNode parent)
	{
		for (int i = 0; i < MessageSpecs.Length; i++)
		{
			NodeSpec spec = MessageSpecs[i];
			AddSpecNode(parent, spec);
		}
	}

	/// <summary>
	/// Clears and rebuilds the whole tree from Project. A root node titled with the model's
	/// ProductName holds three section nodes, each filled from its spec table. Only after all three
	/// sections exist do the FindNode lookups attach the list branches. If the model is missing,
	/// the tree is left empty.
	/// </summary>
	private void BuildTree()
	{
		treeView.Nodes.Clear();
		if (Project.GetRadioModel() == null)
		{
			return;
		}
		TreeNode treeNode = new TreeNode(Project.GetRadioModel().ProductName);
		treeNode.ImageIndex = 31;
		treeNode.SelectedImageIndex = 31;
		treeNode.Name = StringLookup.fix(778181702);
		treeView.Nodes.Add(treeNode);
		TreeNode treeNode2 = new TreeNode(ModelCatalog.LocalizedStrings[StringLookup.fix(778227184)]);
		treeNode2.Name = StringLookup.fix(778264293);
		treeNode2.ImageIndex = 37;
		treeNode2.SelectedImageIndex = 37;
		treeNode.Nodes.Add(treeNode2);
		NodeSpec[] systemSpecs;
		// Models with HasOptionFunction show the GPS node only when the optional-features flag is
		// set and never show Bluetooth. All other models show both.
		if (Project.GetRadioModel().HasOptionFunction)
		{
			systemSpecs = BuildSystemSpecs(Project.GetOptionalFeatures().GPSFunction, false);
		}
		else
		{
			systemSpecs = BuildSystemSpecs(true, true);
		}
		for (int i = 0; i < systemSpecs.Length; i++)
		{
			NodeSpec spec = systemSpecs[i];
			AddSpecNode(treeNode2, spec);
		}
		treeNode2 = new TreeNode(ModelCatalog.LocalizedStrings[StringLookup.fix(778202246)]);
		treeNode2.Name = StringLookup.fix(778264276);
		treeNode2.ImageIndex = 36;
		treeNode2.SelectedImageIndex = 36;
		treeNode.Nodes.Add(treeNode2);
		NodeSpec[] commonSpecs = BuildCommonSpecs(Project.GetRadioModel().IsPDT);
		for (int j = 0; j < commonSpecs.Length; j++)
		{
			NodeSpec spec = commonSpecs[j];
			AddSpecNode(treeNode2, spec);
		}
		treeNode2 = new TreeNode(ModelCatalog.LocalizedStrings[StringLookup.fix(778227183)]);
		treeNode2.Name = StringLookup.fix(778264263);
		treeNode2.ImageIndex = 35;
		treeNode2.SelectedImageIndex = 35;
		treeNode.Nodes.Add(treeNode2);
		for (int k = 0; k < CsSpecs.Length; k++)
		{
			NodeSpec spec = CsSpecs[k];
			AddSpecNode(treeNode2, spec);
		}
		// Each lookup returns null when AddSpecNode skipped that parent for the current model, and
		// the matching branch is then left out.
		TreeNode treeNode3 = FindNode(StringLookup.fix(778263716));
		if (treeNode3 != null)
		{
			AddVoiceNodes(treeNode3);
		}
		treeNode3 = FindNode(StringLookup.fix(778263700));
		if (treeNode3 != null)
		{
			AddDialNodes(treeNode3);
		}
		treeNode3 = FindNode(StringLookup.fix(778263650));
		if (treeNode3 != null)
		{
			AddAlarmListNodes(treeNode3);
		}
		treeNode3 = FindNode(StringLookup.fix(778263628));
		if (treeNode3 != null)
		{
			AddScanNodes(treeNode3);
		}
		treeNode3 = FindNode(StringLookup.fix(778263602));
		if (treeNode3 != null)
		{
			AddFeatureNodes(treeNode3, Project.GetRadioModel().IsPDT);
		}
		treeNode3 = FindNode(StringLookup.fix(778217192));
		if (treeNode3 != null)
		{
			AddZoneNodes(treeNode3);
		}
		treeNode3 = FindNode(StringLookup.fix(778263582));
		if (treeNode3 != null)
		{
			AddCsVoiceNodes(treeNode3);
		}
		treeNode3 = FindNode(StringLookup.fix(778263566));
		if (treeNode3 != null)
		{
			AddButtonNodes(treeNode3);
		}
		treeNode3 = FindNode(StringLookup.fix(778264050));
		if (treeNode3 != null)
		{
			AddCsAlarmNodes(treeNode3);
		}
		treeNode3 = FindNode(StringLookup.fix(778263995));
		if (treeNode3 != null)
		{
			AddCsNetNodes(treeNode3);
		}
		treeNode3 = FindNode(StringLookup.fix(778263976));
		if (treeNode3 != null)
		{
			AddCsScanNodes(treeNode3);
		}
		treeNode3 = FindNode(StringLookup.fix(778264033));
		if (treeNode3 != null)
		{
			AddCallNodes(treeNode3);
		}
		treeNode3 = FindNode(StringLookup.fix(778264010));
		if (treeNode3 != null)
		{
			AddContactNodes(treeNode3);
		}
		treeNode3 = FindNode(StringLookup.fix(778263966));
		if (treeNode3 != null)
		{
			AddMessageNodes(treeNode3);
		}
		// Only the root is expanded. The sections stay collapsed until the user opens them.
		treeNode.Expand();
	}

	/// <summary>
	/// Bits map to items in fixed order: 1 add, 2 import, 4 delete, 8 copy, 16 rename, 32 sort
	/// submenu, 64 paste. These are the roles the Handle* methods give each item text. For example,
	/// 28 yields delete, copy and rename. Items are identified later only by their localized Text,
	/// so the popup and click handlers compare against the same LocalizedStrings entries.
	/// </summary>
	private void AttachContextMenu(TreeNode node, byte menuFlags)
	{
		IList<string> list = new List<string>();
		if ((menuFlags & 1) != 0)
		{
			list.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)]);
		}
		if ((menuFlags & 2) != 0)
		{
			list.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)]);
		}
		if ((menuFlags & 4) != 0)
		{
			list.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)]);
		}
		if ((menuFlags & 8) != 0)
		{
			list.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264216)]);
		}
		if ((menuFlags & 16) != 0)
		{
			list.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264215)]);
		}
		if ((menuFlags & 32) != 0)
		{
			list.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264194)]);
		}
		if ((menuFlags & 64) != 0)
		{
			list.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264185)]);
		}
		// A fresh menu is built for each node, and its Popup handler re-evaluates every item's
		// Enabled state each time it opens.
		node.ContextMenu = new ContextMenu();
		node.ContextMenu.Popup += new EventHandler(OnContextMenuPopup);
		for (int i = 0; i < list.Count; i++)
		{
			MenuItem menuItem = new MenuItem(list[i]);
			// The sort item gets two sub-items, and the second starts checked. The Tag marker is
			// what UpdateSortChecks searches for when it moves the check after sorting.
			if (menuItem.Text == ModelCatalog.LocalizedStrings[StringLookup.fix(778264194)])
			{
				menuItem.MenuItems.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264180)]);
				menuItem.MenuItems.Add(ModelCatalog.LocalizedStrings[StringLookup.fix(778264163)]);
				menuItem.MenuItems[0].Click += new EventHandler(OnMenuItemClick);
				menuItem.MenuItems[1].Click += new EventHandler(OnMenuItemClick);
				menuItem.MenuItems[1].Checked = true;
				menuItem.Tag = StringLookup.fix(778264158);
			}
			node.ContextMenu.MenuItems.Add(menuItem);
			// Top-level items, including the sort parent, share OnMenuItemClick, which routes on
			// the selected node's key and the clicked text.
			menuItem.Click += new EventHandler(OnMenuItemClick);
		}
	}

	/// <summary>
	/// Only the add and import items are gated. Both are disabled once the list has reached its
	/// Limits maximum, and any other item text stays enabled.
	/// </summary>
	private bool CanAddAlarm(string command, bool digital)
	{
		bool result = true;
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)] || command == ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)])
		{
			if (digital)
			{
				if (Project.GetDigitalAlarms().Count >= Limits.MaxDigitalAlarmCount)
				{
					result = false;
				}
			}
			else
			{
				if (Project.GetAnalogAlarms().Count >= Limits.MaxAnalogAlarmCount)
				{
					result = false;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Keeps at least one alarm: delete is disabled when the list holds one entry or fewer.
	/// </summary>
	private bool CanDeleteAlarm(string command, bool digital)
	{
		bool result = true;
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
		{
			if (digital)
			{
				if (Project.GetDigitalAlarms().Count <= 1)
				{
					result = false;
				}
			}
			else
			{
				if (Project.GetAnalogAlarms().Count <= 1)
				{
					result = false;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Same rule as CanAddAlarm, applied to Project.GetScans() against Limits.MaxScanCount.
	/// </summary>
	private bool CanAddScan(string command)
	{
		bool result = true;
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)] || command == ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)])
		{
			if (Project.GetScans().Count >= Limits.MaxScanCount)
			{
				result = false;
			}
		}
		return result;
	}

	private bool CanDeleteScan(string command)
	{
		bool result = true;
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
		{
			if (Project.GetScans().Count <= 1)
			{
				result = false;
			}
		}
		return result;
	}

	/// <summary>
	/// Add and import are disabled once the receive group lists reach Limits.GroupCount, the same
	/// figure HandleRxGroupListsMenu subtracts from to size an import.
	/// </summary>
	private bool CanAddRxGroupList(string command)
	{
		bool result = true;
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)] || command == ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)])
		{
			if (Project.GetRxGroupLists().Count >= Limits.GroupCount)
			{
				result = false;
			}
		}
		return result;
	}

	private bool CanDeleteRxGroupList(string command)
	{
		bool result = true;
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
		{
			if (Project.GetRxGroupLists().Count <= 1)
			{
				result = false;
			}
		}
		return result;
	}

	/// <summary>
	/// Adding a zone also creates one channel (see HandleZoneListMenu), so add needs room under
	/// both the zone limit and the channel limit. Paste also requires that the session callback
	/// holds a copied zone.
	/// </summary>
	private bool CanEditZoneList(string command)
	{
		bool result = true;
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
		{
			if (Project.GetZones().Count >= Limits.MAX_ZONE || Project.GetChannels().Count >= Limits.MaxChannelCount)
			{
				result = false;
			}
		}
		else
		{
			if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264185)])
			{
				if (ModelCatalog.GetSessionState().GetCallback() != CallbackHandler.ZoneCopied || Project.GetZones().Count >= Limits.MAX_ZONE || Project.GetChannels().Count >= Limits.MaxChannelCount)
				{
					result = false;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Delete is refused for a zone referenced by a preset slot and for the last zone. Add and
	/// import stop at the channel limit or at 32 channels in this zone. Paste needs a copied
	/// channel. Copy is refused when the zone name is 15 characters or more, or when every channel
	/// has a name of 15 or more. For example, with three channels, two of which have 15-character
	/// names, copyableCount ends at 1 and copy stays enabled, matching the channels HandleZoneMenu
	/// keeps in the clone.
	/// </summary>
	private bool CanEditZone(string command, TreeNode node)
	{
		bool result = true;
		DBT_ZONE dBT_ZONE = (DBT_ZONE)node.Tag;
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
		{
			if (IsPresetZone(dBT_ZONE.ucZoneId) || Project.GetZones().Count <= 1)
			{
				result = false;
			}
		}
		else
		{
			if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)] || command == ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)])
			{
				int count = Project.GetChannels().Count;
				if (count >= Limits.MaxChannelCount || dBT_ZONE.LstChannel.Count >= 32)
				{
					result = false;
				}
			}
			else
			{
				if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264185)])
				{
					if (ModelCatalog.GetSessionState().GetCallback() != CallbackHandler.ChannelCopied || dBT_ZONE.LstChannel.Count >= 32 || Project.GetChannels().Count >= Limits.MaxChannelCount)
					{
						result = false;
					}
				}
				else
				{
					if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264216)])
					{
						if (dBT_ZONE.strZoneName.Length >= 15)
						{
							result = false;
						}
						int copyableCount = dBT_ZONE.LstChannel.Count;
						for (int i = 0; i < dBT_ZONE.LstChannel.Count; i++)
						{
							if (dBT_ZONE.LstChannel[i].strChName.Length >= 15)
							{
								copyableCount--;
							}
						}
						if (copyableCount < 1)
						{
							result = false;
						}
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// The parent node's Tag must be the channel's zone. Delete is refused while IsChannelInUse
	/// finds a reference, or when the channel is the last one in its zone. Copy is refused for
	/// names of 15 characters or more.
	/// </summary>
	private bool CanEditChannel(string command, TreeNode node)
	{
		bool result = true;
		DBT_CHANNEL dBT_CHANNEL = (DBT_CHANNEL)node.Tag;
		DBT_ZONE dBT_ZONE = (DBT_ZONE)node.Parent.Tag;
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
		{
			if (IsChannelInUse(dBT_CHANNEL.usChId) || dBT_ZONE.LstChannel.Count <= 1)
			{
				result = false;
			}
		}
		else
		{
			if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264216)] && dBT_CHANNEL.strChName.Length >= 15)
			{
				result = false;
			}
		}
		return result;
	}

	private bool CanAddGroup(string command)
	{
		bool result = true;
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
		{
			// Adding a group needs room under Limits.MaxGroupCount and the GroupTeam flag in the
			// general settings' Part4 to be set.
			if (Project.GetCsGroups().Count >= Limits.MaxGroupCount || !Project.GetCsGeneralSettings().Part4.GroupTeam)
			{
				result = false;
			}
		}
		return result;
	}

	private bool CanDeleteGroup(string command)
	{
		bool result = true;
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
		{
			if (Project.GetCsGroups().Count <= 1)
			{
				result = false;
			}
		}
		return result;
	}

	/// <summary>
	/// Decides each item's Enabled state just before the menu shows. It reads treeView.SelectedNode
	/// rather than the menu's owner; OnTreeNodeMouseClick selects the right-clicked node first so
	/// that the two coincide.
	/// </summary>
	private void OnContextMenuPopup(object sender, EventArgs args)
	{
		ContextMenu contextMenu = (ContextMenu)sender;
		TreeNode selectedNode = treeView.SelectedNode;
		string text = GetNodeKey(selectedNode.Name);
		for (int i = 0; i < contextMenu.MenuItems.Count; i++)
		{
			MenuItem menuItem = contextMenu.MenuItems[i];
			if (text != null)
			{
				// The key-to-case table is built once, on the first popup, and reused afterwards.
				// Keys not in the table leave the items' Enabled state unchanged.
				if (LookupCache.ContextMenuKeys == null)
				{
					LookupCache.ContextMenuKeys = new Dictionary<string, int>(16)
					{
						{ StringLookup.fix(778263951), 0 },
						{ StringLookup.fix(778216849), 1 },
						{ StringLookup.fix(778263913), 2 },
						{ StringLookup.fix(778218076), 3 },
						{ StringLookup.fix(778263882), 4 },
						{ StringLookup.fix(778217256), 5 },
						{ StringLookup.fix(778263851), 6 },
						{ StringLookup.fix(778216927), 7 },
						{ StringLookup.fix(778217192), 8 },
						{ StringLookup.fix(778215659), 9 },
						{ StringLookup.fix(778264149), 10 },
						{ StringLookup.fix(778218125), 11 },
						{ StringLookup.fix(778218354), 12 },
						{ StringLookup.fix(778218413), 13 },
						{ StringLookup.fix(778263817), 14 },
						{ StringLookup.fix(778208888), 15 }
					};
				}
				int caseNumber;
				if (LookupCache.ContextMenuKeys.TryGetValue(text, out caseNumber))
				{
					switch (caseNumber)
					{
					case 0:
						menuItem.Enabled = CanAddAlarm(menuItem.Text, true);
						break;
					case 1:
						menuItem.Enabled = CanDeleteAlarm(menuItem.Text, true);
						break;
					case 2:
						menuItem.Enabled = CanAddAlarm(menuItem.Text, false);
						break;
					case 3:
						menuItem.Enabled = CanDeleteAlarm(menuItem.Text, false);
						break;
					case 4:
						menuItem.Enabled = CanAddScan(menuItem.Text);
						break;
					case 5:
						menuItem.Enabled = CanDeleteScan(menuItem.Text);
						break;
					case 6:
						menuItem.Enabled = CanAddRxGroupList(menuItem.Text);
						break;
					case 7:
						menuItem.Enabled = CanDeleteRxGroupList(menuItem.Text);
						break;
					case 8:
						menuItem.Enabled = CanEditZoneList(menuItem.Text);
						break;
					case 9:
						menuItem.Enabled = CanEditZone(menuItem.Text, selectedNode);
						break;
					case 10:
					// The three channel-type keys and one more key share the same channel checks.
					case 11:
					case 12:
					case 13:
						menuItem.Enabled = CanEditChannel(menuItem.Text, selectedNode);
						break;
					case 14:
						menuItem.Enabled = CanAddGroup(menuItem.Text);
						break;
					case 15:
						menuItem.Enabled = CanDeleteGroup(menuItem.Text);
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Only the add item acts. The new alarm is added to the tree and to Project. Selecting
	/// LastNode, which is the new node, raises AfterSelect so its panel opens at once.
	/// </summary>
	private void HandleDigitalAlarmListMenu(TreeNode node, string command)
	{
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
		{
			DBT_DALARM dBT_DALARM = configBuilder.BuildDigitalAlarm(Project);
			AddDigitalAlarmNode(node, dBT_DALARM);
			Project.GetDigitalAlarms().Add(dBT_DALARM);
			treeView.SelectedNode = node.LastNode;
		}
	}

	private void HandleDigitalAlarmMenu(TreeNode node, string command, DBT_DALARM alarm)
	{
		DigitalAlarmHelper helper = new DigitalAlarmHelper();
		// The neighbour is taken before removal so selection moves to the next sibling, or else to
		// the previous one. CanDeleteAlarm keeps delete disabled for the last alarm, so a
		// neighbour normally exists.
		TreeNode treeNode = node.NextNode;
		if (treeNode == null)
		{
			treeNode = node.PrevNode;
		}
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
		{
			// The helper updates Project before the node is removed, so the list and the tree
			// change together.
			helper.Delete(alarm.ucDAlarmId, Project);
			treeView.Nodes.Remove(node);
			treeView.SelectedNode = treeNode;
		}
	}

	private void HandleAnalogAlarmListMenu(TreeNode node, string command)
	{
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
		{
			DBT_AALARM dBT_AALARM = configBuilder.BuildAnalogAlarm(Project);
			AddAnalogAlarmNode(node, dBT_AALARM);
			Project.GetAnalogAlarms().Add(dBT_AALARM);
			treeView.SelectedNode = node.LastNode;
		}
	}

	/// <summary>
	/// Deleting goes through allocator.RemoveAlarmReferences with the alarm id before the node is
	/// dropped, following the same neighbour-selection pattern as the digital case.
	/// </summary>
	private void HandleAnalogAlarmMenu(TreeNode node, string command, DBT_AALARM alarm)
	{
		AlarmNameAllocator allocator = new AlarmNameAllocator();
		TreeNode treeNode = node.NextNode;
		if (treeNode == null)
		{
			treeNode = node.PrevNode;
		}
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
		{
			allocator.RemoveAlarmReferences(alarm.ucAAlarmId, Project);
			treeView.Nodes.Remove(node);
			treeView.SelectedNode = treeNode;
		}
	}

	private void HandleScanListMenu(TreeNode node, string command)
	{
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
		{
			DBT_SCAN dBT_SCAN = configBuilder.BuildScanList(Project);
			AddScanNode(node, dBT_SCAN);
			Project.GetScans().Add(dBT_SCAN);
			treeView.SelectedNode = node.LastNode;
		}
	}

	/// <summary>
	/// Removes the scan from Project through ChannelScanManager.RemoveScan, then drops its node and
	/// selects a sibling.
	/// </summary>
	private void HandleScanMenu(TreeNode node, string command, DBT_SCAN scan)
	{
		ChannelScanManager scanManager = new ChannelScanManager();
		TreeNode treeNode = node.NextNode;
		if (treeNode == null)
		{
			treeNode = node.PrevNode;
		}
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
		{
			scanManager.RemoveScan(scan.ucScanId, Project);
			treeView.Nodes.Remove(node);
			treeView.SelectedNode = treeNode;
		}
	}

	private void HandleRxGroupListsMenu(TreeNode node, string command)
	{
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
		{
			DBT_RX_GROUP_LIST dBT_RX_GROUP_LIST = configBuilder.BuildRxGroupList(Project);
			AddRxGroupListNode(node, dBT_RX_GROUP_LIST);
			Project.GetRxGroupLists().Add(dBT_RX_GROUP_LIST);
			treeView.SelectedNode = node.LastNode;
			return;
		}
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)])
		{
			// The import dialog may bring in at most the room left under Limits.GroupCount. For
			// example, with a limit of 10 and 7 lists, it is offered 3.
			int importLimit = Limits.GroupCount - Project.GetRxGroupLists().Count;
			ContactImportForm importForm = new ContactImportForm(importLimit, Project, 0, RadioEnums.ImportMode.RxGroupList);
			if (importForm.ShowDialog() == DialogResult.OK)
			{
				// The dialog returns its results through ModelCatalog.RxGroupList, which is
				// cleared after use so the next import starts empty.
				if (ModelCatalog.RxGroupList.Count > 0)
				{
					AddImportedRxGroupLists(node, ModelCatalog.RxGroupList);
					ModelCatalog.RxGroupList.Clear();
					// Selecting the parent and then the node again raises AfterSelect, since
					// reselecting the node that is already selected would not, so the panel
					// reloads with the imported lists.
					treeView.SelectedNode = node.Parent;
					treeView.SelectedNode = node;
				}
			}
		}
	}

	private void HandleRxGroupListMenu(TreeNode node, string command, DBT_RX_GROUP_LIST groupList)
	{
		RxGroupHelper helper = new RxGroupHelper(10);
		TreeNode treeNode = node.NextNode;
		if (treeNode == null)
		{
			treeNode = node.PrevNode;
		}
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
		{
			helper.Delete(groupList.ucRglId, Project);
			treeView.Nodes.Remove(node);
			treeView.SelectedNode = treeNode;
		}
	}

	/// <summary>
	/// Add builds one channel and one zone holding it, then registers both in the tree and in
	/// Project. Paste clones the copied zone and every channel in it under fresh ids and names. The
	/// sort sub-items reorder Project's zone list and rebuild the children.
	/// </summary>
	private void HandleZoneListMenu(TreeNode node, string command)
	{
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
		{
			DBT_CHANNEL dBT_CHANNEL = configBuilder.BuildChannel(Project, 0);
			DBT_ZONE dBT_ZONE = configBuilder.BuildZone(Project);
			dBT_ZONE.LstChannel.Add(dBT_CHANNEL);
			TreeNode treeNode = AddZoneNode(node, dBT_ZONE);
			Project.GetZones().Add(dBT_ZONE);
			AddChannelNode(treeNode, dBT_CHANNEL);
			Project.GetChannels().Add(dBT_CHANNEL);
			treeView.SelectedNode = node.LastNode;
		}
		else
		{
			if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264185)])
			{
				// Paste does nothing unless the session state holds a zone put there by
				// HandleZoneMenu's copy.
				if (ModelCatalog.GetSessionState().GetCallback() != CallbackHandler.ZoneCopied)
				{
					return;
				}
				ZoneManager channelBuilder = new ZoneManager();
				DBT_ZONE dBT_ZONE2 = channelBuilder.CloneZone((DBT_ZONE)ModelCatalog.GetSessionState().GetState(), true);
				dBT_ZONE2.ucZoneId = channelBuilder.FindFreeZoneId(Project);
				// Tries the zone name plus a fixed separator text and 1, then 2, and so on,
				// keeping the first result that HasDuplicateZoneName does not reject. If every
				// number up to MAX_ZONE - 1 is taken, the cloned name is kept unchanged.
				for (int i = 1; i < Limits.MAX_ZONE; i++)
				{
					string text = dBT_ZONE2.strZoneName + StringLookup.fix(778264122) + i;
					if (!channelBuilder.HasDuplicateZoneName(text, dBT_ZONE2.ucZoneId, Project))
					{
						dBT_ZONE2.strZoneName = text;
						break;
					}
				}
				// The length check happens before any channel is copied, so aborting here leaves
				// Project unchanged.
				if (dBT_ZONE2.strZoneName.Length > 16)
				{
					RadioProgrammer.ShowWarning(this, ModelCatalog.LocalizedStrings[StringLookup.fix(778264114)]);
					return;
				}
				ChannelListBuilder channelFactory = new ChannelListBuilder();
				int count = dBT_ZONE2.LstChannel.Count;
				IList<DBT_CHANNEL> list = new List<DBT_CHANNEL>();
				for (int j = 0; j < count; j++)
				{
					// Once the project reaches Limits.MaxChannelCount, the remaining channels are
					// left out, so the pasted zone can hold fewer channels than the copied one.
					if (Project.GetChannels().Count >= Limits.MaxChannelCount)
					{
						break;
					}
					DBT_CHANNEL dBT_CHANNEL2 = channelFactory.CloneChannel(dBT_ZONE2.LstChannel[j]);
					// Each copy is added to Project.GetChannels() before the next
					// FindFreeChannelId call, so the next search already sees it.
					dBT_CHANNEL2.usChId = channelFactory.FindFreeChannelId(Project);
					for (int k = 1; k < Limits.MaxChannelCount; k++)
					{
						string channelName = dBT_CHANNEL2.strChName + StringLookup.fix(778264122) + k;
						if (!channelFactory.IsChannelNameTaken(channelName, dBT_CHANNEL2.usChId, Project))
						{
							// A suffixed name over 16 characters aborts the whole paste. Channels
							// already added to Project in this loop go again, and no zone node is
							// created.
							if (channelName.Length > 16)
							{
								RadioProgrammer.ShowWarning(this, ModelCatalog.LocalizedStrings[StringLookup.fix(778264105)]);
								foreach (DBT_CHANNEL copy in list)
								{
									Project.GetChannels().Remove(copy);
								}
								return;
							}
							dBT_CHANNEL2.strChName = channelName;
							Project.GetChannels().Add(dBT_CHANNEL2);
							list.Add(dBT_CHANNEL2);
							break;
						}
					}
				}
				// The zone's channel list is replaced by the copies actually made, and ucChNum is
				// set to match their count.
				dBT_ZONE2.LstChannel = list;
				dBT_ZONE2.ucChNum = (byte)list.Count;
				Project.GetZones().Add(dBT_ZONE2);
				TreeNode treeNode = AddZoneNode(node, dBT_ZONE2);
				count = dBT_ZONE2.LstChannel.Count;
				for (int l = 0; l < count; l++)
				{
					AddChannelNode(treeNode, dBT_ZONE2.LstChannel[l]);
				}
				treeView.SelectedNode = node.LastNode;
			}
		}
		// The sort sub-items are checked after the add and paste branches. Sorting by name uses
		// the default string ordering of OrderBy on strZoneName, and sorting by id orders by
		// ucZoneId. Both rebuild the zone nodes from scratch.
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264180)])
		{
			Project.SetZones(Project.GetZones().OrderBy<DBT_ZONE, string>(ZoneNameKey).ToList());
			node.Nodes.Clear();
			AddZoneNodes(node);
			UpdateSortChecks(node, true);
		}
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264163)])
		{
			Project.SetZones(Project.GetZones().OrderBy<DBT_ZONE, byte>(ZoneIdKey).ToList());
			node.Nodes.Clear();
			AddZoneNodes(node);
			UpdateSortChecks(node, false);
		}
	}

	/// <summary>
	/// Finds the sort item by its Tag marker and checks exactly one of its two sub-items. A node
	/// without that item is left unchanged.
	/// </summary>
	private void UpdateSortChecks(TreeNode node, bool byName)
	{
		MenuItem menuItem = null;
		for (int i = 0; i < node.ContextMenu.MenuItems.Count; i++)
		{
			MenuItem menuItem2 = node.ContextMenu.MenuItems[i];
			if (object.Equals(menuItem2.Tag, StringLookup.fix(778264158)))
			{
				menuItem = menuItem2;
			}
		}
		if (menuItem != null)
		{
			menuItem.MenuItems[0].Checked = byName;
			menuItem.MenuItems[1].Checked = !byName;
		}
	}

	/// <summary>
	/// Orders zone nodes by ucZoneId. The casts require both Tags to be DBT_ZONE.
	/// </summary>
	public int CompareZoneNodes(TreeNode first, TreeNode second)
	{
		DBT_ZONE dBT_ZONE = (DBT_ZONE)first.Tag;
		DBT_ZONE dBT_ZONE2 = (DBT_ZONE)second.Tag;
		return dBT_ZONE.ucZoneId.CompareTo(dBT_ZONE2.ucZoneId);
	}

	private static string ZoneNameKey(DBT_ZONE zone)
	{
		return zone.strZoneName;
	}

	private static byte ZoneIdKey(DBT_ZONE zone)
	{
		return zone.ucZoneId;
	}

	private static string ChannelNameKey(DBT_CHANNEL channel)
	{
		return channel.strChName;
	}

	/// <summary>
	/// Natural text comparison: runs of digits are compared as numbers and other characters by code
	/// value. For example, "CH2" against "CH10" compares 2 with 10 and returns -1, where plain
	/// ordinal order would put "CH10" first. A null Text throws ArgumentException, and a digit run
	/// too large for long makes long.Parse throw.
	/// </summary>
	public int CompareNodeText(TreeNode first, TreeNode second)
	{
		if (first.Text == null || second.Text == null)
		{
			throw new ArgumentException(StringLookup.fix(778264100));
		}
		string text = first.Text;
		string secondText = second.Text;
		char[] firstChars = text.ToCharArray();
		char[] secondChars = secondText.ToCharArray();
		int firstIndex = 0;
		int secondIndex = 0;
		while (firstIndex < firstChars.Length && secondIndex < secondChars.Length)
		{
			if (char.IsDigit(firstChars[firstIndex]) && char.IsDigit(secondChars[secondIndex]))
			{
				string firstDigits = string.Empty;
				string secondDigits = string.Empty;
				while (firstIndex < firstChars.Length && char.IsDigit(firstChars[firstIndex]))
				{
					firstDigits += firstChars[firstIndex];
					firstIndex++;
				}
				while (secondIndex < secondChars.Length && char.IsDigit(secondChars[secondIndex]))
				{
					secondDigits += secondChars[secondIndex];
					secondIndex++;
				}
				// Equal numbers move on without a decision. "A01" against "A1" runs through to the
				// end and is then decided by total length, 3 against 2, giving 1.
				if (long.Parse(firstDigits) > long.Parse(secondDigits))
				{
					return 1;
				}
				if (long.Parse(firstDigits) < long.Parse(secondDigits))
				{
					return -1;
				}
			}
			else
			{
				if (firstChars[firstIndex] > secondChars[secondIndex])
				{
					return 1;
				}
				if (firstChars[firstIndex] < secondChars[secondIndex])
				{
					return -1;
				}
				firstIndex++;
				secondIndex++;
			}
		}
		// Reached only when every compared position was equal. The shorter text sorts first.
		if (firstChars.Length == secondChars.Length)
		{
			return 0;
		}
		if (firstChars.Length < secondChars.Length)
		{
			return -1;
		}
		return 1;
	}

	/// <summary>
	/// Handles every zone-node command: sort, delete, add, import, paste, rename and copy. Each
	/// branch updates the zone record, Project and the node's children together, and most return
	/// once done.
	/// </summary>
	private void HandleZoneMenu(TreeNode node, string command, DBT_ZONE zone)
	{
		ZoneManager channelBuilder = new ZoneManager();
		TreeNode treeNode = node.NextNode;
		if (treeNode == null)
		{
			treeNode = node.PrevNode;
		}
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264180)])
		{
			// Sorting by name reorders the zone's own LstChannel, so the new order is kept in the
			// record and not just in the tree.
			zone.LstChannel = zone.LstChannel.OrderBy<DBT_CHANNEL, string>(ChannelNameKey).ToList();
			node.Nodes.Clear();
			foreach (DBT_CHANNEL current in zone.LstChannel)
			{
				AddChannelNode(node, current);
			}
			UpdateSortChecks(node, true);
		}
		// Rebuilds the channel nodes from LstChannel in its current order and moves the check to
		// the second sub-item.
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264163)])
		{
			node.Nodes.Clear();
			foreach (DBT_CHANNEL current2 in zone.LstChannel)
			{
				AddChannelNode(node, current2);
			}
			UpdateSortChecks(node, false);
		}
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
		{
			channelBuilder.DeleteZone(zone.ucZoneId, Project);
			treeView.Nodes.Remove(node);
			treeView.SelectedNode = treeNode;
			return;
		}
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
		{
			DBT_CHANNEL dBT_CHANNEL = configBuilder.BuildChannel(Project, 0);
			zone.LstChannel.Add(dBT_CHANNEL);
			AddChannelNode(node, dBT_CHANNEL);
			Project.GetChannels().Add(dBT_CHANNEL);
			node.Tag = zone;
			treeView.SelectedNode = node.LastNode;
			return;
		}
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778200394)])
		{
			// The import is capped by the project-wide room and by a room of 24 in this zone,
			// whichever is smaller. For example, 10 free project-wide and 20 channels already in
			// the zone give min(10, 4) = 4.
			int importLimit = Limits.MaxChannelCount - Project.GetChannels().Count;
			int zoneRoom = 24 - zone.LstChannel.Count;
			if (importLimit > zoneRoom)
			{
				importLimit = zoneRoom;
			}
			ContactImportForm importForm = new ContactImportForm(importLimit, Project, 0, RadioEnums.ImportMode.Channel);
			if (importForm.ShowDialog() == DialogResult.OK && ModelCatalog.ChannelList.Count > 0)
			{
				AddImportedChannels(node, ModelCatalog.ChannelList, zone);
				// ModelCatalog.ChannelList is the dialog's hand-off list. It is cleared so the
				// next import starts empty, and UpdateZone then writes the enlarged zone back
				// through ZoneManager.
				ModelCatalog.ChannelList.Clear();
				channelBuilder.UpdateZone(zone, Project);
				node.Tag = zone;
				treeView.SelectedNode = node.Parent;
				treeView.SelectedNode = node;
				return;
			}
		}
		else
		{
			if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264185)])
			{
				if (ModelCatalog.GetSessionState().GetCallback() != CallbackHandler.ChannelCopied)
				{
					return;
				}
				ChannelListBuilder channelFactory = new ChannelListBuilder();
				// The copied channel is cloned again, so pasting several times gives independent
				// records, each with its own free id and a numbered name.
				DBT_CHANNEL dBT_CHANNEL2 = channelFactory.CloneChannel((DBT_CHANNEL)ModelCatalog.GetSessionState().GetState());
				dBT_CHANNEL2.usChId = channelFactory.FindFreeChannelId(Project);
				for (int i = 1; i < Limits.MaxChannelCount; i++)
				{
					string text = dBT_CHANNEL2.strChName + StringLookup.fix(778264122) + i;
					if (!channelFactory.IsChannelNameTaken(text, dBT_CHANNEL2.usChId, Project))
					{
						dBT_CHANNEL2.strChName = text;
						break;
					}
				}
				// A name longer than 16 after numbering aborts before the channel is added
				// anywhere.
				if (dBT_CHANNEL2.strChName.Length > 16)
				{
					RadioProgrammer.ShowWarning(this, ModelCatalog.LocalizedStrings[StringLookup.fix(778264105)]);
					return;
				}
				zone.LstChannel.Add(dBT_CHANNEL2);
				AddChannelNode(node, dBT_CHANNEL2);
				Project.GetChannels().Add(dBT_CHANNEL2);
				node.Tag = zone;
				treeView.SelectedNode = node.Parent;
				treeView.SelectedNode = node;
				return;
			}
			if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264215)])
			{
				// Rename only opens the editor here. OnTreeAfterLabelEdit validates and applies
				// the new text, then switches LabelEdit off again.
				treeView.LabelEdit = true;
				if (!treeView.SelectedNode.IsEditing)
				{
					treeView.SelectedNode.BeginEdit();
					return;
				}
			}
			else
			{
				if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264216)])
				{
					ZoneManager channelBuilder2 = new ZoneManager();
					// Copy stores a clone that leaves out channels whose names are 15 characters
					// or more. If none remain, it warns and stores nothing, so an earlier copy
					// stays in the session state.
					DBT_ZONE dBT_ZONE = channelBuilder2.CloneZone(zone, true);
					for (int j = 0; j < zone.LstChannel.Count; j++)
					{
						if (zone.LstChannel[j].strChName.Length >= 15)
						{
							dBT_ZONE.LstChannel.Remove(zone.LstChannel[j]);
						}
					}
					if (dBT_ZONE.LstChannel.Count < 1)
					{
						RadioProgrammer.ShowWarning(this, StringLookup.fix(778264071));
						return;
					}
					ModelCatalog.GetSessionState().SetCallback(CallbackHandler.ZoneCopied, dBT_ZONE);
				}
			}
		}
	}

	/// <summary>
	/// Handles delete, rename and copy for one channel. The parent node's Tag must be the channel's
	/// zone.
	/// </summary>
	private void HandleChannelMenu(TreeNode node, string command, DBT_CHANNEL channel)
	{
		TreeNode treeNode = node.NextNode;
		if (treeNode == null)
		{
			treeNode = node.PrevNode;
		}
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
		{
			// The channel's references are removed before it leaves the zone list, and the zone
			// data is refreshed through UpdateZone afterwards.
			channelListBuilder.RemoveChannelFromRadio(node.Parent, channel.usChId, Project, true);
			ZoneManager channelBuilder = new ZoneManager();
			DBT_ZONE dBT_ZONE = (DBT_ZONE)node.Parent.Tag;
			dBT_ZONE.LstChannel.Remove(channel);
			channelBuilder.UpdateZone(dBT_ZONE, Project);
			node.Parent.Tag = dBT_ZONE;
			treeView.Nodes.Remove(node);
			treeView.SelectedNode = treeNode;
			return;
		}
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264215)])
		{
			treeView.LabelEdit = true;
			if (!treeView.SelectedNode.IsEditing)
			{
				treeView.SelectedNode.BeginEdit();
				return;
			}
		}
		else
		{
			if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264216)])
			{
				ChannelListBuilder channelFactory = new ChannelListBuilder();
				DBT_CHANNEL dBT_CHANNEL = channelFactory.CloneChannel(channel);
				// Stores a clone, so later edits to the original do not change what is pasted.
				ModelCatalog.GetSessionState().SetCallback(CallbackHandler.ChannelCopied, dBT_CHANNEL);
			}
		}
	}

	private void HandleGroupListMenu(TreeNode node, string command)
	{
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264246)])
		{
			// Builds a group through configBuilder, adds it to the tree and Project, and selects
			// the new node so its panel opens.
			CS_DBT_GROUP cS_DBT_GROUP = configBuilder.BuildCsGroup(Project);
			AddGroupNode(node, cS_DBT_GROUP);
			Project.GetCsGroups().Add(cS_DBT_GROUP);
			treeView.SelectedNode = node.LastNode;
		}
	}

	/// <summary>
	/// GroupManager.RemoveGroup updates Project before the node is removed. CanDeleteGroup keeps
	/// the last group from being deleted.
	/// </summary>
	private void HandleGroupMenu(TreeNode node, string command, CS_DBT_GROUP group)
	{
		GroupManager groupRemover = new GroupManager();
		TreeNode treeNode = node.NextNode;
		if (treeNode == null)
		{
			treeNode = node.PrevNode;
		}
		if (command == ModelCatalog.LocalizedStrings[StringLookup.fix(778264237)])
		{
			groupRemover.RemoveGroup(group.ucGroupID, Project);
			treeView.Nodes.Remove(node);
			treeView.SelectedNode = treeNode;
		}
	}

	/// <summary>
	/// Routes a clicked item to the handler for the selected node's key, passing the item text as
	/// the command. Cases that act on a single record cast Tag to the type the matching Add*Node
	/// method stored.
	/// </summary>
	private void OnMenuItemClick(object sender, EventArgs args)
	{
		MenuItem menuItem = (MenuItem)sender;
		TreeNode selectedNode = treeView.SelectedNode;
		string text = GetNodeKey(selectedNode.Name);
		if (text != null)
		{
			// Built once, on the first click, and reused afterwards. A key missing from the table
			// makes the click do nothing.
			if (LookupCache.MenuItemKeys == null)
			{
				LookupCache.MenuItemKeys = new Dictionary<string, int>(15)
				{
					{ StringLookup.fix(778263951), 0 },
					{ StringLookup.fix(778216849), 1 },
					{ StringLookup.fix(778263913), 2 },
					{ StringLookup.fix(778218076), 3 },
					{ StringLookup.fix(778263882), 4 },
					{ StringLookup.fix(778217256), 5 },
					{ StringLookup.fix(778263851), 6 },
					{ StringLookup.fix(778216927), 7 },
					{ StringLookup.fix(778217192), 8 },
					{ StringLookup.fix(778215659), 9 },
					{ StringLookup.fix(778218354), 10 },
					{ StringLookup.fix(778218125), 11 },
					{ StringLookup.fix(778218413), 12 },
					{ StringLookup.fix(778263817), 13 },
					{ StringLookup.fix(778208888), 14 }
				};
			}
			int caseNumber;
			if (LookupCache.MenuItemKeys.TryGetValue(text, out caseNumber))
			{
				switch (caseNumber)
				{
				case 0:
					HandleDigitalAlarmListMenu(selectedNode, menuItem.Text);
					break;
				case 1:
					HandleDigitalAlarmMenu(selectedNode, menuItem.Text, (DBT_DALARM)selectedNode.Tag);
					break;
				case 2:
					HandleAnalogAlarmListMenu(selectedNode, menuItem.Text);
					break;
				case 3:
					HandleAnalogAlarmMenu(selectedNode, menuItem.Text, (DBT_AALARM)selectedNode.Tag);
					break;
				case 4:
					HandleScanListMenu(selectedNode, menuItem.Text);
					break;
				case 5:
					HandleScanMenu(selectedNode, menuItem.Text, (DBT_SCAN)selectedNode.Tag);
					break;
				case 6:
					HandleRxGroupListsMenu(selectedNode, menuItem.Text);
					break;
				case 7:
					HandleRxGroupListMenu(selectedNode, menuItem.Text, (DBT_RX_GROUP_LIST)selectedNode.Tag);
					break;
				case 8:
					HandleZoneListMenu(selectedNode, menuItem.Text);
					break;
				case 9:
					HandleZoneMenu(selectedNode, menuItem.Text, (DBT_ZONE)selectedNode.Tag);
					break;
				case 10:
				case 11:
				case 12:
					HandleChannelMenu(selectedNode, menuItem.Text, (DBT_CHANNEL)selectedNode.Tag);
					break;
				case 13:
					HandleGroupListMenu(selectedNode, menuItem.Text);
					break;
				case 14:
					HandleGroupMenu(selectedNode, menuItem.Text, (CS_DBT_GROUP)selectedNode.Tag);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Checks whether a channel is referenced anywhere that would break if it were deleted. A
	/// preset slot counts only when its zone is not 255, and the else-if chain stops at the first
	/// matching slot. Scans are then searched, and each scan's array ends at the first 65535.
	/// Finally, any digital alarm whose revert channel is this id counts as a reference.
	/// </summary>
	private bool IsChannelInUse(ushort channelId)
	{
		bool result = false;
		if (Project.GetGeneralSettings().ucPresetZone1 != 255 && Project.GetGeneralSettings().ucPresetChannel1 == channelId)
		{
			result = true;
		}
		else
		{
			if (Project.GetGeneralSettings().ucPresetZone2 != 255 && Project.GetGeneralSettings().ucPresetChannel2 == channelId)
			{
				result = true;
			}
			else
			{
				if (Project.GetGeneralSettings().ucPresetZone3 != 255 && Project.GetGeneralSettings().ucPresetChannel3 == channelId)
				{
					result = true;
				}
				else
				{
					if (Project.GetGeneralSettings().ucPresetZone4 != 255 && Project.GetGeneralSettings().ucPresetChannel4 == channelId)
					{
						result = true;
					}
				}
			}
		}
		foreach (DBT_SCAN current in Project.GetScans())
		{
			ushort[] usnChArray = current.usnChArray;
			for (int i = 0; i < usnChArray.Length; i++)
			{
				ushort scanChannelId = usnChArray[i];
				if (scanChannelId == 65535)
				{
					break;
				}
				if (scanChannelId == channelId)
				{
					return true;
				}
			}
		}
		foreach (DBT_DALARM current2 in Project.GetDigitalAlarms())
		{
			if (current2.usRevertChId == channelId)
			{
				return true;
			}
		}
		return result;
	}

	/// <summary>
	/// Returns true when the zone id equals any of the four preset zones. Unlike IsChannelInUse, it
	/// does not check for 255.
	/// </summary>
	private bool IsPresetZone(byte zoneId)
	{
		bool result = false;
		if (Project.GetGeneralSettings().ucPresetZone1 == zoneId)
		{
			result = true;
		}
		else
		{
			if (Project.GetGeneralSettings().ucPresetZone2 == zoneId)
			{
				result = true;
			}
			else
			{
				if (Project.GetGeneralSettings().ucPresetZone3 == zoneId)
				{
					result = true;
				}
				else
				{
					if (Project.GetGeneralSettings().ucPresetZone4 == zoneId)
					{
						result = true;
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// A right click does not normally change the selection in a TreeView. Selecting the node here
	/// lets the popup and click handlers, which read SelectedNode, act on the node that was
	/// clicked.
	/// </summary>
	private void OnTreeNodeMouseClick(object sender, TreeNodeMouseClickEventArgs args)
	{
		if (args.Button == MouseButtons.Right)
		{
			TreeView clickedTree;
			if ((clickedTree = (sender as TreeView)) != null)
			{
				clickedTree.SelectedNode = args.Node;
			}
		}
	}

	/// <summary>
	/// Shows the editor for the selected node. An existing panel for the node's key is reused: it
	/// is shown and refreshed, while the others are hidden. On the first visit a panel is created,
	/// docked into Panel2 and registered through ShowPanel. Cases with no else branch leave an
	/// existing panel as it was.
	/// </summary>
	private void OnTreeAfterSelect(object sender, TreeViewEventArgs args)
	{
		if (args.Node == null)
		{
			return;
		}
		// FindPanel matches on the key, so every node sharing a key, such as all scans, shares one
		// panel that each case reloads with the selected record.
		Control control = FindPanel(args.Node);
		if (control != null)
		{
			control.Show();
			ShowPanel(args.Node.Name.ToString());
		}
		string text;
		if ((text = GetNodeKey(args.Node.Name)) != null)
		{
			// The first 22 keys match the set in IsStatusBannerNode, and all of them go to the
			// shared status banner.
			if (LookupCache.SelectedNodeKeys == null)
			{
				LookupCache.SelectedNodeKeys = new Dictionary<string, int>(74)
				{
					{ string.Empty, 0 },
					{ StringLookup.fix(778264293), 1 },
					{ StringLookup.fix(778264276), 2 },
					{ StringLookup.fix(778264263), 3 },
					{ StringLookup.fix(778263716), 4 },
					{ StringLookup.fix(778263700), 5 },
					{ StringLookup.fix(778263650), 6 },
					{ StringLookup.fix(778263628), 7 },
					{ StringLookup.fix(778263602), 8 },
					{ StringLookup.fix(778263951), 9 },
					{ StringLookup.fix(778263913), 10 },
					{ StringLookup.fix(778263882), 11 },
					{ StringLookup.fix(778263851), 12 },
					{ StringLookup.fix(778263582), 13 },
					{ StringLookup.fix(778263566), 14 },
					{ StringLookup.fix(778264050), 15 },
					{ StringLookup.fix(778263995), 16 },
					{ StringLookup.fix(778263976), 17 },
					{ StringLookup.fix(778264033), 18 },
					{ StringLookup.fix(778264010), 19 },
					{ StringLookup.fix(778263817), 20 },
					{ StringLookup.fix(778263966), 21 },
					{ StringLookup.fix(778181702), 22 },
					{ StringLookup.fix(778215694), 23 },
					{ StringLookup.fix(778216406), 24 },
					{ StringLookup.fix(778216375), 25 },
					{ StringLookup.fix(778216385), 26 },
					{ StringLookup.fix(778215618), 27 },
					{ StringLookup.fix(778215564), 28 },
					{ StringLookup.fix(778215640), 29 },
					{ StringLookup.fix(778217209), 30 },
					{ StringLookup.fix(778217221), 31 },
					{ StringLookup.fix(778217993), 32 },
					{ StringLookup.fix(778217323), 33 },
					{ StringLookup.fix(778217367), 34 },
					{ StringLookup.fix(778217245), 35 },
					{ StringLookup.fix(778216572), 36 },
					{ StringLookup.fix(778216748), 37 },
					{ StringLookup.fix(778216772), 38 },
					{ StringLookup.fix(778216823), 39 },
					{ StringLookup.fix(778216796), 40 },
					{ StringLookup.fix(778216458), 41 },
					{ StringLookup.fix(778217311), 42 },
					{ StringLookup.fix(778216849), 43 },
					{ StringLookup.fix(778218076), 44 },
					{ StringLookup.fix(778216927), 45 },
					{ StringLookup.fix(778217256), 46 },
					{ StringLookup.fix(778217192), 47 },
					{ StringLookup.fix(778215659), 48 },
					{ StringLookup.fix(778218354), 49 },
					{ StringLookup.fix(778218125), 50 },
					{ StringLookup.fix(778218413), 51 },
					{ StringLookup.fix(778218176), 52 },
					{ StringLookup.fix(778209342), 53 },
					{ StringLookup.fix(778223518), 54 },
					{ StringLookup.fix(778223285), 55 },
					{ StringLookup.fix(778219404), 56 },
					{ StringLookup.fix(778207386), 57 },
					{ StringLookup.fix(778219712), 58 },
					{ StringLookup.fix(778208426), 59 },
					{ StringLookup.fix(778208292), 60 },
					{ StringLookup.fix(778210307), 61 },
					{ StringLookup.fix(778211510), 62 },
					{ StringLookup.fix(778209878), 63 },
					{ StringLookup.fix(778209902), 64 },
					{ StringLookup.fix(778210045), 65 },
					{ StringLookup.fix(778209926), 66 },
					{ StringLookup.fix(778219605), 67 },
					{ StringLookup.fix(778208545), 68 },
					{ StringLookup.fix(778208785), 69 },
					{ StringLookup.fix(778219566), 70 },
					{ StringLookup.fix(778220211), 71 },
					{ StringLookup.fix(778209661), 72 },
					{ StringLookup.fix(778208888), 73 }
				};
			}
			int caseNumber;
			if (LookupCache.SelectedNodeKeys.TryGetValue(text, out caseNumber))
			{
				switch (caseNumber)
				{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
				case 15:
				case 16:
				case 17:
				case 18:
				case 19:
				case 20:
				case 21:
					// Section and list nodes share one StatusBanner. Its fixed Name is what
					// FindPanel and ShowPanel recognise, and the banner just shows the node's
					// text.
					if (control == null)
					{
						StatusBanner banner = new StatusBanner();
						banner.Name = StringLookup.fix(778264536);
						splitContainer.Panel2.Controls.Add(banner);
						banner.Dock = DockStyle.Fill;
						banner.SetMessage(args.Node.Text);
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((StatusBanner)control).SetMessage(args.Node.Text);
					}
					break;
				case 22:
					if (control == null)
					{
						DeviceInfoPanel2 deviceInfoPanel = new DeviceInfoPanel2();
						splitContainer.Panel2.Controls.Add(deviceInfoPanel);
						deviceInfoPanel.Dock = DockStyle.Fill;
						deviceInfoPanel.ShowDeviceInfo(Project);
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((DeviceInfoPanel2)control).ShowDeviceInfo(Project);
					}
					break;
				case 23:
					if (control == null)
					{
						ClusterGeneralSettingsPanel hcPanel = new ClusterGeneralSettingsPanel();
						splitContainer.Panel2.Controls.Add(hcPanel);
						hcPanel.Dock = DockStyle.Fill;
						hcPanel.LoadSettings(Project);
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterGeneralSettingsPanel)control).LoadSettings(Project);
					}
					break;
				case 24:
					if (control == null)
					{
						ClusterUiPromptPanel uiPromptPanel = new ClusterUiPromptPanel(Project.GetUiPrompts(), Project.GetRadioModel());
						splitContainer.Panel2.Controls.Add(uiPromptPanel);
						uiPromptPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					break;
				case 25:
					if (control == null)
					{
						ClusterWorkAlonePanel workAlonePanel = new ClusterWorkAlonePanel(Project.GetWorkAlone());
						splitContainer.Panel2.Controls.Add(workAlonePanel);
						workAlonePanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterWorkAlonePanel)control).LoadWorkAlone(Project.GetWorkAlone());
					}
					break;
				case 26:
					if (control == null)
					{
						ClusterUpendPanel upendPanel = new ClusterUpendPanel(Project.GetUpend());
						splitContainer.Panel2.Controls.Add(upendPanel);
						upendPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterUpendPanel)control).LoadUpend(Project.GetUpend());
					}
					break;
				case 27:
					if (control == null)
					{
						ClusterGpioPanel gpioPanel = new ClusterGpioPanel(Project.GetGpioSettings());
						splitContainer.Panel2.Controls.Add(gpioPanel);
						gpioPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterGpioPanel)control).LoadGpio(Project.GetGpioSettings());
					}
					break;
				case 28:
					if (control == null)
					{
						GpsSettingsControl gpsControl = new GpsSettingsControl(Project.GetGpsSettings(), Project.GetRadioModel(), Project.GetProductInfo());
						splitContainer.Panel2.Controls.Add(gpsControl);
						gpsControl.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((GpsSettingsControl)control).LoadGpsData(Project.GetGpsSettings());
					}
					break;
				case 29:
					if (control == null)
					{
						ClusterBluetoothPanel bluetoothPanel = new ClusterBluetoothPanel(Project.GetBluetoothSettings());
						splitContainer.Panel2.Controls.Add(bluetoothPanel);
						bluetoothPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterBluetoothPanel)control).LoadBluetooth(Project.GetBluetoothSettings());
					}
					break;
				case 30:
					if (control == null)
					{
						SecondaryGeneralSettingsPanel mxPanel = new SecondaryGeneralSettingsPanel(this);
						splitContainer.Panel2.Controls.Add(mxPanel);
						mxPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((SecondaryGeneralSettingsPanel)control).LoadSettings();
					}
					break;
				case 31:
					if (control == null)
					{
						ClusterVoicePanel voicePanel = new ClusterVoicePanel(Project.GetCsVoiceSecondary(), Project.GetRadioModel());
						splitContainer.Panel2.Controls.Add(voicePanel);
						voicePanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					break;
				case 32:
					if (control == null)
					{
						ClusterButtonPanel ePanel = new ClusterButtonPanel();
						splitContainer.Panel2.Controls.Add(ePanel);
						ePanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					break;
				case 33:
					if (control == null)
					{
						OneTouchDialControl oneTouchDial = new OneTouchDialControl(Project);
						splitContainer.Panel2.Controls.Add(oneTouchDial);
						oneTouchDial.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((OneTouchDialControl)control).LoadSettings(Project);
					}
					break;
				case 34:
					if (control == null)
					{
						MenuSettingsPanel menuPanel = new MenuSettingsPanel(Project, Project.GetMenuSettings(), Project.GetRadioModel());
						splitContainer.Panel2.Controls.Add(menuPanel);
						menuPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((MenuSettingsPanel)control).LoadMenu(Project.GetMenuSettings());
					}
					break;
				case 35:
					if (control == null)
					{
						ClusterScanBasicPanel scanBasicPanel = new ClusterScanBasicPanel(Project.GetScanBasic());
						splitContainer.Panel2.Controls.Add(scanBasicPanel);
						scanBasicPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					break;
				case 36:
					if (control == null)
					{
						ClusterDmrBasicPanel fiPanel = new ClusterDmrBasicPanel(this);
						splitContainer.Panel2.Controls.Add(fiPanel);
						fiPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					break;
				case 37:
					if (control == null)
					{
						ClusterDmrEncryptSwitchPanel lhPanel = new ClusterDmrEncryptSwitchPanel();
						splitContainer.Panel2.Controls.Add(lhPanel);
						lhPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name);
					}
					break;
				case 38:
					if (control == null)
					{
						EncryptKeyPanel encryptKeyPanel = new EncryptKeyPanel();
						splitContainer.Panel2.Controls.Add(encryptKeyPanel);
						encryptKeyPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name);
					}
					break;
				case 39:
					if (control == null)
					{
						EncryptKeyEditor encryptKeyEditor = new EncryptKeyEditor();
						splitContainer.Panel2.Controls.Add(encryptKeyEditor);
						encryptKeyEditor.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name);
					}
					break;
				case 40:
					if (control == null)
					{
						EncryptKeyPanel2 encryptKeyPanel2 = new EncryptKeyPanel2();
						splitContainer.Panel2.Controls.Add(encryptKeyPanel2);
						encryptKeyPanel2.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name);
					}
					break;
				case 41:
					if (control == null)
					{
						ClusterDmrContactPanel mtPanel = new ClusterDmrContactPanel();
						splitContainer.Panel2.Controls.Add(mtPanel);
						mtPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterDmrContactPanel)control).LoadContacts();
					}
					break;
				case 42:
					if (control == null)
					{
						PresetSmsControl presetSms = new PresetSmsControl();
						splitContainer.Panel2.Controls.Add(presetSms);
						presetSms.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					break;
				case 43:
				{
					// Alarm, receive-group, scan and group nodes pass their own record from Tag,
					// so the shared panel is reloaded with whichever record was selected.
					DBT_DALARM dBT_DALARM = (DBT_DALARM)args.Node.Tag;
					if (control == null)
					{
						ClusterDigitalAlarmPanel digitalAlarmPanel = new ClusterDigitalAlarmPanel(dBT_DALARM);
						splitContainer.Panel2.Controls.Add(digitalAlarmPanel);
						digitalAlarmPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterDigitalAlarmPanel)control).LoadAlarm(dBT_DALARM);
					}
					break;
				}
				case 44:
				{
					DBT_AALARM dBT_AALARM = (DBT_AALARM)args.Node.Tag;
					if (control == null)
					{
						ClusterAnalogAlarmPanel analogAlarmPanel = new ClusterAnalogAlarmPanel(dBT_AALARM);
						splitContainer.Panel2.Controls.Add(analogAlarmPanel);
						analogAlarmPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterAnalogAlarmPanel)control).LoadAlarm(dBT_AALARM);
					}
					break;
				}
				case 45:
				{
					DBT_RX_GROUP_LIST rxGroupList = (DBT_RX_GROUP_LIST)args.Node.Tag;
					if (control == null)
					{
						ClusterRxGroupListPanel rxGroupPanel = new ClusterRxGroupListPanel(rxGroupList);
						splitContainer.Panel2.Controls.Add(rxGroupPanel);
						rxGroupPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterRxGroupListPanel)control).LoadContacts(rxGroupList, (ListItem)null, 0, false);
						((ClusterRxGroupListPanel)control).LoadGroup(rxGroupList);
					}
					break;
				}
				case 46:
				{
					DBT_SCAN scan = (DBT_SCAN)args.Node.Tag;
					if (control == null)
					{
						ClusterScanPanel scanPanel = new ClusterScanPanel(scan);
						splitContainer.Panel2.Controls.Add(scanPanel);
						scanPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterScanPanel)control).LoadScan(scan);
						((ClusterScanPanel)control).LoadScanChannels(scan);
					}
					break;
				}
				case 47:
					if (control == null)
					{
						ZoneGridControl zoneListPanel = new ZoneGridControl();
						// The zone grid raises OnZoneSelected when the user picks a zone, which
						// then selects that zone's node in the tree.
						zoneListPanel.AddZoneSelected(new EventHandler<ZoneNodeEventArgs>(OnZoneSelected));
						splitContainer.Panel2.Controls.Add(zoneListPanel);
						zoneListPanel.Dock = DockStyle.Fill;
						// The grid names itself after the channel tree's zone root, so it is renamed
						// to this root's key for FindPanel.
						zoneListPanel.Name = StringLookup.fix(778217192);
						zoneListPanel.BindZones(args.Node, Project);
						ShowPanel(args.Node.Name);
					}
					else
					{
						((ZoneGridControl)control).BindZones(args.Node, Project);
					}
					break;
				case 48:
				{
					// The zone is looked up in Project by the Tag's id, so the panel gets
					// Project's current record.
					DBT_ZONE zone = zoneManager.FindZone(((DBT_ZONE)args.Node.Tag).ucZoneId, Project);
					if (control == null)
					{
						ClusterZoneChannelsPanel zonePanel = new ClusterZoneChannelsPanel();
						zonePanel.AddListener(new EventHandler<ZoneChannelChosenEventArgs>(OnZoneChannelSelected));
						splitContainer.Panel2.Controls.Add(zonePanel);
						zonePanel.Dock = DockStyle.Fill;
						zonePanel.LoadZone(args.Node, zone);
						ShowPanel(args.Node.Name);
					}
					else
					{
						((ClusterZoneChannelsPanel)control).LoadZone(args.Node, zone);
					}
					break;
				}
				case 49:
					if (control == null)
					{
						// The three channel panels are named after their channel-type keys so
						// FindPanel finds them again, and each reports edits back through
						// OnChannelChanged.
						ClusterDigitalChannelPanel analogChannelPanel = new ClusterDigitalChannelPanel();
						analogChannelPanel.AddListener(new EventHandler<ChannelChangedEventArgs>(OnChannelChanged));
						splitContainer.Panel2.Controls.Add(analogChannelPanel);
						analogChannelPanel.Dock = DockStyle.Fill;
						analogChannelPanel.Name = StringLookup.fix(778218354);
						analogChannelPanel.LoadChannel(args.Node, Project);
						ShowPanel(args.Node.Name);
					}
					else
					{
						((ClusterDigitalChannelPanel)control).LoadChannel(args.Node, Project);
					}
					break;
				case 50:
					if (control == null)
					{
						ClusterAnalogChannelPanel digitalChannelPanel = new ClusterAnalogChannelPanel(Project.GetRadioModel());
						digitalChannelPanel.AddListener(new EventHandler<ChannelChangedEventArgs>(OnChannelChanged));
						splitContainer.Panel2.Controls.Add(digitalChannelPanel);
						digitalChannelPanel.Dock = DockStyle.Fill;
						digitalChannelPanel.Name = StringLookup.fix(778218125);
						digitalChannelPanel.LoadChannel(args.Node, Project);
						ShowPanel(args.Node.Name);
					}
					else
					{
						((ClusterAnalogChannelPanel)control).LoadChannel(args.Node, Project);
					}
					break;
				case 51:
					if (control == null)
					{
						ClusterMixedChannelPanel pdtChannelPanel = new ClusterMixedChannelPanel(Project.GetRadioModel());
						pdtChannelPanel.AddListener(new EventHandler<ChannelChangedEventArgs>(OnChannelChanged));
						splitContainer.Panel2.Controls.Add(pdtChannelPanel);
						pdtChannelPanel.Dock = DockStyle.Fill;
						pdtChannelPanel.Name = StringLookup.fix(778218413);
						pdtChannelPanel.LoadChannel(args.Node, Project);
						ShowPanel(args.Node.Name);
					}
					else
					{
						((ClusterMixedChannelPanel)control).LoadChannel(args.Node, Project);
					}
					break;
				case 52:
					if (control == null)
					{
						ClusterSecondaryVoicePanel csVoicePanel = new ClusterSecondaryVoicePanel(Project.GetCsVoiceSecondary(), Project.GetRadioModel());
						splitContainer.Panel2.Controls.Add(csVoicePanel);
						csVoicePanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					break;
				case 53:
					if (control == null)
					{
						KeyButtonSettingsControl keyButtonControl = new KeyButtonSettingsControl();
						splitContainer.Panel2.Controls.Add(keyButtonControl);
						keyButtonControl.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					break;
				case 54:
					if (control == null)
					{
						OneTouchSettingsPanel oneTouchPanel = new OneTouchSettingsPanel(Project);
						splitContainer.Panel2.Controls.Add(oneTouchPanel);
						oneTouchPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((OneTouchSettingsPanel)control).BindDevice(Project);
					}
					break;
				case 55:
					if (control == null)
					{
						ClusterMenuPanel csMenuPanel = new ClusterMenuPanel(Project.GetCsMenu(), Project);
						splitContainer.Panel2.Controls.Add(csMenuPanel);
						csMenuPanel.Dock = DockStyle.Fill;
						csMenuPanel.LoadMenu(Project.GetCsMenu(), Project.GetRadioModel().ModelCode);
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterMenuPanel)control).LoadMenu(Project.GetCsMenu(), Project.GetRadioModel().ModelCode);
					}
					break;
				case 56:
					if (control == null)
					{
						ClusterNetPanel csNetPanel = new ClusterNetPanel(Project.GetCsNet());
						splitContainer.Panel2.Controls.Add(csNetPanel);
						csNetPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					break;
				case 57:
					if (control == null)
					{
						SecondClusterNetPanel csNetPanel2 = new SecondClusterNetPanel(Project.GetCsNet());
						splitContainer.Panel2.Controls.Add(csNetPanel2);
						csNetPanel2.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					break;
				case 58:
					if (control == null)
					{
						ScanSettingsControl scanSettings = new ScanSettingsControl(Project.GetCsScan());
						splitContainer.Panel2.Controls.Add(scanSettings);
						scanSettings.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ScanSettingsControl)control).BindLists();
						((ScanSettingsControl)control).LoadScan(Project.GetCsScan());
					}
					break;
				case 59:
					if (control == null)
					{
						ClusterFixedChannelPanel cmPanel = new ClusterFixedChannelPanel();
						splitContainer.Panel2.Controls.Add(cmPanel);
						cmPanel.Dock = DockStyle.Fill;
						cmPanel.LoadChannels(Project);
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterFixedChannelPanel)control).LoadChannels(Project);
					}
					break;
				case 60:
					if (control == null)
					{
						ClusterFlexChannelPanel flexChannelPanel = new ClusterFlexChannelPanel(Project.GetCsFlexChannelLists());
						splitContainer.Panel2.Controls.Add(flexChannelPanel);
						flexChannelPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterFlexChannelPanel)control).LoadChannels(Project.GetCsFlexChannelLists());
					}
					break;
				case 61:
					if (control == null)
					{
						CallSettingsPanel callSettings = new CallSettingsPanel();
						splitContainer.Panel2.Controls.Add(callSettings);
						callSettings.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((CallSettingsPanel)control).LoadSettings();
					}
					break;
				case 62:
					if (control == null)
					{
						CallServiceSettingsControl callService = new CallServiceSettingsControl();
						// Changes of authentication type made in this panel go to
						// OnAuthTypeChanged, which adjusts the encryption key settings.
						callService.AddAuthTypeChangedHandler(new EventHandler<AuthTypeChangedEventArgs>(OnAuthTypeChanged));
						splitContainer.Panel2.Controls.Add(callService);
						callService.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					break;
				case 63:
					if (control == null)
					{
						ClusterEncryptSwitchPanel encryptPanel = new ClusterEncryptSwitchPanel();
						splitContainer.Panel2.Controls.Add(encryptPanel);
						encryptPanel.Dock = DockStyle.Fill;
						encryptPanel.LoadEncryptKey(Project.GetCsDmrEncryptKey());
						ShowPanel(args.Node.Name);
					}
					else
					{
						((ClusterEncryptSwitchPanel)control).LoadEncryptKey(Project.GetCsDmrEncryptKey());
					}
					break;
				case 64:
					if (control == null)
					{
						ClusterBasicKeyPanel keyEntryPanel = new ClusterBasicKeyPanel();
						splitContainer.Panel2.Controls.Add(keyEntryPanel);
						keyEntryPanel.Dock = DockStyle.Fill;
						keyEntryPanel.LoadKeys(Project.GetCsDmrEncryptKey(), Project.GetCsDmrEncryptKeyEntries());
						ShowPanel(args.Node.Name);
					}
					else
					{
						((ClusterBasicKeyPanel)control).LoadKeys(Project.GetCsDmrEncryptKey(), Project.GetCsDmrEncryptKeyEntries());
					}
					break;
				case 65:
					if (control == null)
					{
						ClusterArc4KeyPanel arc4KeyPanel = new ClusterArc4KeyPanel();
						splitContainer.Panel2.Controls.Add(arc4KeyPanel);
						arc4KeyPanel.Dock = DockStyle.Fill;
						arc4KeyPanel.LoadKeys(Project.GetCsDmrEncryptKey(), Project.GetCsDmrArc4Keys());
						ShowPanel(args.Node.Name);
					}
					else
					{
						((ClusterArc4KeyPanel)control).LoadKeys(Project.GetCsDmrEncryptKey(), Project.GetCsDmrArc4Keys());
					}
					break;
				case 66:
					if (control == null)
					{
						ClusterAesKeyPanel aesKeyPanel = new ClusterAesKeyPanel();
						splitContainer.Panel2.Controls.Add(aesKeyPanel);
						aesKeyPanel.Dock = DockStyle.Fill;
						aesKeyPanel.LoadKeys(Project.GetCsDmrEncryptKey(), Project.GetCsDmrAesKeys());
						ShowPanel(args.Node.Name);
					}
					else
					{
						((ClusterAesKeyPanel)control).LoadKeys(Project.GetCsDmrEncryptKey(), Project.GetCsDmrAesKeys());
					}
					break;
				case 67:
					if (control == null)
					{
						ClusterIndividualContactPanel opPanel = new ClusterIndividualContactPanel();
						splitContainer.Panel2.Controls.Add(opPanel);
						opPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterIndividualContactPanel)control).LoadContacts();
					}
					break;
				case 68:
					if (control == null)
					{
						ContactListControl contactList = new ContactListControl();
						splitContainer.Panel2.Controls.Add(contactList);
						contactList.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ContactListControl)control).RefreshGrid();
					}
					break;
				case 69:
					if (control == null)
					{
						GroupListEditor groupListEditor = new GroupListEditor(Project.GetCsGroupList());
						splitContainer.Panel2.Controls.Add(groupListEditor);
						groupListEditor.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((GroupListEditor)control).SetGroupList(Project.GetCsGroupList());
						((GroupListEditor)control).RefreshListBoxes(Project.GetCsGroupList(), (ListItem)null, 0, false);
					}
					break;
				case 70:
					if (control == null)
					{
						SmsGridControl smsGrid = new SmsGridControl();
						splitContainer.Panel2.Controls.Add(smsGrid);
						smsGrid.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					break;
				case 71:
					if (control == null)
					{
						ClusterStatusPanel statusPanel = new ClusterStatusPanel(Project.GetCsStatuses());
						splitContainer.Panel2.Controls.Add(statusPanel);
						statusPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					break;
				case 72:
					if (control == null)
					{
						ClusterAlarmPanel csAlarmPanel = new ClusterAlarmPanel(Project.GetCsAlarms());
						splitContainer.Panel2.Controls.Add(csAlarmPanel);
						csAlarmPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterAlarmPanel)control).LoadAlarm(Project.GetCsAlarms());
					}
					break;
				case 73:
				{
					CS_DBT_GROUP cS_DBT_GROUP = (CS_DBT_GROUP)args.Node.Tag;
					if (control == null)
					{
						ClusterGroupPanel groupPanel = new ClusterGroupPanel(cS_DBT_GROUP);
						splitContainer.Panel2.Controls.Add(groupPanel);
						groupPanel.Dock = DockStyle.Fill;
						ShowPanel(args.Node.Name.ToString());
					}
					else
					{
						((ClusterGroupPanel)control).LoadGroup(cS_DBT_GROUP);
						((ClusterGroupPanel)control).FillLists((ListItem)null, 0, false);
					}
					break;
				}
				}
			}
		}
	}

	/// <summary>
	/// Applies an edited label to a channel or zone. Text over 16 characters is cut to 16. The name
	/// must not clash with another channel or zone, and the change is written into Project, into
	/// the node's Tag and into the parent zone. The edit is always cancelled at the end, so the
	/// TreeView keeps only the text set here, never the raw label.
	/// </summary>
	private void OnTreeAfterLabelEdit(object sender, NodeLabelEditEventArgs args)
	{
		// A null label means the edit ended without a change, so only label editing is switched
		// off.
		if (args.Label == null)
		{
			treeView.LabelEdit = false;
			return;
		}
		// An empty label is refused and the editor reopens on the same node.
		if (args.Label.Length <= 0)
		{
			args.CancelEdit = true;
			args.Node.BeginEdit();
			return;
		}
		string text = args.Label;
		if (text.Length > 16)
		{
			text = text.Substring(0, 16);
			// If cutting the label to 16 characters just gives back the current text, there is
			// nothing to change.
			if (text == args.Node.Text)
			{
				args.CancelEdit = true;
				return;
			}
		}
		string key;
		if ((key = GetNodeKey(args.Node.Name)) != null && (key == StringLookup.fix(778218354) || key == StringLookup.fix(778218125) || key == StringLookup.fix(778218413)))
		{
			DBT_CHANNEL dBT_CHANNEL = (DBT_CHANNEL)args.Node.Tag;
			DBT_ZONE dBT_ZONE = (DBT_ZONE)args.Node.Parent.Tag;
			// Searches by usChId rather than by reference. If several entries had the same id, the
			// last match would win. When no entry is found, a warning names the id and nothing is
			// changed.
			int channelIndex = -1;
			for (int i = 0; i < Project.GetChannels().Count; i++)
			{
				if (Project.GetChannels()[i].usChId == dBT_CHANNEL.usChId)
				{
					channelIndex = i;
				}
			}
			if (channelIndex == -1)
			{
				RadioProgrammer.ShowWarning(this, StringLookup.fix(778264532) + dBT_CHANNEL.usChId);
				return;
			}
			int zoneChannelIndex = -1;
			for (int j = 0; j < dBT_ZONE.LstChannel.Count; j++)
			{
				if (dBT_ZONE.LstChannel[j].usChId == dBT_CHANNEL.usChId)
				{
					zoneChannelIndex = j;
				}
			}
			if (zoneChannelIndex == -1)
			{
				RadioProgrammer.ShowWarning(this, StringLookup.fix(778264496) + dBT_ZONE.ucZoneId);
				return;
			}
			DBT_CHANNEL dBT_CHANNEL2 = Project.GetChannels()[channelIndex];
			if (channelListBuilder.IsChannelNameTaken(text, dBT_CHANNEL2.usChId, Project))
			{
				RadioProgrammer.ShowWarning(this, ModelCatalog.LocalizedStrings[StringLookup.fix(778264465)]);
				args.CancelEdit = true;
				return;
			}
			dBT_CHANNEL2.strChName = text;
			Project.GetChannels()[channelIndex] = dBT_CHANNEL2;
			args.Node.Tag = dBT_CHANNEL2;
			args.Node.Text = text;
			// Re-runs the selection handler directly so the channel panel reloads the renamed
			// record.
			OnTreeAfterSelect(treeView, new TreeViewEventArgs(args.Node));
			dBT_ZONE.LstChannel[zoneChannelIndex] = dBT_CHANNEL2;
			args.Node.Parent.Tag = dBT_ZONE;
			// The open channel panel is told about the new name. Which panel class to cast to
			// follows the channel-type key.
			Control control = FindPanel(args.Node);
			if (control != null)
			{
				if (key == StringLookup.fix(778218354))
				{
					((ClusterDigitalChannelPanel)control).ShowRenamed(text);
				}
				else
				{
					if (key == StringLookup.fix(778218125))
					{
						((ClusterAnalogChannelPanel)control).ShowRenamed(text);
					}
					else
					{
						((ClusterMixedChannelPanel)control).ShowRenamed(text);
					}
				}
			}
		}
		else
		{
			// Zones follow the same pattern as channels: find by ucZoneId, refuse duplicates
			// through HasDuplicateZoneName, then write the name into Project, the Tag and the node
			// text.
			if (key != null && key == StringLookup.fix(778215659))
			{
				DBT_ZONE dBT_ZONE2 = (DBT_ZONE)args.Node.Tag;
				int zoneIndex = -1;
				for (int k = 0; k < Project.GetZones().Count; k++)
				{
					if (Project.GetZones()[k].ucZoneId == dBT_ZONE2.ucZoneId)
					{
						zoneIndex = k;
					}
				}
				if (zoneIndex == -1)
				{
					RadioProgrammer.ShowWarning(this, StringLookup.fix(778264460) + dBT_ZONE2.ucZoneId);
					return;
				}
				DBT_ZONE dBT_ZONE3 = Project.GetZones()[zoneIndex];
				if (zoneManager.HasDuplicateZoneName(text, dBT_ZONE3.ucZoneId, Project))
				{
					RadioProgrammer.ShowWarning(this, ModelCatalog.LocalizedStrings[StringLookup.fix(778264465)]);
					args.CancelEdit = true;
					return;
				}
				dBT_ZONE3.strZoneName = text;
				Project.GetZones()[zoneIndex] = dBT_ZONE3;
				args.Node.Tag = dBT_ZONE3;
				args.Node.Text = text;
			}
		}
		// Cancelling here stops the TreeView from putting the unchecked, possibly longer label
		// over the text set above.
		args.CancelEdit = true;
		treeView.LabelEdit = false;
	}

	/// <summary>
	/// Auth type 1 switches encryption off by clearing ubEncryptEnable and ubStatus. Any other
	/// value only sets ubStatus and leaves ubEncryptEnable unchanged.
	/// </summary>
	private void OnAuthTypeChanged(object sender, AuthTypeChangedEventArgs args)
	{
		if (args.GetAuthType() == 1)
		{
			Project.GetCsDmrEncryptKey().ubEncryptEnable = 0;
			Project.GetCsDmrEncryptKey().ubStatus = false;
			return;
		}
		Project.GetCsDmrEncryptKey().ubStatus = true;
	}

	/// <summary>
	/// Runs when a channel panel saves a change. The type may have changed, so the node's Name is
	/// rebuilt with the prefix for the new type. The entry with the same id in the parent zone is
	/// replaced and the zone is written back. Selecting the parent and then the node raises
	/// AfterSelect again, which now finds or creates the panel for the new type.
	/// </summary>
	private void OnChannelChanged(object sender, ChannelChangedEventArgs args)
	{
		DBT_CHANNEL dBT_CHANNEL = args.GetChannel();
		TreeNode channelNode = args.GetNode();
		TreeNode parent = channelNode.Parent;
		string text = string.Empty;
		if (dBT_CHANNEL.ucChType == 0)
		{
			text = StringLookup.fix(778218354);
		}
		else
		{
			if (dBT_CHANNEL.ucChType == 1)
			{
				text = StringLookup.fix(778218125);
			}
			else
			{
				if (dBT_CHANNEL.ucChType == 2)
				{
					text = StringLookup.fix(778218413);
				}
			}
		}
		channelNode.Name = text + StringLookup.fix(778198394) + dBT_CHANNEL.usChId;
		channelNode.Tag = dBT_CHANNEL;
		DBT_ZONE dBT_ZONE = (DBT_ZONE)parent.Tag;
		for (int i = 0; i < dBT_ZONE.LstChannel.Count; i++)
		{
			if (dBT_ZONE.LstChannel[i].usChId == dBT_CHANNEL.usChId)
			{
				dBT_ZONE.LstChannel[i] = dBT_CHANNEL;
			}
		}
		ZoneManager channelBuilder = new ZoneManager();
		channelBuilder.UpdateZone(dBT_ZONE, Project);
		parent.Tag = dBT_ZONE;
		treeView.SelectedNode = parent;
		treeView.SelectedNode = channelNode;
	}

	private void OnZoneChannelSelected(object sender, ZoneChannelChosenEventArgs args)
	{
		DBT_CHANNEL dBT_CHANNEL = args.GetChannel();
		TreeNode treeNode = args.GetNode();
		// Builds the child name the zone-channel panel expects. Type 1 and type 2 use their own
		// prefixes, and any other type uses the first.
		string s = StringLookup.fix(778264425) + dBT_CHANNEL.usChId.ToString();
		if (dBT_CHANNEL.ucChType == 1)
		{
			s = StringLookup.fix(778264403) + dBT_CHANNEL.usChId.ToString();
		}
		else
		{
			if (dBT_CHANNEL.ucChType == 2)
			{
				s = StringLookup.fix(778264389) + dBT_CHANNEL.usChId.ToString();
			}
		}
		// The search is limited to the given node's subtree. When nothing matches, the selection
		// stays as it was.
		TreeNode treeNode2 = FindChildNode(treeNode, s);
		if (treeNode2 != null)
		{
			treeView.SelectedNode = treeNode2;
		}
	}

	private void OnZoneSelected(object sender, ZoneNodeEventArgs args)
	{
		DBT_ZONE dBT_ZONE = args.Zone();
		TreeNode zoneListNode = args.Node();
		// Built the same way as AddZoneNode builds its Name, so the zone found here is the one the
		// grid reported.
		string s = StringLookup.fix(778264311) + dBT_ZONE.ucZoneId;
		TreeNode treeNode = FindChildNode(zoneListNode, s);
		if (treeNode != null)
		{
			treeView.SelectedNode = treeNode;
		}
	}

	/// <summary>
	/// Returns the panel to reuse for a node. The status banner is returned for any node
	/// IsStatusBannerNode accepts, and otherwise the first control in Panel2 whose Name equals the
	/// node's key. Returns null when no panel has been created yet.
	/// </summary>
	public Control FindPanel(TreeNode node)
	{
		Control control = null;
		string text = GetNodeKey(node.Name);
		foreach (Control control2 in splitContainer.Panel2.Controls)
		{
			if (control2.Name == StringLookup.fix(778264536) && IsStatusBannerNode(node.Name))
			{
				control = control2;
				break;
			}
			if (text == control2.Name)
			{
				control = control2;
				break;
			}
		}
		return control;
	}

	/// <summary>
	/// True only for the 22 names in the table, the same keys OnTreeAfterSelect sends to the shared
	/// banner. The table is built on the first call.
	/// </summary>
	private bool IsStatusBannerNode(string name)
	{
		if (name != null)
		{
			if (LookupCache.StatusBannerKeys == null)
			{
				LookupCache.StatusBannerKeys = new Dictionary<string, int>(22)
				{
					{ string.Empty, 0 },
					{ StringLookup.fix(778264293), 1 },
					{ StringLookup.fix(778264276), 2 },
					{ StringLookup.fix(778264263), 3 },
					{ StringLookup.fix(778263716), 4 },
					{ StringLookup.fix(778263700), 5 },
					{ StringLookup.fix(778263650), 6 },
					{ StringLookup.fix(778263628), 7 },
					{ StringLookup.fix(778263602), 8 },
					{ StringLookup.fix(778263951), 9 },
					{ StringLookup.fix(778263913), 10 },
					{ StringLookup.fix(778263882), 11 },
					{ StringLookup.fix(778263851), 12 },
					{ StringLookup.fix(778263582), 13 },
					{ StringLookup.fix(778263566), 14 },
					{ StringLookup.fix(778264050), 15 },
					{ StringLookup.fix(778263995), 16 },
					{ StringLookup.fix(778263976), 17 },
					{ StringLookup.fix(778264033), 18 },
					{ StringLookup.fix(778264010), 19 },
					{ StringLookup.fix(778263817), 20 },
					{ StringLookup.fix(778263966), 21 }
				};
			}
			int caseNumber;
			if (LookupCache.StatusBannerKeys.TryGetValue(name, out caseNumber) && caseNumber >= 0 && caseNumber <= 21)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Hides every Panel2 control except the one for this node. For banner nodes, every control
	/// other than the banner is hidden. Otherwise a control stays visible when its Name equals the
	/// key, or when the key contains the separator and contains that Name.
	/// </summary>
	public void ShowPanel(string name)
	{
		string text = GetNodeKey(name);
		foreach (Control control in splitContainer.Panel2.Controls)
		{
			if (IsStatusBannerNode(name))
			{
				if (control.Name == StringLookup.fix(778264536))
				{
					continue;
				}
				control.Hide();
			}
			else
			{
				if (text.IndexOf(StringLookup.fix(778198394), StringComparison.Ordinal) < 0 || text.IndexOf(control.Name, StringComparison.Ordinal) < 0)
				{
					if (!(text == control.Name))
					{
						control.Hide();
					}
				}
			}
		}
	}

	/// <summary>
	/// Lets other code update a node found by its full Name: the caption when text is non-empty,
	/// and the Tag cast to the record type its key implies. A missing node is ignored, and keys
	/// outside the table keep their Tag. A tag of another type makes the cast throw.
	/// </summary>
	public void SetNodeTag(string text, string nodeName, object tag)
	{
		TreeNode treeNode = FindNode(nodeName);
		if (treeNode == null)
		{
			return;
		}
		if (!string.IsNullOrEmpty(text))
		{
			treeNode.Text = text;
		}
		string key;
		if ((key = GetNodeKey(nodeName)) != null)
		{
			if (LookupCache.NodeTagKeys == null)
			{
				LookupCache.NodeTagKeys = new Dictionary<string, int>(9)
				{
					{ StringLookup.fix(778218076), 0 },
					{ StringLookup.fix(778216849), 1 },
					{ StringLookup.fix(778217256), 2 },
					{ StringLookup.fix(778216927), 3 },
					{ StringLookup.fix(778215659), 4 },
					{ StringLookup.fix(778218125), 5 },
					{ StringLookup.fix(778218354), 6 },
					{ StringLookup.fix(778218413), 7 },
					{ StringLookup.fix(778208888), 8 }
				};
			}
			int caseNumber;
			if (LookupCache.NodeTagKeys.TryGetValue(key, out caseNumber))
			{
				switch (caseNumber)
				{
				case 0:
					treeNode.Tag = (DBT_AALARM)tag;
					break;
				case 1:
					treeNode.Tag = (DBT_DALARM)tag;
					break;
				case 2:
					treeNode.Tag = (DBT_SCAN)tag;
					break;
				case 3:
					treeNode.Tag = (DBT_RX_GROUP_LIST)tag;
					break;
				case 4:
					treeNode.Tag = (DBT_ZONE)tag;
					break;
				case 5:
				case 6:
				case 7:
					treeNode.Tag = (DBT_CHANNEL)tag;
					break;
				case 8:
					treeNode.Tag = (CS_DBT_GROUP)tag;
					break;
				}
			}
		}
	}

	public void SetRootText(string text)
	{
		this.treeView.Nodes[0].Text = text;
	}

	/// <summary>
	/// Returns the part of the Name before the first separator, or the whole Name when there is
	/// none. For example, key + separator + "12" gives the key back. A null name throws.
	/// </summary>
	private string GetNodeKey(string name)
	{
		string result = string.Empty;
		int separatorIndex = name.IndexOf(StringLookup.fix(778198394), StringComparison.Ordinal);
		if (separatorIndex >= 0)
		{
			result = name.Substring(0, separatorIndex);
		}
		else
		{
			result = name.Substring(0, name.Length);
		}
		return result;
	}

	/// <summary>
	/// Depth-first, pre-order search from each root, returning the first node whose full Name
	/// matches. Keys used for lookups therefore need to be unique in the tree, or the earliest one
	/// wins.
	/// </summary>
	private TreeNode FindNode(string name)
	{
		TreeNode result = null;
		foreach (TreeNode treeNode in this.treeView.Nodes)
		{
			if (treeNode.Name == name)
			{
				result = treeNode;
				break;
			}
			result = FindChildNode(treeNode, name);
			if (result != null)
			{
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Recursive helper for FindNode. It checks each child and then that child's subtree before
	/// moving to the next child.
	/// </summary>
	private TreeNode FindChildNode(TreeNode parent, string name)
	{
		TreeNode treeNode = null;
		foreach (TreeNode treeNode2 in parent.Nodes)
		{
			if (treeNode2.Name == name)
			{
				treeNode = treeNode2;
				break;
			}
			treeNode = FindChildNode(treeNode2, name);
			if (treeNode != null)
			{
				break;
			}
		}
		return treeNode;
	}

	/// <summary>
	/// Focuses the tree and has contactManager mark the contacts Project uses.
	/// </summary>
	public void ActivateTree()
	{
		this.ActiveControl = treeView;
		contactManager.MarkContactsInUse(Project);
	}

	/// <summary>
	/// Exact match on a control's Name. Unlike FindPanel, it does not strip the key or apply the
	/// banner rule.
	/// </summary>
	public Control FindPanelByName(string name)
	{
		Control control = null;
		foreach (Control control2 in this.splitContainer.Panel2.Controls)
		{
			if (name == control2.Name)
			{
				control = control2;
				break;
			}
		}
		return control;
	}

	/// <summary>
	/// Removes all existing panels before rebuilding, so none bound to old records is reused, then
	/// reselects the root to open its panel.
	/// </summary>
	public void ReloadTree()
	{
		this.splitContainer.Panel2.Controls.Clear();
		BuildTree();
		this.treeView.SelectedNode = this.treeView.Nodes[0];
	}

	/// <summary>
	/// Null until SaveState runs with a Project. Cleared to empty after the close prompt is
	/// answered.
	/// </summary>
	private string savedChecksum = null;

	private string GetSavedChecksum()
	{
		return savedChecksum;
	}

	private void SetSavedChecksum(string checksum)
	{
		savedChecksum = checksum;
	}

	public void SaveState()
	{
		if (Project != null)
		{
			SetSavedChecksum(modelCatalog.ComputeCodePlugChecksum(Project));
		}
	}

	/// <summary>
	/// With no baseline checksum or no Project there is nothing to compare, so the answer is false.
	/// Otherwise any difference between the stored checksum and a fresh one counts as unsaved.
	/// </summary>
	private bool HasUnsavedChanges()
	{
		if (string.IsNullOrEmpty(GetSavedChecksum()))
		{
			return false;
		}
		if (Project == null)
		{
			return false;
		}
		return !GetSavedChecksum().Equals(this.modelCatalog.ComputeCodePlugChecksum(Project));
	}

	private void OnFormClosing(object sender, FormClosingEventArgs args)
	{
		// Moving focus to the tree first raises Leave and Validating on the focused editor before
		// the checksum is compared.
		treeView.Select();
		if (HasUnsavedChanges())
		{
			Activate();
			// Cancel keeps the form open. Yes and No both clear the checksum so that later checks
			// report no changes; this method does not save.
			DialogResult dialogResult = RadioProgrammer.AskYesNoCancel(this, ModelCatalog.LocalizedStrings[StringLookup.fix(778264364)] + Text + StringLookup.fix(778264347), Text);
			switch (dialogResult)
			{
			case DialogResult.Cancel:
				args.Cancel = true;
				return;
			case DialogResult.Yes:
				SetSavedChecksum(string.Empty);
				return;
			case DialogResult.No:
				SetSavedChecksum(string.Empty);
				return;
			default:
				return;
			}
		}
	}

	/// <summary>
	/// Disposes the designer's component container, which owns imageList, then the form itself.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout: the tree sits in Panel1, which keeps a fixed width of 300 when the form is
	/// resized, and Panel2 scrolls and holds the editor panels. The image list loads 53 keyed
	/// images from resources, and the NodeSpec and node-building code refer to them by index 0 to
	/// 52. The tree, form-closing and load events are wired here.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MainForm3));
		this.splitContainer = new System.Windows.Forms.SplitContainer();
		this.treeView = new System.Windows.Forms.TreeView();
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		((System.ComponentModel.ISupportInitialize)this.splitContainer).BeginInit();
		this.splitContainer.Panel1.SuspendLayout();
		this.splitContainer.SuspendLayout();
		base.SuspendLayout();

		this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.splitContainer.Location = new System.Drawing.Point(0, 0);
		this.splitContainer.Name = StringLookup.fix(778264336);
		this.splitContainer.Panel1.Controls.Add(this.treeView);
		this.splitContainer.Panel2.AutoScroll = true;
		this.splitContainer.Size = new System.Drawing.Size(1266, 722);
		this.splitContainer.SplitterDistance = 300;
		this.splitContainer.TabIndex = 3;
		this.treeView.AllowDrop = true;
		this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
		this.treeView.Font = new System.Drawing.Font(StringLookup.fix(778196146), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
		this.treeView.HideSelection = false;
		this.treeView.ImageIndex = 0;
		this.treeView.ImageList = this.imageList;
		this.treeView.ItemHeight = 32;
		this.treeView.Location = new System.Drawing.Point(0, 0);
		this.treeView.Name = StringLookup.fix(778262778);
		this.treeView.SelectedImageIndex = 0;
		this.treeView.ShowNodeToolTips = true;
		this.treeView.Size = new System.Drawing.Size(296, 718);
		this.treeView.TabIndex = 0;
		this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnTreeAfterLabelEdit);
		this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeAfterSelect);
		this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnTreeNodeMouseClick);
		this.imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(StringLookup.fix(778262773));
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList.Images.SetKeyName(0, StringLookup.fix(778262742));
		this.imageList.Images.SetKeyName(1, StringLookup.fix(778262721));
		this.imageList.Images.SetKeyName(2, StringLookup.fix(778262707));
		this.imageList.Images.SetKeyName(3, StringLookup.fix(778262690));
		this.imageList.Images.SetKeyName(4, StringLookup.fix(778262675));
		this.imageList.Images.SetKeyName(5, StringLookup.fix(778262657));
		this.imageList.Images.SetKeyName(6, StringLookup.fix(778262645));
		this.imageList.Images.SetKeyName(7, StringLookup.fix(778262628));
		this.imageList.Images.SetKeyName(8, StringLookup.fix(778262614));
		this.imageList.Images.SetKeyName(9, StringLookup.fix(778262587));
		this.imageList.Images.SetKeyName(10, StringLookup.fix(778262570));
		this.imageList.Images.SetKeyName(11, StringLookup.fix(778262564));
		this.imageList.Images.SetKeyName(12, StringLookup.fix(778262551));
		this.imageList.Images.SetKeyName(13, StringLookup.fix(778262534));
		this.imageList.Images.SetKeyName(14, StringLookup.fix(778263031));
		this.imageList.Images.SetKeyName(15, StringLookup.fix(778263013));
		this.imageList.Images.SetKeyName(16, StringLookup.fix(778262979));
		this.imageList.Images.SetKeyName(17, StringLookup.fix(778262955));
		this.imageList.Images.SetKeyName(18, StringLookup.fix(778262943));
		this.imageList.Images.SetKeyName(19, StringLookup.fix(778262926));
		this.imageList.Images.SetKeyName(20, StringLookup.fix(778262909));
		this.imageList.Images.SetKeyName(21, StringLookup.fix(778262886));
		this.imageList.Images.SetKeyName(22, StringLookup.fix(778262856));
		this.imageList.Images.SetKeyName(23, StringLookup.fix(778262846));
		this.imageList.Images.SetKeyName(24, StringLookup.fix(778262816));
		this.imageList.Images.SetKeyName(25, StringLookup.fix(778262800));
		this.imageList.Images.SetKeyName(26, StringLookup.fix(778262790));
		this.imageList.Images.SetKeyName(27, StringLookup.fix(778263275));
		this.imageList.Images.SetKeyName(28, StringLookup.fix(778263262));
		this.imageList.Images.SetKeyName(29, StringLookup.fix(778263232));
		this.imageList.Images.SetKeyName(30, StringLookup.fix(778263218));
		this.imageList.Images.SetKeyName(31, StringLookup.fix(778263201));
		this.imageList.Images.SetKeyName(32, StringLookup.fix(778263185));
		this.imageList.Images.SetKeyName(33, StringLookup.fix(778263174));
		this.imageList.Images.SetKeyName(34, StringLookup.fix(778263151));
		this.imageList.Images.SetKeyName(35, StringLookup.fix(778263127));
		this.imageList.Images.SetKeyName(36, StringLookup.fix(778263110));
		this.imageList.Images.SetKeyName(37, StringLookup.fix(778263089));
		this.imageList.Images.SetKeyName(38, StringLookup.fix(778263075));
		this.imageList.Images.SetKeyName(39, StringLookup.fix(778263056));
		this.imageList.Images.SetKeyName(40, StringLookup.fix(778263042));
		this.imageList.Images.SetKeyName(41, StringLookup.fix(778263529));
		this.imageList.Images.SetKeyName(42, StringLookup.fix(778263507));
		this.imageList.Images.SetKeyName(43, StringLookup.fix(778263482));
		this.imageList.Images.SetKeyName(44, StringLookup.fix(778263456));
		this.imageList.Images.SetKeyName(45, StringLookup.fix(778263446));
		this.imageList.Images.SetKeyName(46, StringLookup.fix(778263416));
		this.imageList.Images.SetKeyName(47, StringLookup.fix(778263403));
		this.imageList.Images.SetKeyName(48, StringLookup.fix(778263387));
		this.imageList.Images.SetKeyName(49, StringLookup.fix(778263369));
		this.imageList.Images.SetKeyName(50, StringLookup.fix(778263353));
		this.imageList.Images.SetKeyName(51, StringLookup.fix(778263340));
		this.imageList.Images.SetKeyName(52, StringLookup.fix(778263312));
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(1266, 722);
		base.Controls.Add(this.splitContainer);
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringLookup.fix(778263297));
		base.Name = StringLookup.fix(778261750);
		this.Text = StringLookup.fix(778261750);
		base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
		base.Load += new System.EventHandler(this.OnFormLoad);
		this.splitContainer.Panel1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.splitContainer).EndInit();
		this.splitContainer.ResumeLayout(false);
		base.ResumeLayout(false);
	}

	private System.ComponentModel.IContainer components;
	/// <summary>
	/// Panel2 is the container every editor panel is added to and searched in by FindPanel,
	/// ShowPanel and FindPanelByName.
	/// </summary>
	private System.Windows.Forms.SplitContainer splitContainer;
	private System.Windows.Forms.TreeView treeView;
	/// <summary>
	/// Owned by components and shared with treeView. Node ImageIndex values refer to positions in
	/// it.
	/// </summary>
	private System.Windows.Forms.ImageList imageList;
}
