using System.Collections.Generic;
using UnityEngine;

public class ImposterBehaviorMaterialAlpha : MonoBehaviour, IImposterPreparer
{
	public void PrepareImposter(ImposterContext context)
	{
	}

	public static void CleanUp()
	{
	}

	private const string BaseColorProperty = "_BaseColor";

	private const string MainColorProperty = "_MainColor";

	[SerializeField]
	private List<Renderer> imposterRenderers;

	[SerializeField]
	private float imposterAlpha;

	/// <summary>
	/// These static lists are shared by every instance of this component, not kept per object.
	/// </summary>
	private static List<Material> sharedMaterials;

	private static List<Material> tempMaterials;
}
