// Stand-in for the CAD host's object kinds and collections (namespace Inventor): the Type every model
// object reports, the health of assembly relationships and the one-based lists the model hands out.
using System.Collections;
using System.Collections.Generic;

namespace Inventor
{
	public enum ObjectTypeEnum
	{
		kGenericObject,
		kPartComponentDefinitionObject,
		kSheetMetalComponentDefinitionObject,
		kAssemblyComponentDefinitionObject,
		kAssemblyDocumentObject,
		kExtrudeFeatureObject,
		kThreadFeatureObject,
		kFaceThreadFeatureObject,
		kPunchFeatureObject,
		kWorkFeatureObject,
		kWorkPointObject,
		kPointObject,
		kPlaneObject,
		kVertexObject,
		kPlanarSketchObject,
		kDrawingSketchObject,
		kModelStateObject,
		kComponentOccurrenceObject,
		kOccurrencePatternRectangularObject,
		kOccurrencePatternCircularObject,
		kOccurrencePatternMirrorObject,
		kOccurrencePatternIndividualObject,
		kSheetObject,
		kDrawingViewObject,
	}

	public enum HealthStatusEnum
	{
		kUpToDateHealth,
		kSuppressedHealth,
		kDriverLostHealth,
	}

	public class HostCollection<T> : IEnumerable
	{
		internal readonly List<T> Items = new List<T>();

		public int Count => Items.Count;

		public T this[int index] => Items[index - 1];

		public IEnumerator GetEnumerator() => Items.ToArray().GetEnumerator();
	}
}
