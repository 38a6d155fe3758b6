// Stand-in for UnityEngine.Jobs.TransformAccessArray: a list of transforms that transform jobs run over.
using System;
using System.Collections.Generic;

namespace UnityEngine.Jobs
{
	public struct TransformAccessArray : IDisposable
	{
		private List<Transform> m_Transforms;

		public TransformAccessArray(int capacity, int desiredJobCount = -1)
		{
			m_Transforms = new List<Transform>(capacity);
		}

		public int length => m_Transforms.Count;

		public Transform this[int index]
		{
			get => m_Transforms[index];
			set => m_Transforms[index] = value;
		}

		public void Add(Transform transform) => m_Transforms.Add(transform);

		/// <summary>Removes the transform at index, moving the last one into its place.</summary>
		public void RemoveAtSwapBack(int index)
		{
			m_Transforms[index] = m_Transforms[m_Transforms.Count - 1];
			m_Transforms.RemoveAt(m_Transforms.Count - 1);
		}

		public void SetTransforms(Transform[] transforms)
		{
			m_Transforms.Clear();
			m_Transforms.AddRange(transforms);
		}

		public void Dispose()
		{
			m_Transforms = null;
		}
	}
}
