/*
 * Modal form where the user picks how widely to accept a flagged rule through two radio buttons.
 * Their text and availability depend on whether the rule is external, whether the current project
 * is the default one, and whether the document belongs to it. OK maps the checked button to an
 * AcceptedScope, which the caller reads after ShowDialog. Back cancels, and the controller shows
 * the alert again. radioButton2 sits in its own layout panel, so the two buttons are in different
 * containers and the CheckedChanged handlers keep them mutually exclusive.
 */
using Autodesk.iLogic.CommonUI.UI;
using Autodesk.iLogic.Core.Security;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace iLogic.Security
{
  using Autodesk.iLogic.Common.Utility;
  using global::Autodesk.iLogic.Core;

  [global::Autodesk.iLogic.Common.Utility.PersistWindowState]
  class ApprovalScopeDialog : global::Autodesk.iLogic.CommonUI.UI.CommonForm
  {
    readonly RuleWithUnsafeItems rule;
    readonly bool ruleIsExternal;
    readonly bool isDefaultProject;
    readonly bool documentIsInProject;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label futureLabel;
    private System.Windows.Forms.RadioButton radioButton1;
    private System.Windows.Forms.Button backButton;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button securityOptionsButton;
    private System.Windows.Forms.TableLayoutPanel securityOptionsLayoutPanel;
    private System.Windows.Forms.Label securityOptionsLabel;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
    private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
    private System.Windows.Forms.TableLayoutPanel radioButton2LayoutPanel;
    private System.Windows.Forms.RadioButton radioButton2;
    private System.Windows.Forms.Label radioButton2Label;
    private global::Autodesk.iLogic.CommonUI.UI.HelpButton helpButton1;

    internal AcceptedScope AcceptedScope { get; private set; }

    public ApprovalScopeDialog(RuleWithUnsafeItems rule, Point location, bool isDefaultProject, bool documentIsInProject)
    {
      this.rule = rule;
      this.isDefaultProject = isDefaultProject;
      this.documentIsInProject = documentIsInProject;
      ruleIsExternal = rule.Rule is ExternalRuleReference;
      // An empty point leaves the form's own placement in effect.
      if (!location.IsEmpty) this.Location = location;
      InitializeComponent();
      this.InitializeRadioButtons();
      // Set after InitializeComponent, which assigns an empty topic.
      this.helpButton1.HelpTopic = "About_iLogic.htm";
    }

    private void InitializeRadioButtons()
    {
      if (!ruleIsExternal)
      {
        this.radioButton1.Text = SecurityResources.AssumeAllRulesInThisFileAreSafe;
        this.radioButton2.Text = SecurityResources.AssumeThisProjectIsSafe;

        // The project option is disabled for the default project or for a document outside the
        // project; the label explains which, and its wording changes when the active project is
        // already accepted.
        if (isDefaultProject || !documentIsInProject)
        {
          this.radioButton2.Enabled = false;
          string label = string.Empty;
          if (isDefaultProject)
          {
            label = SecurityResources.DefaultProjectCannotBeAssumedSafe;
          }
          else
          {
            if (AcceptedRules.ActiveProjectIsAccepted)
            {
              label = SecurityResources.FileIsOutsideOfSafeProject;
            }
            else
            {
              label = SecurityResources.FileIsOutsideOfProject;
            }
          }
          this.radioButton2Label.Text = label;
        }
      }
      else
      {
        this.radioButton1.Text = SecurityResources.AssumeThisExternalRuleIsSafe;
        this.radioButton2.Text = SecurityResources.AssumeThisExternalRuleFolderIsSafe;
      }
      this.radioButton1.Select();
    }

    /// <summary>
    /// Starts at Unaccepted, so OK with neither option checked still returns DialogResult.OK but
    /// the controller treats it as refusal. For document rules a disabled button counts as not
    /// chosen; for external rules only Checked is tested.
    /// </summary>
    void GetOptionSelection()
    {
      this.AcceptedScope = AcceptedScope.Unaccepted;

      if (!ruleIsExternal)
      {
        if (radioButton1.Enabled && radioButton1.Checked)
        {
          this.AcceptedScope = AcceptedScope.Rule;
          return;
        }
        else if (radioButton2.Enabled && radioButton2.Checked)
        {
          this.AcceptedScope = AcceptedScope.Project;
          return;
        }
      }
      else
      {
        if (radioButton1.Checked)
        {
          this.AcceptedScope = AcceptedScope.ExternalRule;
        }
        else if (radioButton2.Checked)
        {
          this.AcceptedScope = AcceptedScope.ExternalFolder;
        }
      }
    }

    private void okButton_Click(object sender, EventArgs e)
    {
      // The scope must be computed before closing, since the caller reads AcceptedScope only after
      // ShowDialog returns.
      GetOptionSelection();
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void backButton_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void securityOptionsButton_Click(object sender, EventArgs e)
    {
      // Opened modally over this form and disposed on return; it leaves the current selection
      // untouched.
      using (SecurityOptionsDialog sod = new SecurityOptionsDialog())
      {
        sod.ShowDialog(this);
      }
    }

    private void RadioButton1CheckChanged(object sender, EventArgs e)
    {
      // Needed because automatic radio exclusivity only spans one parent container, and
      // radioButton2 lives in radioButton2LayoutPanel.
      if (radioButton1.Checked && radioButton2.Checked)
      {
        radioButton2.Checked = false;
      }
    }

    private void RadioButton2CheckChanged(object sender, EventArgs e)
    {
      if (radioButton2.Checked && radioButton1.Checked)
      {
        radioButton1.Checked = false;
      }
    }

    /// <summary>
    /// Disposes the designer container, which owns toolTip1, before the base form cleanup.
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
    /// Builds the layout: texts and sizes come from the form's resources, mainTableLayoutPanel
    /// stacks the label, the two options, the security-options row and the button row in rows 0 to
    /// 4, and OK and Back are the accept and cancel buttons.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApprovalScopeDialog));
      this.futureLabel = new System.Windows.Forms.Label();
      this.radioButton1 = new System.Windows.Forms.RadioButton();
      this.backButton = new System.Windows.Forms.Button();
      this.okButton = new System.Windows.Forms.Button();
      this.securityOptionsButton = new System.Windows.Forms.Button();
      this.securityOptionsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.securityOptionsLabel = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.radioButton2LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.radioButton2Label = new System.Windows.Forms.Label();
      this.radioButton2 = new System.Windows.Forms.RadioButton();
      this.helpButton1 = new global::Autodesk.iLogic.CommonUI.UI.HelpButton();
      this.securityOptionsLayoutPanel.SuspendLayout();
      this.mainTableLayoutPanel.SuspendLayout();
      this.buttonTableLayoutPanel.SuspendLayout();
      this.radioButton2LayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // futureLabel
      // 
      resources.ApplyResources(this.futureLabel, "futureLabel");
      this.futureLabel.Name = "futureLabel";
      // 
      // radioButton1
      // 
      resources.ApplyResources(this.radioButton1, "radioButton1");
      this.radioButton1.Name = "radioButton1";
      this.radioButton1.TabStop = true;
      this.radioButton1.UseVisualStyleBackColor = true;
      this.radioButton1.CheckedChanged += new System.EventHandler(this.RadioButton1CheckChanged);
      // 
      // backButton
      // 
      resources.ApplyResources(this.backButton, "backButton");
      this.backButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.backButton.Name = "backButton";
      this.backButton.UseVisualStyleBackColor = true;
      this.backButton.Click += new System.EventHandler(this.backButton_Click);
      // 
      // okButton
      // 
      resources.ApplyResources(this.okButton, "okButton");
      this.okButton.Name = "okButton";
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      // 
      // securityOptionsButton
      // 
      resources.ApplyResources(this.securityOptionsButton, "securityOptionsButton");
      this.securityOptionsButton.Name = "securityOptionsButton";
      this.toolTip1.SetToolTip(this.securityOptionsButton, resources.GetString("securityOptionsButton.ToolTip"));
      this.securityOptionsButton.UseVisualStyleBackColor = true;
      this.securityOptionsButton.Click += new System.EventHandler(this.securityOptionsButton_Click);
      // 
      // securityOptionsLayoutPanel
      // 
      resources.ApplyResources(this.securityOptionsLayoutPanel, "securityOptionsLayoutPanel");
      this.securityOptionsLayoutPanel.Controls.Add(this.securityOptionsButton, 1, 0);
      this.securityOptionsLayoutPanel.Controls.Add(this.securityOptionsLabel, 0, 0);
      this.securityOptionsLayoutPanel.Name = "securityOptionsLayoutPanel";
      // 
      // securityOptionsLabel
      // 
      resources.ApplyResources(this.securityOptionsLabel, "securityOptionsLabel");
      this.securityOptionsLabel.Name = "securityOptionsLabel";
      // 
      // mainTableLayoutPanel
      // 
      resources.ApplyResources(this.mainTableLayoutPanel, "mainTableLayoutPanel");
      this.mainTableLayoutPanel.Controls.Add(this.futureLabel, 0, 0);
      this.mainTableLayoutPanel.Controls.Add(this.securityOptionsLayoutPanel, 0, 3);
      this.mainTableLayoutPanel.Controls.Add(this.radioButton1, 0, 1);
      this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 0, 4);
      this.mainTableLayoutPanel.Controls.Add(this.radioButton2LayoutPanel, 0, 2);
      this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
      // 
      // buttonTableLayoutPanel
      // 
      resources.ApplyResources(this.buttonTableLayoutPanel, "buttonTableLayoutPanel");
      this.buttonTableLayoutPanel.Controls.Add(this.okButton, 2, 0);
      this.buttonTableLayoutPanel.Controls.Add(this.backButton, 1, 0);
      this.buttonTableLayoutPanel.Controls.Add(this.helpButton1, 0, 0);
      this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
      // 
      // radioButton2LayoutPanel
      // 
      resources.ApplyResources(this.radioButton2LayoutPanel, "radioButton2LayoutPanel");
      this.radioButton2LayoutPanel.Controls.Add(this.radioButton2Label, 0, 1);
      this.radioButton2LayoutPanel.Controls.Add(this.radioButton2, 0, 0);
      this.radioButton2LayoutPanel.Name = "radioButton2LayoutPanel";
      // 
      // radioButton2Label
      // 
      resources.ApplyResources(this.radioButton2Label, "radioButton2Label");
      this.radioButton2Label.Name = "radioButton2Label";
      // 
      // radioButton2
      // 
      resources.ApplyResources(this.radioButton2, "radioButton2");
      this.radioButton2.Name = "radioButton2";
      this.radioButton2.TabStop = true;
      this.radioButton2.UseVisualStyleBackColor = true;
      this.radioButton2.CheckedChanged += new System.EventHandler(this.RadioButton2CheckChanged);
      // 
      // helpButton1
      // 
      resources.ApplyResources(this.helpButton1, "helpButton1");
      this.helpButton1.HelpTopic = "";
      this.helpButton1.Name = "helpButton1";
      this.helpButton1.UseVisualStyleBackColor = true;
      // 
      // ApprovalScopeDialog
      // 
      this.AcceptButton = this.okButton;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.backButton;
      this.Controls.Add(this.mainTableLayoutPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "ApprovalScopeDialog";
      this.securityOptionsLayoutPanel.ResumeLayout(false);
      this.securityOptionsLayoutPanel.PerformLayout();
      this.mainTableLayoutPanel.ResumeLayout(false);
      this.mainTableLayoutPanel.PerformLayout();
      this.buttonTableLayoutPanel.ResumeLayout(false);
      this.buttonTableLayoutPanel.PerformLayout();
      this.radioButton2LayoutPanel.ResumeLayout(false);
      this.radioButton2LayoutPanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
