/*
 * Lists every rule held in DoNotWarnAgainCache as a checked row tagged with its cache key. On OK,
 * each key whose row was unchecked is removed from the cache, and checked rows stay in it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.iLogic.CommonUI.UI;
using iLogic.My.Resources;

namespace iLogic.Security
{
	/// <summary>
	/// The rules declined with "do not show again" in this session. OK takes the rules that are
	/// unchecked out of DoNotWarnAgainCache, so they ask again.
	/// </summary>
	internal class DoNotWarnListEditorDialog : CommonModalDialog
	{
		private ListView ruleListView;

		public DoNotWarnListEditorDialog()
		{
			InitializeComponent();
			foreach (KeyValuePair<string, RuleWithPath> rule in DoNotWarnAgainCache.Rules)
				ruleListView.Items.Add(new ListViewItem(new[] { rule.Value.RuleName, rule.Value.Path }) { Tag = rule.Key, Checked = true });
		}

		private void InitializeComponent()
		{
			this.ruleListView = new ListView();
			this.SuspendLayout();
			this.ruleListView.Name = "ruleListView";
			this.ruleListView.Dock = DockStyle.Fill;
			this.ruleListView.View = View.Details;
			this.ruleListView.CheckBoxes = true;
			this.ruleListView.FullRowSelect = true;
			this.ruleListView.Columns.Add(SecurityResources.Rule, 180);
			this.ruleListView.Columns.Add(SecurityResources.ItemLocationColumnHeader, 360);
			this.ClientSize = new System.Drawing.Size(560, 300);
			this.Controls.Add(this.ruleListView);
			this.Controls.SetChildIndex(this.ruleListView, 0);
			this.Name = "DoNotWarnListEditorDialog";
			this.Text = StringsA1.DisabledRules;
			this.ResumeLayout(false);
		}

		protected override void OnOkButton()
		{
			var kept = new HashSet<string>(ruleListView.CheckedItems.Cast<ListViewItem>().Select(i => (string)i.Tag));
			// The keys are copied to a list first, so the cache is not changed while its key
			// collection is being enumerated.
			foreach (string id in DoNotWarnAgainCache.Rules.Keys.Where(id => !kept.Contains(id)).ToList())
				DoNotWarnAgainCache.Remove(id);
		}
	}
}
