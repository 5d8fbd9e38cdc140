/*
 * Turns objects selected in the Inventor browser into iLogic rule text, such as Feature.IsActive,
 * Component.IsActive, parameter assignments, MultiValue lists and ActiveModelState lines, and
 * collects it in a StringBuilder that Text returns. GetMenuItems looks at a selection and returns
 * the capture labels it offers. The label the user picks comes back as menuItemText in the full
 * constructor, and each Add* method compares against it to choose between a bare IsActive line, a
 * full component, pattern or constraint capture, or nothing. CaptureParametersFromInventorNode is
 * the capture entry point: it resolves browser nodes to native objects and routes them by type
 * through the CaptureParametersFromInvObject overloads. Parameter output is buffered through
 * m_paramOutList until AddParamBlockFinish, and constraints and iMate results met along the way
 * are gathered for callers to read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.iLogic.Core;
using Autodesk.iLogic.Core.ManagedAssembly;

using Inventor;
using iLogic.CaptureCurrentState;
using iLogic.ManagedDrawing;
using iLogic.Utility;
using Microsoft.VisualBasic;
using iLogic.MainDialogs;
using Parameter = Inventor.Parameter;
using Autodesk.iLogic.Core.ForRuleCode;
using Autodesk.iLogic.Runtime;

namespace iLogic
{
    /// <summary>
    /// Each instance serves one capture session: the short constructor is enough for GetMenuItems,
    /// while capturing needs the full constructor so that the menu label, parameter container and
    /// cursor position are set.
    /// </summary>
    public class CaptureIntoRule
    {
        /// <summary>
        /// Holds the generated VB rule text. Every capture method appends here, and Text and
        /// AppendEditorText read it back.
        /// </summary>
        private readonly System.Text.StringBuilder m_textBuilder = new System.Text.StringBuilder();

        /// <summary>
        /// Decides, through ReadyForOutput, whether a parameter is written at once.
        /// AddParamBlockFinish then writes whatever its GetOutputList returns.
        /// </summary>
        private readonly CadParamOutputList m_paramOutList = new CadParamOutputList();
        /// <summary>
        /// When true, a parameter that has an expression list also gets a MultiValue list line
        /// ahead of its assignment.
        /// </summary>
        private bool m_doMultivalList = true;

        private readonly Document m_doc;
        /// <summary>
        /// True when the root document is an assembly. Only then do part names or driver prefixes
        /// get added to feature and parameter lines.
        /// </summary>
        private readonly bool m_rootIsAssem;
        private readonly UcsToUcsConstraintCapture m_ucsToUcs;
        /// <summary>
        /// True for a drawing root. Assembly definitions met during capture are skipped in that
        /// case.
        /// </summary>
        private readonly bool m_rootIsDrawing;
        
        private readonly RuleEvalContainer m_paramsCont;
        /// <summary>
        /// When true, parts are named by their component in the parameter container, through
        /// RuleParamContainer.GetComponentForDoc, rather than by the document display name.
        /// </summary>
        private readonly bool m_doDynaParamCompo;

        /// <summary>
        /// The editor cursor position. It is handed unchanged to the component, pattern and
        /// constraint capture helpers.
        /// </summary>
        private int m_cursorPosition;
        /// <summary>
        /// The rule editor text those helpers receive. During an assembly capture it is refreshed
        /// after each object so that later helpers also see the text generated so far.
        /// </summary>
        private string m_editorText;
        /// <summary>
        /// The label picked from GetMenuItems. It is compared for equality with IsActiveStr() or
        /// the plain capture label, and searched with Contains for the constraints, key-column and
        /// drawing-annotation markers.
        /// </summary>
        private readonly string m_menuItemText;

        /// <summary>
        /// Shared by every CaptureComponentState call in this session, so variable names registered
        /// for one component stay visible to the next.
        /// </summary>
        private Dictionary<string, string> m_usedVariables = new Dictionary<string, string>();

        /// <summary>
        /// Full constructor used for capturing. Whether the root is an assembly or a drawing is
        /// worked out once here from the document type.
        /// </summary>
        internal CaptureIntoRule(
            Document doc,
            RuleEvalContainer paramsCont,
            bool doDynaParamCompo,
            UcsToUcsConstraintCapture ucsToUcs,
            int cursorPosition, string menuItemText, string editorText)
        {
            m_doc = doc;
            m_rootIsAssem = doc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject;
            m_rootIsDrawing = doc.DocumentType == DocumentTypeEnum.kDrawingDocumentObject;
            m_paramsCont = paramsCont;
            m_doDynaParamCompo = doDynaParamCompo;
            m_ucsToUcs = ucsToUcs;
            m_cursorPosition = cursorPosition;
            m_menuItemText = menuItemText;
            m_editorText = editorText;
        }

        /// <summary>
        /// The rule text generated so far. Reading it does not reset the builder.
        /// </summary>
        public string Text
        {
            get
            {
                return m_textBuilder.ToString();
            }
        }

        /// <summary>
        /// Lets the caller replace the editor text handed to later component and constraint
        /// captures.
        /// </summary>
        public void UpdateCachedEditorText(string text)
        {
            m_editorText = text;
        }

        /// <summary>
        /// Minimal constructor that sets only the document. The menu label and parameter container
        /// stay null, so only GetMenuItems should be used with it.
        /// </summary>
        internal CaptureIntoRule(Document doc)
        {
            m_doc = doc;
        }

        /// <summary>
        /// Sorts the selected nodes into sheets, views, constraints, patterns, occurrences of this
        /// document, and occurrences of other documents (substituted). It then picks the labels
        /// that suit the mix; an empty selection ends with the plain label at the bottom. Some node
        /// kinds end the scan early: a non-browser node, an unresolved object or a pattern from
        /// another document gives the plain label, an assembly definition returns its own list, and
        /// any other type is handed to GetMenuItemsForOtherTypes. Constraints found here go
        /// straight into m_generatedConstraints, so this pass already fills CollectedConstraints.
        /// </summary>
        public List<string> GetMenuItems(List<object> invNodes)
        {
            var patterns = new List<OccurrencePattern>();
            var addedOccs = new List<ComponentOccurrence>();
            var substitutedOccs = new List<ComponentOccurrence>();
            int sheetCount = 0;
            int viewCount = 0;
            bool hasConstrSubOcc = false;
            foreach (var obj in invNodes)
            {
                var node = obj as BrowserNode;
                if (node == null)
                {
                    // A non-browser object anywhere in the selection reduces the menu to the
                    // single plain capture label.
                    return new List<string> { My.Resources.RuleSyntaxTips.CaptureCurrentState };
                }
                var nofb = new NativeObjectFromBrowser(node);
                object nativeObject = nofb.NativeObject;
                if (nativeObject == null)
                {
                    return new List<string> { My.Resources.RuleSyntaxTips.CaptureCurrentState };
                }
                var sheet = nativeObject as Sheet;
                if (sheet != null)
                {
                    sheetCount++;
                    continue;
                }
                var view = nativeObject as DrawingView;
                if (view != null)
                {
                    viewCount++;
                    continue;
                }

                var constr = nativeObject as AssemblyConstraint;
                if (constr == null)
                {
                    var mateRes = nativeObject as iMateResult;
                    if (mateRes != null)
                    {
                        // An iMate result stands for its first constraint; Inventor collections
                        // are indexed from 1.
                        var constrs = mateRes.Constraints;
                        if (constrs.Count != 0)
                        {
                            constr = constrs[1];
                        }
                    }
                }
                var pattern = nativeObject as OccurrencePattern;

                if (constr != null)
                {
                    m_generatedConstraints.Add(constr);
                    continue;
                }
                else if (pattern != null)
                {
                    // Only patterns owned by this assembly can be captured. A pattern reached
                    // inside a subassembly cancels the specific menu items.
                    if (pattern.Parent?.Document == m_doc)
                    {
                        patterns.Add(pattern);
                        continue;
                    }
                    return new List<string> { My.Resources.RuleSyntaxTips.CaptureCurrentState };
                }
                var ocl = nativeObject as ComponentOccurrence;

                if (ocl != null)
                {
                    // Occurrences whose parent document is not the root count as substituted.
                    // Their presence later limits the menu to IsActive.
                    var anotherDoc = ocl.Parent.Document != m_doc;
                    if (anotherDoc)
                    {
                        // another document
                        substitutedOccs.Add(ocl);
                        continue;
                    }
                    else
                    {
                        // this document
                        addedOccs.Add(ocl);

                        // The scan over all assembly constraints runs until one occurrence is
                        // found with an up-to-date constraint; after that hasConstrSubOcc stays
                        // true and later occurrences skip it. The cast assumes m_doc is an
                        // assembly, which holds here because the occurrence's parent document is
                        // m_doc.
                        if (!hasConstrSubOcc)
                        {
                            foreach (AssemblyConstraint constr1 in ((AssemblyDocument)m_doc).ComponentDefinition.Constraints)
                            {
                                if (constr1.HealthStatus == HealthStatusEnum.kUpToDateHealth)
                                {
                                    if (constr1.OccurrenceOne == ocl || constr1.OccurrenceTwo == ocl)
                                    {
                                        hasConstrSubOcc = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    continue;
                }
                var apdoc = nativeObject as AssemblyComponentDefinition;
                if (apdoc != null)
                {
                    // The substitutes folder resolves to an assembly definition too, but it gets
                    // the generic handling instead of the component items.
                    if (CaptureLogic.IsSubstitutesFolderNode(nofb))
                    {
                        return GetMenuItemsForOtherTypes(invNodes);
                    }

                    var items = new List<string>();

                    // Capture keys having their own state:
                    items.Add(IsActiveStr()); // current state of Suppress/Activate
                    // For a whole assembly: IsActive always, Add only if it has occurrences, and
                    // Add with constraints only if constraints exist as well. The rest of the
                    // selection is ignored.
                    if (apdoc.Occurrences.Count > 0)
                    {
                        items.Add(AddStr(ForRuleCode.ManagedComponents.ThisObjectName));
                        if (apdoc.Constraints.Count > 0)
                        {
                            items.Add(AddStr(ForRuleCode.ManagedComponents.ThisObjectName + " " + ManagedConstraints.ThisObjectName));
                        }
                    }
                    return items;
                }
                return GetMenuItemsForOtherTypes(invNodes);
            }
            // A selection made up only of sheets and/or views gets the drawing annotation item,
            // provided that capture is enabled and the sheets and views are not mixed.
            if ((sheetCount > 0 || viewCount > 0)
                 && patterns.Count == 0 && addedOccs.Count == 0 && substitutedOccs.Count == 0)
            {
                if (DrawingAnnotationsCapture.CaptureEnabled)
                {
                    if (sheetCount > 0 && viewCount > 0)
                    {
                        return new List<string> { My.Resources.RuleSyntaxTips.CaptureCurrentState };
                    }
                    else
                    {
                        return new List<string> { AddDrawingStr(DrawingAnnotationsCapture.ThisObjectName) };
                    }
                }
                else
                {
                    // To avoid that two empty code lines are generated. Maybe a trap when
                    // the selection finally is not handled under a usual object.
                    return null;
                }
            }
            // Patterns mixed with other kinds, or any pattern whose first element is suppressed,
            // only get IsActive. A clean pattern-only selection also gets the Patterns Add item.
            if (patterns.Count > 0)
            {
                if (addedOccs.Count > 0 || substitutedOccs.Count > 0 || m_generatedConstraints.Count > 0)
                {
                    // "IsActive" for objects and capture trap:
                    return new List<string> { IsActiveStr() };
                }
                foreach (var pattern in patterns)
                {
                    if (CadAssemblyUtil.OccurrencePatternFirstIsSuppressed(pattern))
                    {
                        // "IsActive" is for deleted patterns OR
                        // for patterns with suppressed first elements because we don't
                        // have "Pattern.IsActive" functionality.
                        // We pass the true suppression state in code that is created
                        // by "IsActive" request and we just can't make in both cases.
                        return new List<string> { IsActiveStr() };
                    }
                }
                return new List<string> { IsActiveStr(), AddStr(ForRuleCode.ManagedPatterns.ThisObjectName) };
            }
            // Constraints mixed with occurrences only get IsActive. Constraints alone add the
            // Constraints Add item.
            if (m_generatedConstraints.Count > 0)
            {
                if (addedOccs.Count > 0 || substitutedOccs.Count > 0)
                {
                    return new List<string> { IsActiveStr() };
                }
                return new List<string> { IsActiveStr(), AddStr(ManagedConstraints.ThisObjectName) };
            }
            // Occurrences always offer IsActive. The Add variants appear only when every
            // occurrence belongs to this document; one substituted occurrence leaves IsActive
            // alone. For example, two standard Content Center parts of this document, one of them
            // constrained, give four items: IsActive, Add by designation, Add by key columns, and
            // Add with constraints.
            if (addedOccs.Count > 0 || substitutedOccs.Count > 0)
            {
                var items = new List<string>(3);

                items.Add(IsActiveStr());

                if (addedOccs.Count > 0 && substitutedOccs.Count == 0)
                {
                    // True only if every occurrence has a resolved reference, is a Content Center
                    // member, and has a family row found whose family is not custom. A missing
                    // reference, a non-library part or an unresolved row makes the whole result
                    // false.
                    bool allLibsAreKnown = addedOccs.All(occ =>
                    {
                        if (occ.ReferencedDocumentDescriptor == null || occ.ReferencedDocumentDescriptor.ReferenceMissing)
                        {
                            return false;
                        }
                        var defPart = occ.Definition as PartComponentDefinition;
                        if (defPart != null && defPart.IsContentMember)
                        {
                            var provider = new ContentCenterProvider((InventorServerObject)(StandardAddInServer.Instance.Application as InventorServer));
                            string familyName = string.Empty;
                            ContentTableRow ccRow = null;
                            provider.GetDocumentCCFamilyRow((Document)defPart.Document, ref familyName, ref ccRow);
                            if (ccRow != null)
                            {
                                return !ccRow.Parent.IsCustom;
                            }
                        }
                        return false;
                    });
                    if (allLibsAreKnown)
                    {
                        // Suggest to capture by disambiguation parameters
                        items.Add(AddStr(ForRuleCode.ManagedComponents.ThisObjectName, My.Resources.RuleSyntaxTips.AddCCPartByDesignation));
                        // Suggest to capture all key columns
                        items.Add(AddStr(ForRuleCode.ManagedComponents.ThisObjectName, My.Resources.RuleSyntaxTips.AddCCPartByKeyColumns));
                    }
                    else
                    {
                        // Suggest to capture all columns because one Content Center library is unknown.
                        items.Add(AddStr(ForRuleCode.ManagedComponents.ThisObjectName));
                    }

                    if (hasConstrSubOcc)
                    {
                        items.Add(AddStr(ForRuleCode.ManagedComponents.ThisObjectName + " " + ManagedConstraints.ThisObjectName));
                    }
                }
                return items;
            }

            return new List<string> { My.Resources.RuleSyntaxTips.CaptureCurrentState };
        }

        /// <summary>
        /// Handles a selection that GetMenuItems cannot classify. Only a single-node selection is
        /// inspected. It returns null (no menu) for a model state that CaptureLogic says cannot be
        /// changed, for the substitutes folder, and for a drawing sketch; every other case gets the
        /// plain capture label.
        /// </summary>
        private List<string> GetMenuItemsForOtherTypes(List<object> invNodes)
        {
            if (invNodes.Count == 1)
            {
                var node = invNodes[0] as BrowserNode;
                if (node != null)
                {
                    var nofb = new NativeObjectFromBrowserWithComponent(node);
                    if (nofb.NativeObject != null)
                    {
                        ObjectTypeEnum objectType = CadObjectUtil.GetObjectType(nofb.NativeObject);
                        if (objectType == ObjectTypeEnum.kModelStateObject)
                        {
                            if (!CaptureLogic.CanChangeModelState(m_doc, nofb.NativeObject, nofb.ContainingOccurrence))
                            {
                                return null;
                            }
                        }
                        else
                        {
                            if (CaptureLogic.IsSubstitutesFolderNode(nofb))
                            {
                                return null;
                            }
                            switch (objectType)
                            {
                                case ObjectTypeEnum.kDrawingSketchObject:
                                    return null;
                            }
                        }
                    }
                }
            }
            List<string> retVal = new List<string>
            {
                My.Resources.RuleSyntaxTips.CaptureCurrentState
            };
            return retVal;
        }

        /// <summary>
        /// Builds labels of the form "&lt;capture label&gt; (&lt;object&gt;.Add)" or "&lt;capture
        /// label&gt; (&lt;object&gt;.Add &lt;variant&gt;)". The capture code later finds the object
        /// and variant names in the chosen label through Contains.
        /// </summary>
        private string AddStr(string preStr, string disambiguationStr = null)
        {
            if (string.IsNullOrEmpty(disambiguationStr))
            {
                return My.Resources.RuleSyntaxTips.CaptureCurrentState + " (" + preStr + ".Add)";
            }
            return My.Resources.RuleSyntaxTips.CaptureCurrentState + " (" + preStr + ".Add " + disambiguationStr + ")";
        }

        /// <summary>
        /// Builds the drawing annotation label "&lt;capture label&gt; - &lt;object&gt;".
        /// AddSheetState and AddDrawingViewState look for the object name inside it.
        /// </summary>
        private string AddDrawingStr(string preStr)
        {
            return My.Resources.RuleSyntaxTips.CaptureCurrentState + " - " + preStr;
        }

        /// <summary>
        /// Label for the state-only capture. It is compared for exact equality with m_menuItemText
        /// in several places to switch to plain IsActive lines.
        /// </summary>
        private string IsActiveStr()
        {
            return My.Resources.RuleSyntaxTips.CaptureCurrentState + " (IsActive)";
        }

        /// <summary>
        /// Constraints to be captured together with the selection. They are filled by GetMenuItems,
        /// and by AddComponentState when the label asks for constraints; the Contains check there
        /// keeps duplicates out.
        /// </summary>
        private readonly List<AssemblyConstraint> m_generatedConstraints = new List<AssemblyConstraint>();
        /// <summary>
        /// Composite iMate results linked to captured components, each added once. They replace
        /// their individual constraints in the collection.
        /// </summary>
        private readonly List<iMateResult> m_generatedMates = new List<iMateResult>();

        public IEnumerable<AssemblyConstraint> CollectedConstraints
        {
            get
            {
                return m_generatedConstraints;
            }
        }

        public IEnumerable<iMateResult> CollectediMateResults
        {
            get
            {
                return m_generatedMates;
            }
        }

        /// <summary>
        /// Entry point for one selected item. A browser node with no direct native object is
        /// handled by capturing each child through CaptureNativeObjectFromBrowser. A non-node
        /// counts only if it is a parameter collection; derived and other parameter tables pass the
        /// check but produce no output in the dispatcher.
        /// </summary>
        public void CaptureParametersFromInventorNode(object invNode)
        {
            if (invNode is BrowserNode node)
            {
                var nofb = new NativeObjectFromBrowserWithComponent(node);
                if (nofb.NativeObject == null)
                {
                    nofb.InvokeOnChildren(CaptureNativeObjectFromBrowser);
                }
                else
                {
                    CaptureNativeObjectFromBrowser(nofb);
                }
            }
            else
            {
                if (invNode is UserParameters || invNode is ModelParameters || invNode is FinishParameters
                  || invNode is DerivedParameterTables || invNode is ParameterTables)
                {
                    CaptureParametersFromInvObject(invNode, false);
                }
            }
        }

        /// <summary>
        /// Writes a feature block: a header comment, the Feature.IsActive line, the modifiable
        /// parameters, the deferred parameters, and for thread features the thread designation
        /// last. Thread feature parameters are forced into Parameter("name") form.
        /// </summary>
        private void CaptureParametersFromInvObject(PartFeature partFeature, bool isSuppressed)
        {
            AddObjectNameComment(partFeature.Name);
            string partName = GetPartName(partFeature);
            AddFeatureState(partFeature, partName, isSuppressed);
            bool isTappedOrThreaded = ((partFeature.Type == ObjectTypeEnum.kFaceThreadFeatureObject) || (partFeature.Type == ObjectTypeEnum.kThreadFeatureObject));
            bool isPunchFeature = (partFeature.Type == ObjectTypeEnum.kPunchFeatureObject);
            foreach (Parameter param in partFeature.Parameters)
            {
                // For punch features only modifiable parameters are written. Other feature types
                // write every parameter that m_paramOutList releases.
                if (!isPunchFeature || ParamUtil.ValueIsModifiable(param)) // Skip read-only thickness and depth parameters of Punch feature
                {
                    AddParamAndExpWithCheck(param, isTappedOrThreaded);
                }
            }
            AddParamBlockFinish();
            if (isTappedOrThreaded)
            {
                AddThreadDesignation(partFeature, partName);
            }
        }

        /// <summary>
        /// Only dimensions whose parameter value can be modified are written, so driven or
        /// read-only dimensions are left out of the sketch block.
        /// </summary>
        private void CaptureParametersFromInvObject(Sketch sketch)
        {
            AddObjectNameComment(sketch.Name);
            foreach (DimensionConstraint sDim in sketch.DimensionConstraints)
            {
                var param = sDim.Parameter;
                if (ParamUtil.ValueIsModifiable(param))
                {
                    AddParamAndExpWithCheck(param);
                }
            }
            AddParamBlockFinish();
        }

        /// <summary>
        /// A work plane without parameters writes nothing, not even its header comment.
        /// </summary>
        private void CaptureParametersFromInvObject(WorkPlane workPlane)
        {
            var parms = CadWorkFeatureUtil.GetParams(workPlane);
            if (parms != null && parms.Count > 0)
            {
                AddObjectNameComment(workPlane.Name);
                foreach (Parameter param in parms)
                {
                    AddParamAndExpWithCheck(param);
                }
                AddParamBlockFinish();
            }
        }

        /// <summary>
        /// Captures a part definition: a header line when it comes from a document other than the
        /// root, then every work plane, then every feature with its own suppression state. Work
        /// planes go through the general dispatcher because no WorkPlane overload takes a
        /// suppression flag.
        /// </summary>
        private void CaptureParametersFromInvObject(PartComponentDefinition compDef, string name)
        {
            var compDoc = (Document)compDef.Document;
            if (compDoc != m_doc)
            {
                this.m_textBuilder.AppendLine().AppendLine(name + CadDocUtil.DisplayNameExt(compDoc));
            }
            foreach (WorkPlane workPlane in compDef.WorkPlanes)
            {
                CaptureParametersFromInvObject(workPlane, false);
            }
            foreach (PartFeature pfeat in compDef.Features)
            {
                this.CaptureParametersFromInvObject(pfeat, pfeat.Suppressed);
            }
        }

        /// <summary>
        /// Rebuilds m_editorText as the original text plus everything generated so far. It must get
        /// the starting text each time, or the generated text would be appended twice.
        /// </summary>
        private void AppendEditorText(string startEditorText)
        {
            m_editorText = startEditorText + m_textBuilder.ToString();
        }

        /// <summary>
        /// Captures a whole assembly: each occurrence that is not a pattern element, then each
        /// pattern. Only when IsActive was chosen does it also capture the assembly's own work
        /// planes and features. After every object the editor text is refreshed, so the next
        /// capture helper sees the lines already produced.
        /// </summary>
        private void CaptureParametersFromInvObject(AssemblyComponentDefinition compoDef)
        {
            string startEditorText = m_editorText;

            foreach (ComponentOccurrence occ in compoDef.Occurrences)
            {
                if (!occ.IsPatternElement)
                {
                    AddComponentState(occ);
                    AppendEditorText(startEditorText);
                }
            }
            foreach (OccurrencePattern pattern in compoDef.OccurrencePatterns)
            {
                this.CaptureParametersFromInvObject(pattern);
                AppendEditorText(startEditorText);
            }

            if (!string.IsNullOrEmpty(m_menuItemText) && m_menuItemText == IsActiveStr())
            {
                foreach (WorkPlane workPlane in compoDef.WorkPlanes)
                {
                    CaptureParametersFromInvObject(workPlane, false);
                    AppendEditorText(startEditorText);
                }
                foreach (PartFeature pfeat in compoDef.Features)
                {
                    this.CaptureParametersFromInvObject(pfeat, pfeat.Suppressed);
                    AppendEditorText(startEditorText);
                }
            }
        }

        private void CaptureParametersFromInvObject(ComponentOccurrence compo, NativeObjectFromBrowserWithComponent nofbc)
        {
            AddComponentState(compo, nofbc);
        }

        /// <summary>
        /// Writes nothing for an unnamed pattern, for the plain capture label, or for a pattern
        /// from another document. Under IsActive the pattern is written as Component.IsActive,
        /// using the suppression of its first element. Otherwise CapturePatternState produces the
        /// full pattern code.
        /// </summary>
        private void CaptureParametersFromInvObject(OccurrencePattern patt)
        {
            if (string.IsNullOrEmpty(patt.Name) || m_menuItemText == My.Resources.RuleSyntaxTips.CaptureCurrentState)
            {
                return;
            }

            var parentAsmDoc = patt.Parent;
            if (parentAsmDoc == null || parentAsmDoc.Document != m_doc)
            {
                return;
            }

            if (m_menuItemText == IsActiveStr())
            {
                bool isSuppressed = CadAssemblyUtil.OccurrencePatternFirstIsSuppressed(patt);
                AddObjectIsActive("Component", patt.Name, isSuppressed);
                return;
            }

            var patternCap = new CapturePatternState((AssemblyDocument)m_doc, m_cursorPosition, patt);
            m_textBuilder.Append(patternCap.CaptureCurrentState());
        }

        /// <summary>
        /// A model state gives one ActiveModelState line; every other object goes to the general
        /// dispatcher. The line is turned into a VB comment with a leading "' " unless the selected
        /// state is the active one. For example, selecting an inactive state of the root gives "'
        /// ThisDoc.ActiveModelState = ...", so the state is recorded without being switched.
        /// </summary>
        internal void CaptureNativeObjectFromBrowser(NativeObjectFromBrowserWithComponent nofb)
        {
            var nativeObject = nofb.NativeObject;
            ObjectTypeEnum objType = CadObjectUtil.GetObjectType(nativeObject);
            var containingOccurrence = nofb.ContainingOccurrence;

            // Model States are captured specifically. If captured in a general way then
            // two code lines would be captured: "ThisDoc.ActiveModelState" and
            // "Component.ActiveModelState". The first one is proper because a Part has no "Component.ActiveModelState".
            // handle for a Model State - substitute definition of ThisDoc.ActiveModelState
            if (objType == ObjectTypeEnum.kModelStateObject)
            {
                var nameUtils = new ModelStateNameUtils(StandardAddInServer.Instance.Application as InventorServer);
                string name = (nativeObject as ModelState).Name;
                if (containingOccurrence == null)
                {
                    string activeModelState = ModelStateOperations.GetActiveModelStateNameWithNoExceptions(m_doc);
                    string commentOut = (name == activeModelState) ? string.Empty : "' ";

                    this.m_textBuilder.AppendLine(string.Format("{0}ThisDoc.ActiveModelState = {1}",
                                                                commentOut,
                                                                ModelStateNameForCapture(name, nameUtils)));
                    return;
                }
                // For a state inside an occurrence, a line is written only if CaptureLogic allows
                // the change. The occurrence is addressed by its formatted containing path.
                var canChangeModelState = CaptureLogic.CanChangeModelState(m_doc, nativeObject, containingOccurrence);
                if (canChangeModelState)
                {
                    string retVal = CaptureCurrentStateBase.FormatComponentOccurrencePath(nofb.ContainingOccurrencePath);

                    string activeModelState = containingOccurrence.ActiveModelState;
                    string commentOut = (name == activeModelState) ? string.Empty : "' ";
                    this.m_textBuilder.AppendLine(string.Format("{0}Component.ActiveModelState({1}) = {2}",
                                                                commentOut,
                                                                retVal,
                                                                ModelStateNameForCapture(name, nameUtils)));
                    return;
                }
            }
            else
            {
                CaptureParametersFromInvObject(nofb.NativeObject, nofb.IsSuppressed, nofb);
            }
        }

        /// <summary>
        /// Central dispatcher that routes a native object by type to the matching capture overload.
        /// The order matters: features, sketches, work planes, constraints, iMate results and
        /// joints are tested by runtime type before any ObjectTypeEnum checks. Reference parameter
        /// collections and derived or other parameter tables deliberately produce nothing.
        /// </summary>
        internal void CaptureParametersFromInvObject(object nativeObject,
                                       bool isSuppressed,
                                       NativeObjectFromBrowserWithComponent nofbc = null)
        {
            ObjectTypeEnum objType = CadObjectUtil.GetObjectType(nativeObject);

            if (nativeObject is PartFeature partFeature)
            {
                this.CaptureParametersFromInvObject(partFeature, isSuppressed);
                return;
            }
            if (nativeObject is Sketch sketch)
            {
                // Drawing sketches are also Sketch objects, so they are excluded here before the
                // sketch overload would list their dimensions.
                if (sketch is DrawingSketch)
                {
                    return;
                }
                this.CaptureParametersFromInvObject(sketch);
                return;
            }
            if (nativeObject is WorkPlane plane)
            {
                this.CaptureParametersFromInvObject(plane);
                return;
            }
            var constr = nativeObject as AssemblyConstraint;
            if (constr != null)
            {
                AddConstraintState(constr);
                return;
            }

            var mateRes = nativeObject as iMateResult;
            if (mateRes != null)
            {
                var constrs = mateRes.Constraints;
                if (constrs.Count != 0)
                {
                    AddConstraintState(constrs[1]);
                }
                return;
            }
            var joint = nativeObject as AssemblyJoint;
            if (joint != null)
            {
                AddJointState(joint);
                return;
            }
            if (nativeObject is ReferenceParameters)
            {
                return;
            }
            bool isUser = nativeObject is UserParameters;
            bool isModel = nativeObject is ModelParameters;
            bool isFinish = nativeObject is FinishParameters;
            // Plain parameter collections and any other enumerable of Parameter share one loop.
            // Only the header differs, and the fallback header is the reference-parameters label.
            if (isUser || isModel || isFinish || nativeObject is IEnumerable<Parameter>)
            {
                if (isUser)
                {
                    AddObjectNameComment(My.Resources.StringsA1.ParametersUser);
                }
                else if (isModel)
                {
                    AddObjectNameComment(My.Resources.StringsA1.ParametersModel);
                }
                else if (isFinish)
                {
                    AddObjectNameComment(My.Resources.StringsA1.ParametersFinish);
                }
                else
                {
                    AddObjectNameComment(My.Resources.StringsA1.ParametersReference);
                }
                foreach (Parameter param in (System.Collections.IEnumerable)nativeObject)
                {
                    if (ParamUtil.ValueIsModifiable(param))
                    {
                        AddParamAndExpWithCheck(param);
                    }
                }
                AddParamBlockFinish();
                return;
            }
            // For template parts support (not supported)
            if (nativeObject is DerivedParameterTables)
            {
                return;
            }
            // For AnyCAD parts support (not supported)
            if (nativeObject is ParameterTables)
            {
                return;
            }
            var compDef = nativeObject as PartComponentDefinition;
            // Part and sheet metal definitions go through the same overload. Only the header
            // prefix written for a non-root document differs.
            if (objType == ObjectTypeEnum.kPartComponentDefinitionObject)
            {
                this.CaptureParametersFromInvObject(compDef, "' Part : ");
                return;
            }
            if (objType == ObjectTypeEnum.kSheetMetalComponentDefinitionObject)
            {
                this.CaptureParametersFromInvObject(compDef, "' Sheet Metal Part : ");
                return;
            }
            if (objType == ObjectTypeEnum.kAssemblyDocumentObject || objType == ObjectTypeEnum.kAssemblyComponentDefinitionObject)
            {
                // Under a drawing root an assembly definition is not captured at all.
                if (m_rootIsDrawing)
                {
                    return;
                }
                var asmDef = (AssemblyComponentDefinition)nativeObject;
                this.CaptureParametersFromInvObject(asmDef);
                return;
            }
            if (objType == ObjectTypeEnum.kComponentOccurrenceObject)
            {
                var occ = (ComponentOccurrence)nativeObject;
                this.CaptureParametersFromInvObject(occ, nofbc);
                return;
            }
            if (objType == ObjectTypeEnum.kOccurrencePatternIndividualObject
                  || objType == ObjectTypeEnum.kOccurrencePatternMirrorObject
                  || objType == ObjectTypeEnum.kOccurrencePatternRectangularObject
                  || objType == ObjectTypeEnum.kOccurrencePatternCircularObject)
            {
                var pattern = nativeObject as OccurrencePattern;
                if (pattern != null)
                {
                    this.CaptureParametersFromInvObject(pattern);
                }
                return;
            }
            if (objType == ObjectTypeEnum.kSheetObject)
            {
                this.AddSheetState(nativeObject as Sheet);
                return;
            }
            if (objType == ObjectTypeEnum.kDrawingViewObject)
            {
                this.AddDrawingViewState(nativeObject as DrawingView);
            }
        }

        /// <summary>
        /// Sheets are captured only when the chosen label is the drawing annotation item built by
        /// AddDrawingStr.
        /// </summary>
        private void AddSheetState(Sheet sheet)
        {
            if (this.m_menuItemText.Contains(DrawingAnnotationsCapture.ThisObjectName))
            {
                var draCap = new DrawingAnnotationsCapture(sheet);
                this.m_textBuilder.Append(draCap.CaptureCurrentStateAnnotations());
            }
        }

        /// <summary>
        /// Same rule as for sheets. The view is captured through its parent sheet plus its name.
        /// </summary>
        private void AddDrawingViewState(DrawingView view)
        {
            if (this.m_menuItemText.Contains(DrawingAnnotationsCapture.ThisObjectName))
            {
                var draCap = new DrawingAnnotationsCapture(view.Parent, view.Name);
                this.m_textBuilder.Append(draCap.CaptureCurrentStateAnnotations());
            }
        }

        /// <summary>
        /// Writes a blank line and then a VB comment line "' ***name***" that heads each captured
        /// block.
        /// </summary>
        private void AddObjectNameComment(string name)
        {
            this.m_textBuilder.AppendLine().AppendLine("' ***" + name + "***");
        }

        /// <summary>
        /// Returns an empty string unless the root is an assembly and the feature lives in another
        /// document. In that case it returns the document display name, or the component name when
        /// dynamic component parameters are on and a component is found. An empty result selects
        /// the single-argument Feature calls.
        /// </summary>
        private string GetPartName(PartFeature feature)
        {
            string partName = string.Empty;
            if (m_rootIsAssem)
            {
                var partDoc = (Document)feature.Parent.Document;
                if (partDoc != m_doc)
                {
                    partName = CadDocUtil.DisplayNameExt(partDoc);
                    if (m_doDynaParamCompo)
                    {
                        var compo = ((RuleParamContainer)m_paramsCont).GetComponentForDoc(partDoc);
                        if (compo != null)
                        {
                            partName = compo.Name;
                        }
                    }
                }
            }
            return partName;
        }

        /// <summary>
        /// Writes for example Feature.IsActive("Part1:1", "Extrusion1") = True. Boolean.ToString
        /// yields True or False, which VB reads directly. Both names have their quotes escaped.
        /// </summary>
        private void AddFeatureState(PartFeature feature, string partName, bool isSuppressed)
        {
            this.m_textBuilder.Append("Feature.IsActive(");
            if (!string.IsNullOrEmpty(partName))
            {
                this.m_textBuilder.Append("\"" + StringUtil.EscapeQuotes(partName) + "\", ");
            }
            this.m_textBuilder.AppendLine(
                "\"" + StringUtil.EscapeQuotes(feature.Name) + "\") = " + (!isSuppressed).ToString());
        }

        /// <summary>
        /// Nothing is written when no designation can be read. Otherwise it uses the same optional
        /// part-name argument as AddFeatureState.
        /// </summary>
        private void AddThreadDesignation(PartFeature feature, string partName)
        {
            string thrDesignation = CadThreadUtil.GetThreadDesignation(feature);
            if (!string.IsNullOrEmpty(thrDesignation))
            {
                this.m_textBuilder.Append("Feature.ThreadDesignation(");
                if (!string.IsNullOrEmpty(partName))
                {
                    this.m_textBuilder.Append("\"" + StringUtil.EscapeQuotes(partName) + "\", ");
                }
                this.m_textBuilder.AppendLine(
                    "\"" + StringUtil.EscapeQuotes(feature.Name) + "\") = \"" + StringUtil.EscapeQuotes(thrDesignation) + "\"");
            }
        }

        /// <summary>
        /// Skips unnamed occurrences, the plain capture label, and occurrences without a document
        /// descriptor or imported associatively (substitutes). Under IsActive it writes
        /// Component.IsActive with the full path from the containing occurrences down to this one;
        /// that path is already formatted, so it is not quoted again.
        /// </summary>
        private void AddComponentState(ComponentOccurrence compo, NativeObjectFromBrowserWithComponent nofbc = null)
        {
            if (string.IsNullOrEmpty(compo.Name) || m_menuItemText == My.Resources.RuleSyntaxTips.CaptureCurrentState)
            {
                return;
            }
            if (compo.ReferencedDocumentDescriptor == null || compo.IsAssociativelyImported)
            {
                return; // substitutesFolder
            }

            if (m_menuItemText == IsActiveStr())
            {
                string path = CaptureCurrentState.CaptureCurrentStateBase.FormatComponentOccurrencePath((nofbc?.ContainingOccurrencePath ?? new List<ComponentOccurrence>()).Concat(new[] { compo }).ToList());
                AddObjectIsActive("Component", path, compo.Suppressed, true);
                return;
            }
            // A full component capture needs an occurrence owned by the root whose reference is
            // resolved. Otherwise nothing is written.
            if (compo.Parent.Document == m_doc && !compo.ReferencedDocumentDescriptor.ReferenceMissing)
            {
                // Occurrence of this doc
                var compCap = new CaptureComponentState((AssemblyDocument)m_doc, m_cursorPosition,
                                                        RuleIsExternal);
                compCap.CaptureStandardCCPartsByKeyColumns =
                    m_menuItemText.Contains(My.Resources.RuleSyntaxTips.AddCCPartByKeyColumns);
            
                m_textBuilder.Append(
                    compCap.CaptureCurrentState(compo, m_editorText, m_usedVariables));

                // With the constraints variant chosen, every healthy root constraint that touches
                // this occurrence is collected. A constraint created by an iMate is collected
                // through its composite iMate result instead, and each result is added once.
                if (m_menuItemText.Contains(ManagedConstraints.ThisObjectName))
                {
                    foreach (AssemblyConstraint constr in ((AssemblyDocument)m_doc).ComponentDefinition.Constraints)
                    {
                        if (CaptureConstraintState.IsConstraintHealthGood(constr))
                        {
                            iMateResult mateResult = GetCompositeiMateResult(constr);
                            if (mateResult == null)
                            {
                                if (!m_generatedConstraints.Contains(constr) &&
                                    (constr.OccurrenceOne == compo || constr.OccurrenceTwo == compo))
                                {
                                    m_generatedConstraints.Add(constr);
                                }
                            }
                            else
                            {
                                if (!m_generatedMates.Contains(mateResult))
                                {
                                    if (constr.OccurrenceOne == compo || constr.OccurrenceTwo == compo)
                                    {
                                        m_generatedMates.Add(mateResult);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a constraint created by an iMate, returns the parent composite of its iMate result.
        /// Otherwise returns null, and callers then treat it as a plain constraint.
        /// </summary>
        private iMateResult GetCompositeiMateResult(AssemblyConstraint constraint)
        {
            if (constraint.ResultOfiMate)
            {
                return constraint.iMateResult.ParentComposite;
            }
            return null;
        }

        /// <summary>
        /// Follows the same skip rules as components. Under IsActive a constraint created by an
        /// iMate is written under its composite's name and suppression. Otherwise
        /// CaptureConstraintState generates the full constraint, using the UCS-to-UCS capture.
        /// </summary>
        private void AddConstraintState(AssemblyConstraint constraint)
        {
            if (string.IsNullOrEmpty(constraint.Name) || m_menuItemText == My.Resources.RuleSyntaxTips.CaptureCurrentState)
            {
                return;
            }
            var parentAsmDoc = constraint.Parent;
            if (parentAsmDoc == null || parentAsmDoc.Document != m_doc)
            {
                return;
            }
            if (m_menuItemText == IsActiveStr())
            {
                // This constraint belongs to My.Resources.ElementsAssemblyConstraints and
                // constants aren't localized.
                iMateResult mateResult = GetCompositeiMateResult(constraint);
                if (mateResult == null)
                {
                    AddObjectIsActive("Constraint", constraint.Name, constraint.Suppressed);
                }
                else
                {
                    AddObjectIsActive("Constraint", mateResult.Name, mateResult.Suppressed);
                }
                return;
            }
            var constrCap = new CaptureConstraintState((AssemblyDocument)m_doc,
                                                       m_ucsToUcs, m_cursorPosition);
            m_textBuilder.Append(constrCap.CaptureCurrentState(constraint, m_editorText));
        }

        /// <summary>
        /// Joints always get only an IsActive line, whatever label was chosen. The only skip is a
        /// joint without a name.
        /// </summary>
        private void AddJointState(AssemblyJoint joint)
        {
            if (string.IsNullOrEmpty(joint.Name))
            {
                return;
            }
            AddObjectIsActive("Joint", joint.Name, joint.Suppressed);
        }

        /// <summary>
        /// Writes for example Joint.IsActive("Rigid:1") = True, because the interpolated bool
        /// prints as True or False. Names already formatted by the caller (cadNameIsProcessed) are
        /// neither quoted nor escaped.
        /// </summary>
        private void AddObjectIsActive(string ruleObjectName, string cadObjectName, bool isSuppressed, bool cadNameIsProcessed = false)
        {
            if (!cadNameIsProcessed)
            {
                cadObjectName = "\"" + StringUtil.EscapeQuotes(cadObjectName) + "\"";
            }
            m_textBuilder.AppendLine(
              $"{ruleObjectName}.IsActive({cadObjectName}) = {!isSuppressed}");
        }

        /// <summary>
        /// True when the rule in the parameter container is stored in a file. It is passed on to
        /// the component capture.
        /// </summary>
        private bool RuleIsExternal
        {
            get
            {
                return m_paramsCont.Rule is LmiRuleInFile;
            }
        }

        /// <summary>
        /// Writes the parameter now only if m_paramOutList releases it. Whatever the list returns
        /// later is written by AddParamBlockFinish at the end of the block.
        /// </summary>
        public void AddParamAndExpWithCheck(Parameter param, bool useParamFunction = false)
        {
            if (m_paramOutList.ReadyForOutput(param))
            {
                AddParamAndExpression(param, useParamFunction);
            }
        }

        /// <summary>
        /// Writes one assignment line, preceded by a MultiValue line when the parameter has an
        /// expression list. Text values are written as quoted values. Numeric expressions that the
        /// format reader says cannot be plain VB are written as quoted expression strings, and all
        /// others are converted with ExpressionForVb. In an assembly, a driven parameter from
        /// another document also gets its driver names prefixed.
        /// </summary>
        private void AddParamAndExpression(Parameter param, bool useParamFunction = false)
        {
            ParameterDataType dataType = ParamUtil.GetDataType(param);
            bool needsParameterFunction = false;
            if (dataType == ParameterDataType.kNumberDataType)
            {
                ParameterExpressionFormatReader expressionReader = new ParameterExpressionFormatReader(param);
                needsParameterFunction = ParameterExpressionFormatReader.NeedsParameterFunction(expressionReader.ExpressionType);
            }
            ParameterNameForCapture paramNameForCapture = new ParameterNameForCapture(param, needsParameterFunction, m_doDynaParamCompo, m_paramsCont, m_doc, m_rootIsAssem);
            string paramName = paramNameForCapture.ParameterNameForAssignment;

            if (m_doMultivalList)
            {
                var expList = param.ExpressionList;
                if (expList != null && expList.Count > 0)
                {
                    AddMultiValueList(paramNameForCapture.ParameterNameSimple, paramNameForCapture.CompoAndParamName, param, ParamUtil.GetDataType(param) == ParameterDataType.kNumberDataType);
                }
            }
            // Forces the Parameter("name") = form, unless the name from ParameterNameForCapture
            // already uses it, so the call is not wrapped twice.
            if (useParamFunction && !paramName.StartsWith("Parameter("))
            {
                this.m_textBuilder.Append("Parameter(");
                this.m_textBuilder.Append("\"" + paramName + "\") = ");
            }
            else
            {
                this.m_textBuilder.Append(paramName).Append(" = ");
            }

            string expression = string.Empty;
            if (dataType == ParameterDataType.kTextDataType)
            {
                expression = StringUtil.QuotedString(param.Value.ToString());
            }
            else if (!needsParameterFunction)
            {
                expression = ExpressionForVb(param.Expression);
            }
            else
            {
                expression = StringUtil.QuotedString(param.Expression);
            }

            // Reference parameters are excluded, and prefixes are added only when the parameter's
            // document is not the root.
            if (m_rootIsAssem && param.Type != ParameterObjectTypeEnum.kReferenceParameterObject)
            {
                var drivers = param.DrivenBy;
                if (drivers.Count > 0)
                {
                    var paramDoc = CadDocUtil.ParamGetDoc(param);
                    if (paramDoc != m_doc)
                    {
                        this.AddPartNameToExpression(ref expression, paramDoc, drivers);
                    }
                }
            }
            m_textBuilder.AppendLine(expression);
        }

        /// <summary>
        /// Writes MultiValue.SetList("name", ...) or, for a component parameter, SetListInComponent
        /// with the prepared component and parameter arguments. Numeric items go in bare unless
        /// they contain a comma, which would split the VB argument list, so "10" stays 10 while "10
        /// mm" or "1,5" is quoted.
        /// </summary>
        private void AddMultiValueList(string paramNameInRule, string compoAndParamName, Parameter param, bool isNumberParam)
        {
            if (string.IsNullOrEmpty(compoAndParamName))
            {
                m_textBuilder.Append(@"MultiValue.SetList(""" + paramNameInRule + "\"");
            }
            else
            {
                m_textBuilder.Append("MultiValue.SetListInComponent(" + compoAndParamName);
            }
            foreach (string item in CadExpressionList.GetExpressionList(param))
            {
                m_textBuilder.Append(", ");
                if (isNumberParam && item.IndexOf(',') < 0 && Information.IsNumeric(item))
                {
                    m_textBuilder.Append(item);
                }
                else
                {
                    m_textBuilder.Append(StringUtil.QuotedString(item));
                }
            }
            m_textBuilder.AppendLine(")");
        }

        /// <summary>
        /// Flushes the parameters that m_paramOutList still returns, using the same assignment
        /// format but without the Parameter() wrapper.
        /// </summary>
        public void AddParamBlockFinish()
        {
            foreach (Parameter param in m_paramOutList.GetOutputList())
            {
                this.AddParamAndExpression(param);
            }
        }

        /// <summary>
        /// Rewrites an expression so that names of driving parameters point into the part. A name
        /// is replaced with "&lt;display name&gt;.&lt;name&gt;", or with
        /// Parameter("&lt;component&gt;", "&lt;name&gt;") when a dynamic component is found. A name
        /// matches only as a whole token: the previous and next characters must not be parameter
        /// characters, and the first driver in collection order that matches wins. For example,
        /// with drivers Length and Length0, "Length0+1" rejects Length because '0' follows it, and
        /// replaces Length0. The expression is rewritten only if at least one match was made.
        /// </summary>
        private void AddPartNameToExpression(ref string expr, Document doc, ObjectCollection drivers)
        {
            string lookupPart = CadDocUtil.DisplayNameExt(doc) + ".";
            string lookupParam = string.Empty;
            if (m_doDynaParamCompo)
            {
                var compo = ((RuleParamContainer)m_paramsCont).GetComponentForDoc(doc);
                if (compo != null)
                {
                    lookupParam = "Parameter(\"" + StringUtil.EscapeQuotes(compo.Name) + "\", \"";
                }
            }
            var retVal = new StringBuilder();
            char prevChar = ' ';
            int replacedMatches = 0; // All intermediate strings are accepted as a match
                                     // for example "Length0" -> "Part1.Length"
                                        //           "Length0" -> "Part1.Length0"
                                        //           "Length"  -> "Part1.Length"
            int exprLen = expr.Length;
            int inx = 0;
            while (inx < exprLen)
            {
                char c = expr[inx];
                bool replaced = false;
                // Matching is attempted only where a token starts. After a replacement prevChar
                // holds the first letter of the matched name, which keeps the next scan position
                // from being treated as a token start.
                if (StringUtil.IsCharOfCadParam(c, true) & !StringUtil.IsCharOfCadParam(prevChar, true))
                {
                    foreach (object obj in drivers)
                    {
                        var param = obj as Parameter;
                        if (param != null)
                        {
                            string pname = param.Name;
                            if (inx <= exprLen - pname.Length)
                            {
                                if (expr.Substring(inx, pname.Length) == pname)
                                {
                                    char nextChar = ' ';
                                    if (inx < exprLen - pname.Length)
                                    {
                                        nextChar = expr[inx + pname.Length];
                                    }
                                    if (!StringUtil.IsCharOfCadParam(nextChar, true))
                                    {
                                        inx += pname.Length;
                                        if (string.IsNullOrEmpty(lookupParam))
                                        {
                                            retVal.Append(lookupPart + pname);
                                        }
                                        else
                                        {
                                            retVal.Append(lookupParam + pname + "\")");
                                        }
                                        replacedMatches++;
                                        replaced = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                if (!replaced)
                {
                    retVal.Append(c);
                    inx++;
                }
                prevChar = c;
            }
            if (replacedMatches > 0)
            {
                expr = retVal.ToString();
            }
        }

        /// <summary>
        /// Converts a CAD parameter expression into VB rule syntax. Decimal separators become dots,
        /// "sign(" becomes "sign0(", "log(" becomes "log10(", and every semicolon becomes a comma.
        /// For example, "sign(d0;1)" becomes "sign0(d0,1)".
        /// </summary>
        public static string ExpressionForVb(string expr)
        {
            expr = ConvInvariant.ParamExpressionToDot(expr);
            if (expr.IndexOf("sign(", StringComparison.Ordinal) >= 0)
            {
                expr = expr.Replace("sign(", "sign0(");
            }
            if (expr.IndexOf("log(", StringComparison.Ordinal) >= 0)
            {
                expr = expr.Replace("log(", "log10(");
            }
            if (expr.IndexOf(';') >= 0)
            {
                expr = expr.Replace(';', ',');
            }
            return expr;
        }

        /// <summary>
        /// Uses the expression that ModelStateNameUtils provides for the name when it gives a
        /// non-empty one. Otherwise it falls back to the escaped, quoted name.
        /// </summary>
        private static string ModelStateNameForCapture(string name, ModelStateNameUtils nameUtils)
        {
            string valExp = nameUtils.GetExpressionForCapture(name);
            if (!string.IsNullOrEmpty(valExp))
            {
                return valExp;
            }
            else
            {
                return NameInQuotes(name);
            }
        }

        private static string NameInQuotes(string name)
        {
            return ("\"" + StringUtil.EscapeQuotes(name) + "\"");
        }

    }
}
