// Stand-in for the UI rings package's RingLayer: one ring of a rings graphic, as plain values.
using System;
using UnityEngine;

namespace UIRings
{
	[Serializable]
	public struct RingLayer
	{
		public float radius;

		public float width;

		public Color color;
	}
}
