/*
 * Swaps the listed renderers' materials for copies whose base or main color carries a set alpha.
 * Two static lists, kept in step by index, map each original material to its copy, so all
 * instances share one copy per original. The static CleanUp destroys the copies and empties both
 * lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class ImposterBehaviorMaterialAlpha : MonoBehaviour, IImposterPreparer
{
	/// <summary>
	/// Gives the renderers copies of their materials with the imposter alpha; one copy per shared
	/// material, kept until CleanUp.
	/// </summary>
	public void PrepareImposter(ImposterContext context)
	{
		foreach (Renderer renderer in imposterRenderers)
		{
			if (renderer == null)
			{
				continue;
			}
			Material[] materials = renderer.sharedMaterials;
			for (int i = 0; i < materials.Length; i++)
			{
				if (materials[i] == null)
				{
					continue;
				}
				// Example: if two renderers share material M, the first visit copies M at index 0,
				// and the second finds M at 0 and reuses that copy.
				int index = sharedMaterials.IndexOf(materials[i]);
				if (index < 0)
				{
					Material copy = new Material(materials[i]);
					foreach (string property in new[] { BaseColorProperty, MainColorProperty })
					{
						if (copy.HasProperty(property))
						{
							Color color = copy.GetColor(property);
							color.a = imposterAlpha;
							copy.SetColor(property, color);
						}
					}
					sharedMaterials.Add(materials[i]);
					tempMaterials.Add(copy);
					index = tempMaterials.Count - 1;
				}
				materials[i] = tempMaterials[index];
			}
			// The sharedMaterials getter returns a copy of the array, so the edited array must be
			// assigned back to take effect.
			renderer.sharedMaterials = materials;
		}
	}

	public static void CleanUp()
	{
		foreach (Material material in tempMaterials)
		{
			Destroy(material);
		}
		tempMaterials.Clear();
		sharedMaterials.Clear();
	}

	private const string BaseColorProperty = "_BaseColor";

	private const string MainColorProperty = "_MainColor";

	[SerializeField]
	private List<Renderer> imposterRenderers;

	[SerializeField]
	private float imposterAlpha;

	private static List<Material> sharedMaterials = new List<Material>();

	private static List<Material> tempMaterials = new List<Material>();
}
