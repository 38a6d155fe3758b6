/*
 * Contract for binding resources into a CommandBuffer, a compute shader kernel or a Material, and
 * for applying them, optionally with a compute dispatch's kernel and group counts, plus a Reset
 * method.
 */
using UnityEngine;
using UnityEngine.Rendering;

public interface IRenderBinder
{
	// Methods
	void Apply(CommandBuffer commandBuffer);

	void Apply(CommandBuffer commandBuffer, ComputeShader computeShader, int kernel = -1, int groupsX = -1, int groupsY = -1, int groupsZ = -1);

	void BindResources(CommandBuffer commandBuffer);

	void BindResources(CommandBuffer commandBuffer, ComputeShader computeShader, int kernel = -1);

	void BindResources(Material material);

	void Reset();
}
