// Stand-in for the CAD host's part modelling objects (namespace Inventor): features with their
// parameters, work planes, sketches with dimensions, model states and the parameter tables. A plain
// record of what a part holds, not a modeller.
using System.Collections;
using System.Linq;

namespace Inventor
{
	public abstract partial class ComponentDefinition
	{
		private PartFeatures m_features;
		private WorkPlanes m_workPlanes;
		private PlanarSketches m_sketches;
		private ModelStates m_modelStates;

		public abstract ObjectTypeEnum Type { get; }

		public PartFeatures Features => m_features ?? (m_features = new PartFeatures(this));

		public WorkPlanes WorkPlanes => m_workPlanes ?? (m_workPlanes = new WorkPlanes(this));

		public PlanarSketches Sketches => m_sketches ?? (m_sketches = new PlanarSketches(this));

		public ModelStates ModelStates => m_modelStates ?? (m_modelStates = new ModelStates(this));

		internal Parameter AddModelParameter(string expression, string units)
		{
			int n = 0;
			while (Parameters.Find("d" + n) != null)
				n++;
			return Parameters.ModelParameters.AddByExpression("d" + n, expression, units);
		}
	}

	public partial class PartComponentDefinition
	{
		public override ObjectTypeEnum Type => ObjectTypeEnum.kPartComponentDefinitionObject;

		public bool IsContentMember
		{
			get
			{
				var doc = (Document)Document;
				return doc.Application.ContentCenter.Families.Items.Any(f => f.TableRows.Items.Any(r => string.Equals(r.MemberFileName, doc.FullFileName, System.StringComparison.OrdinalIgnoreCase)));
			}
		}
	}

	public partial class AssemblyComponentDefinition
	{
		public override ObjectTypeEnum Type => ObjectTypeEnum.kAssemblyComponentDefinitionObject;
	}

	public class PartFeatures : HostCollection<PartFeature>
	{
		private readonly ComponentDefinition m_parent;

		internal PartFeatures(ComponentDefinition parent)
		{
			m_parent = parent;
		}

		public PartFeature Add(ObjectTypeEnum type, string name, params Parameter[] parameters)
		{
			return Added(new PartFeature(m_parent, type, name), parameters);
		}

		public ThreadFeature AddThread(string name, string threadDesignation, params Parameter[] parameters)
		{
			return Added(new ThreadFeature(m_parent, name, threadDesignation), parameters);
		}

		private T Added<T>(T feature, Parameter[] parameters) where T : PartFeature
		{
			foreach (Parameter param in parameters)
				feature.Parameters.Add(param);
			Items.Add(feature);
			return feature;
		}
	}

	public class PartFeature
	{
		internal PartFeature(ComponentDefinition parent, ObjectTypeEnum type, string name)
		{
			Parent = parent;
			Type = type;
			Name = name;
		}

		public string Name { get; }

		public ObjectTypeEnum Type { get; }

		public ComponentDefinition Parent { get; }

		public ObjectCollection Parameters { get; } = new ObjectCollection();

		/// <summary>
		/// Setting this only stores the flag and changes no geometry, unlike the host, where a
		/// suppressed feature drops out of the model's shape.
		/// </summary>
		public bool Suppressed { get; set; }
	}

	public class ThreadFeature : PartFeature
	{
		internal ThreadFeature(ComponentDefinition parent, string name, string threadDesignation)
			: base(parent, ObjectTypeEnum.kThreadFeatureObject, name)
		{
			ThreadDesignation = threadDesignation;
		}

		public string ThreadDesignation { get; }
	}

	public class WorkPlanes : HostCollection<WorkPlane>
	{
		private readonly ComponentDefinition m_parent;

		internal WorkPlanes(ComponentDefinition parent)
		{
			m_parent = parent;
			foreach (string name in new[] { "YZ Plane", "XZ Plane", "XY Plane" })
				Items.Add(new WorkPlane(parent, name, null));
		}

		public WorkPlane this[string name] => Items.First(p => p.Name == name);

