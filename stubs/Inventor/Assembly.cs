// Stand-in for the CAD host's assembly objects (namespace Inventor): occurrences of other documents,
// constraints and joints between them, iMate results and occurrence patterns. A plain record of what
// an assembly holds; nothing is solved or moved.
using System;
using System.Linq;

namespace Inventor
{
	public partial class AssemblyComponentDefinition
	{
		private ComponentOccurrences m_occurrences;
		private AssemblyConstraints m_constraints;
		private AssemblyJoints m_joints;
		private iMateResults m_iMateResults;
		private OccurrencePatterns m_patterns;

		public ComponentOccurrences Occurrences => m_occurrences ?? (m_occurrences = new ComponentOccurrences(this));

		public AssemblyConstraints Constraints => m_constraints ?? (m_constraints = new AssemblyConstraints(this));

		public AssemblyJoints Joints => m_joints ?? (m_joints = new AssemblyJoints(this));

		public iMateResults iMateResults => m_iMateResults ?? (m_iMateResults = new iMateResults());

		public OccurrencePatterns OccurrencePatterns => m_patterns ?? (m_patterns = new OccurrencePatterns(this));
	}

	public class ComponentOccurrences : HostCollection<ComponentOccurrence>
	{
		private readonly AssemblyComponentDefinition m_parent;

		internal ComponentOccurrences(AssemblyComponentDefinition parent)
		{
			m_parent = parent;
		}

		/// <summary>
		/// The host's Add takes the placement as a Matrix, not x, y and z. It also loads the file.
		/// Here a document not already in Application.Documents is left null, so ReferenceMissing
		/// is true.
		/// </summary>
		public ComponentOccurrence Add(string fullDocumentName, double x = 0, double y = 0, double z = 0)
		{
			var app = ((Document)m_parent.Document).Application;
			var doc = app.Documents.Cast<Document>().FirstOrDefault(d => string.Equals(d.FullFileName, fullDocumentName, StringComparison.OrdinalIgnoreCase));
			string baseName = System.IO.Path.GetFileNameWithoutExtension(fullDocumentName) + ":";
			int n = 1;
			while (Items.Any(o => o.Name == baseName + n))
				n++;
			var occ = new ComponentOccurrence(m_parent, baseName + n, new DocumentDescriptor(fullDocumentName, doc), new[] { x, y, z });
			Items.Add(occ);
			return occ;
		}
	}

	public class DocumentDescriptor
	{
		internal DocumentDescriptor(string fullDocumentName, Document document)
		{
			FullDocumentName = fullDocumentName;
			ReferencedDocument = document;
		}

		public string FullDocumentName { get; }

		public Document ReferencedDocument { get; }

		public bool ReferenceMissing => ReferencedDocument == null;
	}

	public class ComponentOccurrence
	{
		internal ComponentOccurrence(AssemblyComponentDefinition parent, string name, DocumentDescriptor descriptor, double[] position)
		{
			Parent = parent;
			Name = name;
			ReferencedDocumentDescriptor = descriptor;
			Position = position;
			ActiveModelState = Definition?.ModelStates.ActiveModelState.Name;
		}

		public string Name { get; }

		public ObjectTypeEnum Type => ObjectTypeEnum.kComponentOccurrenceObject;

		public AssemblyComponentDefinition Parent { get; }

		public DocumentDescriptor ReferencedDocumentDescriptor { get; }

		public ComponentDefinition Definition
		{
			get
			{
				switch (ReferencedDocumentDescriptor.ReferencedDocument)
				{
					case PartDocument part: return part.ComponentDefinition;
					case AssemblyDocument assembly: return assembly.ComponentDefinition;
					default: return null;
				}
			}
		}

		public double[] Position { get; }

		public bool Suppressed { get; set; }

		public bool Grounded { get; set; }

		public bool IsPatternElement { get; internal set; }

		public bool IsAssociativelyImported => false;

		public string ActiveModelState { get; set; }
	}

	public class AssemblyConstraints : HostCollection<AssemblyConstraint>
	{
		private readonly AssemblyComponentDefinition m_parent;

