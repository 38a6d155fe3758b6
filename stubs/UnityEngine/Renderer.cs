// Stand-in for UnityEngine.Renderer: the materials a renderer holds, as the engine hands them out
// (material/materials instantiate the shared ones once), its enabled flag, shadow mode and property
// block; no drawing.
using UnityEngine.Rendering;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;

		private Material[] sharedMaterialsValue = new Material[0];

		private bool instanced;

		private MaterialPropertyBlock block;

		public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;

		public Material sharedMaterial
		{
			get => sharedMaterialsValue.Length > 0 ? sharedMaterialsValue[0] : null;
			set => sharedMaterials = new[] { value };
		}

		public Material[] sharedMaterials
		{
			get => (Material[])sharedMaterialsValue.Clone();
			set
			{
				sharedMaterialsValue = (Material[])value.Clone();
				instanced = false;
			}
		}

		public Material material
		{
			get => materials.Length > 0 ? sharedMaterialsValue[0] : null;
			set => sharedMaterial = value;
		}

		/// <summary>Copies of the shared materials, made on first use; the renderer then uses the copies.</summary>
		public Material[] materials
		{
			get
			{
				if (!instanced)
				{
					for (int i = 0; i < sharedMaterialsValue.Length; i++)
					{
						Material source = sharedMaterialsValue[i];
						sharedMaterialsValue[i] = source == null ? null : new Material(source) { name = source.name + " (Instance)" };
					}
					instanced = true;
				}
				return (Material[])sharedMaterialsValue.Clone();
			}
			set => sharedMaterials = value;
		}

		public void SetPropertyBlock(MaterialPropertyBlock properties)
		{
			block = properties == null ? null : new MaterialPropertyBlock(properties);
		}

		public void GetPropertyBlock(MaterialPropertyBlock dest)
		{
			dest.CopyFrom(block);
		}

		public bool receiveShadows { get; set; } = true;
	}
}