		/// <summary>
		/// Takes only an offset and no base plane, unlike the host's
		/// WorkPlanes.AddByPlaneAndOffset, which builds the new plane from a plane and an offset.
		/// </summary>
		public WorkPlane AddByOffset(string offset)
		{
			var workPlane = new WorkPlane(m_parent, "Work Plane" + (Count - 2), m_parent.AddModelParameter(offset, "mm"));
			Items.Add(workPlane);
			return workPlane;
		}
	}

	public class WorkPlane
	{
		internal WorkPlane(ComponentDefinition parent, string name, Parameter offset)
		{
			Parent = parent;
			Name = name;
			Offset = offset;
		}

		public string Name { get; }

		public ComponentDefinition Parent { get; }

		public bool IsCoordinateSystemElement => Offset == null;

		public Parameter Offset { get; }
	}

	public class PlanarSketches : HostCollection<PlanarSketch>
	{
		private readonly ComponentDefinition m_parent;

		internal PlanarSketches(ComponentDefinition parent)
		{
			m_parent = parent;
		}

		public PlanarSketch Add()
		{
			var sketch = new PlanarSketch(m_parent, "Sketch" + (Count + 1));
			Items.Add(sketch);
			return sketch;
		}
	}

	public abstract class Sketch
	{
		internal Sketch(string name, DimensionConstraints dimensions)
		{
			Name = name;
			DimensionConstraints = dimensions;
		}

		public string Name { get; }

		public abstract ObjectTypeEnum Type { get; }

		public DimensionConstraints DimensionConstraints { get; }
	}

	public class PlanarSketch : Sketch
	{
		internal PlanarSketch(ComponentDefinition parent, string name) : base(name, new DimensionConstraints(parent))
		{
		}

		public override ObjectTypeEnum Type => ObjectTypeEnum.kPlanarSketchObject;
	}

	public class DrawingSketch : Sketch
	{
		internal DrawingSketch(string name) : base(name, new DimensionConstraints(null))
		{
		}

		public override ObjectTypeEnum Type => ObjectTypeEnum.kDrawingSketchObject;
	}

	public class DimensionConstraints : HostCollection<DimensionConstraint>
	{
		private readonly ComponentDefinition m_parent;

		internal DimensionConstraints(ComponentDefinition parent)
		{
			m_parent = parent;
		}

		public DimensionConstraint Add(string expression, string units)
		{
			var dimension = new DimensionConstraint(m_parent.AddModelParameter(expression, units));
			Items.Add(dimension);
			return dimension;
		}
	}

	public class DimensionConstraint
	{
		internal DimensionConstraint(Parameter parameter)
		{
			Parameter = parameter;
		}

		public Parameter Parameter { get; }
	}

	public class ModelStates : HostCollection<ModelState>
	{
		internal ModelStates(ComponentDefinition parent)
		{
			Parent = parent;
			ActiveModelState = Add("[Primary]");
		}

		public ComponentDefinition Parent { get; }

		public ModelState ActiveModelState { get; set; }

		public ModelState Add(string name)
		{
			var state = new ModelState(this, name);
			Items.Add(state);
			return state;
		}
	}

	public class ModelState
	{
		internal ModelState(ModelStates parent, string name)
		{
			Parent = parent;
			Name = name;
		}

		public string Name { get; }

		public ObjectTypeEnum Type => ObjectTypeEnum.kModelStateObject;

		public ModelStates Parent { get; }
	}

	public class FinishParameters : ParameterList
	{
		internal FinishParameters(Parameters owner) : base(owner, ParameterObjectTypeEnum.kModelParameterObject)
		{
		}
	}

	public class DerivedParameterTables : HostCollection<DerivedParameterTable>
	{
	}

	public class DerivedParameterTable
	{
		public ObjectCollection DerivedParameters { get; } = new ObjectCollection();
	}

	public class ParameterTables : HostCollection<ParameterTable>
	{
	}

	public class ParameterTable
	{
		public ObjectCollection TableParameters { get; } = new ObjectCollection();
	}
}
