using System.Collections.Generic;
using System.Linq;
using BelriTro.Metrics.Pipeline;
using BelriTro.Profiling;
using BelriTro.Profiling.Configs;
using BelriTro.Profiling.Services;
using BelriTro.Services;
using TMPro;
using UnityEngine;

namespace BelriTro.Profiling;

public class MetricDashboard : MonoBehaviour
{
	[SerializeField]
	private List<ConfigurablePipelineGraphDriver> metricGraphDriverBases;

	[SerializeField]
	private List<GraphConfigAsset> startingMetrics;

	private void Awake()
	{
		// Each starting metric takes the first inactive driver; once no slot is free, the
		// remaining metrics are skipped without error.
		foreach (GraphConfigAsset graphConfigAsset in this.startingMetrics)
		{
			this.metricGraphDriverBases.FirstOrDefault((ConfigurablePipelineGraphDriver g) => !g.gameObject.activeSelf)?.Initialize(graphConfigAsset.Config);
		}
	}
}