		internal AssemblyConstraints(AssemblyComponentDefinition parent)
		{
			m_parent = parent;
		}

		/// <summary>
		/// The host has a separate method for each constraint kind, such as AddMateConstraint, and
		/// takes the geometry entities only. This single generic Add with occurrences and work
		/// planes is the stub's own.
		/// </summary>
		public T Add<T>(ComponentOccurrence occurrenceOne, WorkPlane entityOne, ComponentOccurrence occurrenceTwo, WorkPlane entityTwo, string value) where T : AssemblyConstraint, new()
		{
			var constraint = new T();
			string kind = typeof(T).Name.Replace("Constraint", "");
			int n = 1;
			while (Items.Any(c => c.Name == kind + ":" + n))
				n++;
			constraint.Name = kind + ":" + n;
			constraint.Parent = m_parent;
			constraint.OccurrenceOne = occurrenceOne;
			constraint.EntityOne = entityOne;
			constraint.OccurrenceTwo = occurrenceTwo;
			constraint.EntityTwo = entityTwo;
			constraint.Value = m_parent.AddModelParameter(value, constraint is AngleConstraint ? "deg" : "mm");
			Items.Add(constraint);
			return constraint;
		}
	}

	public abstract class AssemblyConstraint
	{
		public string Name { get; internal set; }

		public AssemblyComponentDefinition Parent { get; internal set; }

		public ComponentOccurrence OccurrenceOne { get; internal set; }

		public ComponentOccurrence OccurrenceTwo { get; internal set; }

		public WorkPlane EntityOne { get; internal set; }

		public WorkPlane EntityTwo { get; internal set; }

		public bool Suppressed { get; set; }

		/// <summary>
		/// No solver runs here. The status comes only from the suppression flags and missing
		/// references. Anything not suppressed and with both documents present reads as up to date.
		/// </summary>
		public HealthStatusEnum HealthStatus
		{
			get
			{
				if (Suppressed)
					return HealthStatusEnum.kSuppressedHealth;
				if (new[] { OccurrenceOne, OccurrenceTwo }.Any(o => o.Suppressed || o.ReferencedDocumentDescriptor.ReferenceMissing))
					return HealthStatusEnum.kDriverLostHealth;
				return HealthStatusEnum.kUpToDateHealth;
			}
		}

		public bool ResultOfiMate => iMateResult != null;

		public iMateResult iMateResult { get; internal set; }

		internal Parameter Value { get; set; }
	}

	public class MateConstraint : AssemblyConstraint
	{
		public Parameter Offset => Value;
	}

	public class FlushConstraint : AssemblyConstraint
	{
		public Parameter Offset => Value;
	}

	public class AngleConstraint : AssemblyConstraint
	{
		public Parameter Angle => Value;
	}

	public class TangentConstraint : AssemblyConstraint
	{
		public Parameter Offset => Value;
	}

	public class InsertConstraint : AssemblyConstraint
	{
		public Parameter Distance => Value;
	}

	public class iMateResults : HostCollection<iMateResult>
	{
		public iMateResult Add(string name, params AssemblyConstraint[] constraints)
		{
			var result = new iMateResult(name);
			foreach (AssemblyConstraint constraint in constraints)
			{
				constraint.iMateResult = result;
				result.Constraints.Items.Add(constraint);
			}
			Items.Add(result);
			return result;
		}

		public iMateResult AddComposite(string name, params iMateResult[] members)
		{
			var composite = new iMateResult(name);
			foreach (iMateResult member in members)
			{
				member.ParentComposite = composite;
				composite.Constraints.Items.AddRange(member.Constraints.Items);
			}
			Items.Add(composite);
			return composite;
		}
	}

	public class iMateResult
	{
		internal iMateResult(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public HostCollection<AssemblyConstraint> Constraints { get; } = new HostCollection<AssemblyConstraint>();

		public iMateResult ParentComposite { get; internal set; }

		public bool Suppressed => Constraints.Items.All(c => c.Suppressed);
	}

