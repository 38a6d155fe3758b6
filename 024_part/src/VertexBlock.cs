/*
 * Eight PackedVertex values stored inline; at 48 bytes each, one block spans 384 bytes.
 */
using UnityEngine;

public struct VertexBlock
{
	// Fields
	public PackedVertex Chunk0;

	public PackedVertex Chunk1;

	public PackedVertex Chunk2;

	public PackedVertex Chunk3;

	public PackedVertex Chunk4;

	public PackedVertex Chunk5;

	public PackedVertex Chunk6;

	public PackedVertex Chunk7;
}
