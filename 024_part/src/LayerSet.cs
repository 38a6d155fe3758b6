/*
 * Groups eight Matrix4x5Block values inline; at 80 bytes each, one LayerSet occupies 640 bytes.
 */
using UnityEngine;

public struct LayerSet
{
	// Fields
	public Matrix4x5Block Layer0;

	public Matrix4x5Block Layer1;

	public Matrix4x5Block Layer2;

	public Matrix4x5Block Layer3;

	public Matrix4x5Block Layer4;

	public Matrix4x5Block Layer5;

	public Matrix4x5Block Layer6;

	public Matrix4x5Block Layer7;
}
