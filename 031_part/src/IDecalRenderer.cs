/*
 * Contract for drawing highlight decals on snapshot entries, which callers address either by index
 * or by sample. Callers can attach a highlight kind, bind a tool mode, release or hide entries,
 * and render a decal at a position with a normal, tangent, size and depth. Disposal comes from
 * IDisposable.
 */
using System;
using UnityEngine;

public interface IDecalRenderer : IDisposable
{
	void Attach(SnapshotIndex index, HighlightType highlightType);

	void Attach(SnapshotSample sample, HighlightType highlightType);

	void Detach(SnapshotSample sample);

	void Remove(SnapshotSample sample);

	void Reset();

	void SetMode(HighlightType mode);

	void Release(SnapshotIndex index);

	void Release(SnapshotSample sample);

	void Bind(SnapshotIndex index, ToolMode mode);

	void Bind(SnapshotSample sample, ToolMode mode);

	void Unbind(SnapshotSample sample);

	void Hide(SnapshotSample sample);

	void Clear();

	void Configure(ToolMode mode);

	/// <summary>
	/// Unlike the result-based overload, this one also takes the cameras to draw for and a
	/// visibility mode.
	/// </summary>
	void Render(SnapshotIndex index, Vector3 position, Vector3 normal, Vector3 tangent, float size, float depth, System.Collections.Generic.IReadOnlyList<Camera> cameras, VisibilityMode visibilityMode);

	void Render(SnapshotResult result, Vector3 position, Vector3 normal, Vector3 tangent, float size, float depth);
}