	public class AssemblyJoints : HostCollection<AssemblyJoint>
	{
		private readonly AssemblyComponentDefinition m_parent;

		internal AssemblyJoints(AssemblyComponentDefinition parent)
		{
			m_parent = parent;
		}

		/// <summary>
		/// The host adds joints through an AssemblyJointDefinition passed to Add. This direct
		/// rotational call is the stub's own.
		/// </summary>
		public AssemblyJoint AddRotational(ComponentOccurrence occurrenceOne, ComponentOccurrence occurrenceTwo, string angle)
		{
			var joint = new AssemblyJoint("Rotational:" + (Count + 1), occurrenceOne, occurrenceTwo, m_parent.AddModelParameter(angle, "deg"));
			Items.Add(joint);
			return joint;
		}
	}

	public class AssemblyJoint
	{
		internal AssemblyJoint(string name, ComponentOccurrence occurrenceOne, ComponentOccurrence occurrenceTwo, Parameter angle)
		{
			Name = name;
			OccurrenceOne = occurrenceOne;
			OccurrenceTwo = occurrenceTwo;
			Angle = angle;
		}

		public string Name { get; }

		public ComponentOccurrence OccurrenceOne { get; }

		public ComponentOccurrence OccurrenceTwo { get; }

		public Parameter Angle { get; }

		public bool Suppressed { get; set; }
	}

	public class OccurrencePatterns : HostCollection<OccurrencePattern>
	{
		private readonly AssemblyComponentDefinition m_parent;

		internal OccurrencePatterns(AssemblyComponentDefinition parent)
		{
			m_parent = parent;
		}

		/// <summary>
		/// The host takes column entities, direction and optional rows. This stub lays count copies
		/// along X only, at offset steps. The first element reuses the given occurrences rather
		/// than copying them.
		/// </summary>
		public RectangularOccurrencePattern AddRectangularPattern(ComponentOccurrence[] parentComponents, int count, string offset)
		{
			var pattern = new RectangularOccurrencePattern(m_parent.AddModelParameter(count.ToString(), "ul"), m_parent.AddModelParameter(offset, "mm"));
			double step = (double)pattern.ColumnOffset.Value;
			pattern.Name = "Component Pattern " + (Count + 1) + ":1";
			pattern.Parent = m_parent;
			for (int i = 0; i < count; i++)
			{
				var element = new OccurrencePatternElement();
				foreach (ComponentOccurrence parent in parentComponents)
				{
					ComponentOccurrence occ = parent;
					if (i > 0)
					{
						occ = m_parent.Occurrences.Add(parent.ReferencedDocumentDescriptor.FullDocumentName, parent.Position[0] + i * step, parent.Position[1], parent.Position[2]);
						occ.IsPatternElement = true;
					}
					else
						pattern.ParentComponents.Items.Add(occ);
					element.Occurrences.Items.Add(occ);
				}
				pattern.OccurrencePatternElements.Items.Add(element);
			}
			Items.Add(pattern);
			return pattern;
		}
	}

	public abstract class OccurrencePattern
	{
		public string Name { get; internal set; }

		public abstract ObjectTypeEnum Type { get; }

		public AssemblyComponentDefinition Parent { get; internal set; }

		public HostCollection<ComponentOccurrence> ParentComponents { get; } = new HostCollection<ComponentOccurrence>();

		public HostCollection<OccurrencePatternElement> OccurrencePatternElements { get; } = new HostCollection<OccurrencePatternElement>();
	}

	public class OccurrencePatternElement
	{
		public HostCollection<ComponentOccurrence> Occurrences { get; } = new HostCollection<ComponentOccurrence>();
	}

	public class RectangularOccurrencePattern : OccurrencePattern
	{
		internal RectangularOccurrencePattern(Parameter columnCount, Parameter columnOffset)
		{
			ColumnCount = columnCount;
			ColumnOffset = columnOffset;
		}

		public override ObjectTypeEnum Type => ObjectTypeEnum.kOccurrencePatternRectangularObject;

		public Parameter ColumnCount { get; }

		public Parameter ColumnOffset { get; }
	}
}
